using IMServiceModel.IMService;

namespace IXRIMEX
{
    /// <summary>
    /// Shared state of the surgical-site upload (VSJSB): the token of its own login, the IM
    /// service client, which is 005's, and the client of the surgical-site service.
    /// </summary>
    public static class Pub
    {
        /// <summary>
        /// 登录令牌; empty until VSJSB has logged in.
        /// </summary>
        public static string Lic;

        /// <summary>
        /// 服务连接
        /// </summary>
        public static Service1Client ImService
        {
            get { return IMServiceModel.Pub.ImService; }
        }

        private static IMSsjcContract.ISsjcService surgeryMonitorClient;

        /// <summary>
        /// 外科手术监测服务 (IMSsjc) on the config's ip/port, as 007's PublicHelper.SsjcService reaches it.
        /// </summary>
        public static IMSsjcContract.ISsjcService SurgeryMonitorClient
        {
            get
            {
                if (surgeryMonitorClient == null)
                    surgeryMonitorClient = ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IMSsjcContract.ISsjcService>(
                        SysPub.ConfigHelper.GetConfig("ip"), SysPub.ConfigHelper.GetConfig("port"), "IMSsjc", ServiceModelFactory.WcfBindingType.HTTP);
                return surgeryMonitorClient;
            }
        }
    }
}
