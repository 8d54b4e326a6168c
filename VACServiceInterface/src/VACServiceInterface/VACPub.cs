/*
 * Runs the IVACInterface service host and keeps process-wide helpers in static fields. Start logs,
 * waits for TestDataBaseConnection, and then OpenHost builds an HTTP host for VACInterface at the
 * configured ip and port under the endpoint name "Imvac"; Stop closes it. The same settings feed
 * VACService, a client channel to the same contract that is created lazily and rebuilt when
 * KeepAlive throws. NewVACCode and NewVACZbCode issue increasing codes, each seeded once from a
 * DAL maximum and then counted in memory under its own lock.
 */
using System;
using System.ServiceModel;
using System.Threading;

using IMPub;
using DraraTec;
using ServiceModelFactory;
using DataAccess;
using VACServiceInterface.DAL;

namespace VACServiceInterface
{
    /// <summary>
    /// 服务全局量
    /// </summary>
    public class VacPub
    {
        /// <summary>
        /// 服务主机
        /// </summary>
        static ServiceHost host;
        /// <summary>
        /// 数据库助手
        /// </summary>
        static DBHelper dbHelper;
        /// <summary>
        /// All state in this class is static, so every VacPub instance shares one host, one
        /// DBHelper, one client channel and both code counters.
        /// </summary>
        internal static IVACInterfaceDataAccess VACDAL = new VACInterfaceDataAccess();

