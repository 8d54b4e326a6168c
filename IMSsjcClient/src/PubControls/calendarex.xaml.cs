/*
 * A day-and-time picker window. The caller passes a starting value, and the user changes it with
 * year, month and time text boxes and a grid of day cells. The confirmed value is written to
 * CalendarExSelectDate.SelectDate before the window closes. The working value lives in selectDate:
 * the text boxes' TextChanged handlers rebuild it from the box texts, and loadRL redraws the month
 * it falls in. The month step buttons only write the boxes and let those handlers do the work. The
 * time box is edited in overtype mode with per-position digit checks, and its Ctrl, Delete and
 * Backspace keys are blocked while held, which keeps its fixed HH:mm:ss layout.
 */
using IXRIMEX;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace IMSsjcClient.PubControls
{
    /// <summary>
    /// CalendarEx.xaml 的交互逻辑
    /// </summary>
    public partial class CalendarEx : Window
    {
        /// <summary>
        /// 选择类型
        /// </summary>
        int selecttype = 0;

        /// <summary>
        /// 已选择的日期
        /// </summary>
        DateTime selectDate;

        /// <summary>
        /// Month number parsed by the last run of m_TextChanged_1, or 0 when the month box did not
        /// hold 1 to 12, with or without a leading zero. btn_ok_Click reads it to accept or refuse
        /// the result.
        /// </summary>
        int _month = 0;

        /// <summary>
        /// 初始化
        /// </summary>
        public CalendarEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="dt"></param>
        public CalendarEx(DateTime dt)
            : this()
        {
            // The starting value is stored before Loaded fires, because loadtoday fills the boxes
            // from it.
            selectDate = dt;
            SysPub.ParentWindowHelper.SetParentWindow(this); ShowInTaskbar = false;
            // The boxes and the grid are filled only once the window has loaded.
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            loadtoday();
        }

        /// <summary>
        /// 载入今天数据
        /// </summary>
        private void loadtoday()
        {
            // selectDate must be set before the boxes because each box's
            // TextChanged handler rebuilds selectDate from the box texts. TimeBox is filled last
            // so that its handler puts the time back.
            DateTime dt = selectDate;
            YearBox.Text = dt.ToString("yyyy");
            MonthBox.Text = dt.ToString("MM");
            TimeBox.Text = dt.ToString("HH:mm:ss");
            // Runs after all three boxes are set, so it draws the month of the final selectDate.
            loadRL();
        }

        /// <summary>
        /// 加载日历
        /// </summary>
        private void loadRL()
        {
            // Rebuilds the whole month from scratch on every call, so the old cells and their
            // handlers are dropped.
            grid.Children.Clear();
            int row = 0;
            string year = selectDate.ToString("yyyy");
            string month = selectDate.ToString("MM");

            //循环产生一个月的日历
            for (int i = 1; i <= DateTime.DaysInMonth(int.Parse(year), int.Parse(month)); i++)
            {
                // Parsed only to learn the weekday. The month is two digits and the day is
                // unpadded, e.g. yyyy-03-7.
                DateTime currentDate = DateTime.Parse(year + "-" + month + "-" + i.ToString());
                Border bd = new Border();
                bd.Width = 60;
                bd.Height = 30;
                bd.HorizontalAlignment = System.Windows.HorizontalAlignment.Center;
                bd.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                bd.MouseLeave += new MouseEventHandler(_bd_MouseLeave);
                bd.MouseEnter += new MouseEventHandler(_bd_MouseEnter);
                TextBlock tb = new TextBlock();
                tb.Width = 58;
                tb.Height = 29;
                bd.Child = tb;
                tb.TextAlignment = TextAlignment.Center;
                tb.Text = i.ToString();
                Grid.SetRow(bd, row);
                // The day number is kept in DataContext; the click handler and setSelectColor read
                // it back as a string.
                tb.DataContext = i;
                tb.MouseLeftButtonDown += new MouseButtonEventHandler(tb_MouseLeftButtonDown);

                // Columns run from Sunday at 0 to Saturday at 6, and a Saturday closes its row. A
                // month whose first day is a Saturday puts day 1 at row 0, column 6 and day 2 at
                // row 1, column 0.
                switch (currentDate.DayOfWeek)
                {
                    case DayOfWeek.Monday:
                        Grid.SetColumn(bd, 1);
                        break;
                    case DayOfWeek.Tuesday:
                        Grid.SetColumn(bd, 2);
                        break;
                    case DayOfWeek.Wednesday:
                        Grid.SetColumn(bd, 3);
                        break;
                    case DayOfWeek.Thursday:
                        Grid.SetColumn(bd, 4);
                        break;
                    case DayOfWeek.Friday:
                        Grid.SetColumn(bd, 5);
                        break;
                    case DayOfWeek.Saturday:
                        Grid.SetColumn(bd, 6);
                        row++;
                        break;
                    case DayOfWeek.Sunday:
                        Grid.SetColumn(bd, 0);
                        break;
                }
                grid.Children.Add(bd);
            }
            // Highlighting follows the redraw because the new cells start unhighlighted.
            setSelectColor();
        }

        void _bd_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        void _bd_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// 日历点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tb_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            //双击
            bool isDoubleClick = false;
            // The first press of a double click also arrives here with ClickCount 1, so the day is
            // already selected when the second press confirms.
            if (e.ClickCount == 2)
            {
                isDoubleClick = true;
            }
            string day = (sender as TextBlock).DataContext.ToString();
            string year = selectDate.ToString("yyyy");
            string month = selectDate.ToString("MM");
            // The day is padded to two digits. The year comes from YearBox.Text, the month is the
            // one already in selectDate, and the time is whatever TimeBox holds.
            day = (sender as TextBlock).DataContext.ToString().PadLeft(2, '0');
            selectDate = DateTime.Parse(YearBox.Text + "-" + month + "-" + day + " " + TimeBox.Text);
            setSelectColor();
            if (isDoubleClick)
            {
                // A double click confirms straight away through the OK handler.
                btn_ok_Click(sender, e);
            }
        }

        private void setSelectColor()
        {
            //所选的天
            string day = selectDate.ToString("dd");
            // Drops the leading zero, e.g. 05 becomes 5, to match the unpadded day numbers stored
            // in each cell's DataContext.
            day = int.Parse(day).ToString();

            for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Border)
                {
                    // The matching cell turns silver and all others are reset to transparent,
                    // which clears the previous highlight.
                    if (((grid.Children[i] as Border).Child as TextBlock).DataContext.ToString() == day)
                    {
                        ((grid.Children[i] as Border).Child as TextBlock).Background = Brushes.Silver;
                    }
                    else
                    {
                        ((grid.Children[i] as Border).Child as TextBlock).Background = Brushes.Transparent;
                    }
                }
            }
        }

        /// <summary>
        /// 年发生变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void y_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            string year = YearBox.Text.Trim();
            // An empty box is ignored so the user can clear it while typing.
            if (year.Trim() == "")
            {
                return;
            }
            else
            {
                int chk;
                // Accepts only whole years that DateTime can hold, 1 to 9999. Anything else shows
                // a message and keeps the old selectDate.
                if (!int.TryParse(year, out chk) || chk < DateTime.MinValue.Year || chk > DateTime.MaxValue.Year)
                {
                    MessageBox.Show("请输入正确的年份");
                    return;
                }
            }
            string month = selectDate.ToString("MM");
            string day = selectDate.ToString("dd");
            // Clamps the day to the month's length in the new year, e.g. 29 February moved to a
            // non-leap year becomes 28 February. TimeBox.Text supplies the time part.
            if (DateTime.DaysInMonth(int.Parse(YearBox.Text), int.Parse(month)) < int.Parse(day))
            {
                day = DateTime.DaysInMonth(int.Parse(YearBox.Text), int.Parse(month)).ToString().PadLeft(2, '0');
            }
            selectDate = DateTime.Parse(YearBox.Text + "-" + month + "-" + day + " " + TimeBox.Text);
            loadRL();
        }

        /// <summary>
        /// 月改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            // The year and day come from selectDate, not from the year box.
            string year = selectDate.ToString("yyyy");
            string month = selectDate.ToString("MM");
            string day = selectDate.ToString("dd");

            _month = 0;
            // Only the exact texts 1 to 12 count, with or without a leading zero. Partial or other
            // input, such as a single 0 or 13, leaves _month at 0 and changes nothing.
            switch (MonthBox.Text)
            {
                case "1":
                case "01": _month = 1; break;
                case "2":
                case "02": _month = 2; break;
                case "3":
                case "03": _month = 3; break;
                case "4":
                case "04": _month = 4; break;
                case "5":
                case "05": _month = 5; break;
                case "6":
                case "06": _month = 6; break;
                case "7":
                case "07": _month = 7; break;
                case "8":
                case "08": _month = 8; break;
                case "9":
                case "09": _month = 9; break;
                case "10": _month = 10; break;
                case "11": _month = 11; break;
                case "12": _month = 12; break;
            }
            if (_month != 0)
            {
                // Clamps the day, e.g. 31 January switched to month 04 becomes 30 April.
                if (DateTime.DaysInMonth(int.Parse(year), _month) < int.Parse(day))
                {
                    day = DateTime.DaysInMonth(int.Parse(year), _month).ToString().PadLeft(2, '0');
                }
                selectDate = DateTime.Parse(year + "-" + _month + "-" + day + " " + TimeBox.Text);
                loadRL();
            }
        }

        /// <summary>
        /// year获取光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void y_GotFocus_1(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 月获取光标
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_GotFocus_1(object sender, RoutedEventArgs e)
        {
            // Whenever the month box gains focus, the step buttons are labelled as previous and
            // next month.
            selecttype = 0;
            btn1.Content = "上一月";
            btn2.Content = "下一月";
        }

        /// <summary>
        /// 上按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // AddMonths keeps the day where it can and otherwise takes the month's last day, e.g.
            // 31 March back one month gives the last day of February. Writing the boxes then runs
            // their TextChanged handlers, which rebuild selectDate and redraw.
            selectDate = selectDate.AddMonths(-1);
            setSelectDate(selectDate.Year.ToString(), selectDate.Month.ToString());
        }

        /// <summary>
        /// 下按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Works like the previous-month button but steps forward; December rolls over into
            // January of the next year.
            selectDate = selectDate.AddMonths(1);
            setSelectDate(selectDate.Year.ToString(), selectDate.Month.ToString());
        }

        /// <summary>
        /// 设置选定实践
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        private void setSelectDate(string year, string month)
        {
            // Padding gives the forms the text handlers expect, e.g. month 3 becomes 03. The year
            // box is written first, and both handlers take the missing parts from selectDate,
            // which the caller has already moved.
            year = year.PadLeft(4, '0');
            month = month.PadLeft(2, '0');
            YearBox.Text = year;
            MonthBox.Text = month;
        }

        private void y_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            // Rejects any typed text that contains no digit. Selecting one character afterwards
            // makes the next keystroke overwrite instead of insert.
            e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-9]+");
            YearBox.SelectionLength = 1;            
            base.OnPreviewTextInput(e);
        }

        //禁用Ctrl + V
        private void y_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // Paired with y_PreviewKeyUp_1, which clears read-only when Ctrl is released.
            if (e.Key == System.Windows.Input.Key.RightCtrl || e.Key == System.Windows.Input.Key.LeftCtrl)
            {
                (sender as TextBox).IsReadOnly = true;
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // Writes DateTime.MinValue as the result instead of a chosen date, then closes.
            CalendarExSelectDate.SelectDate = DateTime.MinValue;
            Close();
        }

        //输入时间
        private void t_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            // Positions follow HH:mm:ss: 0 and 1 hold the hour digits, 3 and 4 the minutes, 6 and
            // 7 the seconds, and 2 and 5 the colons.
            string entext = TimeBox.Text;
            var format = TimeBox.SelectionStart;
            // Input is blocked by default, so typing at a colon or past the last digit is refused.
            e.Handled = true;
            switch (TimeBox.SelectionStart)
            {
                case 0:
                    // The hour tens digit depends on the units digit already there. Units 0 to 3
                    // allow tens 0 to 2, and units 4 to 9 allow only 0 or 1, so a units 5 refuses
                    // a tens 2 and 25 cannot be formed.
                    if (int.Parse(entext.Substring(1, 1)) < 4)
                    {
                        e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-2]+");
                    }
                    else
                    {
                        e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-1]+");
                    }
                    break;
                case 1:
                    // For the hour units digit, tens 0 or 1 allow any digit, while tens 2 allow
                    // only 0 to 3, capping the hour at 23.
                    if (int.Parse(entext.Substring(0, 1)) < 2)
                    {
                        e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-9]+");
                    }
                    else
                    {
                        e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-3]+");
                    }
                    break;
                case 3:
                    // The minute tens digit is limited to 0 to 5, as is the seconds tens digit
                    // below.
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-5]+");
                    break;
                case 4:
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-9]+");
                    break;
                case 6:
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-5]+");
                    break;
                case 7:
                    e.Handled = !System.Text.RegularExpressions.Regex.IsMatch(e.Text, @"[0-9]+");
                    break;
                default:
                    break;
            }
            // Selecting one character turns the next keystroke into an overwrite, which keeps the
            // text at eight characters.
            TimeBox.SelectionLength = 1;
            base.OnPreviewTextInput(e);

            // Moves the caret off a colon so the next digit lands in the following field.
            switch (TimeBox.SelectionStart)
            {
                case 2:
                    TimeBox.SelectionStart += 1;
                    break;
                case 5:
                    TimeBox.SelectionStart += 1;
                    break;
                default:
                    break;
            }
        }

        //时间发生改变
        private void t_TextChanged_1(object sender, TextChangedEventArgs e)
        {


            // After an overwrite at position 1 or 4 the caret lands on a colon, e.g. position 2,
            // and is moved on to 3.
            switch (TimeBox.SelectionStart)
            {
                case 2:
                    TimeBox.SelectionStart += 1;
                    break;
                case 5:
                    TimeBox.SelectionStart += 1;
                    break;
                default:
                    break;
            }

            // Keeps the date part of selectDate and replaces only its time.
            string date = DateTime.Parse(selectDate.ToString()).ToString("yyyy-MM-dd");
            string time = TimeBox.Text;
            try
            {
                // If the text does not parse as a time, the exception is swallowed and selectDate
                // keeps its previous value.
                DateTime d = DateTime.Parse(date + " " + time);
                selectDate = d;
            }
            catch (Exception)
            {
            }
        }

        //右键
        private void t_MouseRightButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBox).ContextMenu = null;
        }
        //右键
        private void t_PreviewMouseRightButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBox).ContextMenu = null;
        }
        //禁用Ctrl
        private void t_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // Delete and Backspace are blocked along with Ctrl, so the text cannot shrink and the
            // fixed positions checked by t_PreviewTextInput_1 stay valid. The box stays read-only
            // until t_PreviewKeyUp_1 sees one of these keys released.
            if (e.Key == System.Windows.Input.Key.LeftCtrl
                || e.Key == System.Windows.Input.Key.RightCtrl
                || e.Key == System.Windows.Input.Key.Delete
                || e.Key == System.Windows.Input.Key.Back)
            {
                (sender as TextBox).IsReadOnly = true;
            }
        }
        //恢复Ctrl
        private void t_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            // Clears read-only when any of the four keys blocked above is released.
            if (e.Key == System.Windows.Input.Key.LeftCtrl
                || e.Key == System.Windows.Input.Key.RightCtrl
                || e.Key == System.Windows.Input.Key.Delete
                || e.Key == System.Windows.Input.Key.Back)
            {
                (sender as TextBox).IsReadOnly = false;
            }

        }


        /// <summary>
        /// 今天
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBlock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Today comes from the server.
            selectDate = PublicHelper.GetServerDate();
            // Refills the boxes and redraws the grid from the server date.
            loadtoday();
        }

        private void btn_ok_Click(object sender, RoutedEventArgs e)
        {
            // Re-runs the month handler to re-read the month box and refresh _month. It ignores
            // both arguments, so nulls are passed.
            m_TextChanged_1(null, null);
            if (_month != 0)
            {
                // Only a valid month publishes selectDate and closes the window; otherwise the
                // window stays open with a warning.
                CalendarExSelectDate.SelectDate = selectDate;
                Close();
            }
            else
            {
                MessageBoxEx.ShowMsg("月份必须介于1和12之间。", MessageBoxImage.Exclamation);
            }
        }

        private void m_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {

        }

        private void y_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            // Ends the read-only state set by y_PreviewKeyDown_1.
            if (e.Key == System.Windows.Input.Key.RightCtrl || e.Key == System.Windows.Input.Key.LeftCtrl)
            {
                (sender as TextBox).IsReadOnly = false;
            }
        }
    }
}
