/*
 * Starts the client: it picks the UI font, warms up the report engine on a side thread, and builds
 * the login form that everything else hangs off. The constructor also shows an init window and
 * installs handlers for unhandled exceptions. Once the user signs in, login() fills the shared
 * ClientPub session fields and fetches the system settings. Only when those settings arrive does
 * it open MainWindow and close the login form. Any exception thrown during startup shows its
 * message and ends the process.
 */
using System;
using InfectionMonitor.UCControlLibrary;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.Pages.About;
using Microsoft.Reporting.WinForms;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using IMSsjcClient.PubControls;
using System.Windows.Threading;
using System.Threading;
using IMStatisticalClient.UCControl.Qt;
using System.Collections.Generic;
using SysPub;
using IMStatisticalClient.UCControl.Settings;
using IMServiceModel.IMService;
using System.ServiceModel;
using System.Linq;
using InfectionMonitorDTO;
using PubControls = InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace IMStatisticalClient
{
    /// <summary>
    /// App
    /// </summary>
    public partial class App : Application
    {


        /// <summary>
        /// Key under which the chosen FontFamily is stored in the application resources.
        /// </summary>
        private const string fontkey = "FontFamily";

        /// <summary>
        /// Used when the "font" config entry is null or empty.
        /// </summary>
        private const string defaultFont = "Source Han Sans CN Regular";
        public App()
        {
            try
            {
                string style = AppDomain.CurrentDomain.BaseDirectory;

                string fontname = ConfigHelper.GetConfig("font");

                if (string.IsNullOrEmpty(fontname))
                {
                    fontname = defaultFont;
                }
                //对。ttf的字体文件生成FontFamily字体

                FontFamily font = null;
                // An installed font is used by family name. Otherwise the family is loaded from
                // the Font folder under the base directory.
                if (FontExisting(fontname))
                {
                    font = new FontFamily(fontname);
                }
                else
                {
                    font = new FontFamily("file:///" + style + "Font/#" + fontname);

                }

                //添加到Resouces， 动态资源索引

                App.Current.Resources.Remove(fontkey);
                // The old entry is removed first because ResourceDictionary.Add throws on a key
                // that already exists.
                this.Resources.Add(fontkey, font);

                // Runs in parallel with the login form being built; its result is discarded.
                Thread LoadRepThread = new Thread(LoadRep);
                LoadRepThread.Start();


                // Kept in the shared Pub.frmLogin field because login() reads the credentials and
                // closes the form through it.
                PubControls.Pub.frmLogin = new FrmLogin("四川省医院感染分析系统", "示例软件公司技术支持", "IMStatisticalClient|IMStatisticalClient.exe", new RoutedEventHandler(this.login), "/Welvara.Hospital.Platform.Resource;Component/Image/login1.png");

                PubControls.Pub.frmLogin.CheckUpdateProgram();

                // This is the first service call, made before login with an empty argument; if it
                // throws, the catch below ends the program.
                DateTime dt = ClientPub.ImService.GetDateTime("");
                DraraTec.UCControls.FrmInit frmint = new DraraTec.UCControls.FrmInit(PubControls.Pub.frmLogin);
                // Both handlers are attached only here, so any failure earlier in this constructor
                // goes to the catch block instead.
                Application.Current.DispatcherUnhandledException += Current_DispatcherUnhandledException;
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                frmint.Show();

                Thread ThreadTJXT = new Thread(ClientPub.Init_TJXT);
                ThreadTJXT.Start();
            }
            catch (Exception e1)
            {
                // Shutdown alone would leave the started threads running, because new Threads are
                // foreground threads by default. Environment.Exit ends the process regardless.
                System.Windows.Forms.MessageBox.Show(e1.Message);

                Application.Current.Shutdown();
                Environment.Exit(Environment.ExitCode);
            }
        }

        /// <summary>
        /// 验证字体存在
        /// </summary>
        /// <param name="fontName"></param>
        /// <returns></returns>
        private static bool FontExisting(string fontName = "文鼎細黑")
        {
            // Source is compared exactly, so the configured name must match the installed family
            // name, including case.
            List<FontFamily> sysfont = Fonts.SystemFontFamilies.ToList();
            return sysfont.Exists(n => n.Source == fontName);
        }
        /// <summary>
        /// Handles exceptions raised on the UI thread. When there is an inner exception, its
        /// message is appended to the outer one, followed by the stack trace.
        /// </summary>
        private void Current_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            String ErrorMeg = "我们很抱歉，当前应用程序遇到一些问题，该操作已经终止，请尝试以下操作或联系管理员.\n";
            if (e.Exception.InnerException != null)
            {
                MessageBoxEx.ShowMsg(ErrorMeg + "\n错误信息:" + e.Exception.Message + e.Exception.InnerException.Message + "\n\n  " + e.Exception.StackTrace, MessageBoxImage.Hand);
                String ErrSource = e.Exception.Source + "(" + e.Exception.InnerException.Source + ")";
                SysPub.ErrorLog.Add(e.Exception);
            }
            else
            {
                MessageBoxEx.ShowMsg(ErrorMeg + "\n错误信息:" + e.Exception.Message + e.Exception.Message + "\n\n  " + e.Exception.StackTrace, MessageBoxImage.Hand);

                String ErrSource = e.Exception.Source + "(" + e.Exception.Source + ")";

                SysPub.ErrorLog.Add(e.Exception);
            }

            // Marking the exception handled keeps the application running after the message is
            // shown.
            e.Handled = true;
        }        
        
        /// <summary>
        /// 捕获全局未处理异常
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // Reached for exceptions on non-UI threads, such as the startup threads. If there is
            // an inner exception, only its message is shown; either way the outer exception is
            // logged. The handler cannot stop the runtime from terminating the process.
            if ((e.ExceptionObject as Exception).InnerException != null)
            {
                MessageBoxEx.ShowMsg((e.ExceptionObject as Exception).InnerException.Message, MessageBoxImage.Hand);
                String ErrSource = (e.ExceptionObject as Exception).Source + "(" + (e.ExceptionObject as Exception).InnerException.Source + ")";
                SysPub.ErrorLog.Add(e.ExceptionObject as Exception);
                return;
            }

            MessageBoxEx.ShowMsg((e.ExceptionObject as Exception).Message, MessageBoxImage.Hand);
            String Source = (e.ExceptionObject as Exception).Source + "(" + (e.ExceptionObject as Exception).Source + ")";
            SysPub.ErrorLog.Add(e.ExceptionObject as Exception);
        }

        /// <summary>
        /// 预加载报表控件
        /// </summary>
        /// <param name="obj"></param>
        void LoadRep(object obj)
        {
            try
            {
                // Builds a throwaway viewer for one local report with a single empty data source
                // named DataSet1. The report path is relative, so it resolves against the current
                // directory. Any exception is ignored, so this warm-up never stops startup.
                ReportViewer ReportViewer1 = new ReportViewer();

                ReportViewer1.LocalReport.ReportPath = "Report\\" + "RepHygieneMonitor.rdlc";
                ReportDataSource AAA = new ReportDataSource();
                AAA.Name = "DataSet1";
                AAA.Value = null;
                ReportViewer1.LocalReport.DataSources.Add(AAA);

                ReportViewer1.RefreshReport();
                ReportViewer1.LocalReport.Refresh();
            }
            catch (Exception)
            {

            }
        }


        /// <summary>
        /// 检验密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void login(object sender, RoutedEventArgs e)
        {            
            // Credentials are read from the shared login form set up in the constructor.
            string Number = PubControls.Pub.frmLogin.GetUserNumber();
            string Password = PubControls.Pub.frmLogin.GetPassWord();
            
            string result = ClientPub.ImService.Login(out ClientPub.lic, out ClientPub.curUserInfo, out ClientPub.curHospitalInfo, Number, Password);
            // "0" means success; any other return value is the text shown to the user. Login fills
            // the license, user and hospital fields through out.
            if (result == "0")
            {
                // ClientPub.Init runs first, then the settings are requested with the license that
                // Login just returned.
                ClientPub.Init();
                ClientPub.ImService.GetSystemSettings(out ClientPub.Settings, ClientPub.lic);
                if (ClientPub.Settings != null)
                {
                    // The main window is shown before the login form closes. Under WPF's default
                    // shutdown mode, closing the only open window would end the application.
                    MainWindow ss = new MainWindow();
                    ss.Show();
                    PubControls.Pub.frmLogin.Close();
                }
                else
                {
                    MessageBoxEx.ShowMsg("未获取到机构信息，请与管理员联系！", MessageBoxImage.Hand);
                }
            }
            else
            {
                // The non-"0" result from Login is shown as is.
                MessageBox.Show(result);
            }
        }

    }
}
