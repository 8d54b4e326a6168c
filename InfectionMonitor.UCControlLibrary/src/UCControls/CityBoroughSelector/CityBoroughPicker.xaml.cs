/*
 * A user control with linked city and borough combo boxes. At construction it takes the cities and
 * boroughs with ProvId "23" from the ClientPub caches. Choosing a city limits the borough list to
 * that city's CityId. With no city selected, it falls back to the Dwsz value of a HospitalUnitInfo
 * DataContext. Pressing Enter in the text box moves focus on through ClientPub.NextUIFocus.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Xml.Serialization;
using IMServiceModel.ViewModel;
using IMServiceModel.IMService;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// CityBoroughPicker.xaml 的交互逻辑
    /// </summary>
    public partial class CityBoroughPicker : UserControl
    {
        private List<DicBorough> boroughList = new List<DicBorough>();
        public CityBoroughPicker()
        {
            InitializeComponent();


            // Both lists are filtered once, here. FindAll returns new lists, so later changes to
            // the ClientPub lists do not reach this control.
            CityCombo.ItemsSource = ClientPub.DicCitylist.FindAll(n => n.ProvId == "23");
            boroughList = ClientPub.DicBroList.FindAll(n=>n.ProvId=="23");
        }

        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ClientPub.NextUIFocus();
            }
        }

        private void CityCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (CityCombo.SelectedValue != null)
            {
                // The selected value is compared as a string against each borough's CityId.
                BoroughCombo.ItemsSource = boroughList.FindAll(n => n.CityId == CityCombo.SelectedValue.ToString());
            }
            else
            {
                // With no city selected, the boroughs follow the bound model's Dwsz instead. If
                // DataContext is not a HospitalUnitInfo, the borough list is left unchanged.
                var _model = DataContext as HospitalUnitInfo;
                if (_model != null)
                {
                    BoroughCombo.ItemsSource = boroughList.FindAll(n => n.CityId == _model.Dwsz);
                }
            }
        }
    }
}
