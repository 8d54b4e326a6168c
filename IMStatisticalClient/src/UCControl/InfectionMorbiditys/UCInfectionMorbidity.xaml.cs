/*
 * Shows a yearly ICU summary. Query fetches monthly InfectionMorbidity rows from
 * ClientPub.ImService into imlist and binds the monthly rows to ICUSummaryList. Total then sums
 * each count column over those rows, derives the year's rates into the footer text blocks, and
 * appends a "全年合计" row to imlist. The other members read imlist in that state: Export hands it,
 * total row included, to an RDLC report and offers an Excel save dialog once rendering completes,
 * while Print and SaveToExcel build another report from it with the total row filtered out. Before
 * Query has run, imlist is an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using IMServiceModel.IMService;
using IMSsjcClient.PubControls;
using InfectionMonitor.UCControlLibrary;
using InfectionMonitor.UCControlLibrary.PubControls;
using Microsoft.Reporting.WinForms;
using SysPub;
using IMStatisticalClient.UCControl.UCPub;
 

namespace IMStatisticalClient.UCControl.InfectionMorbiditys
{
    /// <summary>
    /// UCInfectionMorbidity.xaml 的交互逻辑
    /// </summary>
    public partial class UCInfectionMorbidity : CustomUserControl
    {
        /// <summary>
        /// Replaced by the service call in ICUBing, then extended by Total with one computed total
        /// row; the export and print paths read it in that state.
        /// </summary>
        private List<InfectionMorbidity> imlist = new List<InfectionMorbidity>();

        public UCInfectionMorbidity()
        {
            InitializeComponent();
            // IsICUSUM is a base-class member; this control sets it to "ICU" at construction.
            IsICUSUM = "ICU";
        }

 

        #region 查询
        public override void  Query()
        {
           // ICUBing both rebinds the grid and recomputes the footer totals, so a query always
           // refreshes both.
           ICUBing();
        }
        #endregion

        #region 导出ICU汇总表
        public override void Export(string tj)
        {
            base.Export(tj);
            // This viewer is not placed on screen; it only renders the report so that the
            // rendering-complete handler can show the Excel export dialog and then dispose it.
            ReportViewer reportViewerexport = new ReportViewer();
            reportViewerexport.LocalReport.ReportPath = "Report\\RepInfectionMorbidity_Export.rdlc";
            ReportDataSource reportDataSource = new ReportDataSource();
            reportDataSource.Name = "DataSet1";
            // Binds imlist as it stands, so after Total has run the "全年合计" row is exported with
            // the monthly rows, unlike SetReportParms, which filters it out.
            reportDataSource.Value = imlist;
            ReportParameter title = new ReportParameter("Title", "ICU汇总");
            // tj is passed unchanged as the report's Tj parameter.
            ReportParameter reportParameter = new ReportParameter("Tj", tj);
            reportViewerexport.LocalReport.SetParameters(new ReportParameter[] { title, reportParameter });
            reportViewerexport.LocalReport.DataSources.Clear();
            reportViewerexport.LocalReport.DataSources.Add(reportDataSource);
            // The export dialog is opened from the RenderingComplete handler subscribed below, not
            // here.
            reportViewerexport.RefreshReport();
            reportViewerexport.RenderingComplete += new RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);

        }

        void _reportViewerexport_RenderingComplete(object sender, RenderingCompleteEventArgs e)
        {
            // sender is the off-screen viewer created in Export.
            ReportViewer reportViewer = sender as ReportViewer;
            // Tests the report's data-source collection, not the number of rows in imlist.
            if (reportViewer.LocalReport.DataSources !=null && reportViewer.LocalReport.DataSources.Count>0)
            {
                // This second viewer is used only to list the available rendering extensions; the
                // export itself runs on the rendering viewer.
                ReportViewer viewer = new ReportViewer();
                viewer.ProcessingMode = ProcessingMode.Local;
                reportViewer.Select();
                var extensions = viewer.LocalReport.ListRenderingExtensions();
                if (extensions != null)
                {
                    // Matches the extension whose localized name is exactly "Excel".
                    var extension = extensions.FirstOrDefault(p => p.LocalizedName == "Excel");
                    if (extension != null)
                    {
                        // Sets the name given to the exported report.
                        reportViewer.LocalReport.DisplayName = "ICU汇总";
                        reportViewer.ExportDialog(extension);
                    }
                }
            }
            else
            {
                SysPub.MessageBoxEx.ShowMsg("无数据需要导出！", MyMessageBoxImage.Warning);
            }
            // The handler unsubscribes itself and disposes the viewer, so that viewer is released
            // once this export has been handled.
            reportViewer.RenderingComplete -= new RenderingCompleteEventHandler(_reportViewerexport_RenderingComplete);
            reportViewer.Dispose();
            GC.Collect();
        }
        #endregion

        #region ICU绑定数据
        public void ICUBing()
        {
            // The out argument replaces imlist with the service's list. HospitalParms is passed
            // through from the base control.
            string result = ClientPub.ImService.GetInfectionMorbidityYearList(out imlist, ClientPub.lic, HospitalParms);
            // The service returns "0" on success and a message text otherwise; imlist is replaced
            // through the out argument.
            if (result == "0")
            {
                // SjyCount is the count of the list as returned, taken before Total appends its
                // row.
                SjyCount = imlist.Count;
                // FindAll builds a new list without any "全年合计" row. The grid therefore shows only
                // monthly rows, and the row that Total later adds to imlist never appears in it.
                this.ICUSummaryList.ItemsSource =
                   imlist.FindAll(n => n.Month != "全年合计");
                // Total reads the rows back from ItemsSource, so it must run after this
                // assignment.
                Total();
            }
            else
            {
                // On failure the grid and footer keep their previous values, but imlist has still
                // been replaced through the out argument.
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(result, MessageBoxImage.Error);
            }
        }
        #endregion
        #region 统计
        private void Total()
        {
            // Divisor for the Pjbqyzcd footer average. The other averages below also divide by a
            // literal 12, whatever the number of months returned.
            var dayOfYear = 12;
            // Total row, filled from the sums and rates below and appended to imlist at the end.
            InfectionMorbidity infectionRptYearEnty = new InfectionMorbidity();
            infectionRptYearEnty.Month = "全年合计";
            // The as cast yields null if ItemsSource is not a List<InfectionMorbidity>; then the
            // loop is skipped and every sum stays 0.
            List<InfectionMorbidity> tempList = this.ICUSummaryList.ItemsSource as List<InfectionMorbidity>;
            // The nullable sums start at 0 and each addition is guarded, so a null month value is
            // skipped instead of turning the sum null.
            int? totalZzyxkyygrbrs = 0, totalTqrzICUbrs = 0, totalTqrzICUbrrs = 0, totalNdcgbrzmndgrrs = 0, totalTqndcgbrrs = 0, totalDjmcgbrzxygrrs = 0,
                totalTqdjmcgbrrs = 0, totalSyhxjbrzfbgrrs = 0, totalTqsyhxjbrrs = 0, totalLjbrzyrs = 0, totalZqxyyrs = 0, totalDqxjICUbrs = 0, totalDydytbrs = 0, totalXydytbrs = 0;
            decimal? totalHj = 0, totalPjbqyzcd = 0;
            if (tempList != null)
            {
                foreach (InfectionMorbidity model in tempList)
                {


                    if (model.Zzyxkyygrbrs != null)
                    {
                        totalZzyxkyygrbrs = totalZzyxkyygrbrs + model.Zzyxkyygrbrs;
                    }
                    if (model.TqrzICUbrs != null)
                    {
                        totalTqrzICUbrs = totalTqrzICUbrs + model.TqrzICUbrs;
                    }
                    if (model.TqrzICUbrrs != null)
                    {
                        totalTqrzICUbrrs = totalTqrzICUbrrs + model.TqrzICUbrrs;
                    }
                    if (model.Ndcgbrzmndgrrs != null)
                    {
                        totalNdcgbrzmndgrrs = totalNdcgbrzmndgrrs + model.Ndcgbrzmndgrrs;
                    }
                    if (model.Tqndcgbrrs != null)
                    {
                        totalTqndcgbrrs = totalTqndcgbrrs + model.Tqndcgbrrs;
                    }
                    if (model.Djmcgbrzxygrrs != null)
                    {
                        totalDjmcgbrzxygrrs = totalDjmcgbrzxygrrs + model.Djmcgbrzxygrrs;
                    }
                    if (model.Tqdjmcgbrrs != null)
                    {
                        totalTqdjmcgbrrs = totalTqdjmcgbrrs + model.Tqdjmcgbrrs;
                    }
                    if (model.Syhxjbrzfbgrrs != null)
                    {
                        totalSyhxjbrzfbgrrs = totalSyhxjbrzfbgrrs + model.Syhxjbrzfbgrrs;
                    }
                    if (model.Tqsyhxjbrrs != null)
                    {
                        totalTqsyhxjbrrs = totalTqsyhxjbrrs + model.Tqsyhxjbrrs;
                    }
                    if (model.Ljbrzyrs != null)
                    {
                        totalLjbrzyrs = totalLjbrzyrs + model.Ljbrzyrs;
                    }
                    if (model.Zqxyyrs != null)
                    {
                        totalZqxyyrs = totalZqxyyrs + model.Zqxyyrs;
                    }
                    if (model.DqxjICUbrs != null)
                    {
                        totalDqxjICUbrs = totalDqxjICUbrs + model.DqxjICUbrs;
                    }
                    if (model.Dydytbrs != null)
                    {
                        totalDydytbrs = totalDydytbrs + model.Dydytbrs;
                    }
                    if (model.Xydytbrs != null)
                    {
                        totalXydytbrs = totalXydytbrs + model.Xydytbrs;
                    }
                    if (model.Pjbqyzcd != null)
                    {
                        totalPjbqyzcd = totalPjbqyzcd + model.Pjbqyzcd;
                    }
                    if (model.Dydytbrs != null && model.Xydytbrs != null && model.DqxjICUbrs != null)
                    {
                        // Adds half the change between the two first-day counts, plus the new
                        // admissions. The halving is done in decimal: 11 and 8 give 1.5. A month
                        // missing any of the three values adds nothing.
                        totalHj = totalHj + (model.Dydytbrs - model.Xydytbrs) / 2m + model.DqxjICUbrs;
                    }

                }
            }

            infectionRptYearEnty.Zzyxkyygrbrs = totalZzyxkyygrbrs;
            infectionRptYearEnty.TqrzICUbrs = totalTqrzICUbrs;
            infectionRptYearEnty.TqrzICUbrrs = totalTqrzICUbrrs;
            infectionRptYearEnty.Ndcgbrzmndgrrs = totalNdcgbrzmndgrrs;
            infectionRptYearEnty.Tqndcgbrrs = totalTqndcgbrrs;
            infectionRptYearEnty.Djmcgbrzxygrrs = totalDjmcgbrzxygrrs;
            infectionRptYearEnty.Tqdjmcgbrrs = totalTqdjmcgbrrs;
            infectionRptYearEnty.Syhxjbrzfbgrrs = totalSyhxjbrzfbgrrs;
            infectionRptYearEnty.Tqsyhxjbrrs = totalTqsyhxjbrrs;
            infectionRptYearEnty.Ljbrzyrs = totalLjbrzyrs;
            infectionRptYearEnty.Zqxyyrs = totalZqxyyrs;
            infectionRptYearEnty.DqxjICUbrs = totalDqxjICUbrs;
            infectionRptYearEnty.Dydytbrs = totalDydytbrs;
            infectionRptYearEnty.Xydytbrs = totalXydytbrs;
            infectionRptYearEnty.Hj = totalHj;
            infectionRptYearEnty.Pjbqyzcd = totalPjbqyzcd;

            TotalZzyxkyygrbrs.Text = totalZzyxkyygrbrs.ToString();
            TotalTqrzICUbrs.Text = totalTqrzICUbrs.ToString();
            // Each rate defaults to "0". It is replaced, and stored on the total row, only when
            // its denominator sum is non-zero, so a zero denominator leaves that row property
            // unset.
            TotalYygrlcfbl.Text = "0";
            if (totalTqrzICUbrs != 0)
            {
                // Percentage: numerator over denominator times 100, so 3 and 150 give 2.00.
                // Throughout, the second CDecimal argument is 0 for numerators and 1 for
                // denominators.
                decimal zqrzICUcfl = (SysPub.WelvaraConvert.CDecimal(totalZzyxkyygrbrs, 0) / SysPub.WelvaraConvert.CDecimal(totalTqrzICUbrs, 1)) * 100;
                infectionRptYearEnty.Yygrlcfbl = zqrzICUcfl;
                TotalYygrlcfbl.Text = zqrzICUcfl.ToString("0.00");
            }

            TotalTqrzICUbrrs.Text = totalTqrzICUbrrs.ToString();
            TotalBrryygrlcfbl.Text = "0";
            if (totalTqrzICUbrrs != 0)
            {
                // Per thousand over the TqrzICUbrrs sum: 3 and 600 give 5.00. The remaining rates
                // use the same ×1000 pattern.
                decimal zqrzICUcfl = (SysPub.WelvaraConvert.CDecimal(totalZzyxkyygrbrs, 0) / SysPub.WelvaraConvert.CDecimal(totalTqrzICUbrrs, 1)) * 1000;
                infectionRptYearEnty.Brryygrlcfbl = zqrzICUcfl;
                TotalBrryygrlcfbl.Text = zqrzICUcfl.ToString("0.00");
            }


            TotalNdcgbrzmndgrrs.Text = totalNdcgbrzmndgrrs.ToString();
            TotalTqndcgbrrs.Text = totalTqndcgbrrs.ToString();
            TotalYmndcgxgdndgrfbl.Text = "0";
            if (totalTqndcgbrrs != 0)
            {
                decimal ymndcgxgdndgrfbl = (SysPub.WelvaraConvert.CDecimal(totalNdcgbrzmndgrrs, 0) / SysPub.WelvaraConvert.CDecimal(totalTqndcgbrrs, 1)) * 1000;
                infectionRptYearEnty.Ymndcgxgdndgrfbl = ymndcgxgdndgrfbl;
                TotalYmndcgxgdndgrfbl.Text = ymndcgxgdndgrfbl.ToString("0.00");
            }


            TotalDjmcgbrzxygrrs.Text = totalDjmcgbrzxygrrs.ToString();
            TotalTqdjmcgbrrs.Text = totalTqdjmcgbrrs.ToString();
            TotalYdjmcgxgdxygrfbl.Text = "0";
            if (totalTqdjmcgbrrs != 0)
            {
                decimal ydjmcgxgdxygrfbl = (SysPub.WelvaraConvert.CDecimal(totalDjmcgbrzxygrrs, 0) / SysPub.WelvaraConvert.CDecimal(totalTqdjmcgbrrs, 1)) * 1000;
                infectionRptYearEnty.Ydjmcgxgdxygrfbl = ydjmcgxgdxygrfbl;
                TotalYdjmcgxgdxygrfbl.Text = ydjmcgxgdxygrfbl.ToString("0.00");
            }

            TotalSyhxjbrzfbgrrs.Text = totalSyhxjbrzfbgrrs.ToString();
            TotalTqsyhxjbrrs.Text = totalTqsyhxjbrrs.ToString();
            TotalYhxjxgfbgrfbl.Text = "0";
            if (totalTqsyhxjbrrs != 0)
            {
                decimal yhxjxgfbgrfbl = (SysPub.WelvaraConvert.CDecimal(totalSyhxjbrzfbgrrs, 0) / SysPub.WelvaraConvert.CDecimal(totalTqsyhxjbrrs, 1)) * 1000;
                infectionRptYearEnty.Yhxjxgfbgrfbl = yhxjxgfbgrfbl;
                TotalYhxjxgfbgrfbl.Text = yhxjxgfbgrfbl.ToString("0.00");
            }

            // Divides the yearly Pjbqyzcd sum by dayOfYear through WelvaraCalc.Division. This
            // value is only displayed; the total row keeps the raw sum set above.
            TotalPjbqyzcd.Text =(SysPub.WelvaraCalc.Division(totalPjbqyzcd, dayOfYear, 2)).ToString();

            TotalICUrgrl.Text = "0";
            if (totalTqrzICUbrrs != 0)
            {
                // Same quotient as Brryygrlcfbl above; its text is read back in the next block.
                decimal ICUzyl = (SysPub.WelvaraConvert.CDecimal(totalZzyxkyygrbrs, 0) / SysPub.WelvaraConvert.CDecimal(totalTqrzICUbrrs, 1)) * 1000;
                infectionRptYearEnty.ICUrgrl = ICUzyl;
                TotalICUrgrl.Text = ICUzyl.ToString("0.00");
            }


            TotalTzgrfbl.Text = "0";
            if (totalPjbqyzcd != 0)
            {
                // Parses the rounded TotalICUrgrl text back instead of using ICUzyl, so the
                // previous block must run first. It divides by the monthly average of Pjbqyzcd: a
                // text of 5.00 and a sum of 36 give 5 / 3 = 1.67.
                decimal ICUzyl = SysPub.WelvaraConvert.CDecimal(TotalICUrgrl.Text.Trim(), 0) / (SysPub.WelvaraConvert.CDecimal(totalPjbqyzcd, 1) / 12);
                infectionRptYearEnty.Tzgrfbl = ICUzyl;
                TotalTzgrfbl.Text = ICUzyl.ToString("0.00");
            }

            TotalLjbrzyrs.Text = totalLjbrzyrs.ToString();
            TotalNdcgyyl.Text = "0";
            if (totalLjbrzyrs != 0)
            {
                // Rate per thousand of the yearly Ljbrzyrs sum: 120 and 4000 give 30.00. The
                // Djmcgyyl, Hxjyyl and Zqxyyl blocks below use the same denominator.
                decimal yyndcgl = (SysPub.WelvaraConvert.CDecimal(totalTqndcgbrrs, 0) / SysPub.WelvaraConvert.CDecimal(totalLjbrzyrs, 1)) * 1000;
                infectionRptYearEnty.Ndcgyyl = yyndcgl;
                TotalNdcgyyl.Text = yyndcgl.ToString("0.00");
            }


            TotalDjmcgyyl.Text = "0";
            if (totalLjbrzyrs != 0)
            {
                decimal yydjmcgl = (SysPub.WelvaraConvert.CDecimal(totalTqdjmcgbrrs, 0) / SysPub.WelvaraConvert.CDecimal(totalLjbrzyrs, 1)) * 1000;
                infectionRptYearEnty.Djmcgyyl = yydjmcgl;
                TotalDjmcgyyl.Text = yydjmcgl.ToString("0.00");
            }

            TotalHxjyyl.Text = "0";
            if (totalLjbrzyrs != 0)
            {
                decimal yyhxjl = (SysPub.WelvaraConvert.CDecimal(totalTqsyhxjbrrs, 0) / SysPub.WelvaraConvert.CDecimal(totalLjbrzyrs, 1)) * 1000;
                infectionRptYearEnty.Hxjyyl = yyhxjl;
                TotalHxjyyl.Text = yyhxjl.ToString("0.00");
            }

            TotalZqxyyrs.Text = totalZqxyyrs.ToString();
            TotalZqxyyl.Text = "0";
            if (totalLjbrzyrs != 0)
            {
                decimal yyzqxyyl = (SysPub.WelvaraConvert.CDecimal(totalZqxyyrs, 0) / SysPub.WelvaraConvert.CDecimal(totalLjbrzyrs, 1)) * 1000;
                infectionRptYearEnty.Zqxyyl = yyzqxyyl;
                TotalZqxyyl.Text = yyzqxyyl.ToString("0.00");
            }

            TotalDqxjICUbrs.Text = totalDqxjICUbrs.ToString();
            TotalDydytbrs.Text = totalDydytbrs.ToString();
            TotalXydytbrs.Text = totalXydytbrs.ToString();
            TotalPjzysj.Text = "0";
            if (totalHj != 0)
            {
                // Divides the Ljbrzyrs sum by the monthly average of totalHj: 240 over 120 / 12 =
                // 10 gives 24.00.
                decimal rijcyl = SysPub.WelvaraConvert.CDecimal(totalLjbrzyrs, 0) / (SysPub.WelvaraConvert.CDecimal(totalHj, 0) / 12);
                infectionRptYearEnty.Pjzysj = rijcyl;
                TotalPjzysj.Text = rijcyl.ToString("0.00");
            }


            // Replaces the total row's Hj, set to the yearly sum above, with the 12-month average;
            // a totalHj of 0 gives 0.
            decimal avg = SysPub.WelvaraConvert.CDecimal(totalHj, 0) / 12;
            infectionRptYearEnty.Hj = avg;
            TatalAVG.Text = avg.ToString("0.00");
            // The total row goes only into imlist, not into the bound grid list, so Export
            // includes it and SetReportParms filters it out.
            imlist.Add(infectionRptYearEnty);

        }
        #endregion


        #region A4类型
        public A4Type A4Type
        {
            // This report is always laid out horizontally.
            get { return A4Type.Horizontal; ; }
        }
        #endregion

        #region 打印
        public void Print(string year)
        {
            try
            {
                // The report is rebuilt from imlist on each call.
                InfectionMonitor.UCControlLibrary.PubControls.MyPrint.PrintRDLC(SetReportParms(year));
            }
            catch (Exception ex)
            {
                // Rethrows a plain Exception with the caught message and the caught exception's
                // InnerException, not the caught exception itself.
                throw new Exception(ex.Message, ex.InnerException);
            }

        }
        #endregion
        #region 保存
        public void SaveToExcel(string year)
        {
            try
            {
                // Uses the same report as Print, saved instead of printed; exceptions are rethrown
                // the same way.
                InfectionMonitor.UCControlLibrary.PubControls.MyPrint.SaveToExcel(SetReportParms(year));
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message, ex.InnerException);
            }
        }
        #endregion

        #region 私有报表设置
        private LocalReport SetReportParms(string year)
        {
            LocalReport report = new LocalReport();
            // Unlike Export, this uses the non-export RDLC and drops the "全年合计" row, so only
            // monthly rows are passed.
            report.ReportPath = "Report\\RepInfectionMorbidity.rdlc";
            ReportDataSource reportDataSource = new ReportDataSource("DataSet1"
               , imlist
               .FindAll(n => n.Month != "全年合计"));
            report.DataSources.Add(reportDataSource);
            // Without hospital settings an error is shown, and the report is returned with its
            // data source but no parameters set.
            if (ClientPub.Settings == null)
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error);
            }
            else
            {
                ReportParameter yyName = new ReportParameter("yyName", ClientPub.Settings.HospitalName);
                ReportParameter reParmsDate = new ReportParameter("RepParmsDate", year);
                ReportParameter makeTableName = new ReportParameter("MakeTableName", ClientPub.curUserInfo.Name);
                // The print date comes from the service's clock, not the local machine.
                ReportParameter printDate = new ReportParameter("PrintDate", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                // The bed count passed to the report is the fixed text "100".
                ReportParameter beds = new ReportParameter("Beds", "100");
                report.SetParameters(new ReportParameter[] { yyName, reParmsDate, makeTableName, printDate, beds });

            }
            return report;
        }
        #endregion

        /// <summary>
        /// Runs no code on load, so no data is fetched until Query or ICUBing is called.
        /// </summary>
        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
    }
}
