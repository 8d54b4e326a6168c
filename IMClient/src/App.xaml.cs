/*
 * Starts the data-entry client. The constructor builds the login window, checks for an updated
 * program and shows the window. The login handler passed to that window checks the credentials and
 * initialises shared client state. Only on success does it open the main window and close the
 * login window.
 */
using System.Windows;
using InfectionMonitor.UCControlLibrary;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace IMClient
{
    /// <summary>
    /// 录入程序：登录窗体登录后打开主窗体
    /// </summary>
    public partial class App : Application
    {
        public App()
        {
            Pub.frmLogin = new FrmLogin("医院感染监测系统", "示例软件公司技术支持", "IMClient|IMClient.exe", new RoutedEventHandler(this.login), "/Welvara.Hospital.Platform.Resource;Component/Image/login1.png");
            Pub.frmLogin.CheckUpdateProgram();
            Pub.frmLogin.Show();
        }

        /// <summary>
        /// 检验密码：登录所得的令牌和用户由 ClientPub.Init 交给 IMServiceModel.Pub 与 UCVACClient.Pub，
        /// 它也读取系统设置（ClientPub.Settings）和字典
        /// </summary>
        private void login(object sender, RoutedEventArgs e)
        {
            string result = ClientPub.ImService.Login(out ClientPub.lic, out ClientPub.curUserInfo, out ClientPub.curHospitalInfo, Pub.frmLogin.GetUserNumber(), Pub.frmLogin.GetPassWord());
            // Login returns the text "0" on success. Any other text is shown to the user as it is,
            // and the login window stays open for another try.
            if (result != "0")
            {
                MessageBox.Show(result);
                return;
            }
            ClientPub.Init();
            // Settings is checked after Init. If the login succeeds but the organisation settings
            // come back null, the user stays on the login window.
            if (ClientPub.Settings == null)
            {
                MessageBoxEx.ShowMsg("未获取到机构信息，请与管理员联系！", MessageBoxImage.Hand);
                return;
            }
            new MainWindow().Show();
            Pub.frmLogin.Close();
        }
    }
}
