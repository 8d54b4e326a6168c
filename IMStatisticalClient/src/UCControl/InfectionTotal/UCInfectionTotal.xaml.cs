/*
 * Fetches per-date hospital infection totals from a service, shows them in a grid, and draws them
 * through a local RDLC chart report built from the selected rows and the chosen body parts. Query
 * runs Bind and then InitChart. Bind fills ModelList, which InitChart, Export and the select-all
 * handler all read. InitChart turns ModelList into two series lists, one for every selected row
 * and one that leaves out rows whose Area contains "基数". Body-part checkboxes add or remove codes
 * 1–8 in BodyPart. Export renders ModelList into a separate viewer and offers an Excel export
 * dialog once rendering completes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using IMServiceModel.IMService;
using SysPub;
using Microsoft.Reporting.WinForms;

namespace IMStatisticalClient.UCControl.InfectionTotal
{
    /// <summary>
    /// UCInfectionTotal.xaml 的交互逻辑
    /// </summary>
    public partial class UCInfectionTotal : UCControl.UCPub.CustomUserControl
    {
        public UCInfectionTotal()
        {
            InitializeComponent();
            // UserControl_Loaded_1 is empty, so this subscription adds no behaviour on load.
            this.Loaded += new RoutedEventHandler(UserControl_Loaded_1);
        }

        #region//总感染

        /// <summary>
        /// Order matters here: InitChart reads ModelList, which only Bind assigns. If ModelList is
        /// null, InitChart still rebinds the report, but with two empty series lists.
        /// </summary>
        public override void Query()
        {
            base.Query();
            Bind();
            InitChart();
        }
        /// <summary>
        /// Builds a throwaway ReportViewer that is separate from the on-screen _reportViewer. Its
        /// data is the raw ModelList as it stands at call time, so Export shows the result of the
        /// last Bind and not the chart series. The actual export happens later, in
        /// _reportViewerexport_RenderingComplete, which also disposes this viewer.
        /// </summary>
        public override void Export(string tj)
        {
            base.Export(tj);

            ReportViewer _reportViewerexport = new ReportViewer();
            _reportViewerexport.LocalReport.ReportPath = "Report\\RepInfectionTotal_Export.rdlc";

            ReportDataSource reportDataSource = new ReportDataSource();
            // "DataSet1" must match the dataset name declared inside the export RDLC, or the
            // report will not find its rows.
            reportDataSource.Name = "DataSet1";
            reportDataSource.Value = ModelList;

            ReportParameter reportParameterTitle = new ReportParameter("Title", "感染部位");
            // tj is passed through unchanged as the report's Tj parameter, so whatever text the
            // caller supplies is what the report prints.
            ReportParameter reportParameterTj = new ReportParameter("Tj", tj);
            // The statistical level goes to the report as the integer value of the enum, written
            // as text. The report layout has to interpret that number itself.
            ReportParameter reportParameterTJLevel = new ReportParameter("TJLevel", ((int)HospitalParms.TJLevel).ToString());
            _reportViewerexport.LocalReport.SetParameters(new ReportParameter[] { reportParameterTitle, reportParameterTj, reportParameterTJLevel });

            // Clearing the data sources first ensures the report holds exactly one source named
            // DataSet1.
            _reportViewerexport.LocalReport.DataSources.Clear();
            _reportViewerexport.LocalReport.DataSources.Add(reportDataSource);
            _reportViewerexport.RefreshReport();
            // The handler is attached to this specific viewer instance. It runs once rendering
            // finishes, and the handler detaches it again.
            _reportViewerexport.RenderingComplete += new RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);
		}
        /// <summary>
        /// The sender is the export viewer created in Export. Whatever path the code takes, the
        /// viewer is unsubscribed and disposed at the end, so every Export call consumes its own
        /// viewer.
        /// </summary>
        private void _reportViewerexport_RenderingComplete(object sender,RenderingCompleteEventArgs e)
        {

            ReportViewer viewer = sender as ReportViewer;
            // The export dialog is offered only when the viewer has at least one data source.
            // Otherwise the user sees a "no data" message.
            if (viewer.LocalReport.DataSources != null && viewer.LocalReport.DataSources.Count > 0)
            {
                // This second viewer is created only to ask which rendering extensions exist. It
                // is never shown or disposed explicitly.
                ReportViewer _reportPrinter = new ReportViewer();
                _reportPrinter.ProcessingMode = ProcessingMode.Local;
                viewer.Select();

                RenderingExtension[] extensions = _reportPrinter.LocalReport.ListRenderingExtensions();
                if (extensions != null)
                {
                    // The match is on LocalizedName equal to "Excel". If no extension reports that
                    // exact name, the method skips the dialog silently and shows no message.
                    RenderingExtension extension = extensions.FirstOrDefault(p => p.LocalizedName == "Excel");
                    if (extension != null)
                    {
                        // The same text as the Title parameter becomes the report's display name,
                        // which ReportViewer uses as the suggested file name in the export dialog.
                        viewer.LocalReport.DisplayName = "感染部位";
                        viewer.ExportDialog(extension);
                    }
                }
            }
            else
            {
                SysPub.MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.Exclamation);
            }
            // Detaching before Dispose means the disposed viewer keeps no reference to this
            // control through the event.
            viewer.RenderingComplete -= new RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);
            viewer.Dispose();
            // Forces a full garbage collection right after the export viewer is released.
            GC.Collect();
        }

        /// <summary>
        /// Only the grid binding and the on-screen report are reset. ModelList, GrqsList, GrqsList2
        /// and BodyPart keep their contents, so a later InitChart without a new Bind would redraw
        /// the old data.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this.grdInfectionTotal.ItemsSource = null;
            _reportViewer.Clear();
        }

        #endregion

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
        #region//总感染
        /// <summary>
        /// Shared state of the control. Bind replaces it through the service's out argument, and
        /// the select-all handler and InitChart read the rows' IsSelected flags from it. It is the
        /// grid's ItemsSource, so selection changes in the grid land directly on these objects.
        /// </summary>
        List<HospitalInfectionTotalStatistical> ModelList;
        /// <summary>
        /// Fills ModelList through the out argument. The service returns "0" on success; any other
        /// string is shown to the user as the error text.
        /// </summary>
        public void Bind()
        {
            // HospitalParms is sent as the query and is read again afterwards, for TJLevel here
            // and for IsSum in InitChart. Changing it between Bind and InitChart therefore changes
            // how the fetched rows are labelled.
            string s = InfectionMonitor.UCControlLibrary.ClientPub.ImService.GetHospitalInfectionTotalStatisticalList(out ModelList, HospitalParms, InfectionMonitor.UCControlLibrary.ClientPub.lic);
            if (s == "0")
            {
                //去除所有"基数"
                this.ModelList.FindAll(n => n.Area.Contains("基数")).ForEach(n => n.IsSelected = false);
                this.grdInfectionTotal.ItemsSource = ModelList;

                // The row count is stored before any filtering, so rows containing "基数" are
                // counted as well.
                SjyCount = ModelList.Count;

                // Columns[0] is the selection column, [1] the ward and [2] the hospital, so the
                // XAML column order must stay as it is. Hidden keeps the column's space, where
                // Collapsed would not.
                if (HospitalParms.TJLevel == SysPub.Enums.StatisticalLevel.Hospital)
                {
                    this.grdInfectionTotal.Columns[1].Visibility = Visibility.Hidden;
                    this.grdInfectionTotal.Columns[2].Visibility = Visibility.Visible;
                }
                else
                {
                    this.grdInfectionTotal.Columns[1].Visibility = Visibility.Visible;
                    this.grdInfectionTotal.Columns[2].Visibility = Visibility.Hidden;
                }
            }
            else
            {
                // On failure the grid's ItemsSource is left untouched, so the grid keeps showing
                // the previous result.
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(s, MessageBoxImage.Error);
            }
        }
        #endregion

        #region 图表参数
        /// <summary>
        /// GrqsList feeds DataSet1 and GrqsList2 feeds DataSet2 of the on-screen report. Both lists
        /// are cleared and refilled in place on every InitChart.
        /// </summary>
        List<StatisticalCharts> GrqsList = new List<StatisticalCharts>();
        List<StatisticalCharts> GrqsList2 = new List<StatisticalCharts>();
        /// <summary>
        /// Holds body-part codes 1 to 8, each matched to one block in InitChart. It starts with
        /// only code 1, the "上呼吸道" series.
        /// </summary>
        List<int> BodyPart = new List<int>() { 1 };
        /// <summary>
        /// InitChart returns immediately while this is false. Fanxuan_Click_1 clears it during its
        /// bulk update.
        /// </summary>
        bool FinishSel = true;
        /// <summary>
        /// Each selected row produces one StatisticalCharts entry per code present in BodyPart. The
        /// entries always come out in code order 1 to 8, whatever order the codes were added in.
        /// For example, with 3 selected rows and BodyPart {3, 1}, GrqsList gets 6 entries: row 1
        /// code 1, row 1 code 3, row 2 code 1, and so on. If one of those rows has "基数" in its
        /// Area, GrqsList2 gets 4 entries.
        /// </summary>
        private void InitChart()
        {
            if (!FinishSel) return;
            GrqsList.Clear();
            int i;
            if (this.ModelList != null)
            {
                for (i = 0; i < ModelList.Count; i++)
                {
                    StatisticalCharts statisticalCharts = null;
                    if (ModelList[i].IsSelected)
                    {
                        string sName = "";
                        // The series label depends on IsSum: when it is false, rows are named by
                        // HospitalName, and when it is true, by Area.
                        if (!HospitalParms.IsSum)
                            sName = ModelList[i].HospitalName;
                        else sName = ModelList[i].Area;

                        #region//上呼吸道
                        // Membership is tested with Exists, so a code added twice to BodyPart
                        // still yields only one entry per row.
                        if (BodyPart.Exists(n => n == 1))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "上呼吸道";
                            // A null count stays null instead of becoming 0, so the report
                            // receives no value for that date.
                            statisticalCharts.ChartsValue = ModelList[i].SHXDInfection == null ? null : (decimal?)ModelList[i].SHXDInfection;
                            // CDate becomes the x value of the point, matching the "日期" axis label
                            // set above.
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//下呼吸道
                        if (BodyPart.Exists(n => n == 2))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "下呼吸道";
                            statisticalCharts.ChartsValue = ModelList[i].XHXDInfection == null ? null : (decimal?)ModelList[i].XHXDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//泌尿道
                        if (BodyPart.Exists(n => n == 3))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "泌尿道";
                            statisticalCharts.ChartsValue = ModelList[i].MNDInfection == null ? null : (decimal?)ModelList[i].MNDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//肠道
                        if (BodyPart.Exists(n => n == 4))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "肠道";
                            statisticalCharts.ChartsValue = ModelList[i].CDInfection == null ? null : (decimal?)ModelList[i].CDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//手术切口
                        if (BodyPart.Exists(n => n == 5))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "手术切口";
                            statisticalCharts.ChartsValue = ModelList[i].SSQKInfection == null ? null : (decimal?)ModelList[i].SSQKInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//血流感染
                        if (BodyPart.Exists(n => n == 6))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "血流感染";
                            statisticalCharts.ChartsValue = ModelList[i].XNInfection == null ? null : (decimal?)ModelList[i].XNInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//皮肤软组织
                        if (BodyPart.Exists(n => n == 7))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "皮肤软组织";
                            statisticalCharts.ChartsValue = ModelList[i].PFRZZInfection == null ? null : (decimal?)ModelList[i].PFRZZInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion

                        #region//其他
                        if (BodyPart.Exists(n => n == 8))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "其他";
                            statisticalCharts.ChartsValue = ModelList[i].QTInfection == null ? null : (decimal?)ModelList[i].QTInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList.Add(statisticalCharts);
                        }
                        #endregion
                    }
                }
            }

            //不包括"基数"
            GrqsList2.Clear();
            // This loop mirrors the first one entry for entry. The only difference is the Area
            // filter, so any change to a body-part block must be made in both loops to keep the
            // two datasets consistent.
            if (this.ModelList != null)
            {
                for (i = 0; i < ModelList.Count; i++)
                {
                    StatisticalCharts statisticalCharts = null;
                    // Unlike the first loop, this one also reads Area, which leaves rows
                    // containing "基数" out of DataSet2 even when they are selected.
                    if (ModelList[i].IsSelected && !ModelList[i].Area.Contains("基数"))
                    {
                        string sName = "";
                        if (!HospitalParms.IsSum)
                            sName = ModelList[i].HospitalName;
                        else sName = ModelList[i].Area;

                        #region//上呼吸道
                        if (BodyPart.Exists(n => n == 1))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "上呼吸道";
                            statisticalCharts.ChartsValue = ModelList[i].SHXDInfection == null ? null : (decimal?)ModelList[i].SHXDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//下呼吸道
                        if (BodyPart.Exists(n => n == 2))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "下呼吸道";
                            statisticalCharts.ChartsValue = ModelList[i].XHXDInfection == null ? null : (decimal?)ModelList[i].XHXDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//泌尿道
                        if (BodyPart.Exists(n => n == 3))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "泌尿道";
                            statisticalCharts.ChartsValue = ModelList[i].MNDInfection == null ? null : (decimal?)ModelList[i].MNDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//肠道
                        if (BodyPart.Exists(n => n == 4))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "肠道";
                            statisticalCharts.ChartsValue = ModelList[i].CDInfection == null ? null : (decimal?)ModelList[i].CDInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//手术切口
                        if (BodyPart.Exists(n => n == 5))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "手术切口";
                            statisticalCharts.ChartsValue = ModelList[i].SSQKInfection == null ? null : (decimal?)ModelList[i].SSQKInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//血流感染
                        if (BodyPart.Exists(n => n == 6))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "血流感染";
                            statisticalCharts.ChartsValue = ModelList[i].XNInfection == null ? null : (decimal?)ModelList[i].XNInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//皮肤软组织
                        if (BodyPart.Exists(n => n == 7))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "皮肤软组织";
                            statisticalCharts.ChartsValue = ModelList[i].PFRZZInfection == null ? null : (decimal?)ModelList[i].PFRZZInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion

                        #region//其他
                        if (BodyPart.Exists(n => n == 8))
                        {
                            statisticalCharts = new StatisticalCharts();
                            // 图表分类
                            statisticalCharts.ChartsName1 = sName;

                            statisticalCharts.ChartsTitle = "总感染率统计图";
                            statisticalCharts.ChartsXTip = "日期";
                            statisticalCharts.ChartsYTip = "感染人次";
                            statisticalCharts.ChartsType = "其他";
                            statisticalCharts.ChartsValue = ModelList[i].QTInfection == null ? null : (decimal?)ModelList[i].QTInfection;
                            statisticalCharts.MDate = ModelList[i].CDate;

                            GrqsList2.Add(statisticalCharts);
                        }
                        #endregion
                    }
                }
            }

            // The on-screen viewer loads a different RDLC from the export. That report expects two
            // datasets, named exactly DataSet1 and DataSet2.
            _reportViewer.LocalReport.ReportPath = "Report\\RepInfectionTotal.rdlc";
            ReportDataSource reportDataSource = new ReportDataSource();
            reportDataSource.Name = "DataSet1";
            reportDataSource.Value = GrqsList;

            ReportDataSource reportDataSource2 = new ReportDataSource();
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = GrqsList2;

            // The sources are cleared before adding so repeated InitChart calls do not stack
            // duplicate DataSet1 and DataSet2 entries.
            _reportViewer.LocalReport.DataSources.Clear();
            _reportViewer.LocalReport.DataSources.Add(reportDataSource);
            _reportViewer.LocalReport.DataSources.Add(reportDataSource2);
            // The report is refreshed on every call, even when both lists are empty.
            _reportViewer.RefreshReport();
        }

        /// <summary>
        /// The select-all checkbox: every row takes the checkbox's checked state, including the
        /// "基数" rows that Bind had unselected. The chart is then rebuilt once with InitChart.
        /// </summary>
        private void Fanxuan_Click_1(object sender, RoutedEventArgs e)
        {
            // Lowering FinishSel makes any InitChart call during the bulk update return at once.
            // Raising it again before the explicit InitChart below lets that final call run.
            FinishSel = false;
            if (this.ModelList != null)
                this.ModelList.ForEach(n => n.IsSelected = WelvaraConvert.CBool((sender as CheckBox).IsChecked));
            FinishSel = true;
            // The same list is assigned to the grid again after the flags change.
            this.grdInfectionTotal.ItemsSource = ModelList;
            InitChart();
        }


        /// <summary>
        /// The checkbox's Tag carries a body-part code, and each click toggles that code in
        /// BodyPart. For example, {1} becomes {1, 3} after clicking the box tagged 3, and then {3}
        /// after clicking the box tagged 1. With every box off, BodyPart is empty and both chart
        /// series end up empty.
        /// </summary>
        private void CheckBox_Click_1(object sender, RoutedEventArgs e)
        {
            // Convert.ToInt32 accepts a numeric Tag or a numeric string such as "3".
            int index = Convert.ToInt32((sender as CheckBox).Tag);
            if (BodyPart.Exists(n => n == index))
            {
                BodyPart.Remove(index);
            }
            else
                BodyPart.Add(index);
            InitChart();

        }
        #endregion
        /// <summary>
        /// Hiding the grid with Collapsed gives the report the whole area and zooms it to full
        /// page. Any other value, including Hidden, switches back to percent zoom.
        /// </summary>
        public override void SetDataGridVisibility(Visibility v)
        {
            base.SetDataGridVisibility(v);
            grdInfectionTotal.Visibility = v;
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
        /// Rebuilds both series from the current IsSelected flags and BodyPart. Unlike the
        /// select-all handler, it changes no state first.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            InitChart();
        }
    }
}
