/*
 * Help view whose only code-behind work is to point the img element at the relative resource
 * /Image/vac.png once InitializeComponent has built the XAML elements.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using UCVACClient.ViewModel;
using System.Windows.Media.Imaging;

namespace UCVACClient
{
    /// <summary>
    /// UCHelp.xaml 的交互逻辑
    /// </summary>
    public partial class UCHelp : UserControl
    {
        public UCHelp()
        {
            InitializeComponent();
            img.Source = new BitmapImage(new Uri("/Image/vac.png", UriKind.Relative));
        }

    }
}
