/*
 * Does for specimens what the pathogen picker does for pathogens. It lists
 * ClientPub.dictSopecimenlist as radio buttons labelled with the ID, a space and the name.
 * Checking one copies that entry's CName into the HospitalInfection record's SpecimenID and hands
 * the record to the Infection object's BingDingInf. Init supplies the record and target, and the
 * buttons are built on the first Loaded only.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    public partial class songjianbiaoben
    {
        private IMServiceModel.IMService.HospitalInfection hsInf;

        Infection m_infection;

        /// <summary>
        /// Keeps a repeated Loaded event, raised when the control is re-added to the visual tree,
        /// from building the button lists again.
        /// </summary>
        bool inited;

        public songjianbiaoben()
        {
            this.InitializeComponent();
            this.Loaded += new RoutedEventHandler(songjianbiaoben_Loaded);
        }
        private void songjianbiaoben_Loaded(object sender, RoutedEventArgs e)
        {
            if (!inited)
            {
                GetSongjianBiaoben();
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
        private void GetSongjianBiaoben()
        {
            dictSpecimentree.Items.Clear();
            int i = 1;
            if (ClientPub.dictSopecimenlist != null)
            {
                foreach (IMServiceModel.IMService.DictSpecimen dict in ClientPub.dictSopecimenlist)
                {
                    RadioButton rb = new RadioButton();
                    rb.Content = dict.SpecimenID + " " + dict.CName;
                    Binding hdbind = new Binding();
                    hdbind.Source = dict;
                    // The shared group name "check" lets only one specimen be checked at a time
                    // across both lists.
                    rb.GroupName = "check";
                    rb.DataContext = dict;
                    rb.SetBinding(HeaderedItemsControl.HeaderProperty, hdbind);
                    rb.Checked += new RoutedEventHandler(checkBoxChecked);
                    // Counting from 1, entries 1 to 24 fill dictSpecimentree and entry 25 onward
                    // fill dictSpecimentree1.
                    if (i < 25)
                    {
                        this.dictSpecimentree.Items.Add(rb);
                    }
                    else
                    {
                        this.dictSpecimentree1.Items.Add(rb);
                    }
                    i++;
                }
            }
        }
        private void checkBoxChecked(object sender, RoutedEventArgs e)
        {
            if (hsInf == null)
            {
                hsInf = new IMServiceModel.IMService.HospitalInfection();
            }
            IMServiceModel.IMService.DictSpecimen dict = (IMServiceModel.IMService.DictSpecimen)((RadioButton)(sender)).DataContext;
            try
            {
                // The record's SpecimenID field receives the entry's CName; any exception here or
                // in BingDingInf is caught and dropped, so nothing is shown.
                hsInf.SpecimenID = dict.CName;
                m_infection.BingDingInf(hsInf);
            }
            catch (Exception)
            { }
        }

    }
}
