namespace IMServiceModel.IMService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="StatisticalCharts", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class StatisticalCharts : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsName1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsName2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsName3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsTitleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ChartsValueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsXTipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChartsYTipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InfectionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OutCountField;
        
        private System.ComponentModel.PropertyChangedEventHandler PropertyChangedField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsName1 {
            get {
                return this.ChartsName1Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsName1Field, value) != true)) {
                    this.ChartsName1Field = value;
                    this.RaisePropertyChanged("ChartsName1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsName2 {
            get {
                return this.ChartsName2Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsName2Field, value) != true)) {
                    this.ChartsName2Field = value;
                    this.RaisePropertyChanged("ChartsName2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsName3 {
            get {
                return this.ChartsName3Field;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsName3Field, value) != true)) {
                    this.ChartsName3Field = value;
                    this.RaisePropertyChanged("ChartsName3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsTitle {
            get {
                return this.ChartsTitleField;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsTitleField, value) != true)) {
                    this.ChartsTitleField = value;
                    this.RaisePropertyChanged("ChartsTitle");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsType {
            get {
                return this.ChartsTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsTypeField, value) != true)) {
                    this.ChartsTypeField = value;
                    this.RaisePropertyChanged("ChartsType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ChartsValue {
            get {
                return this.ChartsValueField;
            }
            set {
                if ((this.ChartsValueField.Equals(value) != true)) {
                    this.ChartsValueField = value;
                    this.RaisePropertyChanged("ChartsValue");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsXTip {
            get {
                return this.ChartsXTipField;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsXTipField, value) != true)) {
                    this.ChartsXTipField = value;
                    this.RaisePropertyChanged("ChartsXTip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChartsYTip {
            get {
                return this.ChartsYTipField;
            }
            set {
                if ((object.ReferenceEquals(this.ChartsYTipField, value) != true)) {
                    this.ChartsYTipField = value;
                    this.RaisePropertyChanged("ChartsYTip");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InfectionCount {
            get {
                return this.InfectionCountField;
            }
            set {
                if ((this.InfectionCountField.Equals(value) != true)) {
                    this.InfectionCountField = value;
                    this.RaisePropertyChanged("InfectionCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> MDate {
            get {
                return this.MDateField;
            }
            set {
                if ((this.MDateField.Equals(value) != true)) {
                    this.MDateField = value;
                    this.RaisePropertyChanged("MDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OutCount {
            get {
                return this.OutCountField;
            }
            set {
                if ((this.OutCountField.Equals(value) != true)) {
                    this.OutCountField = value;
                    this.RaisePropertyChanged("OutCount");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                } while ((propertyChangedHandler != propertyChangedHandler2));
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler = this.PropertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler2;
                do {
                    propertyChangedHandler2 = propertyChangedHandler;
                    System.ComponentModel.PropertyChangedEventHandler propertyChangedHandler3 = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(propertyChangedHandler2, value)));
                    propertyChangedHandler = System.Threading.Interlocked.CompareExchange(ref this.PropertyChangedField, propertyChangedHandler3, propertyChangedHandler2);
                } while ((propertyChangedHandler != propertyChangedHandler2));
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ICUPatientLogView", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class ICUPatientLogView : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CurPageCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LogIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<IMServiceModel.IMService.LogView> LogViewListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<IMServiceModel.IMService.LogViewVertical> LogViewVListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PageCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CurPageCount {
            get {
                return this.CurPageCountField;
            }
            set {
                if ((this.CurPageCountField.Equals(value) != true)) {
                    this.CurPageCountField = value;
                    this.RaisePropertyChanged("CurPageCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LogID {
            get {
                return this.LogIDField;
            }
            set {
                if ((this.LogIDField.Equals(value) != true)) {
                    this.LogIDField = value;
                    this.RaisePropertyChanged("LogID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<IMServiceModel.IMService.LogView> LogViewList {
            get {
                return this.LogViewListField;
            }
            set {
                if ((object.ReferenceEquals(this.LogViewListField, value) != true)) {
                    this.LogViewListField = value;
                    this.RaisePropertyChanged("LogViewList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<IMServiceModel.IMService.LogViewVertical> LogViewVList {
            get {
                return this.LogViewVListField;
            }
            set {
                if ((object.ReferenceEquals(this.LogViewVListField, value) != true)) {
                    this.LogViewVListField = value;
                    this.RaisePropertyChanged("LogViewVList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int PageCount {
            get {
                return this.PageCountField;
            }
            set {
                if ((this.PageCountField.Equals(value) != true)) {
                    this.PageCountField = value;
                    this.RaisePropertyChanged("PageCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientNo {
            get {
                return this.PatientNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientNoField, value) != true)) {
                    this.PatientNoField = value;
                    this.RaisePropertyChanged("PatientNo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogView", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class LogView : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Infection1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Infection2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Infection3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsArteriovenousField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsCatheterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsRespiratorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ZyDayField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Date {
            get {
                return this.DateField;
            }
            set {
                if ((this.DateField.Equals(value) != true)) {
                    this.DateField = value;
                    this.RaisePropertyChanged("Date");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Infection1 {
            get {
                return this.Infection1Field;
            }
            set {
                if ((this.Infection1Field.Equals(value) != true)) {
                    this.Infection1Field = value;
                    this.RaisePropertyChanged("Infection1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Infection2 {
            get {
                return this.Infection2Field;
            }
            set {
                if ((this.Infection2Field.Equals(value) != true)) {
                    this.Infection2Field = value;
                    this.RaisePropertyChanged("Infection2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Infection3 {
            get {
                return this.Infection3Field;
            }
            set {
                if ((this.Infection3Field.Equals(value) != true)) {
                    this.Infection3Field = value;
                    this.RaisePropertyChanged("Infection3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsArteriovenous {
            get {
                return this.IsArteriovenousField;
            }
            set {
                if ((this.IsArteriovenousField.Equals(value) != true)) {
                    this.IsArteriovenousField = value;
                    this.RaisePropertyChanged("IsArteriovenous");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsCatheter {
            get {
                return this.IsCatheterField;
            }
            set {
                if ((this.IsCatheterField.Equals(value) != true)) {
                    this.IsCatheterField = value;
                    this.RaisePropertyChanged("IsCatheter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsRespirator {
            get {
                return this.IsRespiratorField;
            }
            set {
                if ((this.IsRespiratorField.Equals(value) != true)) {
                    this.IsRespiratorField = value;
                    this.RaisePropertyChanged("IsRespirator");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ZyDay {
            get {
                return this.ZyDayField;
            }
            set {
                if ((this.ZyDayField.Equals(value) != true)) {
                    this.ZyDayField = value;
                    this.RaisePropertyChanged("ZyDay");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
