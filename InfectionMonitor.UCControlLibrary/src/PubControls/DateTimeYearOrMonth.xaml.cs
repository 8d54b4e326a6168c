/*
 * Pairs a year text box with a quarter combo box: Init fills both from a date, and Year and Jd
 * read them back as strings.
 */
using System;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 年与季度的选择
    /// </summary>
    public partial class DateTimeYearOrMonth : UserControl
    {
        public DateTimeYearOrMonth()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 年，如 "2013"
        /// </summary>
        public string Year
        {
            get { return txtYear.Text.Trim(); }
        }

        /// <summary>
        /// 季度，"1" 到 "4"
        /// </summary>
        public string Jd
        {
            // Index -1 (nothing chosen) gives "", and index 0..3 gives "1".."4".
            get { return cbJd.SelectedIndex < 0 ? "" : (cbJd.SelectedIndex + 1).ToString(); }
        }

        /// <summary>
        /// 显示给定日期所在的年和季度
        /// </summary>
        public void Init(DateTime date)
        {
            txtYear.Text = date.ToString("yyyy");
            // Months 1–3 map to index 0 and months 4–6 to index 1; August gives (8 - 1) / 3 = 2,
            // which is the third quarter.
            cbJd.SelectedIndex = (date.Month - 1) / 3;
        }
    }
}
