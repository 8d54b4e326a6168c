using InfectionMonitor.UCControlLibrary.PubControls;
using System;
using System.Windows.Controls;


namespace InfectionMonitor.UCControlLibrary.Pages.ZHXDCB
{
    /// <summary>
    /// UCCaseMonitor.xaml 的交互逻辑
    /// </summary>
    public partial class UCCaseMonitor : UserControl
    {
        bool isLoaded = false;
        private UCControls.CaseMonitorControl uc_zhxbjc;
        public UCCaseMonitor()
        {
            InitializeComponent();

            // The starting year is taken from the server's time, not the local clock.
            DateTime now = ClientPub.ImService.GetDateTime(ClientPub.lic);
            DTYM.YEAR = now;

            // The child control is created here so that it exists before Loaded runs.
            uc_zhxbjc = new UCControls.CaseMonitorControl();
            UCContentControl.Content = uc_zhxbjc;
            this.Loaded += new System.Windows.RoutedEventHandler(UCCaseMonitor_Load);
        }

      

        /// <summary>
        /// 导出excel事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            uc_zhxbjc.SaveToExcel(DTYM.year);        
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void UCCaseMonitor_Load(object sender, System.Windows.RoutedEventArgs e)
        {
            // Loaded can fire each time the control is shown again. The flag keeps the
            // subscriptions and the first load from being repeated.
            if (!isLoaded)
            {
                DTYM.myEvent += new System.Windows.RoutedEventHandler(my1_YMEvent);
                uc_zhxbjc.GetList(DTYM.year);
                uc_zhxbjc.myEvent += new EventHandler(uc_zhxbjc_myEvent);
                isLoaded = true;
            }
        }

        /// <summary>
        /// The event is raised only when a handler is attached, after saving or when the child
        /// control raises its event.
        /// </summary>
        public event EventHandler myEvent;
        private void uc_zhxbjc_myEvent(object sender, EventArgs e)
        {
            if (myEvent != null) myEvent(sender, e);
        }
        /// <summary>
        /// 搜索事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void my1_YMEvent(object sender, System.Windows.RoutedEventArgs e)
        {
            // The sender's text is the selected year or month. Values shorter than 4 characters
            // are ignored, and the last value is kept in dt.
            dt = sender.ToString();
            if (dt.Length >= 4)
            {
                uc_zhxbjc.GetList(dt);
            }
        }
        /// <summary>
        /// 删除事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            uc_zhxbjc.IsDel(DTYM.year);
        }
        /// <summary>
        /// 保存事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The string returned by Save is shown as the information message.
            IMSsjcClient.PubControls.MessageBoxEx.ShowMsg(uc_zhxbjc.Save(DTYM.year), System.Windows.MessageBoxImage.Information);

            // Subscribers receive the boxed value false as the sender here.
            if (myEvent != null) myEvent(false, e);
        }
        /// <summary>
        /// 打印事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPrint_click(object sender, System.Windows.RoutedEventArgs e)
        {
            uc_zhxbjc.Print(DTYM.year);
        }

        public string dt = "";


        public bool isEdit = false;
    }
}
