/*
 * Code-behind for a user control that only loads its XAML and holds no logic.
 */
using System.Windows;
using System.Windows.Controls;

namespace IMSsjcClient
{
    /// <summary>
    /// SsjcSummaryView.xaml 的交互逻辑
    /// </summary>
    public partial class SsjcSummaryView : UserControl
    {
        public SsjcSummaryView()
        {
            InitializeComponent();
        }
    }
}
