/*
 * Holds static state shared across the program: the observable list of menu buttons, the name of
 * the last chosen menu, and the main and login windows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 该类用于存储一些程序中需要用到的共通变量
    /// </summary>
    public class Pub
    {
        public  static ObservableCollection<MainMenu.MenuButton> MBList = new ObservableCollection<MainMenu.MenuButton>();
        public static string LastMenuName = "";

        public static Window mainWindow;
        public static FrmLogin frmLogin;

        /// <summary>
        /// 刷新菜单
        /// </summary>
        public static void LastMenuButtonFocus()
        {

            // With a name set, finds the first button whose Content equals LastMenuName and sets
            // its ButtonStatus to "1". An empty name changes nothing.
            if (LastMenuName != "")
            {
                List<MainMenu.MenuButton> l= MBList.ToList();
               MainMenu.MenuButton mb= l.Find(n => n.Content == LastMenuName);
               mb.ButtonStatus = "1";
            }
        }
    }
}
