/*
 * A ContentControl subclass carrying the same two dependency properties, IsPrint (default true)
 * and Visible (default Visibility.Visible), and taking its template from a theme style keyed to
 * its own type.
 */
using System.Windows;
using System.Windows.Controls;
using SysPub;

namespace IMSsjcClient.PubControls
{
    public class A4Portrait : ContentControl
    {

        /// <summary>
        /// WPF reads and writes this value through the property system rather than through the
        /// IsPrint wrapper, so bindings and styles work but code in the accessors would be skipped.
        /// </summary>
        internal static readonly DependencyProperty IsPrintProperty =
        DependencyProperty.Register("IsPrint", typeof(bool), typeof(A4Portrait), new PropertyMetadata(true));
        /// <summary>
        /// 是否是打印
        /// </summary>
        public bool IsPrint
        {
            get { return (bool)GetValue(IsPrintProperty); }
            set { SetValue(IsPrintProperty, value); }
        }

        internal static readonly DependencyProperty VisibleProperty =
        DependencyProperty.Register("Visible", typeof(Visibility), typeof(A4Portrait), new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// 是否显示预览窗体
        /// </summary>
        public Visibility Visible
        {
            get { return (Visibility)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }


        static A4Portrait()
        {
            // Needed so a style targeting this type is picked up as the default instead of
            // ContentControl's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A4Portrait), new FrameworkPropertyMetadata(typeof(A4Portrait)));
        }

        public A4Portrait()
        {
            this.Loaded += A4Portrait_Loaded;
        }

        private void A4Portrait_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
