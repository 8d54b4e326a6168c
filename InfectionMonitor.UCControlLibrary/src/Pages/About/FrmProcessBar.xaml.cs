/*
 * Progress window owned by the main window. Call Init to show it with "1/max", then Step to update
 * the "position/max" text, then Stop to close it. Step reuses the Max value stored by Init.
 */
using System.Windows;
using System.Windows.Controls;
namespace InfectionMonitor.UCControlLibrary.Pages.About
{
    /// <summary>
    /// FrmProcessBar.xaml 的交互逻辑
    /// </summary>
    public partial class FrmProcessBar : Window
    {
        public FrmProcessBar()
        {
            InitializeComponent();
            Owner = ClientPub.mainWindow;
        }
        /// <summary>
        /// Set only by Init, so Step shows 0 as the total if Init was never called.
        /// </summary>
        private int Max { get; set; }
        public void Init(int max)
        {
            ProgressText.Text = "1/" + max.ToString();
            Max = max;
            this.Show();
        }
        public void Step(int position)
        {
            ProgressText.Text = position.ToString() + "/" + Max.ToString();
        }
        public void Stop()
        {
            // A closed WPF window cannot be shown again, so each new run needs a new instance.
            this.Close();
        }
    }
}
