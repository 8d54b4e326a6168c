namespace IXRIMEX.IMService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="LogViewVertical", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class LogViewVertical : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column11Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column12Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column13Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column14Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column15Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column16Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column17Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column18Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column19Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column20Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column21Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column22Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column23Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column24Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column25Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column26Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column27Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column28Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column29Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column30Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column31Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column7Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column8Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Column9Field;
        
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
        public string Column1 {
            get {
                return this.Column1Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column1Field, value) != true)) {
                    this.Column1Field = value;
                    this.RaisePropertyChanged("Column1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A10")]
        public string Column10 {
            get {
                return this.Column10Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column10Field, value) != true)) {
                    this.Column10Field = value;
                    this.RaisePropertyChanged("Column10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A11")]
        public string Column11 {
            get {
                return this.Column11Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column11Field, value) != true)) {
                    this.Column11Field = value;
                    this.RaisePropertyChanged("Column11");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A12")]
        public string Column12 {
            get {
                return this.Column12Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column12Field, value) != true)) {
                    this.Column12Field = value;
                    this.RaisePropertyChanged("Column12");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A13")]
        public string Column13 {
            get {
                return this.Column13Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column13Field, value) != true)) {
                    this.Column13Field = value;
                    this.RaisePropertyChanged("Column13");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A14")]
        public string Column14 {
            get {
                return this.Column14Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column14Field, value) != true)) {
                    this.Column14Field = value;
                    this.RaisePropertyChanged("Column14");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A15")]
        public string Column15 {
            get {
                return this.Column15Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column15Field, value) != true)) {
                    this.Column15Field = value;
                    this.RaisePropertyChanged("Column15");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A16")]
        public string Column16 {
            get {
                return this.Column16Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column16Field, value) != true)) {
                    this.Column16Field = value;
                    this.RaisePropertyChanged("Column16");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A17")]
        public string Column17 {
            get {
                return this.Column17Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column17Field, value) != true)) {
                    this.Column17Field = value;
                    this.RaisePropertyChanged("Column17");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A18")]
        public string Column18 {
            get {
                return this.Column18Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column18Field, value) != true)) {
                    this.Column18Field = value;
                    this.RaisePropertyChanged("Column18");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A19")]
        public string Column19 {
            get {
                return this.Column19Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column19Field, value) != true)) {
                    this.Column19Field = value;
                    this.RaisePropertyChanged("Column19");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A2")]
        public string Column2 {
            get {
                return this.Column2Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column2Field, value) != true)) {
                    this.Column2Field = value;
                    this.RaisePropertyChanged("Column2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A20")]
        public string Column20 {
            get {
                return this.Column20Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column20Field, value) != true)) {
                    this.Column20Field = value;
                    this.RaisePropertyChanged("Column20");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A21")]
        public string Column21 {
            get {
                return this.Column21Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column21Field, value) != true)) {
                    this.Column21Field = value;
                    this.RaisePropertyChanged("Column21");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A22")]
        public string Column22 {
            get {
                return this.Column22Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column22Field, value) != true)) {
                    this.Column22Field = value;
                    this.RaisePropertyChanged("Column22");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A23")]
        public string Column23 {
            get {
                return this.Column23Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column23Field, value) != true)) {
                    this.Column23Field = value;
                    this.RaisePropertyChanged("Column23");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A24")]
        public string Column24 {
            get {
                return this.Column24Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column24Field, value) != true)) {
                    this.Column24Field = value;
                    this.RaisePropertyChanged("Column24");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A25")]
        public string Column25 {
            get {
                return this.Column25Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column25Field, value) != true)) {
                    this.Column25Field = value;
                    this.RaisePropertyChanged("Column25");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A26")]
        public string Column26 {
            get {
                return this.Column26Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column26Field, value) != true)) {
                    this.Column26Field = value;
                    this.RaisePropertyChanged("Column26");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A27")]
        public string Column27 {
            get {
                return this.Column27Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column27Field, value) != true)) {
                    this.Column27Field = value;
                    this.RaisePropertyChanged("Column27");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A28")]
        public string Column28 {
            get {
                return this.Column28Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column28Field, value) != true)) {
                    this.Column28Field = value;
                    this.RaisePropertyChanged("Column28");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A29")]
        public string Column29 {
            get {
                return this.Column29Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column29Field, value) != true)) {
                    this.Column29Field = value;
                    this.RaisePropertyChanged("Column29");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A3")]
        public string Column3 {
            get {
                return this.Column3Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column3Field, value) != true)) {
                    this.Column3Field = value;
                    this.RaisePropertyChanged("Column3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A30")]
        public string Column30 {
            get {
                return this.Column30Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column30Field, value) != true)) {
                    this.Column30Field = value;
                    this.RaisePropertyChanged("Column30");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A31")]
        public string Column31 {
            get {
                return this.Column31Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column31Field, value) != true)) {
                    this.Column31Field = value;
                    this.RaisePropertyChanged("Column31");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A4")]
        public string Column4 {
            get {
                return this.Column4Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column4Field, value) != true)) {
                    this.Column4Field = value;
                    this.RaisePropertyChanged("Column4");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A5")]
        public string Column5 {
            get {
                return this.Column5Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column5Field, value) != true)) {
                    this.Column5Field = value;
                    this.RaisePropertyChanged("Column5");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A6")]
        public string Column6 {
            get {
                return this.Column6Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column6Field, value) != true)) {
                    this.Column6Field = value;
                    this.RaisePropertyChanged("Column6");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A7")]
        public string Column7 {
            get {
                return this.Column7Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column7Field, value) != true)) {
                    this.Column7Field = value;
                    this.RaisePropertyChanged("Column7");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A8")]
        public string Column8 {
            get {
                return this.Column8Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column8Field, value) != true)) {
                    this.Column8Field = value;
                    this.RaisePropertyChanged("Column8");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="A9")]
        public string Column9 {
            get {
                return this.Column9Field;
            }
            set {
                if ((object.ReferenceEquals(this.Column9Field, value) != true)) {
                    this.Column9Field = value;
                    this.RaisePropertyChanged("Column9");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictRiskFactor", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictInfectionDiagnose", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictPathogen", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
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
}
