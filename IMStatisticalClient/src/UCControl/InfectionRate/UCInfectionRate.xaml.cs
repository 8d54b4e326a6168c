/*
 * Loads hospital infection-rate statistics from the service, shows them in a grid, draws a trend
 * chart of the ticked rows through a local RDLC report, and exports the rows to Excel. Query runs
 * Bind, which fills ModelList, and then InitChart, which reads it; Export also reads ModelList.
 * FinishSel holds off chart rebuilds while the select-all handler changes every row. Export
 * renders on a temporary ReportViewer, and that viewer's RenderingComplete handler opens the Excel
 * dialog and then disposes it.
 */
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using Microsoft.Reporting.WinForms;
using SysPub;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;

namespace IMStatisticalClient.UCControl.InfectionRate
{
    /// <summary>
    /// UCInfectionRate.xaml 的交互逻辑
    /// </summary>
    public partial class UCInfectionRate : UCControl.UCPub.CustomUserControl
    {
        #region 私有变量
        /// <summary>
        /// Filled through the out parameter in Bind and read by the grid, the chart and Export, so
        /// each of these shows the rows of the last query.
        /// </summary>
        List<HospitalInfectionRateStatistical> ModelList;

        /// <summary>
        /// 用来放图形
        /// </summary>
        public List<StatisticalCharts> GrqsList = new List<StatisticalCharts>();
        /// <summary>
        /// False only while Fanxuan_Click_1 changes IsSelected on every row, so any InitChart call
        /// made during that loop returns early; the handler then sets it back and draws the chart
        /// once.
        /// </summary>
        bool FinishSel = true;
        #endregion

        #region 构造函数
        public UCInfectionRate()
        {
            InitializeComponent();
            Loaded += new RoutedEventHandler(UserControl_Loaded_1);
        }
        #endregion

        #region 重载父类方法
        /// <summary>
        /// 查询
        /// </summary>
        public override void Query()
        {
            base.Query();
            // Bind must run first because InitChart builds its points from the ModelList that Bind
            // fills.
            Bind();
            InitChart();
        }
        /// <summary>
        /// 导出方法
        /// </summary>
        public override void Export(string tj)
        {
            base.Export(tj);

            //绑定数据
            ReportViewer _reportViewerexport = new ReportViewer();
            // The relative path is resolved against the process working directory, and the data
            // source name must match the dataset name in the RDLC file.
            _reportViewerexport.LocalReport.ReportPath = "Report\\RepInfectionRate_Export.rdlc";
            ReportDataSource RDS = new ReportDataSource();
            RDS.Name = "DataSet1";
            RDS.Value = ModelList;

            ReportParameter rpTitle = new ReportParameter("Title", "感染趋势");
            ReportParameter rpTj = new ReportParameter("Tj", tj);

            // The statistical level goes in as the enum's integer value, so the export layout can
            // switch on the same level that Bind uses to pick grid columns.
            ReportParameter rpTJLevel = new ReportParameter("TJLevel", ((int)HospitalParms.TJLevel).ToString());
            _reportViewerexport.LocalReport.SetParameters(new ReportParameter[] { rpTitle, rpTj, rpTJLevel });

            //整体参数赋值
            _reportViewerexport.LocalReport.DataSources.Clear();
            _reportViewerexport.LocalReport.DataSources.Add(RDS);
            _reportViewerexport.RefreshReport();
            // The handler is attached after RefreshReport; the export dialog opens only once this
            // viewer finishes rendering.
            _reportViewerexport.RenderingComplete += new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);
        }

