/*
 * Drives a WPF control for one ICU's monthly patient log. ICUBind loads the daily ICULogSum rows
 * and the month's infection counts from ClientPub.ImService into the ICULogList grid and the count
 * boxes. CalTotal then fills the column totals, and CalRate derives per-mille and percent rates
 * from those totals. Cell edits adjust the totals incrementally, and each count box checks its
 * input and refreshes its own rate when it loses focus. SaveRep confirms out-of-range rates, sends
 * the list and counts back to the service and rebinds, while IsDel and DELRep clear one day's row.
 * The IcuLogList and dd fields filled by ICUBind also feed the RDLC report for printing and Excel
 * export, so printing relies on a prior ICUBind.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using Microsoft.Reporting.WinForms;
using SysPub;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCICUPatientsLog.xaml 的交互逻辑
    /// </summary>
    public partial class UCICUPatientsLog : IHandle
    {
        #region A4打印类型
        /// <summary>
        /// Always returns A4Type.Horizontal; no state of the control changes it.
        /// </summary>
        public A4Type A4Type
        {
            get
            {
                return A4Type.Horizontal;
            }
        }
        #endregion

        #region 属性

        /// <summary>
        ///  改变事件
        /// </summary>
        public event EventHandler myEvent;
        public void AddNew()
        {
        }
        /// <summary>
        /// Rows of the bound month. ICUBind and Sxsj replace it, and SetReportParms reads it as the
        /// report data set and takes the month parameter from its first row.
        /// </summary>
        List<IMServiceModel.IMService.ICULogSum> IcuLogList;

        /// <summary>
        /// Department record filled by GetDictDept in ICUBind; its CName becomes the report's
        /// ICUNAME parameter.
        /// </summary>
        IMServiceModel.IMService.DictDept dd = new IMServiceModel.IMService.DictDept();
        #endregion

        #region  变量
        /// <summary>
        /// Report object created on first use and reused; each SetReportParms call resets its path,
        /// data sources and parameters.
        /// </summary>
        LocalReport _lrt;
        #endregion

        #region 打印
        /// <summary>
        ///  设置报表参数
        /// </summary>
        /// <returns>报表</returns>
        private LocalReport SetReportParms()
        {
            try
            {
                // Lazily creates the report so repeated prints and exports share one instance.
                if (_lrt == null)
                {
                    _lrt = new LocalReport();
                }
                _lrt.ReportPath = @"Report\RepICULog.rdlc"; //报表名
                var rs1 = new ReportDataSource("DataSet1", IcuLogList);//数据集名dataset1
                // Clearing before adding keeps exactly one data source named DataSet1, so a repeat
                // call does not stack copies of the list.
                _lrt.DataSources.Clear();
                _lrt.DataSources.Add(rs1);

                // Without hospital settings the error is shown, but the report is still returned
                // with no parameters set.
                if (ClientPub.Settings == null)
                {
                    MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error);
                }
                else
                {
                    var p1 = new ReportParameter("hospitalName", ClientPub.Settings.HospitalName);//医院名称
                    var p2 = new ReportParameter("Operator", ClientPub.curUserInfo.Name);    //操作员姓名 
                    // Print time comes from the service clock rather than the local machine.
                    var p3 = new ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());    //打印时间
                    string CAUTINum = txtCAUTINum.Text.Trim();
                    string CRBSINum = txtCRBSINum.Text.Trim();
                    string VAPNum = txtVAPNum.Text.Trim();
                    string CRRTNum = txtCRRTNum.Text.Trim();
                    // A blank count box becomes the string -1 rather than an empty parameter;
                    // filled boxes pass their trimmed text unchanged, with no numeric check here.
                    if (txtCAUTINum.Text.Trim() == "")
                        CAUTINum = "-1";
                    if (txtCRBSINum.Text.Trim() == "")
                        CRBSINum = "-1";
                    if (txtVAPNum.Text.Trim() == "")
                        VAPNum = "-1";
                    if (txtCRRTNum.Text.Trim() == "")
                        CRRTNum = "-1";
                    //第2行数据
                    var p4 = new ReportParameter("CAUTINum", CAUTINum);
                    var p5 = new ReportParameter("CRBSINum", CRBSINum);
                    var p6 = new ReportParameter("VAPNum", VAPNum);
                    var p7 = new ReportParameter("CRRTNum", CRRTNum);
                    ReportParameter p8;
                    // Falls back to the name ICU when no department record is held.
                    if (dd != null)
                        p8 = new ReportParameter("ICUNAME", dd.CName);
                    else
                        p8 = new ReportParameter("ICUNAME", "ICU");
                    // The month label comes from the first row's MDate in yyyy年MM月 form, so this
                    // needs at least one row with a date.
                    var p9 = new ReportParameter("MDate", IcuLogList[0].MDate.Value.ToString("yyyy年MM月"));
                    _lrt.SetParameters(new[] { p1, p2, p3, p4, p5, p6, p7, p8, p9 });
                }
                return _lrt;
            }
            catch (LocalProcessingException)
            {
                // Only a report-processing failure is caught and turned into a null result; other
                // exceptions go to the caller.
                MessageBoxEx.ShowMsg("本地报表文件Report\\RepICULog.rdlc丢失，请联系技术人员！", MessageBoxImage.Error);
            }
            return null;
        }


        /// <summary>
        /// 手动打印
        /// </summary>
        public void Print()
        {
            try
            {
                // SetReportParms may return null, and any exception from it or from MyPrint is
                // dropped here, so the user sees only the messages SetReportParms itself raises.
                MyPrint.PrintRDLC(SetReportParms());
            }
            catch (Exception) { }
        }

        /// <summary>
        ///  保存至EXCEL
        /// </summary>
        public void SaveToExcel()
        {
            try
            {
                var lrt = SetReportParms();
                // Export runs only when a report was built; a null result means the report-file
                // message has already been shown.
                if (lrt != null)
                {
                    MyPrint.SaveToExcel(lrt);
                }
            }
            catch (Exception) { }
        }
        #endregion

        #region 初始化界面
        public UCICUPatientsLog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Writes the column sums of the bound list into the total boxes. The nullable Sum skips
        /// null counts, such as those Sxsj sets, so a fully cleared column totals 0.
        /// </summary>
        private void CalTotal()
        {
            var dataList = ICULogList.ItemsSource as List<IMServiceModel.IMService.ICULogSum>;
            txtTotalNewInCount.Text = dataList.Sum(n => n.NewInCount).ToString();
            txtTotalPatientCount.Text = dataList.Sum(n => n.PatientCount).ToString();
            txtTotalRUTCount.Text = dataList.Sum(n => n.RUTCount).ToString();
            txtTotalCVCCount.Text = dataList.Sum(n => n.CVCCount).ToString();
            txtTotalBMCount.Text = dataList.Sum(n => n.BMCount).ToString();
            txtTotalBHCount.Text = dataList.Sum(n => n.BHCount).ToString();
            txtTotalBHHours.Text = dataList.Sum(n => n.BHHours).ToString();
        }
        /// <summary>
        /// Recomputes every rate from the text of the total and count boxes, so the totals must
        /// already be current. Infection rates are count * 1000 / device total, and each result
        /// comes from WelvaraCalc.Division with 2 as its third argument. For example, a CAUTI count
        /// of 3 over a RUT total of 600 gives 3000 / 600 = 5.
        /// </summary>
        private void CalRate()
        {
            txtCAUTIRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtCAUTINum.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalRUTCount.Text.Trim(), 1), 2).ToString();
            txtCRBSIRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtCRBSINum.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalCVCCount.Text.Trim(), 1), 2).ToString();
            txtVAPRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtVAPNum.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalBMCount.Text.Trim(), 1), 2).ToString();
            txtCRRTRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtCRRTNum.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalBHCount.Text.Trim(), 1), 2).ToString();
            // The case rate is a percentage whose denominator adds the new-admission total to the
            // day-one patient count in strFirst; e.g. 4 cases with 50 new admissions and 10 on day
            // one give 400 / 60, about 6.67.
            var deptEntry = WelvaraConvert.CDecimal(txtTotalNewInCount.Text.Trim());
            var first = WelvaraConvert.CDecimal(strFirst);
            txtGRLCL.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtGRLCS.Text.Trim()) * 100, deptEntry + first, 2).ToString();

            // Usage rates divide each device total by the patient total and scale the result to
            // per mille.
            txtRUTRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtTotalRUTCount.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalPatientCount.Text.Trim(), 1), 2).ToString();
            txtCVCRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtTotalCVCCount.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalPatientCount.Text.Trim(), 1), 2).ToString();
            txtBMRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtTotalBMCount.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalPatientCount.Text.Trim(), 1), 2).ToString();
            txtBHRate.Text = WelvaraCalc.Division(WelvaraConvert.CDecimal(txtTotalBHCount.Text.Trim()) * 1000, WelvaraConvert.CDecimal(txtTotalPatientCount.Text.Trim(), 1), 2).ToString();
        }

        /// <summary>
        /// ICUDate is read as a year in its first four characters and a month in the next two, so
        /// it needs at least six characters in yyyyMM form.
        /// </summary>
        public void ICUBind(string ICUDate, string DeptID)
        {
            // The department is fetched first, so dd is set even when the log load below fails.
            ClientPub.ImService.GetDictDept(out dd, DeptID, ClientPub.lic);
            var year = ICUDate.Substring(0, 4);
            var month = ICUDate.Substring(4, 2);
            tbRiqi.Text = year + "年" + month + "月";
            IcuLogList = new List<IMServiceModel.IMService.ICULogSum>();
            IMServiceModel.IMService.ICUPatientLogParas t = new IMServiceModel.IMService.ICUPatientLogParas();
            // The service returns "0" on success and otherwise a message, which is shown as is.
            string strError = ClientPub.ImService.GetICULogSumList(out IcuLogList, out t, ClientPub.lic, ICUDate, DeptID);
            if (strError == "0")
            {
                ICULogList.ItemsSource = IcuLogList;
                // With no stored month parameters the count boxes are blanked rather than kept
                // from a previously bound month.
                if (t != null)
                {
                    txtCAUTINum.Text = t.CAUTI.ToString();
                    txtVAPNum.Text = t.VAP.ToString();
                    txtCRBSINum.Text = t.CRBSI.ToString();
                    txtCRRTNum.Text = t.CRRT.ToString();
                    txtGRLCS.Text = t.GRLCS.ToString();
                }
                else
                {
                    txtCAUTINum.Text = "";
                    txtVAPNum.Text = "";
                    txtCRBSINum.Text = "";
                    txtCRRTNum.Text = "";
                    txtGRLCS.Text = "";
                }
                // strFirst takes the first row's patient count, or empty when the month has no
                // rows, before totals and rates are computed from it.
                var firstDay = IcuLogList.FirstOrDefault();
                strFirst = firstDay == null ? "" : firstDay.PatientCount.ToString();
                // CalTotal must run before CalRate, which reads the total boxes it writes.
                CalTotal();
                CalRate();
            }
            else
            {
                MessageBoxEx.ShowMsg(strError, MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Asks for confirmation for each rate above its limit, in a fixed order, and stops at the
        /// first Cancel before anything is sent. Then it saves the bound list with the month
        /// parameters and rebinds from the service, so the grid shows the stored values.
        /// </summary>
        public void SaveRep(string ICUDate, string DeptID)
        {
            if (string.IsNullOrEmpty(ICUDate))
            { MessageBoxEx.ShowMsg("请选择日期！", MessageBoxImage.Information); return; }
            ICULogList.CurrentItem = null;
            // The whole bound list is sent, including every row edited in the grid.
            var dataList = ICULogList.ItemsSource as List<IMServiceModel.IMService.ICULogSum>;

            // The case rate's limit is 100 percent, and the per-mille limits below are 1000. A
            // blank rate box skips its check.
            if (!string.IsNullOrEmpty(txtGRLCL.Text.Trim()) && Convert.ToDecimal(txtGRLCL.Text.Trim()) > 100)
            {//感染率超过100%的提醒    
                var e = MessageBoxEx.ShowMsg("感染例次率超过100%，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtCAUTIRate.Text.Trim()) && Convert.ToDecimal(txtCAUTIRate.Text.Trim()) > 1000)
            {
                var e = MessageBoxEx.ShowMsg("留置导尿管感染率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtCRBSIRate.Text.Trim()) && Convert.ToDecimal(txtCRBSIRate.Text.Trim()) > 1000)
            {//感染率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("中心静脉置管感染率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtVAPRate.Text.Trim()) && Convert.ToDecimal(txtVAPRate.Text.Trim()) > 1000)
            {//感染率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("使用呼吸机感染率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtCRRTRate.Text.Trim()) && Convert.ToDecimal(txtCRRTRate.Text.Trim()) > 1000)
            {//感染率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("持续床旁血透感染率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtRUTRate.Text.Trim()) && Convert.ToDecimal(txtRUTRate.Text.Trim()) > 1000)
            {//使用率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("留置导尿管使用率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtRUTRate.Text.Trim()) && Convert.ToDecimal(txtCVCRate.Text.Trim()) > 1000)
            {//使用率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("中心静脉置管使用率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtRUTRate.Text.Trim()) && Convert.ToDecimal(txtBMRate.Text.Trim()) > 1000)
            {//使用率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("使用呼吸机使用率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }
            if (!string.IsNullOrEmpty(txtRUTRate.Text.Trim()) && Convert.ToDecimal(txtBHRate.Text.Trim()) > 1000)
            {//使用率超过1000‰的提醒    
                var e = MessageBoxEx.ShowMsg("持续床旁血透使用率超过1000‰，请确认数据是否正确！是否仍然保存？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Information);

                if (e == MessageBoxResult.Cancel) return;
            }

            // Month parameters are rebuilt from the boxes, each count converted with
            // WelvaraConvert.CInt and 0 as its second argument.
            IMServiceModel.IMService.ICUPatientLogParas t = new IMServiceModel.IMService.ICUPatientLogParas();
            t.LogYear = ICUDate.Substring(0, 4);
            t.LogMonth = ICUDate.Substring(4, 2);
            t.GRLCS = WelvaraConvert.CInt(txtGRLCS.Text.Trim(), 0);
            t.CAUTI = WelvaraConvert.CInt(txtCAUTINum.Text.Trim(), 0);
            t.CRBSI = WelvaraConvert.CInt(txtCRBSINum.Text.Trim(), 0);
            t.CRRT = WelvaraConvert.CInt(txtCRRTNum.Text.Trim(), 0);
            t.VAP = WelvaraConvert.CInt(txtVAPNum.Text.Trim(), 0);
            // Record time is taken from the service clock.
            t.RecordDate = ClientPub.ImService.GetDateTime(ClientPub.lic);
            t.DeptID = DeptID;
            string strError = ClientPub.ImService.SaveICULogSum(dataList, ClientPub.lic, ICUDate, t);
            if (strError != "0")
            {
                MessageBoxEx.ShowMsg(strError, MessageBoxImage.Information); return;
            }
            else
            {
                // Rebinding reloads rows and parameters and recomputes totals and rates before the
                // success message.
                ICUBind(ICUDate, DeptID);
                MessageBoxEx.ShowMsg("病人日志保存成功！", MessageBoxImage.Information);
            }
        }

        /// <summary>
        /// Builds a one-row list carrying only the ID, date and department of the first selected
        /// row. It sends that list with null month parameters through SaveICULogSum, the same call
        /// used for saving, and on success clears that day locally through Sxsj. Returns the text
        /// IsDel shows: the service's message or the success note. Expects at least one selected
        /// row, which IsDel checks.
        /// </summary>
        public string DELRep(string ICUDate, string DeptID)
        {
            var dataList = new List<IMServiceModel.IMService.ICULogSum>();
            var pm = new IMServiceModel.IMService.ICULogSum();
            pm.ID = (ICULogList.SelectedItems[0] as IMServiceModel.IMService.ICULogSum).ID;
            pm.MDate = (ICULogList.SelectedItems[0] as IMServiceModel.IMService.ICULogSum).MDate;
            pm.DeptID = (ICULogList.SelectedItems[0] as IMServiceModel.IMService.ICULogSum).DeptID;
            dataList.Add(pm);
            string strError = ClientPub.ImService.SaveICULogSum(dataList, ClientPub.lic, ICUDate, null);
            if (strError != "0")
            {
                return strError;
            }
            Sxsj(ICULogList.SelectedItems[0] as IMServiceModel.IMService.ICULogSum);
            return "数据清除成功！";
        }
        /// <summary>
        /// Rebuilds IcuLogList from the grid's items, nulling the seven count fields of every row
        /// whose MDate equals the cleared row's. It then rebinds and recomputes. The rows are the
        /// same objects, so the change is made in place and the new list also becomes the report
        /// data.
        /// </summary>
        private void Sxsj(IMServiceModel.IMService.ICULogSum cmModel)
        {
            IcuLogList = new List<IMServiceModel.IMService.ICULogSum>();
            for (int i = 0; i < (this.ICULogList.Items.Count); i++)
            {
                var model = (this.ICULogList.Items[i] as IMServiceModel.IMService.ICULogSum);
                if (model.MDate == cmModel.MDate)
                {
                    model.BHCount = null;
                    model.BHHours = null;
                    model.BMCount = null;
                    model.CVCCount = null;
                    model.NewInCount = null;
                    model.RUTCount = null;
                    model.PatientCount = null;
                }
                IcuLogList.Add(model);
            }
            this.ICULogList.ItemsSource = IcuLogList;
            CalTotal();
            CalRate();
        }
        /// <summary>
        /// Asks the user to confirm before clearing; year is passed to DELRep as its ICUDate
        /// argument.
        /// </summary>
        public void IsDel(string year, string DeptID)
        {
            if (ICULogList.SelectedItems.Count == 0)
            {
                MessageBoxEx.ShowMsg("您未选中任何数据....", MessageBoxImage.Asterisk);
                return;
            }
            var result = MessageBoxEx.ShowMsg("清除之后无法恢复！确认清除？", "温馨提示！", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                MessageBoxEx.ShowMsg(DELRep(year, DeptID), MessageBoxImage.Asterisk);
            }
        }
        #endregion

        #region ICUDatagrid事件
        /// <summary>
        /// 模仿excel用
        /// </summary>
        private string strInit = "";
        /// <summary>
        /// 模仿excel用
        /// </summary>
        private string strFirst = "";
        /// <summary>
        /// Records the cell's displayed text before editing, so CellEditEnding can take the old
        /// value out of the column total; an empty string means the cell had no value.
        /// </summary>
        private void ICULogList_BeginningEdit(object sender, System.Windows.Controls.DataGridBeginningEditEventArgs e)
        {
            strInit = (e.Column.GetCellContent(e.Row) as TextBlock).Text.Trim();
        }
        /// <summary>
        /// Checks the new cell text as an int, adjusts the matching total box by the difference
        /// instead of re-summing, keeps strFirst current and recomputes the rates.
        /// </summary>
        private void ICULogList_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
            var j = 0;
            // Non-integer text is cleared, and the method returns before any total or rate is
            // touched.
            if (!int.TryParse((e.EditingElement as TextBox).Text, out j))
            {
                (e.EditingElement as TextBox).Text = "";
                return;
            }
            // The column's display index is used as the child index into spTotal, so the total
            // boxes must be laid out in the same order as the grid columns.
            int columnIndex = e.Column.DisplayIndex;
            //Calulate Total
            if (strInit == "")
            {
                // From an empty cell, the new value is added to the total, or becomes the total
                // when the total box is blank.
                if (string.IsNullOrEmpty((VisualTreeHelper.GetChild(spTotal, columnIndex) as TextBox).Text.Trim()))
                {
                    (VisualTreeHelper.GetChild(spTotal, columnIndex) as TextBox).Text = (e.EditingElement as TextBox).Text;
                }
                else
                {
                    (VisualTreeHelper.GetChild(spTotal, columnIndex) as TextBox).Text = (WelvaraConvert.CInt((e.EditingElement as TextBox).Text.Trim(), 0) + WelvaraConvert.CInt((VisualTreeHelper.GetChild(spTotal, columnIndex) as TextBox).Text.Trim(), 0)).ToString();
                }
            }
            else
            {
                // From a filled cell, the old value is taken out and the new one added; e.g. total
                // 120, old 5, new 8 gives 120 - 5 + 8 = 123.
                var minus = WelvaraConvert.CInt((VisualTreeHelper.GetChild(spTotal, columnIndex) as TextBox).Text.Trim(), 0) - WelvaraConvert.CInt(strInit, 0);
                (VisualTreeHelper.GetChild(spTotal, columnIndex) as TextBox).Text = (WelvaraConvert.CInt((e.EditingElement as TextBox).Text.Trim(), 0) + minus).ToString();
            }
            // strFirst is the day-one patient count. Along with the new-admission total it forms
            // the denominator of the infection case rate. It is set here and when the month is
            // bound.
            if (columnIndex == 2 && e.Row.Item == (ICULogList.ItemsSource as List<IMServiceModel.IMService.ICULogSum>)[0])
                strFirst = (e.EditingElement as TextBox).Text;
            else
            {
                // For column 2 of the first row, the editor text is used because CellEditEnding
                // runs before the value is written back to the row. Any other edit re-reads the
                // first row's PatientCount.
                var dataList = ICULogList.ItemsSource as List<IMServiceModel.IMService.ICULogSum>;
                strFirst = dataList[0].PatientCount.ToString();
            }
            // Rates use the incrementally updated total boxes; CalTotal is not rerun on an edit.
            CalRate();
        }
        #endregion

        /// <summary>
        /// Accepts only 1 to 16 digits, and anything else is cleared with an error. A valid count
        /// gives count / RUT total * 1000 to two places, e.g. 2 over 400 gives 5.00. A total of 0
        /// leaves the rate box unchanged and shows a warning.
        /// </summary>
        private void CAUTINum_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCAUTINum.Text.Trim()))
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,16}$");
                if (!reg.IsMatch(txtCAUTINum.Text.Trim()))
                {
                    MessageBoxEx.ShowMsg("输入数字不合法！", MessageBoxImage.Error);
                    txtCAUTINum.Text = "";
                    return;
                }
                // Expects the total box to hold an integer, as Convert.ToInt32 parses it directly.
                if (Convert.ToInt32(txtTotalRUTCount.Text.Trim()) > 0)
                {
                    txtCAUTIRate.Text = (WelvaraConvert.CDecimal(txtCAUTINum.Text.Trim()) / WelvaraConvert.CDecimal(txtTotalRUTCount.Text.Trim(), 1) * 1000).ToString("0.00");
                }
                else
                {
                    MessageBoxEx.ShowMsg("留置导尿管患者数合计为0！", MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Same digit check and per-mille rate as CAUTINum_LostFocus_1, measured against the BM
        /// total.
        /// </summary>
        private void VAPNum_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVAPNum.Text.Trim()))
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,16}$");
                if (!reg.IsMatch(txtVAPNum.Text.Trim()))
                {
                    MessageBoxEx.ShowMsg("输入数字不合法！", MessageBoxImage.Error);
                    txtVAPNum.Text = "";
                    return;
                }
                if (Convert.ToInt32(txtTotalBMCount.Text.Trim()) > 0)
                {
                    txtVAPRate.Text = (WelvaraConvert.CDecimal(txtVAPNum.Text.Trim()) / WelvaraConvert.CDecimal(txtTotalBMCount.Text.Trim(), 1) * 1000).ToString("0.00");
                }
                else
                {
                    MessageBoxEx.ShowMsg("使用呼吸机患者数合计为0！", MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Same digit check and per-mille rate as CAUTINum_LostFocus_1, measured against the CVC
        /// total.
        /// </summary>
        private void CRBSINum_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCRBSINum.Text.Trim()))
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,16}$");
                if (!reg.IsMatch(txtCRBSINum.Text.Trim()))
                {
                    MessageBoxEx.ShowMsg("输入数字不合法！", MessageBoxImage.Error);
                    txtCRBSINum.Text = "";
                    return;
                }
                if (Convert.ToInt32(txtTotalCVCCount.Text.Trim()) > 0)
                {
                    txtCRBSIRate.Text = (WelvaraConvert.CDecimal(txtCRBSINum.Text.Trim()) / WelvaraConvert.CDecimal(txtTotalCVCCount.Text.Trim(), 1) * 1000).ToString("0.00");
                }
                else
                {
                    MessageBoxEx.ShowMsg("中心静脉置管患者数合计为0！", MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Same digit check and per-mille rate as CAUTINum_LostFocus_1, measured against the BH
        /// total.
        /// </summary>
        private void CRRTNum_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCRRTNum.Text.Trim()))
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,16}$");
                if (!reg.IsMatch(txtCRRTNum.Text.Trim()))
                {
                    MessageBoxEx.ShowMsg("输入数字不合法！", MessageBoxImage.Error);
                    txtCRRTNum.Text = "";
                    return;
                }
                if (Convert.ToInt32(txtTotalBHCount.Text.Trim()) > 0)
                {
                    txtCRRTRate.Text = (WelvaraConvert.CDecimal(txtCRRTNum.Text.Trim()) / WelvaraConvert.CDecimal(txtTotalBHCount.Text.Trim(), 1) * 1000).ToString("0.00");
                }
                else
                {
                    MessageBoxEx.ShowMsg("持续床旁血透患者数合计为0！", MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Enter moves focus along GRLCS, CAUTI, CRBSI, VAP and CRRT. Leaving a box fires its
        /// LostFocus handler, which refreshes that box's rate.
        /// </summary>
        private void txtCAUTINum_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                txtCRBSINum.Focus();
            }
        }

        private void txtCRBSINum_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                txtVAPNum.Focus();
            }
        }

        private void txtVAPNum_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                txtCRRTNum.Focus();
            }
        }

        /// <summary>
        /// Raises myEvent with true as the sender whenever the grid's current cell changes.
        /// </summary>
        private void ICULogList_CurrentCellChanged_1(object sender, EventArgs e)
        {
            myEvent(true, e);
        }

        /// <summary>
        /// Same digit check as the other count boxes. The case rate is GRLCS * 100 over the
        /// new-admission total plus strFirst, and it is shown only when that sum is above 0.
        /// </summary>
        private void txtGRLCS_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(txtGRLCS.Text.Trim()))
            {
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"^[0-9]{1,16}$");
                if (!reg.IsMatch(txtGRLCS.Text.Trim()))
                {
                    MessageBoxEx.ShowMsg("输入数字不合法！", MessageBoxImage.Error);
                    txtGRLCS.Text = "";
                    return;
                }
                var deptEntry = WelvaraConvert.CDecimal(txtTotalNewInCount.Text.Trim());
                var first = WelvaraConvert.CDecimal(strFirst);
                if ((deptEntry + first) > 0)
                {
                    txtGRLCL.Text = (WelvaraConvert.CDecimal(txtGRLCS.Text.Trim()) / (deptEntry + first) * 100).ToString("0.00");
                }
                else
                {
                    MessageBoxEx.ShowMsg("新住进患者总数数与住在第一天患者数的和为0！", MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// Enter leads from the case count to the CAUTI box, which starts the chain through the
        /// count boxes.
        /// </summary>
        private void txtGRLCS_KeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                txtCAUTINum.Focus();
            }
        }

    }
}
