namespace IXRIMEX.IMService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HygieneMonitor", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class HygieneMonitor : IXRIMEX.IMService.EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsReportedField;
        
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
        private System.Nullable<System.DateTime> MDateField;
        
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
        private System.Nullable<System.DateTime> ReportDateField;
        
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
    }
}
