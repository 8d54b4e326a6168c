/*
 * Dialog that changes the signed-in user's password. On load the number box is filled from
 * ClientPub.curUserInfo, and Enter moves focus from the number box through the three password
 * boxes to the save button. btn_save_Click checks the input before calling ChangePassWord on the
 * service. The dialog closes after a successful change, on cancel, or on a left click on its
 * border.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// 描述:更改密码
    /// 创建时间:2012年11月9日
    /// </summary>
    public partial class PasswordModify : Window
    {
        private Window win;
        public PasswordModify(Window window)
        {
            InitializeComponent();
            win = window;
            // Setting Owner keeps the dialog above the given window and closes it with that
            // window; win holds the same reference.
            this.Owner = window;
        }


        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Every check uses the trimmed password, so an entry of only spaces counts as empty,
            // and the trimmed values are the ones compared and sent.
            if (string.IsNullOrEmpty(OldPassword.Password.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写原密码！", MessageBoxImage.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(NewPassword.Password.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写新密码！", MessageBoxImage.Asterisk);
                return;
            }
            if (string.IsNullOrEmpty(ReNewPassword.Password.Trim()))
            {
                MessageBoxEx.ShowMsg("请再次填写新密码！", MessageBoxImage.Asterisk);
                return;
            }
            // On a mismatch both new-password boxes are cleared so the user types them again, and
            // the old password is kept.
            if (NewPassword.Password.Trim() != ReNewPassword.Password.Trim())
            {
                MessageBoxEx.ShowMsg("新密码不一致！", MessageBoxImage.Asterisk);
                NewPassword.Password = "";
                ReNewPassword.Password = "";
                
                return;
            }
          
            string result;
            result = ClientPub.ImService.ChangePassWord(ClientPub.lic, Number.Text.Trim(), OldPassword.Password.Trim() , NewPassword.Password.Trim());
            // The service returns the string 0 on success; any other string is shown as the error
            // text, and all boxes keep what they hold.
            if (result != "0")
            {
                MessageBoxEx.ShowMsg(result, MessageBoxImage.Error);                
                return;
            }
            OldPassword.Password = "";
            NewPassword.Password = "";
            ReNewPassword.Password = "";
            MessageBoxEx.ShowMsg("修改成功！", MessageBoxImage.Asterisk);
            this.Close();
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                OldPassword.Focus();
                return;
            }
        }

        private void OldPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                NewPassword.Focus();
                return;
            }
           
        }

        private void NewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ReNewPassword.Focus();
                return;
            }
        }

        private void ReNewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btn_save.Focus();
                return;
            }
           
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
              // Shows the current user's number; the number sent to ChangePassWord is whatever the
              // box holds when save is clicked.
              Number.Text = ClientPub.curUserInfo.Number;
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
    }
}
