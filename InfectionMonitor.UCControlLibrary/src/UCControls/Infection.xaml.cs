/*
 * User control that edits one HospitalInfection record shown through dataGrid's DataContext.
 * BingDingInf stores the record in m_inf and binds it. The check box handlers write HIR or
 * IInfection on m_inf, creating an empty record first if none was bound. Each edit ends by setting
 * DataContext to null and back, so bound controls re-read the values. Focus on the lookup text
 * boxes raises myEvent1 and myEvent with a code in e.Source, and other changes raise myEvent2.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IMServiceModel.IMService;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// 创建于2012年10月25日
    /// 1.0.1
    /// Infection.xaml 的交互逻辑
    /// 功能：
    /// ，根据患者呼吸机台数，动态显示呼吸机感染监控窗口
    /// </summary>
    public partial class Infection : UserControl
    {
        #region 字段

        /// <summary>
        /// The record the handlers edit; dateChanged and GetHosInfection use dataGrid.DataContext,
        /// which is the same object after BingDingInf or a check box handler.
        /// </summary>
        private HospitalInfection m_inf;
        private bool isloaded = false;

        public event RoutedEventHandler myEvent;
        public event RoutedEventHandler myEvent1;

        public event EventHandler myEvent2;

        #endregion

        #region 构造函数

        public Infection()
        {
            this.InitializeComponent();
        }

        #endregion

        #region 窗体事件

        /// <summary>
        /// s names the date to set, TestDate or InfectionDateTime; any other name changes nothing
        /// but still rebinds. Clearing DataContext before restoring the same object forces every
        /// binding under dataGrid to refresh.
        /// </summary>
        private void dateChanged(string s,DateTime d)
        {            
            HospitalInfection inf = this.dataGrid.DataContext as HospitalInfection;
            if (inf != null)
            {
                if(s=="TestDate")
                    inf.TestDate = d;
                if (s=="InfectionDateTime")
                    inf.InfectionDateTime = d;
            }

            this.dataGrid.DataContext = null;
           
            this.dataGrid.DataContext = inf;                       

        }

        /// <summary>
        /// 绑定呼吸机数据
        /// </summary>
        /// <param name="inf"></param>
        public void BingDingInf(HospitalInfection inf)
        {
            m_inf = inf;
            this.dataGrid.DataContext = null;
            this.dataGrid.DataContext = m_inf;
        }

        /// <summary>
        /// 得到医院院感的对象
        /// </summary>
        /// <returns></returns>
        public HospitalInfection GetHosInfection()
        {
            // Returns null when nothing is bound and throws InvalidCastException if DataContext
            // holds another type.
            return (HospitalInfection)this.dataGrid.DataContext;
        }

        #endregion

        private void ganranzhenduanGetFoucs(object sender, System.Windows.RoutedEventArgs e)
        {
   
            // e.Source is replaced with a code for the focused box: 1 for ganranzhenduan, 2 for
            // DictSpecimenText, 3 for PathogenText. For other names the original source stays.
            switch ((sender as TextBox).Name) 
            {
                case "ganranzhenduan":
                     e.Source = "1";
                    break;
                case "DictSpecimenText":
                     e.Source = "2";
                    break;
                case "PathogenText":
                    e.Source = "3";
                    break;
            }
            this.myEvent1(this,e);
            // myEvent gets m_inf as sender, so its handler receives the record rather than the
            // control.
            this.myEvent(m_inf,e);
        }

       
        private void TestDateChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        private void InfectDateChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {

        }

        private void ISchecked(object sender, RoutedEventArgs e)
        {
            // Runs first so m_inf is not null when HIR is assigned below.
            CheckInfectionNull(m_inf);
            CheckBox chk = (CheckBox)sender;          

            
            if (chk.IsChecked == true)            
            {                
                // The checked box's name selects the value, and unchecking any of these boxes
                // resets HIR to None.
                switch(chk.Name)
                {
                    case "NoEffect":
                        m_inf.HIR = HIRelationship.Noeffect ;
                        break;
                    case "Serious":
                        m_inf.HIR = HIRelationship.Serious;
                        break;
                    case "PromoteDie":
                        m_inf.HIR =  HIRelationship.Promote;
                        break;
                    case "DirectDie":
                        m_inf.HIR =  HIRelationship.Direct;
                        break;
                }
            }
            else
            { m_inf.HIR =  HIRelationship.None;}


            this.dataGrid.DataContext = null;

            this.dataGrid.DataContext = m_inf;
        }
     
      
        /// <summary>
        /// 仪器设备气管机正确选择项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InfectinIsChecked_Click(object sender, RoutedEventArgs e)
        {
            CheckInfectionNull(m_inf);
            CheckBox chk = (CheckBox)sender;            
         
            //inf必须有值           
            if (chk.IsChecked == true)
            {                
                switch (chk.Name)
                {
                    // Checking a box named None leaves IInfection unchanged, while unchecking any
                    // box sets it to None.
                    case "None":
                        break;
                    case "InstrumentChoiceOne":
                        m_inf.IInfection = InstrumentInfection.Mndgr;
                        break;
                    case "InstrumentChoiceTwo":
                        m_inf.IInfection = InstrumentInfection.Xlgr;
                        break;
                    case "InstrumentChoiceThree":
                        m_inf.IInfection = InstrumentInfection.Hxjxgfy;
                        break;
                }
            }
            else
            {
                m_inf.IInfection = InstrumentInfection.None;
            }

            this.dataGrid.DataContext = null;

            this.dataGrid.DataContext = m_inf;
     
            
           
        }
       

        #region 重写的事件

        /// <summary>
        /// Return moves focus to the next control in tab order and is marked handled, so elements
        /// above this control do not react to it; other keys go straight to the base handler.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Creating a FocusNavigationDirection object and setting it to a
                // local field that contains the direction selected.
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);

                // Gets the element with keyboard focus.
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;

                // Change keyboard focus.
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
                 e.Handled = true;
            }
                   base.OnKeyDown(e);
        }

        #endregion

        /// <summary>
        /// When the argument is null, this replaces the field m_inf with a new empty record, not
        /// the argument; callers pass m_inf itself.
        /// </summary>
        private void CheckInfectionNull(HospitalInfection minf)
        {
            if(minf==null)
                m_inf = new HospitalInfection();
        }

        /// <summary>
        /// Moves focus off the control that held it and leaves it on ganranzhenduan.
        /// </summary>
        public void LostFocus()
        {
            this.InstrumentChoiceOne.Focus();
            this.ganranzhenduan.Focus();
        }

        private void Mndgr_Checked_1(object sender, RoutedEventArgs e)
        {
            myEvent2(true,e);
        }

        private void ganranzhenduan_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            // The boxes are bound, so binding a record changes them, possibly before
            // UCICUPatientLogP2 has subscribed (its tab not yet shown).
            if (myEvent2 != null)
                myEvent2(true, e);

        }

        private void DateTimeEvent(object sender, RoutedEventArgs e)
        {
            // Rebinds m_inf so the controls show its current values after a date control fires.
            BingDingInf(m_inf);
        }

    }
}
