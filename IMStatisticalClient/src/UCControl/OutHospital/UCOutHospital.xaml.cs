/*
 * Loads a list of statistics rows from the service, shows them in a grid, and charts the selected
 * rows through the embedded local report viewer. Query runs Bind before InitChart, so ModelList is
 * filled before the chart reads it. ModelList is shared by Bind, InitChart, Export and the
 * select-all handler. Export renders ModelList into a separate, short-lived ReportViewer; when
 * that finishes rendering, its handler opens the Excel export dialog and disposes it. FinishSel
 * makes InitChart return early while a bulk selection change is in progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Microsoft.Reporting.WinForms;
using SysPub;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using IMStatisticalClient.UCControl.UCPub;
using System.Windows.Forms.Integration;

namespace IMStatisticalClient.UCControl.OutHospital
{
    /// <summary>
    /// UCOutHospital.xaml 的交互逻辑
    /// </summary>
    public partial class UCOutHospital : CustomUserControl
    {
        /// <summary>
        /// Stays null until the first Bind call fills it through the service's out parameter.
        /// </summary>
        List<HospitalOutStatistical> ModelList;

        public List<StatisticalCharts> GrqsList = new List<StatisticalCharts>();

        /// <summary>
        /// InitChart returns at once while this is false; it is true except during
        /// Fanxuan_Click_1's loop.
        /// </summary>
        bool FinishSel = true;
        public UCOutHospital()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(UserControl_Loaded_1);
        }


        public override void Query()
        {
            base.Query();
            Bind();
            InitChart();
        }

        public override void Export(string tj)
        {
            base.Export(tj);
            // A new viewer is built for each export, so the on-screen _reportViewer keeps showing
            // the chart.
            Microsoft.Reporting.WinForms.ReportViewer _reportViewerexport = new Microsoft.Reporting.WinForms.ReportViewer();
            _reportViewerexport.LocalReport.ReportPath = @"Report\RepOutHospital_Export.rdlc";
            ReportDataSource _reportDataSource = new ReportDataSource();
            _reportDataSource.Name = "DataSet1";
            _reportDataSource.Value = ModelList;

            ReportParameter temp = new ReportParameter("Title", "出院人数");
            ReportParameter temp1 = new ReportParameter("Tj", tj);
            // The level is passed to the report as its integer enum value in text form.
            ReportParameter temp2 = new ReportParameter("TJLevel", ((int)HospitalParms.TJLevel).ToString());
            _reportViewerexport.LocalReport.SetParameters(new ReportParameter[] { temp, temp1, temp2 });

            _reportViewerexport.LocalReport.DataSources.Clear();
            _reportViewerexport.LocalReport.DataSources.Add(_reportDataSource);
            _reportViewerexport.RefreshReport();
            _reportViewerexport.RenderingComplete += new RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);

        }

        void _reportViewerexport_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            var viewer = sender as Microsoft.Reporting.WinForms.ReportViewer;

            // Only a viewer with at least one data source reaches the export dialog; otherwise a
            // message is shown instead.
            if (viewer.LocalReport.DataSources != null && viewer.LocalReport.DataSources.Count > 0)
            {
                Microsoft.Reporting.WinForms.ReportViewer _reportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
                _reportViewer.ProcessingMode = ProcessingMode.Local;
                viewer.Select();
                // The list of rendering extensions comes from a second new viewer, but the chosen
                // format is used on the sender. If no extension has the localized name "Excel",
                // nothing is exported and no message appears.
                var extensions = _reportViewer.LocalReport.ListRenderingExtensions();

                if (extensions != null)
                {
                    var format = extensions.FirstOrDefault(f => f.LocalizedName == "Excel");
                    if (format != null)
                    {
                        viewer.LocalReport.DisplayName = "出院人数";
                        viewer.ExportDialog(format);
                    }
                }
            }
            else
            {
                MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.Fail);
            }

            // The handler is removed and the viewer disposed on every path, so each export viewer
            // is used for one export only.
            viewer.RenderingComplete -= new RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);
            viewer.Dispose();
            GC.Collect();
        }

        public override void Clear()
        {
            base.Clear();
            this.grdOutHospital.ItemsSource = null;
            this._reportViewer.Clear();
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }

        public void Bind()
        {
            // The return value "0" means success; any other string is shown to the user as the
            // message text.
            string res = ClientPub.ImService.GetHospitalOutStatisticalList(out ModelList, HospitalParms, ClientPub.lic);
            if (res == "0")
            {
                this.SjyCount = ModelList.Count;
                this.grdOutHospital.ItemsSource = ModelList;
                // Columns are addressed by their index in the grid's column order. At hospital
                // level column 1 is hidden and column 2 shown; at every other level this is
                // reversed.
                if (HospitalParms.TJLevel == SysPub.Enums.StatisticalLevel.Hospital)
                {
                    this.grdOutHospital.Columns[1].Visibility = Visibility.Collapsed;
                    this.grdOutHospital.Columns[2].Visibility = Visibility.Visible;
                }
                else
                {
                    this.grdOutHospital.Columns[1].Visibility = Visibility.Visible;
                    this.grdOutHospital.Columns[2].Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(res, MessageBoxImage.Hand);
            }

        }

        private void InitChart()
        {
            if (!FinishSel)
            {
                return;
            }
            // The chart list is rebuilt from scratch on each call. Only rows with IsSelected set
            // add a point, and a null ModelList leaves the chart bound to an empty list.
            GrqsList.Clear();
            if (ModelList != null)
            {
                for (int i = 0; i < ModelList.Count; i++)
                {
                    if (ModelList[i].IsSelected)
                    {
                        string name = "";
                        // The series name is the hospital name unless IsSum is set, which uses
                        // Area instead. For example, two selected rows for one hospital with
                        // different CDate values become two points of the same named series.
                        if (!HospitalParms.IsSum)
                        {
                            name = ModelList[i].HospitalName;
                        }
                        else
                        {
                            name = ModelList[i].Area;
                        }
                        GrqsList.Add(new StatisticalCharts()
                        {
                            ChartsName1 = name,
                            ChartsTitle = "出院人数统计图",
                            ChartsXTip = "日期",
                            ChartsYTip = "出院人数",
                            MDate = ModelList[i].CDate,
                            ChartsValue = ModelList[i].OutCount
                        });
                    }
                }
            }
            // This is a relative path, so it resolves against the process's current directory.
            this._reportViewer.LocalReport.ReportPath = @"Report\RepOutHospital.rdlc";
            ReportDataSource _reportDataSource = new ReportDataSource();
            _reportDataSource.Name = "DataSet1";
            _reportDataSource.Value = GrqsList;

            this._reportViewer.LocalReport.DataSources.Clear();
            this._reportViewer.LocalReport.DataSources.Add(_reportDataSource);
            this._reportViewer.RefreshReport();

        }

        private void Fanxuan_Click_1(object sender, RoutedEventArgs e)
        {
            if (ModelList == null)
            {
                return;
            }
            // Holds InitChart off while the rows change, so the chart is rebuilt once at the end.
            FinishSel = false;

            ModelList.ForEach(n =>
            {
                // Every row gets the same value, taken from the clicked checkbox's IsChecked
                // state.
                n.IsSelected = WelvaraConvert.CBool((sender as CheckBox).IsChecked);
            });
            FinishSel = true;

            this.grdOutHospital.ItemsSource = ModelList;

            InitChart();
        }

        public override void SetDataGridVisibility(Visibility v)
        {
            base.SetDataGridVisibility(v);
            this.grdOutHospital.Visibility = v;

            // With the grid collapsed, the report fills the page; with it visible, the report uses
            // percent zoom.
            if (v == Visibility.Collapsed)
            {
                _reportViewer.ZoomMode = ZoomMode.FullPage;
            }
            else
            {
                _reportViewer.ZoomMode = ZoomMode.Percent;
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // A click on a single row's checkbox rebuilds the chart from the current IsSelected
            // flags.
            InitChart();
        }

    }
}
