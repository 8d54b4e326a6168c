/*
 * Lets the user choose a year in a TextBox and, unless IsYearOnly is set, a month from a ComboBox,
 * with clickable arrows that step either value. The committed year lives in the string field year,
 * which is separate from the text shown. Validation of typed years runs through CheckYear and
 * CheckISY, which commit the year and raise myEvent with a string sender: the year alone, or the
 * year followed by the month value last taken from a selection. Every handler ends by recomputing
 * NowYear as the first day of the chosen year, and of the chosen month when the month list is
 * visible.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Text.RegularExpressions;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    public partial class DateTimeYearMonth : UserControl
    {
        
        /// <summary>
        /// 处理事件
        /// </summary>
        public event RoutedEventHandler myEvent;

        /// <summary>
        /// 是否只选择年
        /// </summary>
        public bool IsYearOnly { get; set; }

        /// <summary>
        /// 年份文字颜色
        /// </summary>
        public Brush color { get; set; }

        /// <summary>
        /// Public backing field for YEAR. Assigning the field directly skips the update of the year
        /// string.
        /// </summary>
        public DateTime _YEAR;
        /// <summary>
        /// 年
        /// </summary>
        public DateTime YEAR
        {
            get
            {
                return _YEAR;
            }
            set
            {
                // Keeps the year string in step, so a YEAR set before Loaded decides the year
                // first shown.
                year = value.ToString("yyyy");
                _YEAR = value;
            }
        }

        /// <summary>
        ///  年
        /// </summary>
        public string year = DateTime.Now.ToString("yyyy");
        /// <summary>
        /// 月
        /// </summary>
        private string aMonth = "";
        /// <summary>
        /// 月
        /// </summary>
        public int Month
        {
            // Returns SelectedIndex + 1, which gives 1–12 for the twelve items and 0 when nothing
            // is selected.
            get { return this.month.SelectedIndex + 1; }
        }

        /// <summary>
        /// 是否是禁用月份控制
        /// </summary>
        public bool ISNotEditMoth { get; set; }

        public DateTimeYearMonth()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(DateTimeYearMonth_Load);
        }

        /// <summary>
        /// YEAR must be assigned before Loaded. Otherwise it is DateTime's default, whose month
        /// "01" selects index 0 while the shown year still comes from the current date.
        /// </summary>
        private void DateTimeYearMonth_Load(object sender, RoutedEventArgs e)
        {
            Year.Text = year;
            if (IsYearOnly)
            {
                month.Visibility = Visibility.Hidden;
                mothsubtract.Visibility = Visibility.Hidden;
                mothadd.Visibility = Visibility.Hidden;
            }
            else
            {
                // For example, YEAR in March gives "03", which parses to 3 and selects index 2.
                month.SelectedIndex = int.Parse(YEAR.ToString("MM"), System.Globalization.NumberStyles.None) - 1;
            }
            if (color != null)
            {
                yearcolor.Foreground = color;
            }
            // Hides only the step arrows; the month list stays visible and usable.
            if (ISNotEditMoth)
            {
                mothsubtract.Visibility = Visibility.Hidden;
                mothadd.Visibility = Visibility.Hidden;
            }
            // For example, year "2024" with index 4 selected gives 2024-05-01. With the list
            // hidden, the result is 2024-01-01.
            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        /// <summary>
        /// First day of the chosen period, recomputed at the end of every handler below.
        /// </summary>
        public DateTime NowYear;

        /// <summary>
        /// Steps the committed year down by one and shows it without raising myEvent. A year of 0
        /// is left unchanged. Only the first four characters of the year string are used.
        /// </summary>
        private void YearSubtract(object sender, MouseButtonEventArgs e)
        {
            year = year.Substring(0, 4);
            int yearI = int.Parse(year, System.Globalization.NumberStyles.None);
            if (yearI != 0)
            {
                yearI = yearI - 1;
                year = yearI.ToString();
                Year.Text = year;
            }
            string daY = Year.Text.ToString();

            if (IsYearOnly == false)
            {
                // When IsYearOnly is false, this cast requires the month items to be ComboBoxItems
                // and one of them to be selected.
                string ymonth = ((ComboBoxItem)month.SelectedItem).DataContext.ToString();

                if (ymonth != "0")
                {
                    daY += ymonth;
                }
            }
            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        /// <summary>
        /// Mirrors YearSubtract, adding one to the committed year instead.
        /// </summary>
        private void YearADD(object sender, MouseButtonEventArgs e)
        {
            year = year.Substring(0, 4);
            int yearI = int.Parse(year, System.Globalization.NumberStyles.None);
            if (yearI != 0)
            {
                yearI = yearI + 1;
                year = yearI.ToString();
                Year.Text = year;
            }
            string daY = Year.Text.ToString();

            if (IsYearOnly == false)
            {
                string ymonth = ((ComboBoxItem)month.SelectedItem).DataContext.ToString();

                if (ymonth != "0")
                {
                    daY += ymonth;
                }
            }
            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        /// <summary>
        /// Allows only digit keystrokes into the year box.
        /// </summary>
        private void Year_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !Regex.IsMatch(e.Text, "[0-9]");
            base.OnPreviewTextInput(e);
        }

        /// <summary>
        /// The first call only sets OneLoad. After that, full validation runs only when the text
        /// reaches four characters, and a failed conversion restores the committed year.
        /// </summary>
        private void Year_Changed(object sender, RoutedEventArgs e)
        {
            if (OneLoad == true)
            {
                if (Year.Text.ToString().Length == 4)
                {
                    bool YYYY = true;
                    try
                    {
                        SysPub.WelvaraConvert.CInt(Year.Text.ToString());
                    }
                    catch
                    {
                        MessageBox.Show("请输入正确的年！");
                        Year.Text = year;
                        YYYY = false;
                    }
                    if (YYYY)
                    {
                        YearInput(e);
                    }
                }
                if (month.Visibility == Visibility.Hidden)
                {
                    NowYear = new DateTime(int.Parse(year), 1, 1);
                }
                else
                {
                    NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
                }
            }
            OneLoad = true;
        }

        bool OneLoad;

        /// <summary>
        /// Month items whose DataContext is "0" raise nothing. Otherwise the typed year is checked
        /// against 1900–2100. Out of range, the box reverts to the committed year, and myEvent is
        /// still raised with that year plus the month. The in-range branch also sends the committed
        /// year, not the typed text.
        /// </summary>
        private void monthSelectChanged(object sender, SelectionChangedEventArgs e)
        {
            string ymonth = ((ComboBoxItem)((ComboBox)sender).SelectedItem).DataContext.ToString();
            if (ymonth != "0")
            {
                string daY = Year.Text.ToString();
                int daYI;
                if (!int.TryParse(daY, System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.CurrentCulture, out daYI)
                    || daYI < 1900 || daYI > 2100)
                {
                    MessageBox.Show("请选择正确的时间（1900-2100）！");
                    Year.Text = year.ToString();
                    string cs = year + ymonth;
                    aMonth = ymonth;
                    if (this.myEvent != null)
                    {
                        this.myEvent(cs, e);
                    }
                }
                else
                {
                    string daY2 = year + ymonth;
                    aMonth = ymonth;

                    if (this.myEvent != null)
                    {
                        this.myEvent(daY2, e);
                    }
                }
            }
            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }

        }
        /// <summary>
        /// Enter commits the typed year through CheckYear. Other keys only refresh NowYear.
        /// </summary>
        private void Year_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                string daYYear = Year.Text.ToString();
                CheckYear(daYYear, e);
            }

            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        private void YearInput(RoutedEventArgs e)
        {
            string daYYear = Year.Text.ToString();
            CheckYear(daYYear, e);
            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        /// <summary>
        /// Three outcomes are possible. A year in 1900–2100 is committed and reported. An
        /// out-of-range number such as 1899 reverts the box and re-reports the committed year. Text
        /// that fails to convert reverts the box without raising myEvent.
        /// </summary>
        private void CheckYear(string yearC, RoutedEventArgs e)
        {
            try
            {
                SysPub.WelvaraConvert.CInt(Year.Text.ToString());
                if (int.Parse(yearC, System.Globalization.NumberStyles.None) < 1900
                    || int.Parse(yearC, System.Globalization.NumberStyles.None) > 2100)
                {
                    MessageBox.Show("请选择正确的时间（1900-2100）！");
                    Year.Text = year.ToString();
                    CheckISY(year, e);
                }
                else
                {

                    CheckISY(yearC, e);
                }
            }
            catch
            {
                MessageBox.Show("请选择正确的时间（1900-2100）！");
                Year.Text = year;
            }

            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        /// <summary>
        /// Commits the year and raises myEvent. aMonth is still empty until a month selection has
        /// raised the event, so before that the sender is just the year, for example "2024".
        /// </summary>
        private void CheckISY(string yearC, RoutedEventArgs e)
        {
            if (IsYearOnly)
            {
                year = yearC;
                if (this.myEvent != null)
                {
                    this.myEvent(yearC, e);
                }
            }
            else
            {
                year = yearC;
                string daY2 = yearC + aMonth;
                if (this.myEvent != null)
                {
                    this.myEvent(daY2, e);
                }
            }
        }

        /// <summary>
        /// Steps back one month but stops at January (index 0); the year does not change.
        /// </summary>
        private void MothSubtract(object sender, MouseButtonEventArgs e)
        {
            int index = month.SelectedIndex;
            if (index > 0)
                month.SelectedIndex = index - 1;

            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }

        /// <summary>
        /// Steps forward one month but stops at December (index 11).
        /// </summary>
        private void MothADD(object sender, MouseButtonEventArgs e)
        {
            int index = month.SelectedIndex;
            if (index < 11)
                month.SelectedIndex = index + 1;

            if (month.Visibility == Visibility.Hidden)
            {
                NowYear = new DateTime(int.Parse(year), 1, 1);
            }
            else
            {
                NowYear = new DateTime(int.Parse(year), month.SelectedIndex + 1, 1);
            }
        }
    }
}
