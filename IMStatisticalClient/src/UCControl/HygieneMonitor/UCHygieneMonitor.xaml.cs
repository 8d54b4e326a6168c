/*
 * Statistics page for hygiene-monitoring pass rates. Query calls Bind, which fills ModelList from
 * the shared service and binds the grid, and then InitChart, which turns every ticked row into
 * chart points for the embedded report viewer. The header tick box sets IsSelected on all rows and
 * redraws once, and the row tick boxes redraw through CheckBox_Click. Export renders the whole
 * ModelList in a separate viewer, and its RenderingComplete handler opens the Excel export dialog
 * and disposes that viewer. FinishSel is shared state that lets InitChart run only outside a bulk
 * selection change.
 */
namespace IMStatisticalClient.UCControl.HygieneMonitor
{
    using IMServiceModel.IMService;
    using InfectionMonitor.UCControlLibrary;
    using Microsoft.Reporting.WinForms;
    using System.Windows.Controls;
    using SysPub;
    using SysPub.Enums;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    public partial class UCHygieneMonitor : IMStatisticalClient.UCControl.UCPub.CustomUserControl
    {
        /// <summary>
        /// Chart rows rebuilt by every InitChart run. The same list instance is bound as the
        /// chart's data source.
        /// </summary>
        public System.Collections.Generic.List<StatisticalCharts> GrqsList = new System.Collections.Generic.List<StatisticalCharts>();
        /// <summary>
        /// Latest rows from the service, replaced through the out argument in Bind. It is null
        /// before the first query, and the grid, chart and export all read it.
        /// </summary>
        private List<HospitalHygieneMonitorStatistical> ModelList;
        /// <summary>
        /// While false, InitChart returns without doing anything. Fanxuan_Click_1 clears it around
        /// its bulk update, so any redraw triggered during the loop is skipped.
        /// </summary>
        private bool FinishSel = true;
        public UCHygieneMonitor()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(this.UserControl_Loaded_1);
        }
        /// <summary>
        /// The order matters: Bind must refresh ModelList before InitChart reads it, or the chart
        /// would show the previous query's rows.
        /// </summary>
        public override void Query()
        {
            base.Query();
            this.Bind();
            this.InitChart();
        }

        /// <summary>
        /// The export shows every row of ModelList, ticked or not. tj goes to the report as "Tj",
        /// and the level goes as its integer enum value.
        /// </summary>
        public override void Export(string tj)
        {
            base.Export(tj);
            ReportViewer _reportViewerexport = new ReportViewer();
            _reportViewerexport.LocalReport.ReportPath = "Report\\RepHygieneMonitor_Export.rdlc";
            ReportDataSource reportDataSource = new ReportDataSource();
            reportDataSource.Name = "DataSet1";
            reportDataSource.Value = ModelList;
            ReportParameter reportTitle = new ReportParameter("Title", "卫生学监测");
            ReportParameter parameter2 = new ReportParameter("Tj", tj);
            ReportParameter parameter3 = new ReportParameter("TJLevel", ((int)HospitalParms.TJLevel).ToString());
            _reportViewerexport.LocalReport.SetParameters(new ReportParameter[] { reportTitle, parameter2, parameter3 });
            _reportViewerexport.LocalReport.DataSources.Clear();
            _reportViewerexport.LocalReport.DataSources.Add(reportDataSource);
            _reportViewerexport.RefreshReport();
            // Export has no further code; the work continues in the RenderingComplete handler
            // attached here.
            _reportViewerexport.RenderingComplete += new RenderingCompleteEventHandler(this._reportViewerexport_RenderingComplete);
        }

