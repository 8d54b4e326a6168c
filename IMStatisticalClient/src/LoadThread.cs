using IMStatisticalClient;
using IMStatisticalClient.UCControl.HygieneMonitor;
using IMStatisticalClient.UCControl.InfectionMorbiditys;
using IMStatisticalClient.UCControl.InfectionRate;
using IMStatisticalClient.UCControl.InfectionTotal;
using IMStatisticalClient.UCControl.InstrumentUsage;
using IMStatisticalClient.UCControl.OutHospital;
using IMStatisticalClient.UCControl.UCPub;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;

namespace IMStatisticalClient
{
    /// <summary>
    /// 模块加载启动类
    /// </summary>
    public static class LoadThread
    {
        /// <summary>
        /// 模块UC加载异步线程
        /// </summary>
        public  static Thread LoadUCControl = new Thread(LoadEvent);
        /// <summary>
        /// Builds the statistics pages ahead of time and registers each under the key its menu
        /// handler in MainWindow looks up. The first click then finds an entry and shows it instead
        /// of constructing a new page. Keys are compared exactly. obj is the main window's
        /// dispatcher: the pages are WPF controls, so they are built on the thread that shows
        /// them, when it is idle.
        /// </summary>
        static void LoadEvent(object obj)
        {
            ((Dispatcher)obj).BeginInvoke(DispatcherPriority.ApplicationIdle, new System.Action(() => {
            #region 卫生学监测
            UCStatisticalMain WSXJC = new UCStatisticalMain(new UCHygieneMonitor());
               MainWindowContent WSXJCTJ = new MainWindowContent("WSXJCTJ", WSXJC);
               Pub.MainWindowContentList.Add(WSXJCTJ);
            #endregion

            #region 感染率
            UCStatisticalMain UCTJ = new UCStatisticalMain(new UCInfectionRate());
            MainWindowContent GRLTJ = new MainWindowContent("GRLTJ", UCTJ);
            Pub.MainWindowContentList.Add(GRLTJ);
            #endregion

            #region 器械使用率
            UCStatisticalMain UCPJ = new UCStatisticalMain(new UCInstrumentUsage());
            MainWindowContent QXSYLTJ = new MainWindowContent("QXSYLTJ", UCPJ);
            Pub.MainWindowContentList.Add(QXSYLTJ);
            #endregion

            #region 总感染率
            UCStatisticalMain ZGRLTJ_ZQ = new UCStatisticalMain(new UCInfectionTotal());
            MainWindowContent ZGRLTJ = new MainWindowContent("ZGRLTJ", ZGRLTJ_ZQ);
            Pub.MainWindowContentList.Add(ZGRLTJ);
            #endregion

            #region 出院人数
            UCStatisticalMain CYRSTJ_ZQ = new UCStatisticalMain(new UCOutHospital());
            MainWindowContent CYRSTJ = new MainWindowContent("CYRSTJ", CYRSTJ_ZQ);
            Pub.MainWindowContentList.Add(CYRSTJ);
            #endregion
            #region 感染发病率
            UCStatisticalMain WSRSTJ_ZQ = new UCStatisticalMain(new UCInfectionMorbidity());
            // The key is "ICUSummar", not a name from this region, because that is the key the ICU
            // summary menu handler looks up.
            MainWindowContent WSRSTJ = new MainWindowContent("ICUSummar", WSRSTJ_ZQ);
            Pub.MainWindowContentList.Add(WSRSTJ);
            #endregion
            }));
        }

    }
    /// <summary>
    /// 内容列表容器。 方便重写.
    /// </summary>
    public class MainWindowContent
    {
        public MainWindowContent(string _Name, System.Windows.Controls.UserControl _Item)
        {
            this.Name = _Name;
            this.isSelected = false;
            this.Item = _Item;
        }

        public string Name { get; set; }
        /// <summary>
        /// At most one entry is true at a time; Exists in MainWindow clears the others before
        /// setting it.
        /// </summary>
        public bool isSelected { get; set; }
        public System.Windows.Controls.UserControl  Item { get; set; }
    }
    /// <summary>
    /// 静态变量
    /// </summary>
    public static class Pub
    {
        /// <summary>
        /// 内容列表
        /// </summary>
        public static List<MainWindowContent> MainWindowContentList = new List<MainWindowContent>();    }
  
}
