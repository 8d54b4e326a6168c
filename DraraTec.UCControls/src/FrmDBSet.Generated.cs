#pragma warning disable 1591

namespace DraraTec.UCControls {
    
    
    /// <summary>
    /// FrmDBSet
    /// </summary>
    public partial class FrmDBSet : System.Windows.Window, System.Windows.Markup.IComponentConnector {
        
        
        #line 35 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.Border ContentPanel;
        
        #line default
        #line hidden
        
        #line 38 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.TextBox txtServer;
        
        #line default
        #line hidden
        
        #line 40 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.TextBox txtUserID;
        
        #line default
        #line hidden
        
        #line 41 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.PasswordBox txtPassword;
        
        #line default
        #line hidden
        
        #line 42 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.TextBox txtDataBase;
        
        #line default
        #line hidden
        
        #line 44 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.Button btnTest;
        
        #line default
        #line hidden
        
        #line 45 "..\..\FrmDBSet.xaml"
        internal System.Windows.Controls.Button btnSave;
        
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
            System.Uri resourceLocater = new System.Uri("/DraraTec.UCControls;component/frmdbset.xaml", System.UriKind.Relative);
            
            #line 1 "..\..\FrmDBSet.xaml"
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
                
                #line 10 "..\..\FrmDBSet.xaml"
                ((FrmDBSet)(target)).Loaded += new System.Windows.RoutedEventHandler(this.Window_Loaded);
                
                #line default
                #line hidden
                return;
            case 2:
                this.ContentPanel = ((System.Windows.Controls.Border)(target));
                return;
            case 3:
                this.txtServer = ((System.Windows.Controls.TextBox)(target));
                return;
            case 4:
                this.txtUserID = ((System.Windows.Controls.TextBox)(target));
                return;
            case 5:
                this.txtPassword = ((System.Windows.Controls.PasswordBox)(target));
                return;
            case 6:
                this.txtDataBase = ((System.Windows.Controls.TextBox)(target));
                return;
            case 7:
                this.btnTest = ((System.Windows.Controls.Button)(target));
                
                #line 44 "..\..\FrmDBSet.xaml"
                this.btnTest.Click += new System.Windows.RoutedEventHandler(this.btnTest_Click);
                
                #line default
                #line hidden
                return;
            case 8:
                this.btnSave = ((System.Windows.Controls.Button)(target));
                
                #line 45 "..\..\FrmDBSet.xaml"
                this.btnSave.Click += new System.Windows.RoutedEventHandler(this.btnSave_Click);
                
                #line default
                #line hidden
                return;
            }
            this._contentLoaded = true;
        }
    }
}

#pragma warning restore 1591
