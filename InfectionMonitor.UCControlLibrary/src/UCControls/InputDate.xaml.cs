/*
 * Window that collects an admission and discharge date plus a day count, which the caller reads
 * from the public PatientInfo and day fields after it closes. Date controls report changes through
 * dateChanged, which writes InDate or OutDate and rebinds. GetDate_Click copies the results out
 * and closes only when the day box is not empty. The day box accepts typed digits only.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using InfectionMonitor.UCControlLibrary.PubControls;
using IMServiceModel.IMService;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// InputDate.xaml 的交互逻辑
    /// </summary>
    public partial class InputDate : Window
    {
        public PatientInf PatientInfo = new PatientInf();
        public string day = "1";
        public InputDate()
        {
            InitializeComponent();
            this.dataGrid.DataContext = PatientInfo;
        }
        //live入院时间
        private void InDatePicker_keyboardEvent(object sender, RoutedEventArgs e)
        {
            string s = sender.ToString();
            // e.Source carries the date as text and sender's ToString is compared with InDate or
            // OutDate in dateChanged. Text that is not a date makes DateTime.Parse throw
            // FormatException.
            DateTime d = DateTime.Parse(e.Source.ToString());
            dateChanged(s, d);

        }
        //live入院时间
        private void InDatePicker_dtEvent(object sender, MouseButtonEventArgs e)
        {
            string s = sender.ToString();
            DateTime d = DateTime.Parse(e.Source.ToString());
            dateChanged(s, d);
        }
        private void dateChanged(string s, DateTime d)
        {
            PatientInf p = this.dataGrid.DataContext as PatientInf;
            if (p != null)
            {
                if (s == "InDate")
                    p.InDate = d;              
                if (s == "OutDate")
                    p.OutDate = d;

            }

            this.dataGrid.DataContext = null;

            this.dataGrid.DataContext = p;

        }
        private void GetDate_Click(object sender, RoutedEventArgs e)
        {
            PatientInfo = this.dataGrid.DataContext as PatientInf;
            day = days.Text.ToString();
            // If either date is null, PatientInfo becomes null for the caller, but the window
            // still closes when a day count was given.
            if(PatientInfo.InDate==null||PatientInfo.OutDate==null)
            {
                PatientInfo = null;
            }
            if(day!=null&&day!="")
            {
                this.Close();
            }
            else
            {
                MessageBoxEx.ShowMsg("住院日天数不能为空！", MessageBoxImage.Error);

            }

        }

        private void textBox1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the input handled drops it: typing 3 is accepted, while a or - never reaches
            // the box.
            if (!isNumberic(e.Text))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// 是否数字
        /// </summary>
        /// <param name="_string">字符</param>
        /// <returns>是否数字</returns>
        public static bool isNumberic(string _string)
        {
            // Null or empty text counts as not numeric; Char.IsDigit also accepts Unicode decimal
            // digits from other scripts.
            if (String.IsNullOrEmpty(_string))
                return false;
            foreach (Char c in _string)
            {
                if (!Char.IsDigit(c))
                    return false;

            }
            return true;
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }
    }
}
