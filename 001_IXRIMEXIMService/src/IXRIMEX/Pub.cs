using IMServiceModel.IMService;

namespace IXRIMEX
{
    /// <summary>
    /// Shared state of the surgical-site upload (VSJSB): the token of its own login and the IM
    /// service client, which is 005's.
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
    }
}
