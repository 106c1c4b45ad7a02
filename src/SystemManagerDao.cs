/*
 * Data access for login records and system parameters, running the SaveUserInfo insert and the
 * FindSystemInfo query through the base mapper, with statement names wrapped under the
 * SystemManager namespace.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataAccess;
using NORRAREL.Framework.Data.DataAccess;

namespace C5.Framework.Service.SystemManager
{
    public class SystemManagerDao : BaseSqlMapDao, ISystemManagerDao
    {

        public SystemManagerDao(IDaoManager daoManager)
            : base()
        {
            this.DaoManager = daoManager;
            this.sqlMapNamespace = "SystemManager";
        }

        public void SaveUserInfo(LoginUserInfo obj)
        {
            if (obj == null)
            {
                throw new ArgumentNullException("audit log is null.");
            }
            string statementName = base.WrapStatementName("SaveUserInfo");

            base.ExecuteInsert(statementName, obj);

        }

        public IList<SystemParamInfo> FindSystemInfo()
        {
            string statementName = base.WrapStatementName("FindSystemInfo");

            // No parameter object is passed, so every row the mapped query returns comes back as a
            // SystemParamInfo.
            return base.ExecuteQueryForList<SystemParamInfo>(statementName, null);
        }
    }
}
