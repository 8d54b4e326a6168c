/*
 * Drives a report query form for infection statistics. InitCombox sets the default date range and
 * fills four combo boxes with CheckBox items, and every checkbox click goes through SetCheckText.
 * SetCheckText keeps the selections consistent, then writes the chosen Tag values into the shared
 * v_model and a summary into the combo text. btn_Query_Click builds start and end dates, calls
 * v_model.GetData, and on success LoadReport binds v_model.RepStaticList and the combo texts to a
 * local RDLC report. btn_Excel_Click exports that report, so a successful query has to come first.
 */
using IMServiceModel;
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using Microsoft.Reporting.WinForms;
using SysPub;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using U=InfectionMonitor.UCControlLibrary.PubControls;
namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCRepSsxControl.xaml 的交互逻辑
    /// </summary>
    public partial class UCRepSsxControl : UserControl
    {
        /// <summary>
        /// Shared filter state: SetCheckText and btn_Query_Click fill it, GetData uses it, and
        /// LoadReport reads RepStaticList from it.
        /// </summary>
        VRepSsxzb v_model = new VRepSsxzb();
        public UCRepSsxControl()
        {
            InitializeComponent();
            // Has to run after InitializeComponent, because it fills the date controls and combo
            // boxes that the XAML creates.
            InitCombox();
        }
        private void InitCombox()
        {
            // The default range is taken from the service's clock, not the local one: the end is
            // the current time and the start is three months earlier.
            var curDate = ClientPub.ImService.GetDateTime(ClientPub.lic);
            var kssj = curDate.AddMonths(-3);
            this.StartDate.Init(kssj);
            this.EndDate.Init(curDate);

            //医院等级
            var cbList = new List<CheckBox>();
            // The "全部" item's Tag joins every other tag with commas, so ticking it alone gives the
            // same value string as ticking each item.
            cbList.Add(new CheckBox() { Content = "全部", Tag = "一级,二级,三级" });
            (cbList.Last()).Click += Yydj_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "一级", Tag = "一级" });
            (cbList.Last()).Click += Yydj_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "二级", Tag = "二级" });
            (cbList.Last()).Click += Yydj_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "三级", Tag = "三级" });
            (cbList.Last()).Click += Yydj_CheckBox_Click;
            cb_yydj.ItemsSource = cbList;

            //医院性质
            cbList = new List<CheckBox>();
            cbList.Add(new CheckBox() { Content = "全部", Tag = "民营,公立" });
            (cbList.Last()).Click += Yyxz_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "民营", Tag = "民营" });
            (cbList.Last()).Click += Yyxz_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "公立", Tag = "公立" });
            (cbList.Last()).Click += Yyxz_CheckBox_Click;
            cb_yyxz.ItemsSource = cbList;

            //医院方位
            cbList = new List<CheckBox>();
            cbList.Add(new CheckBox() { Content = "全部", Tag = "川东,川南,川西,川北" });
            (cbList.Last()).Click += Yyfw_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "川东", Tag = "川东" });
            (cbList.Last()).Click += Yyfw_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "川南", Tag = "川南" });
            (cbList.Last()).Click += Yyfw_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "川西", Tag = "川西" });
            (cbList.Last()).Click += Yyfw_CheckBox_Click;
            cbList.Add(new CheckBox() { Content = "川北", Tag = "川北" });
            (cbList.Last()).Click += Yyfw_CheckBox_Click;
            cb_yyfw.ItemsSource = cbList;

            //统计范围
            List<CheckBox> _tjfwList = new List<CheckBox>();
            // Only this HospitalID gets the "全部" entry and the city-wide entries below. Here "全部"
            // has an empty Tag, which SetCheckText strips from the value.
            if (ClientPub.curUserInfo.HospitalID == "5101050001")
            {
                _tjfwList.Add(new CheckBox() { Content = "全部", Tag = "" });
                (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
            }
            _tjfwList.Add(new CheckBox() { Content = "本院", Tag = "本院" });
            (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
                // "本市" and "本市区县" are added for every user. "本市区县" sends the value BSQX while
                // showing its Chinese label.
                _tjfwList.Add(new CheckBox() { Content = "本市", Tag = "本市" });
                (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
                _tjfwList.Add(new CheckBox() { Content = "本市区县", Tag = "BSQX" });
                (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
            if (ClientPub.curUserInfo.HospitalID == "5101050001")
            {
                _tjfwList.Add(new CheckBox() { Content = "全部市州", Tag = "ASZ" });
                (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
                _tjfwList.Add(new CheckBox() { Content = "全部医院", Tag = "AYY" });
                (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
                // Adds one entry per city in ClientPub._DicCityList: the label is the City name
                // and the value is its CityId.
                ClientPub._DicCityList.ForEach(n =>
                {
                    _tjfwList.Add(new CheckBox() { Content = n.City, Tag = n.CityId });
                    (_tjfwList.Last()).Click += Tjfw_CheckBox_Click;
                });
            }
            cb_tjfw.ItemsSource = _tjfwList;
        }

        /// <summary>
        /// Each handler passes its own combo and a key string. The key picks which v_model field
        /// and which combo text SetCheckText updates.
        /// </summary>
        private void Yydj_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            SetCheckText(cb_yydj, cb, "等级");
        }
        private void Yyxz_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            SetCheckText(cb_yyxz, cb, "性质");
        }
        private void Yyfw_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            SetCheckText(cb_yyfw, cb, "方位");
        }
        private void Tjfw_CheckBox_Click(object sender, RoutedEventArgs e)
        {
            var cb = sender as CheckBox;
            SetCheckText(cb_tjfw, cb, "范围");
        }
        /// <summary>
        /// Clears conflicting checks, collects the Tags of the checked items in list order, and
        /// stores them comma-joined in the model field chosen by lx.
        /// </summary>
        public void SetCheckText(ComboBox cb_box, CheckBox check, string lx)
        {
            string _checkValueStr = "";
            var _listAll = new List<CheckBox>();
            if (cb_box != null)
            {
                _listAll = cb_box.ItemsSource as List<CheckBox>;
            }
            // The 范围 combo allows only one choice. If 本院 is checked and 本市 is then clicked, two
            // boxes are checked, so every box except 本市 is cleared.
            if (lx == "范围")
            {
                var _listAll0 = _listAll.FindAll(n => n.IsChecked == true);
                if (_listAll0 != null && _listAll0.Count() > 1)
                {
                    if (check.IsChecked == true)
                    {
                        _listAll.FindAll(n => n != check).ForEach(m => { m.IsChecked = false; });
                    }
                }
            }
            // Ticking "全部" clears all the other boxes. Clicking any other box clears "全部" if it
            // was ticked, so "全部" is never combined with single items.
            if (check.Content.ToString() == "全部" && check.IsChecked == true)
            {
                _listAll.FindAll(n => n != check).ForEach(m => { m.IsChecked = false; });
            }
            else
            {
                var tmpbox = _listAll.Find(n => { return n.Content.ToString() == "全部" && n.IsChecked == true; });
                if (tmpbox != null)
                {
                    tmpbox.IsChecked = false;
                }
            }
                
            var _valueList = new List<string>();
            var _NameList = new List<string>();
            _listAll.ForEach(n => {
                if (n.IsChecked == true)
                {
                    _valueList.Add(n.Tag.ToString());
                    _NameList.Add(n.Content.ToString());
                }
            });
            // Drops empty tags. In the 范围 list, a ticked "全部" therefore gives Tjfw an empty
            // string.
            _valueList.RemoveAll(n => { return string.IsNullOrEmpty(n); });
            _checkValueStr = string.Join(",", _valueList.ToArray());
            var _checkContentStr = "";
            // For the other three combos the text equals the value string. Ticking 一级 and 三级 gives
            // "一级,三级" for both Yydj and cb_yydj.Text, and nothing ticked gives an empty text.
            if (!string.IsNullOrEmpty(_checkValueStr))
            {
                _checkContentStr = _checkValueStr;
            }
            // 范围 shows the labels instead, since its tags differ from them. Ticking 本市区县 stores
            // BSQX but displays 本市区县.
            if(lx == "范围")
            {
                _checkContentStr = string.Join(",", _NameList.ToArray());
            }
           
            switch (lx)
            {
                case "等级":
                    v_model.Yydj = _checkValueStr;
                    cb_yydj.Text = _checkContentStr;
                    break;
                case "性质":
                    v_model.Yyxz = _checkValueStr;
                    cb_yyxz.Text = _checkContentStr;
                    break;
                case "方位":
                    v_model.Yyfw = _checkValueStr;
                    cb_yyfw.Text = _checkContentStr;
                    break;
                case "范围":
                    v_model.Tjfw = _checkValueStr;
                    cb_tjfw.Text = _checkContentStr;
                    break;
                default:
                    break;
            }

        }
        private void btn_Query_Click(object sender, RoutedEventArgs e)
        {
            string _result = string.Empty;
            // The month is Jd*3-2, so Jd 1 gives month 1 and Jd 3 gives month 7, always on day 01.
            // The end date is built the same way, so it is also the first day of its starting
            // month.
            v_model.SDate = SysPub.WelvaraConvert.CDateTime($"{StartDate.Year}-{ SysPub.WelvaraConvert.CInt(StartDate.Jd, 1) * 3 - 2}-01",DateTime.Now);
            v_model.EDate = SysPub.WelvaraConvert.CDateTime($"{EndDate.Year}-{SysPub.WelvaraConvert.CInt(EndDate.Jd, 1) * 3 - 2}-01", DateTime.Now);
            v_model.Isxq = SysPub.WelvaraConvert.CBool(ShowDetail.IsChecked);
            // A result of "0" loads the report. Any other string is shown to the user as the error
            // text.
            _result = v_model.GetData();

            if (_result == "0")
            {
                LoadReport();
            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(_result, MessageBoxImage.Hand);
            }
        }



        /// <summary>
        /// 加载界面报表
        /// </summary>
        private void LoadReport()
        {
            //报表显示
            try
            {
                if (v_model != null)
                {
                    //本地报表
                    _reportViewer.LocalReport.ReportPath = "Report\\RepSsxzb.rdlc";
                    // "DataSet1" and the parameter names below must match the ones declared in
                    // Report\RepSsxzb.rdlc for binding to succeed.
                    ReportDataSource _ds = new ReportDataSource("DataSet1", v_model.RepStaticList);
                        ReportParameter User = new ReportParameter("Operator", ClientPub.curUserInfo.Name.ToString().Trim());
                        // The print time is taken from the service's clock again, not from the
                        // local machine.
                        ReportParameter PrintTime = new ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString("yyyy-MM-dd HH:mm:ss"));
                        ReportParameter sjName = new ReportParameter("Sj", $"时间：{StartDate.Year}年第{StartDate.Jd}季度到{EndDate.Year}年第{EndDate.Jd}季度");
                        // These labels read the combo texts that SetCheckText last wrote, so they
                        // show what was ticked when Query was clicked.
                        ReportParameter djName = new ReportParameter("Dj", $"等级：{cb_yydj.Text}");
                        ReportParameter xzName = new ReportParameter("Xz", $"性质：{cb_yyxz.Text}");
                        ReportParameter fwName = new ReportParameter("Fw", $"方位：{cb_yyfw.Text}");
                        ReportParameter fanwName = new ReportParameter("Fanw", $"范围：{cb_tjfw.Text}");
                        _reportViewer.LocalReport.SetParameters(new ReportParameter[] { User, PrintTime, sjName, djName, xzName, fwName, fanwName });
                        // Clearing before adding keeps an older query's data source from staying
                        // bound next to the new one.
                        _reportViewer.LocalReport.DataSources.Clear();
                        _reportViewer.LocalReport.DataSources.Add(_ds);
                        _reportViewer.RefreshReport();

                }
                else
                {
                    _reportViewer.LocalReport.DataSources.Clear();
                    _reportViewer.RefreshReport();
                }
            }
            catch (LocalProcessingException)
            {
                // LocalProcessingException is reported to the user as a missing report file.
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("本地报表文件Report\\RepSsxzb.rdlc丢失，请联系技术人员！", MessageBoxImage.Hand);


            }

        }
        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Excel_Click(object sender, RoutedEventArgs e)
        {
            // A data source exists only after LoadReport has run, so this check stands in for "has
            // the user queried yet".
            if (_reportViewer.LocalReport.DataSources != null && _reportViewer.LocalReport.DataSources.Count > 0)
            {
                // The rendering extensions are listed from a new local-mode ReportViewer, and the
                // one whose LocalizedName is "Excel" is chosen. If none matches, nothing happens.
                var exts = new ReportViewer() { ProcessingMode = ProcessingMode.Local }.LocalReport.ListRenderingExtensions();
                if (exts != null)
                {
                    RenderingExtension ext = exts.FirstOrDefault(p => p.LocalizedName == "Excel");
                    if (ext != null)
                    {
                        // DisplayName is the name the export dialog uses for the exported report.
                        _reportViewer.LocalReport.DisplayName = "医院感染质量指标统计";
                        _reportViewer.ExportDialog(ext);
                    }
                }
            }
            else
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("请先查询数据，再操作！", MessageBoxImage.Asterisk);
            }
        }
    }
}
