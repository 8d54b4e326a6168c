using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Media;
using System.Windows.Documents;
using System.Windows.Shapes;
using System.Windows.Media.Animation;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using SysPub;
using Microsoft.Reporting.WinForms;
using System.IO;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// 综合性病例监测表
    /// </summary>
    public partial class CaseMonitorControl : UserControl,IHandle
    {
        /// <summary>
        /// Rows for the selected year. GetList, Save and Sxsj replace the list, and SetReportParms
        /// binds whatever list is current as the report data.
        /// </summary>
        private List<CaseMonitor> Modellist;

        public event EventHandler myEvent;

        /// <summary>
        /// Created on the first report request and reused after that. Only its data sources and
        /// parameters are reset on each call.
        /// </summary>
        private LocalReport lrt = null;

        public CaseMonitorControl()
        {
            InitializeComponent();
            grdCaseMonitorList.CurrentCellChanged +=new EventHandler<EventArgs>(grdCaseMonitorList_CurrentCellChanged);
        }
        /// <summary>
        ///导出到EXCEL
        /// </summary>
        public void SaveToExcel(string year)
        {
            try
            {
                LocalReport lrt = SetReportParms(year);
                if (lrt != null)
                {
                    MyPrint.SaveToExcel(lrt);
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowMsg(ex.Message, MessageBoxImage.Error);
            }
        }

        public void Print(string year)
        {
            try
            {
                MyPrint.PrintRDLC(SetReportParms(year));
            }
            catch (Exception)
            {
            }
        }

        private LocalReport SetReportParms(string year)
        {
            try
            {
                if (lrt == null)
                {
                    lrt = new LocalReport();
                    lrt.ReportPath = System.IO.Path.Combine(Environment.CurrentDirectory, "Report\\RepZhxbljc.rdlc");
                }
                // The name "DataSet1" must match the dataset defined in the RDLC file, or the
                // report cannot bind its rows.
                ReportDataSource ds = new ReportDataSource("DataSet1", Modellist);
                // Because the report object is reused, the old source is cleared first so a second
                // source of the same name does not pile up.
                lrt.DataSources.Clear();
                lrt.DataSources.Add(ds);
                // Without hospital settings no parameters are set here, but the report is still
                // returned to the caller.
                if (ClientPub.Settings == null)
                {
                    MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error);
                }
                else
                {
                    ReportParameter p2 = new ReportParameter("hospitalName", ClientPub.Settings.HospitalName);
                    ReportParameter p1 = new ReportParameter("year", year);

                    ReportParameter p3 = new ReportParameter("Operator", ClientPub.curUserInfo.Name);
                    // The print time comes from the service, so it shows the service's clock, not
                    // the local one.
                    ReportParameter p4 = new ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                    lrt.SetParameters(new ReportParameter[] { p2, p1, p3, p4 });
                }
                return lrt;
            }
            catch (LocalProcessingException err)
            {
                MessageBoxEx.ShowMsg(err.InnerException.Message, MessageBoxImage.Error);
                MessageBoxEx.ShowMsg("本地报表文件Report\\RepZhxbljc.rdlc丢失，请联系技术人员！" + err.Message, MessageBoxImage.Error);
            }
            // Null means the report file could not be processed. SaveToExcel skips the export when
            // it gets null.
            return null;
        }
        /// <summary>
        /// 获取grid中纵向滚动条
        /// </summary>
        private ScrollViewer sv;
        /// <summary>
        /// Depth-first search of the visual tree for the grid's "DG_ScrollViewer". Once sv is found
        /// it is cached, and every later call returns at once.
        /// </summary>
        private void GetScrollViewer(DependencyObject obj)
        {
            if (sv != null)
                return;
            ScrollViewer scroll = obj as ScrollViewer;
            if (scroll != null)
            {
                if (scroll.Name.Equals("DG_ScrollViewer"))
                {
                    sv = scroll;
                    return;
                }
                else
                {
                    for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                    {
                        GetScrollViewer(VisualTreeHelper.GetChild(obj, i));
                    }
                }
            }
            else
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
                {
                    GetScrollViewer(VisualTreeHelper.GetChild(obj, i));
                }
            }
        }

        /// <summary>
        /// Totals are recomputed whenever the current cell moves. myEvent is raised with true as
        /// sender, so it needs a subscriber before the first cell change.
        /// </summary>
        void grdCaseMonitorList_CurrentCellChanged(object sender, EventArgs e)
        {
            StatisticsColumn();
            myEvent(true, e);
        }
        /// <summary>
        /// 控制器载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdCaseMonitorList_Loaded(object sender, RoutedEventArgs e)
        {
            StatisticsColumn();
        }

        private void grdCaseMonitorList_CellEditEnding(object sender, System.Windows.Controls.DataGridCellEditEndingEventArgs e)
        {
        }

        /// <summary>
        /// 初始化显示行数从1开始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdCaseMonitorList_LoadingRow(object sender, System.Windows.Controls.DataGridRowEventArgs e)
        {
            // GetIndex is zero-based, so adding 1 makes the first row read 1.
            e.Row.Header = e.Row.GetIndex() + 1;
        }
        /// <summary>
        /// 横向统计
        /// </summary>
        protected void StatisticsColumn()
        {
            // Slots: 0 discharges, 1 infected patients, 2 infection rate, 3–10 body-site counts in
            // column order, 11 infection cases, 12 case rate. Each is a sum over all rows, and
            // null cells count as 0.
            decimal[] han = new decimal[13];
            for (int j = 0; j < grdCaseMonitorList.Items.Count; j++) //行累加
            {
                han[0] = han[0] + ((grdCaseMonitorList.Items[j] as CaseMonitor).LeaveCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).LeaveCount));
                han[1] = han[1] + ((grdCaseMonitorList.Items[j] as CaseMonitor).InfectionCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).InfectionCount));
                han[2] = han[2] + ((grdCaseMonitorList.Items[j] as CaseMonitor).InfectionRate == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).InfectionRate));


                han[11] = han[11] + ((grdCaseMonitorList.Items[j] as CaseMonitor).CasesCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).CasesCount));
                han[12] = han[12] + ((grdCaseMonitorList.Items[j] as CaseMonitor).CasesInfectionRate == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).CasesInfectionRate));


                han[3] = han[3] + ((grdCaseMonitorList.Items[j] as CaseMonitor).URespireCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).URespireCount));

                han[4] = han[4] + ((grdCaseMonitorList.Items[j] as CaseMonitor).LRespireCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).LRespireCount));

                han[5] = han[5] + ((grdCaseMonitorList.Items[j] as CaseMonitor).UrinaryCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).UrinaryCount));

                han[6] = han[6] + ((grdCaseMonitorList.Items[j] as CaseMonitor).GutCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).GutCount));

                han[7] = han[7] + ((grdCaseMonitorList.Items[j] as CaseMonitor).SurgicalCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).SurgicalCount));

                han[8] = han[8] + ((grdCaseMonitorList.Items[j] as CaseMonitor).BloodCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).BloodCount));

                han[9] = han[9] + ((grdCaseMonitorList.Items[j] as CaseMonitor).SkinCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).SkinCount));

                han[10] = han[10] + ((grdCaseMonitorList.Items[j] as CaseMonitor).OtherCount == null ? 0 : WelvaraConvert.CInt((grdCaseMonitorList.Items[j] as CaseMonitor).OtherCount));
            }
            CYRS.Text = han[0].ToString();
            InfectionCountBox.Text = han[1].ToString();
            CasesCountBox.Text = han[11].ToString();
            // The yearly rates are worked out from the summed counts, not from the monthly rates.
            // With no discharges both show 0.00 and no division is made. Example: 3 infected out
            // of 1200 discharges gives 3 / 1200 * 100 = 0.25.
            if (han[0] != 0)
            {
                InfectionRateBox.Text = (han[1] / han[0] * 100).ToString("0.00");                
                CasesRateBox.Text = (han[11] / han[0] * 100).ToString("0.00");
            }
            else
            {
                InfectionRateBox.Text = "0.00";
                CasesRateBox.Text = "0.00";
            }
            UpperRespireBox.Text = han[3].ToString();
            LowerRespireBox.Text = han[4].ToString();
            UrinaryBox.Text = han[5].ToString();
            GutBox.Text = han[6].ToString();
            SurgicalBox.Text = han[7].ToString();
            BloodBox.Text = han[8].ToString();
            SkinBox.Text = han[9].ToString();
            OtherBox.Text = han[10].ToString();
        }
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="year">年份</param>
        public void GetList(string year)
        {
            lblMDate.Content = "时间：" + year + "年";
            // The service fills Modellist through out. Any reply other than "0" is error text that
            // is shown to the user, and the grid is not rebound.
            string str = ClientPub.ImService.GetCaseMonitorList(out Modellist, ClientPub.lic, year);
            if (str != "0")//非空
            {
                MessageBoxEx.ShowMsg(str, System.Windows.MessageBoxImage.Error);
                return;
            }
            grdCaseMonitorList.ItemsSource = Modellist;
            StatisticsColumn();
        }
        /// <summary>
        /// 删除本月
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public string DelGridRow(string year, CaseMonitor cmModel)
        {
            // These fields are cleared on the selected row before the service call, whatever the
            // call returns. MDate stays set, so the row still names its month.
            cmModel.BloodCount = null;
            cmModel.GutCount = null;
            cmModel.InfectionCount = null;
            cmModel.InfectionRate = null;
            cmModel.LeaveCount = null;
            cmModel.LRespireCount = null;
            cmModel.OtherCount = null;
            cmModel.RecordDate = null;
            cmModel.Remark = null;
            cmModel.SkinCount = null;
            cmModel.SurgicalCount = null;
            cmModel.URespireCount =  null;
            cmModel.UrinaryCount = null;
            cmModel.CasesCount = null;
            cmModel.CasesInfectionRate = null;
            cmModel.GutCount = null;
            // "0" means success. Only then are the grid rows for that month blanked and the totals
            // refreshed.
            if (ClientPub.ImService.DeleteCaseMonitor(ClientPub.lic, cmModel) == "0"){
                Sxsj(cmModel);
                return "数据清除成功！";
            }
            else
                return "清除数据失败！";
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="cmModel"></param>
        private void Sxsj(CaseMonitor cmModel)
        {
            // Rebuilds the list from the grid's rows. Every row whose MDate equals the cleared
            // month is blanked, then the grid is rebound so that the row and the totals show the
            // cleared state.
            Modellist = new List<CaseMonitor>();
            for (int j = 0; j < grdCaseMonitorList.Items.Count; j++)
            {
                CaseMonitor cm = grdCaseMonitorList.Items[j] as CaseMonitor;
                if (cm.MDate == cmModel.MDate)
                {
                    cm.BloodCount = null;
                    cm.GutCount = null;
                    cm.InfectionCount = null;
                    cm.InfectionRate = null;
                    cm.LeaveCount = null;
                    cm.LRespireCount = null;
                    cm.OtherCount = null;
                    cm.RecordDate = null;
                    cm.Remark = null;
                    cm.SkinCount = null;
                    cm.SurgicalCount = null;
                    cm.URespireCount = null;
                    cm.UrinaryCount = null;
                    cm.CasesCount = null;
                    cm.CasesInfectionRate = null;
                    cm.GutCount = null;
                }
                Modellist.Add(cm);
            }
            grdCaseMonitorList.ItemsSource = Modellist;
            StatisticsColumn();
        }
        /// <summary>
        /// 判断是否选中数据
        /// </summary>
        /// <param name="year"></param>
        public void IsDel(string year)
        {
            // Only the selected row is cleared. With no selection nothing is sent to the service.
            CaseMonitor cmModel = grdCaseMonitorList.SelectedItem as CaseMonitor;
            if (cmModel != null)
            {
                if (MessageBox.Show("清除之后无法恢复！确认清除？", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    MessageBoxEx.ShowMsg(this.DelGridRow(year, cmModel), System.Windows.MessageBoxImage.Information);
                }
            }
            else
            {
                MessageBoxEx.ShowMsg("您未选中任何数据....", System.Windows.MessageBoxImage.Information);
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        public string Save(string year)
        {
            grdCaseMonitorList.CurrentItem = null;
            Modellist = new List<CaseMonitor>();
            for (int j = 0; j < grdCaseMonitorList.Items.Count; j++)
            {
                Modellist.Add(grdCaseMonitorList.Items[j] as CaseMonitor);
            }
            // Every row of the year is sent. On "0" the rows are reloaded from the service, so the
            // grid shows what was stored. Any other reply is passed back as the message.
            string ret = ClientPub.ImService.SaveCaseMonitor(Modellist, ClientPub.lic, year);
            if (ret == "0")
            {
                GetList(year);
                return "保存成功！";
            }
            else
                return ret;

        }

        public A4Type A4Type
        {
            // This report is laid out as landscape A4.
            get { return A4Type.Horizontal; }
        }

        public void AddNew()
        {
        }
    }
}
