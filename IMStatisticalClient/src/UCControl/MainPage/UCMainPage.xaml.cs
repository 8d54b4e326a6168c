/*
 * Builds a start-page dashboard of infection rates for the current year. On load, Bind fetches
 * rate rows into ModelList, using a department query or a province-wide summed query depending on
 * the user's visible areas. InitChart then turns those rows into chart points in GrqsList. It
 * feeds all points to one local report and the current month's points to another, and lists the
 * ten areas with the highest current-month rate. InitChart must run after Bind because it reads
 * the ModelList that Bind fills.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using SysPub;
using Microsoft.Reporting.WinForms;
using IMSsjcClient;
using InfectionMonitor.UCControlLibrary;
using IMServiceModel;
using System.Windows.Markup;
using System.Linq.Expressions;
using IMServiceModel.IMService;
using IMStatisticalClient.UCControl.UCPub;

namespace IMStatisticalClient.UCControl.MainPage
{
    /// <summary>
    /// UCMainPage.xaml 的交互逻辑
    /// </summary>
    public partial class UCMainPage : UserControl
    {
        /// <summary>
        /// Assigned through the out parameter of one of Bind's service calls; InitChart treats null
        /// as having no rows.
        /// </summary>
        List<HospitalInfectionRateStatistical> ModelList;

        /// <summary>
        /// Cleared at the start of every InitChart call, so running it again does not stack
        /// duplicate points.
        /// </summary>
        public List<StatisticalCharts> GrqsList = new List<StatisticalCharts>();

        public UCMainPage()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UCMainPage_Loaded);
        }

        void UCMainPage_Loaded(object sender, RoutedEventArgs e)
        {
            Bind();
            InitChart();
        }

        public void InitChart()
        {
            GrqsList.Clear();
            if (ModelList != null)
            {
                for (int i = 0; i < ModelList.Count; i++)
                {
                    // Only a row whose trimmed Area is exactly 四川基数 is dropped. An Area of 全省基数
                    // contains 基数 but fails the equality test, so the second test passes and the
                    // row is kept.
                    if (!ModelList[i].Area.Contains("基数") || !(ModelList[i].Area.Trim() == "四川基数"))
                    {
                        GrqsList.Add(new StatisticalCharts()
                        {
                            ChartsName1 = ModelList[i].Area,
                            ChartsTitle = "总感染率统计图",
                            ChartsXTip = "日期",
                            ChartsYTip = "感染率[例次]%",
                            ChartsValue = ModelList[i].InfectionRate,
                            MDate = Convert.ToDateTime(Convert.ToDateTime(ModelList[i].CDate).ToString("yyyy-MM")),
                            InfectionCount = WelvaraConvert.CInt(ModelList[i].InfectionCount,0),
                            OutCount=WelvaraConvert.CInt(ModelList[i].OutCount,0)
                        });
                    }
                }
            }
            this._reportViewer1.LocalReport.ReportPath = @"Report\RepZGY1.rdlc";
            ReportDataSource _reportDataSource = new ReportDataSource();
            _reportDataSource.Name = "DataSet1";
            _reportDataSource.Value = GrqsList;
            this._reportViewer1.LocalReport.DataSources.Clear();
            this._reportViewer1.LocalReport.DataSources.Add(_reportDataSource);
            this._reportViewer1.RefreshReport();
            // The current month comes from the service's clock rather than the client machine's.
            DateTime curMonth = ClientPub.ImService.GetDateTime(ClientPub.lic);
            IQueryable<StatisticalCharts> _query = GrqsList.AsQueryable().Where(r => WelvaraConvert.CDateTime(r.MDate, DateTime.MinValue).ToString("yyyyMM") == curMonth.ToString("yyyyMM"));
            List<StatisticalCharts> _monthList = new List<StatisticalCharts>();
            foreach (StatisticalCharts info in _query)
            {
                // Only the date and counts are copied, so the monthly report receives no area or
                // rate.
                _monthList.Add(new StatisticalCharts()
                {
                    MDate=info.MDate,
                    InfectionCount=info.InfectionCount,
                    OutCount=info.OutCount
                });
            }
            this._reportViewer.LocalReport.ReportPath = @"Report\RepZGY.rdlc";
            ReportDataSource _reportDataSource1 = new ReportDataSource();
            _reportDataSource1.Name = "DataSet1";
            _reportDataSource1.Value = _monthList;
            this._reportViewer.LocalReport.DataSources.Clear();
            this._reportViewer.LocalReport.DataSources.Add(_reportDataSource1);
            this._reportViewer.RefreshReport();
            // Current-month points are grouped by area and their rates summed. Names containing 基数
            // are removed, and the ten largest sums are kept in descending order. Three areas
            // summing to 5, 2 and 8 are listed as 8, 5, 2.
            var _query1 = GrqsList.AsQueryable().Where(res => WelvaraConvert.CDateTime(res.MDate, DateTime.MinValue).ToString("yyyyMM") == curMonth.ToString("yyyyMM")).GroupBy(res => res.ChartsName1).Select(t => new
            {
                ChartsValue = t.Sum(n => n.ChartsValue),
                ChartsName = t.Key
            }).Where(r => r.ChartsName.Contains("基数") == false).OrderByDescending(r => r.ChartsValue).Take(10);

            // The query is lazy, so it is evaluated only when the list enumerates it.
            this.lst1.ItemsSource = _query1;
        }

        private void Border_MouseLeftButtonDown_1(object sender, MouseButtonEventArgs e)
        {
        }



        #region 绑定方法


        private void Bind()
        {
            UserInfoEx _userInfoEx = new UserInfoEx();
            string res1 = ClientPub.ImService.GetUserInfoEx(out _userInfoEx, ClientPub.lic);
            if (res1 != "0")
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(res1, MessageBoxImage.Hand);
                // Returning here leaves ModelList unchanged, and InitChart still runs afterwards
                // on the Loaded path.
                return;
            }
            // A blank SeeAreas, or one that is a lone comma, selects the department query for the
            // current year. Any other value uses the province-wide summary below.
            if (string.IsNullOrEmpty(_userInfoEx.SeeAreas.Trim()) || _userInfoEx.SeeAreas.Trim() == ",")
            {
                string res = ClientPub.ImService.GetDeptInfectionRate(out ModelList, ClientPub.lic, ClientPub.ImService.GetDateTime(ClientPub.lic).Year.ToString());
                if (res != "0")
                {
                    IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(res, MessageBoxImage.Hand);
                    return;
                }
            }
            else
            {
                HospitalStatisticalParamatters _parms = new HospitalStatisticalParamatters();
                DateTime now = ClientPub.ImService.GetDateTime(ClientPub.lic);
                _parms.StartDate = new DateTime(now.Year, 1, 1);
                // Twelve months after January 1 is January 1 of the next year, so the range covers
                // the whole current year.
                _parms.EndDate = _parms.StartDate.AddMonths(12);
                _parms.IsSum = true;
                _parms.TJLevel = SysPub.Enums.StatisticalLevel.Province;
                List<string> _areaList = new List<string>();
                _areaList.Add(ClientPub.ProvinceId);
                _parms.SelectParmsArea = _areaList;
                string res = ClientPub.ImService.GetHospitalInfectionRateStatisticalList(out ModelList, _parms, ClientPub.lic);
                if (res != "0")
                {
                    IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(res, MessageBoxImage.Hand);
                }
            }
        }
        #endregion

    }
}
