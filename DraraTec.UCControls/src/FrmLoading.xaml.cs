/*
 * A window whose code only loads its XAML-defined content. It has no behaviour of its own.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Media.Effects;

namespace DraraTec.UCControls
{
    /// <summary>
    /// FrmLoading.xaml 的交互逻辑
    /// </summary>
    public partial class FrmLoading : Window
    {
        public FrmLoading()
        {
            this.InitializeComponent();
        }
    }
}
