namespace IXRIMEX.IMService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ICULogSum", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class ICULogSum : IXRIMEX.IMService.EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BHCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BHHoursField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> BMCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CVCCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NewInCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PatientCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> RUTCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReportDateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BHCount {
            get {
                return this.BHCountField;
            }
            set {
                if ((this.BHCountField.Equals(value) != true)) {
                    this.BHCountField = value;
                    this.RaisePropertyChanged("BHCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BHHours {
            get {
                return this.BHHoursField;
            }
            set {
                if ((this.BHHoursField.Equals(value) != true)) {
                    this.BHHoursField = value;
                    this.RaisePropertyChanged("BHHours");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BMCount {
            get {
                return this.BMCountField;
            }
            set {
                if ((this.BMCountField.Equals(value) != true)) {
                    this.BMCountField = value;
                    this.RaisePropertyChanged("BMCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CVCCount {
            get {
                return this.CVCCountField;
            }
            set {
                if ((this.CVCCountField.Equals(value) != true)) {
                    this.CVCCountField = value;
                    this.RaisePropertyChanged("CVCCount");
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
        public System.Nullable<int> NewInCount {
            get {
                return this.NewInCountField;
            }
            set {
                if ((this.NewInCountField.Equals(value) != true)) {
                    this.NewInCountField = value;
                    this.RaisePropertyChanged("NewInCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> PatientCount {
            get {
                return this.PatientCountField;
            }
            set {
                if ((this.PatientCountField.Equals(value) != true)) {
                    this.PatientCountField = value;
                    this.RaisePropertyChanged("PatientCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> RUTCount {
            get {
                return this.RUTCountField;
            }
            set {
                if ((this.RUTCountField.Equals(value) != true)) {
                    this.RUTCountField = value;
                    this.RaisePropertyChanged("RUTCount");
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
    }
}
