/*
 * Builds the main window's left-hand menu from a caller-supplied list of MenuButton items. The
 * constructor stores that list in Pub.MBList and binds it, so the menu and other code share one
 * list. Clicking a button marks it selected, clears all others, runs its handler and records its
 * text in Pub.LastMenuName. Clicks on the title and the about area are forwarded to myEvent and to
 * the handler given at construction, and nothing happens when these are unset.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 主窗体左侧菜单：标题、菜单按钮（UCMenuButton）和“关于”
    /// </summary>
    public partial class MainMenu : UserControl
    {
        /// <summary>
        /// 点击标题时发生
        /// </summary>
        public event MouseButtonEventHandler myEvent;

        private MouseButtonEventHandler about;

        /// <summary>
        /// 菜单按钮的宽和高
        /// </summary>
        public double ButtonWidth { get; private set; }

        public MainMenu(string title, ObservableCollection<MenuButton> menuButtons, MouseButtonEventHandler about, double width)
        {
            ButtonWidth = width;
            InitializeComponent();
            this.title.Text = title;
            this.about = about;
            // The shared list is the one LastMenuButtonFocus searches.
            Pub.MBList = menuButtons;
            buttons.ItemsSource = menuButtons;
        }

        private void Button_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Buttons are templated from the bound items, so the clicked MenuButton is taken from
            // the sender's DataContext; other senders are ignored.
            MenuButton mb = ((FrameworkElement)sender).DataContext as MenuButton;
            if (mb == null)
            {
                return;
            }
            foreach (MenuButton other in Pub.MBList)
            {
                // Exactly one button ends up "1" and every other one "0", which also clears a
                // hover state "2" left on another button.
                other.ButtonStatus = other == mb ? "1" : "0";
            }
            if (mb.envent != null)
            {
                mb.envent(sender, e);
            }
            // Recorded after the handler runs, so inside the handler Pub.LastMenuName still holds
            // the previous menu's name.
            Pub.LastMenuName = mb.Content;
        }

        private void Title_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (myEvent != null)
            {
                myEvent(sender, e);
            }
        }

        private void About_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (about != null)
            {
                about(sender, e);
            }
        }

        /// <summary>
        /// 菜单按钮
        /// </summary>
        public class MenuButton : INotifyPropertyChanged
        {
            private string buttonStatus = "0";

            public event PropertyChangedEventHandler PropertyChanged;

            /// <summary>
            /// 按钮文字
            /// </summary>
            public string Content { get; set; }

            /// <summary>
            /// 图标地址
            /// </summary>
            public string ImageSouce { get; set; }

            /// <summary>
            /// 点击时执行
            /// </summary>
            public MouseButtonEventHandler envent { get; set; }

            /// <summary>
            /// "0" 常态，"2" 鼠标经过，"1" 选中（BorderEx.Status 绑定于此）
            /// </summary>
            public string ButtonStatus
            {
                get { return buttonStatus; }
                set
                {
                    // Raises a change notification on every set, even when the value is the same,
                    // so the bound border always refreshes.
                    buttonStatus = value;
                    if (PropertyChanged != null)
                    {
                        PropertyChanged(this, new PropertyChangedEventArgs("ButtonStatus"));
                    }
                }
            }
        }
    }
}