        void _reportViewerexport_RenderingComplete(object sender, Microsoft.Reporting.WinForms.RenderingCompleteEventArgs e)
        {
            Microsoft.Reporting.WinForms.ReportViewer rv = sender as Microsoft.Reporting.WinForms.ReportViewer;
            // The test looks at data sources, not rows. Export always adds one source, even when
            // ModelList is empty.
            if (rv.LocalReport.DataSources != null && rv.LocalReport.DataSources.Count > 0)
            {

                Microsoft.Reporting.WinForms.ReportViewer exportViewer = new Microsoft.Reporting.WinForms.ReportViewer();
                exportViewer.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                rv.Select();
                // A separate viewer is made only to list the rendering extensions; the one named
                // "Excel" is then used to export from rv.
                Microsoft.Reporting.WinForms.RenderingExtension[] extensions = exportViewer.LocalReport.ListRenderingExtensions();
                if (extensions != null)
                {
                    RenderingExtension myrender = extensions.FirstOrDefault(p => p.LocalizedName == "Excel");
                    if (myrender != null)
                    {
                        rv.LocalReport.DisplayName = "感染趋势";
                        rv.ExportDialog(myrender);
                    }
                }

            }//end if data source is not empty
            else
            {
                MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.Information);
            }
            // Detaching the handler and disposing the temporary viewer after the dialog returns
            // releases each export's viewer; GC.Collect then forces a collection.
            rv.RenderingComplete -= new Microsoft.Reporting.WinForms.RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);
            rv.Dispose();

            GC.Collect();
        }
        /// <summary>
        /// 清空
        /// </summary>
        public override void Clear()
        {
            base.Clear();

            // ModelList is kept, so Export after Clear still uses the last query's rows.
            grdInfectionRate.ItemsSource = null;
            this._reportViewer.Clear();
        }
        /// <summary>
        /// 控件加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region 绑定数据
        public void Bind()
        {
            // ModelList is filled through out; "0" means success and any other value is the error
            // text to show.
            string errStr = ClientPub.ImService.GetHospitalInfectionRateStatisticalList(out ModelList, HospitalParms, ClientPub.lic);
            // "0" is the success code; any other string is the error message shown below.
            if (errStr == "0")
            {
                // The row count is stored in the base control's SjyCount.
                this.SjyCount = ModelList.Count;
                grdInfectionRate.ItemsSource = ModelList;
                // At hospital level, column 2 is shown and column 1 hidden; at any other level it
                // is the reverse.
                if (HospitalParms.TJLevel == SysPub.Enums.StatisticalLevel.Hospital)
                {
                    grdInfectionRate.Columns[1].Visibility = Visibility.Collapsed;
                    grdInfectionRate.Columns[2].Visibility = Visibility.Visible;
                }
                else
                {
                    grdInfectionRate.Columns[1].Visibility = Visibility.Visible;
                    grdInfectionRate.Columns[2].Visibility = Visibility.Collapsed;
                }
            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(errStr, MessageBoxImage.Error);
            }
        }
        #endregion

        #region 画报表
        /// <summary>
        /// 初始化报表内容
        /// </summary>
        private void InitChart()
        {
            // Skips rebuilding while the select-all loop is changing rows.
            if (!FinishSel)
            {
                return;
            }
            GrqsList.Clear();
            StatisticalCharts s;

            if (ModelList != null)
            {

                // Each selected row adds two points with the same date: InfectionRate under the
                // "[人次]" series and CasesInfectionRate under "[例次]". For example, 3 ticked rows
                // give 6 entries and two series per name.
                for (int i = 0; i < ModelList.Count; i++)
                {
                    if (ModelList[i].IsSelected)
                    {
                        string HospitalName = "";
                        // With IsSum set, series are named by area instead of hospital.
                        if (!HospitalParms.IsSum)
                        {
                            HospitalName = ModelList[i].HospitalName;
                        }
                        else
                        {
                            HospitalName = ModelList[i].Area;
                        }
                        s = new StatisticalCharts();
                        s.ChartsName1 = HospitalName + "[人次]";
                        s.ChartsTitle = "感染趋势统计图";
                        s.ChartsXTip = "日期";
                        s.ChartsYTip = "感染率%";

                        s.MDate = ModelList[i].CDate;
                        s.ChartsValue = ModelList[i].InfectionRate;
                        GrqsList.Add(s);

                        s = new StatisticalCharts();
                        s.ChartsName1 = HospitalName + "[例次]";
                        s.ChartsTitle = "感染趋势统计图";
                        s.ChartsXTip = "日期";
                        s.ChartsYTip = "感染率%";

                        s.MDate = ModelList[i].CDate;
                        s.ChartsValue = ModelList[i].CasesInfectionRate;
                        GrqsList.Add(s);
                    }
                }
            }
            //将图表数据传到Report里面
            this._reportViewer.LocalReport.ReportPath = "Report\\RepInfectionRate.rdlc";
            ReportDataSource RDS = new ReportDataSource();
            RDS.Name = "DataSet1";
            RDS.Value = GrqsList;
            // Clearing first keeps only the current GrqsList bound, so repeated calls do not stack
            // old sources.
            this._reportViewer.LocalReport.DataSources.Clear();
            this._reportViewer.LocalReport.DataSources.Add(RDS);
            this._reportViewer.RefreshReport();
        }
        #endregion

        private void Fanxuan_Click_1(object sender, RoutedEventArgs e)
        {
            FinishSel = false;
            // Every row takes the clicked checkbox's state, converted by WelvaraConvert.CBool.
            if (ModelList != null) ModelList.ForEach(n => n.IsSelected = WelvaraConvert.CBool((sender as CheckBox).IsChecked));
            FinishSel = true;
            // The same list is assigned to the grid again so the rows show their new selection
            // state.
            grdInfectionRate.ItemsSource = ModelList;
            InitChart();
        }

        public override void SetDataGridVisibility(Visibility v)
        {
            base.SetDataGridVisibility(v);
            grdInfectionRate.Visibility = v;
            // The chart fills the page when the grid is hidden and uses percent zoom when the grid
            // is shown.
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
            // A row checkbox click redraws the chart from the current IsSelected values.
            InitChart();
        }
    }
}
