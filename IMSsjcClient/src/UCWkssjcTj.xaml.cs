/*
 * Statistics view that queries report data through a StatisticsViewModel for a surgery date range
 * and renders it with a local RDLC report. The constructor sets the range to run from the first
 * day of the current month to now. A successful query loads the report definition, binds five
 * result lists and a caption parameter, and refreshes the viewer. Export and print both require
 * that an earlier query has already filled the data sources.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using SysPub;
using System.Windows;
using IMSsjcContract;
using Microsoft.Reporting.WinForms;
using System.Data.SqlClient;

namespace IMSsjcClient
{
    /// <summary>
    /// 外科手术监测统计报表
    /// </summary>
    public partial class SsjcStatisticsView : UserControl
    {
        Page.WkssjcTj.StatisticsViewModel vm_wksjc = new Page.WkssjcTj.StatisticsViewModel();
        public SsjcStatisticsView()
        {
            InitializeComponent();
            // The start date is built as a year-month-01 string and converted, with the current
            // time as the fallback value.
            this.StartDatePicker.SelectedDate = SysPub.WelvaraConvert.CDateTime(DateTime.Now.Year + "-"+DateTime.Now.Month+"-01",DateTime.Now);
            this.EndDatePicker.SelectedDate = DateTime.Now;
        }
        //查询
        private void btn_Query_Click(object sender, RoutedEventArgs e)
        {
            if (!StartDatePicker.SelectedDate.HasValue || !EndDatePicker.SelectedDate.HasValue)
                SysPub.MessageBoxEx.ShowMsg("手术日期不能为空", SysPub.MyMessageBoxImage.Warning);
            else
            {
                DateTime ivk_commstartdate = StartDatePicker.SelectedDate.Value;
                DateTime ivk_commenddate = EndDatePicker.SelectedDate.Value;
                string msg=vm_wksjc.GetRepSsjc( ivk_commstartdate, ivk_commenddate);
                // The view model returns "0" on success; any other text is shown as an error.
                if (msg == "0")
                {
                    // The definition comes from an embedded resource found through
                    // PublicHelper.GetReportStreamByName.
                    _reportViewer.LocalReport.LoadReportDefinition(PublicHelper.GetReportStreamByName("IMSsjcClient.Report.RepWkssjc.rdlc"));
                    ReportDataSource dsInfect = new ReportDataSource();
                    // The names DataSet1 to DataSet5 must match the dataset names declared in the
                    // RDLC file, or the report cannot bind the lists.
                    dsInfect.Name = "DataSet1";
                    dsInfect.Value = vm_wksjc.RepWkssjc.InfectList;
                    ReportDataSource dsNnis = new ReportDataSource();
                    dsNnis.Name = "DataSet2";
                    dsNnis.Value = vm_wksjc.RepWkssjc.NNISList;
                    ReportDataSource dsKjyw = new ReportDataSource();
                    dsKjyw.Name = "DataSet3";
                    dsKjyw.Value = vm_wksjc.RepWkssjc.KjywList;
                    ReportDataSource dsByt = new ReportDataSource();
                    dsByt.Name = "DataSet4";
                    dsByt.Value = vm_wksjc.RepWkssjc.BytList;
                    ReportDataSource dsJzhgrl = new ReportDataSource();
                    dsJzhgrl.Name = "DataSet5";
                    dsJzhgrl.Value = vm_wksjc.RepWkssjc.JzhgrlList;
                    // The caption parameter tjtj shows the range as yyyy-MM-dd dates. Parameters
                    // are set after the definition is loaded because they must be declared in it.
                    ReportParameter tjtj = new ReportParameter("tjtj", string.Format("手术日期:{0}至{1}", ivk_commstartdate.ToString("yyyy-MM-dd"), ivk_commenddate.ToString("yyyy-MM-dd")));
                    _reportViewer.LocalReport.SetParameters(new ReportParameter[] { tjtj });
                    // The sources are cleared first so that a repeated query does not keep the
                    // previous lists.
                    _reportViewer.LocalReport.DataSources.Clear();
                    _reportViewer.LocalReport.DataSources.Add(dsInfect);
                    _reportViewer.LocalReport.DataSources.Add(dsNnis);
                    _reportViewer.LocalReport.DataSources.Add(dsKjyw);
                    _reportViewer.LocalReport.DataSources.Add(dsByt);
                    _reportViewer.LocalReport.DataSources.Add(dsJzhgrl);
                    _reportViewer.RefreshReport();
                }
                else
                    SysPub.MessageBoxEx.ShowMsg(msg, SysPub.MyMessageBoxImage.Error);
            }
        }
        //导出Excel
        private void btn_Excel_Click(object sender, RoutedEventArgs e)
        {
            // A non-empty DataSources collection shows that a query has succeeded.
            if (_reportViewer.LocalReport.DataSources != null && _reportViewer.LocalReport.DataSources.Count > 0)
            {
                // A separate viewer is created only to list the available rendering extensions.
                var viewer = new ReportViewer { ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local };
                var extensions = viewer.LocalReport.ListRenderingExtensions();
                if (extensions != null)
                {
                    var ext = extensions.FirstOrDefault(p => p.LocalizedName == "Excel");
                    // If no extension is named Excel, the click does nothing and shows no message.
                    if (ext != null)
                    {
                        // DisplayName sets the name the report carries into the export.
                        _reportViewer.LocalReport.DisplayName = "外科手术监测";
                        _reportViewer.ExportDialog(ext);
                    }
                }
            }
            else
                SysPub.MessageBoxEx.ShowMsg("请先查询数据，再操作！", SysPub.MyMessageBoxImage.Information);
        }
        //打印
        private void btn_Print_Click(object sender, RoutedEventArgs e)
        {
            if (_reportViewer.LocalReport.DataSources != null && _reportViewer.LocalReport.DataSources.Count > 0)
                _reportViewer.PrintDialog();
            else
                SysPub.MessageBoxEx.ShowMsg("请先查询数据，再操作！", SysPub.MyMessageBoxImage.Information);
        }
    }
}
