/*
 * A dialog that lists patients returned by the service for the start and end dates held in the
 * given InfectionCaseDetail, and hands back the row the user confirms through pInfo. The
 * constructor runs the query once so the grid is filled on open. Confirming with no row selected
 * shows a warning and keeps the dialog open.
 */
using IMServiceModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using IMServiceModel.ViewModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// FrmFindPInfo.xaml 的交互逻辑
    /// </summary>
    public partial class FrmFindPInfo : Window
    {
        /// <summary>
        /// Stays null unless a row was selected when the user confirmed, so a null value after the
        /// window closes means nothing was picked.
        /// </summary>
        public IMServiceModel.IMService.PatientInf pInfo { get; set; }
        InfectionCaseDetail mx;
        public FrmFindPInfo(InfectionCaseDetail model)
        {
            InitializeComponent();
            mx = model;
            this.DataContext = mx;
            // The handler ignores its arguments, so passing nulls lets the constructor reuse it to
            // load the list.
            Button_Click(null, null);
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            List<IMServiceModel.IMService.PatientInf> v_list = new List<IMServiceModel.IMService.PatientInf>();
            // The service signals success with "0"; on any other code the grid keeps its previous
            // ItemsSource, which is empty on the first call.
            if (ClientPub.ImService.GetPatientInfoListByOutDate(out v_list, SysPub.WelvaraConvert.CDateTimeNull(mx.SDate), SysPub.WelvaraConvert.CDateTimeNull(mx.EDate), ClientPub.lic) == "0")
            {
                dg_List.ItemsSource = v_list;
            }
        }
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (dg_List.SelectedItem != null)
            {
                // The window closes without setting DialogResult, so pInfo is the only sign of a
                // confirmed pick.
                pInfo = dg_List.SelectedItem as IMServiceModel.IMService.PatientInf;
                this.Close();
            }
            else 
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("请选择一个病人。", MessageBoxImage.Warning);
            }
        }
    }
}
