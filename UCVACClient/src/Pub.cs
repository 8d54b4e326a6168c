using System;
using System.Windows.Controls;
using SysPub;
using ServiceModelFactory;
using VACDTO;

namespace UCVACClient
{
    /// <summary>
    /// 公用对象
    /// </summary>
    public class Pub
    {
        public static string Lic;
        /// <summary>
        /// 服务ip
        /// </summary>
        private static string ip;
        /// <summary>
        /// 服务端口
        /// </summary>
        private static string port;
        /// <summary>
        /// 疫情系统服务
        /// </summary>
        private static IVACInterface _VACService;

        public static DateTime ServerDateTime
        {
            get
            {
                // Asked of the service on every read, so it is the current server time.
                return VACService.ServerDateTime();
            }
        }

        /// <summary>
        /// 配置中的ip
        /// </summary>
        private static string IP
        {
            get
            {
                // Read from configuration on every access; a missing or empty value throws
                // WelvaraException.
                ip = SysPub.ConfigHelper.GetConfig("ip");
                if (string.IsNullOrEmpty(ip))
                {
                    throw new WelvaraException("配置文件中没有设置ip");
                }
                return ip;
            }
        }

        /// <summary>
        /// 配置中的port
        /// </summary>
        public static string Port
        {
            get
            {
                // Same rule as IP: read on each access, throws WelvaraException when missing or
                // empty.
                port = SysPub.ConfigHelper.GetConfig("port");
                if (string.IsNullOrEmpty(port))
                {
                    throw new WelvaraException("配置文件中没有设置port");
                }
                return port;
            }
        }

        /// <summary>
        /// 获取疫情系统
        /// </summary>
        public static IVACInterface VACService
        {
            get
            {
                // The first access builds an http channel; a creation error is rethrown as
                // WelvaraException carrying only its message.
                if (_VACService == null)//第一次
                {
                    try
                    {
                        _VACService = ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IVACInterface>(IP, Port, "Imvac",
                              WcfBindingType.HTTP);
                    }
                    catch (Exception ex)
                    {
                        throw new WelvaraException("连接疫情系统设置服务失败,错误信息:\n" + ex.Message);
                    }
                }
                else
                {
                    try
                    {
                        // Every later access makes a KeepAlive call to the service before
                        // returning the cached channel.
                        _VACService.KeepAlive();
                    }
                    catch (Exception ex)
                    {
                        try
                        {
                            // If KeepAlive throws, the cached channel is replaced by a new one
                            // to the same HTTP service; the KeepAlive error itself is discarded.
                            _VACService = ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IVACInterface>(IP,
                                 Port, "Imvac",
                                WcfBindingType.HTTP);
                        }
                        catch (Exception exa)
                        {
                            throw new WelvaraException("连接疫情系统设置服务失败,错误信息:\n" + exa.Message);
                        }
                    }
                }
                return _VACService;
            }
        }
    }
}
