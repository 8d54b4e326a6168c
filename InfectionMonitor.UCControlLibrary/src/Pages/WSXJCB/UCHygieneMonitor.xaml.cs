/*
 * Hosts a hygiene-monitoring panel beneath a year selector and sends the toolbar's delete, save,
 * print and Excel actions to the panel with the selected year. The panel is created in the
 * constructor, but its first load and the event wiring wait for the Loaded event. Events raised by
 * the panel are passed on through this control's own myEvent, which is also raised after each
 * save.
 */
using InfectionMonitor.UCControlLibrary.PubControls;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using IMServiceModel.IMService;
using System.ServiceModel;
using InfectionMonitor.UCControlLibrary.UCControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;


namespace InfectionMonitor.UCControlLibrary.Pages.WSXJCB
{
    /// <summary>
    /// UCHygieneMonitor.xaml 的交互逻辑
    /// </summary>
    public partial class UCHygieneMonitor : System.Windows.Controls.UserControl
    {
        //判断数据是否加载
        private bool isLoaded = false;
        //声明全局变量。
        private HygieneMonitorPanel uc_wsxjc;

        /// <summary>
        /// Raised whenever the panel raises its event, and after each save with false as the
        /// sender.
        /// </summary>
        public event EventHandler myEvent;

        public string dt = "";

        public UCHygieneMonitor()
        {
            InitializeComponent();

            //初始化年月控件
            DTYM.YEAR = ClientPub.ImService.GetDateTime(ClientPub.lic);
     
            uc_wsxjc = new HygieneMonitorPanel();
            UCContentControl.Content = uc_wsxjc;
            this.Loaded += new RoutedEventHandler(UCHygieneMonitor_Load);
        }

        public void UCHygieneMonitor_Load(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again when the control re-enters the visual tree. The flag keeps the
            // handlers from being attached twice and the list from reloading.
            if (isLoaded==false)
            {
                this.DTYM.myEvent += new RoutedEventHandler(my1_YMEvent);
                uc_wsxjc.GetList(DTYM.year);
                uc_wsxjc.myEvent += new EventHandler(uc_wsxjc_myEvent);
                isLoaded = true;
            }

        }

        void uc_wsxjc_myEvent(object sender, EventArgs e)
        {
            myEvent(sender, e);
        }

        /// <summary>
        /// 年月改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void my1_YMEvent(object sender, RoutedEventArgs e)
        {
            // The changed value arrives as the sender's string form, and only strings of at least
            // four characters reload the panel.
            String ym = sender.ToString();
            if (ym.Length >= 4)
            {
                uc_wsxjc.GetList(ym);
            }
        }

        /// <summary>
        /// 删除按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, RoutedEventArgs e)
        {
            uc_wsxjc.IsDel(DTYM.year);
        }

        /// <summary>
        /// 保存按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
           // Shows the string returned by the panel's Save as the message, then raises myEvent
           // with false as the sender.
           MessageBoxEx.ShowMsg(
               uc_wsxjc.Save(DTYM.year), MessageBoxImage.Asterisk);
           this.myEvent(false, e);
        }

        /// <summary>
        /// 打印按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            uc_wsxjc.Print(DTYM.year);
        }

        /// <summary>
        /// 导出Excel按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcel_Click(object sender, RoutedEventArgs e)
        {
            uc_wsxjc.SaveExcel(DTYM.year);
        }
    }
}
