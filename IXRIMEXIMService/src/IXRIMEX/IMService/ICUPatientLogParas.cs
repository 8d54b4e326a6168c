namespace IXRIMEX.IMService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ICUPatientLogParas", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class ICUPatientLogParas : IXRIMEX.IMService.EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CAUTIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CRBSIField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CRRTField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GRLCSField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LogYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RecordDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> VAPField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CAUTI {
            get {
                return this.CAUTIField;
            }
            set {
                if ((this.CAUTIField.Equals(value) != true)) {
                    this.CAUTIField = value;
                    this.RaisePropertyChanged("CAUTI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CRBSI {
            get {
                return this.CRBSIField;
            }
            set {
                if ((this.CRBSIField.Equals(value) != true)) {
                    this.CRBSIField = value;
                    this.RaisePropertyChanged("CRBSI");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CRRT {
            get {
                return this.CRRTField;
            }
            set {
                if ((this.CRRTField.Equals(value) != true)) {
                    this.CRRTField = value;
                    this.RaisePropertyChanged("CRRT");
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
        public System.Nullable<int> GRLCS {
            get {
                return this.GRLCSField;
            }
            set {
                if ((this.GRLCSField.Equals(value) != true)) {
                    this.GRLCSField = value;
                    this.RaisePropertyChanged("GRLCS");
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
        public string LogMonth {
            get {
                return this.LogMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.LogMonthField, value) != true)) {
                    this.LogMonthField = value;
                    this.RaisePropertyChanged("LogMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LogYear {
            get {
                return this.LogYearField;
            }
            set {
                if ((object.ReferenceEquals(this.LogYearField, value) != true)) {
                    this.LogYearField = value;
                    this.RaisePropertyChanged("LogYear");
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
        public System.Nullable<int> VAP {
            get {
                return this.VAPField;
            }
            set {
                if ((this.VAPField.Equals(value) != true)) {
                    this.VAPField = value;
                    this.RaisePropertyChanged("VAP");
                }
            }
        }
    }
}
