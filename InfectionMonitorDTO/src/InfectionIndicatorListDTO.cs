namespace InfectionMonitorDTO
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DSsxzbYyLb", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.SerializableAttribute()]
    public class InfectionIndicatorListDTO : SysPub.NotifyPropertyChangedBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> IsSbnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string YyCodeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                if ((this.IDField.Equals(value) != true)) {
                    this.IDField = value;
                    this.OnPropertyChanged("ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> IsSbn {
            get {
                return this.IsSbnField;
            }
            set {
                if ((this.IsSbnField.Equals(value) != true)) {
                    this.IsSbnField = value;
                    this.OnPropertyChanged("IsSbn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Year {
            get {
                return this.YearField;
            }
            set {
                if ((this.YearField.Equals(value) != true)) {
                    this.YearField = value;
                    this.OnPropertyChanged("Year");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string YyCode {
            get {
                return this.YyCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.YyCodeField, value) != true)) {
                    this.YyCodeField = value;
                    this.OnPropertyChanged("YyCode");
                }
            }
        }
    }
}
