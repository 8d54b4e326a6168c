#pragma warning disable 1591

namespace IMServiceModel.IMService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DictInfectionDiagnoseClass", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class DictInfectionDiagnoseClass : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiagnoseClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DorderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EditDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndexCodeField;
        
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
        public string CName {
            get {
                return this.CNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CNameField, value) != true)) {
                    this.CNameField = value;
                    this.RaisePropertyChanged("CName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiagnoseClassID {
            get {
                return this.DiagnoseClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DiagnoseClassIDField, value) != true)) {
                    this.DiagnoseClassIDField = value;
                    this.RaisePropertyChanged("DiagnoseClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Dorder {
            get {
                return this.DorderField;
            }
            set {
                if ((this.DorderField.Equals(value) != true)) {
                    this.DorderField = value;
                    this.RaisePropertyChanged("Dorder");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EditDate {
            get {
                return this.EditDateField;
            }
            set {
                if ((this.EditDateField.Equals(value) != true)) {
                    this.EditDateField = value;
                    this.RaisePropertyChanged("EditDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditorID {
            get {
                return this.EditorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.EditorIDField, value) != true)) {
                    this.EditorIDField = value;
                    this.RaisePropertyChanged("EditorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Enabled {
            get {
                return this.EnabledField;
            }
            set {
                if ((this.EnabledField.Equals(value) != true)) {
                    this.EnabledField = value;
                    this.RaisePropertyChanged("Enabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IndexCode {
            get {
                return this.IndexCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.IndexCodeField, value) != true)) {
                    this.IndexCodeField = value;
                    this.RaisePropertyChanged("IndexCode");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MainPageButton", Namespace="http://schemas.datacontract.org/2004/07/IMDataAccess.Model")]
    [System.SerializableAttribute()]
    public class MainPageButton : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsEnableField;
        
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
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentField, value) != true)) {
                    this.ContentField = value;
                    this.RaisePropertyChanged("Content");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.RaisePropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsEnable {
            get {
                return this.IsEnableField;
            }
            set {
                if ((this.IsEnableField.Equals(value) != true)) {
                    this.IsEnableField = value;
                    this.RaisePropertyChanged("IsEnable");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalStatisticalParamatters", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class HospitalStatisticalParamatters : SysPub.StatisticalBase, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnlyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SelectParmsAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SelectParmsHospitalClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SelectParmsHospitalLeveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private SysPub.Enums.StatisticalLevel TJLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearField;
        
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
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSum {
            get {
                return this.IsSumField;
            }
            set {
                if ((this.IsSumField.Equals(value) != true)) {
                    this.IsSumField = value;
                    this.RaisePropertyChanged("IsSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnlyDate {
            get {
                return this.OnlyDateField;
            }
            set {
                if ((this.OnlyDateField.Equals(value) != true)) {
                    this.OnlyDateField = value;
                    this.RaisePropertyChanged("OnlyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SelectParmsArea {
            get {
                return this.SelectParmsAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectParmsAreaField, value) != true)) {
                    this.SelectParmsAreaField = value;
                    this.RaisePropertyChanged("SelectParmsArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SelectParmsHospitalClass {
            get {
                return this.SelectParmsHospitalClassField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectParmsHospitalClassField, value) != true)) {
                    this.SelectParmsHospitalClassField = value;
                    this.RaisePropertyChanged("SelectParmsHospitalClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SelectParmsHospitalLeve {
            get {
                return this.SelectParmsHospitalLeveField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectParmsHospitalLeveField, value) != true)) {
                    this.SelectParmsHospitalLeveField = value;
                    this.RaisePropertyChanged("SelectParmsHospitalLeve");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SysPub.Enums.StatisticalLevel TJLevel {
            get {
                return this.TJLevelField;
            }
            set {
                if ((this.TJLevelField.Equals(value) != true)) {
                    this.TJLevelField = value;
                    this.RaisePropertyChanged("TJLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Year {
            get {
                return this.YearField;
            }
            set {
                if ((object.ReferenceEquals(this.YearField, value) != true)) {
                    this.YearField = value;
                    this.RaisePropertyChanged("Year");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalHygieneMonitorStatistical", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class HospitalHygieneMonitorStatistical : SysPub.StatisticalBase, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> JPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> JSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> KPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> KPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> KSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> NPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> SPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SamplesCombinedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> WPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> XPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XSamplesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YPassCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> YPassRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YSamplesCountField;
        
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
        public System.Nullable<int> JPassCount {
            get {
                return this.JPassCountField;
            }
            set {
                if ((this.JPassCountField.Equals(value) != true)) {
                    this.JPassCountField = value;
                    this.RaisePropertyChanged("JPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> JPassRate {
            get {
                return this.JPassRateField;
            }
            set {
                if ((this.JPassRateField.Equals(value) != true)) {
                    this.JPassRateField = value;
                    this.RaisePropertyChanged("JPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> JSamplesCount {
            get {
                return this.JSamplesCountField;
            }
            set {
                if ((this.JSamplesCountField.Equals(value) != true)) {
                    this.JSamplesCountField = value;
                    this.RaisePropertyChanged("JSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> KPassCount {
            get {
                return this.KPassCountField;
            }
            set {
                if ((this.KPassCountField.Equals(value) != true)) {
                    this.KPassCountField = value;
                    this.RaisePropertyChanged("KPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> KPassRate {
            get {
                return this.KPassRateField;
            }
            set {
                if ((this.KPassRateField.Equals(value) != true)) {
                    this.KPassRateField = value;
                    this.RaisePropertyChanged("KPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> KSamplesCount {
            get {
                return this.KSamplesCountField;
            }
            set {
                if ((this.KSamplesCountField.Equals(value) != true)) {
                    this.KSamplesCountField = value;
                    this.RaisePropertyChanged("KSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NPassCount {
            get {
                return this.NPassCountField;
            }
            set {
                if ((this.NPassCountField.Equals(value) != true)) {
                    this.NPassCountField = value;
                    this.RaisePropertyChanged("NPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> NPassRate {
            get {
                return this.NPassRateField;
            }
            set {
                if ((this.NPassRateField.Equals(value) != true)) {
                    this.NPassRateField = value;
                    this.RaisePropertyChanged("NPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NSamplesCount {
            get {
                return this.NSamplesCountField;
            }
            set {
                if ((this.NSamplesCountField.Equals(value) != true)) {
                    this.NSamplesCountField = value;
                    this.RaisePropertyChanged("NSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PPassCount {
            get {
                return this.PPassCountField;
            }
            set {
                if ((this.PPassCountField.Equals(value) != true)) {
                    this.PPassCountField = value;
                    this.RaisePropertyChanged("PPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> PPassRate {
            get {
                return this.PPassRateField;
            }
            set {
                if ((this.PPassRateField.Equals(value) != true)) {
                    this.PPassRateField = value;
                    this.RaisePropertyChanged("PPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PSamplesCount {
            get {
                return this.PSamplesCountField;
            }
            set {
                if ((this.PSamplesCountField.Equals(value) != true)) {
                    this.PSamplesCountField = value;
                    this.RaisePropertyChanged("PSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SPassCount {
            get {
                return this.SPassCountField;
            }
            set {
                if ((this.SPassCountField.Equals(value) != true)) {
                    this.SPassCountField = value;
                    this.RaisePropertyChanged("SPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> SPassRate {
            get {
                return this.SPassRateField;
            }
            set {
                if ((this.SPassRateField.Equals(value) != true)) {
                    this.SPassRateField = value;
                    this.RaisePropertyChanged("SPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SSamplesCount {
            get {
                return this.SSamplesCountField;
            }
            set {
                if ((this.SSamplesCountField.Equals(value) != true)) {
                    this.SSamplesCountField = value;
                    this.RaisePropertyChanged("SSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SamplesCombined {
            get {
                return this.SamplesCombinedField;
            }
            set {
                if ((this.SamplesCombinedField.Equals(value) != true)) {
                    this.SamplesCombinedField = value;
                    this.RaisePropertyChanged("SamplesCombined");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WPassCount {
            get {
                return this.WPassCountField;
            }
            set {
                if ((this.WPassCountField.Equals(value) != true)) {
                    this.WPassCountField = value;
                    this.RaisePropertyChanged("WPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> WPassRate {
            get {
                return this.WPassRateField;
            }
            set {
                if ((this.WPassRateField.Equals(value) != true)) {
                    this.WPassRateField = value;
                    this.RaisePropertyChanged("WPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WSamplesCount {
            get {
                return this.WSamplesCountField;
            }
            set {
                if ((this.WSamplesCountField.Equals(value) != true)) {
                    this.WSamplesCountField = value;
                    this.RaisePropertyChanged("WSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XPassCount {
            get {
                return this.XPassCountField;
            }
            set {
                if ((this.XPassCountField.Equals(value) != true)) {
                    this.XPassCountField = value;
                    this.RaisePropertyChanged("XPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> XPassRate {
            get {
                return this.XPassRateField;
            }
            set {
                if ((this.XPassRateField.Equals(value) != true)) {
                    this.XPassRateField = value;
                    this.RaisePropertyChanged("XPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XSamplesCount {
            get {
                return this.XSamplesCountField;
            }
            set {
                if ((this.XSamplesCountField.Equals(value) != true)) {
                    this.XSamplesCountField = value;
                    this.RaisePropertyChanged("XSamplesCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YPassCount {
            get {
                return this.YPassCountField;
            }
            set {
                if ((this.YPassCountField.Equals(value) != true)) {
                    this.YPassCountField = value;
                    this.RaisePropertyChanged("YPassCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> YPassRate {
            get {
                return this.YPassRateField;
            }
            set {
                if ((this.YPassRateField.Equals(value) != true)) {
                    this.YPassRateField = value;
                    this.RaisePropertyChanged("YPassRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YSamplesCount {
            get {
                return this.YSamplesCountField;
            }
            set {
                if ((this.YSamplesCountField.Equals(value) != true)) {
                    this.YSamplesCountField = value;
                    this.RaisePropertyChanged("YSamplesCount");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalInfectionRateStatistical", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class HospitalInfectionRateStatistical : SysPub.StatisticalBase, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CasesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CasesInfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OutCountField;
        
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
        public System.Nullable<System.DateTime> CDate {
            get {
                return this.CDateField;
            }
            set {
                if ((this.CDateField.Equals(value) != true)) {
                    this.CDateField = value;
                    this.RaisePropertyChanged("CDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Cases {
            get {
                return this.CasesField;
            }
            set {
                if ((this.CasesField.Equals(value) != true)) {
                    this.CasesField = value;
                    this.RaisePropertyChanged("Cases");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> CasesInfectionRate {
            get {
                return this.CasesInfectionRateField;
            }
            set {
                if ((this.CasesInfectionRateField.Equals(value) != true)) {
                    this.CasesInfectionRateField = value;
                    this.RaisePropertyChanged("CasesInfectionRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InfectionCount {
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
        public System.Nullable<decimal> InfectionRate {
            get {
                return this.InfectionRateField;
            }
            set {
                if ((this.InfectionRateField.Equals(value) != true)) {
                    this.InfectionRateField = value;
                    this.RaisePropertyChanged("InfectionRate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OutCount {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalInfectionTotalStatistical", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class HospitalInfectionTotalStatistical : SysPub.StatisticalBase, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CDInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MNDInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PFRZZInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QTInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SHXDInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SSQKInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XHXDInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> XNInfectionField;
        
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
        public System.Nullable<int> CDInfection {
            get {
                return this.CDInfectionField;
            }
            set {
                if ((this.CDInfectionField.Equals(value) != true)) {
                    this.CDInfectionField = value;
                    this.RaisePropertyChanged("CDInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CDate {
            get {
                return this.CDateField;
            }
            set {
                if ((this.CDateField.Equals(value) != true)) {
                    this.CDateField = value;
                    this.RaisePropertyChanged("CDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MNDInfection {
            get {
                return this.MNDInfectionField;
            }
            set {
                if ((this.MNDInfectionField.Equals(value) != true)) {
                    this.MNDInfectionField = value;
                    this.RaisePropertyChanged("MNDInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PFRZZInfection {
            get {
                return this.PFRZZInfectionField;
            }
            set {
                if ((this.PFRZZInfectionField.Equals(value) != true)) {
                    this.PFRZZInfectionField = value;
                    this.RaisePropertyChanged("PFRZZInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> QTInfection {
            get {
                return this.QTInfectionField;
            }
            set {
                if ((this.QTInfectionField.Equals(value) != true)) {
                    this.QTInfectionField = value;
                    this.RaisePropertyChanged("QTInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SHXDInfection {
            get {
                return this.SHXDInfectionField;
            }
            set {
                if ((this.SHXDInfectionField.Equals(value) != true)) {
                    this.SHXDInfectionField = value;
                    this.RaisePropertyChanged("SHXDInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SSQKInfection {
            get {
                return this.SSQKInfectionField;
            }
            set {
                if ((this.SSQKInfectionField.Equals(value) != true)) {
                    this.SSQKInfectionField = value;
                    this.RaisePropertyChanged("SSQKInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XHXDInfection {
            get {
                return this.XHXDInfectionField;
            }
            set {
                if ((this.XHXDInfectionField.Equals(value) != true)) {
                    this.XHXDInfectionField = value;
                    this.RaisePropertyChanged("XHXDInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> XNInfection {
            get {
                return this.XNInfectionField;
            }
            set {
                if ((this.XNInfectionField.Equals(value) != true)) {
                    this.XNInfectionField = value;
                    this.RaisePropertyChanged("XNInfection");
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

#pragma warning restore 1591
