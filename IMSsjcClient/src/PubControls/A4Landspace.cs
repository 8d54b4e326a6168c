/*
 * A ContentControl subclass with two dependency properties, IsPrint (default true) and Visible
 * (default Visibility.Visible), whose look comes from a theme style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using SysPub;

namespace IMSsjcClient.PubControls
{
    public class A4Landspace : ContentControl
    {

        /// <summary>
        /// Being a dependency property, its value can come from bindings, styles or triggers, and
        /// WPF then bypasses the IsPrint wrapper, so logic placed in the accessors would not run.
        /// </summary>
        internal static readonly DependencyProperty IsPrintProperty =
        DependencyProperty.Register("IsPrint", typeof(bool), typeof(A4Landspace), new PropertyMetadata(true));
        /// <summary>
        /// 是否是打印
        /// </summary>

        public bool IsPrint
        {
            get { return (bool)GetValue(IsPrintProperty); }
            set { SetValue(IsPrintProperty, value); }
        }

        internal static readonly DependencyProperty VisibleProperty =
        DependencyProperty.Register("Visible", typeof(Visibility), typeof(A4Landspace), new PropertyMetadata(Visibility.Visible));
        /// <summary>
        /// 是否显示预览窗体
        /// </summary>
        public Visibility Visible
        {
            get { return (Visibility)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }


        static A4Landspace()
        {
            // Without this, the ContentControl default style would be used and a template written
            // for this type ignored.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A4Landspace), new FrameworkPropertyMetadata(typeof(A4Landspace)));
        }

        public A4Landspace()
        {
            this.Loaded += A4Landspace_Loaded;
        }

        private void A4Landspace_Loaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
