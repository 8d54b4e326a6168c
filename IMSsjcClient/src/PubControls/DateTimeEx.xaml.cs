/*
 * A WPF user control that edits a nullable DateTime through separate year, month, day, hour,
 * minute and second text boxes, bound two-way to the source path in BindingPath once the control
 * loads. A change to Date reaches the boxes through DateChanged and BindDateTime. An edit in any
 * box is reassembled by tb_TextChanged_1 into a string, and its parsed value is written back to
 * Date. Two flags stop these directions feeding each other: FZ while code fills the boxes, and LR
 * while a key is held down. Key-up handlers move focus between boxes, and ShowHourMinuteSecond
 * hides parts whose values are then fixed.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace IMSsjcClient.PubControls
{
    /// <summary>
    /// DateTimeEx.xaml 的交互逻辑
    /// </summary>
    public partial class DateTimeEx : UserControl
    {

        /// <summary>
        /// Path into the DataContext that Date is bound to; it is read only in the Loaded handler,
        /// so changing it afterwards has no effect on an existing binding.
        /// </summary>
        public string BindingPath { get; set; }

        /// <summary>
        /// Registered as "Date" with a null default; every change, including those made by the
        /// control's own text handlers, runs DateChanged and so BindDateTime.
        /// </summary>
        private static readonly DependencyProperty DatePropery = DependencyProperty.Register("Date", typeof(DateTime?), typeof(DateTimeEx), new PropertyMetadata(null, new PropertyChangedCallback(DateChanged)));

        public DateTimeEx()
        {
            InitializeComponent();
            // The binding is built at Loaded rather than here because XAML attribute values such
            // as BindingPath are assigned only after the constructor returns.
            this.Loaded += new RoutedEventHandler(UserControl1_Loaded);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Reapplies the part visibility once the template exists, in case ShowHourMinuteSecond
            // was set earlier.
            CshJm();
        }

        /// <summary>
        /// Only ever collapses parts: a later, wider ShowHourMinuteSecond value does not make them
        /// visible again. HourMinuteSecond has no case and so hides nothing, while Month hides the
        /// day box and its separator as well as the time.
        /// </summary>
        private void CshJm()
        {
            switch (ShowHourMinuteSecond)
            {
                case ShowHMS.Hour:
                    this.spMinute.Visibility = Visibility.Collapsed;
                    this.spSecond.Visibility = Visibility.Collapsed;
                    break;

                case ShowHMS.HourMinute:
                    this.spSecond.Visibility = Visibility.Collapsed;
                    break;

                case ShowHMS.None:
                    this.spHours.Visibility = Visibility.Collapsed;
                    this.spMinute.Visibility = Visibility.Collapsed;
                    this.spSecond.Visibility = Visibility.Collapsed;
                    break;
                case ShowHMS.Month:
                    this.spHours.Visibility = Visibility.Collapsed;
                    this.spMinute.Visibility = Visibility.Collapsed;
                    this.spSecond.Visibility = Visibility.Collapsed;
                    this.tbDay.Visibility = Visibility.Collapsed;
                    this.DaySeparator.Visibility = Visibility.Collapsed;
                    break;
            }
        }


        ShowHMS showHourMinuteSecond;
        public ShowHMS ShowHourMinuteSecond
        {
            // The setter reapplies visibility at once, so a value set from XAML after
            // InitializeComponent takes effect immediately.
            set
            {
                showHourMinuteSecond = value;
                CshJm();
            }
            get
            {
                return this.showHourMinuteSecond;
            }
        }

        private static void DateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as DateTimeEx).BindDateTime();
        }

        public DateTime? Date
        {
            get
            {
                return (DateTime?)GetValue(DatePropery);
            }
            set
            {
                this.SetValue(DatePropery, value);
            }
        }

        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            // TwoWay with UpdateSourceTrigger.PropertyChanged pushes every assignment to Date
            // straight to the source, so each keystroke that yields a date updates the bound
            // object. Loaded can fire again when the control re-enters the visual tree, which
            // rebuilds this binding.
            System.Windows.Data.Binding b = new System.Windows.Data.Binding(this.BindingPath);
            b.Mode = System.Windows.Data.BindingMode.TwoWay;
            b.NotifyOnTargetUpdated = true;
            b.NotifyOnSourceUpdated = true;
            b.StringFormat = "{0:yyyy-MM-dd HH:mm:ss}";
            b.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
            this.SetBinding(DatePropery, b);

            // Filling the boxes explicitly covers a source value that leaves Date unchanged, for
            // example null, which would not raise DateChanged.
            this.BindDateTime();

        }


        /// <summary>
        /// True only while BindDateTime writes the boxes; tb_TextChanged_1 skips its work then.
        /// Without it, setting the year first would rebuild Date from the new year combined with
        /// the old month and day.
        /// </summary>
        bool FZ = false;

        /// <summary>
        /// Skipped while LR is set. For example, typing "1" into the month box makes
        /// tb_TextChanged_1 set Date, which would otherwise rewrite the box as "01" and move the
        /// caret mid-typing.
        /// </summary>
        private void BindDateTime()
        {
            if (Date != null && !LR)
            {
                FZ = true;
                // Zero-padding gives two-character month and time parts and four-character years,
                // which are the lengths NextFocus waits for before moving on.
                this.tbYear.Text = Date.Value.Year.ToString("0000");
                this.tbMonth.Text = Date.Value.Month.ToString("00");
                this.tbDay.Text = Date.Value.Day.ToString("00");
                this.tbHours.Text = Date.Value.Hour.ToString("00");
                this.tbMinute.Text = Date.Value.Minute.ToString("00");
                this.tbSecond.Text = Date.Value.Second.ToString("00");
                FZ = false;
            }
            // A null Date clears every box, but not while a key is down, so typed text survives an
            // intermediate value that fails to parse.
            if (Date == null && !LR)
            {
                FZ = true;
                this.tbYear.Text = "";
                this.tbMonth.Text = "";
                this.tbDay.Text = "";
                this.tbHours.Text = "";
                this.tbMinute.Text = "";
                this.tbSecond.Text = "";
                FZ = false;
            }

        }

        /// <summary>
        /// Opens the picker on double-click and writes the chosen date straight to Date, then
        /// refreshes the boxes even if the value did not change.
        /// </summary>
        private void tb_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            DateTime date = DateTime.Now;
            // Only the year box's text is tried as a whole date; when it does not parse, the
            // picker starts at the current time.
            if (!DateTime.TryParse(tbYear.Text, out date))
            {
                date = DateTime.Now;
            }
            CalendarExSelectDate.GetDate(date, out date);
            // DateTime.MinValue from the picker is treated as no choice, and nothing is written
            // while there is no DataContext.
            if (date != DateTime.MinValue && this.DataContext != null)
            {
                e.Source = date;
                Date = date;
                BindDateTime();
            }
        }

        private void tb_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
        }

        /// <summary>
        /// Set on key-down of a typing key and cleared on key-up, so BindDateTime leaves the boxes
        /// alone while the user is typing in them.
        /// </summary>
        bool LR = false;

        private void t_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // Alt and other system key combinations do not count as typing, nor do Tab and Shift
            // (Shift+Tab), whose key-up may land outside the boxes.
            if (e.SystemKey == Key.None && e.Key != Key.Tab && e.Key != Key.LeftShift && e.Key != Key.RightShift)
            {
                LR = true;
            }
        }

        private void t_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {

            // Cleared first so that Date changes after this key are shown in the boxes again.
            LR = false;
            if (e.Key == Key.Back && (sender as TextBox).Text == "")
            {
                this.UpFocus(sender);
                return;
            }
            // Left moves to the previous box only from caret position 0; in every case it returns,
            // so it never triggers a forward move.
            if (e.Key == Key.Left)
            {
                if ((sender as TextBox).SelectionStart == 0)
                {
                    this.UpFocus(sender);
                }

                return;
            }
            // isGotFocus absorbs the first key-up after tbYear_GotFocus, so a key that has just
            // brought focus here does not at once move it on again.
            if (!isGotFocus)
            {
                this.NextFocus(sender);
            }
            else
            {
                isGotFocus = false;
            }
        }

        /// <summary>
        /// Rebuilds the whole value from all the boxes on every text change, except while FZ shows
        /// the change came from BindDateTime.
        /// </summary>
        private void tb_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            if (!FZ)
            {
                string day = this.tbDay.Text;
                string hh = this.tbHours.Text;
                string mm = this.tbMinute.Text;
                string ss = this.tbSecond.Text;
                // Parts hidden by ShowHourMinuteSecond get fixed values. Seconds become "01"
                // unless the mode is HourMinuteSecond, minutes "00" unless it is that or
                // HourMinute, and hours "00" unless it is one of those or Hour; Month also fixes
                // the day at "01". In Hour mode with hour box "08", the time part becomes
                // "08:00:01".
                if (this.ShowHourMinuteSecond != ShowHMS.HourMinuteSecond)
                {
                    ss = "01";
                }
                if (this.ShowHourMinuteSecond != ShowHMS.HourMinuteSecond &&
                    this.ShowHourMinuteSecond != ShowHMS.HourMinute)
                {
                    mm = "00";
                }
                if (this.ShowHourMinuteSecond != ShowHMS.HourMinuteSecond &&
                  this.ShowHourMinuteSecond != ShowHMS.HourMinute &&
                  this.ShowHourMinuteSecond != ShowHMS.Hour)
                {
                    hh = "00";
                }

                if (this.ShowHourMinuteSecond == ShowHMS.Month)
                {
                    day = "01";
                }
                // The string has the form year-month-day hour:minute:second. Whatever
                // CDateTimeNull returns, null included, is assigned to Date and through the
                // binding to the source.
                DateTime? d = SysPub.WelvaraConvert.CDateTimeNull(tbYear.Text + "-" + tbMonth.Text + "-" + day + " " + hh + ":" + mm + ":" + ss, null);
                this.Date = d;
            }
        }

        /// <summary>
        /// 确定后面输入框
        /// </summary>
        private void NextFocus(object sender)
        {
            // Moves forward only when the box is full: four characters for the year and two for
            // the others. tbSecond has no case, so focus stays in the last box.
            if (sender != null)
            {
                TextBox t = sender as TextBox;
                int iLen = t.Text.Length;

                // Requiring the caret at the end keeps edits in the middle of a box from jumping
                // to the next one.
                if (t.SelectionStart == t.Text.Length)
                {
                    switch (t.Name)
                    {
                        case "tbMonth":
                            {
                                if (iLen == 2)
                                {
                                    this.tbDay.Focus();
                                    this.tbDay.SelectionStart = 0;
                                }
                            }
                            break;
                        case "tbDay":
                            {
                                if (iLen == 2)
                                {
                                    this.tbHours.Focus();
                                    this.tbHours.SelectionStart = 0;
                                }
                            }
                            break;
                        case "tbHours":
                            {
                                if (iLen == 2)
                                {
                                    this.tbMinute.Focus();
                                    this.tbMinute.SelectionStart = 0;
                                }
                            }
                            break;
                        case "tbMinute":
                            {
                                if (iLen == 2)
                                {
                                    this.tbSecond.Focus();
                                    this.tbSecond.SelectionStart = 0;
                                }
                            }
                            break;
                        case "tbYear":
                            {
                                if (iLen == 4)
                                {
                                    this.tbMonth.Focus();
                                    this.tbMonth.SelectionStart = 0;
                                }
                            }
                            break;
                    }
                }
            }

        }

        /// <summary>
        /// 确定前面输入框
        /// </summary>
        private void UpFocus(object sender)
        {
            // Moves to the previous box with the caret at its end, so a repeated Backspace goes on
            // deleting there; tbYear has no case, as it is the first box.
            if (sender != null)
            {
                switch ((sender as TextBox).Name)
                {
                    case "tbMonth":
                        {
                            this.tbYear.Focus();
                            this.tbYear.SelectionStart = this.tbYear.Text.Length;
                        }
                        break;
                    case "tbDay":
                        {
                            this.tbMonth.Focus();
                            this.tbMonth.SelectionStart = this.tbMonth.Text.Length;
                        }
                        break;
                    case "tbHours":
                        {
                            this.tbDay.Focus();
                            this.tbDay.SelectionStart = this.tbDay.Text.Length;
                        }
                        break;
                    case "tbMinute":
                        {
                            this.tbHours.Focus();
                            this.tbHours.SelectionStart = this.tbHours.Text.Length;
                        }
                        break;
                    case "tbSecond":
                        {
                            this.tbMinute.Focus();
                            this.tbMinute.SelectionStart = this.tbMinute.Text.Length;
                        }
                        break;
                }
            }

        }

        /// <summary>
        /// Selects the whole box on mouse-up, so the next typed digits replace its content.
        /// </summary>
        private void tbMonth_PreviewMouseUp_1(object sender, MouseButtonEventArgs e)
        {

            (sender as TextBox).SelectionStart = 0;
            (sender as TextBox).SelectionLength = (sender as TextBox).Text.Length;
        }

        /// <summary>
        /// Appends one character to DragBlock's text each time a drag enters the year box.
        /// </summary>
        private void tbYear_PreviewDragEnter_1(object sender, DragEventArgs e)
        {
            DragBlock.Text += "a";
        }
        /// <summary>
        /// Set when the year box gains focus and consumed by the next key-up in t_PreviewKeyUp_1.
        /// Focusing also selects the box's text, so typing replaces it.
        /// </summary>
        bool isGotFocus = false;
        private void tbYear_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as TextBox).SelectionLength = (sender as TextBox).Text.Length;
            isGotFocus = true;
        }
    }
}
