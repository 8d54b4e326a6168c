/*
 * Lets the logged-in user change their password. The number field is filled from
 * ClientPub.curUserInfo on load, save checks the three password boxes, and the change is sent to
 * ClientPub.ImService.ChangePassWord along with ClientPub.lic. A result of "0" means success, and
 * any other string is shown as an error. Success and cancel both invoke the handlers registered
 * through SetEvent, so the host decides what happens next. Pressing Enter moves focus from field
 * to field and ends on the save button.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCPasswordModify.xaml 的交互逻辑
    /// </summary>
    public partial class UCPasswordModify : UserControl, IWindowEvent
    {
        private Window win;
        public UCPasswordModify(Window window)
        {
            InitializeComponent();
            win = window;
            this.Loaded += UCPasswordModify_Loaded;
        }

        private void UCPasswordModify_Loaded(object sender, RoutedEventArgs e)
        {
            Number.Text = ClientPub.curUserInfo.Number;
        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            // Trimming makes a whitespace-only entry count as empty. The comparison and the
            // service call also use trimmed values, so leading and trailing spaces are never part
            // of the password sent.
            if (string.IsNullOrEmpty(OldPassword.Password.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写原密码！", MessageBoxImage.Information);
                return;
            }
            if (string.IsNullOrEmpty(NewPassword.Password.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写新密码！", MessageBoxImage.Information);
                return;
            }
            if (string.IsNullOrEmpty(ReNewPassword.Password.Trim()))
            {
                MessageBoxEx.ShowMsg("请再次填写新密码！", MessageBoxImage.Information);
                return;
            }
            if (NewPassword.Password.Trim() != ReNewPassword.Password.Trim())
            {
                MessageBoxEx.ShowMsg("新密码不一致！", MessageBoxImage.Information);
                // On a mismatch only the two new-password boxes are cleared, and the old password
                // is kept for another try.
                NewPassword.Password = "";
                ReNewPassword.Password = "";
                return;
            }
            //抛事件
            string result = ClientPub.ImService.ChangePassWord(ClientPub.lic, Number.Text.Trim(), OldPassword.Password.Trim(), NewPassword.Password.Trim());
            if (result!="0")
            {
                MessageBoxEx.ShowMsg(result, MessageBoxImage.Error);
            }
            else
            {
                // The boxes are cleared before the host is notified, so the control starts empty
                // if it is shown again.
                OldPassword.Password = "";
                NewPassword.Password = "";
                ReNewPassword.Password = "";
                MessageBoxEx.ShowMsg("修改成功！", MessageBoxImage.Information);
                reh(sender, e);
            }
        }

        private void btn_cancel_Click(object sender, RoutedEventArgs e)
        {
            reh(sender, e);
        }

        private void Number_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                OldPassword.Focus();
            }
        }

        private void OldPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                NewPassword.Focus();
            }
        }

        private void NewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ReNewPassword.Focus();
            }
        }

        private void ReNewPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                btn_save.Focus();
            }
        }

        /// <summary>
        /// Sets the same value as UCPasswordModify_Loaded.
        /// </summary>
        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            Number.Text = ClientPub.curUserInfo.Number;
        }

        /// <summary>
        /// Private, so handlers can only be added through SetEvent. Each call adds another handler,
        /// and all of them run.
        /// </summary>
        private event RoutedEventHandler reh;
        public void SetEvent(RoutedEventHandler r)
        {
            reh += r;
        }
    }
}
