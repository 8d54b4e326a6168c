/*
 * Code-behind for the ICU information page. The constructor checks the AllDept option. Each of the
 * four event handlers passes its sender and event args unchanged to the same-named method on the
 * Icusetting element, which does the actual work.
 */
using System.Windows;
using System.Windows.Input;
using InfectionMonitor.UCControlLibrary.PubControls;
using InfectionMonitor.UCControlLibrary.UCControls;

namespace InfectionMonitor.UCControlLibrary.Pages.ICUInfo
{
    /// <summary>
    /// ICUInfo.xaml 的交互逻辑
    /// </summary>
    public partial class ICUInfo
    {
        public ICUInfo()
        {
            InitializeComponent();
            AllDept.IsChecked = true;
        }

        private void AddDictDept(object sender, RoutedEventArgs e)
        {
            Icusetting.AddDictDept(sender,e);
        }

        private void UpdateDictDept(object sender, RoutedEventArgs e)
        {
           Icusetting.UpdateDictDept(sender,e);
        }

        private void UpdateDictDept_Click(object sender, MouseButtonEventArgs e)
        {
            Icusetting.UpdateDictDept_Click(sender,e);
        }

        private void SelectDept_Click(object sender, RoutedEventArgs e)
        {
            Icusetting.SelectDept_Click( sender, e);
        }
    }
}
