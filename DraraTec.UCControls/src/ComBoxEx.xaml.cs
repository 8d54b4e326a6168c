/*
 * Shows a department as text and swaps to a selector for editing. On Loaded, dp lists the shared
 * DeptList by CName, uses DeptID as its value, and binds SelectedValue two-way to the path held in
 * b. Focusing tb preselects the matching entry and shows dp; pressing Enter, moving the mouse off
 * dp, or picking a new entry shows tb again.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;


namespace DraraTec.UCControls
{
    /// <summary>
    /// ComBoxEx.xaml 的交互逻辑
    /// </summary>
    public partial class ComBoxEx : UserControl
    {
        /// <summary>
        /// Binding path string, read only once in the Loaded handler, so it must be set before
        /// Loaded fires.
        /// </summary>
        public string b { get; set; }
        /// <summary>
        /// Static, so every ComBoxEx instance shares one list; it must be filled before tb gets
        /// focus, because SetList walks it.
        /// </summary>
        public static Collection<Dept> DeptList { get; set; }
        public ComBoxEx()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UserControl1_Loaded);
        }

        void UserControl1_Loaded(object sender, RoutedEventArgs e)
        {
            dp.ItemsSource = DeptList;
            dp.DisplayMemberPath = "CName";
            dp.SelectedValuePath = "DeptID";
            // The Binding has no Source, so the path in b resolves against the inherited
            // DataContext.
            Binding bd = new Binding(b);
            bd.Mode = BindingMode.TwoWay;
            dp.SetBinding(Selector.SelectedValueProperty, bd);
        }

        private void tb_GotFocus_1(object sender, RoutedEventArgs e)
        {
            SetList();
            tb.Visibility = Visibility.Collapsed;
            dp.Visibility = Visibility.Visible;
        }

        private void SetList()
        {
            // Compares each CName with tb's text; if several match, the last one is selected, and
            // if none match the selection is left as it was.
            for (int i = 0; i < DeptList.Count; i++)
            {
                if (DeptList[i].CName == tb.Text.ToString())
                {
                    dp.SelectedIndex = i;
                }
            }
        }

        /// <summary>
        /// A double-click swaps without SetList, so dp keeps its current selection.
        /// </summary>
        private void tb_MouseDoubleClick_1(object sender, MouseButtonEventArgs e)
        {
            tb.Visibility = Visibility.Collapsed;
            dp.Visibility = Visibility.Visible;
        }

        private void dp_PreviewKeyUp_1(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                tb.Visibility = Visibility.Visible;
                dp.Visibility = Visibility.Collapsed;
            }
        }

        private void dp_MouseLeave(object sender, MouseEventArgs e)
        {
            tb.Visibility = Visibility.Visible;
            dp.Visibility = Visibility.Collapsed;
        }

        private void dp_SelectedChanged_1(object sender, SelectionChangedEventArgs e)
        {
            tb.Visibility = Visibility.Visible;
            dp.Visibility = Visibility.Collapsed;
        }
    }
}
