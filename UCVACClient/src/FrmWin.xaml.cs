/*
 * Hosts the given UserControl in the grd_parentpanel grid under the given title, and empties that
 * grid when the window closes so the control is detached from this window.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace UCVACClient
{
    /// <summary>
    /// FrmWin.xaml 的交互逻辑
    /// </summary>
    public partial class FrmWin : Window
    {
        public FrmWin(UserControl control, string title)
        {
            InitializeComponent();
            this.Closed += FrmWin_Closed;
            this.Title = title;
            this.grd_parentpanel.Children.Add(control);
        }

        void FrmWin_Closed(object sender, EventArgs e)
        {
            this.grd_parentpanel.Children.Clear();
        }
    }
}
