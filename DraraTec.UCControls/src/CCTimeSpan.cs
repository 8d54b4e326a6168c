/*
 * Lets the user pick a reporting period from a drop-down and exposes the resulting range as
 * StartDate and EndDate. OnApplyTemplate fetches the named template parts and copies CHeight,
 * CWidth, CIsEditor and CIsReadonly onto them. It fills the year, month and quarter lists counting
 * back from ServerDate, then fills the period list last in InitDate. Choosing a period runs
 * cb_timeSpan_SelectionChanged, which calls SetDateTimeSpan to hide the four custom panels and
 * either compute a fixed period's range or show one panel and hook its pickers or lists. Those
 * child handlers recompute the range through SetTimeSpanMonth, SetTimeSpanByJD or direct year
 * arithmetic when the user changes them.
 */
using System.Windows.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using DatePicker = System.Windows.Controls.DatePicker;

namespace DraraTec.UCControls
{
    /// <summary>
    /// Declares three of the template parts; OnApplyTemplate also fetches four panels and five
    /// custom lists by name and dereferences every one of them, so the template must contain all of
    /// these names.
    /// </summary>
    [TemplatePart(Name = "PART_StartPicker", Type = typeof(DatePicker))]
    [TemplatePart(Name = "PART_cbList", Type = typeof(ComboBox))]
    [TemplatePart(Name = "PART_EndPicker", Type = typeof(DatePicker))]
    public class CCTimeSpan : Control
    {
        /// <summary>
        /// 获取开始时间
        /// </summary>
        [Category("自定义属性"), Description("获取开始日期")]
        public DateTime StartDate
        {
            get { return ((DateTime)(GetValue(StartDateProperty))); }
            set { SetValue(StartDateProperty, value); }
        }
        /// <summary>
        /// Registered without metadata, so the default is DateTime.MinValue and there is no change
        /// callback; values are written by SetDateTimeSpan and by the picker and custom-list
        /// handlers.
        /// </summary>
        public static readonly DependencyProperty StartDateProperty =
            DependencyProperty.Register("StartDate", typeof(DateTime), typeof(CCTimeSpan));
        /// <summary>
        /// 获取结束时间
        /// </summary>
        [Category("自定义属性"), Description("获取结束日期")]
        public DateTime EndDate
        {
            get { return ((DateTime)(GetValue(EndDateProperty))); }
            set { SetValue(EndDateProperty, value); }
        }
        /// <summary>
        /// EndDate is the inclusive last day: the computed cases take the first day of the
        /// following period and subtract one day, e.g. April 1 plus three months is July 1, minus a
        /// day gives June 30.
        /// </summary>
        public static readonly DependencyProperty EndDateProperty =
            DependencyProperty.Register("EndDate", typeof(DateTime), typeof(CCTimeSpan));
        /// <summary>
        /// 服务器的时间
        /// </summary>
        [Category("自定义属性"), Description("设置服务器时间")]
        public DateTime ServerDate
        {
            get { return ((DateTime)(GetValue(ServerDateProperty))); }
            set { SetValue(ServerDateProperty, value); }
        }
        /// <summary>
        /// ServerDate is the reference today for every relative period and for the year lists; its
        /// registered default is DateTime.MinValue (year 1), which OnApplyTemplate replaces with
        /// the local clock.
        /// </summary>
        public static readonly DependencyProperty ServerDateProperty =
            DependencyProperty.Register("ServerDate", typeof(DateTime), typeof(CCTimeSpan));
        /// <summary>
        /// 获取或设置的控件高度
        /// </summary>
        [Category("自定义属性"), Description("控件高度")]
        public int CHeight
        {
            get { return ((int)(GetValue(CHeightProperty))); }
            set { SetValue(CHeightProperty, value); }
        }
        /// <summary>
        /// CHeight and CWidth default to 0 and are copied to the parts' Height and Width once, in
        /// OnApplyTemplate and InitDate; because no change callback is registered, setting them
        /// later does not resize the parts.
        /// </summary>
        public static readonly DependencyProperty CHeightProperty =
            DependencyProperty.Register("CHeight", typeof(int), typeof(CCTimeSpan));
        /// <summary>
        /// 获取或设置的控件宽度
        /// </summary>
        [Category("自定义属性"), Description("宽度")]
        public int CWidth
        {
            get { return ((int)(GetValue(CWidthProperty))); }
            set { SetValue(CWidthProperty, value); }
        }
        public static readonly DependencyProperty CWidthProperty =
            DependencyProperty.Register("CWidth", typeof(int), typeof(CCTimeSpan));
        /// <summary>
        /// 默认选择
        /// </summary>
        [Category("自定义属性"), Description("默认选择项")]
        public int CSelectedIndex
        {
            get { return ((int)(GetValue(SelectedIndexProperty))); }
            set { SetValue(SelectedIndexProperty, value); }
        }
        /// <summary>
        /// CSelectedIndex indexes the list built by InitDate: 0 is the placeholder, 1 to 7 are the
        /// fixed periods in list order, and 8 to 11 are the custom date, month, quarter and year
        /// modes.
        /// </summary>
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("CSelectedIndex", typeof(int), typeof(CCTimeSpan));
        /// <summary>
        /// 是否为只读
        /// </summary>
        [Category("自定义属性"), Description("是否为只读")]
        public bool CIsReadonly
        {
            get { return ((bool)(GetValue(CIsReadonlyProperty))); }
            set { SetValue(CIsReadonlyProperty, value); }
        }
        /// <summary>
        /// CIsReadonly and CIsEditor are applied once in OnApplyTemplate, to the period list and
        /// all five custom lists; later changes are not pushed to them.
        /// </summary>
        public static readonly DependencyProperty CIsReadonlyProperty =
            DependencyProperty.Register("CIsReadonly", typeof(bool), typeof(CCTimeSpan));
        /// <summary>
        /// 是否为编辑模式
        /// </summary>
        [Category("自定义属性"), Description("是否为编辑模式")]
        public bool CIsEditor
        {
            get { return ((bool)(GetValue(CIsEditorProperty))); }
            set { SetValue(CIsEditorProperty, value); }
        }
        public static readonly DependencyProperty CIsEditorProperty =
            DependencyProperty.Register("CIsEditor", typeof(bool), typeof(CCTimeSpan));

