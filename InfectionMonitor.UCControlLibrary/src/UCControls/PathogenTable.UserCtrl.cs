/*
 * Builds a radio-button picker from the pathogen dictionary list in ClientPub. When a button is
 * checked, the pathogen's CName is written into the HospitalInfection record, and that record is
 * passed to the Infection object's BingDingInf. The host calls Init to supply the record and the
 * Infection target. The buttons are built once, on the first Loaded event.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    //病原菌
    public partial class PathogenTable
    {
        public event System.Windows.RoutedEventHandler myEvent;
        /// <summary>
        /// Set after the first Loaded, because Loaded can fire again when the control re-enters the
        /// visual tree, and the lists must not be rebuilt each time.
        /// </summary>
        bool inited;

        private IMServiceModel.IMService.HospitalInfection hsInf;

        private Infection m_infection;

        public PathogenTable()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(PathogenTable_Loaded);
        }
        private void PathogenTable_Loaded(object sender, RoutedEventArgs e)
        {
            if (!inited)
            {
                GetpathogenTable();
                inited = true;
            }
        }

        public void Init(IMServiceModel.IMService.HospitalInfection inf, Infection infection)
        {
            hsInf = new IMServiceModel.IMService.HospitalInfection();
            hsInf = inf;
            m_infection = new Infection();
            m_infection = infection;
        }

        private void GetpathogenTable()
        {
            pathogen.Items.Clear();
            int i = 1;
            if (ClientPub.DictPathogenlist != null)
            {
                foreach (IMServiceModel.IMService.DictPathogen dict in ClientPub.DictPathogenlist)
                {
                    RadioButton rb = new RadioButton();
                    rb.Content = dict.PathogenID + dict.CName;
                    Binding hdbind = new Binding();
                    hdbind.Source = dict;
                    // Every button shares the group "check", so checking one unchecks the one
                    // checked before, whichever list holds it.
                    rb.GroupName = "check";
                    rb.DataContext = dict;
                    // The binding has no path, so the Header property receives the dictionary
                    // entry object itself.
                    rb.SetBinding(HeaderedItemsControl.HeaderProperty, hdbind);
                    rb.Checked += new RoutedEventHandler(checkBoxChecked);
                    // With i starting at 1, the first 24 entries go to pathogen and the rest to
                    // pathogen1; 30 entries give 24 and 6.
                    if (i < 25)
                    {
                        this.pathogen.Items.Add(rb);
                    }
                    else
                    {
                        this.pathogen1.Items.Add(rb);
                    }
                    i++;
                }
            }
        }

        private void checkBoxChecked(object sender, RoutedEventArgs e)
        {
            if (hsInf == null)
            {
                // Before Init runs, hsInf is null, so a blank record is made here; m_infection has
                // no such default and comes only from Init.
                hsInf = new IMServiceModel.IMService.HospitalInfection();
            }
            IMServiceModel.IMService.DictPathogen dict = (IMServiceModel.IMService.DictPathogen)((RadioButton)(sender)).DataContext;
            try
            {
                hsInf.Byt = dict.CName;
                m_infection.BingDingInf(hsInf);
            }
            catch (Exception)
            { }
        }
    }
}
