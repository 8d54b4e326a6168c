namespace IXRIMEX.IMService {
    using System.Runtime.Serialization;
    using System;
    
    

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DictSystemSettings))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(UserInfoEx))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HospitalInfection))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InfectionMorbidity))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseMonitor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InfectionCheckRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportCellFormat))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DDcbQuery))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportRevision))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InfectionRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InfectionMonitorReport))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PersonnelRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HospitalInfo2))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SurveillanceRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(NamedSurveillanceRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportForm))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReportResultItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DYmTestResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ExamItemResult))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SurgeryIndicatorDetail))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(YearCodeRecord))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(EntityBase))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HygieneMonitor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ICULogSum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ICURating))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ICUPatientLogParas))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NotifyPropertyChangedBase", Namespace="http://schemas.datacontract.org/2004/07/SysPub")]
    public class NotifyPropertyChangedBase : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ModelState MDSTATEField;
        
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
        public ModelState MDSTATE {
            get {
                return this.MDSTATEField;
            }
            set {
                if ((this.MDSTATEField.Equals(value) != true)) {
                    this.MDSTATEField = value;
                    this.RaisePropertyChanged("MDSTATE");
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityBase", Namespace="http://schemas.datacontract.org/2004/07/SysPub")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ICULogSum))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ICURating))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CaseMonitor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(HygieneMonitor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ICUPatientLogParas))]
    public class EntityBase : NotifyPropertyChangedBase {
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseMonitor", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class CaseMonitor : EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BloodCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CasesCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CasesInfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GutCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InfectionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> InfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LRespireCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LeaveCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OtherCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RecordDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RemarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SkinCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SurgicalCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> URespireCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> UrinaryCountField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BloodCount {
            get {
                return this.BloodCountField;
            }
            set {
                if ((this.BloodCountField.Equals(value) != true)) {
                    this.BloodCountField = value;
                    this.RaisePropertyChanged("BloodCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CasesCount {
            get {
                return this.CasesCountField;
            }
            set {
                if ((this.CasesCountField.Equals(value) != true)) {
                    this.CasesCountField = value;
                    this.RaisePropertyChanged("CasesCount");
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
        public System.Nullable<int> GutCount {
            get {
                return this.GutCountField;
            }
            set {
                if ((this.GutCountField.Equals(value) != true)) {
                    this.GutCountField = value;
                    this.RaisePropertyChanged("GutCount");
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
        public int Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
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
        public System.Nullable<bool> IsReported {
            get {
                return this.IsReportedField;
            }
            set {
                if ((this.IsReportedField.Equals(value) != true)) {
                    this.IsReportedField = value;
                    this.RaisePropertyChanged("IsReported");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LRespireCount {
            get {
                return this.LRespireCountField;
            }
            set {
                if ((this.LRespireCountField.Equals(value) != true)) {
                    this.LRespireCountField = value;
                    this.RaisePropertyChanged("LRespireCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> LeaveCount {
            get {
                return this.LeaveCountField;
            }
            set {
                if ((this.LeaveCountField.Equals(value) != true)) {
                    this.LeaveCountField = value;
                    this.RaisePropertyChanged("LeaveCount");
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
        public System.Nullable<int> OtherCount {
            get {
                return this.OtherCountField;
            }
            set {
                if ((this.OtherCountField.Equals(value) != true)) {
                    this.OtherCountField = value;
                    this.RaisePropertyChanged("OtherCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RecordDate {
            get {
                return this.RecordDateField;
            }
            set {
                if ((this.RecordDateField.Equals(value) != true)) {
                    this.RecordDateField = value;
                    this.RaisePropertyChanged("RecordDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Remark {
            get {
                return this.RemarkField;
            }
            set {
                if ((this.RemarkField.Equals(value) != true)) {
                    this.RemarkField = value;
                    this.RaisePropertyChanged("Remark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> ReportDate {
            get {
                return this.ReportDateField;
            }
            set {
                if ((this.ReportDateField.Equals(value) != true)) {
                    this.ReportDateField = value;
                    this.RaisePropertyChanged("ReportDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SkinCount {
            get {
                return this.SkinCountField;
            }
            set {
                if ((this.SkinCountField.Equals(value) != true)) {
                    this.SkinCountField = value;
                    this.RaisePropertyChanged("SkinCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SurgicalCount {
            get {
                return this.SurgicalCountField;
            }
            set {
                if ((this.SurgicalCountField.Equals(value) != true)) {
                    this.SurgicalCountField = value;
                    this.RaisePropertyChanged("SurgicalCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> URespireCount {
            get {
                return this.URespireCountField;
            }
            set {
                if ((this.URespireCountField.Equals(value) != true)) {
                    this.URespireCountField = value;
                    this.RaisePropertyChanged("URespireCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> UrinaryCount {
            get {
                return this.UrinaryCountField;
            }
            set {
                if ((this.UrinaryCountField.Equals(value) != true)) {
                    this.UrinaryCountField = value;
                    this.RaisePropertyChanged("UrinaryCount");
                }
            }
        }
    }
}
