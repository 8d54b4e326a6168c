/*
 * Shows yearly hospital infection figures for one department in a grid with a row of computed
 * totals, and feeds the same rows to a local RDLC report for printing or Excel export. ICUBing
 * fetches the rows from the service into imlist, binds them to the grid and then runs Total, which
 * sums each column and derives rates from those sums. Print and SaveToExcel both go through
 * SetReportParms. It reuses one LocalReport and binds it to whatever imlist holds at that moment,
 * so a query should run before either is used.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using IMServiceModel.IMService;
using Microsoft.Reporting.WinForms;
using SysPub;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
	/// <summary>
	/// 医院感染发病率
	/// </summary>
	public partial class UCInfectionMorbidity : UserControl
	{
        /// <summary>
        /// Shared by the grid, by Total through ItemsSource, and by the report data source. It
        /// starts as an empty list so the report can bind before any query has run.
        /// </summary>
        List<InfectionMorbidity> imlist = new List<InfectionMorbidity>();
		public UCInfectionMorbidity()
		{
            this.InitializeComponent();
        }

        public void ICUBing(string Year, string Dept)
        {
            // imlist is passed as out, so the service may replace the list. Both the grid and the
            // report data source read that field.
            string returnValue = ClientPub.ImService.GetInfectionMorbidityByYearList(out imlist, ClientPub.lic, Year, Dept);

            // The service signals success with the string "0"; any other return value is itself
            // the message shown to the user.
            if (returnValue == "0")
            {
                // ItemsSource must be set before Total runs, because Total reads the rows back
                // from the grid rather than from imlist.
                ICUSummaryList.ItemsSource = imlist;
                Total();
            }
            else
            {
                MessageBoxEx.ShowMsg(returnValue, MessageBoxImage.Error);
            }
        }

        public void Print(string year)
        {
            try
            {
                MyPrint.PrintRDLC(SetReportParms(year));
            }
            catch (Exception ex)
            {

            }
        }
        public void SaveToExcel(string year)
        {
            try
            {
                LocalReport rdlc = SetReportParms(year);
                // SetReportParms returns null only after it has already shown the missing-file
                // message, so nothing more is reported here.
                if (rdlc != null)
                {
                    MyPrint.SaveToExcel(rdlc);
                }
            }
            catch (Exception ex)
            {
            }
        }

        private LocalReport lrt;
        private LocalReport SetReportParms(string year)
        {
            try
            {
                // One LocalReport is kept and reused across Print and SaveToExcel calls; its path,
                // data source and parameters are set again on each call.
                if (lrt == null) lrt = new LocalReport();
                lrt.ReportPath = "Report\\RepInfectionMorbidity.rdlc";
                ReportDataSource rptSet = new ReportDataSource("DataSet1", imlist);
                // Clearing first leaves exactly one data source, bound to the current imlist under
                // the name DataSet1.
                lrt.DataSources.Clear();
                lrt.DataSources.Add(rptSet);
                // Without hospital settings the message is shown, but the report is still returned
                // with no parameters set by this call.
                if (ClientPub.Settings == null) { MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error); }
                else
                {
                    ReportParameter reportYY = new ReportParameter("yyName", ClientPub.Settings.HospitalName);
                    ReportParameter reportdate = new ReportParameter("RepParmsDate", year);
                    ReportParameter makeName = new ReportParameter("MakeTableName", ClientPub.curUserInfo.Name);
                    // The print date comes from the service's clock, not from the local machine.
                    ReportParameter makedate = new ReportParameter("PrintDate", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                    ReportParameter bedNum = new ReportParameter("Beds", "100");
                    lrt.SetParameters(new ReportParameter[] { reportYY, reportdate, makeName, makedate, bedNum });
                }
                return lrt;
            }
            catch (LocalProcessingException ex)
            {
                MessageBoxEx.ShowMsg("本地报表文件Report\\RepInfectionMorbidity.rdlc丢失，请联系技术人员！", MessageBoxImage.Error);
            }
            // Reached only when a LocalProcessingException was caught; other exceptions propagate
            // to Print or SaveToExcel.
            return null;
        }

        private void Total()
        {
            int ZYTS = 12;
            // If ItemsSource is null or is not a List of InfectionMorbidity, list is null, the
            // loop is skipped and every summed count stays at 0.
            var list = ICUSummaryList.ItemsSource as List<InfectionMorbidity>;
            int? Zzyxkyygrbrs = 0;
            int? TqrzICUbrs = 0;
            int? TqrzICUbrrs = 0;
            int? Ndcgbrzmndgrrs = 0;
            int? Tqndcgbrrs = 0;
            int? Djmcgbrzxygrrs = 0;
            int? Tqdjmcgbrrs = 0;
            int? Syhxjbrzfbgrrs = 0;
            int? Tqsyhxjbrrs = 0;
            int? Ljbrzyrs = 0;
            int? Zqxyyrs = 0;
            int? DqxjICUbrs = 0;
            int? Dydytbrs = 0;
            int? Xydytbrs = 0;
            decimal? TotalPaoum = 0;
            decimal? PJ = 0;
            if (list != null)
            {
                foreach (InfectionMorbidity info in list)
                {
                    // Null fields are skipped, so each accumulator starts at 0 and stays non-null;
                    // a month with a missing value simply adds nothing.
                    if (info.Zzyxkyygrbrs != null) Zzyxkyygrbrs = Zzyxkyygrbrs + info.Zzyxkyygrbrs;
                    if (info.TqrzICUbrs != null) TqrzICUbrs = TqrzICUbrs + info.TqrzICUbrs;
                    if (info.TqrzICUbrrs != null) TqrzICUbrrs = TqrzICUbrrs + info.TqrzICUbrrs;
                    if (info.Ndcgbrzmndgrrs != null) Ndcgbrzmndgrrs = Ndcgbrzmndgrrs + info.Ndcgbrzmndgrrs;
                    if (info.Tqndcgbrrs != null) Tqndcgbrrs = Tqndcgbrrs + info.Tqndcgbrrs;
                    if (info.Djmcgbrzxygrrs != null) Djmcgbrzxygrrs = Djmcgbrzxygrrs + info.Djmcgbrzxygrrs;
                    if (info.Tqdjmcgbrrs != null) Tqdjmcgbrrs = Tqdjmcgbrrs + info.Tqdjmcgbrrs;
                    if (info.Syhxjbrzfbgrrs != null) Syhxjbrzfbgrrs = Syhxjbrzfbgrrs + info.Syhxjbrzfbgrrs;
                    if (info.Tqsyhxjbrrs != null) Tqsyhxjbrrs = Tqsyhxjbrrs + info.Tqsyhxjbrrs;
                    if (info.Ljbrzyrs != null) Ljbrzyrs = Ljbrzyrs + info.Ljbrzyrs;
                    if (info.Zqxyyrs != null) Zqxyyrs = Zqxyyrs + info.Zqxyyrs;
                    if (info.DqxjICUbrs != null) DqxjICUbrs = DqxjICUbrs + info.DqxjICUbrs;
                    if (info.Dydytbrs != null) Dydytbrs = Dydytbrs + info.Dydytbrs;
                    if (info.Xydytbrs != null) Xydytbrs = Xydytbrs + info.Xydytbrs;
                    if (info.Pjbqyzcd != null) TotalPaoum = TotalPaoum + info.Pjbqyzcd;
                    // A month counts toward PJ only when all three fields are present. The
                    // halving is done in decimal: (7 - 2) / 2 + 4 adds 6.5.
                    if (info.Dydytbrs != null && info.Xydytbrs != null && info.DqxjICUbrs != null)
                        PJ = PJ + ((((info.Dydytbrs - info.Xydytbrs)/2m) + info.DqxjICUbrs));
                }
            }
            TotalZzyxkyygrbrs.Text = Zzyxkyygrbrs.ToString();
            TotalTqrzICUbrs.Text = TqrzICUbrs.ToString();
            // Each rate text is first set to "0" and is overwritten only when its denominator is
            // non-zero, which avoids dividing by zero. The fallback is "0", while computed values
            // use two decimals.
            TotalYygrlcfbl.Text = "0";
            if (TqrzICUbrs != 0)
            {
                // Per-hundred rate: counts of 3 over 150 give 3 / 150 * 100 = 2.00.
                TotalYygrlcfbl.Text = (WelvaraConvert.CDecimal(Zzyxkyygrbrs, decimal.Zero) / WelvaraConvert.CDecimal(TqrzICUbrs, decimal.One) * 100M).ToString("0.00");
            }
            TotalTqrzICUbrrs.Text = TqrzICUbrrs.ToString();
            TotalBrryygrlcfbl.Text = "0";
            if (TqrzICUbrrs != 0)
            {
                // Per-thousand form with TqrzICUbrrs as the denominator: 5 over 2500 gives 5 /
                // 2500 * 1000 = 2.00.
                TotalBrryygrlcfbl.Text = (WelvaraConvert.CDecimal(Zzyxkyygrbrs, decimal.Zero) / WelvaraConvert.CDecimal(TqrzICUbrrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalCatheterCases.Text = Ndcgbrzmndgrrs.ToString();
            TotalTqndcgbrrs.Text = Tqndcgbrrs.ToString();
            TotalCatheterRate.Text = "0";
            if (Tqndcgbrrs != 0)
            {
                TotalCatheterRate.Text = (WelvaraConvert.CDecimal(Ndcgbrzmndgrrs, decimal.Zero) / WelvaraConvert.CDecimal(Tqndcgbrrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalVentilatorCases.Text = Djmcgbrzxygrrs.ToString();
            TotalVentilatorInfections.Text = Tqdjmcgbrrs.ToString();
            TotalVentilatorRate.Text = "0";
            if (Tqdjmcgbrrs != 0)
            {
                TotalVentilatorRate.Text = (WelvaraConvert.CDecimal(Djmcgbrzxygrrs, decimal.Zero) / WelvaraConvert.CDecimal(Tqdjmcgbrrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalUrinaryCases.Text = Syhxjbrzfbgrrs.ToString();
            TotalUrinaryInfections.Text = Tqsyhxjbrrs.ToString();
            TotalUrinaryRate.Text = "0";
            if (Tqsyhxjbrrs != 0)
            {
                TotalUrinaryRate.Text = (WelvaraConvert.CDecimal(Syhxjbrzfbgrrs, decimal.Zero) / WelvaraConvert.CDecimal(Tqsyhxjbrrs, decimal.One) * 1000M).ToString("0.00");
            }
            // TotalPaoum holds the summed Pjbqyzcd values and is divided by ZYTS (12) here and
            // again in the TotalTzgrfbl block below.
            TotalAverageDays.Text = WelvaraCalc.Division(TotalPaoum, ZYTS, 2).ToString();
            TotalICUrgrl.Text = "0";
            if (TqrzICUbrrs != 0)
            {
                TotalICUrgrl.Text = (WelvaraConvert.CDecimal(Zzyxkyygrbrs, decimal.Zero) / WelvaraConvert.CDecimal(TqrzICUbrrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalTzgrfbl.Text = "0";
            if (TotalPaoum != 0)
            {
                // Reads back the text just written to TotalICUrgrl, so that block must stay above
                // this one. Example: "4.00" with TotalPaoum 36 gives 4 / (36 / 12) = 1.33.
                TotalTzgrfbl.Text = (WelvaraConvert.CDecimal(TotalICUrgrl.Text.Trim(), decimal.Zero) / WelvaraConvert.CDecimal(TotalPaoum / ZYTS, decimal.One)).ToString("0.00");
            }
            TotalLjbrzyrs.Text = Ljbrzyrs.ToString();
            TotalCatheterUseRate.Text = "0";
            if (Ljbrzyrs != 0)
            {
                // This rate and the three below all divide by Ljbrzyrs and scale by 1000, each
                // with its own zero check.
                TotalCatheterUseRate.Text = (WelvaraConvert.CDecimal(Tqndcgbrrs, decimal.Zero) / WelvaraConvert.CDecimal(Ljbrzyrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalVentilatorUseRate.Text = "0";
            if (Ljbrzyrs != 0)
            {
                TotalVentilatorUseRate.Text = (WelvaraConvert.CDecimal(Tqdjmcgbrrs, decimal.Zero) / WelvaraConvert.CDecimal(Ljbrzyrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalBloodlineUseRate.Text = "0";
            if (Ljbrzyrs != 0)
            {
                TotalBloodlineUseRate.Text = (WelvaraConvert.CDecimal(Tqsyhxjbrrs, decimal.Zero) / WelvaraConvert.CDecimal(Ljbrzyrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalSurgicalSiteCases.Text = Zqxyyrs.ToString();
            TotalSurgicalSiteRate.Text = "0";
            if (Ljbrzyrs != 0)
            {
                TotalSurgicalSiteRate.Text = (WelvaraConvert.CDecimal(Zqxyyrs, decimal.Zero) / WelvaraConvert.CDecimal(Ljbrzyrs, decimal.One) * 1000M).ToString("0.00");
            }
            TotalDqxjICUbrs.Text = DqxjICUbrs.ToString();
            TotalDydytbrs.Text = Dydytbrs.ToString();
            TotalXydytbrs.Text = Xydytbrs.ToString();
            TotalAverageStay.Text = "0";
            // PJ / 12 averages the per-month values. With PJ 78 and Ljbrzyrs 390 this gives 390 /
            // 6.5 = 60.00.
            if (PJ != 0)
            {
                TotalAverageStay.Text = (WelvaraConvert.CDecimal(Ljbrzyrs, decimal.Zero) / (WelvaraConvert.CDecimal(PJ, decimal.Zero) / 12M)).ToString("0.00");
            }
            // Needs no zero check because the divisor is the constant 12M.
            TatalAVG.Text = (WelvaraConvert.CDecimal(PJ, decimal.Zero) / 12M).ToString("0.00");
        }


        /// <summary>
        /// Always reports Horizontal, whatever data is loaded.
        /// </summary>
        public A4Type A4Type
        {
            get
            {
                return A4Type.Horizontal;
            }
        }

        private void UserControl_Loaded_1(object sender, RoutedEventArgs e)
        {
        }
    }
}
