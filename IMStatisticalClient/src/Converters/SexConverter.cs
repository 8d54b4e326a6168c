/*
 * Two-way converter for option-button bindings: it checks the button whose ConverterParameter
 * matches the bound value, and writes that parameter back when the button is checked.
 */
namespace IMStatisticalClient.Converters
{
    using System;
    using System.Windows.Data;

    public class SexConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return false;
            }
            // The trimmed text of both sides is compared, so " 1" and "1" count as equal. The
            // binding must supply a ConverterParameter, because ToString is called on it.
            if (value.ToString().Trim() == parameter.ToString().Trim())
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Hands back the parameter only when the button becomes checked.
            if (value is bool && (bool)value)
            {
                return parameter;
            }
            // Binding.DoNothing leaves the source as it is, so a button being unchecked does not
            // overwrite the value just written by the newly checked one.
            return Binding.DoNothing;
        }
    }
}
