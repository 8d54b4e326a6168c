/*
 * Window that prints its grdPage element: print asks the user for a printer through PrintDialog
 * and prints that element as a single visual.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using InfectionMonitor.UCControlLibrary.PubControls;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// ISNullICUPatientLogP1.xaml 的交互逻辑
    /// </summary>
    public partial class ISNullICUPatientLogP1 : Window
    {
        public ISNullICUPatientLogP1()
        {
            InitializeComponent();           
        }
        public void print(){
            PrintDialog dialog = new PrintDialog();
            // ShowDialog returns a nullable bool, so comparing with true treats both cancel
            // (false) and no result (null) as no printing.
            if (dialog.ShowDialog() == true)
            {
                try
                {
                    dialog.PrintVisual(grdPage,"空白页");
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
