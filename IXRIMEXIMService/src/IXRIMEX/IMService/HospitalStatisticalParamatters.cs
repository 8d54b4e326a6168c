namespace IXRIMEX.IMService {
    using System.Runtime.Serialization;
    using System;
    
    

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalStatisticalParamatters", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class HospitalStatisticalParamatters : IXRIMEX.IMService.StatisticalBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsSumField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OnlyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SelectParmsAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SelectParmsHospitalClassField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> SelectParmsHospitalLeveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IXRIMEX.IMService.StatisticalLevel TJLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YearField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsSum {
            get {
                return this.IsSumField;
            }
            set {
                if ((this.IsSumField.Equals(value) != true)) {
                    this.IsSumField = value;
                    this.RaisePropertyChanged("IsSum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OnlyDate {
            get {
                return this.OnlyDateField;
            }
            set {
                if ((this.OnlyDateField.Equals(value) != true)) {
                    this.OnlyDateField = value;
                    this.RaisePropertyChanged("OnlyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SelectParmsArea {
            get {
                return this.SelectParmsAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectParmsAreaField, value) != true)) {
                    this.SelectParmsAreaField = value;
                    this.RaisePropertyChanged("SelectParmsArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SelectParmsHospitalClass {
            get {
                return this.SelectParmsHospitalClassField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectParmsHospitalClassField, value) != true)) {
                    this.SelectParmsHospitalClassField = value;
                    this.RaisePropertyChanged("SelectParmsHospitalClass");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<string> SelectParmsHospitalLeve {
            get {
                return this.SelectParmsHospitalLeveField;
            }
            set {
                if ((object.ReferenceEquals(this.SelectParmsHospitalLeveField, value) != true)) {
                    this.SelectParmsHospitalLeveField = value;
                    this.RaisePropertyChanged("SelectParmsHospitalLeve");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                if ((this.StartDateField.Equals(value) != true)) {
                    this.StartDateField = value;
                    this.RaisePropertyChanged("StartDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IXRIMEX.IMService.StatisticalLevel TJLevel {
            get {
                return this.TJLevelField;
            }
            set {
                if ((this.TJLevelField.Equals(value) != true)) {
                    this.TJLevelField = value;
                    this.RaisePropertyChanged("TJLevel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Year {
            get {
                return this.YearField;
            }
            set {
                if ((object.ReferenceEquals(this.YearField, value) != true)) {
                    this.YearField = value;
                    this.RaisePropertyChanged("Year");
                }
            }
        }
    }
    
    
    
    
}
