/*
 * Records a client login and returns the system parameters. The login record gets a server
 * timestamp and a new GUID string id, is saved, and then the parameter list is read. A SERVERTIME
 * entry is appended to that list before it is returned, and GetServiceDateTime returns the same
 * formatted time on its own.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataAccess;
using NORRAREL.Framework.Data.DataAccess;
using C5.Framework.Client.Core;

namespace C5.Framework.Service.SystemManager
{
    public class SystemManagerService : ISystemManagerService
    {
        protected ISystemManagerDao UserLoginManagerDao { get; set; }

        public SystemManagerService()
        {
            UserLoginManagerDao = DaoObjectFactory.Instance.CreateDao<ISystemManagerDao, SystemManagerDao>();
        }

        public IList<SystemParamInfo> GetServiceSystemParms(LoginUserInfo obj)
        {
            // 获取事务
            IDaoManager daoManage = DaoManageFactory.CreateInstance();
            obj.ServiceTime = DateTime.Now;
            obj.Id = Guid.NewGuid().ToString();
            IList<SystemParamInfo> ilist = null;
            // The save and the read share this session; if either throws, Complete is skipped and
            // nothing is committed.
            using (IBatisNet.Common.IDalSession session = daoManage.BeginTransaction())
            {
                UserLoginManagerDao.SaveUserInfo(obj);
                ilist = UserLoginManagerDao.FindSystemInfo();
                //提交事务
                session.Complete();
            }
            // This entry is added after the commit, so it exists only in the reply; the clock is
            // read again here, so it can be slightly later than ServiceTime.
            SystemParamInfo serverTime = new SystemParamInfo() { Key = "SERVERTIME", Value = UtilityHelper.FormatTime(DateTime.Now), Remark = "服务器时间" };
            ilist.Add(serverTime);
            return ilist;
        }

        public string GetServiceDateTime()
        {
            return UtilityHelper.FormatTime(DateTime.Now);
        }
    }
}
