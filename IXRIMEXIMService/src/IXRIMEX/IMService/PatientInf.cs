namespace IXRIMEX.IMService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientInf", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class PatientInf : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AgeDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AgeMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AgeYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BedNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BirthdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EditDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ExpenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICD10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InDeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InTimesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDiagnosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OutComeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OutDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OutDeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SurgeryDoctorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SurveyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SurveyorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> WeightField;
        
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
        public System.Nullable<int> AgeDay {
            get {
                return this.AgeDayField;
            }
            set {
                if ((this.AgeDayField.Equals(value) != true)) {
                    this.AgeDayField = value;
                    this.RaisePropertyChanged("AgeDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AgeMonth {
            get {
                return this.AgeMonthField;
            }
            set {
                if ((this.AgeMonthField.Equals(value) != true)) {
                    this.AgeMonthField = value;
                    this.RaisePropertyChanged("AgeMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AgeYear {
            get {
                return this.AgeYearField;
            }
            set {
                if ((this.AgeYearField.Equals(value) != true)) {
                    this.AgeYearField = value;
                    this.RaisePropertyChanged("AgeYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BedNO {
            get {
                return this.BedNOField;
            }
            set {
                if ((object.ReferenceEquals(this.BedNOField, value) != true)) {
                    this.BedNOField = value;
                    this.RaisePropertyChanged("BedNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Birthdate {
            get {
                return this.BirthdateField;
            }
            set {
                if ((this.BirthdateField.Equals(value) != true)) {
                    this.BirthdateField = value;
                    this.RaisePropertyChanged("Birthdate");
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
        public System.Nullable<decimal> Expense {
            get {
                return this.ExpenseField;
            }
            set {
                if ((this.ExpenseField.Equals(value) != true)) {
                    this.ExpenseField = value;
                    this.RaisePropertyChanged("Expense");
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
        public string ICD10 {
            get {
                return this.ICD10Field;
            }
            set {
                if ((object.ReferenceEquals(this.ICD10Field, value) != true)) {
                    this.ICD10Field = value;
                    this.RaisePropertyChanged("ICD10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InDate {
            get {
                return this.InDateField;
            }
            set {
                if ((this.InDateField.Equals(value) != true)) {
                    this.InDateField = value;
                    this.RaisePropertyChanged("InDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InDeptID {
            get {
                return this.InDeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.InDeptIDField, value) != true)) {
                    this.InDeptIDField = value;
                    this.RaisePropertyChanged("InDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InNo {
            get {
                return this.InNoField;
            }
            set {
                if ((object.ReferenceEquals(this.InNoField, value) != true)) {
                    this.InNoField = value;
                    this.RaisePropertyChanged("InNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InTimes {
            get {
                return this.InTimesField;
            }
            set {
                if ((this.InTimesField.Equals(value) != true)) {
                    this.InTimesField = value;
                    this.RaisePropertyChanged("InTimes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDiagnosed {
            get {
                return this.IsDiagnosedField;
            }
            set {
                if ((this.IsDiagnosedField.Equals(value) != true)) {
                    this.IsDiagnosedField = value;
                    this.RaisePropertyChanged("IsDiagnosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReported {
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
        public string OutCome {
            get {
                return this.OutComeField;
            }
            set {
                if ((object.ReferenceEquals(this.OutComeField, value) != true)) {
                    this.OutComeField = value;
                    this.RaisePropertyChanged("OutCome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OutDate {
            get {
                return this.OutDateField;
            }
            set {
                if ((this.OutDateField.Equals(value) != true)) {
                    this.OutDateField = value;
                    this.RaisePropertyChanged("OutDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutDeptID {
            get {
                return this.OutDeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OutDeptIDField, value) != true)) {
                    this.OutDeptIDField = value;
                    this.RaisePropertyChanged("OutDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientName {
            get {
                return this.PatientNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientNameField, value) != true)) {
                    this.PatientNameField = value;
                    this.RaisePropertyChanged("PatientName");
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
        public string Sex {
            get {
                return this.SexField;
            }
            set {
                if ((object.ReferenceEquals(this.SexField, value) != true)) {
                    this.SexField = value;
                    this.RaisePropertyChanged("Sex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurgeryDoctorID {
            get {
                return this.SurgeryDoctorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SurgeryDoctorIDField, value) != true)) {
                    this.SurgeryDoctorIDField = value;
                    this.RaisePropertyChanged("SurgeryDoctorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SurveyDate {
            get {
                return this.SurveyDateField;
            }
            set {
                if ((this.SurveyDateField.Equals(value) != true)) {
                    this.SurveyDateField = value;
                    this.RaisePropertyChanged("SurveyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurveyorID {
            get {
                return this.SurveyorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SurveyorIDField, value) != true)) {
                    this.SurveyorIDField = value;
                    this.RaisePropertyChanged("SurveyorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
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