        static CCTimeSpan()
        {
            // Points the default style lookup at this type so the themed template, which must
            // supply the PART_ names read in OnApplyTemplate, is applied.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata
                (typeof(CCTimeSpan), new FrameworkPropertyMetadata(typeof(CCTimeSpan)));
        }

        #region "模板对象容器"
        /// <summary>
        /// Filled in OnApplyTemplate and then used by SetDateTimeSpan and the change handlers,
        /// which assume they are already set.
        /// </summary>
        private DatePicker SDatePicker { get; set; }
        private DatePicker EDatePicker { get; set; }
        /// <summary>
        /// DateStackPanel, MonthStackPanel, JDStackPanel and YearStackPanel host the custom date,
        /// month, quarter and year inputs; SetDateTimeSpan collapses all four and then makes at
        /// most one visible.
        /// </summary>
        private StackPanel DateStackPanel { get; set; }
        private StackPanel MonthStackPanel { get; set; }
        private StackPanel JDStackPanel { get; set; }
        private StackPanel YearStackPanel { get; set; }
        /// <summary>
        /// 年度下拉列表
        /// </summary>
        private ComboBox zdy_Year_Month_Y { get; set; }
        /// <summary>
        /// 月份下拉列表
        /// </summary>
        private ComboBox zdy_Year_Month_M { get; set; }
        /// <summary>
        /// 年度下拉列表
        /// </summary>
        private ComboBox zdy_Year_JD_Y { get; set; }
        /// <summary>
        /// 季度下拉列表
        /// </summary>
        private ComboBox zdy_Year_JD_J { get; set; }
        /// <summary>
        /// 年度下拉列表
        /// </summary>
        private ComboBox zdy_Year_Y { get; set; }
        #endregion

