/*
 * Shows a modal message window laid out in XAML and returns the button the user chose. Every
 * ShowMsg overload fills in defaults and ends in one of two full forms. Each full form builds a
 * window, lets SetStyle set the size, caption, icon, text and visible buttons, stores
 * defaultResult in the static msgboxret, and blocks in ShowDialog. A button handler overwrites
 * msgboxret and closes the window, after which ShowMsg returns that value. The params form also
 * colours or bolds every occurrence of given substrings, located by FindAllMatchedTextRanges in
 * the rich-text copy of the message.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SysPub
{
    /// <summary>
    /// MessageBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxEx : Window
    {
        /// <summary>
        /// 点击模式窗口的按钮，该字段用于保存点击的按钮，以此返回给调用程序
        /// </summary>
        static MessageBoxResult msgboxret;


        /// <summary>
        /// MessageBoxEx构造函数
        /// </summary>
        public MessageBoxEx()
        {
            // The Loaded and Closed handlers tie the Application.Activated subscription to this
            // window's lifetime, so the handler is removed once the dialog closes.
            InitializeComponent();
            //为窗口加载完成事件注册事件
            this.Loaded += new RoutedEventHandler(MessageBoxEx_Loaded);
            //注册窗口关闭事件
            this.Closed += new EventHandler(MessageBoxEx_Closed);
        }

        /// <summary>
        /// 注销Activated事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MessageBoxEx_Closed(object sender, EventArgs e)
        {
            // A new delegate for the same instance and method compares equal to the one added, so
            // -= removes the handler that MessageBoxEx_Loaded attached.
            Application.Current.Activated -= new EventHandler(Current_Activated);
        }

        /// <summary>
        /// 窗口加载完成后绑定窗口的Activated事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void MessageBoxEx_Loaded(object sender, RoutedEventArgs e)
        {
            //绑定窗口Activated事件，让popup窗口在本程序窗口获得焦点时显示到最上面
            //这样不会遮挡其它Window
            Application.Current.Activated += new EventHandler(Current_Activated);
        }

        /// <summary>
        /// 本程序其它窗口被激活后,当前窗口要在其它窗口前面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Current_Activated(object sender, EventArgs e)
        {
            // Runs whenever the application is activated, bringing this dialog back in front while
            // it stays open.
            this.Activate();
        }

        /// <summary>
        /// 显示消息框,内容、图片可配置
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <param name="icon"></param>
        /// <param name="msgYs"></param>
        /// <returns></returns>
        public static MessageBoxResult ShowMsg(string messageBoxText, MyMessageBoxImage icon, params MessageBoxExWzys[] msgYs)
        {
            // Icon-only shortcut: empty caption, OK button and no default result, forwarded with
            // the highlight list to the six-argument form.
            return ShowMsg(messageBoxText, "", MessageBoxButton.OK, icon, MessageBoxResult.None, msgYs);
        }

        /// <summary>
        /// These params overloads only add defaults (empty caption, OK, no icon,
        /// MessageBoxResult.None) and pass the highlight list on unchanged.
        /// </summary>
        public static MessageBoxResult ShowMsg(string messageBoxText, params MessageBoxExWzys[] msgYs)
        {
            return ShowMsg(messageBoxText, "", msgYs);
        }

        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, params MessageBoxExWzys[] msgYs)
        {
            return ShowMsg(messageBoxText, caption, MessageBoxButton.OK, msgYs);
        }

        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, params MessageBoxExWzys[] msgYs)
        {
            return ShowMsg(messageBoxText, caption, button, MyMessageBoxImage.None, msgYs);
        }

        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MyMessageBoxImage icon, params MessageBoxExWzys[] msgYs)
        {
            return ShowMsg(messageBoxText, caption, button, icon, MessageBoxResult.None, msgYs);
        }

        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MyMessageBoxImage icon, MessageBoxResult defaultResult, params MessageBoxExWzys[] msgYs)
        {
            // Unlike the form without highlights, this one runs a highlight pass between SetStyle
            // and ShowDialog. The pass must follow SetStyle, because rtbMsg only holds the message
            // text after SetStyle appends it.
            MessageBoxEx mbe = new MessageBoxEx();
            SetStyle(messageBoxText, caption, button, icon, mbe);
            for (int i = 0; i < msgYs.Length; i++)
            {
                // Entries whose Content is null, empty or whitespace are skipped. The blank check
                // trims, but the search uses Content as given, so leading or trailing spaces are
                // part of the match. Skipping blanks also keeps FindAllMatchedTextRanges from
                // getting an empty keyword.
                if (msgYs[i].Content != null && !string.IsNullOrEmpty(msgYs[i].Content.Trim()))
                {
                    List<TextRange> textRanges = FindAllMatchedTextRanges(mbe.rtbMsg, msgYs[i].Content);
                    for (int j = 0; j < textRanges.Count; j++)
                    {
                        if (msgYs[i].Jc)
                        {
                            // Bold is applied only when Jc is true. The colour is applied to every
                            // match either way, and it is Black when the entry was built with the
                            // constructor that takes no brush.
                            textRanges[j].ApplyPropertyValue(TextElement.FontWeightProperty, FontWeights.Bold);
                        }

                        textRanges[j].ApplyPropertyValue(TextElement.ForegroundProperty, msgYs[i].Color);
                    }
                }
            }
            // msgboxret is static and shared by every dialog. Setting it before ShowDialog means
            // that closing the window without a button click returns defaultResult.
            msgboxret = defaultResult;
            mbe.ShowDialog();
            // Read after ShowDialog returns, which happens once a button handler, or anything
            // else, closes the window.
            return msgboxret;
        }

        #region 设置样式
        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="messageBoxText"></param>
        /// <param name="caption"></param>
        /// <param name="button"></param>
        /// <param name="icon"></param>
        /// <param name="mbe"></param>
        static void SetStyle(string messageBoxText, string caption, MessageBoxButton button, MyMessageBoxImage icon, MessageBoxEx mbe)
        {
            // Messages under 40 characters get a fixed window of 270 by 155. Longer messages keep
            // the window's existing size.
            if (messageBoxText.Length < 40)
            {
                mbe.Height = 155;
                mbe.Width = 270;
            }

            mbe.txtTitle.Text = caption;
            // The image column is set to 71 for every icon choice, including None, where the image
            // is hidden.
            mbe.grdImageCol.Width = new GridLength(71);
            string iconFilePath = "";
            switch (icon)
            {
                // None still loads the success image but hides image1 with Hidden, which keeps its
                // layout space, unlike Collapsed.
                case MyMessageBoxImage.None:
                    iconFilePath = "pack://application:,,,/SysPub;component/Img/Success.png";
                    mbe.image1.Visibility = Visibility.Hidden;
                    break;
                case MyMessageBoxImage.Information:
                    iconFilePath = "pack://application:,,,/SysPub;component/Img/Information.png";
                    break;
                case MyMessageBoxImage.Error:
                    iconFilePath = "pack://application:,,,/SysPub;component/Img/Error.png";
                    break;
                case MyMessageBoxImage.Exclamation:
                    iconFilePath = "pack://application:,,,/SysPub;component/Img/warning.png";
                    break;
                case MyMessageBoxImage.Question:
                    iconFilePath = "pack://application:,,,/SysPub;component/Img/Question.png";
                    break;
                case MyMessageBoxImage.OK:
                    iconFilePath = "pack://application:,,,/SysPub;component/Img/Success.png";
                    break;
                default:
                    iconFilePath = "";
                    break;
            }
            // BeginInit and EndInit wrap the UriSource assignment so the image loads from it. The
            // pack URIs name resources in the SysPub assembly.
            BitmapImage bi = new BitmapImage();
            bi.BeginInit();
            bi.UriSource = new Uri(iconFilePath, UriKind.Absolute);
            bi.EndInit();
            mbe.image1.Stretch = Stretch.Fill;
            mbe.image1.Source = bi;
            // The window's own icon is always none.ico, whatever icon was requested for the
            // message.
            Uri uri = new Uri("pack://application:,,,/SysPub;component/Img/none.ico", UriKind.Absolute);
            mbe.Icon = BitmapFrame.Create(uri);
            // The text goes into both textBox1 and rtbMsg; only rtbMsg is searched and formatted
            // by the highlight pass.
            mbe.textBox1.Text = messageBoxText;
            mbe.rtbMsg.AppendText(messageBoxText);
            // Each case shows only the buttons for that choice and focuses the one that does not
            // confirm: OK when it is alone, Cancel when present, otherwise No. Any other
            // MessageBoxButton value leaves button visibility unchanged.
            switch (button)
            {
                case MessageBoxButton.OK:
                    mbe.btnOk.Visibility = Visibility.Visible;
                    mbe.btnYes.Visibility = Visibility.Collapsed;
                    mbe.btnNo.Visibility = Visibility.Collapsed;
                    mbe.btnCancel.Visibility = Visibility.Collapsed;
                    mbe.btnOk.Focus();
                    break;
                case MessageBoxButton.OKCancel:
                    mbe.btnOk.Visibility = Visibility.Visible;
                    mbe.btnYes.Visibility = Visibility.Collapsed;
                    mbe.btnNo.Visibility = Visibility.Collapsed;
                    mbe.btnCancel.Visibility = Visibility.Visible;
                    mbe.btnCancel.Focus();
                    break;
                case MessageBoxButton.YesNo:
                    mbe.btnOk.Visibility = Visibility.Collapsed;
                    mbe.btnYes.Visibility = Visibility.Visible;
                    mbe.btnNo.Visibility = Visibility.Visible;
                    mbe.btnCancel.Visibility = Visibility.Collapsed;
                    mbe.btnNo.Focus();
                    break;
                case MessageBoxButton.YesNoCancel:
                    mbe.btnOk.Visibility = Visibility.Collapsed;
                    mbe.btnYes.Visibility = Visibility.Visible;
                    mbe.btnNo.Visibility = Visibility.Visible;
                    mbe.btnCancel.Visibility = Visibility.Visible;
                    mbe.btnCancel.Focus();
                    break;
                default:

                    break;
            }
        }
        #endregion

        /// <summary>
        /// The overloads below mirror the params ones without highlighting and end in the
        /// five-argument form.
        /// </summary>
        public static MessageBoxResult ShowMsg(string messageBoxText, MyMessageBoxImage icon)
        {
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
            return ShowMsg(messageBoxText, caption, button, MyMessageBoxImage.None);
        }

        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MyMessageBoxImage icon)
        {
            return ShowMsg(messageBoxText, caption, button, icon, MessageBoxResult.None);
        }

        public static MessageBoxResult ShowMsg(string messageBoxText, string caption, MessageBoxButton button, MyMessageBoxImage icon, MessageBoxResult defaultResult)
        {
            MessageBoxEx mbe = new MessageBoxEx();
            SetStyle(messageBoxText, caption, button, icon, mbe);
            // Same sequence as the params form but with no highlight pass; the static msgboxret
            // carries the result back.
            msgboxret = defaultResult;
            mbe.ShowDialog();
            return msgboxret;
        }

        /// <summary>
        /// One highlight request: a substring, whether to bold it, and the brush to paint it with.
        /// </summary>
        public class MessageBoxExWzys
        {
            /// <summary>
            /// Without a brush argument, the text is painted Black.
            /// </summary>
            public MessageBoxExWzys(string content, bool jc)
            {
                this.Content = content;
                this.Jc = jc;
                this.Color = Brushes.Black;
            }
            public MessageBoxExWzys(string content, bool jc, SolidColorBrush color)
            {
                this.Content = content;
                this.Jc = jc;
                this.Color = color;
            }
            /// <summary>
            /// Sets the colour only; this constructor never bolds.
            /// </summary>
            public MessageBoxExWzys(string content, SolidColorBrush color)
            {
                this.Content = content;
                this.Jc = false;
                this.Color = color;
            }
            /// <summary>
            /// 要设置的内容
            /// </summary>
            public string Content { get; set; }
            /// <summary>
            /// 是否加粗
            /// </summary>
            public bool Jc { get; set; }

            /// <summary>
            /// 颜色
            /// </summary>
            public SolidColorBrush Color { get; set; }
        }


        /// <summary>
        /// 在RichTextBox中查找所有匹配关键字的项，然后返回一个TextRange类型的集合
        /// </summary>
        /// <param name="richBox">richBox</param>
        /// <param name="keyword">要匹配的字符串</param>
        /// <returns></returns>
        static List<TextRange> FindAllMatchedTextRanges(RichTextBox richBox, string keyword)
        {
            // Collects every non-overlapping match of keyword, one text run at a time. A match
            // that crosses a run boundary, for example where formatting splits the text, is not
            // found.
            List<TextRange> ret = new List<TextRange>();
            //遍历RichTextBox中所有的TextPointer，寻找满足指定搜索内容匹配的文本，然后返回所有存储这些匹配文本的集合
            for (TextPointer startPosition = richBox.Document.ContentStart; startPosition != null; startPosition = startPosition.GetNextContextPosition(System.Windows.Documents.LogicalDirection.Forward))
            {
                // Only positions where a text run begins are searched; element starts and ends are
                // passed over.
                if (startPosition.GetPointerContext(System.Windows.Documents.LogicalDirection.Forward) == TextPointerContext.Text)
                {
                    string text = startPosition.GetTextInRun(System.Windows.Documents.LogicalDirection.Forward);
                    // After each hit, i advances by the keyword length, so matches don't overlap.
                    // In the run "abab ab" with keyword "ab", IndexOf finds 0, then 2, then 5, and
                    // the loop stops when i reaches 7. The caller passes only non-blank keywords,
                    // so the step is never zero.
                    for (int i = 0; i < text.Length; i += keyword.Length)
                    {
                        // IndexOf searches from i, and -1 ends this run's search. The index found
                        // is a character offset inside the run, and inside one run that equals the
                        // symbol offset that GetPositionAtOffset expects.
                        i = text.IndexOf(keyword, i);
                        if (i == -1)
                        {
                            break;
                        }
                        //起始位置
                        TextPointer selstart = startPosition.GetPositionAtOffset(i);
                        //结束位置
                        TextPointer selend = selstart.GetPositionAtOffset(keyword.Length);
                        //找到结果
                        ret.Add(new TextRange(selstart, selend));
                    }
                }
            }
            return ret;
        }
        #region 按钮事件
        /// <summary>
        /// 确定按钮点击时，设置要返回的点击按钮值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonOk_Click(object sender, RoutedEventArgs e)
        {
            // Close ends the modal ShowDialog, which returns control to ShowMsg so it can read
            // msgboxret.
            msgboxret = MessageBoxResult.OK;
            this.Close();
        }

        /// <summary>
        /// 是按钮点击，保存要返回的点击值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnYes_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern as OK: store the choice in msgboxret, then Close to end ShowDialog.
            msgboxret = MessageBoxResult.Yes;
            this.Close();
        }

        /// <summary>
        /// 否按钮事件，保存要返回的点击值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnNo_Click(object sender, RoutedEventArgs e)
        {
            msgboxret = MessageBoxResult.No;
            this.Close();
        }

        /// <summary>
        /// 取消按钮事件，设置相应的要返回的值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel stores MessageBoxResult.Cancel and, like the other buttons, overwrites the
            // defaultResult that ShowMsg stored.
            msgboxret = MessageBoxResult.Cancel;
            this.Close();
        }
        #endregion
        #region 移动控件
        /// <summary>
        /// 为最外边的Border
        /// 重写鼠标左键按下事件，为拖放做准备
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // A left click anywhere on the window that reaches this override starts a drag of the
            // window.
            base.OnMouseLeftButtonDown(e);
            Point p = e.GetPosition(border);
            // DragMove only works while the left button is held, so the state is checked before
            // calling it.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                this.DragMove();
            }
        }
        #endregion

    }
}
