/*
 * Window that prints grdPage like ISNullICUPatientLogP1 and, when built, fills two tree views with
 * one radio button per infection diagnosis entry from ClientPub.ImService. All buttons share one
 * group name, so checking one clears the others across both trees.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using InfectionMonitor.UCControlLibrary.PubControls;
using IMServiceModel.IMService;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// ISNullICUPatientLogP2.xaml 的交互逻辑
    /// </summary>
    public partial class ISNullICUPatientLogP2 : Window
    {
        public ISNullICUPatientLogP2()
        {
            InitializeComponent();
            // Needs zhenduantree and zhenduantree1, so it must run after InitializeComponent.
            GetZhenduanTable();
        }
        public void print()
        {
            PrintDialog dialog = new PrintDialog();
            if (dialog.ShowDialog() == true)
            {
                try
                {
                    dialog.PrintVisual(grdPage, "空白页");
                }
                catch (Exception)
                {
                }
            }
        }
        private void GetZhenduanTable()
        {
            zhenduantree.Items.Clear();
            zhenduantree1.Items.Clear();
            List<DictInfectionDiagnose> ddlist = new List<DictInfectionDiagnose>();
            ClientPub.ImService.GetAllDictInfectionDiagnose(out ddlist, ClientPub.lic);
            List<RadioButton> rblist = new List<RadioButton>();

            // zc is the entry count, 0 when the service leaves the list null; value is the 1-based
            // position of the current entry.
            int zc = ddlist == null ? 0 : ddlist.Count;
            int value = 0 + 1;

            if (ddlist != null)
            {
                foreach (DictInfectionDiagnose d in ddlist)
                {
                    RadioButton r = new RadioButton();

                    r.Content = d.DiagnoseID + " " + d.CName;
                    Binding binding = new Binding();
                    binding.Source = d;

                    r.GroupName = "check";

                    // The diagnosis record is kept on the button as well as being shown in its
                    // text.
                    r.DataContext = d;
                    r.SetBinding(HeaderedItemsControl.HeaderProperty, binding);
                    // Positions 1 to 29 go into zhenduantree and later ones into zhenduantree1;
                    // with 45 entries, 29 land in the first tree and 16 in the second.
                    if (value < 30 && (value < zc + 1))
                    {
                        zhenduantree.Items.Add(r);
                    }
                    else
                    {
                        zhenduantree1.Items.Add(r);
                    }
                    value++;
                }
            }
        }


    }
}