        /// <summary>
        /// Each part is cast with as, so if the template lacks one of these names the reference is
        /// null and the property access that follows throws.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // 读取服务器时间
            var t = ServerDate;
            // An unset ServerDate reads as year 1; any year up to 1900 is treated as unset and
            // replaced with DateTime.Now before InitYear reads its year.
            if (ServerDate.Year <= 1900)
            {
                ServerDate = DateTime.Now;
            }
            #region  初始化界面组件
            //月份组件
            MonthStackPanel = GetTemplateChild("PART_stakYF") as StackPanel;
            MonthStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            MonthStackPanel.Height = CHeight;
            //日期组件
            DateStackPanel = GetTemplateChild("PART_stackRQ") as StackPanel;
            DateStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            DateStackPanel.Height = CHeight;
            //季度组件
            JDStackPanel = GetTemplateChild("PART_stakJD") as StackPanel;
            JDStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            JDStackPanel.Height = CHeight;
            //年度组件
            YearStackPanel = GetTemplateChild("PART_stakND") as StackPanel;
            YearStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            YearStackPanel.Height = CHeight;
            SDatePicker = GetTemplateChild("PART_StartPicker") as DatePicker;
            // Both pickers start on today's date, so the custom-date mode has a value to copy into
            // StartDate and EndDate when it is first chosen.
            SDatePicker.SelectedDate = DateTime.Now;
            SDatePicker.Height = CHeight;
            EDatePicker = GetTemplateChild("PART_EndPicker") as DatePicker;
            EDatePicker.SelectedDate = DateTime.Now;
            EDatePicker.Height = CHeight;
            var cbList = GetTemplateChild("PART_cbList") as ComboBox;
            cbList.IsEditable = CIsEditor;
            cbList.IsReadOnly = CIsReadonly;
            #endregion

            #region "自定义年月"
            zdy_Year_Month_Y = GetTemplateChild("PART_listYear") as ComboBox;
            zdy_Year_Month_Y.IsEditable = CIsEditor;
            zdy_Year_Month_Y.IsReadOnly = CIsReadonly;
            // InitYear reads ServerDate, so it must run after the ServerDate fallback above.
            InitYear(zdy_Year_Month_Y);
            zdy_Year_Month_M = GetTemplateChild("PART_listMonth") as ComboBox;
            zdy_Year_Month_M.IsEditable = CIsEditor;
            zdy_Year_Month_M.IsReadOnly = CIsReadonly;
            InitMonth(zdy_Year_Month_M);
            #endregion

            #region "自动义季度"
            zdy_Year_JD_Y = GetTemplateChild("PART_listYear_JD") as ComboBox;
            zdy_Year_JD_Y.IsEditable = CIsEditor;
            zdy_Year_JD_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_JD_Y);
            zdy_Year_JD_J = GetTemplateChild("PART_listJD") as ComboBox;
            zdy_Year_JD_J.IsEditable = CIsEditor;
            zdy_Year_JD_J.IsReadOnly = CIsReadonly;
            // Quarter items hold the numbers 1 to 4 as content, and the quarter handlers parse
            // that text back into an int.
            InitJD(zdy_Year_JD_J);
            #endregion

