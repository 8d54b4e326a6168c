using System;
using System.Configuration;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Threading;
using InfectionMonitor.UCControlLibrary.PubControls;
using IMSsjcClient.PubControls;

namespace DraraTec.UCControls
{
    /// <summary>
    /// FrmInit
    /// </summary>
    public partial class FrmInit : Window
    {
        DispatcherTimer m_Time;
        FrmLogin fl;
        public FrmInit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示登陆窗体
        /// </summary>
        public FrmInit(FrmLogin frmLg)
            : this()
        {
            this.fl = frmLg;
        }

        /// <summary>
        /// Page_Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            txtVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            m_Time = new DispatcherTimer();
            // The checks run from a tick 500 ms after Loaded, so the window is shown before they
            // block.
            m_Time.Interval = new TimeSpan(0, 0, 0, 0, 500);
            m_Time.Tick += new EventHandler(m_Time_Tick);
            m_Time.Start();
        }

        private void m_Time_Tick(object sender, EventArgs e)
        {
            // Ticks go on while a dialog of this tick is open, so the first one stops the timer.
            m_Time.Stop();
            try
            {
                SetLoadMessageContent("验证数据库连接中");
                Thread.Sleep(10);

                // Only the exact value "SQL" runs the database check. Any other value, or a
                // missing key, goes straight to login.
                string datasouce = ConfigurationManager.AppSettings["DataSouce"];

                if (datasouce == "SQL")
                {
                    // A result of "0" means connected. Anything else opens the settings dialog.
                    if (CheckConnection() != "0")
                    {
                        //set dataDase
                        FrmDBSet fdbset = new FrmDBSet();
                        fdbset.ShowDialog();
                    }

                    // A second check runs on a new instance after the dialog. Only "0" continues,
                    // and otherwise the app shuts down.
                    if (CheckConnection() == "0")
                    {
                        SetLoadMessageContent("加载初始化数据中");
                        Thread.Sleep(10);
                        //load enums
                        ReadEnumsData();
                        // ShowDialog blocks until the login window closes, and only then does this
                        // window close.
                        this.fl.ShowDialog();
                        this.Close();
                        m_Time.Stop();
                    }
                    else
                    {
                        MessageBoxEx.ShowMsg("数据库连接失败！", MessageBoxImage.Error);
                        Application.Current.Shutdown();
                    }
                }
                else
                {
                    //执行初始化窗体
                    m_Time.Stop();
                    // On this path the timer is stopped before the login dialog opens, so no
                    // further ticks arrive while it is open.
                    this.fl.ShowDialog();
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowMsg(ex.Message, MessageBoxImage.Error);
                Application.Current.Shutdown();
            }
            finally
            {
                // Stops on every path, including errors, which the catch reports before shutting down.
                m_Time.Stop();
            }
        }

        /// <summary>
        /// DB.CheckConnection's "0", or the error of a check that failed: DB throws when the open
        /// fails, and when the config has no "ConnectionString" entry.
        /// </summary>
        private static string CheckConnection()
        {
            try
            {
                return new DB().CheckConnection();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private void ReadEnumsData()
        {
        }

        private void SetLoadMessageContent(string content)
        {
            this.txtMessage.Text = "系统初始化：" + content + "...";
        }
    }
}
