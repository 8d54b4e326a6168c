namespace InfectionMonitorDTO {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DYygrfdppdcbMx", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.SerializableAttribute()]
    public class InfectionMatchCaseDTO : SysPub.NotifyPropertyChangedBase {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryPathogenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryPathogenField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrimaryDischargeTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SecondaryDischargeTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> GradeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryInfectionSiteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryInfectionSiteField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrimaryInfectionDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SecondaryInfectionDateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsPrimaryFebrileField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsSecondaryFebrileField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsPrimarySurgeryRelatedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsSecondarySurgeryRelatedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsPrimarySevereField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsSecondarySevereField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsPrimaryDiabeticField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsSecondaryDiabeticField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsPrimaryTherapyAdjustedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsSecondaryTherapyAdjustedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Name11Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Name12Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryAgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryAgeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ryks11Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Ryks12Field;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrimaryAdmissionTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SecondaryAdmissionTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> PrimaryStayStartTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SecondaryStayStartTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryGenderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryGenderField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrimaryHospitalizationCostField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SecondaryHospitalizationCostField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bqfz11 {
            get {
                return this.PrimaryPathogenField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryPathogenField, value) != true)) {
                    this.PrimaryPathogenField = value;
                    this.OnPropertyChanged("PrimaryPathogen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Bqfz12 {
            get {
                return this.SecondaryPathogenField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryPathogenField, value) != true)) {
                    this.SecondaryPathogenField = value;
                    this.OnPropertyChanged("SecondaryPathogen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                if ((object.ReferenceEquals(this.CodeField, value) != true)) {
                    this.CodeField = value;
                    this.OnPropertyChanged("Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Cysj11 {
            get {
                return this.PrimaryDischargeTimeField;
            }
            set {
                if ((this.PrimaryDischargeTimeField.Equals(value) != true)) {
                    this.PrimaryDischargeTimeField = value;
                    this.OnPropertyChanged("PrimaryDischargeTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Cysj12 {
            get {
                return this.SecondaryDischargeTimeField;
            }
            set {
                if ((this.SecondaryDischargeTimeField.Equals(value) != true)) {
                    this.SecondaryDischargeTimeField = value;
                    this.OnPropertyChanged("SecondaryDischargeTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Djz {
            get {
                return this.GradeField;
            }
            set {
                if ((this.GradeField.Equals(value) != true)) {
                    this.GradeField = value;
                    this.OnPropertyChanged("Grade");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Grbw11 {
            get {
                return this.PrimaryInfectionSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryInfectionSiteField, value) != true)) {
                    this.PrimaryInfectionSiteField = value;
                    this.OnPropertyChanged("PrimaryInfectionSite");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Grbw12 {
            get {
                return this.SecondaryInfectionSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryInfectionSiteField, value) != true)) {
                    this.SecondaryInfectionSiteField = value;
                    this.OnPropertyChanged("SecondaryInfectionSite");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Grrq11 {
            get {
                return this.PrimaryInfectionDateField;
            }
            set {
                if ((this.PrimaryInfectionDateField.Equals(value) != true)) {
                    this.PrimaryInfectionDateField = value;
                    this.OnPropertyChanged("PrimaryInfectionDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Grrq12 {
            get {
                return this.SecondaryInfectionDateField;
            }
            set {
                if ((this.SecondaryInfectionDateField.Equals(value) != true)) {
                    this.SecondaryInfectionDateField = value;
                    this.OnPropertyChanged("SecondaryInfectionDate");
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
                    this.OnPropertyChanged("ID");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsFfzy11 {
            get {
                return this.IsPrimaryFebrileField;
            }
            set {
                if ((this.IsPrimaryFebrileField.Equals(value) != true)) {
                    this.IsPrimaryFebrileField = value;
                    this.OnPropertyChanged("IsPrimaryFebrile");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsFfzy12 {
            get {
                return this.IsSecondaryFebrileField;
            }
            set {
                if ((this.IsSecondaryFebrileField.Equals(value) != true)) {
                    this.IsSecondaryFebrileField = value;
                    this.OnPropertyChanged("IsSecondaryFebrile");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSqgr11 {
            get {
                return this.IsPrimarySurgeryRelatedField;
            }
            set {
                if ((this.IsPrimarySurgeryRelatedField.Equals(value) != true)) {
                    this.IsPrimarySurgeryRelatedField = value;
                    this.OnPropertyChanged("IsPrimarySurgeryRelated");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSqgr12 {
            get {
                return this.IsSecondarySurgeryRelatedField;
            }
            set {
                if ((this.IsSecondarySurgeryRelatedField.Equals(value) != true)) {
                    this.IsSecondarySurgeryRelatedField = value;
                    this.OnPropertyChanged("IsSecondarySurgeryRelated");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSw11 {
            get {
                return this.IsPrimarySevereField;
            }
            set {
                if ((this.IsPrimarySevereField.Equals(value) != true)) {
                    this.IsPrimarySevereField = value;
                    this.OnPropertyChanged("IsPrimarySevere");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsSw12 {
            get {
                return this.IsSecondarySevereField;
            }
            set {
                if ((this.IsSecondarySevereField.Equals(value) != true)) {
                    this.IsSecondarySevereField = value;
                    this.OnPropertyChanged("IsSecondarySevere");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsTnb11 {
            get {
                return this.IsPrimaryDiabeticField;
            }
            set {
                if ((this.IsPrimaryDiabeticField.Equals(value) != true)) {
                    this.IsPrimaryDiabeticField = value;
                    this.OnPropertyChanged("IsPrimaryDiabetic");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsTnb12 {
            get {
                return this.IsSecondaryDiabeticField;
            }
            set {
                if ((this.IsSecondaryDiabeticField.Equals(value) != true)) {
                    this.IsSecondaryDiabeticField = value;
                    this.OnPropertyChanged("IsSecondaryDiabetic");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsZlAz11 {
            get {
                return this.IsPrimaryTherapyAdjustedField;
            }
            set {
                if ((this.IsPrimaryTherapyAdjustedField.Equals(value) != true)) {
                    this.IsPrimaryTherapyAdjustedField = value;
                    this.OnPropertyChanged("IsPrimaryTherapyAdjusted");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsZlAz12 {
            get {
                return this.IsSecondaryTherapyAdjustedField;
            }
            set {
                if ((this.IsSecondaryTherapyAdjustedField.Equals(value) != true)) {
                    this.IsSecondaryTherapyAdjustedField = value;
                    this.OnPropertyChanged("IsSecondaryTherapyAdjusted");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name11 {
            get {
                return this.Name11Field;
            }
            set {
                if ((object.ReferenceEquals(this.Name11Field, value) != true)) {
                    this.Name11Field = value;
                    this.OnPropertyChanged("Name11");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name12 {
            get {
                return this.Name12Field;
            }
            set {
                if ((object.ReferenceEquals(this.Name12Field, value) != true)) {
                    this.Name12Field = value;
                    this.OnPropertyChanged("Name12");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nl11 {
            get {
                return this.PrimaryAgeField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryAgeField, value) != true)) {
                    this.PrimaryAgeField = value;
                    this.OnPropertyChanged("PrimaryAge");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nl12 {
            get {
                return this.SecondaryAgeField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryAgeField, value) != true)) {
                    this.SecondaryAgeField = value;
                    this.OnPropertyChanged("SecondaryAge");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ryks11 {
            get {
                return this.Ryks11Field;
            }
            set {
                if ((object.ReferenceEquals(this.Ryks11Field, value) != true)) {
                    this.Ryks11Field = value;
                    this.OnPropertyChanged("Ryks11");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ryks12 {
            get {
                return this.Ryks12Field;
            }
            set {
                if ((object.ReferenceEquals(this.Ryks12Field, value) != true)) {
                    this.Ryks12Field = value;
                    this.OnPropertyChanged("Ryks12");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Rysj11 {
            get {
                return this.PrimaryAdmissionTimeField;
            }
            set {
                if ((this.PrimaryAdmissionTimeField.Equals(value) != true)) {
                    this.PrimaryAdmissionTimeField = value;
                    this.OnPropertyChanged("PrimaryAdmissionTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Rysj12 {
            get {
                return this.SecondaryAdmissionTimeField;
            }
            set {
                if ((this.SecondaryAdmissionTimeField.Equals(value) != true)) {
                    this.SecondaryAdmissionTimeField = value;
                    this.OnPropertyChanged("SecondaryAdmissionTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Rzkssj11 {
            get {
                return this.PrimaryStayStartTimeField;
            }
            set {
                if ((this.PrimaryStayStartTimeField.Equals(value) != true)) {
                    this.PrimaryStayStartTimeField = value;
                    this.OnPropertyChanged("PrimaryStayStartTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Rzkssj12 {
            get {
                return this.SecondaryStayStartTimeField;
            }
            set {
                if ((this.SecondaryStayStartTimeField.Equals(value) != true)) {
                    this.SecondaryStayStartTimeField = value;
                    this.OnPropertyChanged("SecondaryStayStartTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Xb11 {
            get {
                return this.PrimaryGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryGenderField, value) != true)) {
                    this.PrimaryGenderField = value;
                    this.OnPropertyChanged("PrimaryGender");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Xb12 {
            get {
                return this.SecondaryGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryGenderField, value) != true)) {
                    this.SecondaryGenderField = value;
                    this.OnPropertyChanged("SecondaryGender");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zyzlzfy11 {
            get {
                return this.PrimaryHospitalizationCostField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryHospitalizationCostField, value) != true)) {
                    this.PrimaryHospitalizationCostField = value;
                    this.OnPropertyChanged("PrimaryHospitalizationCost");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Zyzlzfy12 {
            get {
                return this.SecondaryHospitalizationCostField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryHospitalizationCostField, value) != true)) {
                    this.SecondaryHospitalizationCostField = value;
                    this.OnPropertyChanged("SecondaryHospitalizationCost");
                }
            }
        }
    }
}
