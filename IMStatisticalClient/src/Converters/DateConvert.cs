/*
 * One-way WPF converter that turns a date value into year-month text in the "yyyy-MM" form
 * (four-digit year, dash, two-digit month); null or empty input gives null, and ConvertBack
 * throws.
 */
namespace IMStatisticalClient.Converters
{
    using System;
    using System.Windows.Data;

    public class DateConvert : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if ((value != null) && (value.ToString() != ""))
            {
                // DateTime.Parse(string) reads the text with the current thread culture and
                // ignores the culture argument; text it cannot parse raises FormatException.
                return System.DateTime.Parse(value.ToString()).ToString("yyyy-MM");
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
