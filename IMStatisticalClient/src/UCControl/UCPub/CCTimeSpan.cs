/*
 * A templated WPF control that lets the user pick a reporting period and exposes it as StartDate
 * and EndDate. OnApplyTemplate looks up the pickers, combo boxes and four panels from the control
 * template, fills the year, month and quarter lists, and then fills the period list, whose
 * selection handler drives SetDateTimeSpan. Fixed periods (this month, last month, this quarter,
 * the two half years, this year and last year) are computed from ServerDate. The custom options
 * reveal one panel and attach handlers that recompute the range whenever its pickers or lists
 * change. Every range ends on the next period's first day minus one day, through SetTimeSpanMonth,
 * SetTimeSpanByJD or direct assignment.
 */
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace IMStatisticalClient.UCControl.UCPub
{
    [TemplatePart(Name = "PART_EndPicker", Type = typeof(DatePicker))]
    [TemplatePart(Name = "PART_StartPicker", Type = typeof(DatePicker))]
    [TemplatePart(Name = "PART_cbList", Type = typeof(ComboBox))]
    public class CCTimeSpan : Control
    {
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("获取开始日期")]
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register(
   "StartDate", typeof(DateTime),
    typeof(CCTimeSpan));

        [System.ComponentModel.Category("自定义属性")]

        [System.ComponentModel.Description("获取开始日期")]
        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            // Only assignments through this wrapper push the value into the start picker, because
            // WPF bindings and direct SetValue calls bypass the CLR setter. Before the template is
            // applied, GetTemplateChild returns null and only the property is stored;
            // OnApplyTemplate later copies that stored value into the picker.
            set
            {
                SetValue(StartDateProperty, value);
                if (GetTemplateChild("PART_StartPicker") != null)
                {
                    (GetTemplateChild("PART_StartPicker") as DatePicker).SelectedDate = value;
                }
            }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("获取结束日期")]
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register(
 "EndDate", typeof(DateTime),
  typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("获取结束日期")]
        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            // Mirrors StartDate: the end picker is kept in step only when the value is assigned
            // through this wrapper after the template is applied.
            set
            {
                SetValue(EndDateProperty, value);
                if (GetTemplateChild("PART_EndPicker") != null)
                {
                    (GetTemplateChild("PART_EndPicker") as DatePicker).SelectedDate = value;
                }
            }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("设置服务器时间")]
        public static readonly DependencyProperty ServerDateProperty = DependencyProperty.Register(
"ServerDate", typeof(DateTime),
typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("设置服务器时间")]
        public DateTime ServerDate
        {
            get { return (DateTime)GetValue(ServerDateProperty); }
            set { SetValue(ServerDateProperty, value); }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("控件高度")]
        public static readonly DependencyProperty CHeightProperty = DependencyProperty.Register(
"CHeight", typeof(int),
typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("控件高度")]
        public int CHeight
        {
            get { return (int)GetValue(CHeightProperty); }
            set { SetValue(CHeightProperty, value); }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("宽度")]
        public static readonly DependencyProperty CWidthProperty = DependencyProperty.Register(
"CWidth", typeof(int),
typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("宽度")]
        public int CWidth
        {
            get { return (int)GetValue(CWidthProperty); }
            set { SetValue(CWidthProperty, value); }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("默认选择项")]
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register(
"CSelectedIndex", typeof(int),
typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("默认选择项")]
        public int CSelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("是否为只读")]
        public static readonly DependencyProperty CIsReadonlyProperty = DependencyProperty.Register(
"CIsReadonly", typeof(bool),
typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("是否为只读")]
        public bool CIsReadonly
        {
            get { return (bool)GetValue(CIsReadonlyProperty); }
            set { SetValue(CIsReadonlyProperty, value); }
        }

        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("是否为编辑模式")]
        public static readonly DependencyProperty CIsEditorProperty = DependencyProperty.Register(
"CIsEditor", typeof(bool),
typeof(CCTimeSpan));
        [System.ComponentModel.Category("自定义属性")]
        [System.ComponentModel.Description("是否为编辑模式")]
        public bool CIsEditor
        {
            get { return (bool)GetValue(CIsEditorProperty); }
            set { SetValue(CIsEditorProperty, value); }
        }

        /// <summary>
        /// Template parts cached by OnApplyTemplate. SetDateTimeSpan and the handlers dereference
        /// them, so they rely on the template having been applied.
        /// </summary>
        private DatePicker SDatePicker { get; set; }
        private DatePicker EDatePicker { get; set; }

        /// <summary>
        /// One panel per custom option (dates, month, quarter and year). SetDateTimeSpan collapses
        /// all four before it shows the one the chosen option needs.
        /// </summary>
        private StackPanel DateStackPanel { get; set; }
        private StackPanel MonthStackPanel { get; set; }
        private StackPanel JDStackPanel { get; set; }
        private StackPanel YearStackPanel { get; set; }
        /// <summary>
        /// Year and month lists for the custom-month option.
        /// </summary>
        private ComboBox zdy_Year_Month_Y { get; set; }
        private ComboBox zdy_Year_Month_M { get; set; }


        /// <summary>
        /// Year and quarter lists for the custom-quarter option, followed by the year list for the
        /// custom-year option.
        /// </summary>
        private ComboBox zdy_Year_JD_Y { get; set; }
        private ComboBox zdy_Year_JD_J { get; set; }
        private ComboBox zdy_Year_Y { get; set; }
        static CCTimeSpan()
        {
            // Points the default style key at this type, so the control picks up its own style and
            // template from the theme resources.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCTimeSpan), new FrameworkPropertyMetadata(typeof(CCTimeSpan)));
        }
        /// <summary>
        /// 加载控件并初始化信息
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Year 1900 or earlier counts as unset, which also covers the default value. The year
            // lists built below are derived from ServerDate, so it must be settled before InitYear
            // runs.
            if (ServerDate.Year <= 1900)
            {
                ServerDate = DateTime.Now;
            }
            // Each part is looked up by name and used at once, so the template has to provide
            // every one. All four panels start collapsed until a custom option is chosen.
            MonthStackPanel = this.GetTemplateChild("PART_stakYF") as StackPanel;
            MonthStackPanel.Visibility = Visibility.Collapsed;
            MonthStackPanel.Height = CHeight;
            DateStackPanel = this.GetTemplateChild("PART_stackRQ") as StackPanel;
            DateStackPanel.Visibility = Visibility.Collapsed;
            DateStackPanel.Height = CHeight;
            JDStackPanel = this.GetTemplateChild("PART_stakJD") as StackPanel;
            JDStackPanel.Visibility = Visibility.Collapsed;
            JDStackPanel.Height = CHeight;
            YearStackPanel = this.GetTemplateChild("PART_stakND") as StackPanel;
            YearStackPanel.Visibility = Visibility.Collapsed;
            YearStackPanel.Height = CHeight;
            // The pickers start from whatever StartDate and EndDate already hold; the custom-date
            // option later reads them back.
            SDatePicker = this.GetTemplateChild("PART_StartPicker") as DatePicker;
            SDatePicker.SelectedDate = StartDate;
            SDatePicker.Height = CHeight;
            EDatePicker = this.GetTemplateChild("PART_EndPicker") as DatePicker;
            EDatePicker.SelectedDate = EndDate;
            EDatePicker.Height = CHeight;
            ComboBox cb_timeSpan = this.GetTemplateChild("PART_cbList") as ComboBox;
            cb_timeSpan.IsEditable = CIsEditor;
            cb_timeSpan.IsReadOnly = CIsReadonly;

            zdy_Year_Month_Y = this.GetTemplateChild("PART_listYear") as ComboBox;
            zdy_Year_Month_Y.IsEditable = CIsEditor;
            zdy_Year_Month_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_Month_Y);
            zdy_Year_Month_M = this.GetTemplateChild("PART_listMonth") as ComboBox;
            zdy_Year_Month_M.IsEditable = CIsEditor;
            zdy_Year_Month_M.IsReadOnly = CIsReadonly;
            InitMonth(zdy_Year_Month_M);


            zdy_Year_JD_Y = this.GetTemplateChild("PART_listYear_JD") as ComboBox;
            zdy_Year_JD_Y.IsEditable = CIsEditor;
            zdy_Year_JD_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_JD_Y);
            zdy_Year_JD_J = this.GetTemplateChild("PART_listJD") as ComboBox;
            zdy_Year_JD_J.IsEditable = CIsEditor;
            zdy_Year_JD_J.IsReadOnly = CIsReadonly;
            InitJD(zdy_Year_JD_J);

            zdy_Year_Y = this.GetTemplateChild("PART_listYear_ND") as ComboBox;
            zdy_Year_Y.IsEditable = CIsEditor;
            zdy_Year_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_Y);
            // InitDate runs last because setting the period list's index can fire SetDateTimeSpan,
            // which needs every part above to be in place.
            InitDate(cb_timeSpan);
        }
        /// <summary>
        /// 初始化时间段
        /// </summary>
        /// <param name="cb_timeSpan"></param>
        private void InitDate(ComboBox cb_timeSpan)
        {
            // Builds twelve options, the first being the no-selection entry. SelectedValuePath
            // exposes each option's enum value as SelectedValue.
            if (cb_timeSpan != null)
            {
                List<TimeSpanModel> list = new List<TimeSpanModel>();
                list.Add(new TimeSpanModel("请选择时间段", TimeSpanOptions.NONE));
                list.Add(new TimeSpanModel("本月", TimeSpanOptions.BY));
                list.Add(new TimeSpanModel("上月", TimeSpanOptions.SY));
                list.Add(new TimeSpanModel("本季度", TimeSpanOptions.BJD));
                list.Add(new TimeSpanModel("上半年", TimeSpanOptions.SBN));
                list.Add(new TimeSpanModel("下半年", TimeSpanOptions.XBN));
                list.Add(new TimeSpanModel("今年", TimeSpanOptions.JN));
                list.Add(new TimeSpanModel("去年", TimeSpanOptions.QN));
                list.Add(new TimeSpanModel("自定义日期", TimeSpanOptions.ZDYRQ));
                list.Add(new TimeSpanModel("自定义月份", TimeSpanOptions.ZDYYF));
                list.Add(new TimeSpanModel("自定义季度", TimeSpanOptions.ZDYJD));
                list.Add(new TimeSpanModel("自定义年度", TimeSpanOptions.ZDYND));
                cb_timeSpan.ItemsSource = list;
                cb_timeSpan.DisplayMemberPath = "DisplayName";
                cb_timeSpan.SelectedValuePath = "Option";
                // Index 0 is set before the handler is attached, so this first selection computes
                // no range.
                cb_timeSpan.SelectedIndex = 0;
                cb_timeSpan.Width = CWidth;
                cb_timeSpan.Height = CHeight;
                cb_timeSpan.IsReadOnly = CIsReadonly;
                cb_timeSpan.IsEditable = CIsEditor;
                cb_timeSpan.SelectionChanged += new SelectionChangedEventHandler(cb_timeSpan_SelectionChanged);
                // The handler fires only when CSelectedIndex differs from 0. With the default of
                // 0, StartDate and EndDate keep their existing values until the user picks a
                // period.
                cb_timeSpan.SelectedIndex = CSelectedIndex;
            }
        }
        /// <summary>
        ///初始化年 
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitYear(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Fourteen years counting down from ServerDate's year: for year Y the items run Y,
                // Y-1 and so on down to Y-13, so index 0 is the current year.
                int listCount = 14;

                int curYear = ServerDate.Year;
                for (; listCount > 0; listCount--)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = curYear;
                    lb_list.Items.Add(item);
                    curYear = curYear - 1;
                }
                lb_list.Height = CHeight;
            }
        }
        /// <summary>
        /// 初始化季度
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitJD(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Items hold the quarter numbers 1 to 4 as ints. The quarter handlers parse them
                // back from their Content text.
                for (int jd = 1; jd <= 4; jd++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = jd;
                    lb_list.Items.Add(item);
                }
                lb_list.Height = CHeight;
            }
        }
        /// <summary>
        /// 初始化月份
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitMonth(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Items hold the months 1 to 12, so index i stands for month i+1.
                for (int month = 1; month <= 12; month++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = month;
                    lb_list.Items.Add(item);
                }
                lb_list.Height = CHeight;
            }
        }


        /// <summary>
        /// 改变时间段
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cb_timeSpan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The list is bound to TimeSpanModel items, so the selected item carries the option
            // enum.
            TimeSpanOptions select = ((sender as ComboBox).SelectedItem as TimeSpanModel).Option;
            SetDateTimeSpan(select);
        }
        /// <summary>
        /// 设置开始日期和结束日期
        /// </summary>
        /// <param name="Options"></param>
        private void SetDateTimeSpan(TimeSpanOptions Options)
        {
            // Every option starts by hiding all the custom panels, so switching away from a custom
            // option hides its inputs.
            MonthStackPanel.Visibility = Visibility.Collapsed;
            DateStackPanel.Visibility = Visibility.Collapsed;
            JDStackPanel.Visibility = Visibility.Collapsed;
            YearStackPanel.Visibility = Visibility.Collapsed;
            switch (Options)
            {
                case TimeSpanOptions.BY:
                    {
                        SetTimeSpanMonth(ServerDate.Year, ServerDate.Month);
                    } break;
                case TimeSpanOptions.SY:
                    {
                        // Last month rolls back across the year boundary. In January this gives
                        // December of the previous year; otherwise it gives the same year and the
                        // month before.
                        int Year = 0;
                        if (ServerDate.Month == 1)
                        {
                            Year = ServerDate.Year - 1;
                        }
                        else
                        {
                            Year = ServerDate.Year;
                        }
                        int Month = 0;
                        if (ServerDate.Month != 1)
                        {
                            Month = ServerDate.Month - 1;
                        }
                        else
                        {
                            Month = 12;
                        }
                        SetTimeSpanMonth(Year, Month);
                    } break;
                case TimeSpanOptions.BJD:
                    {
                        // Passing the current month lets SetTimeSpanByJD pick the quarter that
                        // contains it.
                        SetTimeSpanByJD(ServerDate.Year, ServerDate.Month);
                    } break;
                case TimeSpanOptions.SBN:
                    {
                        // A half year runs six months from its first day, less one day, so the
                        // first half ends on 30 June and the second half on 31 December.
                        StartDate = new DateTime(ServerDate.Year, 1, 1);
                        EndDate = StartDate.AddMonths(6).AddDays(-1);
                    } break;
                case TimeSpanOptions.XBN:
                    {
                        StartDate = new DateTime(ServerDate.Year, 7, 1);
                        EndDate = StartDate.AddMonths(6).AddDays(-1);
                    } break;
                case TimeSpanOptions.JN:
                    {
                        // A full year spans twelve months less one day; last year uses
                        // ServerDate's year minus one.
                        StartDate = new DateTime(ServerDate.Year, 1, 1);
                        EndDate = StartDate.AddMonths(12).AddDays(-1);
                    } break;
                case TimeSpanOptions.QN:
                    {
                        StartDate = new DateTime(ServerDate.Year - 1, 1, 1);
                        EndDate = StartDate.AddMonths(12).AddDays(-1);
                    } break;
                case TimeSpanOptions.ZDYRQ:
                    {
                        // Shows the date pickers, makes StartDate and EndDate follow them through
                        // the handlers, and takes their current values at once. Both pickers are
                        // expected to hold a date at this point.
                        DateStackPanel.Visibility = Visibility.Visible;
                        SDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(SDatePicker_SelectedDateChanged);
                        EDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(EDatePicker_SelectedDateChanged);
                        StartDate = SDatePicker.SelectedDate.Value;
                        EndDate = EDatePicker.SelectedDate.Value;

                    } break;
                case TimeSpanOptions.ZDYYF:
                    {
                        // The handlers are attached before the indices are set, so these
                        // assignments recompute the range. The final call then sets January of the
                        // newest year, which covers the case where both indices were already 0 and
                        // no event fired.
                        MonthStackPanel.Visibility = Visibility.Visible;
                        zdy_Year_Month_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Month_Y_SelectionChanged);
                        zdy_Year_Month_M.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Month_M_SelectionChanged);
                        zdy_Year_Month_Y.SelectedIndex = 0;
                        zdy_Year_Month_M.SelectedIndex = 0;
                        SetTimeSpanMonth(int.Parse(zdy_Year_Month_Y.Text), 1);
                    } break;
                case TimeSpanOptions.ZDYJD:
                    {
                        // Same pattern for quarters: the newest year and the first quarter are
                        // selected, and the final call sets that year's first quarter directly.
                        JDStackPanel.Visibility = Visibility.Visible;
                        zdy_Year_JD_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_JD_Y_SelectionChanged);
                        zdy_Year_JD_J.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_JD_J_SelectionChanged);
                        zdy_Year_JD_Y.SelectedIndex = 0;
                        zdy_Year_JD_J.SelectedIndex = 0;
                        SetTimeSpanByJD(int.Parse(zdy_Year_JD_Y.Text), 1);
                    } break;
                case TimeSpanOptions.ZDYND:
                    {
                        // Setting index 1 and then 0 guarantees a real change to index 0. The year
                        // handler therefore fires and sets the newest year's range even if 0 was
                        // already selected.
                        YearStackPanel.Visibility = Visibility.Visible;
                        zdy_Year_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Y_SelectionChanged);
                        zdy_Year_Y.SelectedIndex = 1;
                        zdy_Year_Y.SelectedIndex = 0;
                    } break;
                default:
                    {
                        // The no-selection entry, and any other unmatched value, resets both dates
                        // to the fixed value below.
                        StartDate = new DateTime(1900, 1, 1);
                        EndDate = new DateTime(1900, 1, 1);
                    } break;
            }
        }
        /// <summary>
        /// 当结束时间改变的时候触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared picker is ignored, so EndDate keeps its last value.
            if ((sender as DatePicker).SelectedDate.HasValue)
                EndDate = (sender as DatePicker).SelectedDate.Value;
        }

        /// <summary>
        /// 当开始时间改变的时候触发该事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void SDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared picker is ignored, so StartDate keeps its last value.
            if ((sender as DatePicker).SelectedDate.HasValue)
                StartDate = (sender as DatePicker).SelectedDate.Value;
        }

        /// <summary>
        /// 设置查询年月
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        private void SetTimeSpanMonth(int Year, int Month)
        {
            // The end date is the first day of the next month minus one day. February therefore
            // ends on the 28th or 29th, and December ends on the 31st.
            this.StartDate = new DateTime(Year, Month, 1);
            this.EndDate = StartDate.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// 设置查询年月
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        private void SetTimeSpanByJD(int Year, int Month)
        {
            // Month selects the quarter by range (1-3, 4-6, 7-9 or 10-12), and each quarter spans
            // three months from its first day, less one day. A month outside 1 to 12 leaves both
            // dates unchanged.
            if (Month >= 1 && Month <= 3)
            {
                StartDate = new DateTime(Year, 1, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 4 && Month <= 6)
            {
                StartDate = new DateTime(Year, 4, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 7 && Month <= 9)
            {
                StartDate = new DateTime(Year, 7, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 10 && Month <= 12)
            {
                StartDate = new DateTime(Year, 10, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
        }

        /// <summary>
        /// 当选择年度发生改变时触发方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdy_Year_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reads the newly selected item from AddedItems, so it expects a selection rather than
            // a cleared list. The range runs from that year's first day to the day before the next
            // year's first day.
            ComboBoxItem m_cbiYear = e.AddedItems[0] as ComboBoxItem;
            this.StartDate = new DateTime(int.Parse(m_cbiYear.Content.ToString()), 1, 1);
            EndDate = StartDate.AddYears(1).AddDays(-1);

        }

        private void zdy_Year_JD_J_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb_select = sender as ComboBox;
            // The year comes from the companion list, which must already have a selection. The
            // quarter number is then mapped to a month inside that quarter: 2 becomes 5, 3 becomes
            // 8, 4 becomes 11 and 1 stays 1, each landing in a range that SetTimeSpanByJD tests.
            int year = int.Parse((zdy_Year_JD_Y.SelectedItem as ComboBoxItem).Content.ToString());
            string jd = (cb_select.SelectedItem as ComboBoxItem).Content.ToString();
            switch (jd)
            {
                case "2": jd = "5"; break;
                case "3": jd = "8"; break;
                case "4": jd = "11"; break;
                case "1": break;
            }
            SetTimeSpanByJD(year, int.Parse(jd));
        }
        private void zdy_Year_JD_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb_select = sender as ComboBox;
            // Falls back to the first quarter when none is chosen yet. Quarter q times 3 gives
            // that quarter's last month; for example, quarter 2 becomes 6, which falls in 4-6.
            string j = "1";
            if (zdy_Year_JD_J.SelectedItem != null)
            {
                j = (zdy_Year_JD_J.SelectedItem as ComboBoxItem).Content.ToString();
            }
            int year = int.Parse((cb_select.SelectedItem as ComboBoxItem).Content.ToString());
            SetTimeSpanByJD(year, int.Parse(j) * 3);
        }

        private void zdy_Year_Month_M_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb_select = sender as ComboBox;


            // Pairs the chosen month with the year currently selected in the companion list, which
            // must already have a selection.
            int year = int.Parse((zdy_Year_Month_Y.SelectedItem as ComboBoxItem).Content.ToString());
            int month = int.Parse((cb_select.SelectedItem as ComboBoxItem).Content.ToString());
            SetTimeSpanMonth(year, month);
        }
        private void zdy_Year_Month_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox cb_select = sender as ComboBox;

            // Defaults to January when no month is chosen yet, as happens on the first selection
            // under the custom-month option.
            string m = "1";
            if (zdy_Year_Month_M.SelectedItem != null)
            {
                m = (zdy_Year_Month_M.SelectedItem as ComboBoxItem).Content.ToString();
            }
            int year = int.Parse((cb_select.SelectedItem as ComboBoxItem).Content.ToString());
            SetTimeSpanMonth(year, int.Parse(m));


        }
    }


}
