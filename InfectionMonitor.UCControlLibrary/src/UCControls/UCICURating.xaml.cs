/*
 * Shows and edits a monthly table of ICU nursing ratings for one department, with one record per
 * level from 1 to 5, and prints it as an RDLC report. Init loads the records from the service and
 * puts each in the grid for its level, then SetDataCount totals four weekly columns and refills
 * ICUlist. SaveICURating sends the five grid records back and reloads them through Init.
 * SetReportParms builds the report from ICUlist, DateKey and DeptName, so a report reflects the
 * state left by the last Init. Text box handlers limit input to digits and let Enter move to the
 * next field.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using Microsoft.Reporting.WinForms;
using SysPub;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCICURating.xaml 的交互逻辑
    /// </summary>
    public partial class UCICURating : UserControl, IHandle
    {
        #region 变量属性
        /// <summary>
        /// Raised from textBox_PreviewTextInput on every text input, accepted or not, with true as
        /// the sender and the input event args.
        /// </summary>
        public event EventHandler myEvent;
        /// <summary>
        /// 报告单对象
        /// </summary>
        LocalReport lrt;

        /// <summary>
        /// Month key passed to Init and reused by SaveICURating and the report; its first four
        /// characters are read as the year and the rest as the month.
        /// </summary>
        public string DateKey = "";
        /// <summary>
        /// The five level records in order 1 to 5, rebuilt by each SetDataCount and bound to the
        /// report as "DataSet1".
        /// </summary>
        List<ICURating> ICUlist = new List<ICURating>();
        /// <summary>
        /// Department name kept from the last Init for the report's ICUNAME parameter.
        /// </summary>
        string DeptName = "";
        #endregion
        #region 方法实现
        public UCICURating()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 刷新显示
        /// </summary>
        /// <param name="dt">要刷新的时间</param>
        /// <param name="dept">选中的科室</param>

        public void Init(string dt, DictDept dept)
        {
            // The key must have at least four characters, or the Substring calls below throw.
            this.DateKey = dt;
            ddept.Text = dept.CName;
            DeptName = dept.CName;
            // For example, a key of "202403" displays as "2024年03月".
            Date.Text = dt.Substring(0, 4) + "年" + dt.Substring(4) + "月";
            List<ICURating> lirtTmp = new List<ICURating>();
            // Records go into grids by LevelScore, and a score outside 1 to 5 is ignored. A level
            // with no returned record keeps the DataContext it had before, so a grid can still
            // show data from an earlier month or department.
            ClientPub.ImService.GetICURatingList(out lirtTmp, ClientPub.lic, dt, dept.DeptID);
            foreach (ICURating irt in lirtTmp)
            {
                switch (irt.LevelScore)
                {
                    case 1:
                        LevelOneGrid.DataContext = irt;
                        break;
                    case 2:
                        LevelTwoGrid.DataContext = irt;
                        break;
                    case 3:
                        LevelThreeGrid.DataContext = irt;
                        break;
                    case 4:
                        LevelFourGrid.DataContext = irt;
                        break;
                    case 5:
                        LevelFiveGrid.DataContext = irt;
                        break;
                    default:
                        break;
                }
            }
            // Totals are recomputed from whatever the five grids now hold.
            SetDataCount();
        }

        private void SetDataCount()
        {
            // A new list is made on every call, so the report only ever sees the five records of
            // the latest refresh.
            ICUlist = null;
            ICUlist = new List<ICURating>();

            ICURating A_ICURating = (ICURating)LevelOneGrid.DataContext; //一级
            ICURating B_ICURating = (ICURating)LevelTwoGrid.DataContext; //二级
            ICURating C_ICURating = (ICURating)LevelThreeGrid.DataContext; //三级
            ICURating D_ICURating = (ICURating)LevelFourGrid.DataContext; //四级
            ICURating E_ICURating = (ICURating)LevelFiveGrid.DataContext; //五级

            // Empty grids get a blank record, so the sums below always have five terms and ICUlist
            // always holds five entries.
            if (A_ICURating == null) { A_ICURating = new ICURating(); }
            if (B_ICURating == null) { B_ICURating = new ICURating(); }
            if (C_ICURating == null) { C_ICURating = new ICURating(); }
            if (D_ICURating == null) { D_ICURating = new ICURating(); }
            if (E_ICURating == null) { E_ICURating = new ICURating(); }
            ICUlist.Add(A_ICURating);
            ICUlist.Add(B_ICURating);
            ICUlist.Add(C_ICURating);
            ICUlist.Add(D_ICURating);
            ICUlist.Add(E_ICURating);


            // Patient count for week one is the plain sum over all five levels. Each count goes
            // through WelvaraConvert.CIntNull with 0 as its second argument.
            int? patientOneNum = (WelvaraConvert.CIntNull(WelvaraConvert.CIntNull(A_ICURating.WeekOneCount, 0), 0)
                                  + WelvaraConvert.CIntNull(B_ICURating.WeekOneCount, 0)
                                  + WelvaraConvert.CIntNull(C_ICURating.WeekOneCount, 0)
                                  + WelvaraConvert.CIntNull(D_ICURating.WeekOneCount, 0)
                                  + WelvaraConvert.CIntNull(E_ICURating.WeekOneCount, 0));

            int? patientTwoNum = (WelvaraConvert.CIntNull(WelvaraConvert.CIntNull(A_ICURating.WeekTwoCount, 0), 0)
                                  + WelvaraConvert.CIntNull(B_ICURating.WeekTwoCount, 0)
                                  + WelvaraConvert.CIntNull(C_ICURating.WeekTwoCount, 0)
                                  + WelvaraConvert.CIntNull(D_ICURating.WeekTwoCount, 0)
                                  + WelvaraConvert.CIntNull(E_ICURating.WeekTwoCount, 0));

            int? patientThreeNum = (WelvaraConvert.CIntNull(WelvaraConvert.CIntNull(A_ICURating.WeekThreeCount, 0), 0)
                                  + WelvaraConvert.CIntNull(B_ICURating.WeekThreeCount, 0)
                                  + WelvaraConvert.CIntNull(C_ICURating.WeekThreeCount, 0)
                                  + WelvaraConvert.CIntNull(D_ICURating.WeekThreeCount, 0)
                                  + WelvaraConvert.CIntNull(E_ICURating.WeekThreeCount, 0));

            int? patientFourNum = (WelvaraConvert.CIntNull(WelvaraConvert.CIntNull(A_ICURating.WeekFourCount, 0), 0)
                                  + WelvaraConvert.CIntNull(B_ICURating.WeekFourCount, 0)
                                  + WelvaraConvert.CIntNull(C_ICURating.WeekFourCount, 0)
                                  + WelvaraConvert.CIntNull(D_ICURating.WeekFourCount, 0)
                                  + WelvaraConvert.CIntNull(E_ICURating.WeekFourCount, 0));



            // Weighted sum, with each level's count multiplied by its level number. For example,
            // counts 3, 2, 1, 0, 0 give 3 + 2×2 + 1×3 = 10.
            int? weekOneCount = WelvaraConvert.CIntNull(A_ICURating.WeekOneCount, 0) + WelvaraConvert.CIntNull(B_ICURating.WeekOneCount, 0) * 2 + WelvaraConvert.CIntNull(C_ICURating.WeekOneCount, 0) * 3 + WelvaraConvert.CIntNull(D_ICURating.WeekOneCount, 0) * 4 + WelvaraConvert.CIntNull(E_ICURating.WeekOneCount, 0) * 5;
            int? weekTwoCount = WelvaraConvert.CIntNull(A_ICURating.WeekTwoCount, 0) + WelvaraConvert.CIntNull(B_ICURating.WeekTwoCount, 0) * 2 + WelvaraConvert.CIntNull(C_ICURating.WeekTwoCount, 0) * 3 + WelvaraConvert.CIntNull(D_ICURating.WeekTwoCount, 0) * 4 + WelvaraConvert.CIntNull(E_ICURating.WeekTwoCount, 0) * 5;
            int? weekThreeCount = WelvaraConvert.CIntNull(A_ICURating.WeekThreeCount, 0) + WelvaraConvert.CIntNull(B_ICURating.WeekThreeCount, 0) * 2 + WelvaraConvert.CIntNull(C_ICURating.WeekThreeCount, 0) * 3 + WelvaraConvert.CIntNull(D_ICURating.WeekThreeCount, 0) * 4 + WelvaraConvert.CIntNull(E_ICURating.WeekThreeCount, 0) * 5;
            int? weekFourCount = WelvaraConvert.CIntNull(A_ICURating.WeekFourCount, 0) + WelvaraConvert.CIntNull(B_ICURating.WeekFourCount, 0) * 2 + WelvaraConvert.CIntNull(C_ICURating.WeekFourCount, 0) * 3 + WelvaraConvert.CIntNull(D_ICURating.WeekFourCount, 0) * 4 + WelvaraConvert.CIntNull(E_ICURating.WeekFourCount, 0) * 5;

            // These stay 0 when a week has no patients, which avoids a division by zero.
            double A_null = 0;
            double B_null = 0;
            double C_null = 0;
            double D_null = 0;
            double E_null = 0;

            if ((patientOneNum != 0) && (patientOneNum != null))
            {
                // The average level is the weighted sum divided by the patient count. With the
                // example above it is 10 / 6 = 1.666…
                A_null = (double)((double)(weekOneCount) / (double?)patientOneNum);
                // Formatting with "0.00" and parsing back rounds to two decimals, so 1.666…
                // becomes 1.67.
                A_null = double.Parse(double.Parse((A_null).ToString()).ToString("0.00"));
            }
            if ((patientTwoNum != 0) && (patientOneNum != null))
            {
                B_null = (double)((double)(weekTwoCount) / (double?)patientTwoNum);
                B_null = double.Parse(double.Parse((B_null).ToString()).ToString("0.00"));
            }
            if ((patientThreeNum != 0) && (patientOneNum != null))
            {
                C_null = (double)((double)(weekThreeCount) / (double?)patientThreeNum);
                C_null = double.Parse(double.Parse((C_null).ToString()).ToString("0.00"));
            }
            if ((patientFourNum != 0) && (patientOneNum != null))
            {
                D_null = (double)((double)(weekFourCount) / (double?)patientFourNum);
                D_null = double.Parse(double.Parse((D_null).ToString()).ToString("0.00"));
            }

            // Only four weeks are shown, each with its patient total, weighted sum and average.
            patientNum1.Text = patientOneNum.ToString();
            patientNum2.Text = patientTwoNum.ToString();
            patientNum3.Text = patientThreeNum.ToString();
            patientNum4.Text = patientFourNum.ToString();
            weekCount1.Text = weekOneCount.ToString();
            weekCount2.Text = weekTwoCount.ToString();
            weekCount3.Text = weekThreeCount.ToString();
            weekCount4.Text = weekFourCount.ToString();
            average1.Text = A_null.ToString();
            average2.Text = B_null.ToString();
            average3.Text = C_null.ToString();
            average4.Text = D_null.ToString();


        }

        /// <summary>
        /// 保存ICU病区专科护理质量评价量表（日表）
        /// </summary>
        /// <param name="dept"></param>
        public void SaveICURating(DictDept dept)
        {
            // Focus moves away from the field being edited so that a binding updated on lost focus
            // can write its value before the grids are read.
            TextLostFocus.Focus();
            List<ICURating> lirtTmp = new List<ICURating>();
            ICURating irtTmp = new ICURating();
            // Saving needs a record in all five grids. If any one is missing, the user is told to
            // pick a date and nothing is sent.
            if (LevelOneGrid.DataContext == null || LevelTwoGrid.DataContext == null || LevelThreeGrid.DataContext == null || LevelFourGrid.DataContext == null || LevelFiveGrid.DataContext == null)
            {
                MessageBoxEx.ShowMsg("你还没有选择日期？", MessageBoxImage.Asterisk);
                return;
            }
            irtTmp = (ICURating)LevelOneGrid.DataContext;
            lirtTmp.Add(irtTmp);
            irtTmp = (ICURating)LevelTwoGrid.DataContext;
            lirtTmp.Add(irtTmp);
            irtTmp = (ICURating)LevelThreeGrid.DataContext;
            lirtTmp.Add(irtTmp);
            irtTmp = (ICURating)LevelFourGrid.DataContext;
            lirtTmp.Add(irtTmp);
            irtTmp = (ICURating)LevelFiveGrid.DataContext;
            lirtTmp.Add(irtTmp);
            // The service reports success with the string "0". The month sent is DateKey, not a
            // date taken from the records.
            if (ClientPub.ImService.SaveICURating(lirtTmp, ClientPub.lic, DateKey) == "0")
            {
                MessageBoxEx.ShowMsg("保存成功", MessageBoxImage.None);
                // Reloading after a save shows what the server now holds and recomputes the totals
                // and ICUlist.
                Init(DateKey, dept);
            }
            else MessageBoxEx.ShowMsg("保存失败", MessageBoxImage.Hand);
        }

        /// <summary>
        /// 输出报表
        /// </summary>
        public void SaveToExcel()
        {
            // Builds the same report as Print and hands it to MyPrint.PrintRDLC only when
            // SetReportParms returned one. Any exception ends the call without a message.
            try
            {
                LocalReport lrt = SetReportParms();
                if (lrt != null)
                {
                    MyPrint.PrintRDLC(lrt);
                }
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// 报表打印
        /// </summary>
        public void Print()
        {
            try
            {
                // Sends whatever SetReportParms returns, including null, to MyPrint.PrintRDLC.
                // Exceptions are caught and not reported.
                MyPrint.PrintRDLC(SetReportParms());
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Returns null when hospital settings are missing or the report cannot be processed,
        /// showing a message in both cases. Otherwise it returns the shared lrt field, set up for
        /// the current ICUlist.
        /// </summary>
        private LocalReport SetReportParms()
        {
            try
            {
                // The hospital name parameter below needs ClientPub.Settings.
                if (ClientPub.Settings == null)
                {
                    MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Hand);
                    return null;
                }
                else
                {
                    // One LocalReport is created lazily and reused across prints.
                    if (lrt == null)
                    {
                        lrt = new LocalReport();
                    }
                    lrt.ReportPath = "Report\\RepICURating.rdlc";
                    // "DataSet1" and the parameter names below must match the names used inside
                    // RepICURating.rdlc.
                    ReportDataSource ReportDataSource = new ReportDataSource("DataSet1", ICUlist);
                    // Data sources are cleared first, so repeated prints do not pile up sources on
                    // the reused report.
                    lrt.DataSources.Clear();
                    lrt.DataSources.Add(ReportDataSource);
                    //设置报表参数

                    ReportParameter date = new ReportParameter("date", DateKey.Substring(0,4) + "年" + DateKey.Substring(4) + "月");
                    ReportParameter HospitalName = new ReportParameter("HospitalName", ClientPub.Settings.HospitalName);
                    ReportParameter Operator = new ReportParameter("Operator", ClientPub.curUserInfo.Name);
                    // The print time comes from the service, not from the local clock.
                    ReportParameter PrintTime = new ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                    ReportParameter icuName = new ReportParameter("ICUNAME", DeptName);
                    lrt.SetParameters(new ReportParameter[] { date, HospitalName, Operator, PrintTime, icuName });
                    return lrt;
                }
            }
            catch (Microsoft.Reporting.WinForms.LocalProcessingException)
            {
                // A LocalProcessingException is reported as a missing RepICURating.rdlc file.
                MessageBoxEx.ShowMsg("本地报表文件Report\\RepICURating.rdlc丢失，请联系技术人员！", MessageBoxImage.Hand);
                return null;
            }        }

        /// <summary>
        /// Blocks any typed text that is not all digits, so letters, signs and decimal points never
        /// reach the box.
        /// </summary>
        private void textBox_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            //首先调用验证方法，返回true则表示输入合法，False则表示输入非法
            if (!isNumberic(e.Text))
            {
                //输入非法，不在textbox中显示
                e.Handled = true;
            }
            else
            {
                //合法则接受Text Handled属性设为False 
                e.Handled = false;
            }
            // myEvent is raised after the decision, for both accepted and rejected input.
            myEvent(true, e);
        }


        /// <summary>
        /// 检查传入字符是否都是数字
        /// </summary>
        /// <param name="_string">要检查的字符</param>
        /// <returns></returns>
        public static bool isNumberic(string _string)
        {
            // Null or empty text counts as not numeric.
            if (String.IsNullOrEmpty(_string)) return false;   //非空
            foreach (var item in _string)
            {
                // Char.IsDigit also accepts Unicode decimal digits outside ASCII. "12" passes, and
                // "1a" fails at 'a'.
                if (!Char.IsDigit(item)) return false;   //只要有一个不是数字，立即返回false;
            }
            return true;
        }


        /// <summary>
        /// 要在WPF应用程序中实现回车转换焦点的话，要重载OnKeyDown函数。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Enter moves focus to the next element in tab order, like Tab, and is marked handled.
            if (e.Key == Key.Return)
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
                e.Handled = true;
            }
            // The base handler still runs after Enter has been handled.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 去除输入框控件选中字符串
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_PreviewKeyDown_1(object sender, KeyEventArgs e)
        {
            // Backspace on a box holding zero or one characters sets its text to null. Longer text
            // is left to the normal Backspace, and the key is not marked handled in either case.
            if (e != null && e.Key == Key.Back)
            {
                TextBox tb = sender as TextBox;
                // For example, "7" is cleared, while "12" becomes "1" in the usual way.
                if (tb.Text.Length < 2)
                {
                    tb.Text = null;
                }
            }
        } 
      #endregion


        /// <summary>
        /// a4横向纵向选择
        /// </summary>
        public A4Type A4Type
        {
            get
            {
                // Always landscape, whatever the data.
                return A4Type.Horizontal;
            }
        }


        /// <summary>
        /// 新建空白处理
        /// </summary>
        public void AddNew()
        {
        }



    }//class
}//namespace
