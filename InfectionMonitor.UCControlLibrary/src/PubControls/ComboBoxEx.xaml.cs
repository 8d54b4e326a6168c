/*
 * A WPF user control that works as a searchable drop-down. A TextBox shows the chosen item's
 * ShowField text, and a Popup holds a ListBox of DropDownList items laid out in columns described
 * by FieldList. On Loaded it copies its appearance settings onto the inner controls on the UI
 * thread, builds the item template, and binds the list, adding a blank first row if asked. Opening
 * the list filters items whose SearchFields contain the typed text. Closing the popup commits the
 * selected item into Value and the text box and raises ExitEvent. Assigning Value from outside
 * finds the matching item through SearchDefaultItem, and the ValueSelected flag stops the popup's
 * own writes from coming back into the text box.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Threading;

using SysPub;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// ComboBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class ComboBoxEx : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Set to true only while UpdateValue runs SearchDefaultItem, which marks that lookup as
        /// driven by a Value change.
        /// </summary>
        private bool valueChange;//数据绑定改变
        private bool textChange;//文本框填写改变
        /// <summary>
        /// True only while popup_Closed runs. UpdateValue and TextValueChanged check it so that the
        /// Value and TextValue writes made there are not copied back into the text box.
        /// </summary>
        private bool ValueSelected;

        /// <summary>
        /// The default is a bottom-only border one unit thick. It is copied to the text box once,
        /// in loadthread.
        /// </summary>
        public static readonly DependencyProperty TextBoxThicknessProperty = DependencyProperty.Register("TextBoxThickness", typeof(Thickness), typeof(ComboBoxEx), new PropertyMetadata(new Thickness(0, 0, 0, 1)));
        public Thickness TextBoxThickness
        {
            get { return (Thickness)GetValue(TextBoxThicknessProperty); }
            set { SetValue(TextBoxThicknessProperty, value); }
        }

        public static readonly DependencyProperty TextBoxBackGroundProperty = DependencyProperty.Register("TextBoxBackGround", typeof(Brush), typeof(ComboBoxEx), new PropertyMetadata(Brushes.Transparent));
        public Brush TextBoxBackGround
        {
            get { return (Brush)GetValue(TextBoxBackGroundProperty); }
            set { SetValue(TextBoxBackGroundProperty, value); }
        }

        /// <summary>
        /// A plain CLR property read once when the control loads, so changing it afterwards does
        /// not reach the text box; the same holds for TextBoxFontSize, AutoWidth, Showline,
        /// LineColor, DropDownBackGround and SearchTip.
        /// </summary>
        public TextAlignment TextAlign
        {
            get;
            set;
        }

        /// <summary>
        /// Focus given to the user control is passed on to the inner text box, so tabbing into the
        /// control lands where typing goes.
        /// </summary>
        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            this.comboboxtext.Focus();
        }

        public static readonly DependencyProperty EmptyTextProperty = DependencyProperty.Register("EmptyText", typeof(string), typeof(ComboBoxEx),new PropertyMetadata(""));
        /// <summary>
        /// 空白显示值
        /// </summary>
        public string EmptyText
        {
            // The default is "", and the getter returns the stored value through ToString.
            get { return GetValue(EmptyTextProperty).ToString(); }
            set { SetValue(EmptyTextProperty, value); }
        }

        public static readonly DependencyProperty TextBoxFontColorProperty = DependencyProperty.Register("TextBoxFontColor", typeof(Brush), typeof(ComboBoxEx), new PropertyMetadata(Brushes.Black));
        public Brush TextBoxFontColor
        {
            get { return (Brush)GetValue(TextBoxFontColorProperty); }
            set { SetValue(TextBoxFontColorProperty, value); }
        }

        /// <summary>
        /// Zero, the default, keeps the text box's own font size; any other value is applied as a
        /// double on load.
        /// </summary>
        public int TextBoxFontSize
        {
            get;
            set;
        }

        /// <summary>
        /// 是否可以查询
        /// </summary>
        public static readonly DependencyProperty CanFilterProperty = DependencyProperty.Register("CanFilter", typeof(bool), typeof(ComboBoxEx), new PropertyMetadata(true));
        /// <summary>
        /// When false, PreviewTextInput marks typed input as handled, and search returns without
        /// touching the list filter.
        /// </summary>
        public bool CanFilter
        {
            get { return (bool)GetValue(CanFilterProperty); }
            set { SetValue(CanFilterProperty, value); }
        }

        public bool AutoWidth
        {
            get;
            set;
        }

        public bool Showline
        {
            set;
            get;
        }

        public Brush LineColor
        {
            get;
            set;
        }

        public Brush DropDownBackGround
        {
            get;
            set;
        }

        //退出事件
        public event RoutedEventHandler ExitEvent;

        /// <summary>
        /// 查询提示
        /// </summary>
        public string SearchTip
        {
            get;
            set;
        }

        /// <summary>
        /// 提示
        /// </summary>
        public string ShowToolTip
        {
            get;
            set;
        }

        /// <summary>
        /// Read through Convert.ToString, so an unset value reads as "". That turns off text
        /// filtering and the filling of search fields on the blank row.
        /// </summary>
        public static readonly DependencyProperty SearchFieldsProperty = DependencyProperty.Register("SearchFields", typeof(string), typeof(ComboBoxEx));
        /// <summary>
        /// 查询字段
        /// </summary>
        public string SearchFields
        {
            get { return Convert.ToString(GetValue(SearchFieldsProperty)); }
            set { SetValue(SearchFieldsProperty, value); }
        }

        /// <summary>
        /// Registered with no default, so this getter calls ToString on null if ShowField was never
        /// set; it must be set before loading or any selection.
        /// </summary>
        public static readonly DependencyProperty ShowFieldProperty = DependencyProperty.Register("ShowField", typeof(string), typeof(ComboBoxEx));
        /// <summary>
        /// 显示字段
        /// </summary>
        public string ShowField
        {
            get { return GetValue(ShowFieldProperty).ToString(); }
            set { SetValue(ShowFieldProperty, value); }
        }

        /// <summary>
        /// Each comma-separated entry is "path:width:format" and becomes one column, e.g.
        /// "Code:60,Name:120:{0}" gives a 60-wide Code cell and a 120-wide Name cell formatted with
        /// {0}.
        /// </summary>
        public static readonly DependencyProperty FieldListProperty = DependencyProperty.Register("FieldList", typeof(string), typeof(ComboBoxEx),new PropertyMetadata(""));
        /// <summary>
        /// 字段长度，格式：宽度,宽度
        /// </summary>
        public string FieldList
        {
            get { return GetValue(FieldListProperty).ToString(); }
            set { SetValue(FieldListProperty, value); }
        }

        /// <summary>
        /// 下拉框长度
        /// </summary>
        public double DropWidth
        {
            get;
            set;
        }

        /// <summary>
        /// Registered with no default, so the stored value is null and the getter returns true: by
        /// default no blank row is added. A set value is converted through
        /// SysPub.WelvaraConvert.CBool.
        /// </summary>
        public static readonly DependencyProperty NoAddEmptyValueProperty = DependencyProperty.Register("NoAddEmptyValue", typeof(bool?), typeof(ComboBoxEx));
        /// <summary>
        /// 默认选项为空
        /// </summary>
        public bool NoAddEmptyValue
        {
            get { return GetValue(NoAddEmptyValueProperty) == null ? true : SysPub.WelvaraConvert.CBool(GetValue(NoAddEmptyValueProperty)); }
            set { SetValue(NoAddEmptyValueProperty, value); }
        }

        /// <summary>
        /// Applied to border1 on load. When it is not Visible, SetTBVisible later switches the
        /// button between Visible and Hidden, so Collapsed acts like Hidden after the first focus
        /// or hover change.
        /// </summary>
        public static readonly DependencyProperty IsShowBtnProperty = DependencyProperty.Register("IsShowBtn", typeof(Visibility), typeof(ComboBoxEx), new UIPropertyMetadata(Visibility.Visible));
        /// <summary>
        /// 按钮是否显示
        /// </summary>
        public Visibility IsShowBtn
        {
            get
            {
                return (Visibility)this.GetValue(IsShowBtnProperty);
            }
            set { this.SetValue(IsShowBtnProperty, value); }
        }

        /// <summary>
        /// Like ShowField, this has no default and its getter throws until a value is set.
        /// </summary>
        public static readonly DependencyProperty ValueFieldProperty = DependencyProperty.Register("ValueField", typeof(string), typeof(ComboBoxEx));
        /// <summary>
        /// 值字段
        /// </summary>
        public string ValueField
        {
            get { return GetValue(ValueFieldProperty).ToString(); }
            set { SetValue(ValueFieldProperty, value); }
        }

        /// <summary>
        /// Every non-null assignment rebinds the list through BindingDropDownList; assigning null
        /// leaves the current binding in place.
        /// </summary>
        public static readonly DependencyProperty DropDownListProperty = DependencyProperty.Register("DropDownList", typeof(object), typeof(ComboBoxEx), new UIPropertyMetadata(new object(), DropDownListPropertyChanged));
        /// <summary>
        /// 绑定的数据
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
        /// The binding set on the ListBox ItemsSource, replaced on each rebind.
        /// </summary>
        Binding DropDowdBD;
        /// <summary>
        /// A list copy of objList_bd, blank row included. In this class it is otherwise read only
        /// in null checks.
        /// </summary>
        List<object> objList;//存储的数据
        /// <summary>
        /// Holds the source items with the blank row inserted at index 0. BDDropDown makes it the
        /// ItemsSource.
        /// </summary>
        ObservableCollection<object> objList_bd;//存储的数据集合

        private static void DropDownListPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
                (d as ComboBoxEx).BindingDropDownList();
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public ComboBoxEx()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(ComboboxEx_Loaded);
        }

        /// <summary>
        /// Setup goes through a worker thread that calls Dispatcher.Invoke at once, so the body
        /// still runs on the UI thread, where the inner controls can be touched.
        /// </summary>
        private void ComboboxEx_Loaded(object sender, RoutedEventArgs e)
        {
            Thread thread = new Thread(loadthread);
            thread.Start();
        }

        /// <summary>
        /// Runs on every Loaded event, so a control that is loaded again rebuilds its template and
        /// its list binding.
        /// </summary>
        private void loadthread(object obj)
        {
            this.Dispatcher.Invoke(new Action(() =>
                {
                    if (!string.IsNullOrEmpty(this.SearchTip))
                        if (this.comboboxtext.Text == "")
                            this.comboboxtext.ToolTip = this.SearchTip;
                    this.border1.SetValue(Grid.VisibilityProperty, this.IsShowBtn);

                    this.comboboxtext.SetValue(TextBox.BorderThicknessProperty, this.TextBoxThickness);

                    if (this.TextBoxBackGround != null)
                    {
                        this.comboboxtext.SetValue(TextBox.BackgroundProperty, this.TextBoxBackGround);
                    }

                    if (this.TextBoxFontSize != 0)
                    {
                        this.comboboxtext.SetValue(TextBox.FontSizeProperty, (double)this.TextBoxFontSize);

                    }

                    if (this.TextBoxFontColor != null)
                    {
                        this.comboboxtext.SetValue(TextBox.ForegroundProperty, this.TextBoxFontColor);
                    }

                    this.comboboxtext.TextAlignment = this.TextAlign;

                    //构造显示样式
                    FrameworkElementFactory StackPanelfac = new FrameworkElementFactory(typeof(StackPanel));
                    StackPanelfac.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
                    // An empty FieldList leaves an empty StackPanel as the template, so the items
                    // show no text.
                    if (!string.IsNullOrEmpty(this.FieldList))
                    {
                        string[] fieldlist = this.FieldList.Split(',');
                        //字段数量
                        for (int i = 0; i < fieldlist.Count(); i++)
                        {
                            FrameworkElementFactory textblockfac = new FrameworkElementFactory(typeof(TextBlock));
                            // With "Date:80:yyyy-MM-dd", disinfo[0] is the binding path,
                            // disinfo[1] the width and the rest the format. The parts after the
                            // second colon are joined with no separator, so a colon inside the
                            // format is lost: "HH:mm" becomes "HHmm".
                            string[] disinfo = fieldlist[i].Split(':');
                            Binding binding = new Binding(disinfo[0]);
                            if (disinfo.Count() >= 3)
                            {
                                string stringformat = "";
                                for (int j = 2; j < disinfo.Count(); j++)
                                    stringformat += disinfo[j];
                                binding.StringFormat = stringformat;
                            }
                            textblockfac.SetBinding(TextBlock.TextProperty, binding);
                            if (disinfo.Count() > 1)
                            {
                                // The width must parse as a number, or Double.Parse throws here.
                                textblockfac.SetValue(FrameworkElement.WidthProperty, Double.Parse(disinfo[1]));
                            }
                            // Every cell in a row binds its tooltip to the same path, ShowToolTip
                            // if set and ShowField otherwise.
                            string val = "";
                            val = this.ShowToolTip;
                            if (string.IsNullOrEmpty(this.ShowToolTip))
                                val = this.ShowField;
                            Binding binding1 = new Binding(val);
                            textblockfac.SetBinding(TextBlock.ToolTipProperty, binding1);
                            if (this.Showline)
                            {
                                Thickness border;
                                // The last cell gets a full border, and the others leave out their
                                // right edge. Neighbouring cells then share one line instead of
                                // drawing two.
                                if (i == fieldlist.Count() - 1)
                                    border = new Thickness(1);
                                else border = new Thickness(1, 1, 0, 1);
                                FrameworkElementFactory borderfac = new FrameworkElementFactory(typeof(Border));
                                borderfac.SetValue(Border.BorderThicknessProperty, border);
                                borderfac.SetValue(Border.BorderBrushProperty, this.LineColor);
                                borderfac.AppendChild(textblockfac);
                                StackPanelfac.AppendChild(borderfac);
                            }
                            else
                                 StackPanelfac.AppendChild(textblockfac);
                        }
                    }
                    //显示样式
                    DataTemplate dateTemplate = new DataTemplate();
                    dateTemplate.VisualTree = StackPanelfac;
                    this.comboboxexListbox.ItemTemplate = dateTemplate;

                    if (this.DropDownBackGround != null)
                    {
                        this.comboboxexListbox.SetValue(TextBox.BackgroundProperty, this.DropDownBackGround);
                    }

                    //自动调整下拉框宽度
                    if (this.AutoWidth)
                    {
                        // ElementName resolves to the element named cbbex in the control's name
                        // scope, so the list follows that element's actual width.
                        Binding widthbd = new Binding();
                        widthbd.ElementName = "cbbex";
                        widthbd.Path = new PropertyPath("ActualWidth");

                        this.comboboxexListbox.SetBinding(ListBox.WidthProperty, widthbd);
                    }

                    // Rebinding starts again from DropDownList, so even after
                    // DropDownListPropertyChanged has already run, no second blank row piles up.
                    BindingDropDownList();
                }
            ));
        }

        /// <summary>
        /// 绑定下拉数据
        /// </summary>
        public void BindingDropDownList()
        {
            DropDowdBD = new Binding();
            DropDowdBD.Source = this.DropDownList;

            this.comboboxexListbox.SetBinding(ListBox.ItemsSourceProperty, DropDowdBD);
            #region 筛选
            // The all-pass filter clears any search or default-value filter left on the view.
            this.comboboxexListbox.Items.Filter = delegate(object n)
            {
                return true;
            };
            #endregion

            //判断是否需要添加空白行
            if (!this.NoAddEmptyValue)
            {
                // The blank row is made from the first item's type, so an empty list gets none.
                // The type needs a public parameterless constructor and settable string properties
                // named by ValueField, each SearchFields entry and ShowField; an unknown name
                // makes GetProperty return null and the call throws.
                if (this.comboboxexListbox.Items.Count > 0)
                {
                    //插入空白行
                    object obj = Activator.CreateInstance(this.comboboxexListbox.Items[0].GetType());//创建一个对象
                    //设置值
                    obj.GetType().GetProperty(this.ValueField).SetValue(obj, "", null);
                    string[] fields = this.SearchFields.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < fields.Count(); i++)
                        obj.GetType().GetProperty(fields[i]).SetValue(obj, "", null);
                    // The blank row shows EmptyText through ShowField, while its value and search
                    // fields are "".
                    if (this.EmptyText != null)       
                        obj.GetType().GetProperty(this.ShowField).SetValue(obj, this.EmptyText, null);
                    objList_bd = new ObservableCollection<object>();
                    objList = new List<object>();
                    // The view was just reset to all-pass, so every source item is copied in
                    // order.
                    for (int i = 0; i < this.comboboxexListbox.Items.Count; i++)
                    {
                        objList_bd.Add(this.comboboxexListbox.Items[i]);
                    }
                    objList_bd.Insert(0, obj);
                    objList = objList_bd.ToList();
                    // After the rebind the ListBox shows objList_bd, not DropDownList, so later
                    // changes to DropDownList's contents do not show up until it is assigned
                    // again.
                    BDDropDown();
                    
                }
            }
        }

        private void BDDropDown()
        {
            DropDowdBD = new Binding();
            DropDowdBD.Source = objList_bd;
            this.comboboxexListbox.SetBinding(ListBox.ItemsSourceProperty, DropDowdBD);
        }

        /// <summary>
        /// 选择当前选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectCurrentItem(object sender, MouseButtonEventArgs e)
        {
            ((ListBoxItem)sender).IsSelected = true;
            this.endSelect();
        }

        /// <summary>
        /// Enter acts as a toggle. If the popup is open, it closes and commits. If it is closed, it
        /// opens filtered by the current text, and the first item is selected if nothing is.
        /// </summary>
        private void comboboxtext_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                if (popup.IsOpen)
                    endSelect();//选择当前选中项
                else
                {
                    this.OpenDropDownList();
                    // After a search the first match is already selected. This branch covers a
                    // closed popup opened with CanFilter off, empty SearchFields or no earlier
                    // selection.
                    if (this.comboboxexListbox.Items.Count > 0)
                        if (this.comboboxexListbox.SelectedIndex == -1)
                        {
                            this.comboboxexListbox.SelectedIndex = 0;
                            this.comboboxexListbox.SelectedItem = this.comboboxexListbox.Items[0];
                        }
                }
            }
        }

        private void comboboxexListbox_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            endSelect();
        }

        private void comboboxexListbox_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                endSelect();
            }
        }

        /// <summary>
        /// Only closes the popup. The Closed event then runs popup_Closed, which copies the
        /// selection into the text and Value.
        /// </summary>
        private void endSelect()
        {
            this.popup.IsOpen = false;
        }

        /// <summary>
        /// 打开下拉菜单
        /// </summary>
        private void OpenDropDownList()
        {
            try { 
                //截取查询字符
                this.search(this.comboboxtext.Text.Trim());
                this.popup.IsOpen = true;
            }
            catch { }
        }

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="searchString"></param>
        private void search(string searchString)
        {
            if (this.objList == null)
            {
                this.objList = new List<object>();
            }
            if (!this.CanFilter)
                return;
            if (!string.IsNullOrEmpty(SearchFields))
                if (this.objList != null)
                {
                    #region 筛选
                    // Names are used exactly as split, so "Code, Name" looks up " Name". That
                    // property is not found, and the exception is swallowed in OpenDropDownList.
                    string[] _s = this.SearchFields.Split(',');

                    this.comboboxexListbox.Items.Filter = delegate(object n)
                    {
                        for (int i = 0; i < _s.Count(); i++)
                        {
                            string str = "";
                            // A null property value counts as "". With search "ab", an item whose
                            // Code is "XAB1" passes, and an item whose fields are all null passes
                            // only when the search is empty.
                            object val = n.GetType().GetProperty(_s[i]).GetValue(n, null);
                            if (val != null)
                            {
                                str = val.ToString();
                            }
                            if (str.ToLower().Contains(searchString.ToLower()))
                                return true;
                        }
                        return false;
                    };
                    // Selecting the first match lets Enter, right after typing, take the top
                    // result.
                    if (this.comboboxexListbox.Items.Count > 0)
                    {
                        this.comboboxexListbox.SelectedIndex = 0;
                        this.comboboxexListbox.SelectedItem = this.comboboxexListbox.Items[0];
                    }
                    #endregion
                }
        }

        /// <summary>
        /// Each edit is mirrored into TextValue. Clearing the text sets Value to null; the getter
        /// then reads "", and the setter moves the list selection to index 0.
        /// </summary>
        private void comboboxtext_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            TextValue = comboboxtext.Text;
            if (comboboxtext.Text.Trim() == "")
                Value = null;
            if (this.comboboxtext.Text.Trim() == "")
                this.comboboxtext.ToolTip = this.SearchTip;
            else this.comboboxtext.ToolTip = this.comboboxtext.Text;
        }

        /// <summary>
        /// 查询默认数据
        /// </summary>
        public void SearchDefaultItem()
        {
            if (this.objList == null)
            {
                this.objList = new List<object>();
            }
            this.comboboxexListbox.Items.Filter = delegate(object n)
            {
                if (n.GetType().GetProperty(this.ValueField).GetValue(n, null).ToString().Trim().ToLower() == Value.Trim().ToLower())
                    return true;
                return false;
            };
            if (this.comboboxexListbox.Items.Count > 0)
            {
                this.comboboxexListbox.SelectedIndex = 0;
                this.comboboxexListbox.SelectedItem = this.comboboxexListbox.Items[0];
                this.comboboxtext.Text = this.comboboxexListbox.SelectedItem.GetType().GetProperty(this.ShowField).GetValue(this.comboboxexListbox.SelectedItem, null).ToString();
            }
            else this.comboboxtext.Text = "";

        }

        /// <summary>
        /// Handles every close of the popup, whatever caused it.
        /// </summary>
        private void popup_Closed_1(object sender, EventArgs e)
        {
            // The flag is raised first, so the text and TextValue writes below are not copied back
            // by TextValueChanged.
            ValueSelected = true;
            SetTBVisible();

            object item = this.comboboxexListbox.SelectedItem;
            if (item != null)
            {
                // Setting the text raises TextChanged, which copies it into TextValue. Choosing
                // the blank row shows EmptyText and sets Value to "".
                this.comboboxtext.Text = item.GetType().GetProperty(this.ShowField).GetValue(item, null).ToString();
                Value = item.GetType().GetProperty(this.ValueField).GetValue(item, null).ToString();
                
            }
            this.comboboxtext.Focus();
            this.comboboxtext.SelectionStart = this.comboboxtext.Text.Length;
            if (this.ExitEvent != null)
                this.ExitEvent(this, new RoutedEventArgs(null, this.comboboxexListbox.SelectedItem));
            // Unchecks the toggle button so that its next click opens the list again.
            tb1.IsChecked = false;
            ValueSelected = false;
        }

        /// <summary>
        /// Up and Down are marked handled, so the ListBox's own navigation does not move the
        /// selection a second time.
        /// </summary>
        private void comboboxexListbox_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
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
        /// From index 2 with step 1 the selection moves to 3 if 3 is below Count. From -1 with step
        /// 1 it moves to 0. Moves past either end are ignored.
        /// </summary>
        private void selectNext(int step)
        {
            int nxtIndx = this.comboboxexListbox.SelectedIndex + step;
            if (nxtIndx > -1 && nxtIndx < this.comboboxexListbox.Items.Count)
            {
                this.comboboxexListbox.SelectedIndex = nxtIndx;
                this.comboboxexListbox.SelectedItem = this.comboboxexListbox.Items[nxtIndx];
                this.comboboxexListbox.ScrollIntoView(this.comboboxexListbox.SelectedItem);
                // The container can be null when none has been generated for that index.
                // ScrollIntoView comes first to give it the chance.
                if (this.comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(nxtIndx) != null)
                {
                    (this.comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(nxtIndx) as ListBoxItem).Focus();
                }
            }
        }

        /// <summary>
        /// The text box moves the list selection with the arrow keys but does not mark them
        /// handled.
        /// </summary>
        private void comboboxtext_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Down)
                selectNext(1);
            if (e.Key == Key.Up)
                selectNext(-1);
        }

        /// <summary>
        /// Clears the filter first, so with CanFilter off or SearchFields empty the list opens with
        /// every item.
        /// </summary>
        private void Border_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
            this.comboboxtext.Focus();
            #region 筛选
            this.comboboxexListbox.Items.Filter = delegate(object n)
            {
                return true;
            };
            #endregion
            OpenDropDownList();
        }

        /// <summary>
        /// Closes the popup when focus goes anywhere outside the list. Moving into a list item
        /// keeps it open.
        /// </summary>
        private void comboboxtext_PreviewLostKeyboardFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!popupfocused(e.NewFocus as DependencyObject))
            {
                endSelect();
            }
        }

        /// <summary>
        /// Walks up the visual tree and tests only the ancestors of d, not d itself, looking for
        /// the ListBox named comboboxexListbox.
        /// </summary>
        private bool popupfocused(DependencyObject d)
        {
            if (d == null)
                return false;
            DependencyObject p = VisualTreeHelper.GetParent(d);
            if (p != null)
            {
                if (p is ListBox&&(p as ListBox).Name== "comboboxexListbox")
                    return true;
                return popupfocused(p);
            }
            return false;
        }

        /// <summary>
        /// With CanFilter off, typed text input is marked handled, so keystrokes do not change the
        /// text box.
        /// </summary>
        private void comboboxtext_PreviewTextInput_1(object sender, TextCompositionEventArgs e)
        {
            e.Handled = !this.CanFilter;
        }

        private void Border_MouseLeftButtonDown_2(object sender, MouseButtonEventArgs e)
        {
            (sender as Border).Focus();
        }

        private void border1_LostKeyboardFocus_1(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (!popupfocused(e.NewFocus as DependencyObject))
            {
                endSelect();
            }
        }

        private void comboboxtext_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            this.comboboxtext.Focus();
            #region 筛选
            this.comboboxexListbox.Items.Filter = delegate(object n)
            {
                return true;
            };
            #endregion
            OpenDropDownList();
        }

        /// <summary>
        /// SetTBVisible reads IsMouseOver, so entering and leaving refresh the button's visibility.
        /// </summary>
        private void Grid_MouseEnter_1(object sender, MouseEventArgs e)
        {
                SetTBVisible();
        }

        private void Grid_MouseLeave_1(object sender, MouseEventArgs e)
        {
            SetTBVisible();
        }

        /// <summary>
        /// Focuses the selected item's container so that the ListBox handlers get arrows and Enter
        /// while the popup is open.
        /// </summary>
        private void popup_Opened(object sender, EventArgs e)
        {
            SetTBVisible();
            int nxtIndx = this.comboboxexListbox.SelectedIndex;
            if (nxtIndx > -1)
            {
                ListBoxItem container = this.comboboxexListbox.ItemContainerGenerator.ContainerFromIndex(nxtIndx) as ListBoxItem;
                if (container != null)
                    container.Focus();
            }
        }

        private void comboboxtext_LostFocus(object sender, RoutedEventArgs e)
        {
            SetTBVisible();
        }

        /// <summary>
        /// Acts only when IsShowBtn is not Visible. It shows border1 while the text box has focus,
        /// the mouse is over the control or the popup is open, and otherwise hides it without
        /// freeing its layout space.
        /// </summary>
        private void SetTBVisible()
        {
            if (this.IsShowBtn != System.Windows.Visibility.Visible)
            {
                if (comboboxtext.IsFocused || this.IsMouseOver || popup.IsOpen)
                {
                    border1.SetValue(Grid.VisibilityProperty, Visibility.Visible);
                }
                else
                {
                    border1.SetValue(Grid.VisibilityProperty, Visibility.Hidden);
                }
            }
        }

        private void tb1_Click(object sender, RoutedEventArgs e)
        {
            if (!popup.IsOpen)
                if (tb1.IsChecked == true)
                {
                    comboboxtext.Focus();
                    // The list opens unfiltered, also with CanFilter off, so a filter left by
                    // SearchDefaultItem does not hide the other items.
                    #region 筛选
                    this.comboboxexListbox.Items.Filter = delegate(object n)
                    {
                        return true;
                    };
                    #endregion
                    // With CanFilter on and SearchFields set, search then replaces the all-pass
                    // filter with the text match.
                    OpenDropDownList();
                }
        }

        /// <summary>
        /// When TextValue has a binding, UpdateValue leaves the text box to TextValueChanged.
        /// </summary>
        private bool TextValueHasBinded { get { return GetBindingExpression(TextValueProperty) != null; } }
        private bool ValueHasBinded { get { return GetBindingExpression(ValueProperty) != null; } }

        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register("Value", typeof(string), typeof(ComboBoxEx), new UIPropertyMetadata("",ValuePropertyChanged));
        public string Value
        {
            get
            {
                if (GetValue(ValueProperty) == null)
                    return "";
                return GetValue(ValueProperty).ToString();
            }
            set
            {
                // Bindings and styles write the dependency property directly and skip this
                // wrapper. The SelectedIndex reset and the PropertyChanged below therefore run
                // only when code assigns Value.
                this.SetValue(ValueProperty, value);
                if (string.IsNullOrEmpty(value))
                    this.comboboxexListbox.SelectedIndex = 0;
                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs("Value"));
                }
            }
        }

        /// <summary>
        /// Each change, including ones from bindings, starts a new thread that runs UpdateValue
        /// with the control as its argument.
        /// </summary>
        private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            Thread thread = new Thread(UpdateValue);
            thread.Start(d);
        }

        private static void UpdateValue(object d)
        {
            ComboBoxEx cbe = (ComboBoxEx)d;
            // Skips the update while popup_Closed is setting Value.
            if (!cbe.ValueSelected)
            {
                if (!cbe.TextValueHasBinded)
                {
                    cbe.Dispatcher.Invoke(new Action(() =>
                        {
                            // A non-empty Value is looked up and shown. An empty one clears the
                            // text box.
                            if (!string.IsNullOrEmpty(cbe.Value))
                            {
                                cbe.valueChange = true;
                                cbe.SearchDefaultItem();
                                cbe.valueChange = false;
                            }
                            else
                                cbe.comboboxtext.Text = "";
                        }));
                }
            }
        }

        /// <summary>
        /// Copies TextValue into the text box except during popup_Closed. Typing feeds the same
        /// text back, which leaves the text box unchanged.
        /// </summary>
        private static void TextValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ComboBoxEx cbe = d as ComboBoxEx;
            if(!cbe.ValueSelected)
            cbe.comboboxtext.Text = cbe.TextValue;
        }

        public static readonly DependencyProperty TextValueProperty = DependencyProperty.Register("TextValue", typeof(string), typeof(ComboBoxEx), new UIPropertyMetadata("",TextValueChanged));
        public string TextValue
        {
            get
            {
                if (GetValue(TextValueProperty) == null)
                    return "";
                return GetValue(TextValueProperty).ToString();
            }
            set
            {
                this.SetValue(TextValueProperty, value);

                if (PropertyChanged != null)
                    this.PropertyChanged(this, new PropertyChangedEventArgs("TextValue"));
            }
        }

        /// <summary>
        /// Raised only from the Value and TextValue CLR setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Marking Enter handled in the preview phase means the bubbling KeyDown that follows
        /// arrives already handled.
        /// </summary>
        private void comboboxtext_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
                e.Handled = true;
        }
    }
}
