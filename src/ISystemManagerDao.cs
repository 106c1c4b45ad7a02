using System.Collections;
using System.Collections.Generic;

namespace C5.Framework.Service.SystemManager
{
    /// <summary>
    /// 系统管理数据层接口
    /// </summary>
    public interface ISystemManagerDao
    {
        /// <summary>
        /// 保存用户信息
        /// </summary>
        void SaveUserInfo(LoginUserInfo obj);

        /// <summary>
        /// 系统名称
        /// </summary>
        IList<SystemParamInfo> FindSystemInfo();
    }
}
