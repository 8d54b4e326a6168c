/*
 * A WPF window with no logic beyond loading its XAML, and a Stop method that closes it.
 */
using System.Windows;
using System.Windows.Controls;


namespace IMSsjcClient.Page.Wkssjclr
{
    /// <summary>
    /// FrmProcessBar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmProcessBar : Window
    {
        public FrmProcessBar()
        {
            InitializeComponent();
        }
        public void Stop()
        {
            this.Close();
        }
    }
    
}
