/*
 * A user control whose code only loads its XAML. It has no logic of its own.
 */
using System.Windows;
using System.Windows.Controls;

namespace DraraTec.UCControls
{
    /// <summary>
    /// UCLoading.xaml 的交互逻辑
    /// </summary>
    public partial class UCLoading : UserControl
    {
        public UCLoading()
        {
            this.InitializeComponent();
        }

    }
}
