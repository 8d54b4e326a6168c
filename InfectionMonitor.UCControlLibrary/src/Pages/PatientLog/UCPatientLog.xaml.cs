/*
 * Shows ICU patient log cards for a chosen ICU department and patient, split across two child
 * controls, UCICUPatientLogP1 and UCICUPatientLogP2, placed in separate tabs. Selecting a
 * department loads its patients and selects the first one. Selecting a patient initializes P1,
 * which returns the number of log cards, and then P2, which is built from the LogViewVertical in
 * the DataContext of P1's DateString. The previous and next buttons move through cards with the
 * position kept between 1 and pageCount. Saving, deleting and printing are passed to the children.
 * Static fields expose the latest instance and selection to other code, and events from both
 * children are re-raised through myEvent.
 */
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;
using IMServiceModel.IMService;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.Pages.PatientLog
{
    public partial class UCPatientLog : UserControl
    {
        /// <summary>
        /// Guards the handler wiring in UserControl_Loaded so the paging buttons and child events
        /// are subscribed only once.
        /// </summary>
        private bool isloaded = false;

        /// <summary>
        /// 报卡控制卡的数量
        /// </summary>
        private int pageCount = 0;
        /// <summary>
        /// 当前选中的报卡控制卡的序号
        /// </summary>
        private int selectPage = 0;

        private UCICUPatientLogP1 UCICUPatientLog1;
        private UCICUPatientLogP2 UCICUPatientLog2;
        /// <summary>
        /// 当前选中的病人账号信息
        /// </summary>
        private PatientInf patientInf;
        private bool inited = true;
        private DictDept _dictDept = new DictDept();

        public static UCPatientLog Current;

        public static DictDept SelectedDept;
        public static bool isSelected = false;

        /// <summary>
        /// Each constructor run, including the one this initializer triggers, assigns Instance and
        /// Current to the new control. Both therefore point at the most recently constructed
        /// UCPatientLog.
        /// </summary>
        public static UCPatientLog Instance = new UCPatientLog();

        public event EventHandler myEvent;

        public UCPatientLog()
        {
            InitializeComponent();
            UCICUPatientLog1 = new UCICUPatientLogP1();
            UCICUPatientLog2 = new UCICUPatientLogP2();
            UCContentControl1.Content = UCICUPatientLog1;
            UCContentControl2.Content = UCICUPatientLog2;
            this.Loaded += new RoutedEventHandler(this.UserControl_Loaded);
            //是否用来打印的用户控件
            Instance = this;
            Current = this;
        }

        /// <summary>
        /// 向前翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProvButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The page is changed first through GetPrePage, which also updates the counter. P2
            // must be set up after P1 because it reads P1's DateString DataContext, which P1's
            // Init fills.
            PatientInf cPatientinf = this.PatientList.SelectedItem as PatientInf;
            if (cPatientinf != null)
            {
                //切换到之前的报卡
                this.UCICUPatientLog1.Init(this.GetPrePage(), cPatientinf);

                this.UCICUPatientLog2.InitByBetweenDate(cPatientinf,
                    UCICUPatientLog1.DateString.DataContext as LogViewVertical);
            }
        }

        /// <summary>
        /// 向后翻页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NextButtonDown(object sender, MouseButtonEventArgs e)
        {
            PatientInf cPatientinf = this.PatientList.SelectedItem as PatientInf;
            if (cPatientinf != null)
            {
                isSelected = true;
                //切换到之后的报卡
                this.UCICUPatientLog1.Init(this.GetNextPage(), cPatientinf);

                this.UCICUPatientLog2.InitByBetweenDate(cPatientinf,
                    UCICUPatientLog1.DateString.DataContext as LogViewVertical);
            }
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        /// <summary>
        /// The department list is reloaded on every Loaded event, but only the handler wiring
        /// inside the isloaded block runs once. If the service returns anything other than "0", the
        /// method returns before that wiring and the paging buttons stay unattached.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            List<DictDept> list = new List<DictDept>();
            string strerr = ClientPub.ImService.GetICUDictDept(out list, ClientPub.lic);
            if (strerr != "0")
            {
                MessageBoxEx.ShowMsg(strerr, MessageBoxImage.Hand);
                return;
            }
            this.cboDeptList.ItemsSource = list;
            // Selecting the first department runs cboDeptList_SelectionChanged, which loads that
            // department's patients and selects the first one.
            this.cboDeptList.SelectedIndex = 0;
            if (!this.isloaded)
            {
                //向前翻页
                this.PrevButton.MouseLeftButtonDown += new MouseButtonEventHandler(this.ProvButtonDown);
                //向后翻页
                this.NextButton.MouseLeftButtonDown += new MouseButtonEventHandler(this.NextButtonDown);
                this.UCICUPatientLog1.myEvent += UCICUPatientLog1_myEvent;
                this.UCICUPatientLog2.myEvent2 += UCICUPatientLog2_myEvent2;

                this.isloaded = true;
            }
        }

        private void UCICUPatientLog1_myEvent(object sender, EventArgs e)
        {
            // Both child events are re-raised with their original sender and arguments.
            myEvent(sender, e);
        }

        private void UCICUPatientLog2_myEvent2(object sender, EventArgs e)
        {
            myEvent(sender, e);
        }

        /// <summary>
        /// 加载科室
        /// </summary>
        public void InitDept()
        {
            List<DictDept> list = new List<DictDept>();
            ClientPub.ImService.GetICUDictDept(out list, ClientPub.lic);
            this.cboDeptList.ItemsSource = list;
            // inited is set to false before the selection is forced back to the first department.
            inited = false;
            this.cboDeptList.SelectedIndex = 0;
        }

        private void cboDeptList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DictDept d = this.cboDeptList.SelectedItem as DictDept;
            if (d == null)
            {
                // When no item is selected, for example after ItemsSource has been replaced, the
                // first department is forced and re-read. d stays null only if the list is empty.
                this.cboDeptList.SelectedIndex = 0;
                d = this.cboDeptList.SelectedItem as DictDept;
            }

            _dictDept = d;
            Current = this;
            //用于打印
            SelectedDept = d;

            if (d != null)
            {
                List<PatientInf> lp = new List<PatientInf>();
                ClientPub.ImService.GetAllPatientInfListByDept(out lp, ClientPub.lic, d.DeptID);
                this.PatientList.ItemsSource = lp;
                // Selecting the first patient raises the PatientList selection handler, which
                // calls SelectPatient.
                this.PatientList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 设置下拉框
        /// </summary>
        /// <param name="d"></param>
        /// <param name="model"></param>
        public void SetSource(DictDept d, PatientInf model)
        {
            if (d != null)
            {
                List<PatientInf> lp = new List<PatientInf>();
                // Patients are loaded for model.InDeptID; d is only checked for null.
                ClientPub.ImService.GetAllPatientInfListByDept(out lp, ClientPub.lic, model.InDeptID);
                List<DictDept> list = new List<DictDept>();
                ClientPub.ImService.GetICUDictDept(out list, ClientPub.lic);
                this.cboDeptList.ItemsSource = list;
                this.PatientList.ItemsSource = lp;

                int k = 0;
                foreach (DictDept dept in list)
                {
                    int j = 0;
                    k++;
                    // k counts departments from 1, so a match at the third department gives k = 3
                    // and SelectedIndex 2. When the index changes, cboDeptList_SelectionChanged
                    // reloads PatientList for that same department and selects its first patient.
                    // The inner loop then moves the selection to the matching position counted in
                    // lp.
                    if (dept.DeptID == model.InDeptID)
                    {
                        this.cboDeptList.SelectedIndex = k - 1;
                        foreach (PatientInf pp in lp)
                        {
                            j++;
                            // A patient matches on both PatientNo and HospitalID. If several
                            // match, the last one found stays selected.
                            if (pp.PatientNo == model.PatientNo && pp.HospitalID == model.HospitalID)
                            {
                                this.PatientList.SelectedIndex = j - 1;
                            }
                        }
                    }
                }
            }
        }

        private void lb_ksry_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectPatient();
        }

        /// <summary>
        /// 重新刷新科室列表
        /// </summary>
        public void ShuaXin()
        {
            List<DictDept> list = new List<DictDept>();
            ClientPub.ImService.GetICUDictDept(out list, ClientPub.lic);
            this.cboDeptList.ItemsSource = list;
        }

        /// <summary>
        /// 重新刷新病人列表
        /// </summary>
        /// <param name="d"></param>
        public void ShuaXin(DictDept d)
        {
            List<PatientInf> lp = new List<PatientInf>();
            ClientPub.ImService.GetAllPatientInfListByDept(out lp, ClientPub.lic, d.DeptID);
            this.PatientList.ItemsSource = lp;
            // With an empty patient list, both children are reset through InitNew and isSelected
            // is cleared, so no stale patient remains on screen.
            if (lp.Count > 0)
            {
                this.PatientList.SelectedIndex = 0;
            }
            else
            {
                isSelected = false;
                UCICUPatientLog1.InitNew();
                UCICUPatientLog2.InitNew();
            }
        }

        /// <summary>
        /// 病区选择发生变化的时候加载患者
        /// </summary>
        private void SelectPatient()
        {
            patientInf = this.PatientList.SelectedItem as PatientInf;
            if (patientInf != null)
            {
                isSelected = true;
                // Init returns the number of log cards for the patient, and paging starts on the
                // last one. For example, 3 cards gives selectPage 3 and the text "3/3".
                int pageCount1 = UCICUPatientLog1.Init(patientInf);
                pageCount = pageCount1;
                selectPage = pageCount1;
                PageNumberText.Text = selectPage + "/" + pageCount;
                UCICUPatientLog2.InitByBetweenDate(patientInf,
                    UCICUPatientLog1.DateString.DataContext as LogViewVertical);
            }
        }

        /// <summary>
        /// 打印控制
        /// </summary>
        /// <param name="isnull">false 正常打印  true 打印空表</param>
        public void print(bool isnull)
        {
            bool isprint = false;
            int i = mainTabControl.SelectedIndex;
            // Selecting each tab in turn makes the TabControl show every tab's content once, and
            // then the original tab is restored. The printing below depends on both children
            // having been shown.
            for (int j = 0; j < mainTabControl.Items.Count; j++)
            {
                mainTabControl.SelectedIndex = j;
            }
            mainTabControl.SelectedIndex = i;
            // The question only appears with more than one tab and defaults to No. Yes prints only
            // the current tab; No, or closing the box, prints both children. With a single tab,
            // isprint stays false and only the current tab prints.
            if (mainTabControl.Items.Count > 1)
            {
                if (SysPub.MessageBoxEx.ShowMsg("是否只打印当前选择的报卡信息？", "提示", MessageBoxButton.YesNo,
                        SysPub.MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    isprint = false; //只打印当前报卡
                }
                else
                {
                    isprint = true; //打印多张
                }
            }

            if (isprint)
            {
                if (!isnull)
                {
                    UCICUPatientLog1.Print();
                    UCICUPatientLog2.Print();
                }
                else
                {
                    UCICUPatientLog1.PrintNull();
                    UCICUPatientLog2.PrintNull();
                }
            }
            else
            {
                // Tab index 0 maps to P1; any other index maps to P2.
                if (mainTabControl.SelectedIndex == 0)
                {
                    if (!isnull)
                    {
                        UCICUPatientLog1.Print();
                    }
                    else
                    {
                        UCICUPatientLog1.PrintNull();
                    }
                }
                else
                {
                    if (!isnull)
                    {
                        UCICUPatientLog2.Print();
                    }
                    else
                    {
                        UCICUPatientLog2.PrintNull();
                    }
                }
            }
        }

        public void Button1(object sender, RoutedEventArgs e)
        {
            // Gets the infection list through P2's static SecondPage. It then takes the patient
            // and log view from P1's static Instance and sends both to the service, ignoring the
            // results.
            UCICUPatientLogP2.SecondPage.GetInfectionList();
            UCICUPatientLogP1 p1 = UCICUPatientLogP1.Instance;
            PatientInf cPatientInf = p1.GetPatientInf();
            ICUPatientLogView cICUPatientLogView = p1.GetICUPatientLogView();
            ClientPub.ImService.AddPatientInf(ClientPub.lic, cPatientInf);
            ClientPub.ImService.SaveICUPatientLogView(ClientPub.lic, cICUPatientLogView);
        }

        public void Button2(object sender, MouseButtonEventArgs e)
        {
        }

        public void ItemSelected()
        {
            this.LogTabItem.IsSelected = true;
        }

        public bool Save1()
        {
            bool result = false;
            // Returns false without calling the child when no patient has been selected yet;
            // otherwise returns the child's own result.
            if (patientInf != null)
            {
                result = this.UCICUPatientLog1.Save();
            }

            return result;
        }

        public bool Save2()
        {
            bool result = false;
            if (patientInf != null)
            {
                result = this.UCICUPatientLog2.save();
            }

            return result;
        }

        public string Delete()
        {
            DictDept dd = this.cboDeptList.SelectedItem as DictDept;
            // Deletion goes through P1. Afterwards the patient list for the department shown in
            // the combo box is reloaded, and P1's error text is passed back to the caller.
            string error = UCICUPatientLog1.DeleteIcuPatientLogView();
            this.ShuaXin(dd);
            return error;
        }

        public int GetPrePage()
        {
            // Never goes below 1. For example, if selectPage is 1, Prev keeps it at 1 and the text
            // still shows "1/pageCount".
            if (this.selectPage > 1)
            {
                this.selectPage--;
            }

            this.PageNumberText.Text = selectPage + "/" + pageCount;
            return this.selectPage;
        }

        public int GetNextPage()
        {
            // Never goes past pageCount. For example, on card 3 of 3, Next leaves selectPage at 3
            // and returns 3, so P1 is re-initialized on the same card.
            if (this.selectPage < this.pageCount)
            {
                this.selectPage++;
            }

            this.PageNumberText.Text = selectPage + "/" + pageCount;
            return this.selectPage;
        }
    }
}
