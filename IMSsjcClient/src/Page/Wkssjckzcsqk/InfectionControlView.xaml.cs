/*
 * Gives the control-measure grid its find, add, delete and save buttons. Each handler asks the
 * view model to reload or change its list and reports the returned status text, where "0" means
 * success. Each then rebinds the grid so it shows the list as it now stands.
 */
using System.Windows;
using System.Windows.Controls;
using SysPub;

namespace IMSsjcClient.Page.Wkssjckzcsqk
{
    /// <summary>
    /// 控制措施: the quarterly control-measure surveys of InfectionControlViewModel in one grid.
    /// </summary>
    public partial class InfectionControlView : UserControl
    {
        InfectionControlViewModel vm_kzcs = new InfectionControlViewModel();

        public InfectionControlView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The rows are a plain List, so the grid is rebound to show added and removed rows.
        /// </summary>
        private void Rebind()
        {
            InfectionControlList.ItemsSource = null;
            InfectionControlList.ItemsSource = vm_kzcs.InfectionControlList;
        }

        private void btn_find_Click(object sender, RoutedEventArgs e)
        {
            string msg = vm_kzcs.GetData();
            // Rebind still runs after a failed load, so the grid shows whatever list the view
            // model holds.
            if (msg != "0")
                MessageBoxEx.ShowMsg(msg, MyMessageBoxImage.Error);
            Rebind();
        }

        private void btn_add_Click(object sender, RoutedEventArgs e)
        {
            vm_kzcs.AddData();
            Rebind();
        }

        private void btn_del_Click(object sender, RoutedEventArgs e)
        {
            InfectionControlItemData row = InfectionControlList.SelectedItem as InfectionControlItemData;
            // With a row selected, any answer but Yes cancels. With nothing selected the prompt is
            // skipped and DelData receives null, and its reply decides which message appears.
            if (row != null && MessageBoxEx.ShowMsg("确定要删除吗？删除后将无法恢复", "", MessageBoxButton.YesNo, MyMessageBoxImage.Asterisk, MessageBoxResult.No) != MessageBoxResult.Yes)
                return;
            string msg = vm_kzcs.DelData(row);
            if (msg == "0")
                MessageBoxEx.ShowMsg("删除成功！", MyMessageBoxImage.OK);
            else
                MessageBoxEx.ShowMsg("删除失败!\r\n" + msg, MyMessageBoxImage.Error);
            Rebind();
        }

        private void btn_save_Click(object sender, RoutedEventArgs e)
        {
            string msg = vm_kzcs.SaveData();
            if (msg == "0")
                MessageBoxEx.ShowMsg("保存成功！", MyMessageBoxImage.OK);
            else
                MessageBoxEx.ShowMsg("保存失败！" + msg, MyMessageBoxImage.Error);
            Rebind();
        }
    }
}
