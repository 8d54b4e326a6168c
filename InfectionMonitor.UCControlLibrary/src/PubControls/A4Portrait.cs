/*
 * A ContentControl that carries two dependency properties for its template or bindings to use:
 * IsPrint, a bool that defaults to true, and Visible, a Visibility that defaults to Visible. The
 * static constructor overrides the default style key with this type, so the control takes its look
 * from a style keyed to A4Portrait rather than from the ContentControl style. The instance
 * constructor subscribes a Loaded handler whose body is empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    public class A4Portrait : ContentControl
    {
        //IsPrint
        internal static readonly DependencyProperty IsPrintProperty =
            DependencyProperty.Register("IsPrint", typeof(bool), typeof(A4Portrait), new PropertyMetadata(true));




        /// <summary>
        /// 是否是打印
        /// </summary>
        public bool IsPrint
        {
            // The cast cannot meet null, because the property is registered as bool with a default
            // of true.
            get { return (bool)GetValue(A4Portrait.IsPrintProperty); }
            set { SetValue(A4Portrait.IsPrintProperty, value); }
        }




        //Visible
        internal static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register("Visible", typeof(Visibility), typeof(A4Portrait), new PropertyMetadata(Visibility.Visible));




        /// <summary>
        /// 是否是可读
        /// </summary>
        public Visibility Visible
        {
            get { return (Visibility)GetValue(A4Portrait.VisibleProperty); }
            set { SetValue(A4Portrait.VisibleProperty, value); }
        }



        //静态构造函数
        static A4Portrait()
        {
            //用于在一致性 Style 中保存属性值的键。
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(A4Portrait), new FrameworkPropertyMetadata(typeof(A4Portrait)));
        }


        /// <summary>
        /// Every instance subscribes its own Loaded handler at construction.
        /// </summary>
        public A4Portrait()
        {
            Loaded += new RoutedEventHandler(A4Portrait_Loaded);
        }


        //当控件（或任何为 Border 的父元素）呈现完毕且可以进行交互时发生。
        private void A4Portrait_Loaded(object sender, RoutedEventArgs e)
        {
            
        }
    }
}
