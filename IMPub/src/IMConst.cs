using System;
using DraraTec;
using DataAccess;

namespace IMPub
{
    /// <summary>
    /// 常量
    /// </summary>
    public class IMConst
    {
        /// <summary>
        /// Imvac服务名
        /// </summary>
        public const string IMVACServiceName = "Imvac";

        /// <summary>
        /// IM服务IP
        /// </summary>
        public const string IMServiceIP = "ip";

        /// <summary>
        /// IM服务端口
        /// </summary>
        public const string IMServicePort = "port";

        /// <summary>
        /// 记录调试时间 true:记录 false:不记录
        /// </summary>
        static bool? isLogETime = null;
        /// <summary>
        /// 记录调试时间 true:记录 false:不记录
        /// </summary>
        public static Boolean IsLogETime
        {
            get
            {
                // Config is read only on first access; the cached value is then kept for the life
                // of the process, so later config changes are not seen.
                if (isLogETime == null)
                {
                    //初始化IsLogETime
                    isLogETime = WelvaraConvert.CBool(ConfigHelper.GetConfig("IsLogETime"));
                }
                return WelvaraConvert.CBool(isLogETime);
            }
        }
    }
}
