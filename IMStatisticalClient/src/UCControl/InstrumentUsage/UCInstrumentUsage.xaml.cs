/*
 * Shows ICU device statistics as a grid and a chart, and exports the rows to an Excel report.
 * Query runs Bind, which loads ModelList from the service into the grid, and then InitChart, which
 * turns the selected rows into chart points for the embedded report viewer. The header checkbox
 * and each row checkbox change IsSelected on those rows and rebuild the chart. Export renders
 * ModelList through a separate report viewer and opens the Excel export dialog once rendering has
 * finished.
 */
namespace IMStatisticalClient.UCControl.InstrumentUsage
{
    using global::InfectionMonitor.UCControlLibrary;
    using IMSsjcClient.PubControls;
    using IMStatisticalClient.UCControl.UCPub;
    using IMServiceModel.IMService;
    using Microsoft.Reporting.WinForms;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using SysPub;
    using SysPub.Enums;

    public partial class UCInstrumentUsage : CustomUserControl
    {
        /// <summary>
        /// Stays null until Bind gets a success reply. The grid, the chart and the export all read
        /// this list, so the export includes every row, selected or not.
        /// </summary>
        private List<HospitalInstrumentUsageStatistical> ModelList;
        /// <summary>
        /// Rebuilt from scratch on each InitChart call, with eight points per selected row. For
        /// example, three checked rows give 24 points.
        /// </summary>
        public List<StatisticalCharts> GrqsList = new List<StatisticalCharts>();
        /// <summary>
        /// While this is false, InitChart returns at once. Fanxuan_Click_1 uses it to suppress
        /// rebuilds during the bulk selection change, then rebuilds the chart once.
        /// </summary>
        private bool FinishSel = true;
        public UCInstrumentUsage()
        {
            this.InitializeComponent();
            // The Loaded handler is empty, so data is loaded only through Query.
            base.Loaded += new RoutedEventHandler(this.UserControl_Loaded_1);
        }

        /// <summary>
        /// The order matters here: InitChart builds its points from the ModelList that Bind has
        /// just loaded.
        /// </summary>
        public override void Query()
        {
            base.Query();
            this.Bind();
            this.InitChart();
        }

        /// <summary>
        /// Uses its own ReportViewer and the export layout, not the on-screen chart viewer. The
        /// Excel dialog is opened later, from the RenderingComplete handler.
        /// </summary>
        public override void Export(string tj)
        {
            base.Export(tj);
            ReportViewer viewer = new ReportViewer();
            viewer.LocalReport.ReportPath = "Report\\RepInstrumentUsage_Export.rdlc";
            ReportDataSource item = new ReportDataSource
            {
                Name = "DataSet1",
                Value = this.ModelList
            };
            // TJLevel is passed as the enum's integer value in text form, because report
            // parameters take strings.
            ReportParameter[] parameters = new ReportParameter[] { new ReportParameter("Title", "ICU器械分析"), new ReportParameter("Tj", tj), new ReportParameter("TJLevel", ((int) base.HospitalParms.TJLevel).ToString()) };
            viewer.LocalReport.SetParameters(parameters);
            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(item);
            viewer.RefreshReport();
            viewer.RenderingComplete += new RenderingCompleteEventHandler(this._reportViewerexport_RenderingComplete);
        }

