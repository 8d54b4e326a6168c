/*
 * A WPF date-range picker: a templated control whose combo box, named cbb, holds two date pickers
 * and a list of preset labels. Picking a label runs SetDateTime, which turns the label into
 * StartDate and EndDate, using ServerDate as today. The CLR setters then copy each value into the
 * dp_start or dp_end picker. Each change of either date calls the DateChanged delegate, if one is
 * set, but only once the load step has set HasLoaded. Changing DropDownOpen clears the combo
 * selection under the OpenDropDown guard, so the clearing is not treated as a pick.
 */
using System;
using System.Windows;
using System.Windows.Controls;




namespace IMSsjcClient.PubControls
{
    public class CCTimeSpan : Control
    {
        #region 私有变量

        /// <summary>
        /// Set by CCTimeSpan_Loaded, and only on the branch where the start picker is still empty.
        /// Until then DateChangedEvent stays silent, so dates preset from CSelectedIndex during
        /// loading raise no DateChanged.
        /// </summary>
        bool HasLoaded;
        /// <summary>
        /// While true, CCTimeSpan_SelectionChanged ignores the combo's SelectionChanged.
        /// SetSelectedIndex holds it true only around its own index reset.
        /// </summary>
        bool OpenDropDown = false;//方法内调用设置时间段时，不需要更改,所以跳过
        #endregion

        #region 私有方法

