/*
 * Shows a modal message window in place of the standard MessageBox. Every shorter ShowMsg overload
 * fills in defaults and forwards to the full one. The full one builds a new window, chooses an
 * image from the icon kind, shows and sizes the four buttons from the button set, then blocks in
 * ShowDialog. A button handler writes its result into the shared static field and closes the
 * window. ShowMsg returns that field once ShowDialog comes back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;


namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// MessageBoxEx.xaml 的交互逻辑
    /// </summary>
   public partial class MessageBoxEx : Window
    {
        public MessageBoxEx()
        {
            InitializeComponent();
            SysPub.ParentWindowHelper.SetParentWindow(this);
            
          
        }
        /// <summary>
        /// One static field is shared by every window. ShowMsg seeds it with defaultResult and a
        /// button click overwrites it.
        /// </summary>
        private static MessageBoxResult msgboxret;
        public static MessageBoxResult ShowMsg(string messageBoxText, MessageBoxImage icon)
        {
            // Uses an empty caption, an OK button and MessageBoxResult.None, keeping the given
            // icon.
            return ShowMsg(messageBoxText, "", MessageBoxButton.OK, icon, MessageBoxResult.None);
        }
       
        public static MessageBoxResult ShowMsg(string messageBoxText)
        {
            return ShowMsg(messageBoxText, "");
        }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption)
        {
            return ShowMsg(messageBoxText, caption, MessageBoxButton.OK);
        }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button)
        {
            // Overloads called without an icon end here with MessageBoxImage.None, which maps to
            // the success image below.
            return ShowMsg(messageBoxText, caption, button, MessageBoxImage.None);
        }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        {
            return ShowMsg(messageBoxText, caption, button, icon, MessageBoxResult.None);
        }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {
            

            MessageBoxEx msgbox = new MessageBoxEx();
            msgbox.Title = caption;
            // The image column is fixed at 71 units on every call, whatever icon is chosen.
            msgbox.grdImageCol.Width  = new GridLength (71);
            string url = "";
            // In WPF, Hand, Stop and Error are names for one enum value, as are Exclamation and
            // Warning, and Asterisk and Information. Each of these tests therefore matches a
            // single value.
            if (icon == MessageBoxImage.Hand || icon == MessageBoxImage.Stop || icon == MessageBoxImage.Error)
            {
                url = "pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Error.png";
            }
            else if (icon == MessageBoxImage.Question)
            {
                url = "pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Question.png";
            }
            else if (icon == MessageBoxImage.Exclamation || icon == MessageBoxImage.Warning)
            {
                url = "pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/Image/warning.png";
            }
            else if (icon == MessageBoxImage.Asterisk || icon == MessageBoxImage.Information)
            {
                url = "pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Information.png";
            }
            else if (icon == MessageBoxImage.None)
            {
                url = "pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Success.png";
            }
            else
            {
                url = "";
            }
            // BeginInit and EndInit group the UriSource assignment, so the image is built from the
            // URI only at EndInit.
            BitmapImage logo = new BitmapImage();
            logo.BeginInit();
            logo.UriSource = new Uri(url, UriKind.Absolute);
            logo.EndInit();
            msgbox.image1.Stretch = Stretch.Fill;
            msgbox.image1.Source = logo;
            Uri uri = new Uri("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/Image/none.ico", UriKind.Absolute);
            msgbox.Icon = BitmapFrame.Create(uri);
            msgbox.textBox1.Text = messageBoxText;
            // Hidden still reserves layout space, so unused buttons also get width 0 to take no
            // room. Visible buttons get 53. Any other value leaves the buttons as the XAML defines
            // them.
            switch (button)
            {
                case MessageBoxButton.OK:
                    msgbox.btnOk.Visibility = Visibility.Visible;
                    msgbox.btnOk.Width = 53;
                    msgbox.btnYes.Visibility = Visibility.Hidden;
                    msgbox.btnYes.Width = 0;
                    msgbox.btnNo.Visibility = Visibility.Hidden;
                    msgbox.btnNo.Width = 0;
                    msgbox.btnCancel.Visibility = Visibility.Hidden;
                    msgbox.btnCancel.Width = 0;
                    break;
                case MessageBoxButton.OKCancel:
                    msgbox.btnOk.Visibility = Visibility.Visible;
                    msgbox.btnOk.Width = 53;
                    msgbox.btnYes.Visibility = Visibility.Hidden;
                    msgbox.btnYes.Width = 0;
                    msgbox.btnNo.Visibility = Visibility.Hidden;
                    msgbox.btnNo.Width = 0;
                    msgbox.btnCancel.Visibility = Visibility.Visible;
                    msgbox.btnCancel.Width = 53;
                    break;
                case MessageBoxButton.YesNo:
                    msgbox.btnOk.Visibility = Visibility.Hidden;
                    msgbox.btnOk.Width = 0;
                    msgbox.btnYes.Visibility = Visibility.Visible;
                    msgbox.btnYes.Width = 53;
                    msgbox.btnNo.Visibility = Visibility.Visible;
                    msgbox.btnNo.Width = 53;
                    msgbox.btnCancel.Visibility = Visibility.Hidden;
                    msgbox.btnCancel.Width = 0;
                    break;
                case MessageBoxButton.YesNoCancel:
                    msgbox.btnOk.Visibility = Visibility.Hidden;
                    msgbox.btnOk.Width = 0;
                    msgbox.btnYes.Visibility = Visibility.Visible;
                    msgbox.btnYes.Width = 53;
                    msgbox.btnNo.Visibility = Visibility.Visible;
                    msgbox.btnNo.Width = 53;
                    msgbox.btnCancel.Visibility = Visibility.Visible;
                    msgbox.btnCancel.Width = 53;
                    break;
                default:
                    break;
            }
            // Seeded before showing, so closing the window without a button, such as from the
            // title bar, returns defaultResult.
            msgboxret = defaultResult;
            // Blocks until a button handler or the user closes the window.
            msgbox.ShowDialog();
            return msgboxret;
        }

        /// <summary>
        /// Each button records its result and then closes the window, which ends the modal
        /// ShowDialog call.
        /// </summary>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            msgboxret = MessageBoxResult.OK;
            this.Close();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            msgboxret = MessageBoxResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            msgboxret = MessageBoxResult.No;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            msgboxret = MessageBoxResult.Cancel;
            this.Close();
        }

      
        
        }
    
}
