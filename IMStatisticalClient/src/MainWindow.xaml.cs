/*
 * Main shell window that hosts one page at a time inside MainWindowContentControl. On load it
 * builds the side menu and fills the status bar from the ClientPub session. It then shows the home
 * page, starts the LoadThread preload and sets the version title. Every menu handler follows one
 * pattern: Exists looks up the page by key in the shared Pub.MainWindowContentList and shows it.
 * Only if the key is missing is the page built, added to the list, and shown through a second
 * Exists call. The preload adds entries to the same list through this window's dispatcher, so
 * every change to the list happens on the UI thread.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;
using IMSsjcClient.PubControls;
using InfectionMonitor.UCControlLibrary.Pages.About;
using IMStatisticalClient.UCControl.MainPage;
using IMStatisticalClient.UCControl.Settings;
using System.Collections.ObjectModel;
using System.Xml.Linq;
using System.Linq;
using MenuButton = InfectionMonitor.UCControlLibrary.PubControls.MainMenu.MenuButton;
using PubControls = InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using UCMainPage = IMStatisticalClient.UCControl.MainPage.UCMainPage;

namespace IMStatisticalClient
{
    /// <summary>
    /// MainWindow
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(MainWindow_Loaded);

            // Registers this window in the shared ClientPub state so other code can reach it.
            ClientPub.mainWindow = this;
        }

        private void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The menu buttons are built in the Loaded handler rather than the constructor, so
            // they read the ClientPub session that login() filled in before showing this window.
            this.WindowState = WindowState.Maximized;
            ObservableCollection<MenuButton> menu = new ObservableCollection<MenuButton>();
            // Each button's envent is the handler the menu calls. The image paths are resource
            // URIs taken as they stand.
            MenuButton cs = new MenuButton() { Content = " 卫生学监测 ", envent = this.WSXJCTJ, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/tj_wsxjc.png" };
            
            MenuButton menubutton5 = new MenuButton() { Content = "  退出  ", envent = this.ExitApp, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/退出.png" };
            MenuButton changePassword = new MenuButton() { Content = @"修改密码", envent = this.ChangePassword, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/changePass.png" };
            MenuButton GRLTJ = new MenuButton() { Content = "  感染趋势  ", envent = this.GRLTJ, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/tj_grl.png" };
            MenuButton QXSYLTJ = new MenuButton() { Content = "ICU器械分析", envent = this.QXSYLTJ, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/tj_qxsyl.png" };
            MenuButton ZGRLTJ = new MenuButton() { Content = "  感染部位  ", envent = this.ZGRLTJ, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/tj_zgrl.png" };
            MenuButton CYRSTJ = new MenuButton() { Content = "  出院人数  ", envent = this.CYRSTJ, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/tj_cyrs.png" };
            MenuButton ICUSummar = new MenuButton() { Content = "ICU汇总", envent = this.ICUSummar, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/重症医学科汇总.png" };
            MenuButton YLFW= new MenuButton() { Content = "医疗废物", envent = this.YlfwTotal, ImageSouce = "/Images/医疗废物.png" };
            MenuButton XSZY = new MenuButton() { Content = @"    主页    ", envent = this.XSZY, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/mainpage.png" };

         
            MenuButton SETTINGS = new MenuButton() { Content = "  用户管理  ", envent = this.UserManger, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/系统设置.png" };
            MenuButton QT = new MenuButton() { Content = "  其它  ", envent = this.Qt, ImageSouce = "/Welvara.Hospital.Platform.Resource;Component/Image/科室设置.png" };

            menu.Add(XSZY);
            menu.Add(cs);
            menu.Add(GRLTJ);
            menu.Add(QXSYLTJ);
            menu.Add(ZGRLTJ);
            menu.Add(CYRSTJ);
            menu.Add(ICUSummar);
            menu.Add(YLFW);

            // Picks 70 when the work area is wider than 1200 pixels and 51 otherwise; the value is
            // passed to MainMenu as its width argument.
            double width = SystemParameters.WorkArea.Width;
            if (width > 1200)
            {
                width =70;
            }
            else
            {
                width = 51;
            }

            // The user-management button appears only when the user type, after trimming, is
            // exactly "02". It sits between the statistics buttons and "其它".
            if (ClientPub.curUserInfo.Yhlx.Trim() == "02")
            {
                //添加用户权限管理
                menu.Add(SETTINGS);
            }
            menu.Add(QT);
            menu.Add(changePassword);
            menu.Add(menubutton5);
            // Missing settings only produce a warning here; the window still loads, and the status
            // bar then starts with the operator part.
            if (ClientPub.Settings != null)
            {
                strbar.Text = "机构：" + ClientPub.Settings.HospitalName;
            }
            else
            {
                MessageBoxEx.ShowMsg("未获取到机构信息，请与管理员联系！", MessageBoxImage.Hand);
            }
            strbar.Text += "    当前操作员：" + ClientPub.curUserInfo.Name;
            // The date shown comes from the service, not the local clock, formatted as
            // year-month-day.
            strbar.Text += "    当前日期：" + ClientPub. ImService.GetDateTime(ClientPub.lic).ToString("yyyy-MM-dd");

            MainMenu mainmenu = new MainMenu("  四川省医院\n感染分析系统", menu, About, width);

            mainmenu.myEvent += About;
            Menu.Content = mainmenu;
            System.Windows.Media.Imaging.BitmapImage bitImage = new System.Windows.Media.Imaging.BitmapImage(new Uri("/院感图标.png", UriKind.Relative));
            img.Source = bitImage;
            // The home page is registered and shown before the preload starts, so it is the page
            // first selected. The static preload thread can be started only once per process,
            // because Thread.Start throws on a thread that has already started.
            this.XSZY(null, null);
            // The other statistics pages are built ahead of time into the same page list.
            LoadThread.LoadUCControl.Start(this.Dispatcher);

            //加载版本信息

            string title = "四川省医院感染分析系统";
            // Stays as the title suffix when UpdateInfo.XML is absent or has no matching entry.
            string VersionName = "(未知版本)";
            string ConfigPath = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
            ConfigPath = System.IO.Path.Combine(ConfigPath, "UpdateInfo.XML");

            if (File.Exists(ConfigPath))
            {
                // Selects ProgramVersion elements whose FileName is exactly "MainVersion". If
                // several match, the last one wins. For example, FileVersion "2.1" gives the
                // suffix "2.1版".
                var connections = from target in XElement.Load(ConfigPath).Descendants("ProgramVersion") where target.Element("FileName").Value == "MainVersion" select target;

                foreach (XElement part in connections)
                {
                    VersionName = part.Element("FileVersion").Value.ToString() + @"版";
                }
            }

            this.Title = title + VersionName;
        }
        /// <summary>
        /// 其它
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Qt(object sender, MouseButtonEventArgs e)
        {
            // The "其它" page is not preloaded, so it is built on the first click and reused
            // afterwards.
            string name = "Qt";
            if (!Exists(name))
            {
                UCControl.Qt.UCQt Qtest = new UCControl.Qt.UCQt();
                MainWindowContent Qtmc = new MainWindowContent(name, Qtest);
                Pub.MainWindowContentList.Add(Qtmc);
                Exists(name);
            }
        }

        /// <summary>
        /// 关于
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void About(object sender, MouseButtonEventArgs e)
        {
            // The dialog is modal. Afterwards, focus goes back to the last menu button, but only
            // when a page is being shown.
            FrmAbout frmabout = new FrmAbout();
            frmabout.ShowDialog();
            if (MainWindowContentControl.Content != null)
            {
                var MenuItemObject = Menu.Content;
                PubControls.Pub.LastMenuButtonFocus();
            }
        }
        /// <summary>
        /// 用户管理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserManger(object sender, MouseButtonEventArgs e)
        {
            // Built on first use; this entry exists only for users who see the user-management
            // button.
            string name = "user";
            if (!Exists(name))
            {
                UCUser uu = new UCUser();
                // When the user page raises its exit event, the window switches back to the home
                // page.
                uu.exitEvent += new RoutedEventHandler(user_exitEvent);
                MainWindowContent ss = new MainWindowContent(name, uu);
                Pub.MainWindowContentList.Add(ss);
                Exists(name);
            }
        }
        private void user_exitEvent(object sender, RoutedEventArgs e)
        {
            XSZY(null, null);
        }
        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SETTINGS(object sender, MouseButtonEventArgs e)
        {
        }
        #region 窗口加载
        /// <summary>
        /// 主页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void XSZY(object sender, MouseButtonEventArgs e)
        {
            // Key "XSZY" is also what user_exitEvent and the Loaded handler rely on to show the
            // home page.
            string name = "XSZY";
            if (!Exists(name))
            {
                UCMainPage uc = new UCMainPage();
                MainWindowContent xszy = new MainWindowContent(name, uc);
                Pub.MainWindowContentList.Add(xszy);
                Exists(name);
            }
        }
        /// <summary>
        /// 卫生学监测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WSXJCTJ(object sender, MouseButtonEventArgs e)
        {            
            // This key and the four after it (GRLTJ, ZGRLTJ, QXSYLTJ, CYRSTJ) match the keys
            // LoadThread registers. If the preload has already run, the first Exists call finds
            // the entry and shows it without building a new page.
            string name = "WSXJCTJ";
            if (!Exists(name))
            {                
                UCControl.UCPub.UCStatisticalMain wsxTJ =new UCControl.UCPub.UCStatisticalMain(new UCControl.HygieneMonitor.UCHygieneMonitor());
                MainWindowContent wsxjctj = new MainWindowContent(name, wsxTJ);
                Pub.MainWindowContentList.Add(wsxjctj);
                Exists(name);
            }
        }
        /// <summary>
        /// 感染率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GRLTJ(object sender, MouseButtonEventArgs e)
        {
            string name = "GRLTJ";
            if (!Exists(name))
            {
                UCControl.UCPub.UCStatisticalMain uclwtj = new UCControl.UCPub.UCStatisticalMain(new UCControl.InfectionRate.UCInfectionRate());
                MainWindowContent grltj = new MainWindowContent(name, uclwtj);
                Pub.MainWindowContentList.Add(grltj);
                Exists(name);
            }
        }
        /// <summary>
        /// 总感染率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ZGRLTJ(object sender, MouseButtonEventArgs e)
        {
            string name = "ZGRLTJ";
            if (!Exists(name))
            {
                UCControl.UCPub.UCStatisticalMain uczg = new UCControl.UCPub.UCStatisticalMain(new UCControl.InfectionTotal.UCInfectionTotal());
                MainWindowContent zgrltj = new MainWindowContent(name, uczg);
                Pub.MainWindowContentList.Add(zgrltj);
                Exists(name);
            }
        }
        /// <summary>
        /// 器械使用率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void QXSYLTJ(object sender, MouseButtonEventArgs e)
        {
            string name = "QXSYLTJ";
            if (!Exists(name))
            {
                UCControl.UCPub.UCStatisticalMain uczg = new UCControl.UCPub.UCStatisticalMain(new UCControl.InstrumentUsage.UCInstrumentUsage());
                MainWindowContent qxsyltj = new MainWindowContent(name, uczg);
                Pub.MainWindowContentList.Add(qxsyltj);
                Exists(name);
            }
        }
        /// <summary>
        /// 出院人数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CYRSTJ(object sender, MouseButtonEventArgs e)
        {

            string name = "CYRSTJ";
            if (!Exists(name))
            {
               UCControl.UCPub.UCStatisticalMain uxt = new UCControl.UCPub.UCStatisticalMain(new UCControl.OutHospital.UCOutHospital());

                MainWindowContent cyrstj = new MainWindowContent(name, uxt);
                Pub.MainWindowContentList.Add(cyrstj);
                Exists(name);
            }
        }
        /// <summary>
        /// 医感发病率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ICUSummar(object sender, MouseButtonEventArgs e)
        {
            // The preloaded page under "ICUSummar" is the same infection-morbidity page this
            // handler would build, so either route yields one entry.
            string name = "ICUSummar";
            if (!Exists(name))
            {
                UCControl.UCPub.UCStatisticalMain uxt = new UCControl.UCPub.UCStatisticalMain(new UCControl.InfectionMorbiditys.UCInfectionMorbidity());

                MainWindowContent cyrstj = new MainWindowContent(name, uxt);
                Pub.MainWindowContentList.Add(cyrstj);
                Exists(name);
            }
        }
        /// <summary>
        /// 医疗废物
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void YlfwTotal(object sender, MouseButtonEventArgs e)
        {
            // "YlfwSummar" is not preloaded; the page is built on the first click.
            string name = "YlfwSummar";
            if (!Exists(name))
            {
                UCControl.UCPub.UCStatisticalMain uxt = new UCControl.UCPub.UCStatisticalMain(new UCControl.YlfwTotal.UCYlfwTotal());

                MainWindowContent cyrstj = new MainWindowContent(name, uxt);
                Pub.MainWindowContentList.Add(cyrstj);
                Exists(name);
            }
        }

       
        /// <summary>
        /// 加载UC控件
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        bool Exists(string name)
        {
            // Find returns the first entry whose name matches exactly. If the same key were added
            // twice, only the first entry would ever be shown.
            MainWindowContent MainWindowContextItem = Pub.MainWindowContentList.Find(n => n.Name == name);
            if (MainWindowContextItem == null)
            {
                return false;
            }
            else
            {
                // Clicking the page already on screen changes nothing and still returns true.
                if (!MainWindowContextItem.isSelected)
                {
                    foreach (MainWindowContent item in Pub.MainWindowContentList)
                    {
                        if (item.isSelected)
                        {
                            // The content currently displayed is written back into every selected
                            // entry before it is deselected, so that entry keeps the control that
                            // was actually on screen.
                            item.Item = this.MainWindowContentControl.Content as System.Windows.Controls.UserControl;
                            item.isSelected = false;
                        }
                    }
                    // For example, with the home page selected, clicking 感染趋势 deselects "XSZY",
                    // shows the "GRLTJ" control and marks it selected.
                    MainWindowContextItem.Item.Visibility = Visibility.Visible;
                    this.MainWindowContentControl.Content = MainWindowContextItem.Item;
                    MainWindowContextItem.isSelected = true;
                }
                // True means the page is now shown, whether it was just switched to or was already
                // selected.
                return true;
            }

        }
        #endregion

        /// <summary>
        /// 修改密码
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ChangePassword(object sender, MouseButtonEventArgs e)
        {
            // The dialog is modal and receives this window. Menu focus is restored afterwards, as
            // in About.
            PasswordModify pm = new PasswordModify(this);
            pm.ShowDialog();

            if (MainWindowContentControl.Content != null)
            {
                var MenuItemObject = Menu.Content;
                PubControls.Pub.LastMenuButtonFocus();
            }

        }
        /// <summary>
        /// 预估趋势分析
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ygqsfx(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// 退出系统
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitApp(object sender, MouseButtonEventArgs e)
        {
            // Environment.Exit follows Shutdown so that any foreground threads still running
            // cannot keep the process alive.
            Application.Current.Shutdown();
            System.Environment.Exit(System.Environment.ExitCode);
        }


        private void cxyyxx_Click(object sender, MouseButtonEventArgs e)
        {
            InfectionMonitor.UCControlLibrary.Pages.HospitalInfoSerch.FrmHospitalSearch frm = new InfectionMonitor.UCControlLibrary.Pages.HospitalInfoSerch.FrmHospitalSearch(this);
            frm.ShowDialog();
        }
    }
}