        //判断倍拟态是点击下拉菜单或自动绑定赋值
        private static void DropDownChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as CCTimeSpan).SetSelectedIndex();
        }

        /// <summary>
        /// 清除下拉选择
        /// </summary>
        private void SetSelectedIndex()
        {
            // Raise the guard first: setting SelectedIndex to -1 fires SelectionChanged, and a
            // deselect carries no added item for the handler to read.
            OpenDropDown = true;
            (Template.FindName("cbb", this) as ComboBox).SelectedIndex = -1;
            // Lowered again so that later picks by the user are handled.
            OpenDropDown = false;
        }
        #endregion

        #region 依赖属性

        /// <summary>
        /// 标识 DropDownOpen
        /// </summary>
        static readonly DependencyProperty DropDownOpenProperty = DependencyProperty.Register("DropDownOpen", typeof(bool), typeof(CCTimeSpan), new PropertyMetadata(false, new PropertyChangedCallback(DropDownChanged)));


        /// <summary>
        /// 属性值发生改变则触发
        /// </summary>
        public DateChangedDelegate DateChanged { get; set; }


        /// <summary>
        /// 获取下拉菜单状态
        /// </summary>
        public bool DropDownOpen
        {
            get { return (bool)(GetValue(DropDownOpenProperty)); }
            set { SetValue(DropDownOpenProperty, value); }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [System.ComponentModel.Category("自定义属性"), System.ComponentModel.Description("获取开始日期")]
        public static readonly DependencyProperty StartDateProperty = DependencyProperty.Register("StartDate", typeof(DateTime?), typeof(CCTimeSpan), new PropertyMetadata(null, new PropertyChangedCallback(DateChangedEvent)));

        //结束日期
        [System.ComponentModel.Category("自定义属性"), System.ComponentModel.Description("获取结束日期")]
        public static readonly DependencyProperty EndDateProperty = DependencyProperty.Register("EndDate", typeof(DateTime?), typeof(CCTimeSpan), new PropertyMetadata(null, new PropertyChangedCallback(DateChangedEvent)));

        /// <summary>
        /// 服务器时间
        /// </summary>
        [System.ComponentModel.Category("自定义属性"), System.ComponentModel.Description("设置服务器时间")]
        public static readonly DependencyProperty ServerDateProperty = DependencyProperty.Register("ServerDate", typeof(DateTime), typeof(CCTimeSpan));


        #endregion

        #region 依赖构造函数



        #region 嵌入代理

        /// <summary>
        /// 代理
        /// </summary>
        public delegate void DateChangedDelegate();

        #endregion

        #region 依赖属性


        static CCTimeSpan()
        {
            // Points the default style key at this type, so the control's look and its cbb,
            // dp_start and dp_end parts come from the style keyed on CCTimeSpan.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CCTimeSpan), new FrameworkPropertyMetadata(typeof(CCTimeSpan)));

        }
        #endregion





        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CCTimeSpan_Loaded(object sender, RoutedEventArgs e)
        {
            if (!HasLoaded)
            {
                // The date pickers sit in the combo box's own template, so they are looked up from
                // cbb rather than from this control.
                var cbb = Template.FindName("cbb", this) as ComboBox;
                var dp_start = cbb.Template.FindName("dp_start", cbb) as System.Windows.Controls.DatePicker;
                var dp_end = cbb.Template.FindName("dp_end", cbb) as System.Windows.Controls.DatePicker;
                // Only a load that finds the start picker empty applies the preset and marks the
                // control loaded. Otherwise HasLoaded stays false until a later Loaded finds it
                // empty, and DateChanged is not raised.
                if (dp_start.SelectedDate == null)
                {
                    // A CSelectedIndex of 0 or more selects that preset. The resulting
                    // SelectionChanged runs SetDateTime and fills both dates while HasLoaded is
                    // still false, so no DateChanged goes out for them.
                    if (CSelectedIndex > -1)
                    {
                        (Template.FindName("cbb", this) as ComboBox).SelectedIndex = CSelectedIndex;
                    }
                    var type = dp_start.GetType();
                    // DatePicker exposes no public handle on its inner text box, so its non-public
                    // instance field _textBox is read by reflection. The same FieldInfo serves
                    // both pickers because they share the type.
                    var f = type.GetField("_textBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    var d = f.GetValue(dp_start) as System.Windows.Controls.Primitives.DatePickerTextBox;

                    // The cast yields null when the field holds nothing or another type, and that
                    // picker is then left as it is.
                    if (d != null)
                    {
                        d.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        d.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    }
                    d = f.GetValue(dp_end) as System.Windows.Controls.Primitives.DatePickerTextBox;
                    if (d != null)
                    {
                        d.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                        d.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    }
                    HasLoaded = true;
                }
            }
        }

        /// <summary>
        /// 开始日期
        /// </summary>
        [System.ComponentModel.Category("自定义属性"), System.ComponentModel.Description("获取开始日期")]
        public DateTime? StartDate
        {
            get
            {
                return (DateTime?)GetValue(StartDateProperty);
            }
            set
            {
                // SetValue comes first so DateChangedEvent runs, then the value is mirrored into
                // dp_start once the template is applied. Bindings set the property through
                // SetValue directly, so this mirroring happens only for assignments in code, such
                // as SetDateTime's.
                SetValue(StartDateProperty, value);
                if (GetTemplateChild("dp_start") != null)
                {
                    (GetTemplateChild("dp_start") as System.Windows.Controls.DatePicker).SelectedDate = value;
                }
            }
        }


        /// <summary>
        /// 属性发生变化则触发
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void DateChangedEvent(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            CCTimeSpan cc = d as CCTimeSpan;
            // WPF calls this only when the value really differs, so assigning the same date again
            // raises nothing. SetDateTime assigns StartDate before EndDate, so a listener may be
            // called twice per pick, and the first call still sees the old end date.
            if (cc.DateChanged != null && cc.HasLoaded)
                cc.DateChanged();
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        [System.ComponentModel.Category("自定义属性"), System.ComponentModel.Description("获取结束日期")]
        public DateTime? EndDate
        {
            get
            {
                return (DateTime?)GetValue(EndDateProperty);
            }
            set
            {
                // Same order as StartDate: store the value, which may raise DateChanged, then copy
                // it into dp_end.
                SetValue(EndDateProperty, value);
                if (GetTemplateChild("dp_end") != null)
                {
                    (GetTemplateChild("dp_end") as System.Windows.Controls.DatePicker).SelectedDate = value;
                }
            }
        }

        /// <summary>
        /// 服务器时间
        /// </summary>
        [System.ComponentModel.Category("自定义属性"), System.ComponentModel.Description("设置服务器时间")]
        public DateTime ServerDate
        {
            get
            {
                return (DateTime)GetValue(ServerDateProperty);
            }
            set
            {
                SetValue(ServerDateProperty, value);
            }
        }
        #endregion
        #region 属性
        /// <summary>
        /// 设置时间下拉类型
        /// </summary>
        public int CSelectedIndex { get; set; }
        #endregion
        #region 重写
        /// <summary>
        /// 获取模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            (Template.FindName("cbb", this) as ComboBox).SelectionChanged += new SelectionChangedEventHandler(CCTimeSpan_SelectionChanged);
            // An unset ServerDate holds DateTime's default of year 1, which is at or below 1900,
            // so it is replaced by the local clock. A year after 1900 set by the caller is kept.
            if (ServerDate == null || ServerDate.Year <= 1900)
            {
                ServerDate = DateTime.Now;
            }

        }
        #endregion
        #region 事件
        /// <summary>
        /// 选择改变触发事件
        /// </summary>
        void CCTimeSpan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips changes raised by SetSelectedIndex. Otherwise the newly picked item's text,
            // not its index, chooses the preset.
            if (!OpenDropDown)
            {
                // Expects each item to be a ComboBoxItem whose Content is one of the labels
                // SetDateTime switches on.
                SetDateTime((e.AddedItems[0] as ComboBoxItem).Content.ToString());
            }
        }
        #endregion

        private void SetDateTime(string option)
        {
            // Matches the item text exactly. Each branch assigns StartDate and then EndDate, which
            // also pushes both into the pickers.
            switch (option)
            {
                case "本月":
                    SetTimeSpanMonth(ServerDate.Year, ServerDate.Month);
                    break;
                case "上月":
                    // The previous month wraps the year: with ServerDate in January, the year
                    // drops by one and the month becomes 12. In any other month only the month
                    // drops by one.
                    var year = ServerDate.Month != 1 ? ServerDate.Year : ServerDate.Year - 1; var month = ServerDate.Month != 1 ? ServerDate.Month - 1 : 12;
                    SetTimeSpanMonth(year, month);
                    break;
                case "上半年":
                    StartDate = new DateTime(ServerDate.Year, 1, 1);
                    // A half year ends six months after its start minus one day, e.g. 1 January
                    // gives 30 June, and for the second half 1 July gives 31 December.
                    EndDate = StartDate.Value.AddMonths(6).AddDays(-1);
                    break;
                case "下半年":
                    StartDate = new DateTime(ServerDate.Year, 7, 1);
                    EndDate = StartDate.Value.AddMonths(6).AddDays(-1);
                    break;
                case "今年":
                    StartDate = new DateTime(ServerDate.Year, 1, 1);
                    EndDate = StartDate.Value.AddMonths(12).AddDays(-1);
                    break;
                case "去年":
                    StartDate = new DateTime(ServerDate.Year - 1, 1, 1);
                    EndDate = StartDate.Value.AddMonths(12).AddDays(-1);
                    break;
                case "本季度":
                    // The current quarter is chosen from ServerDate's month, e.g. month 8 gives 1
                    // July to 30 September.
                    SetTimeSpanByJD(ServerDate.Year, ServerDate.Month);
                    break;
                case "一季度":
                    // Named quarters keep the year of the range already shown; see SetJd.
                    SetJd(1);
                    break;
                case "二季度":
                    SetJd(2);
                    break;
                case "三季度":
                    SetJd(3);
                    break;
                case "四季度":
                    SetJd(4);
                    break;
                case "全部置空":
                    // Clears both dates, and the pickers receive null too.
                    StartDate = null;
                    EndDate = null;
                    break;
                default:
                    // Any label not listed above sets both dates to 1 January 1900 rather than
                    // leaving them unchanged.
                    StartDate = new DateTime(1900, 1, 1);
                    EndDate = new DateTime(1900, 1, 1);
                    break;

            }
        }
        /// <summary>
        /// 设置季度
        /// </summary>
        /// <param name="jd"></param>
        private void SetJd(int jd)
        {
            // The year comes from the current StartDate when there is one, otherwise from
            // ServerDate. So after picking last year, a quarter label stays in last year.
            var year = !StartDate.HasValue ? ServerDate.Year.ToString() : StartDate.Value.Year.ToString(); var month = 1;
            // Any month inside the quarter works because SetTimeSpanByJD only tests ranges:
            // quarter 1 keeps month 1, quarter 2 maps to 5, 3 to 8 and 4 to 11. Any other number
            // falls to the default and gives the first quarter.
            switch (jd)
            {
                case 2:
                    month = 5;
                    break;
                case 3:
                    month = 8;
                    break;
                case 4:
                    month = 11;
                    break;
                default:
                    break;
            }
            SetTimeSpanByJD(int.Parse(year), month);
        }
        /// <summary>
        /// 设置时间段（月份）
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        private void SetTimeSpanMonth(int Year, int Month)
        {
            // The last day comes from AddMonths, which handles month lengths. For February of a
            // leap year, 1 February plus one month is 1 March, and minus one day gives 29
            // February.
            StartDate = new DateTime(Year, Month, 1);
            EndDate = StartDate.Value.AddMonths(1).AddDays(-1);
        }
        /// <summary>
        /// 根据月份设置季度时间段
        /// </summary>
        /// <param name="Year"></param>
        /// <param name="Month"></param>
        private void SetTimeSpanByJD(int Year, int Month)
        {
            // Months outside 1 to 12 match no branch and leave both dates untouched. Each quarter
            // ends three months after its first day minus one day, e.g. 1 October gives 31
            // December.
            if (Month >= 1 && Month <= 3)
            {
                StartDate = new DateTime(Year, 1, 1);
                EndDate = StartDate.Value.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 4 && Month <= 6)
            {
                StartDate = new DateTime(Year, 4, 1);
                EndDate = StartDate.Value.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 7 && Month <= 9)
            {
                StartDate = new DateTime(Year, 7, 1);
                EndDate = StartDate.Value.AddMonths(3).AddDays(-1);
            }
            else if (Month >= 10 && Month <= 12)
            {
                StartDate = new DateTime(Year, 10, 1);
                EndDate = StartDate.Value.AddMonths(3).AddDays(-1);
            }

        }

    }
}
