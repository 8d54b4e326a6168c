using System.Windows;

// Themes/Generic.xaml holds the default styles of the templated controls (A4Portrait, A4Landspace,
// CCTimeSpan); WPF looks for it only in an assembly that says so.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
