using System.Windows;
using IMServiceModel.IMService;

namespace IXRIMEX
{
    /// <summary>
    /// VSJSB's own login to the IM service: on success ShowDialog returns true with the token in
    /// lic and what was typed in UserName and Password.
    /// </summary>
    public partial class FrmLogin : Window
    {
        public string lic;
        public string UserName;
        public string Password;

        public FrmLogin()
        {
            InitializeComponent();
        }

        private void Login_Click(object sender, RoutedEventArgs e)
        {
            UserInfo userInfo;
            DictHospitalInfo hospitalInfo;
            string result = Pub.ImService.Login(out lic, out userInfo, out hospitalInfo, txtUserName.Text, txtPassword.Password);
            if (result != "0")
            {
                MessageBox.Show(result);
                return;
            }
            UserName = txtUserName.Text;
            Password = txtPassword.Password;
            DialogResult = true;
        }
    }
}
