/*
 * Code-behind for the UCICUPatientLog user control; its constructor only loads the XAML-defined
 * content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCICUPatientLog.xaml 的交互逻辑
    /// </summary>
    public partial class UCICUPatientLog : UserControl
    {
        public UCICUPatientLog()
        {
            InitializeComponent();
        }
    }
}
