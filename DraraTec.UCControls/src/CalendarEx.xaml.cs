/*
 * Implements a modal date-and-time picker window with a grid of day cells, year and month text
 * boxes, a masked HH:mm:ss box and two step buttons. selectDate is the shared state: the
 * text-change handlers rewrite it and rebuild the grid, a day click replaces its day while keeping
 * the time of day, and setSelectColor highlights the matching cell. Confirming copies selectDate
 * into CalendarExSelectDate.SelectDate and closes the window, and cancelling stores
 * DateTime.MinValue there instead. Only the DateTime constructor hooks Loaded to fill the boxes
 * and grid; the parameterless one just builds the XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Text.RegularExpressions;

namespace DraraTec.UCControls
{
    public partial class CalendarEx : Window
    {
        /// <summary>
        /// Picks what the step buttons move by: 0 for a month, 1 for a year. It starts at 0, so the
        /// buttons step months until the year box gets focus.
        /// </summary>
        private int selecttype;
        /// <summary>
        /// The date and time being edited. Every handler reads or rewrites it, and Button_Click_4
        /// hands it out as the result.
        /// </summary>
        private DateTime selectDate;

        public CalendarEx()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Seeds selectDate before Loaded fires so that loadtoday can show it. It also hides the
        /// window from the taskbar.
        /// </summary>
        public CalendarEx(DateTime dt)
            : this()
        {
            this.selectDate = dt;
            ParentWindowHelper.SetParentWindow(this);
            ShowInTaskbar = false;
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);
        }
        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            loadtoday();
        }
        private void loadtoday()
        {
            // selectDate must be set before the boxes because each box's text change runs a handler
            // that reads selectDate and rebuilds the grid.
            DateTime now = selectDate;
            // Writing the year and month boxes may re-enter their change handlers, which rebuild
            // the grid from selectDate. loadRL below rebuilds it once more in case those handlers
            // return early.
            this.y.Text = now.ToString("yyyy");
            this.m.Text = now.ToString("MM");
            // Twenty-four-hour format keeps the positional masks in t_PreviewTextInput_1 aligned:
            // digits sit at 0, 1, 3, 4, 6 and 7, and colons at 2 and 5.
            this.t.Text = now.ToString("HH:mm:ss");
            loadRL();
        }
        private void loadRL()
        {
            // Drops the previous month's cells before building the new ones.
            grid.Children.Clear();
            // Row index. It advances after each Saturday, so every Sunday starts a new row.
            // Example: if the 1st is a Wednesday, days 1 to 4 fill row 0, columns 3 to 6, and day
            // 5 (a Sunday) lands in row 1, column 0.
            int intgridcol = 0;
            string Year = this.selectDate.ToString("yyyy");
            string month = this.selectDate.ToString("MM");
            // Runs once per day of the displayed month, for example 29 times for February 2024.
            for (int i = 1; i <= DateTime.DaysInMonth(int.Parse(Year), int.Parse(month)); i++)
            {
                // The unpadded year-month-day string depends on the current culture parsing that
                // order.
                DateTime dt = DateTime.Parse(Year + "-" + month + "-" + i);
                Border bd = new Border();
                bd.Width = 60;
                bd.Height = 30;
                bd.HorizontalAlignment = HorizontalAlignment.Center;
                bd.VerticalAlignment = VerticalAlignment.Center;
                bd.BorderBrush = Brushes.Blue;
                bd.BorderThickness = new Thickness(1);
                bd.MouseLeave += new System.Windows.Input.MouseEventHandler(_bd_MouseLeave);
                bd.MouseEnter += new System.Windows.Input.MouseEventHandler(_bd_MouseEnter);
                TextBlock tb = new TextBlock();
                tb.Width = 58;
                tb.Height = 29;
                tb.FontSize = 23;
                bd.Child = tb;
                tb.TextAlignment = TextAlignment.Center;
                tb.Text = i.ToString();
                Grid.SetRow(bd, intgridcol);
                // The day number is stored as DataContext. The click handler and setSelectColor
                // read it back as text to identify the cell.
                tb.DataContext = i;
                tb.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(tb_MouseLeftButtonDown);
                // Columns run from Sunday (0) to Saturday (6).
                switch (dt.DayOfWeek)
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
                        intgridcol += 1;
                        break;
                    case DayOfWeek.Sunday:
                        Grid.SetColumn(bd, 0);
                        break;
                }
                grid.Children.Add(bd);
            }
            // Re-marks the selected day among the freshly built cells.
            setSelectColor();
        }
        /// <summary>
        /// Hover feedback swaps the Border between two styles looked up by key. FindResource throws
        /// if either key is missing.
        /// </summary>
        private void _bd_MouseLeave(object sender, MouseEventArgs e)
        {
            (sender as Border).Style = this.FindResource("MenuButtonStyle_Up") as Style;
        }

        private void _bd_MouseEnter(object sender, MouseEventArgs e)
        {
            (sender as Border).Style = this.FindResource("MenuButtonStyle_Down") as Style;
        }
        /// <summary>
        /// Copies the clicked day into selectDate, keeping the year from the y box, the current
        /// month and the time of day. A double click also confirms through Button_Click_4.
        /// </summary>
        private void tb_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            bool b = false;
            if (e.ClickCount == 2)
            {
                b = true;
            }
            string dd = (sender as TextBlock).DataContext.ToString();
            string yearmonth = this.selectDate.ToString("yyyy");
            string month = this.selectDate.ToString("MM");
            // Pads the day to two digits, for example 7 becomes 07, for the date string below.
            dd = (sender as TextBlock).DataContext.ToString().PadLeft(2, '0');
            // The year comes from the y box text, not from selectDate. TimeOfDay is added back
            // because parsing the date string yields midnight.
            this.selectDate = DateTime.Parse(y.Text + "-" + month + "-" + dd).Add(this.selectDate.TimeOfDay);
            setSelectColor();
            if (b)
            {
                Button_Click_4(sender, e);
            }
        }
        /// <summary>
        /// Compares each cell's stored day with selectDate's day. int.Parse strips the leading
        /// zero, so 05 matches the stored 5. The matching cell turns silver and all others turn
        /// transparent.
        /// </summary>
        private void setSelectColor()
        {
            string month = this.selectDate.ToString("dd");
            month = int.Parse(month).ToString();
            for (int i = 0; i < grid.Children.Count; i++)
            {
                if (grid.Children[i] is Border)
                {
                    if (((grid.Children[i] as Border).Child as TextBlock).DataContext.ToString() == month)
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
        /// Ignores blank input and shows a message for non-numbers. Years outside 1 to 9999 are
        /// ignored, so a partly typed value such as 0 changes nothing.
        /// </summary>
        private void y_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            string yearmonth = (sender as TextBox).Text.Trim();
            if (yearmonth.Trim() == "")
                return;
            int i = 0;
            if (!int.TryParse(yearmonth, out i))
            {
                MessageBox.Show("请输入正确的年份");
                return;
            }
            string Year = this.selectDate.ToString("yyyy");
            string month = this.selectDate.ToString("MM");
            string day = this.selectDate.ToString("dd");
            // Clamps the day to the length of the new month: 29 Feb 2024 switched to year 2023
            // becomes 28 Feb 2023.
            if (i >= 1 && i <= 9999)
                day = Math.Min(int.Parse(day), DateTime.DaysInMonth(i, int.Parse(month))).ToString("00");
            else
                return;
            // Carries the time of day over, so changing the year keeps the time.
            this.selectDate = DateTime.Parse(y.Text + "-" + month + "-" + day).Add(this.selectDate.TimeOfDay);
            loadRL();
        }

        /// <summary>
        /// Month values that are non-numeric or outside 1 to 12 are ignored. Valid ones clamp the
        /// day the same way, so 31 March switched to 04 becomes 30 April.
        /// </summary>
        private void m_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            string Year = this.selectDate.ToString("yyyy");
            string month = this.selectDate.ToString("MM");
            string day = this.selectDate.ToString("dd");
            int intmonth;
            if (int.TryParse(m.Text, out intmonth) && intmonth >= 1 && intmonth <= 12)
                day = Math.Min(int.Parse(day), DateTime.DaysInMonth(int.Parse(Year), intmonth)).ToString("00");
            else
                return;
            this.selectDate = DateTime.Parse(Year + "-" + m.Text + "-" + day).Add(this.selectDate.TimeOfDay);
            loadRL();
        }

        /// <summary>
        /// Focusing the year box makes the step buttons move by year and relabels them.
        /// </summary>
        private void y_GotFocus_1(object sender, RoutedEventArgs e)
        {
            selecttype = 1;
            btn1.Content = "上一年";
            btn2.Content = "下一年";
        }

        /// <summary>
        /// Focusing the month box switches the buttons back to month steps and relabels them.
        /// </summary>
        private void m_GotFocus_1(object sender, RoutedEventArgs e)
        {
            selecttype = 0;
            btn1.Content = "上一月";
            btn2.Content = "下一月";
        }
        /// <summary>
        /// Steps back one month or one year, depending on selecttype. Only the boxes are written
        /// here; selectDate and the grid follow through the boxes' change handlers.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            string yearmonth = this.selectDate.ToString("yyyy");
            string month = this.selectDate.ToString("MM");
            if (selecttype == 0)
            {
                // January wraps back: 2024-01 becomes 2023-12.
                if (month == "01")
                {
                    month = "12";
                    yearmonth = (int.Parse(yearmonth) - 1).ToString();
                }
                else
                {
                    month = (int.Parse(month) - 1).ToString();
                }
            }
            else
            {
                yearmonth = (int.Parse(yearmonth) - 1).ToString();
            }
            setSelectDate(yearmonth, month);
        }
        /// <summary>
        /// Mirror of Button_Click_1: 2024-12 becomes year 2025, month 1, which setSelectDate pads
        /// to 01.
        /// </summary>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            string yearmonth = this.selectDate.ToString("yyyy");
            string month = this.selectDate.ToString("MM");
            if (selecttype == 0)
            {
                if (month == "12")
                {
                    month = "1";
                    yearmonth = (int.Parse(yearmonth) + 1).ToString();
                }
                else
                {
                    month = (int.Parse(month) + 1).ToString();
                }
            }
            else
            {
                yearmonth = (int.Parse(yearmonth) + 1).ToString();
            }
            setSelectDate(yearmonth, month);
        }
        /// <summary>
        /// Pads to the widths the positional masks expect, so year 987 becomes 0987 and month 3
        /// becomes 03. The year is written first, so its handler runs with the old month before the
        /// month box changes.
        /// </summary>
        private void setSelectDate(string year, string month)
        {
            year = year.PadLeft(4, '0');
            month = month.PadLeft(2, '0');
            this.y.Text = year;
            this.m.Text = month;
        }

        private void y_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {//输入框只能是数字
            // Rejects typed text that contains no digit. SelectionLength 1 lets the next character
            // overwrite the one at the caret instead of inserting.
            e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//控制实时数字格式化
            this.y.SelectionLength = 1;
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Holding Ctrl makes the year box read-only, which blocks Ctrl shortcuts such as paste
        /// until y_PreviewKeyUp_1 releases it.
        /// </summary>
        private void y_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.RightCtrl || e.Key == Key.LeftCtrl)
            {
                (sender as TextBox).IsReadOnly = true;
            } 
        }

        /// <summary>
        /// Cancel: DateTime.MinValue is what callers receive when no date was chosen.
        /// </summary>
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            CalendarExSelectDate.SelectDate = DateTime.MinValue;
            this.Close();
        }

        /// <summary>
        /// Accepts a digit only if it is valid for its caret position in HH:mm:ss. Anything else,
        /// including input at colon positions or past the end, stays rejected by the default
        /// Handled = true.
        /// </summary>
        private void t_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {//输入框只能是数字
            string strtime = this.t.Text;
            int intselectindex = this.t.SelectionStart;
            e.Handled = true;
            switch (intselectindex)
            {
                case 0:
                    // Hour tens digit: if the units digit is below 4, allow 0 to 2, otherwise 0 or
                    // 1. So 03 can become 23, but 05 cannot become 25.
                    if (int.Parse(strtime.Substring(1, 1)) < 4)
                        e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");
                    else
                        e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    break;
                case 1:
                    // Hour units digit: after 0 or 1 any digit is allowed, after 2 only 0 to 3,
                    // which caps hours at 23.
                    if (int.Parse(strtime.Substring(0, 1)) < 2)
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    else
                        e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                    break;
                case 3:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 4:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//控制实时数字格式化
                    break;
                case 6:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 7:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");//控制实时数字格式化
                    break;
            }
            // Selecting one character makes input overwrite in place, keeping the text at eight
            // characters.
            this.t.SelectionLength = 1;
            base.OnPreviewTextInput(e);
            bool blnisindex = false;
            // If the caret sits on a colon (index 2 or 5), it moves one place right so typing
            // flows from hours into minutes and seconds.
            switch (this.t.SelectionStart)
            {
                case 2:
                    blnisindex = true;
                    break;
                case 5:
                    blnisindex = true;
                    break;
            }
            if (blnisindex)
            {
                this.t.SelectionStart = this.t.SelectionStart + 1;
            }
        }

        /// <summary>
        /// Repeats the colon skip after each edit, then rebuilds selectDate from its date part plus
        /// the box text.
        /// </summary>
        private void t_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            bool blnisindex = false;
            switch (this.t.SelectionStart)
            {
                case 2:
                    blnisindex = true;
                    break;
                case 5:
                    blnisindex = true;
                    break;
            }
            if (blnisindex)
            {
                this.t.SelectionStart = this.t.SelectionStart + 1;
            }
            // Keeps only the date part; for example, 2024-03-05 joined with 14:30:00 gives the new
            // selectDate.
            string strDate = DateTime.Parse(this.selectDate.ToString()).ToString("yyyy-MM-dd");
            string strTime = this.t.Text;
            this.selectDate = DateTime.Parse(strDate + " " + strTime);
        }

        private void t_MouseRightButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBox).ContextMenu = null;
        }

        private void t_PreviewMouseRightButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            (sender as TextBox).ContextMenu = null;
        }

        /// <summary>
        /// Delete, Backspace and Ctrl make the box read-only while held, so the fixed-width text
        /// can't be shortened or pasted into. t_PreviewKeyUp_1 restores editing on release.
        /// </summary>
        private void t_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete || e.Key == Key.Back)
            {
                (sender as TextBox).IsReadOnly = true;
            }
        }

        private void t_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete || e.Key == Key.Back)
            {
                (sender as TextBox).IsReadOnly = false;
            }
        }

        /// <summary>
        /// Jumps to the current date and time and refills the boxes and grid.
        /// </summary>
        private void TextBlock_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            selectDate = DateTime.Now;
            loadtoday();
        }

        /// <summary>
        /// OK: publishes selectDate as the dialog result, then closes the window.
        /// </summary>
        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            CalendarExSelectDate.SelectDate = selectDate;
            this.Close();
        }

        /// <summary>
        /// Month tens digit: if the units digit is below 3, allow 0 or 1, so 02 can become 12.
        /// Otherwise a 0 is allowed, and a 1 sets the box straight to 12 with the caret on the
        /// units, since 13 to 19 are invalid.
        /// </summary>
        private void m_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {//输入框只能是数字
            string strtime = this.m.Text;
            int intselectindex = this.m.SelectionStart;
            e.Handled = true;
            switch (intselectindex)
            {
                case 0:
                    if (int.Parse(strtime.Substring(1, 1)) < 3)
                        e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    else
                    {
                        if (Regex.IsMatch(e.Text, "[0-0]+"))
                        {
                            e.Handled = false;
                        }
                        else if (Regex.IsMatch(e.Text, "[1-1]+"))
                        {
                            e.Handled = true;
                            this.m.Text = "12";
                            this.m.SelectionStart = 1;
                        }
                    }
                    break;
                case 1:
                    // Month units digit: after 0 any digit is allowed, after 1 only 0 to 2.
                    if (int.Parse(strtime.Substring(0, 1)) < 1)
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    else
                        e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");
                    break;

            }
            this.m.SelectionLength = 1;
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// Releasing Ctrl makes the year box editable again.
        /// </summary>
        private void y_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.RightCtrl || e.Key == Key.LeftCtrl)
            {
                (sender as TextBox).IsReadOnly = false;
            } 
        }
    }
}
