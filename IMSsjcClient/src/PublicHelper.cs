/*
 * Static helpers shared by the client. The central piece is SsjcService. In debug mode it builds a
 * fresh local test implementation on every access. Otherwise it caches one channel created from
 * the configured ip and port, probes it with KeepAlive on later accesses, and recreates it if that
 * call throws. The class also supplies a server-time hook, helpers that map a nullable bool to a
 * pair of yes/no flags and back, and a loader for report definitions embedded in assemblies.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using IM = IMSsjcContract;
using SysPub;
using System.Linq;
using ServiceModelFactory;

namespace IMSsjcClient
{
    /// <summary>
    /// 公开资源
    /// </summary>
    public class PublicHelper
    {
        /// <summary>
        /// When true, SsjcService returns the local test implementation and replaces the cached
        /// instance on each access.
        /// </summary>
        public static bool IsDebug = false;
        static string ip;
        static string port;
        private static string IP
        {
            get
            {
                // The config is read again on every access, and a missing or empty value throws
                // instead of returning an empty address.
                ip = SysPub.ConfigHelper.GetConfig("ip");
                if (string.IsNullOrEmpty(ip))
                {
                    throw new WelvaraException("配置文件中没有设置ip");
                }

                return ip;
            }
        }
        public static string Port
        {
            get
            {
                port = SysPub.ConfigHelper.GetConfig("port");
                if (string.IsNullOrEmpty(port))
                {
                    throw new WelvaraException("配置文件中没有设置port");
                }

                return port;
            }
        }
        /// <summary>
        /// Passed as the first argument of every service call in InfectionControlViewModel.
        /// </summary>
        public static string LicenseKey = "YOUR_LICENSE_KEY";


        static IM.ISsjcService _SsjcSC;
        /// <summary>
        ///     院感手术检查
        /// </summary>
        public static IM.ISsjcService SsjcService
        {
            get
            {
                if (IsDebug)
                {
                    _SsjcSC = new IMSsjcClient.Test.IMSsjcRealize();
                }
                else
                {
                    // The first access creates the channel, and any failure is rethrown with the
                    // connection error text and the original message.
                    if (_SsjcSC == null)
                        try
                        {
                            _SsjcSC =
                                ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IM.ISsjcService>(
                                    IP,
                                    Port,
                                    "IMSsjc", WcfBindingType.HTTP);
                        }
                        catch (Exception ex)
                        {
                            throw new WelvaraException("连接手术监测服务失败,错误信息:\n" + ex.Message);
                        }
                    else
                        try
                        {
                            // KeepAlive serves as a liveness probe. Any exception it throws leads
                            // to a new channel, and an error from that recreation is not wrapped.
                            _SsjcSC.KeepAlive();
                        }
                        catch (Exception)
                        {
                            _SsjcSC =
                                ServiceModelFactory.ServiceModelFactory.CreateClientChannel<IM.ISsjcService>(
                                    IP,
                                    Port,
                                    "IMSsjc", WcfBindingType.HTTP);
                        }
                }
                return _SsjcSC;
            }
        }



        /// <summary>
        /// 获取服务器时间
        /// </summary>
        public delegate DateTime GetServerDateDelegate();

        public static GetServerDateDelegate GetServerDateEvent;
        /// <summary>
        ///     获取服务器时间
        /// </summary>
        public static DateTime GetServerDate()
        {
            // When no delegate is registered, the local clock is used instead of the server time.
            return GetServerDateEvent != null ? GetServerDateEvent() : DateTime.Now;
        }

        /// <summary>
        ///     检查是非
        /// </summary>
        public static bool? CheckBoolDataSet(bool Yes, bool No)
        {
            // If Yes is true the result is true, otherwise if No is true it is false, and if both
            // are false it is null. When both are true, Yes wins and the result is true.
            if (Yes)
                return Yes;
            if (No)
                return !No;
            return null;
        }





        /// <summary>
        ///     设置是非属性
        /// </summary>
        internal static void SetValue(ref bool valueproperty, ref bool setFiled, bool value)
        {
            valueproperty = value;
            // Setting one flag to true clears its partner, so a yes/no pair stays exclusive;
            // setting it to false leaves the partner as it was.
            if (valueproperty) setFiled = false;
        }

        /// <summary>
        ///     初始化是非属性
        /// </summary>
        internal static void SetValueYesAndNo(ref bool? valueproperty, ref bool valueYes, ref bool valueNo)
        {
            // A null value clears both flags, so the pair can show an unanswered value.
            if (valueproperty == true)
            {
                valueYes = true;
                valueNo = false;
            }
            else if (valueproperty == false)
            {
                valueNo = true;
                valueYes = false;
            }
            else
            {
                valueYes = false;
                valueNo = false;
            }
        }

        /// <summary>
        /// 通过Rdlc名字返回该名字的Rdlc流
        /// </summary>
        public static Stream GetReportStreamByName(string name)
        {
            // The text before the first dot names the assembly:
            // "IMSsjcClient.Report.RepWkssjc.rdlc" loads IMSsjcClient.dll from the startup folder,
            // and the full name is then used as the resource name.
            var ssy = name.Split('.');
            if (ssy.Count() > 0)
            {
                var asm = Assembly.LoadFile(string.Format("{0}\\{1}.dll", System.Windows.Forms.Application.StartupPath, ssy[0]));
                return asm.GetManifestResourceStream(name);
            }
            else
                throw new WelvaraException("找不到指定RDLC报表");
        }
    }
}
