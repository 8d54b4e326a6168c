/*
 * Shows a hospital's list entries in a grid and passes add and delete clicks to the owning view
 * through the AddRy and DelRy events. The owner sets DataContext to a HospitalInfo and then calls
 * BindRyList.
 */
using IMServiceModel.ViewModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using SysPub.Enums;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    public partial class RyListControl : UserControl
    {
        public event RoutedEventHandler AddRy;
        public event RoutedEventHandler DelRy;

        public RyListControl()
        {
            InitializeComponent();
        }

        public void BindRyList()
        {
            if (this.DataContext != null)
            {
                // FindAll builds a new list that leaves out entries whose state is DEL. The grid
                // shows only that snapshot, so call this again after the list changes.
                this.dg_RYList.ItemsSource = (this.DataContext as HospitalInfo).RyjgList.FindAll(n => n.MDSTATE != ModelState.DEL);
            }
        }

        private void CheckBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Pressing Enter on a checkbox moves focus to the next control.
                ClientPub.NextUIFocus();
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            AddRy(sender, e);
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // The selected row is passed as the sender so the DelRy handler knows which entry to
            // remove. With no row selected, a warning is shown and no event is raised.
            if (this.dg_RYList.SelectedItem != null)
                DelRy(this.dg_RYList.SelectedItem, e);
            else
                MessageBoxEx.ShowMsg("请选择一项删除。", MessageBoxImage.Warning);
        }
    }
}
