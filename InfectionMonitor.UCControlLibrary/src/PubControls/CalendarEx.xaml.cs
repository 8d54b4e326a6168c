/*
 * A modal window for picking a date and time, built around one field, selectDate. The constructor
 * seeds selectDate, and Loaded fills the year, month and time boxes and builds a day grid for that
 * month. Clicking a day, typing in the year, month or time boxes, and the previous and next month
 * buttons each update selectDate, and the year and month handlers rebuild the grid. Confirming,
 * with the OK button or a double click on a day, stores selectDate in
 * CalendarExSelectDate.SelectDate and closes the window. Cancelling stores DateTime.MinValue
 * instead. The text boxes work in overtype mode, with per-digit input filters.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System;
using System.Text.RegularExpressions;
using System.Windows.Input;
using SysPub;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// CalendarEx.xaml 的交互逻辑
    /// </summary>
    public partial class CalendarEx : Window
    {
        private int selecttype;

        /// <summary>
        /// Holds the full selection, including time of day. Every handler reads and rewrites it,
        /// and it is the value handed back on confirm.
        /// </summary>
        private DateTime selectDate;



        public CalendarEx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so InitializeComponent runs before the seed date
        /// is stored. The grid itself is built later, in the Loaded handler.
        /// </summary>
        public CalendarEx(DateTime dt):this()
        {
            selectDate = dt;
            ParentWindowHelper.SetParentWindow(this);
            ShowInTaskbar = false;
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }

        void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            loadtoday();
        }


        /// <summary>
        /// 加载今天
        /// </summary>
        private void loadtoday()
        {
            // Year and month are shown zero-padded ("yyyy", "MM"), the same formats the other
            // handlers rebuild dates from.
            DateTime dt = selectDate;
            YearBox.Text = dt.ToString("yyyy");
            MonthBox.Text = dt.ToString("MM");


            // "HH:mm:ss" gives eight characters with colons at indexes 2 and 5, the layout the
            // time input handlers rely on.
            TimeBox.Text = dt.ToString("HH:mm:ss");
            loadRL();

        }

        private void loadRL()
        {
            // Clearing first keeps a rebuild from stacking a second month's cells on top of the
            // first.
            grid.Children.Clear();
            int rowindex = 0; //行索引

            string selyear = selectDate.ToString("yyyy");
            string selmonth = selectDate.ToString("MM");
            // One cell is made per day of selectDate's month; for February 2024 DaysInMonth gives
            // 29.
            for (int i = 1; i <= DateTime.DaysInMonth(int.Parse(selyear), int.Parse(selmonth)); i++)
            {
                //获取当前日期
                DateTime dt = DateTime.Parse(selyear + "-" + selmonth + "-" + i.ToString());

                Border bd = new Border();
                bd.Width = 60;
                bd.Height = 30;
                bd.HorizontalAlignment = HorizontalAlignment.Center;
                bd.VerticalAlignment = VerticalAlignment.Center;

                // Hover swaps the cell's Border style between the MenuButtonStyle_Down and
                // MenuButtonStyle_Up resources.
                bd.MouseLeave += new MouseEventHandler(_bd_MouseLeave);
                bd.MouseEnter += new MouseEventHandler(_bd_MouseEnter);


                TextBlock tb = new TextBlock();
                tb.Width = 58;
                tb.Height = 29;

                bd.Child = tb;

                tb.TextAlignment = TextAlignment.Center;
                tb.Text = i.ToString();
                Grid.SetRow(bd, rowindex);
                // The day number stored here is what tb_MouseLeftButtonDown and setSelectColor
                // read back to identify the cell.
                tb.DataContext = i; //保存当前的day
                tb.MouseLeftButtonDown += new MouseButtonEventHandler(tb_MouseLeftButtonDown);
                // Columns run Sunday=0 to Saturday=6. Only Saturday increments rowindex, after it
                // is placed, so the next Sunday starts a new row. Example: if the 1st is a
                // Wednesday, days 1 to 4 fill row 0, columns 3 to 6, and day 5 lands in row 1,
                // column 0.
                switch (dt.DayOfWeek)
                {
                    case DayOfWeek.Monday:  //周一
                        {
                            Grid.SetColumn(bd, 1);
                            break;
                        }
                    case DayOfWeek.Tuesday://周二
                        {
                            Grid.SetColumn(bd, 2);
                            break;
                        }
                    case DayOfWeek.Wednesday://周三
                        {
                            Grid.SetColumn(bd, 3);
                            break;
                        }
                    case DayOfWeek.Thursday://周四
                        {
                            Grid.SetColumn(bd, 4);
                            break;
                        }
                    case DayOfWeek.Friday://周五
                        {
                            Grid.SetColumn(bd, 5);
                            break;
                        }
                    case DayOfWeek.Saturday: //周六
                        {
                            Grid.SetColumn(bd, 6);
                            rowindex++;
                            break;
                        }
                    case DayOfWeek.Sunday: //周日
                        {
                            Grid.SetColumn(bd, 0);
                            break;
                        }
                }
                grid.Children.Add(bd);
            }

            // After a rebuild, the cell for selectDate's day is highlighted again.
            setSelectColor();
            
        }

        private void _bd_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Border).Style = this.FindResource("MenuButtonStyle_Up") as Style;
        }



        private void _bd_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Border).Style = this.FindResource("MenuButtonStyle_Down") as Style;
        }



        private void tb_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool isdbclick = false;
            // A second click on the same cell counts as a double click, which confirms the date
            // below.
            if(e.ClickCount==2)
            {
                isdbclick = true;
            }
            string strDay = (sender as TextBlock).DataContext.ToString();
            string selyear = selectDate.ToString("yyyy");
            string selmonth = selectDate.ToString("MM");
            // The day is padded to two digits, for example 5 becomes "05", to form a yyyy-MM-dd
            // string.
            string seldate = (sender as TextBlock).DataContext.ToString().PadLeft(2, '0');
            
            
            // The year comes from YearBox when it has text, otherwise from selectDate. The month
            // always comes from selectDate. Adding the old TimeOfDay keeps any time already
            // entered.
            if (!string.IsNullOrEmpty(YearBox.Text.Trim()))
            {
                selectDate = DateTime.Parse(YearBox.Text + "-" + selmonth + "-" + seldate).Add(selectDate.TimeOfDay);//保存当前的选择日期                
            }
            else
            {
                selectDate = DateTime.Parse(selyear + "-" + selmonth + "-" + seldate).Add(selectDate.TimeOfDay);//保存当前的选择日期                
            }
            
            //设置颜色
            setSelectColor();


            if (isdbclick)
            {
                // A double click goes through the same path as the OK button, so it stores the
                // date and closes the window.
                Button_Click_4(sender,e);
            }
        }
        /// <summary>
        /// 设置选择日期的颜色
        /// </summary>
        private void setSelectColor()
        {
            // Parsing "dd" as an int drops the leading zero, so "05" becomes "5" and matches the
            // int day stored in each cell's DataContext.
            string selday = selectDate.ToString("dd");            
            selday = int.Parse(selday).ToString();
            for (int i = 0; i < grid.Children.Count; i++)
            {
                // Only Border children are checked, and each is assumed to wrap a TextBlock. The
                // matching day gets a Silver background and all other days are reset to
                // Transparent.
                if (grid.Children[i] is Border)//先判断子控件的类型是Border
                {
                    if ((((grid.Children[i] as Border).Child as TextBlock).DataContext.ToString() == selday))//数据 ==当前选择的
                    {
                        ((grid.Children[i] as Border).Child as TextBlock).Background = System.Windows.Media.Brushes.Silver; //更改为银白色
                    }
                    else
                    {
                        ((grid.Children[i] as Border).Child as TextBlock).Background = System.Windows.Media.Brushes.Transparent; //更改为透明
                    }
                }
            }
        }

        private void y_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            string strYear = YearBox.Text.Trim();
            // An empty box returns quietly, so the user can clear the field and retype without a
            // message.
            if (strYear.Trim() == "")
            {                
                return;
            }
            int year = 0;
            // The year must be 1 to 9999, the range DateTime accepts.
            if (!int.TryParse(strYear,out year) || year < 1 || year > 9999)
            {
                System.Windows.MessageBox.Show("请输入正确的年份");
                return;
            }
            string selyear = selectDate.ToString("yyyy"); //当前年份
            string selmonth = selectDate.ToString("MM"); //当前月份
            string seldate = selectDate.ToString("dd");

            // The day is clamped to the new month length. Example: with 29 February 2024 selected,
            // typing 2023 gives DaysInMonth 28, so the day becomes "28".
            if (DateTime.DaysInMonth(int.Parse(YearBox.Text), int.Parse(selmonth)) < int.Parse(seldate))
            {
                seldate = DateTime.DaysInMonth(int.Parse(YearBox.Text), int.Parse(selmonth)).ToString().PadLeft(2,'0');
            }
            selectDate = DateTime.Parse(YearBox.Text + "-" + selmonth + "-" + seldate).Add(selectDate.TimeOfDay);//保存当前的选择日期
            // The grid is rebuilt so the day layout matches the new year.
            loadRL();
        }

        private void m_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            string strMonth = MonthBox.Text.Trim();
            // Empty text returns without a message, as in the year handler.
            if (strMonth.Trim() == "")
            {
                return;
            }
            int month = 0;

            if (!int.TryParse(strMonth,out month))
            {
                MessageBox.Show("请输入正确的月份");
                return;
            }
            if (month < 1 || month > 12)
            {
                MessageBox.Show("请输入正确的月份");
                return;
            }

            string selyear = selectDate.ToString("yyyy"); //当前年份
            string selmonth = selectDate.ToString("MM"); //当前月份
            string seldate = selectDate.ToString("dd");

            // The same clamping as for the year. Example: 31 January with month changed to 04
            // gives 30 days, so the day becomes "30".
            if (DateTime.DaysInMonth(int.Parse(selyear), int.Parse(MonthBox.Text)) < int.Parse(seldate))
            {
                seldate = DateTime.DaysInMonth(int.Parse(selyear), int.Parse(MonthBox.Text)).ToString().PadLeft(2, '0');
            }
            // The month text may be a single digit such as "4"; the "yyyy-M-dd" string still
            // parses.
            selectDate = DateTime.Parse(selyear + "-" + MonthBox.Text + "-" + seldate).Add(selectDate.TimeOfDay);//保存当前的选择日期
            loadRL();
        }

        private void y_GotFocus_1(object sender, RoutedEventArgs e)
        {
            
        }

        private void m_GotFocus_1(object sender, RoutedEventArgs e)
        {
            // Focusing the month box sets the navigation buttons' labels to previous month and
            // next month.
            selecttype = 0;
            PrevMonthButton.Content = "上一月";
            NextMonthButton.Content = "下一月";
        }

        

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // AddMonths clamps the day, so 31 March minus one month gives the last day of
            // February.
            selectDate = selectDate.AddMonths(-1);
            // setSelectDate only rewrites the year and month boxes; it does not call loadRL
            // itself.
            setSelectDate(selectDate.Year.ToString(), selectDate.Month.ToString());
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            selectDate = selectDate.AddMonths(1);
            setSelectDate(selectDate.Year.ToString(), selectDate.Month.ToString());
        }


        private void setSelectDate(string year,string month)
        {
            // Padding matches the "yyyy" and "MM" display formats. Example: year 987 becomes
            // "0987" and month 3 becomes "03".
            year = year.PadLeft(4, '0');
            month = month.PadLeft(2, '0');
            YearBox.Text = year;
            MonthBox.Text = month;
        }

        private void y_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            // The pattern is not anchored, so the input is accepted when it contains at least one
            // digit.
            e.Handled = !Regex.IsMatch(e.Text, @"[0-9]+");

            // Selecting one character makes the next keystroke replace the character at the caret,
            // so the box works in overtype mode.
            YearBox.SelectionLength = 1;
            base.OnPreviewTextInput(e);
        }

        private void y_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // While Ctrl is held the box is read-only, so Ctrl shortcuts cannot change the text.
            // y_PreviewKeyUp_1 clears the flag again.
            if (e.Key == Key.RightCtrl || e.Key == Key.LeftCtrl)
            {
                (sender as TextBox).IsReadOnly = true;
            }
        }

        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            // DateTime.MinValue is what GetDate returns when the user cancels.
            InfectionMonitor.UCControlLibrary.PubControls.CalendarExSelectDate.SelectDate = DateTime.MinValue;
            this.Close();
        }


        #region 时间控件

        private void t_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {            
            string strText = this.TimeBox.Text;
            int selindex = TimeBox.SelectionStart;
            // Input is rejected by default, so the colon positions 2 and 5 and anything past index
            // 7 cannot be typed over.
            e.Handled = true;
            if (selindex <= 7)
            {
                switch (selindex)
                {                       
                    case 0://时间的十位                    
                        {
                            // Hour tens: 0 to 2 when the current units digit is below 4, otherwise
                            // only 0 to 1. For example, with units 5, a tens of 2 would give 25,
                            // so it is refused.
                            if (int.Parse(strText.Substring(1, 1)) < 4)
                            {
                                e.Handled = !Regex.IsMatch(e.Text, @"[0-2]+");
                            }
                            else
                            {
                                e.Handled = !Regex.IsMatch(e.Text, @"[0-1]+");
                            }
                            break;
                        }
                    case 1://时间的个位
                        {
                            // Hour units: 0 to 9 after a tens of 0 or 1, but only 0 to 3 after a
                            // tens of 2, which caps the hour at 23.
                            if (int.Parse(strText.Substring(0, 1)) < 2)//判断前一位的值
                            {
                                e.Handled = !Regex.IsMatch(e.Text, @"[0-9]+");
                            }
                            else//前一位值超过2 则后一位只能输入0-3
                            {
                                e.Handled = !Regex.IsMatch(e.Text, @"[0-3]+");
                            }
                            break;
                        }
                    case 3://分钟的十位
                        {
                            // The tens digit of minutes is limited to 0 to 5, so minutes stay
                            // within 00 to 59.
                            e.Handled = !Regex.IsMatch(e.Text, @"[0-5]+");
                            break;
                        }
                    case 4://分钟的个位
                        {
                            e.Handled = !Regex.IsMatch(e.Text, @"[0-9]+");
                            break;
                        }
                    case 6://秒钟的十位
                        {
                            // The tens digit of seconds is limited to 0 to 5, so seconds stay
                            // within 00 to 59.
                            e.Handled = !Regex.IsMatch(e.Text, @"[0-5]+");
                            break;
                        }
                    case 7://秒钟的个位
                        {
                            e.Handled = !Regex.IsMatch(e.Text, @"[0-9]+");
                            break;
                        }
                }
            }

            // Overtype mode, so each digit replaces the one at the caret and the text keeps its
            // eight characters.
            TimeBox.SelectionLength = 1;
            base.OnPreviewTextInput(e);

            bool isPD = false;
            // A caret resting just before a colon (index 2 or 5) is moved one place right, past
            // the separator.
            switch (TimeBox.SelectionStart)
            {
                case 2:
                    isPD = true;
                    break;
                case 5:
                    isPD = true;
                    break;
            }

            if (isPD)
            {
                TimeBox.SelectionStart += 1;
            }

        }


        private void t_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            bool isPD = false;
            // After a digit is typed the caret has moved on. For example, typing the hour units at
            // index 1 leaves the caret at 2, which is moved to 3, the tens of the minutes.
            switch (TimeBox.SelectionStart)
            {
                case 2:
                    isPD = true;
                    break;
                case 5:
                    isPD = true;
                    break;
            }

            if (isPD)
            {

                TimeBox.SelectionStart += 1;
            }

            // The date part is taken from selectDate as yyyy-MM-dd and joined with the time box
            // text.
            string sDt = DateTime.Parse(selectDate.ToString()).ToString("yyyy-MM-dd");
            string sTime = TimeBox.Text;
            // If the combined text does not parse, the catch leaves selectDate unchanged.
            try
            {
                DateTime dt = DateTime.Parse(sDt + " " + sTime);
                selectDate = dt;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Dropping the context menu removes right-click cut and paste, which could break the fixed
        /// HH:mm:ss layout.
        /// </summary>
        private void t_MouseRightButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBox).ContextMenu = null;
        }

        private void t_PreviewMouseRightButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBox).ContextMenu = null;
        }

        private void t_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // While Ctrl, Delete or Backspace is held the box is read-only, so characters cannot
            // be removed or pasted. t_PreviewKeyUp_1 lifts this when the key is released.
            if (e.Key == Key.LeftCtrl||e.Key == Key.RightCtrl || e.Key == Key.Delete||e.Key == Key.Back)
            {
                (sender as TextBox).IsReadOnly = true;
            }
        }

        private void t_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete||e.Key == Key.Back)
            {
                (sender as TextBox).IsReadOnly = false;
            }
        }

        private void TextBlock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            // Resets the selection to the current date and time, then refills the boxes and the
            // grid.
            selectDate = DateTime.Now;
            loadtoday();
        }


        #endregion


        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // Confirm: the caller reads this static after ShowDialog returns.
            CalendarExSelectDate.SelectDate = selectDate;
            this.Close();
        }

        private void m_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            string strText = this.MonthBox.Text;
            int selindex = MonthBox.SelectionStart;
            // Input is rejected by default; only caret positions 0 and 1 in a non-empty box can
            // accept a digit.
            e.Handled = true;
            if (selindex <= 1)
            {
                if (MonthBox.Text.Trim() != "")
                {
                    switch (selindex)
                    {
                        case 0://月
                            {
                                // Month tens: when the units digit is below 3, only 0 or 1 is
                                // allowed (for example 02 or 12). With units 3 to 9, a 0 is
                                // accepted, while a 1 replaces the whole text with "12", since 13
                                // to 19 are invalid. For example, "05" with 1 typed at position 0
                                // becomes "12".
                                if (int.Parse(strText.Substring(1, 1)) < 3)
                                {
                                    e.Handled = !Regex.IsMatch(e.Text, @"[0-1]+");
                                }
                                else
                                {
                                    if (Regex.IsMatch(e.Text, @"[0-0]+"))
                                    {
                                        e.Handled = false;
                                    }
                                    else if (Regex.IsMatch(e.Text, @"[1-1]+"))
                                    {
                                        e.Handled = true;
                                        MonthBox.Text = "12"; //直接赋值
                                        MonthBox.SelectionStart = 1;
                                    }
                                }
                                break;
                            }
                        case 1://月份的个位
                            {
                                // Month units: any digit after a tens of 0, but only 0 to 2 after
                                // a tens of 1.
                                if (int.Parse(strText.Substring(0, 1)) < 1)//判断前一位的值
                                {
                                    e.Handled = !Regex.IsMatch(e.Text, @"[0-9]+");
                                }
                                else//前一位值为1 则后一位只能输入0-2
                                {
                                    e.Handled = !Regex.IsMatch(e.Text, @"[0-2]+");
                                }
                                break;
                            }
                    }
                }
            }

            // Overtype mode, as in the year and time boxes.
            MonthBox.SelectionLength = 1;
            base.OnPreviewTextInput(e);
        }

        private void y_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.RightCtrl || e.Key == Key.LeftCtrl)
            {
                (sender as TextBox).IsReadOnly = false;
            }
        }
    }
}
