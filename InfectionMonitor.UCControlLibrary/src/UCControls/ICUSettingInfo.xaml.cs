/*
 * Manages the department list in a settings view. On load it binds system settings to
 * DeptInformation, binds ICUDicDeptList to either all departments or only ICU departments
 * depending on isAllDept, and lists standard department names in biaozhunkeshi. The selected list
 * entry is kept in dicD and handed to the change dialog together with sdList and this control; the
 * add dialog receives sdList and this control. Each successful list load is also published through
 * the static dictDeptList1.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IMServiceModel.IMService;
using SysPub;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// ICUSettingInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ICUSettingInfo : UserControl
    {
        //医院所有科室
        private List<DictDept> dictDeptList = new List<DictDept>();
        /// <summary>
        /// Shared reference to the last list BingDingInfo loaded successfully; it is the same list
        /// instance bound to ICUDicDeptList at that moment.
        /// </summary>
        public static List<DictDept> dictDeptList1 = new List<DictDept>();
        //获取医院当前数据库所有标准科室
        private List<DictStandardDept> sdList = new List<DictStandardDept>();
        private DictDept dictDept = null;
        /// <summary>
        /// Current selection in ICUDicDeptList, or null when nothing is selected; the update
        /// handlers and shuanxin depend on it.
        /// </summary>
        private DictDept dicD = null;
        //全科室
        private bool isAllDept = true;
        public ICUSettingInfo()
        {
            InitializeComponent();
            this.Loaded += ICUSettingInfo_Loaded;
        }

        void ICUSettingInfo_Loaded(object sender, RoutedEventArgs e)
        {
                GetDictStandardDeptAndDictDept();
        }

        /// <summary>获取科室信息</summary>
        private void Init(DictDept dictdept)
        {
            dictDept = new DictDept();
            dictDept = dictdept;
        }

        private void GetDictStandardDeptAndDictDept()
        {
            SystemSettings ss = new SystemSettings();
            ClientPub.ImService.GetSystemSettings(out ss, ClientPub.lic);
            DeptInformation.DataContext = ss ;
            // The standard-department box is cleared before refilling, so repeated loads do not
            // duplicate entries.
            biaozhunkeshi.Items.Clear();
           BingDingInfo();
            //获取标准科室
            ClientPub.ImService.GetAllDictStandardDept(out sdList, ClientPub.lic);
            if (sdList != null)
            {
                foreach (DictStandardDept dept in sdList)
                {
                    TextBlock tb = new TextBlock();
                    tb.Text = dept.CName;
                    biaozhunkeshi.Items.Add(tb);

                }
            }
        }

        /// <summary>
        /// 刷新科室设置数据源
        /// </summary>
        private void shuanxin ()
        {
            List<DictDept> newDeptList = new List<DictDept>();
            // Builds a new list with dicD in place of the entry that has the same DeptID, then
            // binds that new instance. dicD must be non-null whenever the list has entries.
            foreach (DictDept dict in dictDeptList)
            {
                if (dicD.DeptID == dict.DeptID)
                {
                    newDeptList.Add(dicD);
                }
                else
                    newDeptList.Add(dict);
            }
            dictDeptList = newDeptList;
            ICUDicDeptList.DataContext = dictDeptList ;
        }

        //ICU改科室选择
        private void selectChanged(object sender, SelectionChangedEventArgs e)
        {
            this.dicD = this.ICUDicDeptList.SelectedItem as DictDept;
        }

        /// <summary>
        /// 全科室 ICU 双选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SelectDept_Click(object sender, RoutedEventArgs e)
        {
            RadioButton rb = (RadioButton)sender;
            if (rb != null)
            {
                // Only the radio button named AllDept selects the full list; any other sender
                // selects the ICU list, and both paths reload from the service.
                if (rb.Name.Equals("AllDept"))//全科室
                {
                    
                    this.isAllDept = true;          
                    BingDingInfo();
                }
                else//ICU科室
                {
                    this.isAllDept = false;
                    BingDingInfo();
                }
            }
        }


        /// <summary>修改科室信息</summary>
        public void SaveDictDept(DictDept d)
        {
        }
           
            
        /// <summary>添加科室信息</summary>
        public void AddDictDept(object sender, RoutedEventArgs e)
        {
                    ICUSettingInfoAdd icus = new ICUSettingInfoAdd(sdList, this);
                    icus.ShowDialog();
        }

        /// <summary>修改科室信息</summary>
        public void UpdateDictDept(object sender, RoutedEventArgs e)
        {
            // Without a selection a hint is shown; UpdateDictDept_Click opens the same dialog but
            // does nothing and shows no message when nothing is selected.
            if (dicD != null)
            {
                ICUSettingInfoChange w = new ICUSettingInfoChange(this.dicD, sdList, this);
                w.ShowDialog();
            }
            else
            {
                MessageBoxEx.ShowMsg("请选择需要修改科室!(或者双击需要修改的科室)", MessageBoxImage.Asterisk);
            }
        }
        public void UpdateDictDept_Click(object sender, MouseButtonEventArgs e)
        {
            
            if (dicD != null)
            {
                ICUSettingInfoChange w = new ICUSettingInfoChange(dicD, sdList, this);
                w.ShowDialog();
            }
        }

        /// <summary>
        /// 科室列表绑定数据
        /// </summary>
        public void BingDingInfo()
        {
            try
            {
                // Both branches replace dictDeptList with the service result, publish it to
                // dictDeptList1 on status "0", and rebind. On any other status the message is
                // shown and the list keeps its old DataContext, while dictDeptList already holds
                // whatever the call returned.
                if (isAllDept == true)
                {
                    dictDeptList = new List<DictDept>();
                    string msg =  ClientPub.ImService.GetAllDictDept(out dictDeptList, ClientPub.lic);
                    if (msg != "0")
                    {
                        MessageBoxEx.ShowMsg(msg, MessageBoxImage.Hand);
                        return;
                    }
                    else
                        dictDeptList1 = dictDeptList;
                    // Clearing the DataContext first makes the list rebind even if the same
                    // reference were assigned again.
                    this.ICUDicDeptList.DataContext = null ;
                    this.ICUDicDeptList.DataContext = dictDeptList;
                }
                else
                {
                    dictDeptList = new List<DictDept>();
                    string msg =  ClientPub.ImService.GetICUDictDept(out dictDeptList, ClientPub.lic);
                    if (msg != "0")
                    {
                        MessageBoxEx.ShowMsg(msg,  MessageBoxImage.Hand);
                        return;
                    }
                    else
                        dictDeptList1 = dictDeptList;
                    this.ICUDicDeptList.DataContext = null;
                    this.ICUDicDeptList.DataContext = dictDeptList;
                }
            }
            catch (WelvaraException ex)
            {
                // Only WelvaraException is caught here; other exceptions reach the caller.
                MessageBoxEx.ShowMsg(ex.Message,  MessageBoxImage.Hand);
            }
        }
    }

}
