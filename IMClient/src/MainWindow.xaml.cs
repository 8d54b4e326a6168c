/*
 * Hosts the entry pages behind a side menu. Page wraps a factory so that each page is created on
 * its first click and then reused from pages. Changed subscribes to a page's myEvent and records
 * that page's flag in unsaved. OnClosing reads those flags and asks before exiting while any page
 * still reports changes. System settings, password change and exit are plain actions, not cached
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using InfectionMonitor.UCControlLibrary;
using InfectionMonitor.UCControlLibrary.Pages.About;
using InfectionMonitor.UCControlLibrary.Pages.ICUInfo;
using InfectionMonitor.UCControlLibrary.Pages.ICULog;
using InfectionMonitor.UCControlLibrary.Pages.ICURating;
using InfectionMonitor.UCControlLibrary.Pages.InfectionMorbidity;
using InfectionMonitor.UCControlLibrary.Pages.SysSettings;
using InfectionMonitor.UCControlLibrary.Pages.WSXJCB;
using InfectionMonitor.UCControlLibrary.Pages.ZHXDCB;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;
using MenuButton = InfectionMonitor.UCControlLibrary.PubControls.MainMenu.MenuButton;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace IMClient
{
    /// <summary>
    /// 主窗体：左侧菜单（MainMenu）打开各录入页面
    /// </summary>
    public partial class MainWindow : Window
    {
        private const string image = "/Welvara.Hospital.Platform.Resource;Component/Image/";

        /// <summary>
        /// 已打开的页面（按菜单名），切换回来时仍是同一个，未保存的录入还在
        /// </summary>
        private Dictionary<string, UserControl> pages = new Dictionary<string, UserControl>();

        /// <summary>
        /// 页面有无未保存的修改：页面的 myEvent 修改时以 true、保存后以 false 为 sender
        /// </summary>
        private Dictionary<string, bool> unsaved = new Dictionary<string, bool>();

        public MainWindow()
        {
            InitializeComponent();
            // Also PubControls.Pub.mainWindow, the owner of the windows the pages open.
            ClientPub.mainWindow = this;

            ObservableCollection<MenuButton> menu = new ObservableCollection<MenuButton>();
            menu.Add(Page("主页", "mainpage.png", () => new UCMainPage()));
            // Only the five pages that expose myEvent are wired to Changed. The other pages never
            // get an entry in unsaved, so edits left on them do not trigger the exit prompt.
            menu.Add(Page("ICU监测", null, () => { UCNISMainControl p = new UCNISMainControl(); p.myEvent += Changed("ICU监测"); return p; }));
            menu.Add(Page("ICU日志", null, () => { UCICUlog p = new UCICUlog(); p.myEvent += Changed("ICU日志"); return p; }));
            menu.Add(Page("ICU病情分级", null, () => { UCICURatingMonitor p = new UCICURatingMonitor(); p.myEvent += Changed("ICU病情分级"); return p; }));
            menu.Add(Page("ICU汇总", "重症医学科汇总.png", () => new UCICUSummary()));
            menu.Add(Page("卫生学监测", "tj_wsxjc.png", () => { UCHygieneMonitor p = new UCHygieneMonitor(); p.myEvent += Changed("卫生学监测"); return p; }));
            menu.Add(Page("综合病例监测", null, () => { UCCaseMonitor p = new UCCaseMonitor(); p.myEvent += Changed("综合病例监测"); return p; }));
            menu.Add(Page("科室设置", "科室设置.png", () => new ICUInfo()));
            menu.Add(Page("数据导入", null, () => new UCImportData()));
            // The settings dialog is created anew on each click and is not kept in pages, so
            // nothing in it carries over between openings.
            menu.Add(new MenuButton() { Content = "系统设置", ImageSouce = image + "系统设置.png", envent = (s, e) => new UCSettings() { Owner = this }.ShowDialog() });
            menu.Add(new MenuButton() { Content = "修改密码", ImageSouce = image + "changePass.png", envent = (s, e) => ChangePassword() });
            menu.Add(new MenuButton() { Content = "退出", ImageSouce = image + "退出.png", envent = (s, e) => Close() });

            // A work area wider than 1200 units gets a menu width of 70, otherwise 51. For
            // example, a work area 1366 wide gives 70 and one 1024 wide gives 51.
            double width = SystemParameters.WorkArea.Width > 1200 ? 70 : 51;
            Menu.Content = new MainMenu("医院感染\n监测系统", menu, (s, e) => new FrmAbout().ShowDialog(), width);
            // Calls the first button's handler directly, so the home page is created, cached and
            // shown at start-up. This relies on the home page being the first button added.
            menu[0].envent(null, null);
        }

        /// <summary>
        /// 菜单按钮：第一次点击时建页面，以后显示同一个
        /// </summary>
        private MenuButton Page(string name, string imageName, Func<UserControl> create)
        {
            return new MenuButton()
            {
                Content = name,
                ImageSouce = imageName == null ? null : image + imageName,
                envent = (s, e) =>
                {
                    // The button name is the cache key, so two buttons with the same name would
                    // share one page instance.
                    if (!pages.ContainsKey(name))
                    {
                        pages.Add(name, create());
                    }
                    MainWindowContentControl.Content = pages[name];
                }
            };
        }

        private EventHandler Changed(string name)
        {
            return (s, e) =>
            {
                // Only a bool sender changes the flag, and any other sender is ignored. A page
                // that has never raised the event has no entry, which counts as saved.
                if (s is bool)
                {
                    unsaved[name] = (bool)s;
                }
            };
        }

        /// <summary>
        /// 修改密码放在对话框中，保存或取消时关闭
        /// </summary>
        private void ChangePassword()
        {
            Window window = new Window() { Title = "修改密码", Owner = this, SizeToContent = SizeToContent.WidthAndHeight, WindowStartupLocation = WindowStartupLocation.CenterOwner, ResizeMode = ResizeMode.NoResize };
            UCPasswordModify passwordModify = new UCPasswordModify(window);
            passwordModify.SetEvent((s, e) => window.Close());
            window.Content = passwordModify;
            window.ShowDialog();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            // The prompt appears only when some page's last reported flag is true. Any answer
            // other than Yes cancels the close, and base.OnClosing still runs afterwards so
            // Closing handlers see the cancelled state.
            if (unsaved.ContainsValue(true) && MessageBoxEx.ShowMsg("有未保存的数据，是否退出？", "提示", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                e.Cancel = true;
            }
            base.OnClosing(e);
        }
    }
}
