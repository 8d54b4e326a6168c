#pragma warning disable 1591

namespace DraraTec.UCControls {
    
    
    /// <summary>
    /// DateTimeYearMonth
    /// </summary>
    public partial class DateTimeYearMonth : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector {
        
        
        #line 33 "..\..\DateTimeYearMonth.xaml"
        public event System.Windows.RoutedEventHandler myEvent;
        
        #line default
        #line hidden

        #line 11 "..\..\DateTimeYearMonth.xaml"
        public bool ISY { get; set; }

        #line default
        #line hidden

        #line 14 "..\..\DateTimeYearMonth.xaml"
        public System.Windows.Media.Brush color { get; set; }

        #line default
        #line hidden

        #line 15 "..\..\DateTimeYearMonth.xaml"
        public System.DateTime _YEAR;

        #line default
        #line hidden
        
        #line 16 "..\..\DateTimeYearMonth.xaml"
        public System.DateTime YEAR {
            get {
                return _YEAR;
            }
            set {
                year = value.ToString("yyyy");
                _YEAR = value;
            }
        }
        
        #line default
        #line hidden
        
        #line 20 "..\..\DateTimeYearMonth.xaml"
        public string year = System.DateTime.Now.ToString("yyyy");

        #line default
        #line hidden
        
        #line 22 "..\..\DateTimeYearMonth.xaml"
        private string aMonth = "";

        #line default
        #line hidden
        
        #line 25 "..\..\DateTimeYearMonth.xaml"
        private bool OneLoad = false;
        
        #line 39 "..\..\DateTimeYearMonth.xaml"
        internal System.Windows.Controls.TextBox Year;
        
        #line default
        #line hidden
        
        #line 63 "..\..\DateTimeYearMonth.xaml"
        internal System.Windows.Controls.TextBlock yearcolor;
        
        #line default
        #line hidden
        
        #line 71 "..\..\DateTimeYearMonth.xaml"
        internal System.Windows.Controls.ComboBox month;
        
        #line default
        #line hidden
        
        private bool _contentLoaded;
        
        /// <summary>
        /// InitializeComponent
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            System.Uri resourceLocater = new System.Uri("/DraraTec.UCControls;component/datetimeyearmonth.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\DateTimeYearMonth.xaml"
            System.Windows.Application.LoadComponent(this, resourceLocater);
            
            #line default
            #line hidden
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target) {
            switch (connectionId)
            {
            case 1:
                
                #line 37 "..\..\DateTimeYearMonth.xaml"
                ((System.Windows.Controls.Image)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.YearSubtract);
                
                #line default
                #line hidden
                return;
            case 2:
                this.Year = ((System.Windows.Controls.TextBox)(target));
                
                #line 39 "..\..\DateTimeYearMonth.xaml"
                this.Year.PreviewTextInput += new System.Windows.Input.TextCompositionEventHandler(this.Year_PreviewTextInput_1);
                
                #line default
                #line hidden
                
                #line 39 "..\..\DateTimeYearMonth.xaml"
                this.Year.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.Year_Changed);
                
                #line default
                #line hidden
                
                #line 39 "..\..\DateTimeYearMonth.xaml"
                this.Year.KeyDown += new System.Windows.Input.KeyEventHandler(this.Year_KeyDown);
                
                #line default
                #line hidden
                return;
            case 3:
                
                #line 55 "..\..\DateTimeYearMonth.xaml"
                ((System.Windows.Controls.Image)(target)).MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(this.YearADD);
                
                #line default
                #line hidden
                return;
            case 4:
                this.yearcolor = ((System.Windows.Controls.TextBlock)(target));
                return;
            case 5:
                this.month = ((System.Windows.Controls.ComboBox)(target));
                
                #line 71 "..\..\DateTimeYearMonth.xaml"
                this.month.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.monthSelectChanged);
                
                #line default
                #line hidden
                return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