        /// <summary>
        /// Runs once for each viewer made by Export and ends by detaching itself and disposing that
        /// viewer, so the viewer is never reused.
        /// </summary>
        private void _reportViewerexport_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            ReportViewer rv = sender as ReportViewer;
            // This checks how many data sources the report has, not how many rows. Export always
            // adds one, so the warning branch runs only if the sources were cleared.
            if ((rv.LocalReport.DataSources != null) && (rv.LocalReport.DataSources.Count > 0))
            {
                // A fresh local-mode viewer is used only to list the available rendering
                // extensions.
                ReportViewer p = new ReportViewer {
                    ProcessingMode = ProcessingMode.Local
                };
                rv.Select();
                RenderingExtension[] extensions = p.LocalReport.ListRenderingExtensions();
                if (extensions != null)
                {
                    // The Excel renderer is matched by its localized name. If no name equals
                    // "Excel", nothing is exported and no message is shown.
                    RenderingExtension extension = extensions.FirstOrDefault<RenderingExtension>(x => x.LocalizedName == "Excel");
                    if (extension != null)
                    {
                        rv.LocalReport.DisplayName = "卫生学监测";
                        rv.ExportDialog(extension);
                    }
                }
            }
            else
            {
                MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.Warning);
            }
            // Detaching before Dispose drops the page's reference to the viewer. GC.Collect then
            // forces a full collection.
            rv.RenderingComplete -= new RenderingCompleteEventHandler(this._reportViewerexport_RenderingComplete);
            rv.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Clears only the display: the grid source and the chart. ModelList and GrqsList keep
        /// their contents.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this.grdHygieneMonitor.ItemsSource = null;
            this._reportViewer.Clear();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        public void Bind()
        {
            // ModelList is passed as out and replaced by the service. A result of "0" means
            // success; any other result is message text, which is shown to the user.
            string errInfo = InfectionMonitor.UCControlLibrary.ClientPub.ImService.GetHospitalHygieneMonitorStatisticalList(out this.ModelList, this.HospitalParms, InfectionMonitor.UCControlLibrary.ClientPub.lic);
            // Both checks must pass before the grid is bound. Otherwise errInfo is shown in a
            // message box with the Hand icon.
            if ((errInfo == "0") && (this.ModelList != null))
            {
                this.grdHygieneMonitor.ItemsSource = this.ModelList;
                // The row count is passed to the base class through SjyCount.
                base.SjyCount = this.ModelList.Count;
                // The index values follow the column order in the XAML: 0 is the tick box, 1 is
                // area and 2 is hospital. Reordering columns there breaks this.
                if (this.HospitalParms.TJLevel == StatisticalLevel.Hospital)
                {
                    this.grdHygieneMonitor.Columns[1].Visibility = Visibility.Collapsed;
                    this.grdHygieneMonitor.Columns[2].Visibility = Visibility.Visible;
                }
                else
                {
                    this.grdHygieneMonitor.Columns[1].Visibility = Visibility.Visible;
                    this.grdHygieneMonitor.Columns[2].Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(errInfo, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// Each ticked row adds eight points that share one label, one for each monitored item, in
        /// a fixed order: 物表, 空气, 使用中的消毒剂, 医务人员的手, 无菌物品, 接触皮肤黏膜物品, 内镜(消毒级）, 血透（反渗水、内毒素）. For
        /// example, three ticked rows give 24 points. Unticked rows add nothing, and with none
        /// ticked the report gets an empty list.
        /// </summary>
        private void InitChart()
        {
            if (this.FinishSel)
            {
                // Clearing the list first keeps points from piling up over repeated redraws,
                // because the report is bound to this same list instance.
                this.GrqsList.Clear();
                if (this.ModelList != null)
                {
                    for (int i = 0; i < this.ModelList.Count; i++)
                    {
                        StatisticalCharts statisticalCharts = null;
                        if (this.ModelList[i].IsSelected)
                        {
                            string areaStatistical = "";
                            // The label comes from IsSum, which Condition sets at the levels whose
                            // grid shows the area column (all but 医院).
                            if (!this.HospitalParms.IsSum)
                            {
                                areaStatistical = this.ModelList[i].HospitalName;
                            }
                            else
                            {
                                areaStatistical = this.ModelList[i].Area;
                            }
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率(%)";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "物表";
                            // Each point's value comes from the row's pass-rate field for that
                            // item; for 物表 it is WPassRate.
                            statisticalCharts.ChartsValue = this.ModelList[i].WPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "空气";
                            statisticalCharts.ChartsValue = this.ModelList[i].KPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "使用中的消毒剂";
                            statisticalCharts.ChartsValue = this.ModelList[i].SPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "医务人员的手";
                            statisticalCharts.ChartsValue = this.ModelList[i].YPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "无菌物品";
                            statisticalCharts.ChartsValue = this.ModelList[i].JPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "接触皮肤黏膜物品";
                            statisticalCharts.ChartsValue = this.ModelList[i].PPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "内镜(消毒级）";
                            statisticalCharts.ChartsValue = this.ModelList[i].NPassRate;
                            this.GrqsList.Add(statisticalCharts);
                            statisticalCharts = new StatisticalCharts();
                            statisticalCharts.ChartsName1 = areaStatistical;
                            statisticalCharts.ChartsTitle = "卫生学监测图";
                            statisticalCharts.ChartsXTip = "合格率%";
                            statisticalCharts.ChartsYTip = "监测内容";
                            statisticalCharts.ChartsType = "血透（反渗水、内毒素）";
                            statisticalCharts.ChartsValue = this.ModelList[i].XPassRate;
                            this.GrqsList.Add(statisticalCharts);
                        }
                    }
                }
                this._reportViewer.LocalReport.ReportPath = "Report\\RepHygieneMonitor.rdlc";
                ReportDataSource reportDataSource = new ReportDataSource();
                reportDataSource.Name = "DataSet1";
                reportDataSource.Value = this.GrqsList;
                // Clearing before adding keeps exactly one source named DataSet1 however often the
                // chart is redrawn.
                this._reportViewer.LocalReport.DataSources.Clear();
                this._reportViewer.LocalReport.DataSources.Add(reportDataSource);
                this._reportViewer.RefreshReport();
            }
        }

        /// <summary>
        /// Handler for the header tick box. Its checked state is copied to every row's IsSelected.
        /// </summary>
        private void Fanxuan_Click_1(object sender, RoutedEventArgs e)
        {
            // Before the first successful query there are no rows, so the click does nothing.
            if (this.ModelList == null)
            {
                return;
            }
            this.FinishSel = false;
            this.ModelList.ForEach(delegate(HospitalHygieneMonitorStatistical n)
            {
                n.IsSelected = WelvaraConvert.CBool((sender as CheckBox).IsChecked);
            });
            this.FinishSel = true;
            this.grdHygieneMonitor.ItemsSource = this.ModelList;
            // One redraw covers all the changed rows, because FinishSel is true again at this
            // point.
            this.InitChart();
        }

        /// <summary>
        /// When the grid is hidden the chart switches to whole-page zoom to fill the space; when
        /// the grid is shown it switches back to percent zoom.
        /// </summary>
        public override void SetDataGridVisibility(Visibility v)
        {
            base.SetDataGridVisibility(v);
            this.grdHygieneMonitor.Visibility = v;
            if (v == Visibility.Collapsed)
            {
                this._reportViewer.ZoomMode = ZoomMode.FullPage;
            }
            else
            {
                this._reportViewer.ZoomMode = ZoomMode.Percent;
            }
        }

        /// <summary>
        /// Redraws the chart from the current IsSelected flags after a tick box is clicked.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            this.InitChart();
        }
    }
}
