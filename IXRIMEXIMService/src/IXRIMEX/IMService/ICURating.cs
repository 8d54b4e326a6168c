namespace IXRIMEX.IMService
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ICURating", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class ICURating : IXRIMEX.IMService.EntityBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IllnessLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> LevelScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> MDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeekFourCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeekOneCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeekThreeCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeekTwoCountField;
        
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
        public string IllnessLevel {
            get {
                return this.IllnessLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.IllnessLevelField, value) != true)) {
                    this.IllnessLevelField = value;
                    this.RaisePropertyChanged("IllnessLevel");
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
        public System.Nullable<int> LevelScore {
            get {
                return this.LevelScoreField;
            }
            set {
                if ((this.LevelScoreField.Equals(value) != true)) {
                    this.LevelScoreField = value;
                    this.RaisePropertyChanged("LevelScore");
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
        public System.Nullable<int> WeekFourCount {
            get {
                return this.WeekFourCountField;
            }
            set {
                if ((this.WeekFourCountField.Equals(value) != true)) {
                    this.WeekFourCountField = value;
                    this.RaisePropertyChanged("WeekFourCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WeekOneCount {
            get {
                return this.WeekOneCountField;
            }
            set {
                if ((this.WeekOneCountField.Equals(value) != true)) {
                    this.WeekOneCountField = value;
                    this.RaisePropertyChanged("WeekOneCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WeekThreeCount {
            get {
                return this.WeekThreeCountField;
            }
            set {
                if ((this.WeekThreeCountField.Equals(value) != true)) {
                    this.WeekThreeCountField = value;
                    this.RaisePropertyChanged("WeekThreeCount");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WeekTwoCount {
            get {
                return this.WeekTwoCountField;
            }
            set {
                if ((this.WeekTwoCountField.Equals(value) != true)) {
                    this.WeekTwoCountField = value;
                    this.RaisePropertyChanged("WeekTwoCount");
                }
            }
        }
    }
}
