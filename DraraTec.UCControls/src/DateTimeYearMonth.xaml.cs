/*
 * Code-behind for a year/month picker. It has a year text box with minus and plus images, and a
 * month combo box that is hidden when ISY is true. The last accepted year is kept as a string in
 * year, and the last chosen month in aMonth. Typing, Enter, the arrows and month picks all pass
 * through checks for the range 1900 to 2100. Each path ends by raising myEvent with a string
 * sender: either the year alone, or the year plus the month, such as "2024" + "03" = "202403".
 */
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DraraTec.UCControls
{
    /// <summary>
    /// 年月选择控件
    /// </summary>
    public partial class DateTimeYearMonth
    {
        /// <summary>
        /// DateTimeYearMonth
        /// </summary>
        public DateTimeYearMonth()
        {
            InitializeComponent();
            // Setup waits for Loaded, so ISY, YEAR and color set in markup or by the host are
            // already applied.
            this.Loaded += new RoutedEventHandler(DateTimeYearMonth_Load);
        }

        private void DateTimeYearMonth_Load(object sender, RoutedEventArgs e)
        {
            if (ISY)
            {
                month.Visibility = Visibility.Hidden;
                Year.Text = year;
            }
            else
            {
                Year.Text = year;
                // Picks the item from YEAR's month, e.g. March gives "03", so index 2; the items
                // are taken to be in month order.
                month.SelectedIndex = int.Parse(YEAR.ToString("MM"), NumberStyles.None) - 1;
            }
            if (color != null)
            {
                yearcolor.Foreground = color;
            }
        }

        private void YearSubtract(object sender, MouseButtonEventArgs e)
        {
            // year must hold at least four characters here, or Substring throws.
            year = year.Substring(0, 4);
            int yearValue = int.Parse(year, NumberStyles.None);
            if (yearValue != 0)
            {
                yearValue--;
                year = yearValue.ToString();
                // Setting Year.Text runs Year_Changed, which checks the new four-digit year and
                // raises myEvent; e.g. "2024" becomes "2023".
                Year.Text = year;
            }
            string yearMonth = Year.Text.ToString();
            if (!ISY)
            {
                string monthValue = ((ComboBoxItem)month.SelectedItem).DataContext.ToString();
                if (monthValue != "0")
                {
                    yearMonth += monthValue;
                }
            }
        }

        private void YearADD(object sender, MouseButtonEventArgs e)
        {
            year = year.Substring(0, 4);
            int yearValue = int.Parse(year, NumberStyles.None);
            if (yearValue != 0)
            {
                yearValue++;
                year = yearValue.ToString();
                // Works like YearSubtract but counts up, e.g. "2024" to "2025"; a stored year of 0
                // leaves the text unchanged.
                Year.Text = year;
            }
            string yearMonth = Year.Text.ToString();
            if (!ISY)
            {
                string monthValue = ((ComboBoxItem)month.SelectedItem).DataContext.ToString();
                if (monthValue != "0")
                {
                    yearMonth += monthValue;
                }
            }
        }

        /// <summary>
        /// Blocks typed text that contains no digit at all.
        /// </summary>
        private void Year_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            //只允许输入数字
            e.Handled = !Regex.IsMatch(e.Text, "[0-9]");
            base.OnPreviewTextInput(e);
        }

        private void Year_Changed(object sender, RoutedEventArgs e)
        {
            // The first TextChanged, raised when Load fills the box, is skipped so loading raises
            // no event; only four-character text is checked, so partial typing such as "20" waits.
            if (OneLoad)
            {
                int length = Year.Text.ToString().Length;
                if (length == 4)
                {
                    bool isValid = true;
                    try
                    {
                        WelvaraConvert.CInt(Year.Text.ToString(), 0);
                    }
                    catch
                    {
                        MessageBox.Show("请输入正确的年！");
                        // When the conversion fails, the box returns to the last accepted year.
                        Year.Text = year;
                        isValid = false;
                    }
                    if (isValid)
                    {
                        YearInput(e);
                    }
                }
            }
            OneLoad = true;
        }

        private void monthSelectChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            // A month whose DataContext is "0" raises nothing.
            string monthValue = ((ComboBoxItem)comboBox.SelectedItem).DataContext.ToString();
            if (monthValue != "0")
            {
                string yearText = Year.Text.ToString();
                int yearNumber;
                // NumberStyles.None refuses signs and spaces, so "-2024" or " 2024" fails the same
                // way as an out-of-range year.
                if (!int.TryParse(yearText, NumberStyles.None, CultureInfo.CurrentCulture, out yearNumber) || yearNumber < 1900 || yearNumber > 2100)
                {
                    MessageBox.Show("请选择正确的时间（1900-2100）！");
                    // After the reset the event still fires, with the last accepted year rather
                    // than the rejected text.
                    Year.Text = year.ToString();
                    string yearMonth = year + monthValue;
                    // Kept so that later year changes in CheckISY append this month.
                    aMonth = monthValue;
                    if (myEvent != null)
                    {
                        myEvent(yearMonth, e);
                        return;
                    }
                }
                else
                {
                    string yearMonth = year + monthValue;
                    aMonth = monthValue;
                    if (myEvent != null)
                    {
                        myEvent(yearMonth, e);
                    }
                }
            }
        }

        private void Year_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter checks whatever is typed, so entries shorter than four digits, such as "99",
            // are rejected and reset here.
            if (e.Key == Key.Return)
            {
                string yearText = Year.Text.ToString();
                CheckYear(yearText, e);
            }
        }

        private void YearInput(RoutedEventArgs e)
        {
            string yearText = Year.Text.ToString();
            CheckYear(yearText, e);
        }

        /// <summary>
        /// 校验年份范围
        /// </summary>
        /// <param name="yearC"></param>
        /// <param name="e"></param>
        private void CheckYear(string yearC, RoutedEventArgs e)
        {
            try
            {
                WelvaraConvert.CInt(Year.Text.ToString(), 0);
                // Empty or non-digit text makes int.Parse throw; the catch then restores the box
                // and raises nothing. An out-of-range year restores the box and raises myEvent
                // with the stored year.
                if (int.Parse(yearC, NumberStyles.None) < 1900 || int.Parse(yearC, NumberStyles.None) > 2100)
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
        }

        /// <summary>
        /// Stores yearC as the accepted year, then raises myEvent with it alone or with aMonth
        /// appended; aMonth is "" until a month is picked, so the sender can be just "2024".
        /// </summary>
        private void CheckISY(string yearC, RoutedEventArgs e)
        {
            if (ISY)
            {
                year = yearC;
                if (myEvent != null)
                {
                    myEvent(yearC, e);
                    return;
                }
            }
            else
            {
                year = yearC;
                string yearMonth = yearC + aMonth;
                if (myEvent != null)
                {
                    myEvent(yearMonth, e);
                }
            }
        }
    }
}
