/*
 * Window whose Loaded handler selects the second tab and copies IsFsyy and MonitorWards into
 * EntryTab; clicking the border closes it.
 */
using System.Windows.Controls;
using SysPub;
using System.Windows;

namespace IMSsjcClient
{
    /// <summary>
    /// 外科手术监测调查表
    /// </summary>
    public partial class SsjcMainWindow : Window
    {
        public SsjcMainWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UCWkssjc_Loaded);
        }


        /// <summary>
        /// Both values are read only in the Loaded handler, so they must be set before the window
        /// is shown.
        /// </summary>
        public bool IsFsyy = false;
        public string MonitorWards = "";
        void UCWkssjc_Loaded(object sender, RoutedEventArgs e)
        {
            tabcontrol.SelectedIndex = 1;
            this.EntryTab.IsFsyy = IsFsyy;
            this.EntryTab.Sjcws = MonitorWards;
        }
        private void Border_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Close();
        }

    }
}
