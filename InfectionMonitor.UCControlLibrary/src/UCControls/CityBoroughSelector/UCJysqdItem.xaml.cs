/*
 * Test-result control whose DataContext is a VYmTestResult set in the constructor. Binding copies
 * the record's SjNumber into TestNO and loads results only when it is non-empty. The Loaded
 * handler also calls GetData each time Loaded fires, whatever TestNO holds. Save can override the
 * number before delegating to the view model.
 */
using IMServiceModel;
using IMServiceModel.ViewModel;
using System.Windows.Input;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using InfectionMonitor.UCControlLibrary.PubControls;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// 接医院感染报告卡病人信息接收_续 检验信息
    /// </summary>
    public partial class UCJysqdItem : UserControl
    {
        /// <summary>
        /// View model bound as DataContext for the whole lifetime of the control.
        /// </summary>
        VYmTestResult v_model = new VYmTestResult();
        VYJysqdData _dataModel = new VYJysqdData();

        string Sjnumber = "";
        public UCJysqdItem()
        {
            InitializeComponent();
            // The grid is switched on here only when Pub.IsSy is true; otherwise it keeps the
            // state set in markup.
            if (IMServiceModel.Pub.IsSy)
            {
                grdPage.IsEnabled = true;
            }
            this.DataContext = v_model;
            this.Loaded += UCJysqdItem_Loaded;
        }
        void UCJysqdItem_Loaded(object sender, RoutedEventArgs e)
        {
            GetData();
             
        }
        public void Binding(VYJysqdData model)
        {
            _dataModel = model;
            // A null record yields an empty number, which also clears TestNO and skips loading.
            if (_dataModel == null)
            {
                Sjnumber = "";
            }
            else
            {
                Sjnumber = _dataModel.SjNumber;
            }
            v_model.TestNO = Sjnumber;
            if (string.IsNullOrEmpty(Sjnumber) == false)
            {
                GetData();
            }
        }

        private void GetData()
        {
            v_model.GetData();
        }

        public string Save(string sjnumber = "")
        {
            if (!string.IsNullOrEmpty(sjnumber))
            {
                v_model.TestNO = sjnumber;
            }
            return v_model.Save();
        }

        private void grdCaseMonitorList_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so the first row's header shows 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }

        public void Print()
        {
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                ClientPub.NextUIFocus();
            }
        }
    }

}
