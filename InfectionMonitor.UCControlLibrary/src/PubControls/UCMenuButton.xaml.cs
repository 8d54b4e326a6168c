/*
 * Code-behind for a menu button whose bound MenuButton is read from its DataContext.
 */
using System.Windows.Controls;


namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// UCMenuButton.xaml 的交互逻辑
    /// </summary>
    public partial class UCMenuButton : UserControl
    {
        private MainMenu.MenuButton mb { get { return this.DataContext as MainMenu.MenuButton; } }
        public UCMenuButton()
        {
            InitializeComponent();
        }
    }
}
