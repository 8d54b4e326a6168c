/*
 * A multi-select picker over the caller's DicSelect items, with a search box that narrows the
 * list. Items whose Name appears in the incoming comma-separated value start checked. Confirming
 * rebuilds result from every checked item. Closing by the close button leaves result equal to the
 * value passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IMServiceModel.ViewModel;
using IMServiceModel;
namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// FrmJysqdXzx.xaml 的交互逻辑
    /// </summary>
    public partial class FrmJysqdXzx : Window
    {
        /// <summary>
        /// Ends with a trailing comma after confirming: checking "A" and "B" gives "A,B,".
        /// </summary>
        public string result;
        public FrmJysqdXzx(List<DicSelect> xzList, string value)
        {
            InitializeComponent();
            result = value;
            SetData(xzList, value);
        }
        private void SetData(List<DicSelect> xzList,string value)
        {
            xzList.ForEach(n =>
            {
                // Wrapping both sides in commas matches whole names only: for value "AB,C",
                // ",AB,C," does not contain ",A," but does contain ",C,". Items that already have
                // IsSel set stay checked, because nothing here clears the flag.
                if (("," + value + ",").Contains("," + n.Name + ","))
                {
                    n.IsSel = true;
                }
            });
            DataList.ItemsSource = xzList;
        }
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Sure_Click(object sender, RoutedEventArgs e)
        {
            List<DicSelect> v_list = DataList.ItemsSource as List<DicSelect>;
            result = "";
            // Reads the full source list rather than the filtered view, so checked items hidden by
            // the search still count.
            v_list.FindAll(n => n.IsSel).ForEach(k => result += k.Name + ",");
            this.Close();
        }

        private void js_TextInput(object sender, TextChangedEventArgs e)
        {
            // The filter captures the trimmed text once; an empty box shows every item, otherwise
            // the match is a case-sensitive substring test on Name.
            var _Conditions = js.Text.Trim();
            DataList.Items.Filter = (m => {
                if (string.IsNullOrEmpty(_Conditions))
                {
                    return true;
                }

                if ((m as DicSelect).Name.Contains(_Conditions))
                {
                    return true;
                }

                return false;
            });
        }
    }
}