        /// <summary>
        /// Handles the end of rendering for the viewer that Export created. It either offers the
        /// Excel export or warns that there is no data. In both cases it unhooks itself and
        /// disposes that viewer, so each export needs a new viewer.
        /// </summary>
        private void _reportViewerexport_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            ReportViewer viewer = sender as ReportViewer;
            // This tests the report's data source collection, not the number of rows in ModelList.
            if ((viewer.LocalReport.DataSources != null) && (viewer.LocalReport.DataSources.Count > 0))
            {
                ReportViewer viewerExcel = new ReportViewer
                {
                    ProcessingMode = ProcessingMode.Local
                };
                viewer.Select();
                // The list of rendering formats comes from a fresh local viewer, and the export
                // dialog is then opened on the rendered viewer.
                RenderingExtension[] extensionArray = viewerExcel.LocalReport.ListRenderingExtensions();
                if (extensionArray != null)
                {
                    // Matches on the localized name. If no format is named "Excel", no dialog
                    // appears and the viewer is still disposed below.
                    RenderingExtension extension = extensionArray.FirstOrDefault<RenderingExtension>(p => p.LocalizedName == "Excel");
                    if (extension != null)
                    {
                        viewer.LocalReport.DisplayName = "ICU器械分析";
                        viewer.ExportDialog(extension);
                    }
                }
            }
            else
            {
                SysPub.MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.Warning);
            }
            viewer.RenderingComplete -= new RenderingCompleteEventHandler(this._reportViewerexport_RenderingComplete);
            viewer.Dispose();
            GC.Collect();
        }

        /// <summary>
        /// Empties only the grid and the chart viewer. ModelList and GrqsList keep their last
        /// contents until the next Bind or InitChart.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this.grdInstrumentUsage.ItemsSource = null;
            this._reportViewer.Clear();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Does nothing when HospitalParms is null. In that case ModelList and the grid keep
        /// whatever they held before.
        /// </summary>
        public void Bind()
        {
            if (base.HospitalParms != null)
            {
                // ModelList is replaced by the service through out; the grid, chart and export all
                // read that list.
                string error = ClientPub.ImService.GetHospitalInstrumentUsageStatisticalList(out this.ModelList, base.HospitalParms, ClientPub.lic);
                // The service returns "0" on success; any other string is an error message that is
                // shown to the user.
                if (error == "0")
                {
                    // SjyCount is set to the number of rows returned.
                    this.SjyCount = this.ModelList.Count;
                    this.grdInstrumentUsage.ItemsSource = this.ModelList;
                    // Column 0 holds the checkboxes, so column 1 is the area and column 2 is the
                    // hospital name; only one of them is shown.
                    if (base.HospitalParms.TJLevel == StatisticalLevel.Hospital)
                    {
                        this.grdInstrumentUsage.Columns[1].Visibility = Visibility.Collapsed;
                        this.grdInstrumentUsage.Columns[2].Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.grdInstrumentUsage.Columns[1].Visibility = Visibility.Visible;
                        this.grdInstrumentUsage.Columns[2].Visibility = Visibility.Collapsed;
                    }
                }
                else
                {
                    // On failure the grid keeps its previous source and column visibility.
                    IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(error, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Builds the chart's data from the selected rows and binds it to the on-screen viewer.
        /// When ModelList is null, the report is still refreshed, with an empty list.
        /// </summary>
        private void InitChart()
        {
            if (!this.FinishSel)
            {
                return;
            }
            // The list is cleared even when ModelList is null, so stale points never stay on the
            // chart.
            this.GrqsList.Clear();
            if (this.ModelList != null)
            {
                for (int i = 0; i < this.ModelList.Count; i++)
                {
                    StatisticalCharts v = null;
                    // Unchecked rows add nothing, so a list with no checked rows gives an empty
                    // chart.
                    if (this.ModelList[i].IsSelected)
                    {
                        string tName = "";
                        // The chart label follows IsSum, which Condition sets at the levels whose
                        // grid column in Bind is the area (all but 医院).
                        if (!base.HospitalParms.IsSum)
                        {
                            tName = this.ModelList[i].HospitalName;
                        }
                        else
                        {
                            tName = this.ModelList[i].Area;
                        }
                        // Each selected row yields four usage-rate points (urinary catheter,
                        // arteriovenous line, ventilator, dialysis machine). All share the row's
                        // label and differ in ChartsType.
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "使用率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "尿道插管",
                            ChartsValue = this.ModelList[i].NDCGUseRate
                        };
                        this.GrqsList.Add(v);
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "使用率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "动静脉插管",
                            ChartsValue = this.ModelList[i].DJMCGUseRate
                        };
                        this.GrqsList.Add(v);
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "使用率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "呼吸机",
                            ChartsValue = this.ModelList[i].HXJUseRate
                        };
                        this.GrqsList.Add(v);
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "使用率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "血透机",
                            ChartsValue = this.ModelList[i].CPXTJUseRate
                        };
                        this.GrqsList.Add(v);
                        // The same four devices follow with infection rates. ChartsName2 separates
                        // these two series in the chart.
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "感染率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "尿道插管",
                            ChartsValue = this.ModelList[i].NDCGInfectionRate
                        };
                        this.GrqsList.Add(v);
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "感染率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "动静脉插管",
                            ChartsValue = this.ModelList[i].DJMCGInfectionRate
                        };
                        this.GrqsList.Add(v);
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "感染率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "呼吸机",
                            ChartsValue = this.ModelList[i].HXJInfectionRate
                        };
                        this.GrqsList.Add(v);
                        v = new StatisticalCharts
                        {
                            ChartsName1 = tName,
                            ChartsName2 = "感染率",
                            ChartsTitle = "ICU器械分析统计图",
                            ChartsXTip = "器械名称",
                            ChartsYTip = "(‰)",
                            ChartsType = "血透机",
                            ChartsValue = this.ModelList[i].CPXTJInfectionRate
                        };
                        this.GrqsList.Add(v);
                    }
                }
            }
            // The chart layout file is separate from the one Export uses, and it is bound to
            // GrqsList rather than ModelList.
            this._reportViewer.LocalReport.ReportPath = "Report\\RepInstrumentUsage.rdlc";
            ReportDataSource item = new ReportDataSource
            {
                Name = "DataSet1",
                Value = this.GrqsList
            };
            this._reportViewer.LocalReport.DataSources.Clear();
            this._reportViewer.LocalReport.DataSources.Add(item);
            this._reportViewer.RefreshReport();
        }

        /// <summary>
        /// The header checkbox sets every row to its own checked state and then redraws the chart
        /// once.
        /// </summary>
        private void Fanxuan_Click_1(object sender, RoutedEventArgs e)
        {
            this.FinishSel = false;
            if (this.ModelList != null)
            {
                // The sender's IsChecked is passed through WelvaraConvert.CBool before it is
                // assigned to each row.
                this.ModelList.ForEach(n => n.IsSelected = WelvaraConvert.CBool((sender as CheckBox).IsChecked));
            }
            this.FinishSel = true;
            // Sets the same list as the grid's source again after the bulk change.
            this.grdInstrumentUsage.ItemsSource = this.ModelList;
            this.InitChart();
        }

        /// <summary>
        /// The chart fills the whole page when the grid is hidden and returns to percent zoom when
        /// the grid is shown.
        /// </summary>
        public override void SetDataGridVisibility(Visibility v)
        {
            base.SetDataGridVisibility(v);
            this.grdInstrumentUsage.Visibility = v;
            if (v == Visibility.Collapsed)
            {
                this._reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.FullPage;
            }
            else
            {
                this._reportViewer.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.Percent;
            }
        }

        /// <summary>
        /// A single row checkbox changes one row's IsSelected, and the chart is rebuilt from the
        /// current selection.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            this.InitChart();
        }
    }
}
