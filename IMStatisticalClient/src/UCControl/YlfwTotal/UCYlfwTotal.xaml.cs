/*
 * Shows medical-waste statistics as a grid plus a chart report, and exports them to Excel. Query
 * runs Bind, which fills modelList from the service and binds the grid, and then InitChart, which
 * reads modelList, so Bind has to run first. InitChart turns each selected row into one chart item
 * per metric code held in BodyPart and feeds these items to the embedded RDLC report. The row and
 * metric checkboxes change IsSelected and BodyPart, then rebuild the chart. Export loads modelList
 * into a separate viewer, whose rendering-complete handler opens the Excel export dialog and
 * disposes that viewer.
 */
using InfectionMonitorDTO;
using Microsoft.Reporting.WinForms;
using SysPub;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IMStatisticalClient.UCControl.UCPub;
using InfectionMonitor.UCControlLibrary;
using IMSsjcClient.PubControls;
using IMServiceModel.IMService;
using System.ComponentModel;

namespace IMStatisticalClient.UCControl.YlfwTotal
{
    /// <summary>
    /// UCYlfwTotal.xaml 的交互逻辑
    /// </summary>
    public partial class UCYlfwTotal : CustomUserControl
    {
        public UCYlfwTotal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rows from the last successful Bind, shared by the grid, the chart and the export; Bind
        /// replaces this list through the out parameter.
        /// </summary>
        List<DFwdjCity> modelList = new List<DFwdjCity>();
        /// <summary>
        /// Flattened chart rows, cleared and refilled on each InitChart.
        /// </summary>
        List<StatisticalCharts> modelList_tx = new List<StatisticalCharts>();
        /// <summary>
        /// While false, InitChart returns at once; Fanxuan_Click_1 clears it during its bulk
        /// selection update and rebuilds the chart once afterwards.
        /// </summary>
        bool FinishSel = true;

        public override void Query()
        {
            base.Query();
            Bind();
            InitChart();
        }
        public override void Export(string tj)
        {
            base.Export(tj);

            // A separate viewer with the export layout, so the on-screen chart report is left as
            // it is; the rendering-complete handler disposes it.
            ReportViewer _reportViewerexport = new ReportViewer();
            _reportViewerexport.LocalReport.ReportPath = "Report\\RepYlfwTotal_Export.rdlc";
            ReportDataSource reportDataSource = new ReportDataSource();
            reportDataSource.Name = "DataSet1";
            reportDataSource.Value = modelList;

            //统计周期类型数据
            ReportParameter p = new ReportParameter("Title", "医疗废物");
            ReportParameter p3 = new ReportParameter("Tj", tj);
            // The statistical level is passed as its integer value in text form.
            ReportParameter p5 = new ReportParameter("TJLevel", ((int)HospitalParms.TJLevel).ToString());

            _reportViewerexport.LocalReport.SetParameters(new ReportParameter[]{p,p3,p5});

            _reportViewerexport.LocalReport.DataSources.Clear();
            _reportViewerexport.LocalReport.DataSources.Add(reportDataSource);
            _reportViewerexport.RefreshReport();
            // The export continues in this handler once the viewer has rendered.
            _reportViewerexport.RenderingComplete += _reportViewerexport_RenderingComplete;
          
        }

        void _reportViewerexport_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            ReportViewer _r = sender as ReportViewer;

            // The export goes ahead only when the report has a data source bound.
            if (_r.LocalReport.DataSources != null && _r.LocalReport.DataSources.Count > 0)
            {

                // This extra viewer is used only to list the available rendering extensions.
                ReportViewer _rv = new ReportViewer();
                _rv.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                _r.Select();
                #region 导出
                RenderingExtension[] renderers = _rv.LocalReport.ListRenderingExtensions();
                if (renderers != null)
                {
                    // Picks the renderer whose localized name is Excel; if none matches, no dialog
                    // opens.
                    var excelRenderer = renderers.FirstOrDefault(p => p.LocalizedName == "Excel");

                    if (excelRenderer != null)
                    {
                        _r.LocalReport.DisplayName = "医疗废物";
                        _r.ExportDialog(excelRenderer);
                    }
                }
            }
            else
            {
                SysPub.MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.WARNNING);
            }

