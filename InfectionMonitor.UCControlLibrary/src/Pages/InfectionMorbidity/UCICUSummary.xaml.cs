/*
 * Draws an ICU infection-morbidity chart for one ICU or isXSE department and the year held by the
 * year-month control DTYM, by calling ICUBing on the UCInfectionMorbidity child. Departments are
 * put into a dictionary keyed by DeptID with CName as the value. The combo box is bound so that
 * SelectedValue is the id and the text shown is the name. The one-time load fills the combo box
 * and then calls the year-month handler directly, so the first chart appears without user input.
 * Changing the year-month or the department redraws the chart; print and Excel export use
 * DTYM.year without checking the department.
 */
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;
using IMServiceModel.IMService;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.Pages.InfectionMorbidity
{
    public partial class UCICUSummary : UserControl
    {
        /// <summary>
        /// Set after the first successful load, so the handler is not subscribed to DTYM again.
        /// </summary>
        private bool isloaded;
        /// <summary>
        /// Text of the year-month control, taken from the event sender. It is empty until
        /// DTYM_myEvent first runs.
        /// </summary>
        private String dt = "";
        private Dictionary<string, string> mydic = null;
        /// <summary>
        /// Id of the selected department, updated by the combo box handler. An empty value makes
        /// DTYM_myEvent show a warning instead of drawing.
        /// </summary>
        private String DeptID = "";

        public UCICUSummary()
        {
            InitializeComponent();
            DTYM.YEAR = ClientPub.ImService.GetDateTime(ClientPub.lic);
            this.Loaded += new RoutedEventHandler(this.UserControl_Load);
        }

        /// <summary>
        /// 载入时初始化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UserControl_Load(Object sender, RoutedEventArgs e)
        {
            if (!isloaded)
            {
                //事件=年月控件的年月值发生变化
                DTYM.myEvent += new RoutedEventHandler(DTYM_myEvent);
                List<DictDept> list = new List<DictDept>();
                string strerr = ClientPub.ImService.GetAllDictDept(out list, ClientPub.lic);
                if (strerr != "0")
                {
                    MessageBoxEx.ShowMsg(strerr, MessageBoxImage.Hand);
                    return;
                }

                if (list.Count > 0)
                {
                    List<DictDept> dlist = list.FindAll(n => n.isICU || n.isXSE);
                    mydic = new Dictionary<string, string>();
                    foreach (DictDept ddd in dlist)
                    {
                        // A DeptID that appears twice in dlist makes Dictionary.Add throw an
                        // ArgumentException.
                        mydic.Add(ddd.DeptID, ddd.CName);
                    }

                    this.cmb_ICUDept.ItemsSource = mydic;
                    this.cmb_ICUDept.SelectedValuePath = "Key";
                    this.cmb_ICUDept.DisplayMemberPath = "Value";
                    // Selecting the first entry runs cmb_ICUDept_SelectionChanged_1, which sets
                    // DeptID. At that moment dt is still "", so no chart is drawn there.
                    this.cmb_ICUDept.SelectedIndex = 0;
                }

                // Called directly with DTYM as sender. Because DeptID was already set by the
                // selection above, this draws the initial chart. If no departments were returned,
                // DeptID stays "" and the warning appears instead.
                DTYM_myEvent(DTYM, e);
                isloaded = true;
            }
        }

        /// <summary>
        /// 年月值发生变化，加载图表数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DTYM_myEvent(Object sender, RoutedEventArgs e)
        {
            dt = sender.ToString();
            if (DeptID == "")
            {
                MessageBoxEx.ShowMsg("没有可用的ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk);
                return;
            }

            // The chart is drawn with DTYM.year and not with dt. dt only has to hold at least four
            // characters.
            if (dt.Length >= 4 && this.cmb_ICUDept.SelectedValue.ToString() != "")
            {
                this.UCInfectionMorbidity.ICUBing(DTYM.year, DeptID);
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            UCInfectionMorbidity.Print(DTYM.year);
        }

        /// <summary>
        /// 导出excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            UCInfectionMorbidity.SaveToExcel(DTYM.year);
        }

        private void cmb_ICUDept_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            // Returns early when the combo box has no entries, so SelectedValue is not read.
            if (this.cmb_ICUDept.Items.Count == 0)
            {
                return;
            }

            DeptID = this.cmb_ICUDept.SelectedValue.ToString();
            // During the initial selection dt is "" (length 0), so this call is skipped and the
            // first draw comes from the direct call in UserControl_Load.
            if (dt.Length >= 4 & this.cmb_ICUDept.SelectedValue.ToString() != "")
            {
                this.UCInfectionMorbidity.ICUBing(DTYM.year, DeptID);
            }
        }
    }
}
