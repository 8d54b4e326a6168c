/*
 * Edits one year of HygieneMonitor rows in a grid. GetList loads Modellist from the service and
 * binds it, so later edits change those row objects directly. Whenever the current cell changes,
 * every row's eight pass rates are recomputed and the host is notified through myEvent. Save
 * commits the pending edit, recomputes, sends the whole list and reloads it. IsDel clears the
 * selected row after confirmation, and Print and SaveExcel share one LocalReport filled by
 * SetReportParms. GetList must run before the other methods have rows to act on.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary.PubControls;
using Microsoft.Reporting.WinForms;
using SysPub;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// 卫生学监测录入：一年十二个月，每月八类采样的采样数、合格数与合格率
    /// </summary>
    public partial class HygieneMonitorPanel : UserControl, IHandle
    {
        /// <summary>
        /// The grid's ItemsSource and the list Save sends are the same reference, so they stay in
        /// step until the next GetList.
        /// </summary>
        private List<HygieneMonitor> Modellist;

        /// <summary>
        /// Raised with the boxed value true as sender, not with this panel.
        /// </summary>
        public event EventHandler myEvent;

        private LocalReport lrt = null;

        public HygieneMonitorPanel()
        {
            InitializeComponent();
            // The DataGrid raises CurrentCellChanged when the user moves to another cell, so rates
            // refresh each time the user moves on from a cell.
            grdHygieneMonitorList.CurrentCellChanged += new EventHandler<EventArgs>(grdHygieneMonitorList_CurrentCellChanged);
        }

        /// <summary>
        /// Rates follow the counts (passes × 100 / samples, as in Model/SHygieneMonitor); the host
        /// is told that the rows changed.
        /// </summary>
        void grdHygieneMonitorList_CurrentCellChanged(object sender, EventArgs e)
        {
            CalcRate();
            if (myEvent != null)
            {
                myEvent(true, e);
            }
        }

        private void CalcRate()
        {
            // Before the first GetList there are no rows to compute.
            if (Modellist == null)
            {
                return;
            }
            foreach (HygieneMonitor m in Modellist)
            {
                // Each of the eight sample kinds is handled the same way: for example, 18 passed
                // out of 20 sampled gives 1800 / 20 = 90.
                m.WPassRate = WelvaraCalc.Division(m.WPassCount * 100, m.WSamplesCount, 2);
                m.KPassRate = WelvaraCalc.Division(m.KPassCount * 100, m.KSamplesCount, 2);
                m.SPassRate = WelvaraCalc.Division(m.SPassCount * 100, m.SSamplesCount, 2);
                m.YPassRate = WelvaraCalc.Division(m.YPassCount * 100, m.YSamplesCount, 2);
                m.JPassRate = WelvaraCalc.Division(m.JPassCount * 100, m.JSamplesCount, 2);
                m.PPassRate = WelvaraCalc.Division(m.PPassCount * 100, m.PSamplesCount, 2);
                m.NPassRate = WelvaraCalc.Division(m.NPassCount * 100, m.NSamplesCount, 2);
                m.XPassRate = WelvaraCalc.Division(m.XPassCount * 100, m.XSamplesCount, 2);
            }
        }

        /// <summary>
        /// 列表
        /// </summary>
        public void GetList(string year)
        {
            lblMDate.Content = "时间：" + year + "年";
            // The service answers "0" on success; any other string is shown as the error text and
            // the grid is not rebound.
            string str = ClientPub.ImService.GetHygieneMonitorList(out Modellist, ClientPub.lic, year);
            if (str != "0")
            {
                MessageBoxEx.ShowMsg(str, MessageBoxImage.Error);
                return;
            }
            grdHygieneMonitorList.ItemsSource = Modellist;
        }

        /// <summary>
        /// 保存全年数据，成功后重新读取
        /// </summary>
        public string Save(string year)
        {
            // CommitEdit writes a cell that is still being edited into its row. Without it, the
            // last value typed would not be sent. CalcRate then makes the rates match the counts,
            // even if the user never left the last cell.
            grdHygieneMonitorList.CommitEdit();
            CalcRate();
            // The whole year is sent in one call, and on "0" the list is reloaded so the grid
            // shows what the server stored. Any other reply is returned for the caller to display.
            string ret = ClientPub.ImService.SaveHygieneMonitor(Modellist, ClientPub.lic, year);
            if (ret == "0")
            {
                GetList(year);
                return "保存成功！";
            }
            return ret;
        }

        /// <summary>
        /// 清除选中月份的数据
        /// </summary>
        public void IsDel(string year)
        {
            // Each row holds one month, so only the selected month is cleared.
            HygieneMonitor model = grdHygieneMonitorList.SelectedItem as HygieneMonitor;
            if (model == null)
            {
                MessageBoxEx.ShowMsg("您未选中任何数据....", MessageBoxImage.Information);
                return;
            }
            if (MessageBox.Show("清除之后无法恢复！确认清除？", "", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // The row object itself is sent. On "0" the year is reloaded before the success
                // message appears.
                if (ClientPub.ImService.DelHygieneMonitorList(ClientPub.lic, model) == "0")
                {
                    GetList(year);
                    MessageBoxEx.ShowMsg("数据清除成功！", MessageBoxImage.Information);
                }
                else
                {
                    MessageBoxEx.ShowMsg("清除数据失败！", MessageBoxImage.Information);
                }
            }
        }

        public void Print(string year)
        {
            LocalReport report = SetReportParms(year);
            if (report != null)
            {
                MyPrint.PrintRDLC(report);
            }
        }

        public void SaveExcel(string year)
        {
            LocalReport report = SetReportParms(year);
            if (report != null)
            {
                MyPrint.SaveToExcel(report);
            }
        }

        private LocalReport SetReportParms(string year)
        {
            if (ClientPub.Settings == null)
            {
                MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error);
                return null;
            }
            try
            {
                // The report object is built once per panel and reused. Clearing its data sources
                // first keeps repeated prints from piling up sources.
                if (lrt == null)
                {
                    lrt = new LocalReport();
                    lrt.ReportPath = "Report\\RepHygieneMonitor.rdlc";
                }
                lrt.DataSources.Clear();
                // "DataSet1" has to match the dataset name used inside the .rdlc file, or the
                // report finds no rows.
                lrt.DataSources.Add(new ReportDataSource("DataSet1", Modellist));
                ReportParameter p1 = new ReportParameter("hospitalName", ClientPub.Settings.HospitalName);
                ReportParameter p2 = new ReportParameter("year", year);
                ReportParameter p3 = new ReportParameter("Operator", ClientPub.curUserInfo.Name);
                // The print time comes from the server clock, not the local one.
                ReportParameter p4 = new ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                lrt.SetParameters(new ReportParameter[] { p1, p2, p3, p4 });
                return lrt;
            }
            catch (LocalProcessingException)
            {
                MessageBoxEx.ShowMsg("本地报表文件Report\\RepHygieneMonitor.rdlc丢失，请联系技术人员！", MessageBoxImage.Error);
            }
            return null;
        }

        public A4Type A4Type
        {
            // This panel always prints in landscape.
            get { return A4Type.Horizontal; }
        }

        public void AddNew()
        {
        }
    }
}
