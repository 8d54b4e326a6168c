// The WPF types that TreeModel.cs and SexConverter.cs of 009 name, with the members they use;
// WPF (PresentationCore, PresentationFramework) does not load under Mono.
namespace System.Windows
{
    public enum Visibility { Visible, Hidden, Collapsed }
}

namespace System.Windows.Data
{
    public interface IValueConverter
    {
        object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
        object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
    }

    public class Binding
    {
        public static readonly object DoNothing = new object();
    }
}