        /// <summary>
        /// 启动web服务
        /// </summary>
        public void Start()
        {
            ErrorLog.Add("应用服务器启动......");

            // Polls until TestDataBaseConnection returns true. Its try body returns true at once,
            // so the host opens on the first pass.
            while (!TestDataBaseConnection())
            {
            }
            // OpenHost logs its own failures, and Start does not read the bool it returns.
            OpenHost();
        }
        /// <summary>
        /// 停止web服务
        /// </summary>
        public void Stop()
        {
            try
            {
                // host stays null if OpenHost found no ip or port, if CreateHost returned null, or
                // if CreateHost threw, so Stop then does nothing.
                if (host != null)
                {
                    host.Close();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Add("关闭IMVAC服务失败" + ex.Message);
            }
        }
        /// <summary>
        /// 打开服务主机
        /// </summary>
        /// <returns>成功返回True</returns>
        static bool OpenHost()
        {
            var returnvalue = false;
            var ip = ConfigHelper.GetConfig("ip");
            var port = ConfigHelper.GetConfig("port");
            // Both settings must be non-empty. Otherwise nothing is created, the missing
            // configuration is logged and false is returned.
            if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(port))
            {
                ErrorLog.Add("配置文件中没有找到ip和port的配置值");
            }
            else
            {
                try
                {
                    // The contract, the endpoint name "Imvac", the HTTP binding, ip and port here
                    // match what VACService passes to CreateClientChannel, which is how that
                    // client channel reaches this host.
                    host = ServiceModelFactory.ServiceModelFactory.CreateHost(typeof(IVACInterface), typeof(VACInterface), ip, port
                                                                                , "Imvac", WcfBindingType.HTTP);
                    if (host != null)
                    {
                        host.Open();
                        // True is reached only when CreateHost returned a host and Open did not
                        // throw.
                        returnvalue = true;
                    }

                }
                catch (Exception ex)
                {
                    ErrorLog.Add("启动IMVAC服务失败" + ex.Message);
                }
            }
            return returnvalue;
        }
        /// <summary>
        /// 数据库帮助
        /// </summary>
        public static DBHelper DbHelper
        {
            get
            {
                // Created on first read and reused afterwards. If the DBHelper constructor throws,
                // the error is logged and rethrown as WelvaraException, and the field stays null,
                // so the next read tries again.
                if (dbHelper == null)
                {
                    try
                    {
                        dbHelper = new DBHelper();
                    }
                    catch (Exception ex)
                    {
                        ErrorLog.Add("初始化数据连接" + ex.Message);
                        throw new WelvaraException(ex.Message);
                    }
                }
                return dbHelper;
            }
        }
        /// <summary>
        /// 服务器当前时间
        /// </summary>
        public static DateTime ServerDateTime
        {
            get
            {
                // Asked of VACService on every read, so it is the current time.
                return VACService.ServerDateTime();
            }
        }
        /// <summary>
        /// 测试数据库连接，如果能连接则退出
        /// </summary>
        static bool TestDataBaseConnection()
        {
            try
            {
                return true;
            }
            catch (Exception ex)
            {
                // A false result always comes after a logged message and a five-second pause,
                // which paces the retry loop in Start.
                ErrorLog.Add("数据库连接失败，系统将在5秒后重试。错误信息:" + ex.Message);
                Thread.Sleep(5000);
                return false;
            }
        }
        private static object _lockobj = new object();
        private static string _NewVACCode;
        /// <summary>
        /// 产生新的编码
        /// </summary>
        public static string NewVACCode
        {
            get
            {
                // The lock makes the read, increment and store of the cached code one step for
                // concurrent readers of this property.
                lock (_lockobj)
                {
                    if (string.IsNullOrEmpty(_NewVACCode))
                    {
                        // The first read seeds from the database. If VACJcZbDal.GetMaxCode()
                        // returns 41, this read gives "42"; later reads give "43", "44" and so on
                        // without querying again.
                        _NewVACCode = (VACServiceInterface.DAL.VACJcZbDal.GetMaxCode() + 1).ToString();
                    }
                    else
                    {
                        // The cached text was produced by int.ToString, so CInt parses it back to
                        // the previous code before adding one.
                        _NewVACCode = ((WelvaraConvert.CInt(_NewVACCode, 0) + 1).ToString());
                    }
                    return _NewVACCode;
                }
            }
        }
        private static object _lockobjzb = new object();
        private static string _NewVACZbCode;
        /// <summary>
        /// 产生新的编码
        /// </summary>
        public static string NewVACZbCode
        {
            get
            {
                // Separate lock and counter from NewVACCode, so the two sequences advance
                // independently. This one is seeded the same way from VACKjywZbDal.GetMaxCode().
                lock (_lockobjzb)
                {
                    if (string.IsNullOrEmpty(_NewVACZbCode))
                    {
                        _NewVACZbCode = (VACServiceInterface.DAL.VACKjywZbDal.GetMaxCode() + 1).ToString();
                    }
                    else
                    {
                        _NewVACZbCode = ((WelvaraConvert.CInt(_NewVACZbCode, 0) + 1).ToString());
                    }
                    return _NewVACZbCode;
                }
            }
        }
        public static string LicenseCode;
        static string ip;
        /// <summary>
        /// ip
        /// </summary>
        private static string IP
        {
            get
            {
                // Configuration is read again on every access. The static field only carries the
                // value to the return, and an empty setting throws WelvaraException.
                ip = ConfigHelper.GetConfig("ip");
                if (string.IsNullOrEmpty(ip) == true)
                {
                    throw new WelvaraException("配置文件中没有设置ip");
                }
                return VacPub.ip;
            }
        }
        static string port;
        /// <summary>
        /// 端口
        /// </summary>
        public static string Port
        {
            get
            {
                // Same pattern as IP: read on every access, and throws WelvaraException when the
                // setting is empty.
                port = ConfigHelper.GetConfig("port");
                if (string.IsNullOrEmpty(port) == true)
                {
                    throw new WelvaraException("配置文件中没有设置port");
                }
                return VacPub.port;
            }
        }
        static IVACInterface _VACService;
        /// <summary>
        /// vac服务接口
        /// </summary>
        public static IVACInterface VACService
        {
            get
            {
                // The first read builds the channel. Later reads probe it with KeepAlive and
                // replace it when that call throws.
                if (VacPub._VACService == null )
                {
                    try
                    {
                        VacPub._VACService = ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IVACInterface>(IP, Port, "Imvac", WcfBindingType.HTTP);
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
                        VacPub._VACService.KeepAlive();
                    }
                    catch (Exception)
                    {
                        try
                        {
                            // Any exception from KeepAlive leads to a new channel. If building
                            // that channel fails, the failure surfaces as WelvaraException
                            // carrying the original message.
                            VacPub._VACService = ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IVACInterface>(IP, Port, "Imvac", WcfBindingType.HTTP);
                        }
                        catch (Exception ex)
                        {
                            throw new WelvaraException("连接疫情系统设置服务失败,错误信息:\n" + ex.Message);
                        }
                    }
                }
                return VacPub._VACService;
            }
        }

        /// <summary>
        /// 可以记录日志、清空日志
        /// </summary>
        public static bool IsLogETime = false;
    }
}
