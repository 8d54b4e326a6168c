/*
 * Hosts a UCICURating child inside UCContentControl and feeds it a department and a year-month so
 * it can show ICU ratings. The department list is loaded once, in the Loaded handler, and keeps
 * only departments flagged isXSE or isICU. The year-month comes from DTYM's event and the
 * department from the combo box. Either change re-runs the child's Init once both values are
 * usable. The save, print and Excel buttons pass straight to the child, but only when the chosen
 * department has a non-empty DeptID; otherwise they show a warning. The child's myEvent is
 * re-raised through this control's own myEvent.
 */
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;
using IMServiceModel.IMService;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.Pages.ICURating
{
    public partial class UCICURatingMonitor : UserControl
    {
        /// <summary>
        /// Guards the one-time setup in the Loaded handler, so its handlers are attached only once
        /// even if the control is loaded again.
        /// </summary>
        private bool isloaded;
        /// <summary>
        /// Year-month text taken from the sender of DTYM's event. It stays empty until that event
        /// fires, so selecting a department before then does not call Init.
        /// </summary>
        public String dt = "";

        /// <summary>
        /// Department used by every action below; each one proceeds only when its DeptID is
        /// non-empty.
        /// </summary>
        private DictDept dept = new DictDept();

        private UCICURating Ucicurating;

        public event EventHandler myEvent;

        public UCICURatingMonitor()
        {
            InitializeComponent();
            DTYM.YEAR = ClientPub.ImService.GetDateTime(ClientPub.lic);
            Ucicurating = new UCICURating();
            UCContentControl.Content = Ucicurating;
            this.Loaded += new RoutedEventHandler(this.UCICURatingMonitor_Load);
        }

        /// <summary>
        /// 监测界面的载入事件，初始化科室列表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UCICURatingMonitor_Load(object sender, RoutedEventArgs e)
        {
            if (!isloaded)
            {
                DTYM.myEvent += new RoutedEventHandler(this.my1_YMEvent);
                List<DictDept> list = new List<DictDept>();
                List<DictDept> dlist = new List<DictDept>();
                string strerr = ClientPub.ImService.GetAllDictDept(out list, ClientPub.lic);
                // Any result other than "0" is treated as an error text from the service. It is
                // shown and setup stops with isloaded still false.
                if (strerr != "0")
                {
                    MessageBoxEx.ShowMsg(strerr, MessageBoxImage.Hand);
                    return;
                }

                dlist = list.FindAll(n => n.isXSE || n.isICU);
                this.cboDeptList.ItemsSource = dlist;
                // Selecting the first item raises cboDeptList_SelectionChanged, which copies that
                // department into dept when the list has items.
                this.cboDeptList.SelectedIndex = 0;

                Ucicurating.myEvent += Ucicurating_myEvent;
                isloaded = true;
            }
        }

        private void Ucicurating_myEvent(object sender, EventArgs e)
        {
            // Forwards the child's notification unchanged to this control's subscribers.
            myEvent(sender, e);
        }

        private void my1_YMEvent(Object sender, RoutedEventArgs e)
        {
            dt = sender.ToString();
            if (dept.DeptID == null |
                (dept.DeptID != null && dept.DeptID == ""))
            {
                MessageBoxEx.ShowMsg("没有可用ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk);
            }

            // Init needs at least six characters of year-month text as well as a department id.
            // The warning above only covers the missing department.
            if (dt.Length >= 6 & dept.DeptID != null && dept.DeptID != "")
            {
                this.Ucicurating.Init(dt, dept);
            }
        }


        private void SaveICURating_Click(object sender, RoutedEventArgs e)
        {
            if (dept.DeptID != null && dept.DeptID != "")
            {
                Ucicurating.SaveICURating(dept);
                // After the child saves, subscribers are notified with false as the sender.
                myEvent(false, e);
            }
            else
            {
                MessageBoxEx.ShowMsg("没有可用的ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk);
            }
        }


        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (dept.DeptID != null && dept.DeptID != "")
            {
                Ucicurating.Print();
            }
            else
            {
                MessageBoxEx.ShowMsg("没有可用的ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk);
            }
        }

        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            if (dept.DeptID != null && dept.DeptID != "")
            {
                Ucicurating.SaveToExcel();
            }
            else
            {
                MessageBoxEx.ShowMsg("没有可用的ICU科室！请在“科室设置”里面设置ICU科室。。。", MessageBoxImage.Asterisk);
            }
        }

        private void cboDeptList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DictDept d = this.cboDeptList.SelectedItem as DictDept;
            if (d != null)
            {
                dept = d;
                // Requires exactly six characters. For example, with dt still "" (length 0)
                // nothing loads until the year-month event supplies a value.
                if (dt.Length == 6)
                {
                    Ucicurating.Init(dt, dept);
                }
            }
        }
    }
}
