using System.Collections.Generic;
using System.ServiceModel;
using YTO.Framework.Wcf;

namespace C5.Framework.Service.SystemManager
{
       /// <summary>
    /// 系统管理Service接口类
    /// </summary>
    [ServiceContract]
    public interface ISystemManagerService
    {
        /// <summary>
        /// 得到系统设置， 如： 是否显示 ribbon 界面
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        IList<SystemParamInfo> GetServiceSystemParms(LoginUserInfo obj);

        /// <summary>
        /// 得到服务端时间
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(WcfServiceFault))]
        string GetServiceDateTime();

    }
}
