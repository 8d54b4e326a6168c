/*
 * A WPF templated control for choosing a date range, either from a preset period worked out
 * relative to ServerDate or from custom date, month, quarter or year selectors, with the result
 * held in the StartDate and EndDate dependency properties. OnApplyTemplate looks up the named
 * template parts, hides the four custom panels, fills the year, month and quarter lists, and
 * finally fills the main option list and attaches its SelectionChanged handler. Choosing an option
 * hides every panel and then either sets the range at once or shows one panel and attaches
 * handlers to its lists, whose later selections set the range. TimeSpanModel pairs each option's
 * display text with its TimeSpanOptions value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.ComponentModel;

using DatePicker = System.Windows.Controls.DatePicker;
namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 自定义日期控件
    /// </summary>
    [TemplatePart(Name = "PART_cbList", Type = typeof(ComboBox))] 
    [TemplatePart(Name = "PART_EndPicker", Type = typeof(DatePicker))]
    [TemplatePart(Name = "PART_StartPicker", Type = typeof(DatePicker))]
 
    public class CCTimeSpan : Control
    {
        /// <summary>
        /// Overrides the default style key so WPF looks for a style keyed by CCTimeSpan, for
        /// example in a theme dictionary; that style's template has to supply every PART_ element
        /// that OnApplyTemplate looks up by name.
        /// </summary>
        static CCTimeSpan()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCTimeSpan), new FrameworkPropertyMetadata(typeof(CCTimeSpan)));
        }

        #region 依赖属性
        /// <summary>
        /// 获取开始日期
        /// </summary>
        [Category("自定义属性"), 
        Description("获取开始日期")]
        public static readonly DependencyProperty StartDateProperty =
            DependencyProperty.Register("StartDate", typeof(DateTime), typeof(CCTimeSpan));
        /// <summary>
        /// 获取开始日期
        /// </summary>
        [Category("自定义属性"), 
        Description("获取开始日期")]
        public DateTime StartDate
        {
            get { return (DateTime)GetValue(StartDateProperty); }
            // Bindings and XAML call SetValue directly and skip this CLR setter, so the picker is
            // only synced when code assigns StartDate, as SetDateTimeSpan does. Before the
            // template is applied GetTemplateChild returns null and the sync is skipped;
            // OnApplyTemplate copies the value into the picker later.
            set { 
                SetValue(StartDateProperty, value);
                if (GetTemplateChild("PART_StartPicker") != null)
                {
                    (GetTemplateChild("PART_StartPicker") as DatePicker).SelectedDate = value;
                }
            }
        }
        /// <summary>
        /// 获取结束日期
        /// </summary>
        [Category("自定义属性"), 
        Description("获取结束日期")]
        public static readonly DependencyProperty EndDateProperty =
            DependencyProperty.Register("EndDate", typeof(DateTime), typeof(CCTimeSpan));
        /// <summary>
        /// 获取结束日期
        /// </summary>
        [Category("自定义属性"), 
        Description("获取结束日期")]
        public DateTime EndDate
        {
            get { return (DateTime)GetValue(EndDateProperty); }
            // Works like the StartDate setter. When the picker's own handler writes the value back
            // here, the picker already holds that date, so assigning it again is not a change and
            // raises no new SelectedDateChanged.
            set { 
                SetValue(EndDateProperty, value);
                if (GetTemplateChild("PART_EndPicker") != null)
                {
                    (GetTemplateChild("PART_EndPicker") as DatePicker).SelectedDate = value;
                }
            }
        }

        /// <summary>
        /// 设置服务器时间
        /// </summary>
        [Category("自定义属性"), 
        Description("设置服务器时间")]
        public static readonly DependencyProperty ServerDateProperty =
            DependencyProperty.Register("ServerDate", typeof(DateTime), typeof(CCTimeSpan));
        /// <summary>
        /// 设置服务器时间
        /// </summary>
        [Category("自定义属性"), 
        Description("设置服务器时间")]
        public DateTime ServerDate
        {
            // Reference date for every preset range and for the year lists. Its default is
            // DateTime.MinValue (year 1), which OnApplyTemplate replaces with DateTime.Now.
            // InitYear reads it only once, so it has to be set before the template is applied.
            get { return (DateTime)GetValue(ServerDateProperty); }
            set { SetValue(ServerDateProperty, value); }
        }
        /// <summary>
        /// 控件高度
        /// </summary>
        [Category("自定义属性"), 
        Description("控件高度")]
        public static readonly DependencyProperty CHeightProperty =
            DependencyProperty.Register("CHeight", typeof(int), typeof(CCTimeSpan));
        /// <summary>
        /// 控件高度
        /// </summary>
        [Category("自定义属性"), 
        Description("控件高度")]
        public int CHeight
        {
            // Read only in OnApplyTemplate and InitDate and applied as Height to the panels,
            // pickers and lists. Later changes are not pushed to them, and with the default of 0
            // those elements are given a height of 0.
            get { return (int)GetValue(CHeightProperty); }
            set { SetValue(CHeightProperty, value); }
        }
        /// <summary>
        /// 宽度
        /// </summary>
        [Category("自定义属性"), 
        Description("宽度")]
        public static readonly DependencyProperty CWidthProperty =
            DependencyProperty.Register("CWidth", typeof(int), typeof(CCTimeSpan));
        /// <summary>
        /// 宽度
        /// </summary>
        [Category("自定义属性"), 
        Description("宽度")]
        public int CWidth
        {
            // Applied only to the main option list, as its Width, in InitDate.
            get { return (int)GetValue(CWidthProperty); }
            set { SetValue(CWidthProperty, value); }
        }

        /// <summary>
        /// 默认选择项
        /// </summary>
        [Category("自定义属性"),
        Description("默认选择项")]
        public static readonly DependencyProperty SelectedIndexProperty =
            DependencyProperty.Register("CSelectedIndex", typeof(int), typeof(CCTimeSpan));
        /// <summary>
        /// 默认选择项
        /// </summary>
        [Category("自定义属性"),
        Description("默认选择项")]
        public int CSelectedIndex
        {
            // Index into the option list built by InitDate, applied after the SelectionChanged
            // handler is attached. With the default of 0 the index is already 0, so no
            // SelectionChanged is raised and StartDate and EndDate keep their current values.
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        /// <summary>
        /// 是否为只读
        /// </summary>
        [Category("自定义属性"),
        Description("是否为只读")]
        public static readonly DependencyProperty CIsReadonlyProperty =
            DependencyProperty.Register("CIsReadonly", typeof(bool), typeof(CCTimeSpan));
        /// <summary>
        /// 是否为只读
        /// </summary>
        [Category("自定义属性"),
        Description("是否为只读")]
        public bool CIsReadonly
        {
            // Copied to IsReadOnly on each combo box in OnApplyTemplate. In WPF IsReadOnly only
            // blocks typing when the box is also editable, which CIsEditor controls.
            get { return (bool)GetValue(CIsReadonlyProperty); }
            set { SetValue(CIsReadonlyProperty, value); }
        }



        /// <summary>
        /// 是否为编辑模式
        /// </summary>
        [Category("自定义属性"),
        Description("是否为编辑模式")]
        public static readonly DependencyProperty CIsEditorProperty =
           DependencyProperty.Register("CIsEditor", typeof(bool), typeof(CCTimeSpan));
        /// <summary>
        /// 是否为编辑模式
        /// </summary>
        [Category("自定义属性"),
        Description("是否为编辑模式")]
        public bool CIsEditor
        {
            // Copied to IsEditable on each combo box; it is read once, when the template is
            // applied.
            get { return (bool)GetValue(CIsEditorProperty); }
            set { SetValue(CIsEditorProperty, value); }
        }


        #endregion

        #region 自定义属性
        /// <summary>
        /// 开始时间对象
        /// </summary>
        private DatePicker SDatePicker { get; set; }

        /// <summary>
        /// 结束时间对象
        /// </summary>
        private DatePicker EDatePicker { get; set; }
        /// <summary>
        /// 时间选择面板
        /// </summary>
        private StackPanel DateStackPanel { get; set; }

        /// <summary>
        /// 月份选择面板
        /// </summary>
        private StackPanel MonthStackPanel { get; set; }
        /// <summary>
        /// 季度选择面板
        /// </summary>
        private StackPanel JDStackPanel { get; set; }
        /// <summary>
        /// 年份选择框
        /// </summary>
        private StackPanel YearStackPanel { get; set; }

        /// <summary>
        /// Lists for the custom month (year, month), custom quarter (year, quarter) and custom year
        /// selectors. Their items are ComboBoxItems holding int Content, which the handlers read
        /// back with Content.ToString and int.Parse.
        /// </summary>
        private ComboBox zdy_Year_Month_Y { get; set; }
        private ComboBox zdy_Year_Month_M { get; set; }
        private ComboBox zdy_Year_JD_Y { get; set; }
        private ComboBox zdy_Year_JD_J { get; set; }
        private ComboBox zdy_Year_Y { get; set; }
        #endregion

        /// <summary>
        /// 当模板已经应用时调用
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // An unset DateTime has year 1, so any year up to 1900 counts as unset and the local
            // clock is used instead. This has to run before InitYear builds the year lists from
            // ServerDate.
            if (ServerDate.Year <= 1900)
                ServerDate = DateTime.Now;
            // Each part is cast with as and used right away, so the template must contain every
            // named part with the matching type. Hidden keeps the panel's layout space, which
            // Collapsed would give up.
            MonthStackPanel = GetTemplateChild("PART_stakYF") as StackPanel;
            MonthStackPanel.Visibility = Visibility.Hidden;
            MonthStackPanel.Height = CHeight;
            DateStackPanel = GetTemplateChild("PART_stackRQ") as StackPanel;
            DateStackPanel.Visibility = Visibility.Hidden;
            DateStackPanel.Height = CHeight;
            JDStackPanel = GetTemplateChild("PART_stakJD") as StackPanel;
            JDStackPanel.Visibility = Visibility.Hidden;
            JDStackPanel.Height = CHeight;
            YearStackPanel = GetTemplateChild("PART_stakND") as StackPanel;
            YearStackPanel.Visibility = Visibility.Hidden;
            YearStackPanel.Height = CHeight;

            // The pickers are loaded from the current StartDate and EndDate because those setters
            // could not reach them before the template existed.
            SDatePicker = GetTemplateChild("PART_StartPicker") as DatePicker;
            SDatePicker.SelectedDate = StartDate;
            SDatePicker.Height = CHeight;
            EDatePicker = GetTemplateChild("PART_EndPicker") as DatePicker;
            EDatePicker.SelectedDate = EndDate;
            EDatePicker.Height = CHeight;

            // The main option list; InitDate fills it and attaches its handler at the end of this
            // method.
            ComboBox cb_timeSpan = GetTemplateChild("PART_cbList") as ComboBox;
            cb_timeSpan.IsEditable =CIsEditor;
            cb_timeSpan.IsReadOnly =CIsReadonly ;


            // Each list gets the editable and read-only flags and its items here, before any
            // handler is attached, so filling the lists runs no range logic.
            zdy_Year_Month_Y = GetTemplateChild("PART_listYear") as ComboBox;
            zdy_Year_Month_Y.IsEditable =CIsEditor;
            zdy_Year_Month_Y.IsReadOnly =CIsReadonly ;
            InitYear(zdy_Year_Month_Y);

            zdy_Year_Month_M = GetTemplateChild("PART_listMonth") as ComboBox;
            zdy_Year_Month_M.IsEditable = CIsEditor;
            zdy_Year_Month_M.IsReadOnly = CIsReadonly;
            InitMonth(zdy_Year_Month_M);

            zdy_Year_JD_Y = GetTemplateChild("PART_listYear_JD") as ComboBox;
            zdy_Year_JD_Y.IsEditable = CIsEditor;
            zdy_Year_JD_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_JD_Y);

            zdy_Year_JD_J = GetTemplateChild("PART_listJD") as ComboBox;
            zdy_Year_JD_J.IsEditable = CIsEditor;
            zdy_Year_JD_J.IsReadOnly = CIsReadonly;
            InitJD(zdy_Year_JD_J);

            zdy_Year_Y = GetTemplateChild("PART_listYear_ND") as ComboBox;
            zdy_Year_Y.IsEditable = CIsEditor;
            zdy_Year_Y.IsReadOnly = CIsReadonly;
            InitYear(zdy_Year_Y);
            // The panels, pickers and custom lists must already be fetched at this point. InitDate can
            // raise SelectionChanged, and its handler hides the panels and may read the pickers and lists.
            InitDate(cb_timeSpan);
        }

        /// <summary>
        /// 初始化日期选择
        /// </summary>
        /// <param name="cb_timeSpan"></param>
        private void InitDate(ComboBox cb_timeSpan)
        {
            if (cb_timeSpan != null)
            {
                // The order of these entries fixes the meaning of CSelectedIndex: 0 is the
                // placeholder NONE entry, 1 is this month, and 11 is the custom year.
                List<TimeSpanModel> models = new List<TimeSpanModel>();
                models.Add(new TimeSpanModel("请选择时间段", TimeSpanOptions.NONE));
                models.Add(new TimeSpanModel("本月", TimeSpanOptions.BY));
                models.Add(new TimeSpanModel("上月", TimeSpanOptions.SY));
                models.Add(new TimeSpanModel("本季度", TimeSpanOptions.BJD));
                models.Add(new TimeSpanModel("上半年", TimeSpanOptions.SBN));
                models.Add(new TimeSpanModel("下半年", TimeSpanOptions.XBN));
                models.Add(new TimeSpanModel("今年", TimeSpanOptions.JN));
                models.Add(new TimeSpanModel("去年", TimeSpanOptions.QN));
                models.Add(new TimeSpanModel("自定义日期", TimeSpanOptions.ZDYRQ));
                models.Add(new TimeSpanModel("自定义月份", TimeSpanOptions.ZDYYF));
                models.Add(new TimeSpanModel("自定义季度", TimeSpanOptions.ZDYJD));
                models.Add(new TimeSpanModel("自定义年度", TimeSpanOptions.ZDYND));
                // DisplayMemberPath shows DisplayName, and SelectedValuePath makes SelectedValue
                // return the entry's TimeSpanOptions value.
                cb_timeSpan.ItemsSource = models;
                cb_timeSpan.DisplayMemberPath = "DisplayName";
                cb_timeSpan.SelectedValuePath = "Option";
                // Index 0 is selected before the handler is attached, so this first selection does
                // not run SetDateTimeSpan.
                cb_timeSpan.SelectedIndex = 0;
                cb_timeSpan.Width = CWidth;
                cb_timeSpan.Height = CHeight;
                cb_timeSpan.IsReadOnly = CIsReadonly;
                cb_timeSpan.IsEditable = CIsEditor;
                // The handler is attached before CSelectedIndex is applied, so a non-zero index
                // runs SetDateTimeSpan at once. For example, 1 selects this month and sets the
                // range to the month that holds ServerDate.
                cb_timeSpan.SelectionChanged += new SelectionChangedEventHandler(cb_timeSpan_SelectionChanged);
                cb_timeSpan.SelectedIndex = CSelectedIndex;
            }
        }
        /// <summary>
        /// 初始化年份列表
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitYear(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Adds 14 years counting down from ServerDate's year, e.g. 2024 gives 2024 to
                // 2011. Index 0 is the newest year, which SetDateTimeSpan relies on when it
                // selects index 0.
                int Count = 14;
                int CurrentYear = ServerDate.Year;
                for (; Count > 0; Count--)
                {
                    ComboBoxItem li = new ComboBoxItem();
                    li.Content = CurrentYear;
                    lb_list.Items.Add(li);
                    CurrentYear--;
                }
                lb_list.Height = CHeight;
            }
        }
        /// <summary>
        /// 初始化季度列表
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitJD(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Quarters 1 to 4, so index i holds quarter i + 1.
                for (int Count = 1; Count <= 4; Count++)
                {
                    ComboBoxItem li = new ComboBoxItem();
                    li.Content = Count;
                    lb_list.Items.Add(li);
                }
                lb_list.Height = CHeight;
            }
        }
        /// <summary>
        /// 初始化月份列表
        /// </summary>
        /// <param name="lb_list"></param>
        private void InitMonth(ComboBox lb_list)
        {
            if (lb_list != null)
            {
                // Months 1 to 12, so index i holds month i + 1.
                for (int Count = 1; Count <= 12; Count++)
                {
                    ComboBoxItem li = new ComboBoxItem();
                    li.Content = Count;
                    lb_list.Items.Add(li);
                }
                lb_list.Height = CHeight;
            }
        }


        #region 事件
        /// <summary>
        /// 选中值改变时 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_timeSpan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // SelectedItem is expected to be a TimeSpanModel, which holds because ItemsSource is
            // the list built in InitDate.
            TimeSpanOptions option = (combo.SelectedItem as TimeSpanModel).Option;
            SetDateTimeSpan(option);
        }
        /// <summary>
        /// 根据选中的值 显示隐藏控件  
        /// </summary>
        /// <param name="Options"></param>
        private void SetDateTimeSpan(TimeSpanOptions Options)
        {
            // Every panel is hidden first, so after the switch at most the panel for the chosen
            // custom option is visible. Each case sets StartDate before EndDate, because EndDate
            // is worked out from the StartDate just stored.
            MonthStackPanel.Visibility = Visibility.Hidden;
            DateStackPanel.Visibility = Visibility.Hidden;
            JDStackPanel.Visibility = Visibility.Hidden;
            YearStackPanel.Visibility = Visibility.Hidden;
            int year;
            int month;
            switch (Options)
            {
                // This month: ServerDate 2024-05-17 gives 2024-05-01 to 2024-05-31.
                case TimeSpanOptions.BY: year = ServerDate.Year; SetTimeSpanMonth(year, ServerDate.Month); break;
                // Last month wraps January to December of the year before: ServerDate 2024-01-10
                // gives year 2023 and month 12, so 2023-12-01 to 2023-12-31.
                case TimeSpanOptions.SY: year = ServerDate.Month == 1 ? ServerDate.Year - 1 : ServerDate.Year; month = ServerDate.Month == 1 ? 12 : ServerDate.Month - 1; SetTimeSpanMonth(year, month); break;
                // This quarter: SetTimeSpanByJD takes the month and finds its quarter, so May 2024
                // gives 2024-04-01 to 2024-06-30.
                case TimeSpanOptions.BJD: year = ServerDate.Year; SetTimeSpanByJD(year, ServerDate.Month); break;
                // Half and whole years are built as start plus 6 or 12 months minus one day: 1
                // January gives 30 June, 1 July gives 31 December, and the year before gives its
                // own 1 January to 31 December.
                case TimeSpanOptions.SBN: StartDate = new DateTime(ServerDate.Year, 1, 1); EndDate = StartDate.AddMonths(6).AddDays(-1); break;
                case TimeSpanOptions.XBN: StartDate = new DateTime(ServerDate.Year, 7, 1); EndDate = StartDate.AddMonths(6).AddDays(-1); break;
                case TimeSpanOptions.JN: StartDate = new DateTime(ServerDate.Year, 1, 1); EndDate = StartDate.AddMonths(12).AddDays(-1); break;
                case TimeSpanOptions.QN: StartDate = new DateTime(ServerDate.Year - 1, 1, 1); EndDate = StartDate.AddMonths(12).AddDays(-1); break;
                // Shows the date pickers, attaches their change handlers and copies their current
                // dates into the range. The pickers need to hold a date here, because .Value on an
                // empty DateTime? throws InvalidOperationException.
                case TimeSpanOptions.ZDYRQ: DateStackPanel.Visibility = Visibility.Visible; SDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(SDatePicker_SelectedDateChanged); EDatePicker.SelectedDateChanged += new EventHandler<SelectionChangedEventArgs>(EDatePicker_SelectedDateChanged); StartDate = SDatePicker.SelectedDate.Value; EndDate = EDatePicker.SelectedDate.Value; break;
                // Selecting index 0 in the year list and then the month list runs their handlers
                // with the newest year and month 1. The explicit SetTimeSpanMonth call sets that
                // range even when both indexes were already 0 and nothing was raised. For 2024
                // that is 2024-01-01 to 2024-01-31.
                case TimeSpanOptions.ZDYYF: MonthStackPanel.Visibility = Visibility.Visible; zdy_Year_Month_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Month_Y_SelectionChanged); zdy_Year_Month_M.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Month_M_SelectionChanged); zdy_Year_Month_Y.SelectedIndex = 0; zdy_Year_Month_M.SelectedIndex = 0; SetTimeSpanMonth(int.Parse(zdy_Year_Month_Y.Text), 1); break;
                // Works like the custom month case with quarter 1 of the newest year: 2024 gives
                // 2024-01-01 to 2024-03-31.
                case TimeSpanOptions.ZDYJD: JDStackPanel.Visibility = Visibility.Visible; zdy_Year_JD_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_JD_Y_SelectionChanged); zdy_Year_JD_J.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_JD_J_SelectionChanged); zdy_Year_JD_Y.SelectedIndex = 0; zdy_Year_JD_J.SelectedIndex = 0; SetTimeSpanByJD(int.Parse(zdy_Year_JD_Y.Text), 1); break;
                // Selecting index 1 and then 0 makes the last change land on index 0 even when it
                // was already selected, so zdy_Year_Y_SelectionChanged always runs for the newest
                // year, e.g. 2024-01-01 to 2024-12-31.
                case TimeSpanOptions.ZDYND: YearStackPanel.Visibility = Visibility.Visible; zdy_Year_Y.SelectionChanged += new SelectionChangedEventHandler(zdy_Year_Y_SelectionChanged); zdy_Year_Y.SelectedIndex = 1; zdy_Year_Y.SelectedIndex = 0; break;
                // The placeholder entry and any value not listed set both dates to 1 January 1900.
                default: StartDate = new DateTime(1900, 1, 1); EndDate = new DateTime(1900, 1, 1); break;
            }
        }

        private void EDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared picker leaves EndDate as it was; only an actual date is copied.
            if ((sender as DatePicker).SelectedDate.HasValue)
                EndDate = (sender as DatePicker).SelectedDate.Value;
        }

        private void SDatePicker_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same as the end picker handler, but for StartDate.
            if ((sender as DatePicker).SelectedDate.HasValue)
                StartDate = (sender as DatePicker).SelectedDate.Value;
        }
        /// <summary>
        /// 根据月份和年份设置可选日期范围
        /// </summary>
        /// <param name="Year">年份</param>
        /// <param name="Month">月份</param>
        private void SetTimeSpanMonth(int Year, int Month)
        {
            // First to last day of the month: February 2024 gives 2024-02-01, plus one month is
            // 2024-03-01, minus one day is 2024-02-29. A Month outside 1 to 12 makes the DateTime
            // constructor throw ArgumentOutOfRangeException.
            StartDate = new DateTime(Year, Month, 1);
            EndDate = StartDate.AddMonths(1).AddDays(-1);
        }
        /// <summary>
        ///  根据月份和年份设置可选日期范围
        /// </summary>
        /// <param name="Year">年份</param>
        /// <param name="Month">月份</param>
        private void SetTimeSpanByJD(int Year, int Month)
        {

            // The month picks the quarter that holds it, e.g. 8 gives 2024-07-01 to 2024-09-30. A
            // month outside 1 to 12 matches no branch and leaves both dates unchanged.
            if (Month >= 1 && Month <= 3)
            {
                StartDate = new DateTime(Year, 1, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
            if (Month >= 4 && Month <= 6)
            {
                StartDate = new DateTime(Year, 4, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
            if (Month >= 7 && Month <= 9)
            {
                StartDate = new DateTime(Year, 7, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
            if (Month >= 10 && Month <= 12)
            {
                StartDate = new DateTime(Year, 10, 1);
                EndDate = StartDate.AddMonths(3).AddDays(-1);
            }
        }
        /// <summary>
        /// 年下拉列表选中值改变时 事件 设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdy_Year_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // AddedItems is empty when the selection is cleared.
            if (e.AddedItems.Count == 0)
                return;
            // Content holds an int year, so it is round-tripped through a string: 2020 gives
            // 2020-01-01 to 2020-12-31.
            ComboBoxItem item = e.AddedItems[0] as ComboBoxItem;
            StartDate = new DateTime(int.Parse(item.Content.ToString()), 1, 1);
            EndDate = StartDate.AddYears(1).AddDays(-1);
        }
        /// <summary>
        ///  季度下拉列表值改变 事件 设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zdy_Year_JD_J_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            ComboBox combo = sender as ComboBox;
            // The year list needs a selection here. In the custom quarter case its index is set
            // before the quarter list's, so it has one.
            string year = ((zdy_Year_JD_Y.SelectedItem as ComboBoxItem).Content.ToString());
            string jd = (combo.SelectedItem as ComboBoxItem).Content.ToString();
            // Turns the quarter number into a month inside that quarter, the middle one (1→2, 2→5,
            // 3→8, 4→11), because SetTimeSpanByJD takes a month.
            switch (jd)
            {
                case "1":
                    jd = "2"; break;
                case "2":
                    jd = "5"; break;
                case "3":
                    jd = "8"; break;
                case "4":
                    jd = "11"; break;
            }
            SetTimeSpanByJD(int.Parse(year), int.Parse(jd));
        }
        /// <summary>
        /// 年下拉列表值改变 事件 设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdy_Year_JD_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            string jd;
            // When no quarter is selected yet, as on the first custom quarter selection where the
            // year index is set first, quarter 1 is used.
            if (zdy_Year_JD_J.SelectedItem == null)
                jd = "1";
            else
               jd = (zdy_Year_JD_J.SelectedItem as ComboBoxItem).Content.ToString();

            string year = (combo.SelectedItem as ComboBoxItem).Content.ToString();

            // The quarter times 3 gives that quarter's last month, which SetTimeSpanByJD maps back
            // to the quarter: quarter 2 gives 6, so April 1 to June 30.
            SetTimeSpanByJD(int.Parse(year), int.Parse(jd) * 3);
        }

        /// <summary>
        /// 月份下拉值改变 事件 设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdy_Year_Month_M_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            // Reads the year from the year list, which has a selection because the custom month
            // case sets its index before the month list's.
            string year = ((zdy_Year_Month_Y.SelectedItem as ComboBoxItem).Content.ToString());
            string month = (combo.SelectedItem as ComboBoxItem).Content.ToString();
            SetTimeSpanMonth(int.Parse(year), int.Parse(month));
        }
        /// <summary>
        /// 年下拉列表值改变 事件 设置值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void zdy_Year_Month_Y_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            string month ;
            // When no month is selected yet, as on the first custom month selection where the year
            // index is set first, month 1 is used.
            if (zdy_Year_Month_M.SelectedItem == null)
                month = "1";
            else
               month = (zdy_Year_Month_M.SelectedItem as ComboBoxItem).Content.ToString();

            string year = (combo.SelectedItem as ComboBoxItem).Content.ToString();

            SetTimeSpanMonth(int.Parse(year), int.Parse(month));
        }
        #endregion
    }

    #region 自定义模型类
    /// <summary>
    /// Item type of the main option list: InitDate displays DisplayName, and the SelectionChanged
    /// handler reads Option to choose the range.
    /// </summary>
    public class TimeSpanModel
    {
        public TimeSpanModel(string _DisplayName, TimeSpanOptions _option)
        {
            DisplayName = _DisplayName;
            Option = _option;
        }
        public string DisplayName { get; set; }

        public TimeSpanOptions Option { get; set; }
    }
    #endregion
}
