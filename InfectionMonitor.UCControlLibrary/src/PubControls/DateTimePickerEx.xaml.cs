/*
 * Provides a TextBox that edits a date, a time or a date-time in a fixed character layout chosen
 * by the length of DateFormat: 8 for a time with ':' at indexes 2 and 5, 10 for a date with '-' at
 * 4 and 7, and any other length for the full date-time layout. On Loaded the text is two-way bound
 * to BindingPath. Each keystroke is filtered by digit position in the getHandled family, and typed
 * characters overwrite instead of insert. tb_TextChanged_1 steps the caret over separators and
 * appends them while the user types. A double-click opens a calendar dialog and writes the picked
 * value to the DataContext by reflection, then raises BindDateTimeData.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;
using CalendarExSelectDate = IMSsjcClient.PubControls.CalendarExSelectDate;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    public partial class DateTimePickerEx : UserControl
    {
        /// <summary>
        /// 绑定属性名
        /// </summary>
        public string BindingPath { get; set; }

        /// <summary>
        /// Only an explicit false removes the border; null and true both keep the TextBox's own
        /// border.
        /// </summary>
        public bool? IsBorder { get; set; }

        /// <summary>
        /// This default is 19 characters long, so an unchanged control uses the full date-time
        /// validation and separator logic.
        /// </summary>
        private string _dateFormat = "yyyy-MM-dd HH:mm:ss";
        public string DateFormat
        {
            get { return _dateFormat; }
            set { _dateFormat = value; }
        }

        public DateTimePickerEx()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UserControl1_Loaded);
        }

        /// <summary>
        /// 加载绑定数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            // The binding is built on Loaded, so BindingPath, DateFormat and IsBorder must be set
            // before the control loads.
            Binding myBind2 = new Binding(BindingPath);
            myBind2.Mode = BindingMode.TwoWay;
            myBind2.NotifyOnTargetUpdated = true;
            myBind2.NotifyOnSourceUpdated = true;
            // For example, the default format gives "{0:yyyy-MM-dd HH:mm:ss}", so the shown text
            // matches the character positions that the input filters expect.
            myBind2.StringFormat = "{0:" + DateFormat + "}";
            // Each accepted keystroke pushes the text to the source at once, not only when focus
            // leaves.
            myBind2.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            tb.SetBinding(TextBox.TextProperty, myBind2);
            if (IsBorder == false)
            {
                tb.BorderThickness = new Thickness(0);
            }
        }

        /// <summary>
        /// 单击选中日期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tb_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            tb.Focus();
        }

        /// <summary>
        /// Picks a validator by format length: 8 goes to the time rules, 10 goes to the date rules,
        /// and every other length goes to the date-time rules.
        /// </summary>
        private void getHandled(int lx, string textStr, int selectIndex, TextCompositionEventArgs e)
        {
            switch (lx)
            {
                case 8:
                    getHandledTime(textStr, selectIndex, e);
                    break;
                case 10:
                    getHandledDate(textStr, selectIndex, e);
                    break;
                default:
                    getHandledDateTime(textStr, selectIndex, e);
                    break;
            }
        }

        /// <summary>
        /// Validates one typed character against its caret index in a yyyy-MM-dd layout. Handled is
        /// first set true, so separator indexes 4 and 7, and any index past 9, reject all input.
        /// </summary>
        private void getHandledDate(string textStr, int selectIndex, TextCompositionEventArgs e)
        {
            string text = textStr;
            int index = selectIndex;
            e.Handled = true;
            switch (index)
            {
                case 0:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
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
                // At index 5, the month tens digit may only be 0 or 1.
                case 5:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    break;
                // The month units digit depends on the tens digit already at index 5. After "0",
                // only 1–9 is allowed, so month 00 is refused. After "1", only 0–2 is allowed, so
                // the highest month is 12.
                case 6:
                    if (int.Parse(text.Substring(5, 1)) < 1)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");
                    }
                    else
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");
                    }
                    break;
                // At index 8, the day tens digit is limited to 0–3.
                case 8:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                    break;
                // The day units digit depends on the tens digit at index 8. After "0", 1–9 is
                // allowed; after "1" or "2", 0–9; after "3", only 0–1, so the highest day is 31.
                // Month lengths are not checked here.
                case 9:
                    if (int.Parse(text.Substring(8, 1)) == 0)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");
                    }
                    else if (int.Parse(text.Substring(8, 1)) < 3)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    }
                    else
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Validates a typed character for the HH:mm:ss layout. Indexes 2 and 5 hold ':' and stay
        /// blocked because Handled starts as true.
        /// </summary>
        private void getHandledTime(string textStr, int selectIndex, TextCompositionEventArgs e)
        {
            string text = textStr;
            int index = selectIndex;
            e.Handled = true;
            switch (index)
            {
                case 0:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");
                    break;
                // The hour units digit depends on the tens digit at index 0. After "0" or "1", 0–9
                // is allowed; after "2", only 0–3, so the highest hour is 23.
                case 1:
                    if (int.Parse(text.Substring(0, 1)) < 2)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    }
                    else
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                    }
                    break;
                // The minute and second tens digits at indexes 3 and 6 are limited to 0–5, capping
                // both at 59.
                case 3:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 4:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 6:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 7:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Combines the date rules for indexes 0–9 with the time rules shifted by 11, for a
        /// yyyy-MM-dd HH:mm:ss layout. Indexes 4, 7, 10, 13 and 16 are separators and reject input.
        /// </summary>
        private void getHandledDateTime(string textStr, int selectIndex, TextCompositionEventArgs e)
        {
            string text = textStr;
            int index = selectIndex;
            e.Handled = true;
            switch (index)
            {
                case 0:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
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
                case 5:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    break;
                case 6:
                    if (int.Parse(text.Substring(5, 1)) < 1)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");
                    }
                    else
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");
                    }
                    break;
                case 8:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                    break;
                case 9:
                    if (int.Parse(text.Substring(8, 1)) == 0)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[1-9]+");
                    }
                    else if (int.Parse(text.Substring(8, 1)) < 3)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    }
                    else
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-1]+");
                    }
                    break;
                case 11:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-2]+");
                    break;
                // The hour units digit reads the hour tens digit at index 11. For example,
                // "2024-05-06 2" allows only 0–3 next.
                case 12:
                    if (int.Parse(text.Substring(11, 1)) < 2)
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    }
                    else
                    {
                        e.Handled = !Regex.IsMatch(e.Text, "[0-3]+");
                    }
                    break;
                case 14:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 15:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                case 17:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-5]+");
                    break;
                case 18:
                    e.Handled = !Regex.IsMatch(e.Text, "[0-9]+");
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Starts the calendar from the current text when it parses as a date, and from the current
        /// time otherwise.
        /// </summary>
        private void tb_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            DateTime dt;
            if (!DateTime.TryParse(tb.Text, out dt))
            {
                dt = DateTime.Now;
            }

            // The same variable is passed in and received back; DateTime.MinValue coming back is
            // taken as no selection and leads to no write.
            CalendarExSelectDate.GetDate(dt, out dt);

            if (dt != DateTime.MinValue)
            {
                if (this.DataContext != null)
                {
                    e.Source = dt;
                    // Type.GetProperty looks up a single property name, so a dotted BindingPath
                    // finds nothing and no value is written. The value is set on the source object
                    // directly rather than through the TextBox binding.
                    if (this.DataContext.GetType().GetProperty(BindingPath) != null)
                    {
                        this.DataContext.GetType().GetProperty(BindingPath).SetValue(this.DataContext, dt, null);
                        if (BindDateTimeData != null)
                        {
                            this.BindDateTimeData(this, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates against the caret position before the character is inserted. Setting
        /// SelectionLength to 1 makes the incoming character replace the one at the caret, so the
        /// text keeps its fixed length.
        /// </summary>
        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            int tbLength = DateFormat.Length;
            getHandled(tbLength, tb.Text, tb.SelectionStart, e);
            tb.SelectionLength = 1;
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// While Ctrl, Delete, Backspace or Space is held, the box is read-only, so these keys and
        /// Ctrl shortcuts cannot remove or insert characters and shift the layout.
        /// </summary>
        private void t_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Space)
            {
                tb.IsReadOnly = true;
            }
        }

        /// <summary>
        /// Releasing any of those keys makes the box editable again. Backspace and Delete then only
        /// move the caret one place left, because nothing was deleted.
        /// </summary>
        private void t_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Delete || e.Key == Key.Back || e.Key == Key.Space)
            {
                tb.IsReadOnly = false;
            }
            // The guard keeps the caret from moving below index 0.
            if (e.Key == Key.Back || e.Key == Key.Delete)
            {
                if (tb.SelectionStart > 0)
                {
                    tb.SelectionStart -= 1;
                }
            }
        }

        /// <summary>
        /// Raised with a null RoutedEventArgs after a calendar pick has been written to the
        /// DataContext.
        /// </summary>
        public event RoutedEventHandler BindDateTimeData;

        /// <summary>
        /// First moves the caret past a separator index so the next digit lands on a digit
        /// position. Then, while the text is shorter than the format, it appends the separator that
        /// belongs at the end of the text.
        /// </summary>
        private void tb_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            int tbLength = DateFormat.Length;
            int textLength = tb.Text.Length;

            if (tbLength == 8)
            {
                if (tb.SelectionStart == 2 || tb.SelectionStart == 5)
                {
                    tb.SelectionStart += 1;
                }
            }
            if (tbLength == 10)
            {
                if (tb.SelectionStart == 4 || tb.SelectionStart == 7)
                {
                    tb.SelectionStart += 1;
                }
            }
            if (tbLength == 19)
            {
                if (tb.SelectionStart == 4 || tb.SelectionStart == 7)
                {
                    tb.SelectionStart += 1;
                }
                if (tb.SelectionStart == 10)
                {
                    tb.SelectionStart += 1;
                }
                if (tb.SelectionStart == 13 || tb.SelectionStart == 16)
                {
                    tb.SelectionStart += 1;
                }
            }

            // Auto-completion runs only while the text length differs from the format length,
            // which is the case while a value is typed from empty.
            if (tbLength != textLength)
            {
                if (tbLength == 8)
                {
                    if ((tb.SelectionStart == 2 && tb.Text.Length == 2)
                        || (tb.SelectionStart == 5 && tb.Text.Length == 5))
                    {
                        tb.Text += ":";
                        tb.SelectionStart = tb.Text.Length;
                    }
                }
                if (tbLength == 10)
                {
                    if ((tb.SelectionStart == 4 && tb.Text.Length == 4)
                        || (tb.SelectionStart == 7 && tb.Text.Length == 7))
                    {
                        tb.Text += "-";
                        tb.SelectionStart = tb.Text.Length;
                    }
                }

                if (tbLength == 19)
                {

                    if ((tb.SelectionStart == 4 && tb.Text.Length == 4)
                        || (tb.SelectionStart == 7 && tb.Text.Length == 7))
                    {
                        tb.Text += "-";
                        tb.SelectionStart = tb.Text.Length;
                    }
                    if (tb.SelectionStart == 10 && tb.Text.Length == 10)
                    {
                        tb.Text += " ";
                        tb.SelectionStart = tb.Text.Length;
                    }
                    // After the hour is typed, for example "2024-05-06 14", ":00:00" is appended
                    // and the caret goes to index 14. The minute digits then overwrite the zeros.
                    if (tb.SelectionStart == 13 && tb.Text.Length == 13)
                    {
                        tb.Text += ":00:00";
                        tb.SelectionStart = 14;
                    }
                }
            }
        }
    }
}
