/*
 * Shows a master DataGrid of twelve generated monthly records, each row holding an Expander that
 * opens the row's details area and fills a nested grid named dgr_Child. The constructor fills the
 * master list through initData, and the same method fills each nested grid. Expanding and
 * collapsing set DetailsVisibility on the DataGridRow found by walking up the visual tree from the
 * Expander. The nested grid is found by a depth-first search down from that row, by element name.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Controls;
using DataGrid = System.Windows.Controls.DataGrid;
using DataGridRow = System.Windows.Controls.DataGridRow;

namespace IMStatisticalClient.UCControl
{
	/// <summary>
	/// DataGridTest.xaml 的交互逻辑
	/// </summary>
	public partial class DataGridTest : UserControl
	{
        public DataGridTest()
		{
            this.InitializeComponent();
            // bind runs after InitializeComponent because dgr_Father is assigned only once the
            // XAML has been loaded.
            this.bind();
		}	
        private void bind()
        {
            List<Test> listTest = new List<Test>();
            initData(listTest); 
            this.dgr_Father.ItemsSource = listTest;
        }
        /// <summary>
        /// 父子datagrid
        /// </summary>
        private void initData(List<Test> list)
        {
            // Appends twelve records to the caller's list, one per month, with the month number
            // i+1 appended to a fixed prefix. Each count comes from Random.Next(1, 50+i), whose
            // upper bound is exclusive: for i = 0 the values run from 1 to 49, and for i = 11 from
            // 1 to 60.
            Test entity = null;
            for (int i = 0; i < 12; i++)
            {
                Random rMan = new Random();
                entity = new Test();
                entity.Area = "雅安";
                entity.MDate = "2014-" + (i+1) + "月";
                entity.mndgr = rMan.Next(1, 50+i);
                entity.shxdgr = rMan.Next(1, 50+i);
                entity.ssqkgr = rMan.Next(1, 50+i);
                entity.xhxdgr = rMan.Next(1, 50+i);
                entity.xygr = rMan.Next(1, 50+i);
                list.Add(entity);
            }
        }
        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // Both Expanded and Collapsed rely on the Expander sitting inside a DataGridRow,
            // because FindVisualParent returns null when no such ancestor exists.
            this.FindVisualParent<DataGridRow>(sender as Expander).DetailsVisibility = Visibility.Visible;
            // The child grid is looked up in the expander's own row. Each expansion
            // fills it with a fresh random set of twelve rows.
            DataGridRow r = this.FindVisualParent<DataGridRow>(sender as Expander);
            // d is null if no descendant of the row carries the name dgr_Child.
            DataGrid d = this.FindVisualChildByName<DataGrid>(r, "dgr_Child");
            List<Test> list = new List<Test>();
            initData(list); 
            d.ItemsSource = list;
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            this.FindVisualParent<DataGridRow>(sender as Expander).DetailsVisibility = Visibility.Collapsed;
        }
        /// <summary>
        /// Climbs one VisualTreeHelper parent at a time, recursing until a parent of type T
        /// appears. The starting element itself is never tested, and reaching the root returns
        /// null.
        /// </summary>
        public T FindVisualParent<T>(DependencyObject child) where T : DependencyObject
        {
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            if (parentObject == null) return null;
            T parent = parentObject as T;
            if (parent != null)
                return parent;
            else
                return FindVisualParent<T>(parentObject);
        }
        /// <summary>
        /// Runs a pre-order, depth-first search: each child's Name is compared before that child's
        /// descendants are searched, so the first match in tree order wins. A name match ends the
        /// search at that level and is returned through as T, so a same-named element of another
        /// type yields null there.
        /// </summary>
        public T FindVisualChildByName<T>(DependencyObject parent, string name) where T : DependencyObject
        {
            if (parent != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    var child = VisualTreeHelper.GetChild(parent, i);
                    string controlName = child.GetValue(Control.NameProperty) as string;
                    if (controlName == name)
                    {
                        return child as T;
                    }
                    else
                    {
                        T result = FindVisualChildByName<T>(child, name);
                        if (result != null)
                            return result;
                    }
                }
            }
            return null;
        }
	}
}
