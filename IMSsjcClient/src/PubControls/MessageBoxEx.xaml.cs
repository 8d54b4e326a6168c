/*
 * A modal replacement for the standard message box. Every ShowMsg overload fills in defaults and
 * calls the five-argument version. That version builds a new window, picks an image for the icon,
 * sets the text, shows only the buttons for the requested set, then blocks in ShowDialog. A button
 * handler writes its answer to the static msgboxret and closes the window. ShowMsg then reads the
 * field back, so the steps must run in this order: reset the field, show, read.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Shapes;

namespace IMSsjcClient.PubControls
{
   /// <summary>
    ///MessageBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxEx : Window
    {
        /// <summary>
        /// Static, so it is shared by every instance. ShowMsg reads it right after ShowDialog
        /// returns.
        /// </summary>
        static MessageBoxResult msgboxret;

        public MessageBoxEx()
        {
            InitializeComponent();
            SysPub.ParentWindowHelper.SetParentWindow(this);
        }

        /// <summary>
        /// Uses an empty caption and a single OK button. For example, ShowMsg("x",
        /// MessageBoxImage.Exclamation) shows the warning image, an untitled window and only OK.
        /// </summary>
        public static MessageBoxResult ShowMsg(string messageBoxText, MessageBoxImage icon)
        { return ShowMsg(messageBoxText, "", MessageBoxButton.OK, icon, MessageBoxResult.None); }
        /// <summary>
        /// Through the chain of overloads this ends with caption "", OK, MessageBoxImage.None and
        /// MessageBoxResult.None. So it shows the success image, and closing from the title bar
        /// returns None.
        /// </summary>
        public static MessageBoxResult ShowMsg(string messageBoxText)
        { return ShowMsg(messageBoxText, ""); }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption)
        { return ShowMsg(messageBoxText, caption, MessageBoxButton.OK); }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button)
        { return ShowMsg(messageBoxText, caption, button, MessageBoxImage.None); }
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon)
        { return ShowMsg(messageBoxText, caption, button, icon, MessageBoxResult.None); }

        /// <summary>
        /// If the window is closed without a button, for example from the title bar, defaultResult
        /// is returned.
        /// </summary>
        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
        {

            MessageBoxEx mbox = new MessageBoxEx();
            mbox.Title = caption;
            // The image column is fixed at 71 pixels whichever icon is chosen.
            mbox.grdImageCol.Width = new GridLength(71);
            string imgpath = "";
            // MessageBoxImage.None shows the success image, not an empty space.
            if (icon == MessageBoxImage.None)
            { imgpath = System.IO.Path.Combine("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Success.png"); }
            else if (icon == MessageBoxImage.Asterisk || icon == MessageBoxImage.Information)
            { imgpath = System.IO.Path.Combine("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Information.png"); }
            else if (icon == MessageBoxImage.Error || icon == MessageBoxImage.Stop || icon == MessageBoxImage.Hand)
            { imgpath = System.IO.Path.Combine("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Error.png"); }
            else if (icon == MessageBoxImage.Warning || icon == MessageBoxImage.Exclamation)
            { imgpath = System.IO.Path.Combine("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/Image/warning.png"); }
            else if (icon == MessageBoxImage.Question)
            { imgpath = System.IO.Path.Combine("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/MessageBox/Question.png"); }
            else
            { imgpath = ""; }
            // UriSource must be set between BeginInit and EndInit.
            BitmapImage image = new BitmapImage();
            image.BeginInit();
            // Pack URIs are absolute, so UriKind.Absolute is required to parse them.
            image.UriSource = new Uri(imgpath, UriKind.Absolute);
            image.EndInit();
            // Fill stretches the bitmap to the image control's size, ignoring its aspect ratio.
            mbox.image1.Stretch = Stretch.Fill;
            mbox.image1.Source = image;

          
            // Path.Combine with one argument returns that string unchanged, so this is just the
            // pack URI of the window's title-bar icon in the resource assembly.
            var path = new Uri(System.IO.Path.Combine("pack://application:,,,/Welvara.Hospital.Platform.Resource;Component/Image/none.ico")); //除非工程变更，否则这里不要动
            mbox.Icon = BitmapFrame.Create(path);
            // The message is shown exactly as passed, with no trimming or wrapping added here.
            mbox.textBox1.Text = messageBoxText;

            // Hidden still takes layout space, so unused buttons also get width 0 to drop out of
            // the row. Their 4-pixel margins remain.
            switch (button)
            {
                // Only OK is shown, at 53 pixels. The other three buttons are collapsed to width
                // 0.
                case MessageBoxButton.OK:
                    mbox.btnOk.Visibility = Visibility.Visible;
                    mbox.btnOk.Width = 53;
                    mbox.btnYes.Visibility = Visibility.Hidden;
                    mbox.btnYes.Width = 0;
                    mbox.btnNo.Visibility = Visibility.Hidden;
                    mbox.btnNo.Width = 0;
                    mbox.btnCancel.Visibility = Visibility.Hidden;
                    mbox.btnCancel.Width = 0;
                    break;
                // OK and Cancel are shown. Yes and No are collapsed.
                case MessageBoxButton.OKCancel:
                    mbox.btnOk.Visibility = Visibility.Visible;
                    mbox.btnOk.Width = 53;
                    mbox.btnYes.Visibility = Visibility.Hidden;
                    mbox.btnYes.Width = 0;
                    mbox.btnNo.Visibility = Visibility.Hidden;
                    mbox.btnNo.Width = 0;
                    mbox.btnCancel.Visibility = Visibility.Visible;
                    mbox.btnCancel.Width = 53;
                    break;
                // Yes and No are shown. Because Cancel is hidden, only Yes, No or the title-bar
                // close (which gives defaultResult) can end this dialog.
                case MessageBoxButton.YesNo:
                    mbox.btnOk.Visibility = Visibility.Hidden;
                    mbox.btnOk.Width = 0;
                    mbox.btnYes.Visibility = Visibility.Visible;
                    mbox.btnYes.Width = 53;
                    mbox.btnNo.Visibility = Visibility.Visible;
                    mbox.btnNo.Width = 53;
                    mbox.btnCancel.Visibility = Visibility.Hidden;
                    mbox.btnCancel.Width = 0;
                    break;
                // Yes, No and Cancel are shown. OK is collapsed.
                case MessageBoxButton.YesNoCancel:
                    mbox.btnOk.Visibility = Visibility.Hidden;
                    mbox.btnOk.Width = 0;
                    mbox.btnYes.Visibility = Visibility.Visible;
                    mbox.btnYes.Width = 53;
                    mbox.btnNo.Visibility = Visibility.Visible;
                    mbox.btnNo.Width = 53;
                    mbox.btnCancel.Visibility = Visibility.Visible;
                    mbox.btnCancel.Width = 53;
                    break;
            }
            // Reset before showing, because the static field still holds the previous box's
            // answer.
            msgboxret = defaultResult;
            // ShowDialog blocks until a button handler or the title bar closes the window. Its
            // bool? result is not used; the answer comes only from msgboxret.
            mbox.ShowDialog();
            // This holds the answer written by the clicked button. If the window was closed
            // without a button, it holds defaultResult.
            return msgboxret;
        }

        /// <summary>
        /// Each button stores its answer in the static field and closes the window. ShowMsg
        /// then returns that answer.
        /// </summary>
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            // The field is written before Close, so the value is already in place when ShowDialog
            // returns in ShowMsg.
            msgboxret = MessageBoxResult.OK;
            this.Close();
        }

        private void btnYes_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as OK, reporting Yes.
            msgboxret = MessageBoxResult.Yes;
            this.Close();
        }

        private void btnNo_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as OK, reporting No.
            msgboxret = MessageBoxResult.No;
            this.Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as OK, reporting Cancel.
            msgboxret = MessageBoxResult.Cancel;
            this.Close();
        }
    }
}
