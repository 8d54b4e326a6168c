/*
 * A WPF user control that edits a date, a time or a date-time in a TextBox named tb, with the
 * layout chosen by the length of the format string rqgs: 10 means date, 8 means time, and any
 * other length gets the 19-character date-time rules. On Loaded it binds the text two-way to the
 * source property named by b. Typed characters are filtered by caret position, and separators are
 * skipped or appended as text changes. Double-click opens a calendar and raises dtEvent, and
 * losing focus parses the text and raises checkEvent. Both events pass b as sender and a DateTime
 * in the args' Source, and b and rqgs must be set before Loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Text.RegularExpressions;
using System.Windows.Threading;


namespace DraraTec.UCControls
{
    /// 常用自定义控件 日期时间范围输入框
    public partial class DateTimePickerEx :UserControl
    {
        /// <summary>
        /// 双击事件
        /// </summary>
        public event MouseButtonEventHandler dtEvent;
        /// <summary>
        /// 离开输入区域检查事件
        /// </summary>
        public event RoutedEventHandler checkEvent;

        /// <summary>
        /// 此控件绑定的源属性名称
        /// </summary>
        public string  b { get; set; }

        /// <summary>
        /// 日期格式
        /// </summary>
        public string rqgs { get; set; }    


        /// <summary>
        /// Values for b and rqgs that come from XAML attributes or object initializers are assigned
        /// after the constructor runs, so the bindings are built in the Loaded handler.
        /// </summary>
        public DateTimePickerEx()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UserControl1_Loaded);//控件启动后执行绑定数据源方法
        }

        /// <summary>
        /// This is a two-step binding. tb's DataContext is bound two-way to path b on the inherited
        /// DataContext, and tb's Text is then bound to tb's own DataContext through rqgs. The text
        /// shows the source value formatted, and parsed edits flow back to the source property.
        /// </summary>
        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            //数据源绑定
            Binding bing = new Binding(b);
            bing.Mode = BindingMode.TwoWay;
            tb.SetBinding(FrameworkElement.DataContextProperty, bing);
                   
            //格式处理
            Binding bing1 = new Binding("DataContext");
            // For example, rqgs "yyyy-MM-dd" gives the StringFormat "{0:yyyy-MM-dd}".
            bing1.StringFormat = "{0:"+rqgs+"}";
            bing1.Mode = BindingMode.TwoWay;
            // The source is found by element name, so the TextBox in the XAML must be named "tb".
            bing1.ElementName = "tb";
            tb.SetBinding(TextBox.TextProperty, bing1);
        }
     

        /// <summary>
        /// 根据不同的日期格式处理输入范围
        /// </summary>
        /// <param name="lx">长度</param>
        /// <param name="textStr">已输入数值</param>
        /// <param name="selectIndex">光标位置</param>
        /// <param name="e">输入值</param>
        private void getHandled(int lx,string textStr, int selectIndex, TextCompositionEventArgs e)
        {
           
            // A 10-character format such as yyyy-MM-dd and an 8-character one such as HH:mm:ss get
            // their own rules. Every other length uses the date-time rules for positions 0 to 18.
            switch (lx)
            {
                case 10:
                    getHandledDate(textStr, selectIndex, e);
                    break;
                case  8:
                    getHandledTime(textStr, selectIndex, e);
                    break;
                default:
                    getHandledDateTime(textStr, selectIndex, e);
                    break;
            }
        }
      
        /// <summary>
        /// 日期格式输入范围控制
        /// </summary>
        /// <param name="textStr">已输入数值</param>
        /// <param name="selectIndex">光标位置</param>
        /// <param name="e">输入值</param>
        private void getHandledDate(string textStr,int selectIndex,TextCompositionEventArgs e)
        {
            string text = textStr;
            int index = selectIndex;
            // Every position starts as rejected. Separator positions 4 and 7, and any position
            // from 10 up, keep Handled true, so the date can't grow past 10 characters. The
            // patterns are not anchored, so they pass when any character of e.Text is in the
            // class.
            e.Handled = true;//将事件禁止，然后验证符合格式，实现输入范围控制
            switch (index)
            {
                case 0:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//输入范围正则表达式验证，0-9的数字
                    break;
                case 1:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//输入范围正则表达式验证，0-9的数字
                    break;
                case 2:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 3:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 4:
                    break;
                case 5:
                    // The month tens digit may only be 0 or 1.
                    e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    break;
                case 6:
                    // This reads the month tens digit already at index 5 and needs a digit there,
                    // or Substring/int.Parse throws. A 0 allows 1-9 (01–09), and a 1 allows 0-2
                    // (10–12).
                    if (int.Parse(text.Substring(5, 1)) < 1)//判断第一位是否等于0，如果等于则限定输入为【1-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");//【1-9】的数字正则表达式
                        break;
                    }
                    else//否则限定输入为【0-2】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");//【0-2】的数字正则表达式
                        break;
                    }
                case 7:
                    break;
                case 8:
                    // The day tens digit is limited to 0-3.
                    e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                    break;
                case 9:
                    // The day units digit depends on the tens digit at index 8. A 0 allows 1-9, a
                    // 1 or 2 allows 0-9, and a 3 allows only 0-1. So 30 and 31 pass whatever the
                    // month.
                    if (int.Parse(text.Substring(8, 1)) == 0)//判断第一位是否等于0，如果等于则限定输入为【1-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");
                        break;
                    }
                    if (int.Parse(text.Substring(8, 1)) < 3)//判断第一位是否小于3，如果小于则限定输入为【0-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                        break;
                    }
                    else//否则限定输入为【0-1】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                        break;
                    }
            }
        }
        /// <summary>
        /// 时间格式输入范围控制
        /// </summary>
        /// <param name="textStr">已输入数值</param>
        /// <param name="selectIndex">光标位置</param>
        /// <param name="e">输入值</param>
        private void getHandledTime(string textStr, int selectIndex, TextCompositionEventArgs e)
        {
            string text = textStr;//已输入数值
            int index = selectIndex;//光标位置
            // Colon positions 2 and 5, and any position from 8 up, keep Handled true and reject
            // input.
            e.Handled = true;//将事件禁止，然后验证符合格式，实现输入范围控制
            switch (index)
            {
                case 0:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");//输入范围正则表达式验证，0-2
                    break;
                case 1:
                    // A tens digit of 0 or 1 allows any units digit (00–19), and a 2 allows 0-3
                    // (20–23).
                    if (int.Parse(text.Substring(0,1)) < 2)//如果时间的第一位小于2则第二位可输入【0-9】任意数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+"); 
                        break;
                    }
                    else//否则第二位可输入【0-3】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                        break;
                    }
                case 2:
                    break;
                case 3:
                    // The minute tens and second tens digits are limited to 0-5, so each field
                    // stays within 00–59.
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");//【0-5】的数字正则表达式
                    break;
                case 4:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//【0-9】的数字正则表达式
                    break;
                case 5:
                    break;
                case 6:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");//【0-5】的数字正则表达式
                    break;
                case 7:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//【0-9】的数字正则表达式
                    break;
            }
        }
        /// <summary>
        /// 日期时间格式输入范围控制
        /// </summary>
        /// <param name="textStr">已输入数值</param>
        /// <param name="selectIndex">光标位置</param>
        /// <param name="e">输入值</param>
        private void getHandledDateTime(string textStr, int selectIndex, TextCompositionEventArgs e)
        {
            string text = textStr;//已输入数值
            int index = selectIndex;//光标位置
            // The positions follow the date rules for 0–9, the space at 10, the hour at 11–12,
            // colons at 13 and 16, minutes at 14–15 and seconds at 17–18. Positions 4, 7, 10, 13,
            // 16 and 19 or higher stay rejected.
            e.Handled = true;//将事件禁止，然后验证符合格式，实现输入范围控制
            switch (index)
            {
                case 0:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//【0-9】数字正则表达式
                    break;
                case 1:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 2:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 3:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 4:
                    break;
                case 5:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");//【0-1】数字正则表达式
                    break;
                case 6:
                    if (int.Parse(text.Substring(5, 1)) < 1)//判断第一位是否小于1，如果小于则限定输入为【1-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");//【1-9】数字正则表达式
                        break;
                    }
                    else//否则限定输入为【0-2】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");//【0-2】数字正则表达式
                        break;
                    }
                case 7:
                    break;
                case 8:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");//【0-3】数字正则表达式
                    break;
                case 9:
                    if (int.Parse(text.Substring(8, 1)) == 0)//判断第一位是否等于0，如果等于则限定输入为【1-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");//【1-9】数字正则表达式
                        break;
                    }
                    if (int.Parse(text.Substring(8, 1)) < 3)//判断第一位是否小于3，如果小于则限定输入为【0-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//【0-9】数字正则表达式
                        break;
                    }
                    else//否则限定输入为【0-1】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");//【0-1】数字正则表达式
                        break;
                    }
                case 10:
                    break;
                case 11:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");//【0-2】数字正则表达式
                    break;
                case 12:
                    // The hour tens digit sits at index 11. Below 2 allows 0-9, and otherwise 0-3
                    // keeps the hour at 23 or less.
                    if (int.Parse(text.Substring(11, 1)) < 2)//判断第一位是否小于2，如果小于则限定输入为【0-9】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//【0-9】数字正则表达式
                        break;
                    }
                    else//否则限定输入为【0-3】的数字
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");//【0-3】数字正则表达式
                        break;
                    }
                case 13:
                    break;
                case 14:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");//【0-5】数字正则表达式
                    break;
                case 15:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 16:
                    break;
                case 17:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 18:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
            }
        }
        /// <summary>
        /// 鼠标双击弹出日期选项框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {          
            // Text that can't be parsed, including empty text, opens the calendar at the current
            // date and time.
            DateTime dt;//日期变量
             if (!DateTime.TryParse(tb.Text, out dt))//如果tb控件，text属性不能解析 则转换为现计日期给dt
            {
                dt = DateTime.Now;
            }
            CalendarExSelectDate.GetDate(dt, out dt);//弹出日期选择窗口，并将选中日期返回给dt
            // A DateTime.MinValue result is ignored. Otherwise the chosen value travels in
            // e.Source with b as sender. tb is not changed here, so the handler must write the
            // value back.
            if (dt != DateTime.MinValue)//如果返回值不等于  最小值
            {
                e.Source = dt;//将dt作为事件源
                // Raised only when a handler is attached to dtEvent.
                if (dtEvent != null) dtEvent(this.b, e);//并触发dtEvent事件
            }

        }

        /// <summary>
        /// Filtering uses the caret position (SelectionStart). Selecting one character afterwards
        /// makes an accepted keystroke replace the character at the caret instead of inserting, so
        /// a full-length text keeps its length.
        /// </summary>
        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int lx = rqgs.Length;
            getHandled(lx, tb.Text, tb.SelectionStart, e);
            tb.SelectionLength = 1;
            base.OnPreviewTextInput(e);
        }
        /// <summary>
        /// 键盘事件--按下按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // While Ctrl, Delete, Backspace or Space is held, tb is read-only, so those keys and
            // Ctrl shortcuts can't edit or delete the text.
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Space)
            {
                tb.IsReadOnly = true;
            }
        }
        /// <summary>
        /// 键盘事件--放开按键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Space)
            {
                tb.IsReadOnly = false;
            }
            // Once read-only is lifted, Backspace and Delete move the caret one place left without
            // removing anything, as long as it is not already at 0.
            if (e.Key == Key.Back || e.Key == Key.Delete)
            {
                if (tb.SelectionStart > 0)
                {
                    tb.SelectionStart -= 1;
                }
            }
        }

        /// <summary>
        /// The first switch moves a caret that lands on a separator position one place forward. For
        /// example, with a 10-character format the caret moves from 4 to 5 past the '-'. Skipping
        /// happens only for lengths 8, 10 and 19.
        /// </summary>
        private void tb_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            int lx = rqgs.Length;
            int index1 = tb.Text.Length;
            switch (lx)
            {
                case 8:
                    if ((tb.SelectionStart == 2) || (tb.SelectionStart == 5))
                    {
                        tb.SelectionStart += 1;
                    }
                    break;
                case 10:
                    if ((tb.SelectionStart == 4) || (tb.SelectionStart == 7))
                    {
                        tb.SelectionStart += 1;
                    }
                    break;
                case 19:
                    if ((tb.SelectionStart == 4) || (tb.SelectionStart == 7))
                    {
                        tb.SelectionStart += 1;
                    }
                    if (tb.SelectionStart == 10)
                    {
                        tb.SelectionStart += 1;
                    }
                    if ((tb.SelectionStart == 13) || (tb.SelectionStart == 16))
                    {
                        tb.SelectionStart += 1;
                    }
                    break;
            }
            // When the text is shorter than the format and the caret is at its end on a separator
            // position, the separator is appended and the caret set after it. A full-length text
            // is left alone.
            if (lx != index1)
            {
                switch (lx)
                {
                    case 8:
                        if ((tb.SelectionStart == 2 && tb.Text.Length == 2) || (tb.SelectionStart == 5 && tb.Text.Length == 5))
                        {
                            tb.Text += ":";
                            tb.SelectionStart = tb.Text.Length;
                        }
                        break;
                    case 10:
                        if ((tb.SelectionStart == 4 && tb.Text.Length == 4) || (tb.SelectionStart == 7 && tb.Text.Length == 7))
                        {
                            tb.Text += "-";
                            tb.SelectionStart = tb.Text.Length;
                        }
                        break;
                    case 19:
                        if ((tb.SelectionStart == 4 && tb.Text.Length == 4) || (tb.SelectionStart == 7 && tb.Text.Length == 7))
                        {
                            tb.Text += "-";
                            tb.SelectionStart = tb.Text.Length;
                        }
                        if ((tb.SelectionStart == 10) && (tb.Text.Length == 10))
                        {
                            tb.Text += " ";
                            tb.SelectionStart = tb.Text.Length;
                        }
                        if ((tb.SelectionStart == 13) && (tb.Text.Length == 13))
                        {
                            // When the hour is complete at length 13, this appends ":00:00" to
                            // reach 19 characters and puts the caret on the first minute digit.
                            // Later typing then overtypes the default minutes and seconds.
                            tb.Text += ":00:00";
                            tb.SelectionStart = 14;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// 离开输入区域检查
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_PreviewLostKeyboardFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Blank or whitespace text is skipped without any event.
            RoutedEventArgs eo = new RoutedEventArgs();
            if (tb.Text.Trim() != "")
            {
                try
                {
                    eo.RoutedEvent = e.RoutedEvent;
                    // DateTime.Parse throws on text it can't read, and an exception thrown by a
                    // checkEvent handler lands in the same catch. Both show the message box.
                    eo.Source = DateTime.Parse(tb.Text);
                    int selStart=tb.SelectionStart;
                    if (checkEvent != null) checkEvent(this.b, eo);
                    // The caret and one-character selection saved before the handler ran are put
                    // back afterwards.
                    tb.SelectionStart = selStart;
                    tb.SelectionLength = 1;

                }
                catch (Exception)
                {
                    MessageBox.Show("输入时间不正确！请双击！");

                }
            }
             
            
        }

    }
}
