/*
 * Month-based report window: picking a period in YearMonthPicker loads that period's rows through
 * the ReportViewModel in vm_yyzlglykzzblr and shows them in datalist, and the save button writes
 * the view model's data back. The picker is seeded with the server time at construction, and its
 * change event is hooked on the first Loaded. Both view-model calls signal success with the string
 * "0"; any other value is appended to the error text shown.
 */
using IMServiceModel.ViewModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using System.Windows;
using System.Windows.Controls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// ReportQueryWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ReportQueryWindow : Window
    {
        private ReportViewModel vm_yyzlglykzzblr = new ReportViewModel();
        /// <summary>
        /// Guards against Loaded firing more than once, so my1_YMEvent is subscribed a single time.
        /// </summary>
        private bool isloaded;
        public ReportQueryWindow()
        {
            this.InitializeComponent();
            YearMonthPicker.YEAR = ClientPub.ImService.GetDateTime(ClientPub.lic);
            this.Loaded += ReportQueryWindow_Loaded;
        }

        private void ReportQueryWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!isloaded)
            {
                this.YearMonthPicker.myEvent += new RoutedEventHandler(my1_YMEvent);
                isloaded = true;
            }
        }

        /// <summary>
        /// 时间改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void my1_YMEvent(object sender, RoutedEventArgs e)
        {
            string state = string.Empty;
            // Only the first six characters of the sender's text are passed as the period; a
            // shorter string makes Substring throw.
            string time = sender.ToString().Substring(0, 6);
            state = vm_yyzlglykzzblr.GetData(time);
            if (state != "0")
            {
                MessageBoxEx.ShowMsg("查询数据失败！" + state, MessageBoxImage.Hand);
                return;
            }

            // Pending grid edits are committed before the source is swapped, and clearing
            // ItemsSource first makes the grid rebuild even if the same list instance comes back.
            datalist.CommitEdit();
            datalist.ItemsSource = null;
            datalist.ItemsSource = vm_yyzlglykzzblr.VYyzlglykzzbExDataList;

        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            string state = vm_yyzlglykzzblr.SaveData();
            if (state == "0")
            {
                MessageBoxEx.ShowMsg("保存成功！");
                return;
            }
            MessageBoxEx.ShowMsg("保存数据失败！" + state, MessageBoxImage.Hand);
        }
    }
}
