namespace IMServiceModel.IMService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalOutStatistical", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class HospitalOutStatistical : SysPub.StatisticalBase, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OutCountField;
        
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
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SystemSettings", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class SystemSettings : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BoroughField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HPAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HPAuthorizationCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HPCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HPCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HPLeveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HPNatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IMSTDsouceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KSFZRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KSLXRField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvinceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string QQField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UpCenterClientURLField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YyJyxzField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YyfwField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YysjcwsField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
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
        public string Borough {
            get {
                return this.BoroughField;
            }
            set {
                if ((object.ReferenceEquals(this.BoroughField, value) != true)) {
                    this.BoroughField = value;
                    this.RaisePropertyChanged("Borough");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Email {
            get {
                return this.EmailField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailField, value) != true)) {
                    this.EmailField = value;
                    this.RaisePropertyChanged("Email");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HPAddress {
            get {
                return this.HPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.HPAddressField, value) != true)) {
                    this.HPAddressField = value;
                    this.RaisePropertyChanged("HPAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HPAuthorizationCode {
            get {
                return this.HPAuthorizationCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HPAuthorizationCodeField, value) != true)) {
                    this.HPAuthorizationCodeField = value;
                    this.RaisePropertyChanged("HPAuthorizationCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HPCategory {
            get {
                return this.HPCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.HPCategoryField, value) != true)) {
                    this.HPCategoryField = value;
                    this.RaisePropertyChanged("HPCategory");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HPCode {
            get {
                return this.HPCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.HPCodeField, value) != true)) {
                    this.HPCodeField = value;
                    this.RaisePropertyChanged("HPCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HPLeve {
            get {
                return this.HPLeveField;
            }
            set {
                if ((object.ReferenceEquals(this.HPLeveField, value) != true)) {
                    this.HPLeveField = value;
                    this.RaisePropertyChanged("HPLeve");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HPNature {
            get {
                return this.HPNatureField;
            }
            set {
                if ((object.ReferenceEquals(this.HPNatureField, value) != true)) {
                    this.HPNatureField = value;
                    this.RaisePropertyChanged("HPNature");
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
        public string HospitalName {
            get {
                return this.HospitalNameField;
            }
            set {
                if ((object.ReferenceEquals(this.HospitalNameField, value) != true)) {
                    this.HospitalNameField = value;
                    this.RaisePropertyChanged("HospitalName");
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
        public string IMSTDsouce {
            get {
                return this.IMSTDsouceField;
            }
            set {
                if ((object.ReferenceEquals(this.IMSTDsouceField, value) != true)) {
                    this.IMSTDsouceField = value;
                    this.RaisePropertyChanged("IMSTDsouce");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KSFZR {
            get {
                return this.KSFZRField;
            }
            set {
                if ((object.ReferenceEquals(this.KSFZRField, value) != true)) {
                    this.KSFZRField = value;
                    this.RaisePropertyChanged("KSFZR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KSLXR {
            get {
                return this.KSLXRField;
            }
            set {
                if ((object.ReferenceEquals(this.KSLXRField, value) != true)) {
                    this.KSLXRField = value;
                    this.RaisePropertyChanged("KSLXR");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Province {
            get {
                return this.ProvinceField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvinceField, value) != true)) {
                    this.ProvinceField = value;
                    this.RaisePropertyChanged("Province");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QQ {
            get {
                return this.QQField;
            }
            set {
                if ((object.ReferenceEquals(this.QQField, value) != true)) {
                    this.QQField = value;
                    this.RaisePropertyChanged("QQ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Tel {
            get {
                return this.TelField;
            }
            set {
                if ((object.ReferenceEquals(this.TelField, value) != true)) {
                    this.TelField = value;
                    this.RaisePropertyChanged("Tel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UpCenterClientURL {
            get {
                return this.UpCenterClientURLField;
            }
            set {
                if ((object.ReferenceEquals(this.UpCenterClientURLField, value) != true)) {
                    this.UpCenterClientURLField = value;
                    this.RaisePropertyChanged("UpCenterClientURL");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YyJyxz {
            get {
                return this.YyJyxzField;
            }
            set {
                if ((object.ReferenceEquals(this.YyJyxzField, value) != true)) {
                    this.YyJyxzField = value;
                    this.RaisePropertyChanged("YyJyxz");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Yyfw {
            get {
                return this.YyfwField;
            }
            set {
                if ((object.ReferenceEquals(this.YyfwField, value) != true)) {
                    this.YyfwField = value;
                    this.RaisePropertyChanged("Yyfw");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Yysjcws {
            get {
                return this.YysjcwsField;
            }
            set {
                if ((object.ReferenceEquals(this.YysjcwsField, value) != true)) {
                    this.YysjcwsField = value;
                    this.RaisePropertyChanged("Yysjcws");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DicProvince", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class DicProvince : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<IMServiceModel.IMService.DicCity> CityListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvinceField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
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
        public System.Collections.Generic.List<IMServiceModel.IMService.DicCity> CityList {
            get {
                return this.CityListField;
            }
            set {
                if ((object.ReferenceEquals(this.CityListField, value) != true)) {
                    this.CityListField = value;
                    this.RaisePropertyChanged("CityList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvId {
            get {
                return this.ProvIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvIdField, value) != true)) {
                    this.ProvIdField = value;
                    this.RaisePropertyChanged("ProvId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Province {
            get {
                return this.ProvinceField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvinceField, value) != true)) {
                    this.ProvinceField = value;
                    this.RaisePropertyChanged("Province");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DicCity", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class DicCity : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<IMServiceModel.IMService.DicBorough> BoroughListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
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
        public System.Collections.Generic.List<IMServiceModel.IMService.DicBorough> BoroughList {
            get {
                return this.BoroughListField;
            }
            set {
                if ((object.ReferenceEquals(this.BoroughListField, value) != true)) {
                    this.BoroughListField = value;
                    this.RaisePropertyChanged("BoroughList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                if ((object.ReferenceEquals(this.CityField, value) != true)) {
                    this.CityField = value;
                    this.RaisePropertyChanged("City");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityId {
            get {
                return this.CityIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CityIdField, value) != true)) {
                    this.CityIdField = value;
                    this.RaisePropertyChanged("CityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvId {
            get {
                return this.ProvIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvIdField, value) != true)) {
                    this.ProvIdField = value;
                    this.RaisePropertyChanged("ProvId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DicBorough", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class DicBorough : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BoroIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BoroughField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CityIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<IMServiceModel.IMService.DictHospitalInfo> HospitalListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProvIdField;
        
        private System.ComponentModel.PropertyChangedEventHandler propertyChangedField;
        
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
        public string BoroId {
            get {
                return this.BoroIdField;
            }
            set {
                if ((object.ReferenceEquals(this.BoroIdField, value) != true)) {
                    this.BoroIdField = value;
                    this.RaisePropertyChanged("BoroId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Borough {
            get {
                return this.BoroughField;
            }
            set {
                if ((object.ReferenceEquals(this.BoroughField, value) != true)) {
                    this.BoroughField = value;
                    this.RaisePropertyChanged("Borough");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CityId {
            get {
                return this.CityIdField;
            }
            set {
                if ((object.ReferenceEquals(this.CityIdField, value) != true)) {
                    this.CityIdField = value;
                    this.RaisePropertyChanged("CityId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<IMServiceModel.IMService.DictHospitalInfo> HospitalList {
            get {
                return this.HospitalListField;
            }
            set {
                if ((object.ReferenceEquals(this.HospitalListField, value) != true)) {
                    this.HospitalListField = value;
                    this.RaisePropertyChanged("HospitalList");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ProvId {
            get {
                return this.ProvIdField;
            }
            set {
                if ((object.ReferenceEquals(this.ProvIdField, value) != true)) {
                    this.ProvIdField = value;
                    this.RaisePropertyChanged("ProvId");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Combine(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
            remove {
                System.ComponentModel.PropertyChangedEventHandler current = this.propertyChangedField;
                System.ComponentModel.PropertyChangedEventHandler previous;
                do {
                    previous = current;
                    System.ComponentModel.PropertyChangedEventHandler combined = ((System.ComponentModel.PropertyChangedEventHandler)(System.Delegate.Remove(previous, value)));
                    current = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedField, combined, previous);
                }
                    while ((object)current != (object)previous);
            }
        }
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.propertyChangedField;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
