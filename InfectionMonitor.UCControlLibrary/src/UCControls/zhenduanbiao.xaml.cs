using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using IMServiceModel.IMService;
namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// 自定义诊断表
    /// </summary>
    public partial class zhenduanbiao : UserControl
    {
        HospitalInfection hsInf;
        public zhenduanbiao()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(zhenduanbiao_Loaded);
        }
        /// <summary>
        /// Loaded fires each time the control enters the visual tree. The flag makes sure the lists
        /// are built only the first time.
        /// </summary>
        bool inited = false;
        void zhenduanbiao_Loaded(object sender, RoutedEventArgs e)
        {
            if (!inited)
            {
                GetZhenduanTable();
                inited = true;
            }
        }
        Infection m_infection;
        public zhenduanbiao(Infection ganran) :this()
        {
            
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public void Init(HospitalInfection inf, Infection infection)
        {
            hsInf = new HospitalInfection();
            hsInf = inf;
            m_infection = new Infection();
            m_infection = infection;
        }
        /// <summary>
        /// 初始化诊断页
        /// </summary>
        private void GetZhenduanTable()
        {
            zhenduantree.Items.Clear();
            zhenduantree1.Items.Clear();
            int num = 0;
            if (ClientPub.dictInfectionDiagnose != null)
            {
                num = ClientPub.dictInfectionDiagnose.Count;
            }
            // m counts every added item, kind headers and diagnoses alike, starting at 1. Items go
            // to the left tree while m is under 25 and no larger than the number of diagnoses; the
            // rest go to the right tree. Example: 3 kinds with 10 diagnoses each (num 30) make 33
            // items, so items 1–24 go left and 25–33 go right. A kind can therefore be split
            // across the two trees.
            int m = 1;
            if (ClientPub.listKind != null)
            {
                foreach (DictInfectionDiagnoseKind model in ClientPub.listKind)
                {
                    if (m < 25 && m < num + 1)
                    {
                        zhenduantree.Items.Add(model.CName);
                    }
                    else
                    {
                        zhenduantree1.Items.Add(model.CName);
                    }
                    m++;
                    if (ClientPub.dictInfectionDiagnose != null)
                    {
                        foreach (DictInfectionDiagnose Model in ClientPub.dictInfectionDiagnose)
                        {
                            if (Model.SystemKindId == model.SystemKindId)
                            {
                                // Every button shares the group name "check", so only one
                                // diagnosis can be chosen across both trees.
                                RadioButton b = new RadioButton();
                                b.Content = Model.DiagnoseID + " " + Model.CName;
                                Binding bind = new Binding();
                                bind.Source = Model;
                                b.GroupName = "check";
                                b.DataContext = Model;
                                b.SetBinding(HeaderedItemsControl.HeaderProperty, bind);
                                b.Checked += new RoutedEventHandler(checkBoxChecked);
                                if (m < 25 && m < num + 1)
                                {
                                    zhenduantree.Items.Add(b);
                                }
                                else
                                {
                                    zhenduantree1.Items.Add(b);
                                }
                                m++;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 更新数据事件
        /// </summary>
        public event RoutedEventHandler myEvent;
        /// <summary>
        /// 修改数据触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void checkBoxChecked(object sender, RoutedEventArgs e)
        {
            // If Init was not called first, a new HospitalInfection is created here and kept for
            // later choices.
            if (hsInf == null)
            {
                hsInf = new HospitalInfection();
            }
            DictInfectionDiagnose DictModel = (DictInfectionDiagnose)(((RadioButton)sender).DataContext);
            try
            {
                // Only SitesID is taken from the chosen diagnosis. m_infection receives the
                // updated record only when Init supplied one.
                hsInf.SitesID =DictModel.DiagnoseID;
                if(m_infection!=null)
                {                      
                    m_infection.BingDingInf(hsInf);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
