/*
 * Window code-behind whose constructor only loads its XAML layout.
 */
using IMServiceModel;
using System.Windows;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    public partial class UCSsxMainPage : Window
    {
        public UCSsxMainPage()
        {
            InitializeComponent();
        }
    }
}
