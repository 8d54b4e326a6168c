namespace IMServiceModel.IMService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogViewVertical", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class LogViewVertical : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A15Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A16Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A17Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A18Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A19Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A20Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A21Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A22Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A23Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A24Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A25Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A26Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A27Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A28Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A29Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A30Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A31Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string A9Field;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A1")]
        public string A1 {
            get {
                return this.A1Field;
            }
            set {
                if ((object.ReferenceEquals(this.A1Field, value) != true)) {
                    this.A1Field = value;
                    this.RaisePropertyChanged("A1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A10")]
        public string A10 {
            get {
                return this.A10Field;
            }
            set {
                if ((object.ReferenceEquals(this.A10Field, value) != true)) {
                    this.A10Field = value;
                    this.RaisePropertyChanged("A10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A11")]
        public string A11 {
            get {
                return this.A11Field;
            }
            set {
                if ((object.ReferenceEquals(this.A11Field, value) != true)) {
                    this.A11Field = value;
                    this.RaisePropertyChanged("A11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A12")]
        public string A12 {
            get {
                return this.A12Field;
            }
            set {
                if ((object.ReferenceEquals(this.A12Field, value) != true)) {
                    this.A12Field = value;
                    this.RaisePropertyChanged("A12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A13")]
        public string A13 {
            get {
                return this.A13Field;
            }
            set {
                if ((object.ReferenceEquals(this.A13Field, value) != true)) {
                    this.A13Field = value;
                    this.RaisePropertyChanged("A13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A14")]
        public string A14 {
            get {
                return this.A14Field;
            }
            set {
                if ((object.ReferenceEquals(this.A14Field, value) != true)) {
                    this.A14Field = value;
                    this.RaisePropertyChanged("A14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A15")]
        public string A15 {
            get {
                return this.A15Field;
            }
            set {
                if ((object.ReferenceEquals(this.A15Field, value) != true)) {
                    this.A15Field = value;
                    this.RaisePropertyChanged("A15");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A16")]
        public string A16 {
            get {
                return this.A16Field;
            }
            set {
                if ((object.ReferenceEquals(this.A16Field, value) != true)) {
                    this.A16Field = value;
                    this.RaisePropertyChanged("A16");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A17")]
        public string A17 {
            get {
                return this.A17Field;
            }
            set {
                if ((object.ReferenceEquals(this.A17Field, value) != true)) {
                    this.A17Field = value;
                    this.RaisePropertyChanged("A17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A18")]
        public string A18 {
            get {
                return this.A18Field;
            }
            set {
                if ((object.ReferenceEquals(this.A18Field, value) != true)) {
                    this.A18Field = value;
                    this.RaisePropertyChanged("A18");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A19")]
        public string A19 {
            get {
                return this.A19Field;
            }
            set {
                if ((object.ReferenceEquals(this.A19Field, value) != true)) {
                    this.A19Field = value;
                    this.RaisePropertyChanged("A19");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A2")]
        public string A2 {
            get {
                return this.A2Field;
            }
            set {
                if ((object.ReferenceEquals(this.A2Field, value) != true)) {
                    this.A2Field = value;
                    this.RaisePropertyChanged("A2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A20")]
        public string A20 {
            get {
                return this.A20Field;
            }
            set {
                if ((object.ReferenceEquals(this.A20Field, value) != true)) {
                    this.A20Field = value;
                    this.RaisePropertyChanged("A20");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A21")]
        public string A21 {
            get {
                return this.A21Field;
            }
            set {
                if ((object.ReferenceEquals(this.A21Field, value) != true)) {
                    this.A21Field = value;
                    this.RaisePropertyChanged("A21");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A22")]
        public string A22 {
            get {
                return this.A22Field;
            }
            set {
                if ((object.ReferenceEquals(this.A22Field, value) != true)) {
                    this.A22Field = value;
                    this.RaisePropertyChanged("A22");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A23")]
        public string A23 {
            get {
                return this.A23Field;
            }
            set {
                if ((object.ReferenceEquals(this.A23Field, value) != true)) {
                    this.A23Field = value;
                    this.RaisePropertyChanged("A23");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A24")]
        public string A24 {
            get {
                return this.A24Field;
            }
            set {
                if ((object.ReferenceEquals(this.A24Field, value) != true)) {
                    this.A24Field = value;
                    this.RaisePropertyChanged("A24");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A25")]
        public string A25 {
            get {
                return this.A25Field;
            }
            set {
                if ((object.ReferenceEquals(this.A25Field, value) != true)) {
                    this.A25Field = value;
                    this.RaisePropertyChanged("A25");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A26")]
        public string A26 {
            get {
                return this.A26Field;
            }
            set {
                if ((object.ReferenceEquals(this.A26Field, value) != true)) {
                    this.A26Field = value;
                    this.RaisePropertyChanged("A26");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A27")]
        public string A27 {
            get {
                return this.A27Field;
            }
            set {
                if ((object.ReferenceEquals(this.A27Field, value) != true)) {
                    this.A27Field = value;
                    this.RaisePropertyChanged("A27");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A28")]
        public string A28 {
            get {
                return this.A28Field;
            }
            set {
                if ((object.ReferenceEquals(this.A28Field, value) != true)) {
                    this.A28Field = value;
                    this.RaisePropertyChanged("A28");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A29")]
        public string A29 {
            get {
                return this.A29Field;
            }
            set {
                if ((object.ReferenceEquals(this.A29Field, value) != true)) {
                    this.A29Field = value;
                    this.RaisePropertyChanged("A29");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A3")]
        public string A3 {
            get {
                return this.A3Field;
            }
            set {
                if ((object.ReferenceEquals(this.A3Field, value) != true)) {
                    this.A3Field = value;
                    this.RaisePropertyChanged("A3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A30")]
        public string A30 {
            get {
                return this.A30Field;
            }
            set {
                if ((object.ReferenceEquals(this.A30Field, value) != true)) {
                    this.A30Field = value;
                    this.RaisePropertyChanged("A30");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A31")]
        public string A31 {
            get {
                return this.A31Field;
            }
            set {
                if ((object.ReferenceEquals(this.A31Field, value) != true)) {
                    this.A31Field = value;
                    this.RaisePropertyChanged("A31");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A4")]
        public string A4 {
            get {
                return this.A4Field;
            }
            set {
                if ((object.ReferenceEquals(this.A4Field, value) != true)) {
                    this.A4Field = value;
                    this.RaisePropertyChanged("A4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A5")]
        public string A5 {
            get {
                return this.A5Field;
            }
            set {
                if ((object.ReferenceEquals(this.A5Field, value) != true)) {
                    this.A5Field = value;
                    this.RaisePropertyChanged("A5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A6")]
        public string A6 {
            get {
                return this.A6Field;
            }
            set {
                if ((object.ReferenceEquals(this.A6Field, value) != true)) {
                    this.A6Field = value;
                    this.RaisePropertyChanged("A6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A7")]
        public string A7 {
            get {
                return this.A7Field;
            }
            set {
                if ((object.ReferenceEquals(this.A7Field, value) != true)) {
                    this.A7Field = value;
                    this.RaisePropertyChanged("A7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A8")]
        public string A8 {
            get {
                return this.A8Field;
            }
            set {
                if ((object.ReferenceEquals(this.A8Field, value) != true)) {
                    this.A8Field = value;
                    this.RaisePropertyChanged("A8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A9")]
        public string A9 {
            get {
                return this.A9Field;
            }
            set {
                if ((object.ReferenceEquals(this.A9Field, value) != true)) {
                    this.A9Field = value;
                    this.RaisePropertyChanged("A9");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictRiskFactor", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictRiskFactor : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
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
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RiskFactorClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RiskFactorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RiskFactorStatIDField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RiskFactorClassID {
            get {
                return this.RiskFactorClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RiskFactorClassIDField, value) != true)) {
                    this.RiskFactorClassIDField = value;
                    this.RaisePropertyChanged("RiskFactorClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RiskFactorId {
            get {
                return this.RiskFactorIdField;
            }
            set {
                if ((object.ReferenceEquals(this.RiskFactorIdField, value) != true)) {
                    this.RiskFactorIdField = value;
                    this.RaisePropertyChanged("RiskFactorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RiskFactorStatID {
            get {
                return this.RiskFactorStatIDField;
            }
            set {
                if ((object.ReferenceEquals(this.RiskFactorStatIDField, value) != true)) {
                    this.RiskFactorStatIDField = value;
                    this.RaisePropertyChanged("RiskFactorStatID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictInfectionDiagnose", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictInfectionDiagnose : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiagnoseIDField;
        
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
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemKindIdField;
        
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
        public string DiagnoseID {
            get {
                return this.DiagnoseIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DiagnoseIDField, value) != true)) {
                    this.DiagnoseIDField = value;
                    this.RaisePropertyChanged("DiagnoseID");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SystemKindId {
            get {
                return this.SystemKindIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemKindIdField, value) != true)) {
                    this.SystemKindIdField = value;
                    this.RaisePropertyChanged("SystemKindId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictPathogen", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictPathogen : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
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
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathogenClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathogenGenusIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathogenIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathogenStainIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PathogenStandardIDField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PathogenClassID {
            get {
                return this.PathogenClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PathogenClassIDField, value) != true)) {
                    this.PathogenClassIDField = value;
                    this.RaisePropertyChanged("PathogenClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PathogenGenusID {
            get {
                return this.PathogenGenusIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PathogenGenusIDField, value) != true)) {
                    this.PathogenGenusIDField = value;
                    this.RaisePropertyChanged("PathogenGenusID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PathogenID {
            get {
                return this.PathogenIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PathogenIDField, value) != true)) {
                    this.PathogenIDField = value;
                    this.RaisePropertyChanged("PathogenID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PathogenStainID {
            get {
                return this.PathogenStainIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PathogenStainIDField, value) != true)) {
                    this.PathogenStainIDField = value;
                    this.RaisePropertyChanged("PathogenStainID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PathogenStandardID {
            get {
                return this.PathogenStandardIDField;
            }
            set {
                if ((object.ReferenceEquals(this.PathogenStandardIDField, value) != true)) {
                    this.PathogenStandardIDField = value;
                    this.RaisePropertyChanged("PathogenStandardID");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictInfectionDiagnoseKind", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictInfectionDiagnoseKind : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SystemKindIdField;
        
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
        public string SystemKindId {
            get {
                return this.SystemKindIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SystemKindIdField, value) != true)) {
                    this.SystemKindIdField = value;
                    this.RaisePropertyChanged("SystemKindId");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictSpecimen", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictSpecimen : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DorderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EditDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndexCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecimenClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecimenIDField;
        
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
        public string Editor {
            get {
                return this.EditorField;
            }
            set {
                if ((object.ReferenceEquals(this.EditorField, value) != true)) {
                    this.EditorField = value;
                    this.RaisePropertyChanged("Editor");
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecimenClassID {
            get {
                return this.SpecimenClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecimenClassIDField, value) != true)) {
                    this.SpecimenClassIDField = value;
                    this.RaisePropertyChanged("SpecimenClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecimenID {
            get {
                return this.SpecimenIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SpecimenIDField, value) != true)) {
                    this.SpecimenIDField = value;
                    this.RaisePropertyChanged("SpecimenID");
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
