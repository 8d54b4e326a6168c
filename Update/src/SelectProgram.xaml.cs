/*
 * Modal window for picking the program to update: on load it fills the combo box with the program
 * names the service returns, and selectP shows it and, when the user confirms, copies the chosen
 * name into Pub.ProName and clears Pub.ExeName.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Update
{
    /// <summary>
    /// SelectProgram.xaml 的交互逻辑
    /// </summary>
    public partial class SelectProgram : Window
    {
        public bool selected = false;
        public SelectProgram()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(SelectProgram_Loaded);
        }

        void SelectProgram_Loaded(object sender, RoutedEventArgs e)
        {
            List<String> resList ;
            PubFunc.USC.GetProgram(out resList, PubFunc.UPDATELIC);
            cbb1.Items.Clear();
            for (int i = 0; i < resList.Count;i++ )
            {
                cbb1.Items.Add(resList[i]);
            }
            // Preselecting the first name means OK takes a real name whenever the list is not
            // empty.
            if (cbb1.Items.Count > 0)
            {
                cbb1.SelectedIndex = 0;
            }
        }

        public static bool selectP()
        {
            SelectProgram sp = new SelectProgram();
            sp.ShowDialog();
            if (sp.selected)
            {
                Pub.ProName = sp.pname;
                Pub.ExeName =sp.pexe;
            }
            return sp.selected;
        }
        public String pname = "";
        public String pexe = "";
        /// <summary>
        /// OK sets selected, which selectP reads after ShowDialog returns.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            pname = cbb1.Text;
            pexe = "";
            selected = true;
            this.Close();
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            selected = false;
            this.Close();
        }
    }
}
