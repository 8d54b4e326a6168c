namespace IMServiceModel.IMService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DictStandardDept", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictStandardDept : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptClassIDField;
        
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
        private bool IsEnvironmentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMedicalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StandardDeptIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isICUField;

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
        public string DeptClassID {
            get {
                return this.DeptClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DeptClassIDField, value) != true)) {
                    this.DeptClassIDField = value;
                    this.RaisePropertyChanged("DeptClassID");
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
        public bool IsEnvironment {
            get {
                return this.IsEnvironmentField;
            }
            set {
                if ((this.IsEnvironmentField.Equals(value) != true)) {
                    this.IsEnvironmentField = value;
                    this.RaisePropertyChanged("IsEnvironment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMedical {
            get {
                return this.IsMedicalField;
            }
            set {
                if ((this.IsMedicalField.Equals(value) != true)) {
                    this.IsMedicalField = value;
                    this.RaisePropertyChanged("IsMedical");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StandardDeptID {
            get {
                return this.StandardDeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.StandardDeptIDField, value) != true)) {
                    this.StandardDeptIDField = value;
                    this.RaisePropertyChanged("StandardDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isICU {
            get {
                return this.isICUField;
            }
            set {
                if ((this.isICUField.Equals(value) != true)) {
                    this.isICUField = value;
                    this.RaisePropertyChanged("isICU");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DictDept", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class DictDept : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BedNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptClassIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DoctorNumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DorderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EditDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EnabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IndexCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsEnvironmentField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsMedicalField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NurseNumField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StandardDeptIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isICUField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isXSEField;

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
        public System.Nullable<int> BedNum {
            get {
                return this.BedNumField;
            }
            set {
                if ((this.BedNumField.Equals(value) != true)) {
                    this.BedNumField = value;
                    this.RaisePropertyChanged("BedNum");
                }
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
        public string DeptClassID {
            get {
                return this.DeptClassIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DeptClassIDField, value) != true)) {
                    this.DeptClassIDField = value;
                    this.RaisePropertyChanged("DeptClassID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DeptID {
            get {
                return this.DeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.DeptIDField, value) != true)) {
                    this.DeptIDField = value;
                    this.RaisePropertyChanged("DeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DoctorNum {
            get {
                return this.DoctorNumField;
            }
            set {
                if ((this.DoctorNumField.Equals(value) != true)) {
                    this.DoctorNumField = value;
                    this.RaisePropertyChanged("DoctorNum");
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
        public string HospitalID {
            get {
                return this.HospitalIDField;
            }
            set {
                if ((object.ReferenceEquals(this.HospitalIDField, value) != true)) {
                    this.HospitalIDField = value;
                    this.RaisePropertyChanged("HospitalID");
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
        public bool IsEnvironment {
            get {
                return this.IsEnvironmentField;
            }
            set {
                if ((this.IsEnvironmentField.Equals(value) != true)) {
                    this.IsEnvironmentField = value;
                    this.RaisePropertyChanged("IsEnvironment");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsMedical {
            get {
                return this.IsMedicalField;
            }
            set {
                if ((this.IsMedicalField.Equals(value) != true)) {
                    this.IsMedicalField = value;
                    this.RaisePropertyChanged("IsMedical");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> NurseNum {
            get {
                return this.NurseNumField;
            }
            set {
                if ((this.NurseNumField.Equals(value) != true)) {
                    this.NurseNumField = value;
                    this.RaisePropertyChanged("NurseNum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StandardDeptID {
            get {
                return this.StandardDeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.StandardDeptIDField, value) != true)) {
                    this.StandardDeptIDField = value;
                    this.RaisePropertyChanged("StandardDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isICU {
            get {
                return this.isICUField;
            }
            set {
                if ((this.isICUField.Equals(value) != true)) {
                    this.isICUField = value;
                    this.RaisePropertyChanged("isICU");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isXSE {
            get {
                return this.isXSEField;
            }
            set {
                if ((this.isXSEField.Equals(value) != true)) {
                    this.isXSEField = value;
                    this.RaisePropertyChanged("isXSE");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="PublicVar", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Mo" +
        "del")]
    [System.SerializableAttribute()]
    public class PublicVar : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DelParFlagField;
        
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
        public bool DelParFlag {
            get {
                return this.DelParFlagField;
            }
            set {
                if ((this.DelParFlagField.Equals(value) != true)) {
                    this.DelParFlagField = value;
                    this.RaisePropertyChanged("DelParFlag");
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
