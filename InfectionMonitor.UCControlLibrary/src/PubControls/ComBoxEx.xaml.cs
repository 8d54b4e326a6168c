/*
 * Shows a department name in a TextBox and swaps it for a ComboBox list of departments when the
 * box gets focus or is double-clicked. It swaps back on Enter, on mouse leave or on any selection
 * change. The list items come from the static DeptList, which every instance shares. Once the
 * control is loaded, the ComboBox's SelectedValue (a department's DeptID) is two-way bound to the
 * DataContext property named by BindingPath, so DeptList and BindingPath must be set before Loaded
 * fires.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media.Animation;
using IMServiceModel.IMService;
using System.Collections.ObjectModel;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 科室选择用的下拉列表
    /// </summary>
    public partial class ComBoxEx : UserControl
    {
        /// <summary>
        /// 科室集合
        /// </summary>
        public static Collection<DictDept> DeptList { get; set; }

        /// <summary>
        /// 下拉列表所绑定的属性名
        /// </summary>
        public string BindingPath { get; set; }

        public ComBoxEx()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UserControl1_Loaded);
        }

        /// <summary>
        /// 绑定列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            // Items show their CName and SelectedValue yields their DeptID. DeptList is read only
            // at load time, so assigning a new collection to DeptList later does not reach an
            // already loaded control.
            dp.ItemsSource = DeptList;
            dp.DisplayMemberPath = "CName";
            dp.SelectedValuePath = "DeptID";

            // The path is resolved against the inherited DataContext; TwoWay makes a picked
            // department write its DeptID back to that property.
            Binding myBind2 = new Binding(BindingPath);
            myBind2.Mode = BindingMode.TwoWay;
            dp.SetBinding(Selector.SelectedValueProperty, myBind2);
        }


        /// <summary>
        /// TextBox获得焦点事件，显示列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_GotFocus_1(object sender, RoutedEventArgs e)
        {
            // SetList must run before the swap. Its index change raises dp_SelectedChanged_1,
            // which hides the list, and the two lines after it then show the list again.
            SetList();
            tb.Visibility = Visibility.Hidden;
            dp.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// 设置列表选中的下拉索引
        /// </summary>
        private void SetList()
        {
            // Compares each department name with the TextBox text and keeps the last matching
            // index. With no match, the previous selection stays as it was.
            for (int i = 0; i < DeptList.Count; i++)
            {
                if (DeptList[i].CName == tb.Text.ToString())
                {
                    dp.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// 双击TextBox下拉列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            tb.Visibility = Visibility.Hidden;
            dp.Visibility = Visibility.Visible;
        }

        private void dp_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                tb.Visibility = Visibility.Visible;
                dp.Visibility = Visibility.Hidden;
            }
        }

        private void dp_MouseLeave(object sender, MouseEventArgs e)
        {
            tb.Visibility = Visibility.Visible;
            dp.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// 选中改变，影藏列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dp_SelectedChanged_1(object sender, SelectionChangedEventArgs e)
        {
            object sss = dp.SelectedItem;
            tb.Visibility = Visibility.Visible;
            dp.Visibility = Visibility.Hidden;
        }
    }
}
