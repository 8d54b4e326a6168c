/*
 * Turns a text box, a toggle button and a popup list box into an editable combo box that can
 * filter the list. The items come from DropDownList, and each item is read by reflection:
 * ValueField gives the value, ShowField gives the shown text, SearchFields are matched against
 * typed text, and FieldList sets the columns of the item template. Loaded runs loadthread once,
 * which builds the template and calls BindingDropDownList. That method binds the items, can add a
 * blank first item, and calls SearchDefaultItem to select the item matching Value. Closing the
 * popup is the single point where a choice is committed into Value and the text box. Private flags
 * such as ValueSelected, lring and isEditing coordinate the event handlers so that these writes do
 * not feed back into each other.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using SysPub;
using System.Threading;

namespace IMSsjcClient.PubControls
{
    /// <summary>
    /// 组合框UserControl
    /// </summary>
    public partial class ComboBoxEx : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// 文本框中的文本
        /// </summary>
        public string Text
        {
            get
            {
                // There is no setter, so the text changes only through typing, the TextValue
                // binding or the internal writes in SearchDefaultItem, UpdateValue and
                // popup_Closed_1.
                return comboboxtext.Text;
            }
        }

        /// <summary>
        /// 文本框文本的对齐方式
        /// </summary>
        public TextAlignment TextAlign { get; set; }

        /// <summary>
        /// 文本框内边部分
        /// </summary>
        public static readonly DependencyProperty TextBoxThicknessProperty = DependencyProperty.Register("TextBoxThickness", typeof(Thickness), typeof(ComboBoxEx), new PropertyMetadata(new Thickness(0, 0, 0, 1)));
        /// <summary>
        /// The default draws only a bottom border line. loadthread copies the value to the inner
        /// text box once, and this property has no change callback, so a value set after Loaded is
        /// not applied.
        /// </summary>
        public Thickness TextBoxThickness
        {
            get
            {
                return (Thickness)GetValue(TextBoxThicknessProperty);
            }
            set
            {
                SetValue(TextBoxThicknessProperty, value);
            }
        }
        
        /// <summary>
        /// 文本框背景
        /// </summary>
        public static readonly DependencyProperty TextBoxBackGroundProperty = DependencyProperty.Register("TextBoxBackGround", typeof(Brush), typeof(ComboBoxEx), new PropertyMetadata(Brushes.Transparent));
        /// <summary>
        /// loadthread applies this brush to the inner text box and also to this control's own
        /// Background, so the whole control takes the same colour.
        /// </summary>
        public Brush TextBoxBackGround
        {
            get
            {
                return (Brush)GetValue(TextBoxBackGroundProperty);
            }
            set
            {
                SetValue(TextBoxBackGroundProperty, value);
            }
        }
        /// <summary>
        /// Focus on the user control is forwarded to the inner text box, so tabbing onto the
        /// control lands where the user can type.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            comboboxtext.Focus();
        }
        /// <summary>
        /// 文本框文本为空时提示内容
        /// </summary>
        public static readonly DependencyProperty EmptyTextProperty = DependencyProperty.Register("EmptyText", typeof(string), typeof(ComboBoxEx), new PropertyMetadata(""));
        /// <summary>
        /// This text becomes the ShowField value of the blank first item, which BindingDropDownList
        /// adds only when NoAddEmptyValue is false.
        /// </summary>
        public string EmptyText
        {
            get
            {
                return GetValue(EmptyTextProperty).ToString();
            }
            set
            {
                SetValue(EmptyTextProperty, value);
            }
        }

        /// <summary>
        /// 文本框的文本颜色
        /// </summary>
        public static readonly DependencyProperty TextBoxFontColorProperty = DependencyProperty.Register("TextBoxFontColor", typeof(Brush), typeof(ComboBoxEx), new PropertyMetadata(Brushes.Black));
        /// <summary>
        /// loadthread applies this brush as the inner text box's Foreground.
        /// </summary>
        public Brush TextBoxFontColor
        {
            get
            {
                return (Brush)GetValue(TextBoxFontColorProperty);
            }
            set
            {
                SetValue(TextBoxFontColorProperty, value);
            }
        }
        /// <summary>
        /// 文本框的文本大小
        /// </summary>

        public int TextBoxFontSize { get; set; }
        /// <summary>
        /// 允许过滤
        /// </summary>
        public static readonly DependencyProperty CanFilterProperty = DependencyProperty.Register("CanFilter", typeof(bool), typeof(ComboBoxEx), new PropertyMetadata(true));
        /// <summary>
        /// When this is false, comboboxtext_PreviewTextInput_1 marks typed input as handled, so
        /// characters are blocked, and search returns without changing the list filter.
        /// </summary>
        public bool CanFilter
        {
            get
            {
                return (bool)GetValue(CanFilterProperty);
            }
            set
            {
                SetValue(CanFilterProperty, value);
            }
        }
        /// <summary>
        /// 自动将下拉寛度和文本框宽度一致
        /// </summary>
        public bool AutoWidth { get; set; }
        /// <summary>
        /// 下拉列表中的各字段间是否显示线条分隔栏
        /// </summary>
        public bool Showline { get; set; }
        /// <summary>
        /// 如果显示分隔栏，指定分隔栏的颜色
        /// </summary>
        public Brush LineColor { get; set; }
        /// <summary>
        /// 折拉列表背景颜色
        /// </summary>
        public Brush DropDownBackGround { get; set; }

        /// <summary>
        /// Raised from popup_Closed_1 after Value and the text box have been updated. The args
        /// carry no routed event, and their source is the selected list item, which may be null.
        /// </summary>
        public event RoutedEventHandler ExitEvent;


        /// <summary>
        /// 文本框为空时的提示
        /// </summary>
        public string SearchTip { get; set; }

        /// <summary>
        /// Names the item property that each column's tooltip binds to. When empty, ShowField is
        /// used instead.
        /// </summary>
        public string ShowToolTip { get; set; }
        /// <summary>
        /// 搜索字段列表
        /// </summary>
        public static readonly DependencyProperty SearchFieldsProperty = DependencyProperty.Register("SearchFields", typeof(string), typeof(ComboBoxEx));
        /// <summary>
        /// A comma-separated list of item property names. search matches typed text against these
        /// properties, and BindingDropDownList sets each of them to "" on the blank item.
        /// </summary>
        public string SearchFields
        {
            get
            {
                // No default; unset reads as "", which search and the blank entry skip.
                return Convert.ToString(GetValue(SearchFieldsProperty));
            }
            set
            {
                SetValue(SearchFieldsProperty, value);
            }
        }


        /// <summary>
        /// 被选中的值显示字段，当下拉列表中显示有多个字段时，通过该项进行指定
        /// </summary> 
        public static readonly DependencyProperty ShowFieldProperty = DependencyProperty.Register("ShowField", typeof(string), typeof(ComboBoxEx));
        /// <summary>
        /// The item property whose value is written into the text box when an item is selected.
        /// comboboxtext_TextChanged_1 also looks for this property's value inside the typed text.
        /// </summary>
        public string ShowField
        {
            get
            {
                return GetValue(ShowFieldProperty).ToString();
            }
            set
            {
                SetValue(ShowFieldProperty, value);
            }
        }

        /// <summary>
        /// 指定下拉列表中显示哪几个字段
        /// </summary>
        public static readonly DependencyProperty FieldListProperty = DependencyProperty.Register("FieldList", typeof(string), typeof(ComboBoxEx), new PropertyMetadata(""));
        /// <summary>
        /// A comma-separated list of Property:Width:Format entries. For example, "Amount:80:N2"
        /// gives a column bound to Amount, 80 wide, with StringFormat N2. Parts after the second
        /// are joined without their colons.
        /// </summary>
        public string FieldList
        {
            get
            {
                return GetValue(FieldListProperty).ToString();
            }
            set
            {
                SetValue(FieldListProperty, value);
            }
        }
        private bool canSelectAll = true;
        /// <summary>
        /// 下拉列表的寛度
        /// </summary>
        public double DropWidth { get; set; }
        /// <summary>
        /// 当Value改变时是否更新文本框中显示的文本
        /// </summary>
        private bool textChangeWhenValueChanged;
        /// <summary>
        /// Applies only when TextValue is bound. In that case UpdateValue rewrites the text from
        /// Value only if this is true. When TextValue is unbound, the text is always refreshed.
        /// </summary>
        public bool TextChangeWhenValueChanged
        {
            get { return textChangeWhenValueChanged; }
            set
            {
                textChangeWhenValueChanged = value;
            }
        }


        /// <summary>
        /// 是否添加空白选项
        /// </summary>
        public static readonly DependencyProperty NoAddEmptyValueProperty = DependencyProperty.Register("NoAddEmptyValue", typeof(bool?), typeof(ComboBoxEx));
        /// <summary>
        /// The dependency property is a nullable bool. When it is unset it reads as true, so by
        /// default no blank item is added. It must be set to false explicitly to get the blank
        /// first entry.
        /// </summary>
        public bool NoAddEmptyValue
        {
            get
            {
                if (GetValue(NoAddEmptyValueProperty) == null)
                {
                    return true;
                }
                else
                {
                    return SysPub.WelvaraConvert.CBool(GetValue(NoAddEmptyValueProperty));
                }
            }
            set
            {
                SetValue(NoAddEmptyValueProperty, value);
            }
        }


        /// <summary>
        /// Sets the Visibility of border1, the drop-down button area. When it is anything other
        /// than Visible, SetTBVisible shows the button only while it is needed and hides it
        /// otherwise.
        /// </summary>
        public static readonly DependencyProperty IsShowBtnProperty = DependencyProperty.Register("IsShowBtn", typeof(Visibility), typeof(ComboBoxEx), new UIPropertyMetadata(Visibility.Visible));
        /// <summary>
        /// 是否显示下拉按钮
        /// </summary>
        public Visibility IsShowBtn
        {
            get { return (Visibility)GetValue(IsShowBtnProperty); }
            set { SetValue(IsShowBtnProperty, value); }
        }



        /// <summary>
        /// 数据值字段
        /// </summary>
        public static readonly DependencyProperty ValueFieldProperty = DependencyProperty.Register("ValueField", typeof(string), typeof(ComboBoxEx));
        /// <summary>
        /// The item property holding each item's value. SearchDefaultItem compares it with Value,
        /// popup_Closed_1 copies it into Value, and the blank item gets "" here.
        /// </summary>
        public string ValueField
        {
            get
            {
                return GetValue(ValueFieldProperty).ToString();
            }
            set
            {
                SetValue(ValueFieldProperty, value);
            }
        }

        /// <summary>
        /// 下拉列表，数据类型要求继承自IEnumerable，
        /// 如果是List集合类型，则列表类型必须实现INotifyPropertyChanged接口
        /// 如果是DataTable类型，则需要为DataTable的DefaultView属性的DataView对象
        /// </summary>
        public static readonly DependencyProperty DropDownListProperty = DependencyProperty.Register("DropDownList", typeof(object), typeof(ComboBoxEx), new UIPropertyMetadata(new object(), DropDownListPropertyChanged));
        /// <summary>
        /// Setting a non-null value runs DropDownListPropertyChanged, which rebinds the list box
        /// through BindingDropDownList. Because the list box uses reflection on the items, their
        /// type must expose the properties named by ValueField, ShowField and SearchFields.
        /// </summary>
        public object DropDownList
        {
            get
            {
                return GetValue(DropDownListProperty);
            }
            set
            {
                SetValue(DropDownListProperty, value);
            }
        }


        /// <summary>
        /// Only the CLR setters of Value and TextValue raise this event. A binding writes the
        /// dependency property directly, which bypasses those setters, so a value changed through a
        /// binding does not raise it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// 是否不允许编辑
        /// </summary>
        public bool CanNotEdit { get; set; }
        /// <summary>
        /// 指示当前是否正在改变Value,如果不指示，则用户选择改变Value时，会产生递归调用
        /// </summary>
        private bool valueChange;
        /// <summary>
        /// 指示是否正在引发文本框内容改变引发的事件
        /// </summary>
        private bool textChange;
        /// <summary>
        /// 用来清除文本框为空时，下拉框内容过滤器的绑定属性值
        /// </summary>
        Binding DropDowdBD;
        /// <summary>
        /// 当下拉框中添加一个空白值时，用来记录生成的原始列表
        /// </summary>
        List<object> objList;
        /// <summary>
        /// 组合框的数据源需要添加空白时，修改objlist里的内容，同时更行该objlist_bd对象
        /// </summary>
        ObservableCollection<object> objList_bd;
        /// <summary>
        /// 文本框绑定配置
        /// </summary>
        BindingExpression binding;
        /// <summary>
        /// 指示控件是否已加载
        /// </summary>
        bool hasLoaded;
        /// <summary>
        /// 如果文本框正在接收输入的文本，则该值为true否则为false
        /// </summary>
        private bool lring = false;
        /// <summary>
        /// 如果是通过下拉框选择的值，该值为true,否则为false
        /// </summary>
        private bool ValueSelected = false;
        /// <summary>
        /// 如果正在编辑文本框，即正在录视内容，则该值为true
        /// </summary>
        private bool isEditing = false;
        
        /// <summary>
        /// Setup waits for Loaded so that properties set by the host markup are in place before
        /// they are read.
        /// </summary>
        public ComboBoxEx()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(ComboboxEx_Loaded);
        }
        /// <summary>
        /// Loaded can fire again when the control is re-added to a visual tree, so hasLoaded limits
        /// setup to the first time. When TextValue has an outer binding, the inner text box's Text
        /// is bound two-way to TextValue and updates on every change, so each keystroke reaches the
        /// outer source.
        /// </summary>
        void ComboboxEx_Loaded(object sender, RoutedEventArgs e)
        {
            if (!hasLoaded)
            {
                loadthread(null);
                if (TextValueHasBinded)
                {
                    Binding b = new Binding("TextValue");
                    b.Source = this;
                    b.Mode = BindingMode.TwoWay;
                    b.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    b.NotifyOnSourceUpdated = true;
                    comboboxtext.SetBinding(TextBox.TextProperty, b);
                }
            }
            hasLoaded = true;
        }
        /// <summary>
        /// Together with clicktime, counts quick successive mouse-ups on the text box in
        /// comboboxtext_MouseUp to detect a double click.
        /// </summary>
        private int clickcount = 0;
        /// <summary>
        /// Runs on the UI thread from the first Loaded. It applies the appearance properties,
        /// builds the list item template from FieldList, optionally ties the list width to another
        /// element, and then binds the items.
        /// </summary>
        private void loadthread(object obj)
        {
            // SearchTip becomes the tooltip only if the text box is empty at load. Later,
            // comboboxtext_TextChanged_1 switches the tooltip between SearchTip and the current
            // text.
            if (!string.IsNullOrEmpty(SearchTip) && comboboxtext.Text == "")
            {
                comboboxtext.ToolTip = SearchTip;
            }
            border1.SetValue(Grid.VisibilityProperty, IsShowBtn);
            Thickness thick = TextBoxThickness;
            comboboxtext.SetValue(BorderThicknessProperty, TextBoxThickness);

            if (TextBoxBackGround != null)
            {
                comboboxtext.SetValue(Control.BackgroundProperty, this.TextBoxBackGround);
                this.Background = this.TextBoxBackGround;
            }
            if (TextBoxFontSize != 0)
            {
                comboboxtext.SetValue(Control.FontSizeProperty, (double)TextBoxFontSize);
            }
            if (TextBoxFontColor != null)
            {
                comboboxtext.SetValue(TextBox.ForegroundProperty, TextBoxFontColor);
            }
            comboboxtext.TextAlignment = TextAlign;
            // Each row is a horizontal StackPanel holding one TextBlock per FieldList entry. If
            // FieldList is empty, the template is an empty panel and rows show no text.
            FrameworkElementFactory td = new FrameworkElementFactory(typeof(StackPanel));
            td.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            if (!string.IsNullOrEmpty(FieldList))
            {
                string[] fields = FieldList.Split(',');
                for (int i = 0; i < fields.Count(); i++)
                {
                    FrameworkElementFactory v1 = new FrameworkElementFactory(typeof(TextBlock));
                    string[] fields2 = fields[i].Split(':');
                    // The first part of the entry is the binding path on the item, so it must name
                    // a public property of the item type.
                    Binding b2 = new Binding(fields2[0]);
                    // Only three or more parts carry a format. Those from the third on are joined,
                    // so "Date:100:d" gives StringFormat "d".
                    if (fields2.Count() >= 3)
                    {
                        //转换的日期，金额格式等                                    
                        string tempss = "";
                        for (int j = 2; j < fields2.Count(); j++)
                        {
                            tempss += fields2[j];
                        }
                        b2.StringFormat = tempss;
                    }
                    v1.SetBinding(TextBlock.TextProperty, b2);
                    // The second part is parsed as the column width, so "Name:120" fixes the
                    // column at 120. A bare "Name" leaves the width automatic.
                    if (fields2.Count() > 1)
                    {
                        v1.SetValue(TextBlock.WidthProperty, Double.Parse(fields2[1]));
                    }
                    string ShowToolTipele = "";
                    ShowToolTipele = ShowToolTip;
                    if (string.IsNullOrEmpty(ShowToolTip))
                    {
                        ShowToolTipele = ShowField;
                    }
                    Binding b1 = new Binding(ShowToolTipele);
                    v1.SetBinding(TextBlock.ToolTipProperty, b1);
                    // Each column is wrapped in a Border. Every column except the last omits its
                    // right edge, so neighbouring borders do not draw a double line. With three
                    // columns the thicknesses are 1,1,0,1 / 1,1,0,1 / 1,1,1,1.
                    if (Showline)
                    {
                        Thickness thickness = new Thickness();
                        if (i == fields.Count() - 1)
                        {
                            thickness = new Thickness(1);
                        }
                        else
                        {
                            thickness = new Thickness(1, 1, 0, 1);
                        }
                        FrameworkElementFactory border = new FrameworkElementFactory(typeof(Border));
                        border.SetValue(Border.BorderThicknessProperty, thickness);
                        border.SetValue(Border.BorderBrushProperty, LineColor);

                        border.AppendChild(v1);
                        td.AppendChild(border);
                    }
                    else
                    {
                        td.AppendChild(v1);
                    }
                }

            }
            DataTemplate dt = new DataTemplate();
            dt.VisualTree = td;
            comboboxexListbox.ItemTemplate = dt;


            if (this.DropDownBackGround != null)
            {
                comboboxexListbox.SetValue(Control.BackgroundProperty, this.DropDownBackGround);
            }
            // Binds the list box Width to the ActualWidth of the element named "cbbex", so the
            // drop-down follows that element's width as it resizes.
            if (AutoWidth)
            {
                Binding cbb1 = new Binding();
                cbb1.ElementName = "cbbex";
                cbb1.Path = new PropertyPath("ActualWidth");
                comboboxexListbox.SetBinding(FrameworkElement.WidthProperty, cbb1);
            }
            BindingDropDownList();
            hasLoaded = true;
        }       /// <summary>
        /// 进行下拉框绑定
        /// </summary>
        public void BindingDropDownList()
        {
            // Binds ItemsSource straight to DropDownList and resets the filter to accept
            // everything, so Items.Count reflects the whole source before the blank-item check.
            DropDowdBD = new Binding();
            DropDowdBD.Source = DropDownList;
            comboboxexListbox.SetBinding(ItemsControl.ItemsSourceProperty, DropDowdBD);
            comboboxexListbox.Items.Filter = (n) => true;
            // The blank item is built from the type of the first item, so the item type needs a
            // public parameterless constructor and settable string properties named by ValueField,
            // SearchFields and ShowField. An empty source gets no blank item.
            if (NoAddEmptyValue == false)
            {
                if (comboboxexListbox.Items.Count > 0)
                {
                    object oj1 = Activator.CreateInstance(comboboxexListbox.Items[0].GetType());
                    oj1.GetType().GetProperty(ValueField).SetValue(oj1, "", null);
                    string[] _s = SearchFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i=0;i<_s.Count();i++)
                    {
                        oj1.GetType().GetProperty(_s[i]).SetValue(oj1,"",null);
                    }
                    //空白选项显示的内容
                    if (EmptyText != null)
                    {
                        oj1.GetType().GetProperty(ShowField).SetValue(oj1,EmptyText,null);
                    }
                    //添加到集合中
                    objList_bd = new ObservableCollection<object>();
                    objList = new List<object>();
                    for (int i = 0; i < comboboxexListbox.Items.Count; i++)
                    {
                        objList_bd.Add(comboboxexListbox.Items[i]);
                    }
                    objList_bd.Insert(0,oj1);
                    objList = objList_bd.ToList();
                    BDDropDown();
                }
            }
            // Runs on every rebind, so the newly bound list shows the item that matches the
            // current Value.
            SearchDefaultItem();
        }
        /// <summary>
        /// Rebinds ItemsSource to the copied collection instead of the original source. Changes
        /// made later to the original collection do not appear until BindingDropDownList runs
        /// again.
        /// </summary>
        private void BDDropDown()
        {
            DropDowdBD = new Binding();
            DropDowdBD.Source = objList_bd;
            comboboxexListbox.SetBinding(ItemsControl.ItemsSourceProperty, DropDowdBD);
        }
        /// <summary>
        /// Selects the row the mouse acted on and closes the popup. popup_Closed_1 then commits
        /// that row.
        /// </summary>
        private void SelectCurrentItem(object sender, MouseButtonEventArgs e)
        {
            (sender as ListBoxItem).IsSelected = true;
            endSelect();
        }
        /// <summary>
        /// Enter with the popup open commits the selection. With the popup closed, it filters by
        /// the current text and opens the list, preselecting the first row if none is selected, so
        /// a second Enter commits that row.
        /// </summary>
        private void comboboxtext_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (comboboxex_popup.IsOpen)
                {
                    endSelect();
                }
                else
                {
                    OpenDropDownList();
                    if (comboboxexListbox.Items.Count > 0 && comboboxexListbox.SelectedIndex == -1)
                    {
                        comboboxexListbox.SelectedIndex = 0;
                        comboboxexListbox.SelectedItem = comboboxexListbox.Items[0];
                    }
                }
            }
        }
        /// <summary>
        /// A double click in the list commits the selected row by closing the popup.
        /// </summary>
        private void comboboxexListbox_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            endSelect();
        }
        private void comboboxexListbox_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Enter inside the list commits the selected row by closing the popup.
            if (e.Key == Key.Enter)
            {
                endSelect();
            }
        }
        /// <summary>
        /// 结束选择
        /// </summary>
        private void endSelect()
        {
            // Closing the popup is the only commit path. Value, the text and ExitEvent are all
            // handled in popup_Closed_1, which the popup's Closed event drives.
            comboboxex_popup.IsOpen = false;
        }
        /// <summary>
        /// 指示TextValue是否绑定了其它对象
        /// </summary>
        private bool TextValueHasBinded
        {
            // True when TextValue on this control has a binding expression. This decides whether
            // Loaded binds the inner text box and whether UpdateValue may rewrite the text.
            get
            {
                return this.GetBindingExpression(TextValueProperty) != null;
            }
        }
        /// <summary>
        /// 指示Value是否绑定了其它对象
        /// </summary>
        private bool ValueHasBinded
        {
            // True when the Value dependency property on this control has a binding expression.
            get
            {
                return this.GetBindingExpression(ValueProperty) != null;
            }
        }


        /// <summary>
        /// dropdownlist改变事件，当dropdownlist改变是，重新对它进行绑定
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void DropDownListPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null new value is ignored, so the list keeps its previous items.
            if (e.NewValue != null)
            {
                ((ComboBoxEx)d).BindingDropDownList();
            }
        }

        /// <summary>
        /// 当前组合框的值
        /// </summary>

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(ComboBoxEx), new UIPropertyMetadata("", ValuePropertyChanged));
        /// <summary>
        /// A null value reads as "". The setter runs only for code assignments. It writes the
        /// dependency property, whose callback runs UpdateValue synchronously, then selects index 0
        /// when the new value is empty, then raises PropertyChanged.
        /// </summary>
        public string Value
        {
            get
            {
                if(GetValue(ValueProperty) ==null)
                {
                    return "";
                }
                else
                {
                    return GetValue(ValueProperty).ToString();
                }
            }
            set
            {
                SetValue(ValueProperty, value);
                if (string.IsNullOrEmpty(value))
                {
                    // This selects index 0 of whatever the current filter leaves visible. When a
                    // blank item was added and the list is unfiltered, that is the blank entry.
                    comboboxexListbox.SelectedIndex = 0;
                }
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("Value"));
                }
            }
        }
        /// <summary>
        /// 值改变
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback runs for every actual change, whether it comes from code, a binding or
            // a style. Setting an equal value does not call it.
            UpdateValue(d);
        }

        /// <summary>
        /// 值发生变化时修改界面状态
        /// </summary>
        /// <param name="d"></param>
        private static void UpdateValue(object d)
        {
            // Does nothing while popup_Closed_1 is committing a choice, because that method sets
            // the text itself. A non-empty Value narrows the list to its match and shows that
            // item's text. An empty Value clears the text unless the user is typing at that
            // moment.
            ComboBoxEx cb = (ComboBoxEx)d;
            //在通过下拉框选择数据时不修改界面状态
            if (!cb.ValueSelected)
            {
                if (!cb.TextValueHasBinded || cb.TextChangeWhenValueChanged)
                {
                    if (!string.IsNullOrEmpty(cb.Value))
                    {
                        cb.valueChange = true;
                        //搜索下拉框中与当前值匹配的行，将它设为选中状态
                        cb.SearchDefaultItem();
                        cb.valueChange = false;
                    }
                    else
                    {
                        // lring is true only between PreviewTextInput and the end of the matching
                        // TextChanged. While the user is typing, clearing Value from
                        // comboboxtext_TextChanged_1 therefore does not also wipe the text just
                        // typed.
                        if (!cb.lring)
                        {
                            cb.comboboxtext.Text = "";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 当前文本框的值
        /// </summary>
        public static readonly DependencyProperty TextValueProperty = DependencyProperty.Register("TextValue", typeof(string), typeof(ComboBoxEx), new UIPropertyMetadata(""));
        /// <summary>
        /// Defaults to "". It mirrors the text box only when an outer binding existed at Loaded.
        /// The CLR setter also raises PropertyChanged.
        /// </summary>
        public string TextValue
        {
            get
            {
                if (GetValue(TextValueProperty) == null)
                {
                    return "";
                }
                else
                {
                    return GetValue(TextValueProperty).ToString();
                }
            }
            set
            {
                SetValue(TextValueProperty, value);
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("TextValue"));
                }
            }
        }
        /// <summary>
        /// textChange marks the span of this handler. The Value-clearing logic is skipped while
        /// popup_Closed_1 writes the chosen text.
        /// </summary>
        private void comboboxtext_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            textChange = true;
            if (!ValueSelected)
            {
                // Emptying the text box, including whitespace only, clears Value. This goes
                // through the setter, so UpdateValue runs and PropertyChanged is raised.
                if (comboboxtext.Text.Trim() == "")
                {
                    Value = null;
                }

                // Only items passing the current filter are checked. If none of their ShowField
                // values appears inside TextValue, Value is cleared. For example, with items
                // "Apple" and "Pear", typing "Appl" clears Value, while "Apple x" keeps it.
                if (isEditing && comboboxexListbox.Items.OfType<object>().ToList().Find(n  =>
                           {
                               string t = Convert.ToString(n.GetType().GetProperty(ShowField).GetValue(n, null));
                               return TextValue.Contains(t) && !string.IsNullOrEmpty(t);
                           })
                        == null && hasLoaded)
                {
                    Value = null;
                }
            }

            if (comboboxtext.Text.Trim() == "")
            {
                comboboxtext.ToolTip = SearchTip;
            }
            else
            {
                comboboxtext.ToolTip = comboboxtext.Text;
            }
            textChange = false;
            lring = false;
            // After a committed selection, all the text is selected so the next keystroke replaces
            // it.
            if (ValueSelected)
            {
                comboboxtext.SelectAll();
            }
        }
        /// <summary>
        /// Normalises a value for a case-insensitive comparison, so " A01 " becomes "a01". The
        /// argument must be non-null, because ToString is called on it.
        /// </summary>
        private string CStringAndTrimAndLower(object _value)
        {
            string _v_string = "";
            _v_string = _value.ToString().Trim();
            if (!string.IsNullOrEmpty(_v_string))
            {
                _v_string = _v_string.ToLower(); ;
            }
            return _v_string;
        }
        /// <summary>
        /// Filters the list down to the items whose ValueField equals Value after trimming and
        /// lowercasing. When Value is empty, items with an empty ValueField also match, which picks
        /// the blank entry. The first match is selected and its ShowField text is shown. If nothing
        /// matches, the text box is cleared.
        /// </summary>
        public void SearchDefaultItem()
        {
            if (objList == null)
            {
                objList = new List<object>();
            }
            // This filter stays in place after the method returns. Only the item matching Value
            // stays visible until the toggle or a double click resets the filter, or search
            // replaces it.
            comboboxexListbox.Items.Filter = n => CStringAndTrimAndLower(n.GetType().GetProperty(ValueField).GetValue(n, null)) == CStringAndTrimAndLower(Value)
                                                || (string.IsNullOrEmpty(n.GetType().GetProperty(ValueField).GetValue(n, null).ToString()) && string.IsNullOrEmpty(Value));
            if (comboboxexListbox.Items.Count > 0)
            {
                comboboxexListbox.SelectedIndex = 0;
                comboboxexListbox.SelectedItem = comboboxexListbox.Items[0];
                comboboxtext.Text = comboboxexListbox.SelectedItem.GetType().GetProperty(ShowField).GetValue(comboboxexListbox.SelectedItem, null).ToString();
            }
            else
            {
                comboboxtext.Text = "";
               
            }
        }


        /// <summary>
        /// ValueSelected is raised first, so writing Value and Text below does not run the refresh
        /// in UpdateValue or the Value clearing in TextChanged. It is lowered only after ExitEvent
        /// and the toggle reset, so handlers of ExitEvent also run with it set.
        /// </summary>
        private void popup_Closed_1(object sender, EventArgs e)
        {
            ValueSelected = true;
            SetTBVisible();
            object obj = comboboxexListbox.SelectedItem;
            if (obj != null)
            {
                // The selected item's value goes through the Value setter, so bound sources and
                // PropertyChanged listeners see the choice. If nothing is selected, Value and the
                // text are left unchanged.
                Value = obj.GetType().GetProperty(ValueField).GetValue(obj, null).ToString();
                comboboxtext.Text = obj.GetType().GetProperty(ShowField).GetValue(obj, null).ToString();
            }
            comboboxtext.Focus();
            comboboxtext.SelectionStart = comboboxtext.Text.Length;
            if (ExitEvent != null)
            {
                ExitEvent(this, new RoutedEventArgs(null, comboboxexListbox.SelectedItem));
            }
            dropDownToggle.IsChecked = false;
            ValueSelected = false;
            comboboxtext.SelectAll();
        }

        private void comboboxexListbox_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // Arrow keys in the list are routed through selectNext, and Handled stops the
            // ListBox's own navigation, so each press moves exactly one row.
            if (e.Key == Key.Down)
            {
                selectNext(1);
                e.Handled = true;
            }
            if (e.Key == Key.Up)
            {
                selectNext(-1);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Moves the selection by step within bounds. Moving up from index 0 or down from the last
        /// index is ignored. The row container is focused only if one has been generated, and
        /// ScrollIntoView is called first so the row exists.
        /// </summary>
        private void selectNext(int step)
        {
            int temp = comboboxexListbox.SelectedIndex + step;
            if (temp > -1 && temp < comboboxexListbox.Items.Count)
            {
                comboboxexListbox.SelectedIndex = temp;
                comboboxexListbox.SelectedItem = comboboxexListbox.Items[temp];
                comboboxexListbox.ScrollIntoView(comboboxexListbox.SelectedItem);
                if (comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(temp) != null)
                {
                    (comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(temp) as FrameworkElement as ListBoxItem).Focus();
                }
            }
        }

        private void comboboxtext_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed in the text box marks the change as an edit, so
            // comboboxtext_TextChanged_1 applies its no-match check. Return is marked handled at
            // the preview stage.
            isEditing = true;
            if (e.Key == Key.Return)
            {
                e.Handled = true;
            }
        }
        private void comboboxtext_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // Clears the editing flag and lets Up and Down move the list selection while focus
            // stays in the text box. These keys are not marked handled.
            isEditing = false;
            if (e.Key == Key.Down)
            {
                selectNext(1);
            }
            if (e.Key == Key.Up)
            {
                selectNext(-1);
            }
        }
        private void comboboxtext_PreviewLostKeyboardFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus leaving the text box closes the popup, and so commits, unless the new focus is
            // inside the list. That way, clicking a row keeps the list open.
            if (!popupfocused(e.NewFocus as DependencyObject))
            {
                endSelect();
            }
        }
        /// <summary>
        /// Walks up the visual parents of the newly focused element and looks for the ListBox named
        /// "comboboxexListbox". A null focus target, or reaching the root without a match, returns
        /// false.
        /// </summary>
        private bool popupfocused(DependencyObject d)
        {
            if (d == null)
            {
                return false;
            }
            DependencyObject p = VisualTreeHelper.GetParent(d);
            if (p != null)
            {
                if ((p is ListBox) && (p as ListBox).Name == "comboboxexListbox")
                {
                    return true;
                }
                else
                {
                    return popupfocused(p);
                }
            }
            return false;
        }
        private void comboboxtext_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            // lring marks that a typed character is being applied. Handling the input when
            // CanFilter is false stops the character from reaching the text box.
            lring = true;
            e.Handled = !CanFilter;
        }
        private void Grid_GetFocus(object sender, RoutedEventArgs e)
        {
            // Selects all the text when the grid gets focus, so typing replaces the current text.
            comboboxtext.SelectAll(); 
        }
        private void Border_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            (sender as Border).Focus();
        }
        private void border1_LostKeyboardFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same rule as for the text box: focus leaving the button closes the popup unless it
            // moves into the list.
            if (!popupfocused(e.NewFocus as DependencyObject))
            {
                endSelect();
            }
        }
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
            // Re-evaluates the hover rule for the drop-down button.
            SetTBVisible();
        }
        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            // Re-evaluates the hover rule for the drop-down button.
            SetTBVisible();
        }
        private void popup_Opened(object sender, EventArgs e)
        {
            // Focuses the selected row's container when the popup opens, so arrow keys and Enter
            // act on the list at once. If no row is selected or its container does not exist yet,
            // nothing is focused.
            SetTBVisible();
            int temp = comboboxexListbox.SelectedIndex;
            if (temp > -1 && comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(temp) != null)
            {
                (comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(temp) as FrameworkElement as ListBoxItem).Focus();
            }
        }
        private void comboboxtext_LostFocus(object sender, RoutedEventArgs e)
        {
            // Focus leaving the text box can hide the button when IsShowBtn is not Visible.
            SetTBVisible();
        }
        /// <summary>
        /// 设置按钮的可见性
        /// </summary>
        private void SetTBVisible()
        {
            // When IsShowBtn is Visible, the button is never changed here. Otherwise it is shown
            // while the text box has focus, the mouse is over the control or the popup is open,
            // and set to Hidden otherwise, which keeps its layout space.
            if (IsShowBtn != Visibility.Visible)
            {
                if (comboboxtext.IsFocused || this.IsMouseOver || comboboxex_popup.IsOpen)
                {
                    border1.SetValue(Grid.VisibilityProperty, Visibility.Visible);
                }
                else
                {
                    border1.SetValue(Grid.VisibilityProperty, Visibility.Hidden);
                }
            }
        }

        private void dropDownToggle_Click(object sender, RoutedEventArgs e)
        {
            // Acts only when the toggle opens a closed popup. search selects the first row
            // matching the current text, and the filter is then removed so the whole list shows
            // with that row highlighted. For example, text "ap" highlights the first row
            // containing "ap".
            if (!comboboxex_popup.IsOpen)
            {
                if (dropDownToggle.IsChecked == true)
                {
                    comboboxtext.Focus();
                    search(comboboxtext.Text.Trim());
                    object selIt = comboboxexListbox.SelectedItem;
                    comboboxexListbox.Items.Filter = n => { return true; };
                    comboboxexListbox.SelectedItem = selIt;
                    OpenDropDownListNoSearch();
                }
            }
        }
        
        /// <summary>
        /// Filters by the current text and opens the popup. An exception from either step is
        /// ignored, in which case the popup stays closed.
        /// </summary>
        private void OpenDropDownList()
        {
            try
            {
                search(comboboxtext.Text.Trim());
                comboboxex_popup.IsOpen = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the popup without touching the filter or the selection. An exception is ignored.
        /// </summary>
        private void OpenDropDownListNoSearch()
        {
            try
            {
                comboboxex_popup.IsOpen = true;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Keeps the items where any SearchFields property contains searchString, ignoring case,
        /// and treats null property values as "". An empty string matches every item. For example,
        /// with SearchFields "Code,Name", typing "ab" keeps an item whose Name is "Abc". The first
        /// visible row is then selected.
        /// </summary>
        private void search(string searchString)
        {
            if (objList == null)
            {
                objList = new List<object>();
            }
            if (CanFilter == false)
            {
                return;
            }
            if (!string.IsNullOrEmpty(SearchFields) && objList != null)
            {
                string[] _s = SearchFields.Split(',');
                comboboxexListbox.Items.Filter = n =>
                               {
                                   for (int i = 0; i < _s.Count(); i++)
                                   {
                                       string tem = "";
                                       object obj = n.GetType().GetProperty(_s[i]).GetValue(n, null);
                                       if (obj != null)
                                       {
                                           tem = obj.ToString();
                                       }
                                       if (tem.ToLower().Contains(searchString.ToLower()))
                                           return true;

                                   }
                                   return false;
                               };
                if (comboboxexListbox.Items.Count > 0)
                {
                    comboboxexListbox.SelectedIndex = 0;
                    comboboxexListbox.SelectedItem = comboboxexListbox.Items[0];
                }
            }

        }

        private void comboboxtext_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // The first press on an unfocused text box only focuses it and is swallowed, so that
            // press does not also move the caret or start a selection.
            if (!comboboxtext.IsFocused)
            {
                comboboxtext.Focus();
                e.Handled = true;
            }
        }

        private void comboboxtext_MouseUp(object sender, MouseButtonEventArgs e)
        {
            // Mouse-ups less than 300 ms apart increase the count, and a slower one resets it to
            // 1. Ups at 0 ms and 200 ms give a count of 2 and open the list once. A third up at
            // 350 ms makes 3 and does not reopen it.
            if ((DateTime.Now - clicktime).TotalMilliseconds < 300)
            {
                clickcount++;
            }
            else
            {
                clickcount = 1;
            }
            clicktime = DateTime.Now;
            if (clickcount == 2)
            {
                // A background thread waits 10 ms and then uses Dispatcher.Invoke, because
                // controls may only be touched on the UI thread. As a result, the open happens
                // after this mouse handler has finished.
                Thread t = new Thread(() =>
                {
                    Thread.Sleep(10);
                    Dispatcher.Invoke(new Action(() =>
                    {
                        comboboxtext.Focus();
                        // The filter is reset before OpenDropDownList. If search then leaves the
                        // filter alone, because CanFilter is false or SearchFields is empty, the
                        // full list is shown.
                        comboboxexListbox.Items.Filter = n => { return true; };
                        OpenDropDownList();
                    }));
                });
                t.Start();
            }

        }
        /// <summary>
        /// Starts at MinValue, so the first mouse-up is always more than 300 ms after it and counts
        /// as 1.
        /// </summary>
        DateTime clicktime = DateTime.MinValue;
    }
}
