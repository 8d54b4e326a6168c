/*
 * One-way WPF converter that shows a hospital's name in place of its ID by searching the shared
 * client hospital list; ConvertBack throws.
 */
namespace IMStatisticalClient.Converters
{
    using System;
    using System.Windows.Data;

    public class HospitalConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((value != null) && (value != (object)""))
            {
                // Both IDs are trimmed before comparing and Find returns the first match. An ID
                // with no match yields an empty string rather than the raw ID, while null input is
                // passed through unchanged.
                IMServiceModel.IMService.DictHospitalInfo dhi = InfectionMonitor.UCControlLibrary.ClientPub.dicHsopitalInfolist.Find(n => n.HospitalID.Trim() == value.ToString().Trim());
                if (dhi != null)
                {
                    return dhi.Name;
                }
                return "";
            }
            return value;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
