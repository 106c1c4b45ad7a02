/*
 * Renders a DateTime as year-month-day and 24-hour time to the whole second, truncating any
 * fraction.
 */
using System;

namespace C5.Framework.Client.Core
{
    public static class UtilityHelper
    {
        /// <summary>
        /// 格式化时间到秒
        /// </summary>
        public static string FormatTime(DateTime time)
        {
            return time.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }
}
