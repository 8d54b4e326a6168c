/*
 * ICU log page with a department combo box, a year-month picker (DTYM) and an embedded
 * UCICUPatientsLog. Shared state: DeptID is set from the combo box and dt from the picker. The
 * embedded log is reloaded through ICUBind only when both are present and dt has six characters.
 * Save, delete, print and export all go to the embedded control. The Save and DeptID-check paths
 * stop with a message while DeptID is empty. The page's myEvent relays the embedded control's
 * myEvent and is also raised after every save.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.Pages.ICULog
{
    /// <summary>
    /// UCICUlog.xaml 的交互逻辑
    /// </summary>
    public partial class UCICUlog : UserControl
    {
        /// <summary>
        /// Loaded fires again each time the control is re-added to the visual tree. This flag
        /// limits the event subscriptions and the department load to the first time.
        /// </summary>
        bool isloaded = false;
        UCICUPatientsLog UCICUPatientsLog;

        public event EventHandler myEvent;

        Dictionary<string, string> mydic;
        public string dt = "";
        string DeptID = "";
        public UCICUlog()
        {

            InitializeComponent();

            // Seeds the picker with the time returned by the service.
            DTYM.YEAR = ClientPub.ImService.GetDateTime(ClientPub.lic);
            UCICUPatientsLog = new UCICUPatientsLog();
            UCContentControl.Content = UCICUPatientsLog;
            this.Loaded += new RoutedEventHandler(UCICUlog_Load);
        }

        public void UCICUlog_Load(object sender, RoutedEventArgs e)
        {
            if (!isloaded)
            {
                // Subscribed before the department query. If that query fails, the method returns
                // early and isloaded stays false, so the next Loaded subscribes this handler
                // again.
                DTYM.myEvent += new RoutedEventHandler(my1_YMEvent);
                //初始化科室名称
                List<IMServiceModel.IMService.DictDept> dictDeptslist = new List<IMServiceModel.IMService.DictDept>();
                string t = ClientPub.ImService.GetAllDictDept(out dictDeptslist, ClientPub.lic);
                if (t != "0")
                {
                    MessageBoxEx.ShowMsg(t, MessageBoxImage.Hand); return;
                }
                // When no departments come back, the combo box is never bound, DeptID stays "",
                // and every action handler shows the "no ICU department" message.
                if (dictDeptslist.Count > 0)
                {


                    //ICu科室
                    List<IMServiceModel.IMService.DictDept> ICUdept =
                        dictDeptslist.FindAll(n => n.isICU == true || n.isXSE == true);


                    // Built from departments with isICU or isXSE set. DeptID values must be
                    // distinct, because Dictionary.Add throws on a repeated key.
                    mydic = new Dictionary<string, string>();
                    foreach (IMServiceModel.IMService.DictDept itm in ICUdept)
                    {
                        mydic.Add(itm.DeptID, itm.CName);
                    }

                    cmb_ICUDept.ItemsSource = mydic;
                    cmb_ICUDept.SelectedValuePath = "Key"; // 这个值是绑定到dictionary的key
                    cmb_ICUDept.DisplayMemberPath = "Value"; // 这个值就是绑定到组合框中显示给浏览者的值，相当于text值
                    // Selecting index 0 raises SelectionChanged, which sets DeptID and the
                    // department name label before the user does anything.
                    cmb_ICUDept.SelectedIndex = 0;   // 设置组合框显示的值为数据源的第一个项


                }
                UCICUPatientsLog.myEvent += new EventHandler(UCICUPatientsLog_myEvent);
                isloaded = true;
            }

        }

        private void UCICUPatientsLog_myEvent(object sender, EventArgs e)
        {
            myEvent.Invoke(sender, e);
        }

        private void my1_YMEvent(object sender, RoutedEventArgs e)
        {
            // The sender carries the picker's value. Its string form is kept in dt and is passed
            // on only when it is six characters long.
            dt = sender.ToString();
            if (DeptID == "")
            {
                MessageBoxEx.ShowMsg("没有可用ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk); return;
            }
            if (dt.Length == 6 && cmb_ICUDept.SelectedValue.ToString() != "")
            {
                UCICUPatientsLog.ICUBind(dt, cmb_ICUDept.SelectedValue.ToString());
            }
        }
        /// <summary>
        /// 保存、暂存
        /// </summary>

        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            if (DeptID == "")
            {
                MessageBoxEx.ShowMsg("没有可用ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk); return;
            }
            UCICUPatientsLog.SaveRep(dt, DeptID);
            // Raised with false as the sender after every save, so subscribers receive a bool in
            // place of a control here.
            myEvent.Invoke(false, e);
        }

        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            if (DeptID == "")
            {
                MessageBoxEx.ShowMsg("没有可用ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk); return;
            }
            UCICUPatientsLog.IsDel(dt, DeptID);
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e) { UCICUPatientsLog.Print(); }

        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            UCICUPatientsLog.SaveToExcel();
        }

        private void cmb_ICUDept_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (cmb_ICUDept.Items.Count == 0)
            {
                return;
            }
            if (cmb_ICUDept.SelectedItem != null)
            {
                // DeptID always comes from the dictionary's keys, so the mydic lookup for the
                // label finds a match. The log is rebound only once a six-character dt has been
                // chosen.
                DeptID = cmb_ICUDept.SelectedValue.ToString();
                UCICUPatientsLog.tbDeptName.Text = mydic[DeptID];
                if (dt.Length == 6)
                {
                    UCICUPatientsLog.ICUBind(dt, DeptID);
                }
            }

        }
    }
}
