/*
 * A combo box that raises a bubbling "enter key down" routed event when its drop-down opens or the
 * box is double-clicked. Enter opens the drop-down. The default style is looked up under this
 * type, and its template must contain a TextBox named "tb", which OnDropDownOpened reads.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    public class QueryCombobox : ComboBox
    {
        public QueryCombobox()
        {
           
        }

        # region IsTogbuttonShow
        /// <summary>
        /// Gets or sets a value indicating whether [is togbutton show].
        /// </summary>
        /// <value><c>true</c> if [is togbutton show]; otherwise, <c>false</c>.</value>
        public Visibility IsTogbuttonShow
        {
            // Defaults to Visible.
            get { return (Visibility)GetValue(IsTogbuttonShowProperty); }
            set { SetValue(IsTogbuttonShowProperty, value); }
        }

        /// <summary>
        /// The is togbutton show property
        /// </summary>
        public static readonly DependencyProperty IsTogbuttonShowProperty =
            DependencyProperty.Register("IsTogbuttonShow", typeof(Visibility), typeof(QueryCombobox), new PropertyMetadata(Visibility.Visible));

        #endregion

        #region Custom Events
        /// <summary>
        /// The enter key down routed event
        /// </summary>
        public static readonly RoutedEvent EnterKeyDownRoutedEvent = EventManager.RegisterRoutedEvent("OnEnterKeyDown", RoutingStrategy.Bubble, typeof(EventHandler<RoutedEventArgs>), typeof(QueryCombobox));
        public event RoutedEventHandler OnEnterKeyDown
        {
            add { AddHandler(EnterKeyDownRoutedEvent, value); }
            remove { RemoveHandler(EnterKeyDownRoutedEvent, value); }
        }

        #endregion

        #region Overriden Methods

        static QueryCombobox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(QueryCombobox), new FrameworkPropertyMetadata(typeof(QueryCombobox)));
        }

        protected override void OnDropDownOpened(EventArgs e)
        {
            base.OnDropDownOpened(e);
            // The text is taken from the template's "tb" box before the event is raised. Handlers
            // may change the items or text.
            string text = (Template.FindName("tb", this) as TextBox).Text;
            RoutedEventArgs args = new RoutedEventArgs(EnterKeyDownRoutedEvent, this);
            RaiseEvent(args);
            // Setting Text to the same value raises no change, so it is cleared first. Restoring
            // it then counts as a real change.
            this.Text = "";
            this.Text = text;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The state is read before base handling, so Enter opens the drop-down only if it was
            // closed before the key. An Enter that closes it does not reopen it at once.
            bool isOpen = this.IsDropDownOpen;
            base.OnKeyDown(e);
            if (e.Key == Key.Return && !isOpen)
            {
                this.IsDropDownOpen = true;
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            string text = this.Text;
            RoutedEventArgs args = new RoutedEventArgs(EnterKeyDownRoutedEvent, this);
            RaiseEvent(args);
            this.Text = "";
            this.Text = text;
            // When the drop-down was closed, opening it runs OnDropDownOpened, so one double-click
            // raises the event twice.
            this.IsDropDownOpen = true;
        }
        #endregion
    }
}
