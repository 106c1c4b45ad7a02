/*
 * Carries one system setting row from FindSystemInfo. The service also builds one itself for
 * SERVERTIME, setting only Key, Value and Remark, so Id stays null and IsUser stays 0.
 */
using NORRAREL.Framework.Data.DataAccess;

namespace C5.Framework.Service.SystemManager
{
    public class SystemParamInfo
    {
        private string id;
        private string key;
        private string value;
        private int isUser;
        private string userRange;
        private string remark;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Key
        {
            get { return key; }
            set { key = value; }
        }
        public string Value
        {
            get { return value; }
            // The this. prefix is required because the setter's implicit value parameter hides the
            // field of the same name.
            set { this.value = value; }
        }
        public int IsUser
        {
            get { return isUser; }
            set { isUser = value; }
        }
        public string UserRange
        {
            get { return userRange; }
            set { userRange = value; }
        }

        public string Remark
        {
            get { return remark; }
            set { remark = value; }
        }
    }
}