            #endregion
            // Runs on both paths: the export viewer is detached from this handler and disposed,
            // and a garbage collection is forced.
            _r.RenderingComplete -= _reportViewerexport_RenderingComplete;
            _r.Dispose();
            GC.Collect();
        }

        public void Bind()
        {//医疗废物记录管理 的横向汇总统计
            string result = ClientPub.ImService.GetYlfwStatisticalList(out modelList, HospitalParms, ClientPub.lic);
            // The service returns "0" on success; any other string is shown as the error text.
            if (result == "0")
            {
                // The row count goes into the base control's SjyCount.
                SjyCount = modelList.Count;

                //去掉基数信息
                modelList.FindAll(n => n.Area.CStringAndTrim().Contains("基数")).ForEach(n => n.IsSelected = false);

                // Rows whose area contains 基数 stay in the grid with IsSelected cleared, so
                // InitChart leaves them out of the chart.
                grdInfectionTotal.ItemsSource = modelList;

                // By XAML order, column 1 is 地区 and column 2 is 医院. At Hospital level the hospital
                // column is shown instead of the area column.
                if (HospitalParms.TJLevel == SysPub.Enums.StatisticalLevel.Hospital)
                {
                    grdInfectionTotal.Columns[1].Visibility = Visibility.Collapsed;
                    grdInfectionTotal.Columns[2].Visibility = Visibility.Visible;
                }
                else
                {
                    grdInfectionTotal.Columns[1].Visibility = Visibility.Visible;
                    grdInfectionTotal.Columns[2].Visibility = Visibility.Collapsed;
                }

            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(result, MessageBoxImage.Error);
            }
        }

        public override void Clear()
        {
            base.Clear();
            // Empties the grid and the report but keeps modelList, so Export still uses the rows
            // last fetched.
            grdInfectionTotal.ItemsSource = null;
            _reportViewer.Clear();
        }

        private void Fanxuan_Click_1(object sender, RoutedEventArgs e)
        {
            // Sets each row's IsSelected to this checkbox's state, selecting or clearing all rows
            // at once; the chart is rebuilt once, after the flag is restored.
            FinishSel = false;
            if (modelList != null) modelList.ForEach(n => n.IsSelected = (sender as CheckBox).IsChecked.CBool());
            FinishSel = true;
            grdInfectionTotal.ItemsSource = modelList;
            InitChart();
        }

        private void InitChart()
        {//医疗废物记录管理 的横向汇总统计图
            if (!FinishSel)
            {
                return;
            }
            // Cleared before refilling so items from earlier runs don't pile up.
            modelList_tx.Clear();
            if (modelList != null)
            {
                for (int i = 0; i < modelList.Count; i++)
                {
                    StatisticalCharts item = null;
                    if (modelList[i].IsSelected)
                    {
                        string ss = string.Empty;
                        // Items are labelled by hospital name, or by area when the query is
                        // summed.
                        if (!HospitalParms.IsSum)
                        {
                            ss = modelList[i].HospitalName;
                        }
                        else
                        {
                            ss = modelList[i].Area;
                        }
                        // Adds one item per selected row and per metric code in BodyPart, always
                        // in code order 1 to 8 whatever order BodyPart holds. Example: BodyPart
                        // {3, 1} with two selected rows gives four items: row 1 code 1, row 1 code
                        // 3, row 2 code 1, row 2 code 3. Because Exists only tests membership, a
                        // duplicate code still gives one item.
                        if (BodyPart.Exists(n => n == 1))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "门(急)诊数";
                            // For codes 1 and 2 the counts are converted to decimal and a missing
                            // value stays null; the kg metrics below are assigned as they are.
                            item.ChartsValue = modelList[i].Mzs.HasValue ? (decimal)modelList[i].Mzs : new decimal?();
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 2))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "出院人数";
                            item.ChartsValue = modelList[i].Cyrs.HasValue ? (decimal)modelList[i].Cyrs : new decimal?();
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 3))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "感染性废物(kg)";
                            item.ChartsValue = modelList[i].Grxfw;
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 4))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "损伤性废物(kg)";
                            item.ChartsValue = modelList[i].Ssxfw;
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 5))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "病理性废物(kg)";
                            item.ChartsValue = modelList[i].Blxfw;
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 6))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "药物性废物(kg)";
                            item.ChartsValue = modelList[i].Ywxfw;
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 7))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "单位储存(kg)";
                            item.ChartsValue = modelList[i].Dwcc;
                            modelList_tx.Add(item);
                        }
                        if (BodyPart.Exists(n => n == 8))
                        {
                            item = new StatisticalCharts();
                            item.ChartsName1 = ss;
                            item.ChartsTitle = "医疗废物统计图";
                            item.ChartsXTip = "日期";
                            item.MDate = modelList[i].MDate;
                            item.ChartsYTip = "数量";
                            item.ChartsType = "委托处理(kg)";
                            item.ChartsValue = modelList[i].Wtcl;
                            modelList_tx.Add(item);
                        }
                    }
                }
            }

            // Both of the report's data sets are bound to the same list; an empty list still
            // refreshes the report.
            this._reportViewer.LocalReport.ReportPath = "Report\\RepYlfwTotal.rdlc";

            ReportDataSource reportDataSource = new ReportDataSource();
            reportDataSource.Name = "DataSet1";
            reportDataSource.Value = modelList_tx;

            ReportDataSource reportDataSource_chart = new ReportDataSource();
            reportDataSource_chart.Name = "DataSet2";
            reportDataSource_chart.Value = modelList_tx;
            this._reportViewer.LocalReport.DataSources.Clear();
            this._reportViewer.LocalReport.DataSources.Add(reportDataSource);
            this._reportViewer.LocalReport.DataSources.Add(reportDataSource_chart);

            this._reportViewer.RefreshReport();
        }

        private void CheckBox_Click_1(object sender, RoutedEventArgs e)
        {
            // The checkbox Tag carries the metric code, and each click toggles that code in
            // BodyPart. A null Tag converts to 0, which matches no metric in InitChart.
            int index = Convert.ToInt32((sender as CheckBox).Tag);
            if (BodyPart.Exists(n => n == index))
            {
                BodyPart.Remove(index);
            }
            else
            {
                BodyPart.Add(index);
            }

            InitChart();
        }

        public override void SetDataGridVisibility(Visibility v)
        {
            base.SetDataGridVisibility(v);

            grdInfectionTotal.Visibility = v;
            // With the grid hidden, the report fills the page; otherwise it uses percent zoom.
            if (v == Visibility.Collapsed)
            {
                _reportViewer.ZoomMode = ZoomMode.FullPage;
            }
            else
            {
                _reportViewer.ZoomMode = ZoomMode.Percent;
            }
        }
        /// <summary>
        /// Metric codes to chart, 1 to 8 as mapped in InitChart; it starts with code 1 only, so the
        /// first chart shows outpatient and emergency counts alone.
        /// </summary>
        List<int> BodyPart = new List<int> { 1 };

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Rebuilds the chart from the rows' current IsSelected flags.
            InitChart();
        }
    }
}
