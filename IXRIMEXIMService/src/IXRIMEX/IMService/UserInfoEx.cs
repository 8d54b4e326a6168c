namespace IXRIMEX.IMService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfoEx", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class UserInfoEx : NotifyPropertyChangedBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeeAreasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HospitalID
        {
            get
            {
                return this.HospitalIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.HospitalIDField, value) != true))
                {
                    this.HospitalIDField = value;
                    this.RaisePropertyChanged("HospitalID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HospitalName
        {
            get
            {
                return this.HospitalNameField;
            }
            set
            {
                if ((object.ReferenceEquals(this.HospitalNameField, value) != true))
                {
                    this.HospitalNameField = value;
                    this.RaisePropertyChanged("HospitalName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeeAreas
        {
            get
            {
                return this.SeeAreasField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SeeAreasField, value) != true))
                {
                    this.SeeAreasField = value;
                    this.RaisePropertyChanged("SeeAreas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserNumber
        {
            get
            {
                return this.UserNumberField;
            }
            set
            {
                if ((object.ReferenceEquals(this.UserNumberField, value) != true))
                {
                    this.UserNumberField = value;
                    this.RaisePropertyChanged("UserNumber");
                }
            }
        }
    }
}
