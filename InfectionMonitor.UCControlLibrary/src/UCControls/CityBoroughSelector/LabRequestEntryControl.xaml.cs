/*
 * A WPF control for editing one VYJysqdData lab request record. Binding stores the record, makes
 * it the DataContext and builds a one-record local RDLC report from it, which Print later sends to
 * the print dialog. The city combo box narrows a borough list that is loaded once at construction.
 * The result list gains rows through ResultItem.ShowItem and loses them through a WinForms
 * right-click menu. Add, delete and report building only act on a record once Binding has supplied
 * one.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using IMServiceModel.ViewModel;

using IMServiceModel.IMService;
using SysPub;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using System.ServiceModel;
using Microsoft.Reporting.WinForms;
namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// LabRequestEntryControl.xaml 的交互逻辑
    /// </summary>
    public partial class LabRequestEntryControl : UserControl
    {
        /// <summary>
        /// The bound record. It stays null until Binding is called, and the Add, Del, selection and
        /// report paths each check it before using it.
        /// </summary>
        private IMServiceModel.ViewModel.VYJysqdData v_model;
        /// <summary>
        /// Created in the constructor; the contextmennu property rebuilds it if it is ever null.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip _contextmennu;
        /// <summary>
        /// Boroughs of province id "23", filtered once here; selecting a city narrows this list
        /// further by CityId.
        /// </summary>
        List<DicBorough> boroughList = new List<DicBorough>();
        /// <summary>
        /// Holds the report built by LoadReport; Print checks its data sources to decide whether a
        /// report has been loaded.
        /// </summary>
        private Microsoft.Reporting.WinForms.ReportViewer _reportViewer = new ReportViewer();
        public LabRequestEntryControl()
        {
            InitializeComponent();
            InitCombox();
            InitContextMenu();
        }
        private void InitCombox()
        {
            // Uses the same province filter as the city and borough lookups in LoadReport.
            CityComboBox.ItemsSource = ClientPub.DicCitylist.FindAll(t => t.ProvId == "23");
           boroughList = ClientPub.DicBroList.FindAll(t => t.ProvId == "23");
        }
        private void InitContextMenu()
        {
            if (_contextmennu == null)
            {
                this._contextmennu = new System.Windows.Forms.ContextMenuStrip();
                _contextmennu.Items.Add("删除").Click += new EventHandler(Del_Click);
            }
        }
        private System.Windows.Forms.ContextMenuStrip contextmennu
        {
            get
            {
                if (_contextmennu == null)
                {
                    InitContextMenu();
                }
                return _contextmennu;
            }
        }
        /// <summary>
        /// With no city selected, the borough list falls back to the bound record's Dwsz city id,
        /// so it still matches the stored record.
        /// </summary>
        private void cbDwsz1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CityComboBox.SelectedItem != null)
            {
                var city = CityComboBox.SelectedItem as DicCity;
                BoroughComboBox.ItemsSource = boroughList.FindAll(t => t.CityId == city.CityId);
            }
            else
            {
                if (v_model != null)
                {
                    BoroughComboBox.ItemsSource = boroughList.FindAll(t => t.CityId == v_model.Dwsz);               
                }                                
            }
        }
        #region 外部调用
        public void Binding(VYJysqdData _model)
        {
            v_model = _model;
            // Cleared first so the result lists, refilled in place by a save, are shown again.
            this.DataContext = null;
            this.DataContext = v_model;
            // Rebuilt on every binding so that Print uses the record just bound.
            LoadReport();
        }
        public VYJysqdData GetBind()
        {
            return v_model;
        }
        /// <summary>
        /// 绑定焦点Enter切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
                ClientPub.NextUIFocus();
        }
        /// <summary>
        /// ListBox焦点翻滚
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zjlb_KeyUp(object sender, KeyEventArgs e)
        {
            // Both Return and Tab move focus to the next list item, not only Return.
            if (e.Key == Key.Return || e.Key == Key.Tab)
            {
                ClientPub.NextListBoxItemFocus(sender, e);
            }
        }
        /// <summary>
        /// Re-reads result2's items so rows changed in place in the bound collection are redrawn.
        /// </summary>
        private void Refresh()
        {
            result2.Items.Refresh();
        }

        private void TextBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Any typed text for which CIntNull returns null is marked handled and never reaches
            // the box.
            var temp = SysPub.WelvaraConvert.CIntNull(e.Text);
            if (temp == null)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Only the right button opens the menu. The point is converted to screen coordinates
        /// because ContextMenuStrip.Show(int, int) places the menu in screen coordinates.
        /// </summary>
        private void ListBoX_MouseUp(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Right)
            {
                FrameworkElement source = e.Source as FrameworkElement;
                Point p = Mouse.GetPosition(source);
                Point a = source.PointToScreen(p);
                this.contextmennu.Show((int)a.X, (int)a.Y);
            }
        }
        /// <summary>
        /// v_model.Del returns "0" on success and otherwise a message, which is shown. With a
        /// record bound but no row selected, the prompt in str is shown. With no record bound,
        /// nothing is shown and nothing is refreshed.
        /// </summary>
        private void Del_Click(object sender, EventArgs e)
        {
            string str = "请选择数据后删除!";
            VJysqdResultZjb item = result2.SelectedItem as VJysqdResultZjb;
            if (v_model != null)
            {
                if (item != null)
                {
                    str = v_model.Del(item);
                }
                if (str != "0")
                    MessageBox.Show(str);
            }
            if (str== "0")
                Refresh();
        }
        /// <summary>
        /// ShowItem returns the entered text through str. AddResult builds the new row, which is
        /// then selected and scrolled into view. Without a bound record, no dialog opens.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            string str;
            if (v_model != null)
            {
                if (ResultItem.ShowItem(out str))
                {
                    var item= v_model.AddResult(str);
                    result2.SelectedItem = item;
                    result2.ScrollIntoView(item);
                    Refresh();
                }
            }
        }
        #region  报表部分
        /// <summary>
        /// Looks up the city name from Dwsz and the borough name from Dwsz plus Dwxq, then passes
        /// them as the Dsz and Dsxq parameters. A name that is not found stays an empty string.
        /// </summary>
        private void LoadReport()
        {
            try
            {
                if (v_model != null)
                {
                    string dsz = "";
                    string dsxq = "";
                    var sz=ClientPub.DicCitylist.Find(t => t.ProvId == "23" && t.CityId == v_model.Dwsz);
                    var xq=ClientPub.DicBroList.Find(t => t.ProvId == "23" && t.CityId == v_model.Dwsz&&t.BoroId==v_model.Dwxq);
                    if (sz != null)
                    {
                        dsz = sz.City;
                    }
                    if (xq != null)
                    {
                        dsxq = SysPub.WelvaraConvert.CStringAndTrim(xq.Borough);
                    }
                    _reportViewer.LocalReport.ReportPath = "Report\\RepJysqd.rdlc";
                    // Wraps the single record in a list, because the data source expects a
                    // collection.
                    var reportDataSource = new ReportDataSource("DataSet1", new List<VYJysqdData>() { v_model });
                    // Returns before the parameters and data sources are changed, so the viewer
                    // keeps whatever it held from an earlier load.
                    if (ClientPub.Settings == null)
                    {
                        IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error); 
                        return;
                    }
                    ReportParameter sheng = new ReportParameter("Dsz", dsz);
                    ReportParameter shi = new ReportParameter("Dsxq", dsxq);
                    this._reportViewer.LocalReport.SetParameters(new ReportParameter[] { sheng,shi });
                    // Cleared before adding, so the viewer holds exactly one DataSet1 source.
                    this._reportViewer.LocalReport.DataSources.Clear();
                    this._reportViewer.LocalReport.DataSources.Add(reportDataSource);
                    _reportViewer.RefreshReport();
                }
                else
                {
                    // With no record, the cleared sources make Print show its prompt instead of
                    // the print dialog.
                    _reportViewer.LocalReport.DataSources.Clear();
                    _reportViewer.RefreshReport();
                }

            }
            catch (LocalProcessingException)
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("本地报表文件Report\\RepJysqd.rdlc丢失，请联系技术人员！", MessageBoxImage.Error); 
            }
        }
        public void Print()
        {
            if (_reportViewer.LocalReport.DataSources != null && _reportViewer.LocalReport.DataSources.Count > 0)
            {
                this._reportViewer.PrintDialog();
            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("请先查询数据，再操作！", MessageBoxImage.Asterisk);
            }
        }
        /// <summary>
        /// 重新装载报表调用此方法
        /// </summary>
        public void RefreshReport()
        {
            LoadReport();
        }

        private void ListBox_Add(object sender, MouseButtonEventArgs e)
        {
            // Add_Click does not read its arguments, so passing nulls is enough.
            Add_Click(null,null);
        }
        #endregion
        #endregion
    }
}
