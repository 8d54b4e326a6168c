namespace IXRIMEX.IMService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalInfection", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.SerializableAttribute()]
    public class HospitalInfection : NotifyPropertyChangedBase
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BytField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Byt_ISADDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IXRIMEX.IMService.HIRelationship HIRelationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IXRIMEX.IMService.InstrumentInfection IInfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IInfection_ISADDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InDeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InfectionDateTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InfectionIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InfrctionXhField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SitesIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SitesID_ISADDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SpecimenIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> TestDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IXRIMEX.IMService.CategoryType InfectionCategoryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Byt
        {
            get
            {
                return this.BytField;
            }
            set
            {
                if ((object.ReferenceEquals(this.BytField, value) != true))
                {
                    this.BytField = value;
                    this.RaisePropertyChanged("Byt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Byt_ISADD
        {
            get
            {
                return this.Byt_ISADDField;
            }
            set
            {
                if ((this.Byt_ISADDField.Equals(value) != true))
                {
                    this.Byt_ISADDField = value;
                    this.RaisePropertyChanged("Byt_ISADD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="HIR")]
        public IXRIMEX.IMService.HIRelationship HIRelation
        {
            get
            {
                return this.HIRelationField;
            }
            set
            {
                if ((this.HIRelationField.Equals(value) != true))
                {
                    this.HIRelationField = value;
                    this.RaisePropertyChanged("HIRelation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IXRIMEX.IMService.InstrumentInfection IInfection
        {
            get
            {
                return this.IInfectionField;
            }
            set
            {
                if ((this.IInfectionField.Equals(value) != true))
                {
                    this.IInfectionField = value;
                    this.RaisePropertyChanged("IInfection");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IInfection_ISADD
        {
            get
            {
                return this.IInfection_ISADDField;
            }
            set
            {
                if ((this.IInfection_ISADDField.Equals(value) != true))
                {
                    this.IInfection_ISADDField = value;
                    this.RaisePropertyChanged("IInfection_ISADD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InDeptID
        {
            get
            {
                return this.InDeptIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.InDeptIDField, value) != true))
                {
                    this.InDeptIDField = value;
                    this.RaisePropertyChanged("InDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InfectionDateTime
        {
            get
            {
                return this.InfectionDateTimeField;
            }
            set
            {
                if ((this.InfectionDateTimeField.Equals(value) != true))
                {
                    this.InfectionDateTimeField = value;
                    this.RaisePropertyChanged("InfectionDateTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InfectionId
        {
            get
            {
                return this.InfectionIdField;
            }
            set
            {
                if ((object.ReferenceEquals(this.InfectionIdField, value) != true))
                {
                    this.InfectionIdField = value;
                    this.RaisePropertyChanged("InfectionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InfrctionXh
        {
            get
            {
                return this.InfrctionXhField;
            }
            set
            {
                if ((this.InfrctionXhField.Equals(value) != true))
                {
                    this.InfrctionXhField = value;
                    this.RaisePropertyChanged("InfrctionXh");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientNo
        {
            get
            {
                return this.PatientNoField;
            }
            set
            {
                if ((object.ReferenceEquals(this.PatientNoField, value) != true))
                {
                    this.PatientNoField = value;
                    this.RaisePropertyChanged("PatientNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SitesID
        {
            get
            {
                return this.SitesIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SitesIDField, value) != true))
                {
                    this.SitesIDField = value;
                    this.RaisePropertyChanged("SitesID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesID_ISADD
        {
            get
            {
                return this.SitesID_ISADDField;
            }
            set
            {
                if ((this.SitesID_ISADDField.Equals(value) != true))
                {
                    this.SitesID_ISADDField = value;
                    this.RaisePropertyChanged("SitesID_ISADD");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecimenID
        {
            get
            {
                return this.SpecimenIDField;
            }
            set
            {
                if ((object.ReferenceEquals(this.SpecimenIDField, value) != true))
                {
                    this.SpecimenIDField = value;
                    this.RaisePropertyChanged("SpecimenID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TestDate
        {
            get
            {
                return this.TestDateField;
            }
            set
            {
                if ((this.TestDateField.Equals(value) != true))
                {
                    this.TestDateField = value;
                    this.RaisePropertyChanged("TestDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="ct")]
        public IXRIMEX.IMService.CategoryType InfectionCategory
        {
            get
            {
                return this.InfectionCategoryField;
            }
            set
            {
                if ((this.InfectionCategoryField.Equals(value) != true))
                {
                    this.InfectionCategoryField = value;
                    this.RaisePropertyChanged("InfectionCategory");
                }
            }
        }
    }
}