            #region "年度"
            zdy_Year_Y = GetTemplateChild("PART_listYear_ND") as ComboBox;
            zdy_Year_Y.IsEditable = CIsEditor;
            zdy_Year_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_Y);
            #endregion

            // The panels, pickers and custom lists must be fetched before this call, because InitDate
            // can raise SelectionChanged, whose handler hides the panels and may read the pickers and lists.
            InitDate(cbList);//初始化时间周期
        }


        #region "事件函数"
        /// <summary>
        /// 初始化时间列表
        /// </summary>
        /// <param name="cb_timeSpan"></param>
        private void InitDate(ComboBox cb_timeSpan)
        {
            // A null combo box is skipped, which leaves the period list empty and attaches no
            // handler.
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
                // Rows are TimeSpanModel objects: DisplayMemberPath shows DisplayName, and
                // SelectedValuePath makes SelectedValue the TimeSpanOptions value.
                cb_timeSpan.ItemsSource = list;
                cb_timeSpan.DisplayMemberPath = "DisplayName";
                cb_timeSpan.SelectedValuePath = "Option";
                // Selecting index 0 before the handler is attached shows the placeholder without
                // running SetDateTimeSpan.
                cb_timeSpan.SelectedIndex = 0;
                cb_timeSpan.Width = CWidth;
                cb_timeSpan.Height = CHeight;
                cb_timeSpan.IsReadOnly = CIsReadonly;
                cb_timeSpan.IsEditable = CIsEditor;
                cb_timeSpan.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(cb_timeSpan_SelectionChanged);
                // Assigned after subscribing, so a non-zero CSelectedIndex raises SelectionChanged
                // and computes that period at once; with the default 0 the index does not change,
                // no event fires, and StartDate and EndDate keep their current values.
                cb_timeSpan.SelectedIndex = this.CSelectedIndex;
            }
        }
        /// <summary>
        /// 初始化年
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitYear(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Fourteen years are listed newest first: with ServerDate.Year = Y the items are
                // Y, Y-1, ... Y-13, so index 0, which the custom modes select by default, is the
                // server year.
                int int_size = 14;
                int year = ServerDate.Year; ;
                for (; int_size > 0; int_size--)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    // Content is a boxed int; the handlers read it back with ToString and
                    // int.Parse.
                    item.Content = year;
                    lb_list.Items.Add(item);
                    year--;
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
                for (int i = 1; i <= 4; i++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = i;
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
                // Months 1 to 12 in order, so an item's index is its month minus one.
                for (int i = 1; i <= 12; i++)
                {
                    ComboBoxItem item = new ComboBoxItem();
                    item.Content = i;
                    lb_list.Items.Add(item);
                }
                lb_list.Height = CHeight;
            }
        }
        /// <summary>
        /// 选择改变的时候
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void cb_timeSpan_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Reads the selected TimeSpanModel rather than SelectedValue, and the option it
            // carries decides the range.
            ComboBox cd = sender as ComboBox;
            TimeSpanOptions option;
            TimeSpanModel select = cd.SelectedItem as TimeSpanModel;
            option = select.Option;
            SetDateTimeSpan(option);
        }

        /// <summary>
        /// 设置时间年度
        /// </summary>
        /// <param name="Options"></param>
        private void SetDateTimeSpan(TimeSpanOptions Options)
        {
            // Every change first collapses all four custom panels, so switching away from a custom
            // mode hides its inputs; only the custom cases below show a panel again.
            MonthStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            DateStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            JDStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            YearStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            switch (Options)
            {
                case TimeSpanOptions.BY:
                    {
                        this.SetTimeSpanMonth(ServerDate.Year, ServerDate.Month);
                        break;
                    }
                case TimeSpanOptions.SY:
                    {
                        // Previous month wraps across the year boundary: January gives December of
                        // the prior year, and any other month gives the same year with month minus
                        // one, e.g. month 5 gives month 4.
                        var year = ServerDate.Month == 1 ? ServerDate.Year - 1 : ServerDate.Year;
                        var month = ServerDate.Month == 1 ? 12 : ServerDate.Month - 1;
                        this.SetTimeSpanMonth(year, month);
                        break;
                    }
                case TimeSpanOptions.BJD:
                    {
                        // Passes the current month, and SetTimeSpanByJD maps it to the quarter
                        // that contains it.
                        this.SetTimeSpanByJD(ServerDate.Year, ServerDate.Month);
                        break;
                    }
                case TimeSpanOptions.SBN:
                    {
                        // First half: January 1 plus six months is July 1, minus one day gives
                        // June 30.
                        this.StartDate = new DateTime(ServerDate.Year, 1, 1);
                        this.EndDate = this.StartDate.AddMonths(6).AddDays(-1);
                        break;
                    }
                case TimeSpanOptions.XBN:
                    {
                        // Second half: July 1 plus six months lands on January 1 of the next year,
                        // minus one day gives December 31.
                        this.StartDate = new DateTime(ServerDate.Year, 7, 1);
                        this.EndDate = this.StartDate.AddMonths(6).AddDays(-1);
                        break;
                    }
                case TimeSpanOptions.JN:
                    {
                        this.StartDate = new DateTime(ServerDate.Year, 1, 1);
                        this.EndDate = this.StartDate.AddMonths(12).AddDays(-1);
                        break;
                    }
                case TimeSpanOptions.QN:
                    {
                        // Last year is the same full-year span as above, moved back one year.
                        this.StartDate = new DateTime(ServerDate.Year - 1, 1, 1);
                        this.EndDate = this.StartDate.AddMonths(12).AddDays(-1);
                        break;
                    }
                case TimeSpanOptions.ZDYRQ:
                    {
                        DateStackPanel.Visibility = Visibility.Visible;
                        // The pickers are hooked only when this mode is chosen; from then on,
                        // picker edits write StartDate or EndDate directly.
                        SDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(SDatePicker_SelectedDateChanged);
                        EDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(EDatePicker_SelectedDateChanged);
                        // SelectedDate.Value needs a date in each picker; OnApplyTemplate preloads
                        // both with today, so the range starts as today to today.
                        StartDate = SDatePicker.SelectedDate.Value;
                        EndDate = EDatePicker.SelectedDate.Value;
                        break;
                    }
                case TimeSpanOptions.ZDYYF:
                    {
                        MonthStackPanel.Visibility = Visibility.Visible;
                        zdy_Year_Month_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Month_Y_SelectionChanged);
                        zdy_Year_Month_M.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Month_M_SelectionChanged);
                        // Selecting the year first raises the year handler while the month list
                        // may have no selection yet, which is why that handler falls back to month
                        // 1; setting index 0 on a list already at 0 raises nothing.
                        zdy_Year_Month_Y.SelectedIndex = 0;
                        zdy_Year_Month_M.SelectedIndex = 0;
                        // Called directly, with null event args that this handler never reads, so
                        // the range matches the current selections even when neither index
                        // changed.
                        zdy_Year_Month_M_SelectionChanged(zdy_Year_Month_M, null);
                        break;
                    }
                case TimeSpanOptions.ZDYJD:
                    {
                        JDStackPanel.Visibility = Visibility.Visible;
                        zdy_Year_JD_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_JD_Y_SelectionChanged);
                        zdy_Year_JD_J.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_JD_J_SelectionChanged);
                        // Same order as the month mode: the year handler falls back to quarter 1
                        // while no quarter is selected, and the direct call below recomputes from
                        // what both lists now hold.
                        zdy_Year_JD_Y.SelectedIndex = 0;
                        zdy_Year_JD_J.SelectedIndex = 0;
                        zdy_Year_JD_J_SelectionChanged(zdy_Year_JD_J, null);
                        break;
                    }
                case TimeSpanOptions.ZDYND:
                    {
                        YearStackPanel.Visibility = Visibility.Visible;
                        zdy_Year_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Y_SelectionChanged);
                        zdy_Year_Y.SelectedIndex = 0;
                        // The year handler needs e.AddedItems, so the range is computed here from
                        // the selected item instead, e.g. content Y gives January 1 to December 31
                        // of Y.
                        var ndItem = zdy_Year_Y.SelectedItem as ComboBoxItem;
                        this.StartDate = new DateTime(int.Parse(ndItem.Content.ToString()), 1, 1);
                        this.EndDate = this.StartDate.AddYears(1).AddDays(-1);
                        break;
                    }
                default:
                    {
                        // The placeholder row (NONE) and any other unmatched option set both ends
                        // to the fixed 1900-01-01 value.
                        this.StartDate = new DateTime(1900, 1, 1);
                        this.EndDate = new DateTime(1900, 1, 1);
                        break;
                    }
            }
        }

        void EDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            DatePicker pick = sender as DatePicker;
            // A cleared picker has no value, so the previous EndDate is kept.
            if (pick.SelectedDate.HasValue)
                this.EndDate = pick.SelectedDate.Value;
        }

        void SDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            DatePicker pick = sender as DatePicker;
            // Mirrors the end picker: only a non-null selection overwrites StartDate.
            if (pick.SelectedDate.HasValue)
                this.StartDate = pick.SelectedDate.Value;
        }

        /// <summary>
        /// 设置时间范围 月份
        /// </summary>
        /// <param name="Year">年</param>
        /// <param name="Month">月份</param>
        private void SetTimeSpanMonth(int Year, int Month)
        {
            // DateTime throws ArgumentOutOfRangeException for a month outside 1 to 12; e.g. for
            // February of a leap year, March 1 minus a day gives February 29.
            this.StartDate = new DateTime(Year, Month, 1);
            this.EndDate = this.StartDate.AddMonths(1).AddDays(-1);
        }
        /// <summary>
        /// 设置时间范围 季度
        /// </summary>
        /// <param name="Year">年</param>
        /// <param name="Month">月份</param>
        private void SetTimeSpanByJD(int Year, int Month)
        {
            // Any month maps to the first month of its quarter, e.g. month 5 gives April 1 to June
            // 30; a month outside 1 to 12 matches no branch and leaves both dates unchanged.
            if (Month >= 1 && Month <= 3)
            {
                this.StartDate = new DateTime(Year, 1, 1);
                this.EndDate = this.StartDate.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 4 && Month <= 6)
            {
                this.StartDate = new DateTime(Year, 4, 1);
                this.EndDate = this.StartDate.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 7 && Month <= 9)
            {
                this.StartDate = new DateTime(Year, 7, 1);
                this.EndDate = this.StartDate.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 10 && Month <= 12)
            {
                this.StartDate = new DateTime(Year, 10, 1);
                this.EndDate = this.StartDate.AddMonths(3).AddDays(-1);
            }
        }
        /// <summary>
        /// 自定义年度改变的时间范围
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdy_Year_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Deselection events carry no added item and are ignored, which keeps the last range.
            if (e.AddedItems.Count == 0)
                return;
            var item = e.AddedItems[0] as ComboBoxItem;
            // The content text is parsed as a year: Y gives January 1 of Y, and adding a year
            // minus a day gives December 31 of Y.
            this.StartDate = new DateTime(int.Parse(item.Content.ToString()), 1, 1);
            this.EndDate = this.StartDate.AddYears(1).AddDays(-1);
        }
        /// <summary>
        /// 自定义季度 季度
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdy_Year_JD_J_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combox = sender as ComboBox;
            // Requires a selected year; SetDateTimeSpan sets the year list before the quarter
            // list.
            var year = (zdy_Year_JD_Y.SelectedItem as ComboBoxItem).Content;
            var month = (combox.SelectedItem as ComboBoxItem).Content.ToString();
            // Turns quarter 1 to 4 into a month inside that quarter (1, 5, 8, 11), which
            // SetTimeSpanByJD moves to the quarter start, e.g. quarter 3 gives 8 and then July 1
            // to September 30; other text passes through unchanged.
            switch (month)
            {
                case "1": month = "1"; break;
                case "2": month = "5"; break;
                case "3": month = "8"; break;
                case "4": month = "11"; break;
            }
            SetTimeSpanByJD(int.Parse(year.ToString()), int.Parse(month));
        }

        /// <summary>
        /// 自定义季度 年份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdy_Year_JD_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combox = sender as ComboBox;
            // Assumes quarter 1 if none is chosen yet; quarter q becomes its first month (q - 1) *
            // 3 + 1, e.g. q = 4 gives 10, which is October 1 to December 31.
            string month = zdy_Year_JD_J.SelectedItem == null ? "1" : (zdy_Year_JD_J.SelectedItem as ComboBoxItem).Content.ToString();
            string year = (combox.SelectedItem as ComboBoxItem).Content.ToString();
            SetTimeSpanByJD(int.Parse(year), (int.Parse(month) - 1) * 3 + 1);
        }

        /// <summary>
        /// 自定义月份 月份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdy_Year_Month_M_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combox = sender as ComboBox;
            // Requires a selected year; month content is 1 to 12, so it goes straight to
            // SetTimeSpanMonth.
            var year = (zdy_Year_Month_Y.SelectedItem as ComboBoxItem).Content;
            var month = (combox.SelectedItem as ComboBoxItem).Content;
            SetTimeSpanMonth(int.Parse(year.ToString()), int.Parse(month.ToString()));
        }

        /// <summary>
        /// 自定义月份 年份
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdy_Year_Month_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combox = sender as ComboBox;
            // Falls back to January when the month list has no selection, as happens when
            // SetDateTimeSpan selects the year first.
            string month = zdy_Year_Month_M.SelectedItem == null ? "1" : (zdy_Year_Month_M.SelectedItem as ComboBoxItem).Content.ToString();
            string year = (combox.SelectedItem as ComboBoxItem).Content.ToString();
            SetTimeSpanMonth(int.Parse(year), int.Parse(month));
        }

        #endregion
    }
    /// <summary>
    /// 实体
    /// </summary>
    public class TimeSpanModel
    {
        /// <summary>
        /// Each instance is one row of the period list: DisplayName is the text shown, and Option
        /// is what cb_timeSpan_SelectionChanged reads to choose the range.
        /// </summary>
        public TimeSpanModel(string _DisplayName, TimeSpanOptions _option)
        {
            this.DisplayName = _DisplayName;
            this.Option = _option;
        }
        string _DisplayName;
        TimeSpanOptions _option;
        public string DisplayName { get; set; }
        public TimeSpanOptions Option { get; set; }
    }
}
