/*
 * Lets a user view, enter and print one hospital's quarterly infection-control indicator data,
 * with every editable field bound to a single VSsxYygrzlzb view model that is also the
 * DataContext. On load the view model fetches the current user's hospital's list of reported
 * quarters, which fills the grid. Selecting a grid row loads that quarter's detail into the same
 * view model, records the row's code, year and quarter on it, and then updates the read-only look.
 * Focusing or clicking any of the thirteen indicator panels shows that indicator's definition text
 * and formula image. Saving, printing and XML import all act on that one shared view model.
 */
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using Microsoft.Reporting.WinForms;
using Microsoft.Win32;
using SysPub;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Xml;
using System.Xml.Serialization;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// IndicatorPanel.xaml 的交互逻辑
    /// </summary>
    public partial class IndicatorPanel : UserControl
    {
        /// <summary>
        /// Report built on the first print and reused by later prints, so its path is set only
        /// once.
        /// </summary>
        LocalReport lrt;
        /// <summary>
        /// Shared view model behind every binding: loading, saving, printing and import all read or
        /// write this one instance.
        /// </summary>
        private VSsxYygrzlzb vSsxYygrzlzb = new VSsxYygrzlzb();


        /// <summary>
        /// Year-and-quarter label of the last selected row, such as "2020年3季度"; sent as the
        /// report's "Bt" parameter, and empty if no row has been selected yet.
        /// </summary>
        string Bt = string.Empty;


        /// <summary>
        /// Explanation texts for the indicator panels: ExplainN is shown when panel N is focused or
        /// clicked.
        /// </summary>
        string Explain1 = "定义：\r\n医院感染（例次）发病率是指住院患者中新发生医院感染的人数（例次数）占" +
                "的比例。\r\n医院感染新发病例是指观察期间发生的医院感染病例，即观察开始时没有发生" +
                "医院感染，观察开始后直至结束时发生的医院感染病例，包括观察开始时已发生医院感染，" +
                "在观察期间又发生新的医院感染的病例。\r\n要求：\r\n如未做季度监测，可上报某个月份监测" +
                "的数据，并注明。";
        string Explain2 = "定义：\r\n确定时段或时点住院患者中处于医院感染状态的患者人数（例次数）占同期住院" +
                    "患者人数的比例。\r\n计算方法：\r\n以调查人当天凌晨0点住院患者总数为分母，该患者总" +
                    "数中处于医院感染状态的人数（医院感染例次数）为分子。\r\n要求：\r\n此处为季度监测数据" +
                    "。如未做季度监测，可上报某一时点（某天）医院感染现患率监测数据，并注明。";
        string Explain3 = "定义：\r\n应当报告而未报告的医院感染患者人数占同期应报告医院感染患者人数的比例。";
        string Explain4 = "定义：\r\n多重耐药菌医院感染（例次）发生率是指特定多重耐药菌医院感染患者人数（例" +
                    "次数）与同期住院患者人数的比例。\r\n要求：\r\n7种重点多重耐药菌应分别统计。\r\n应排除" +
                    "社区感染、定植、重复、污染的病原体。\r\n上报多重耐药菌种类：五类7种：\r\n耐碳青霉" +
                    "烯类肠杆菌科细菌（CRE）：\r\n耐碳青霉烯类的大肠埃希菌和耐碳青霉烯类的肺炎克雷伯菌" +
                    "；\r\n耐甲氧西林金黄色葡萄球菌（MRSA）；\r\n耐万古霉素肠球菌（VRE）：\r\n耐万古霉素的粪肠球菌和" +
                    "耐万古霉素的屎肠球菌；\r\n耐碳青霉烯鲍曼不动杆菌（CRABA）；\r\n耐碳青霉烯铜绿假单胞菌" +
                    "（CRPAE）。\r\n另外，常见的多重耐药菌还有：\r\n耐三、四代头孢菌素的大肠埃希菌、" +
                    "耐三、四代头孢菌素的肺炎克雷伯菌，因2015版未列入，暂不上报，但对每一例多重耐药菌" +
                    "感染的患者均应密切监测和严格落实相应的预防与控制措施。 ";
        string Explain5 = "定义：\r\n特定多重耐药菌检出例次数占同期该多重耐药菌对应的病原体检出例次数的比例。\r\n要" +
                    "求：\r\n7种重点多重耐药菌应分别统计。\r\n本指标指病原体检出数，应计算医院感染、社区" +
                    "感染、定植、重复的病原体，排除污染的病原体。\r\n另外，常见的多重耐药菌还有：\r\n耐三" +
                    "、四代头孢菌素的大肠埃希菌、耐三、四代头孢菌素的肺炎克雷伯菌，因2015版未列入，暂不" +
                    "上报，但各医院应密切关注每一例多重耐药菌的检出。";
        string Explain6 = "定义：\r\n受调查的医务人员实际采取手卫生措施次数占同期调查中手卫生机会总数的比例。\r\n要求" +
                "：\r\n上报全院季度受调查或实际监测的手卫生时机和采取手卫生措施的次数";
        string Explain7 = "定义：\r\n住院患者中使用抗菌药物（全身给药）人数占同期住院患者人数的比例。\r\n全身给药的途径" +
                    "包括：\r\n口服、肌肉注射、静脉注射、静脉滴注。";
        string Explain8 = "定义：\r\n住院患者中治疗性使用抗菌药物前病原学检验标本送检患者人数占同期治疗性使用抗菌药物的住" +
                    "院患者人数的比例。\r\n要求：\r\n指向特定病原体与非指向特定病原学检验指标分别统计。\r\n" +
                    "指向特定病原体的病原学检验项目包括：\r\n细菌培养、真菌培养等，不指向特定病原体的病原" +
                    "学检验项目包括：\r\n降钙素原、白介素-6等。\r\n住院患者中治疗性使用抗菌药物的病例。";
        string Explain9 = "定义：\r\nⅠ类切口手术预防使用抗菌药物的手术例次数占同期I类切口手术例次数的比例。" +
                    "\r\n手术预防使用抗菌药物是指围手术期内用药目的为预防的抗菌药物全身使用。";
        string Explain10 = "Ⅰ类切口手术部位感染是指发生在Ⅰ类（清洁）切口，即手术未进入炎症区，未进入呼吸、消化" +
                "和泌尿生殖道，以及闭合性创伤手术符合上述条件的手术切口的感染，包括无植入物手术后30天内、" +
                "有植入物手术后1年内发生的手术部位感染。\r\nⅠ类切口手术部位感染率是指Ⅰ类切口手术发生手术" +
                "部位感染的例次数占同期I类切口手术例次数的比例。";
        string Explain11 = "定义：\r\n使用中央血管导管住院患者中新发生中央血管导管相关血流感染的发病频率。" +
                    "\r\n单位：\r\n例/千导管日。\r\n要求：\r\n上报重点科室(ICU)的监测数据";
        string Explain12 = "定义：\r\n使用呼吸机住院患者中新发生呼吸机相关肺炎的发病频率。\r\n单位：\r\n例/千机械通" +
                    "气日。\r\n要求：\r\n上报重点科室(ICU)的监测数据";
        string Explain13 = "定义：\r\n使用导尿管住院患者中新发生导尿管相关尿路感染的发病频率。\r\n单位：\r\n例/千导" +
                    "尿管日。\r\n要求：\r\n上报重点科室(ICU)的监测数据";

        public IndicatorPanel()
        {
            InitializeComponent();
            // The DataContext must be this same instance, because the handlers below read and
            // write vSsxYygrzlzb directly and expect the bindings to see the changes.
            this.DataContext = this.vSsxYygrzlzb;
            this.Loaded += new RoutedEventHandler(IndicatorPanel_Loaded);
        }

        private void IndicatorPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // GetData reports success as the string "0"; any other result skips filling the grid,
            // but the explanation pane is still reset.
            if (this.vSsxYygrzlzb.GetData(ClientPub.curUserInfo.HospitalID) == "0")
            {
                if (this.vSsxYygrzlzb.YyList != null)
                {
                    // Reverses the order of the list as GetData delivered it before it is shown.
                    this.vSsxYygrzlzb.YyList.Reverse();
                    this.vSsxYygrzlzb.YyList.ForEach(delegate (VSsxzbYyLbData n)
                    {
                        // Builds the display label from the two fields, e.g. Year "2020" and IsSbn
                        // "3" give "2020年3季度"; the grid shows this label and it later becomes the
                        // report title.
                        n.Years = n.Year + "年" + n.IsSbn + "季度";
                        this.datagrid.SelectedIndex = 0;
                    });
                    // The input area stays in its XAML default visibility until at least one
                    // quarter exists.
                    if (this.vSsxYygrzlzb.YyList.Count > 0)
                    {
                        this.dysrcoll.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                // Clearing ItemsSource first makes the grid rebind even when it gets the same list
                // instance again.
                this.datagrid.ItemsSource = null;
                this.datagrid.ItemsSource = this.vSsxYygrzlzb.YyList;
            }
            RightExplain();
        }
        public void RightExplain()
        {
            // Hides the formula area and shows placeholder text until an indicator panel is
            // chosen.
            this.Js.Visibility = System.Windows.Visibility.Hidden;
            this.Explain.Text = "选中指标后此处展示该指标说明和计算公式！";
        }
        public void WhetherEdit()
        {
            // Only the IsXS element's visibility and the background of these four text boxes
            // change here; IsReadOnly is read after each quarter loads, so it reflects that load.
            if (vSsxYygrzlzb.IsReadOnly)
            {
                this.IsXS.Visibility = System.Windows.Visibility.Visible;
                this.QdsdGrhzrs.Background = System.Windows.Media.Brushes.LightGray;
                this.QdsdGrhzLcs.Background = System.Windows.Media.Brushes.LightGray;
                this.QdsdZyHzrs.Background = System.Windows.Media.Brushes.LightGray;
                this.QdsdJcsj.Background = System.Windows.Media.Brushes.LightGray;
            }
            else
            {
                this.IsXS.Visibility = System.Windows.Visibility.Hidden;
                this.QdsdGrhzrs.Background = System.Windows.Media.Brushes.White;
                this.QdsdGrhzLcs.Background = System.Windows.Media.Brushes.White;
                this.QdsdZyHzrs.Background = System.Windows.Media.Brushes.White;
                this.QdsdJcsj.Background = System.Windows.Media.Brushes.White;
            }


        }
        #region "季度信息"

        //选择年份
        private void datagrid_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Handles selection only while the grid holds a non-empty list. When ItemsSource is
            // set to null, the cast yields null and the event is ignored.
            List<VSsxzbYyLbData> _dataBind = this.datagrid.ItemsSource as List<VSsxzbYyLbData>;
            if (_dataBind != null && _dataBind.Count > 0)
            {
                VSsxzbYyLbData Model = this.datagrid.SelectedItem as VSsxzbYyLbData;
                if (Model != null)
                {
                    Bt = Model.Years;
                    this.Nf.Text = Model.Years;
                    // CInt falls back to 0 when Year or IsSbn is not a valid number, so the detail
                    // request then asks for year or quarter 0.
                    var year = WelvaraConvert.CInt(Model.Year, 0);
                    var quarter = WelvaraConvert.CInt(Model.IsSbn, 0);
                    // Loads the quarter's indicator values into the bound view model; a result of
                    // "0" means success.
                    var resMsg = vSsxYygrzlzb.GetZbMxData(Model.YyCode, year, quarter);
                    // The selected row's code, year and quarter are stored on the view model after
                    // the load, so a later Save acts on this row even if the load reported an
                    // error.
                    vSsxYygrzlzb.YyCode = Model.YyCode.ToString();
                    vSsxYygrzlzb.Year = Model.Year;
                    vSsxYygrzlzb.IsSbn = Model.IsSbn;
                    if (resMsg != "0")
                    {
                        MessageBoxEx.ShowMsg(resMsg, MessageBoxImage.Error);
                    }
                    // Selecting a new quarter clears any indicator explanation shown for the
                    // previous one, then updates the editable look for the newly loaded data.
                    RightExplain();
                    WhetherEdit();
                }
                else
                {
                    MessageBoxEx.ShowMsg("没有获取到选中列的内容!", MessageBoxImage.Error);
                }
            }


        }


        #endregion

        #region"右侧说明事件"

        private void stackpand1_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain1;
            // Formula images are relative pack URIs under /Image, so each file must be part of the
            // application's resources under that path.
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_01.png", UriKind.Relative));

        }

        private void stackpand2_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain2;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_02.png", UriKind.Relative));

        }

        private void stackpand3_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain3;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_03.png", UriKind.Relative));

        }

        private void stackpand4_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain4;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_04.png", UriKind.Relative));

        }

        private void stackpand5_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain5;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_05.png", UriKind.Relative));

        }

        private void stackpand6_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain6;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_06.png", UriKind.Relative));

        }

        private void stackpand7_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain7;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_07.png", UriKind.Relative));

        }

        private void stackpand8_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain8;
            // Panel 8 shows image Jsgs_09 and panel 9 shows Jsgs_08, so image numbers do not
            // follow handler numbers here; check both when renumbering.
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_09.png", UriKind.Relative));

        }

        private void stackpand9_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain9;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_08.png", UriKind.Relative));

        }

        private void stackpand10_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain10;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_10.png", UriKind.Relative));

        }

        private void stackpand11_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain11;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_11.png", UriKind.Relative));

        }

        private void stackpand12_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain12;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_12.png", UriKind.Relative));

        }

        private void stackpand13_GotFocus(object sender, RoutedEventArgs e)
        {
            this.Js.Visibility = System.Windows.Visibility.Visible;
            this.Explain.Text = this.Explain13;
            this.Jsgs.Source = new BitmapImage(new Uri(@"/Image/Jsgs_13.png", UriKind.Relative));

        }
        private void statckpan1_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Mouse clicks reuse the focus handler, so a panel's explanation appears even when
            // clicking it gives nothing keyboard focus. Passing null is fine because the GotFocus
            // handlers never read their event args.
            stackpand1_GotFocus(sender, null);
        }
        private void statckpan2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand2_GotFocus(sender, null);
        }
        private void statckpan3_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand3_GotFocus(sender, null);
        }
        private void statckpan4_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand4_GotFocus(sender, null);
        }
        private void statckpan5_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand5_GotFocus(sender, null);
        }
        private void statckpan6_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand6_GotFocus(sender, null);
        }
        private void statckpan7_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand7_GotFocus(sender, null);
        }
        private void statckpan8_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand8_GotFocus(sender, null);
        }
        private void statckpan9_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand9_GotFocus(sender, null);
        }
        private void statckpan10_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand10_GotFocus(sender, null);
        }
        private void statckpan11_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand11_GotFocus(sender, null);
        }
        private void statckpan12_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand12_GotFocus(sender, null);
        }
        private void statckpan13_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            stackpand13_GotFocus(sender, null);
        }
        #endregion

        #region"按钮操作"
        private void Save_Click(object sender, RoutedEventArgs e)
        {
            string ss = string.Empty;
            // The view model returns "0" on success, or otherwise an error text that is shown to
            // the user as is.
            ss = vSsxYygrzlzb.Save();
            if (ss == "0")
            {
                MessageBoxEx.ShowMsg("保存成功!", MessageBoxImage.None);
            }
            else
            {
                MessageBoxEx.ShowMsg(ss, MessageBoxImage.Error);
            }
        }
        #endregion

        #region "数据校验"
        private void XfsDngGrLcs_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            // Marking the input as handled drops the typed text, so only input made up entirely of
            // digits reaches the box.
            if (!IsNumberic(e.Text)) { e.Handled = true; return; }
            e.Handled = false;
        }
        /// <summary>
        /// Returns false for null or empty input. char.IsDigit accepts every Unicode decimal digit,
        /// so full-width digits pass as well as ASCII 0-9.
        /// </summary>
        public static bool IsNumberic(string str)
        {
            if (String.IsNullOrEmpty(str)) return false;
            foreach (char c in str)
                if (!char.IsDigit(c)) return false;
            return true;
        }
        #endregion

        #region"报表"

        /// <summary>
        /// 打印预览服务数据
        /// </summary>
        private void Print_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any exception while building or printing the report is caught and discarded
                // here, so the user sees only the messages that SetReportParms itself shows.
                MyPrint.PrintRDLC(this.SetReportParms());
            }
            catch (System.Exception)
            {

            }
        }
        /// <summary>
        /// 设置报表参数
        /// </summary>
        /// <returns>打印预览服务数据</returns>
        private LocalReport SetReportParms()
        {
            try
            {
                if (this.lrt == null)
                {
                    this.lrt = new LocalReport();
                    // The path is built from the process's current working directory rather than
                    // the executable's folder, so the .rdlc is found only if that directory holds
                    // the Report folder.
                    lrt.ReportPath = System.IO.Path.Combine(System.Environment.CurrentDirectory, "Report\\RepSsxYygrzlzb.rdlc");

                }
                var rds = new ReportDataSource();
                // "DataSet1" must match the dataset name declared inside RepSsxYygrzlzb.rdlc. The
                // report receives the view model as its only row.
                rds.Name = "DataSet1";
                rds.Value = new List<VSsxYygrzlzb>() { this.vSsxYygrzlzb };
                #region 设置参数

                // Without hospital settings the message is shown, but the parameters are skipped
                // and the report is still refreshed and returned.
                if (ClientPub.Settings == null)
                {
                    MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MessageBoxImage.Error);
                }
                else
                {
                    ReportParameter parameter1 = new ReportParameter("Bt", Bt.Trim());
                    ReportParameter parameter4 = new ReportParameter("Operator", "制表人:" + ClientPub.curUserInfo.Name.ToString().Trim());
                    // The print time comes from a server call, not the local clock. A failure
                    // there is not a LocalProcessingException, so it reaches Print_Click's catch.
                    ReportParameter parameter5 = new ReportParameter("PrintTime", ClientPub.ImService.GetDateTime(ClientPub.lic).ToString());
                    //报表参数

                    this.lrt.SetParameters(new ReportParameter[] { parameter1, parameter4, parameter5 });
                }
                #endregion
                // The cached report keeps its data sources between prints, so clearing them first
                // stops a second "DataSet1" from being added on a repeat print.
                this.lrt.DataSources.Clear();
                this.lrt.DataSources.Add(rds);
                this.lrt.Refresh();
                return this.lrt;
            }
            catch (LocalProcessingException ex)
            {
                // A LocalProcessingException shows two messages, the inner error and then a
                // missing-file notice, and the method then returns null.
                MessageBoxEx.ShowMsg(ex.InnerException.Message, MessageBoxImage.Error);
                MessageBoxEx.ShowMsg("本地报表文件Report\\RepSsxYygrzlzb.rdlc丢失，请联系技术人员！" + ex.Message, MessageBoxImage.Error);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// 导入XMl格式数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            string strFilter = "xml文件(*.xml)|*.xml";
            dlg.RestoreDirectory = true;
            dlg.Filter = strFilter;
            // Starts as an empty object so the ref argument always holds a value; it is replaced
            // only when deserialization succeeds.
            var zbdr = new VRepZLGLDataXml();
            if (dlg.ShowDialog() == true)
            {
                // GetXml returns "0" on success. Any other result is an error text that is
                // discarded here, so a failed import changes nothing and shows no message.
                if (GetXml(dlg.FileName, ref zbdr) == "0")
                {
                    Bind(zbdr);
                }
            }
        }
        /// <summary>
        /// 获取Xml文件中的数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="zbdr"></param>
        /// <returns></returns>
        string GetXml(string path, ref VRepZLGLDataXml zbdr)
        {

            string ss = "0";
            try
            {

                XmlSerializer xmlSerializer = new XmlSerializer(typeof(VRepZLGLDataXml));
                Stream fs = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                XmlReaderSettings settings = new XmlReaderSettings();
                // A document containing a DTD throws instead of being parsed, and with no resolver
                // no external resources are fetched. That exception is caught below and its
                // message is returned.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                XmlReader reader = XmlReader.Create(fs, settings);
                // The root element and its children must match the XmlSerializer mapping of
                // VRepZLGLDataXml, or Deserialize throws and the message is returned instead of
                // "0".
                zbdr = (VRepZLGLDataXml)xmlSerializer.Deserialize(reader);
                reader.Close();
                fs.Close();

            }
            catch (Exception ex)
            {
                ss = ex.Message;
            }
            return ss;
        }

        void Bind(VRepZLGLDataXml zbdr)
        {
            // Copies values by name: each public property of the imported object fills the TextBox
            // whose x:Name equals the property name. Properties with no matching TextBox are
            // skipped.
            PropertyInfo[] propertyArray = zbdr.GetType().GetProperties();
            foreach (PropertyInfo p in propertyArray)
            {
                string propertyname = p.Name;
                var value = p.GetValue(zbdr, null);

                // The name is looked up through dysrcoll, so the import targets the text boxes
                // that FindName can resolve from that element.
                TextBox tx = dysrcoll.FindName(propertyname) as TextBox;
                if (tx != null)
                {
                    // A null property value clears the box, and any other value is shown as its
                    // ToString() text.
                    tx.Text = value == null ? "" : value.ToString();
                    // The bindings update on lost focus, so the imported text is pushed to the
                    // view model here.
                    tx.GetBindingExpression(TextBox.TextProperty).UpdateSource();
                }
            }
        }

    }
}
