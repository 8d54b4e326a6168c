using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 各程序共用的登录窗体。登录由程序自己做：点“登录”时调用程序交来的处理，
    /// 它用 GetUserNumber/GetPassWord 取得输入，成功后关闭本窗体。
    /// 无参数时作为对话框自己登录 IM 服务（VSJSB）：成功时 ShowDialog 返回 true，令牌在 lic。
    /// It is built in IXRIMEXIMService (001), the lowest assembly whose code shows it, so that
    /// 001's VSJSB, 012, 002 and 009 all use this one window.
    /// </summary>
    public partial class FrmLogin : Window
    {
        private RoutedEventHandler login;

        /// <summary>
        /// 对话框登录所得的令牌及输入的用户名、密码
        /// </summary>
        public string lic;
        public string UserName;
        public string Password;

        public FrmLogin() : this("登录", "", null, null, null)
        {
            login = (s, e) =>
            {
                IMServiceModel.IMService.UserInfo userInfo;
                IMServiceModel.IMService.DictHospitalInfo hospitalInfo;
                string result = IXRIMEX.Pub.ImService.Login(out lic, out userInfo, out hospitalInfo, GetUserNumber(), GetPassWord());
                if (result != "0")
                {
                    MessageBox.Show(result, Title);
                    return;
                }
                UserName = GetUserNumber();
                Password = GetPassWord();
                DialogResult = true;
            };
        }

        /// <summary>
        /// "程序名|可执行文件名"，交给升级程序
        /// </summary>
        private string programs;

        /// <param name="title">系统名称</param>
        /// <param name="company">技术支持单位</param>
        /// <param name="programs">"程序名|可执行文件名"，如 "IMStatisticalClient|IMStatisticalClient.exe"</param>
        /// <param name="login">点“登录”时执行</param>
        /// <param name="imagePath">登录图片的地址</param>
        public FrmLogin(string title, string company, string programs, RoutedEventHandler login, string imagePath)
        {
            InitializeComponent();
            this.Title = title;
            this.title.Text = title;
            this.company.Text = company;
            this.programs = programs;
            this.login = login;
            if (!string.IsNullOrEmpty(imagePath))
            {
                try
                {
                    image.Source = new BitmapImage(new Uri(imagePath, UriKind.RelativeOrAbsolute));
                }
                catch (Exception)
                {
                    // The picture is decoration only; a missing one leaves the window usable.
                }
            }
            this.Loaded += (s, e) => txtUserNumber.Focus();
        }

        /// <summary>
        /// 升级程序启动本程序时带着的环境变量
        /// </summary>
        private const string UpdatedVariable = "IM_UPDATE_CHECKED";

        /// <summary>
        /// 启动升级程序（程序目录下的 Update.exe），参数为 "程序名|可执行文件名"，本程序退出：
        /// 升级程序更新文件后再启动本程序。再启动的程序从升级程序继承 UpdatedVariable，不再升级。
        /// </summary>
        public void CheckUpdateProgram()
        {
            string update = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update.exe");
            if (!File.Exists(update) || Environment.GetEnvironmentVariable(UpdatedVariable) == "1")
            {
                return;
            }
            ProcessStartInfo info = new ProcessStartInfo(update, "\"" + programs + "\"");
            info.UseShellExecute = false;
            info.EnvironmentVariables[UpdatedVariable] = "1";
            Process.Start(info);
            Application.Current.Shutdown();
            Environment.Exit(Environment.ExitCode);
        }

        public string GetUserNumber()
        {
            return txtUserNumber.Text.Trim();
        }

        public string GetPassWord()
        {
            return txtPassword.Password;
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            if (login != null)
            {
                login(sender, e);
            }
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The dialog (no program named) only closes; a program's login window ends the program.
            if (programs == null)
                DialogResult = false;
            else
                Application.Current.Shutdown();
        }

        private void txtUserNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                txtPassword.Focus();
            }
        }

        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btnLogin_Click(sender, e);
            }
        }
    }
}
