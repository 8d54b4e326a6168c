namespace IXRIMEX.IMService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DYygrfdppdcbMx", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.SerializableAttribute()]
    public class InfectionRecord : NotifyPropertyChangedBase {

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

        [System.Runtime.Serialization.DataMemberAttribute(Name="Bqfz11")]
        public string PrimaryPathogen {
            get {
                return this.PrimaryPathogenField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryPathogenField, value) != true)) {
                    this.PrimaryPathogenField = value;
                    this.RaisePropertyChanged("PrimaryPathogen");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Bqfz12")]
        public string SecondaryPathogen {
            get {
                return this.SecondaryPathogenField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryPathogenField, value) != true)) {
                    this.SecondaryPathogenField = value;
                    this.RaisePropertyChanged("SecondaryPathogen");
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
                    this.RaisePropertyChanged("Code");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Cysj11")]
        public System.Nullable<System.DateTime> PrimaryDischargeTime {
            get {
                return this.PrimaryDischargeTimeField;
            }
            set {
                if ((this.PrimaryDischargeTimeField.Equals(value) != true)) {
                    this.PrimaryDischargeTimeField = value;
                    this.RaisePropertyChanged("PrimaryDischargeTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Cysj12")]
        public System.Nullable<System.DateTime> SecondaryDischargeTime {
            get {
                return this.SecondaryDischargeTimeField;
            }
            set {
                if ((this.SecondaryDischargeTimeField.Equals(value) != true)) {
                    this.SecondaryDischargeTimeField = value;
                    this.RaisePropertyChanged("SecondaryDischargeTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Djz")]
        public System.Nullable<int> Grade {
            get {
                return this.GradeField;
            }
            set {
                if ((this.GradeField.Equals(value) != true)) {
                    this.GradeField = value;
                    this.RaisePropertyChanged("Grade");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Grbw11")]
        public string PrimaryInfectionSite {
            get {
                return this.PrimaryInfectionSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryInfectionSiteField, value) != true)) {
                    this.PrimaryInfectionSiteField = value;
                    this.RaisePropertyChanged("PrimaryInfectionSite");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Grbw12")]
        public string SecondaryInfectionSite {
            get {
                return this.SecondaryInfectionSiteField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryInfectionSiteField, value) != true)) {
                    this.SecondaryInfectionSiteField = value;
                    this.RaisePropertyChanged("SecondaryInfectionSite");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Grrq11")]
        public System.Nullable<System.DateTime> PrimaryInfectionDate {
            get {
                return this.PrimaryInfectionDateField;
            }
            set {
                if ((this.PrimaryInfectionDateField.Equals(value) != true)) {
                    this.PrimaryInfectionDateField = value;
                    this.RaisePropertyChanged("PrimaryInfectionDate");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Grrq12")]
        public System.Nullable<System.DateTime> SecondaryInfectionDate {
            get {
                return this.SecondaryInfectionDateField;
            }
            set {
                if ((this.SecondaryInfectionDateField.Equals(value) != true)) {
                    this.SecondaryInfectionDateField = value;
                    this.RaisePropertyChanged("SecondaryInfectionDate");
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

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsFfzy11")]
        public System.Nullable<bool> IsPrimaryFebrile {
            get {
                return this.IsPrimaryFebrileField;
            }
            set {
                if ((this.IsPrimaryFebrileField.Equals(value) != true)) {
                    this.IsPrimaryFebrileField = value;
                    this.RaisePropertyChanged("IsPrimaryFebrile");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsFfzy12")]
        public System.Nullable<bool> IsSecondaryFebrile {
            get {
                return this.IsSecondaryFebrileField;
            }
            set {
                if ((this.IsSecondaryFebrileField.Equals(value) != true)) {
                    this.IsSecondaryFebrileField = value;
                    this.RaisePropertyChanged("IsSecondaryFebrile");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsSqgr11")]
        public System.Nullable<bool> IsPrimarySurgeryRelated {
            get {
                return this.IsPrimarySurgeryRelatedField;
            }
            set {
                if ((this.IsPrimarySurgeryRelatedField.Equals(value) != true)) {
                    this.IsPrimarySurgeryRelatedField = value;
                    this.RaisePropertyChanged("IsPrimarySurgeryRelated");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsSqgr12")]
        public System.Nullable<bool> IsSecondarySurgeryRelated {
            get {
                return this.IsSecondarySurgeryRelatedField;
            }
            set {
                if ((this.IsSecondarySurgeryRelatedField.Equals(value) != true)) {
                    this.IsSecondarySurgeryRelatedField = value;
                    this.RaisePropertyChanged("IsSecondarySurgeryRelated");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsSw11")]
        public System.Nullable<bool> IsPrimarySevere {
            get {
                return this.IsPrimarySevereField;
            }
            set {
                if ((this.IsPrimarySevereField.Equals(value) != true)) {
                    this.IsPrimarySevereField = value;
                    this.RaisePropertyChanged("IsPrimarySevere");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsSw12")]
        public System.Nullable<bool> IsSecondarySevere {
            get {
                return this.IsSecondarySevereField;
            }
            set {
                if ((this.IsSecondarySevereField.Equals(value) != true)) {
                    this.IsSecondarySevereField = value;
                    this.RaisePropertyChanged("IsSecondarySevere");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsTnb11")]
        public System.Nullable<bool> IsPrimaryDiabetic {
            get {
                return this.IsPrimaryDiabeticField;
            }
            set {
                if ((this.IsPrimaryDiabeticField.Equals(value) != true)) {
                    this.IsPrimaryDiabeticField = value;
                    this.RaisePropertyChanged("IsPrimaryDiabetic");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsTnb12")]
        public System.Nullable<bool> IsSecondaryDiabetic {
            get {
                return this.IsSecondaryDiabeticField;
            }
            set {
                if ((this.IsSecondaryDiabeticField.Equals(value) != true)) {
                    this.IsSecondaryDiabeticField = value;
                    this.RaisePropertyChanged("IsSecondaryDiabetic");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsZlAz11")]
        public System.Nullable<bool> IsPrimaryTherapyAdjusted {
            get {
                return this.IsPrimaryTherapyAdjustedField;
            }
            set {
                if ((this.IsPrimaryTherapyAdjustedField.Equals(value) != true)) {
                    this.IsPrimaryTherapyAdjustedField = value;
                    this.RaisePropertyChanged("IsPrimaryTherapyAdjusted");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="IsZlAz12")]
        public System.Nullable<bool> IsSecondaryTherapyAdjusted {
            get {
                return this.IsSecondaryTherapyAdjustedField;
            }
            set {
                if ((this.IsSecondaryTherapyAdjustedField.Equals(value) != true)) {
                    this.IsSecondaryTherapyAdjustedField = value;
                    this.RaisePropertyChanged("IsSecondaryTherapyAdjusted");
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
                    this.RaisePropertyChanged("Name11");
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
                    this.RaisePropertyChanged("Name12");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Nl11")]
        public string PrimaryAge {
            get {
                return this.PrimaryAgeField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryAgeField, value) != true)) {
                    this.PrimaryAgeField = value;
                    this.RaisePropertyChanged("PrimaryAge");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Nl12")]
        public string SecondaryAge {
            get {
                return this.SecondaryAgeField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryAgeField, value) != true)) {
                    this.SecondaryAgeField = value;
                    this.RaisePropertyChanged("SecondaryAge");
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
                    this.RaisePropertyChanged("Ryks11");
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
                    this.RaisePropertyChanged("Ryks12");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Rysj11")]
        public System.Nullable<System.DateTime> PrimaryAdmissionTime {
            get {
                return this.PrimaryAdmissionTimeField;
            }
            set {
                if ((this.PrimaryAdmissionTimeField.Equals(value) != true)) {
                    this.PrimaryAdmissionTimeField = value;
                    this.RaisePropertyChanged("PrimaryAdmissionTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Rysj12")]
        public System.Nullable<System.DateTime> SecondaryAdmissionTime {
            get {
                return this.SecondaryAdmissionTimeField;
            }
            set {
                if ((this.SecondaryAdmissionTimeField.Equals(value) != true)) {
                    this.SecondaryAdmissionTimeField = value;
                    this.RaisePropertyChanged("SecondaryAdmissionTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Rzkssj11")]
        public System.Nullable<System.DateTime> PrimaryStayStartTime {
            get {
                return this.PrimaryStayStartTimeField;
            }
            set {
                if ((this.PrimaryStayStartTimeField.Equals(value) != true)) {
                    this.PrimaryStayStartTimeField = value;
                    this.RaisePropertyChanged("PrimaryStayStartTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Rzkssj12")]
        public System.Nullable<System.DateTime> SecondaryStayStartTime {
            get {
                return this.SecondaryStayStartTimeField;
            }
            set {
                if ((this.SecondaryStayStartTimeField.Equals(value) != true)) {
                    this.SecondaryStayStartTimeField = value;
                    this.RaisePropertyChanged("SecondaryStayStartTime");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Xb11")]
        public string PrimaryGender {
            get {
                return this.PrimaryGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryGenderField, value) != true)) {
                    this.PrimaryGenderField = value;
                    this.RaisePropertyChanged("PrimaryGender");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Xb12")]
        public string SecondaryGender {
            get {
                return this.SecondaryGenderField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryGenderField, value) != true)) {
                    this.SecondaryGenderField = value;
                    this.RaisePropertyChanged("SecondaryGender");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Zyzlzfy11")]
        public string PrimaryHospitalizationCost {
            get {
                return this.PrimaryHospitalizationCostField;
            }
            set {
                if ((object.ReferenceEquals(this.PrimaryHospitalizationCostField, value) != true)) {
                    this.PrimaryHospitalizationCostField = value;
                    this.RaisePropertyChanged("PrimaryHospitalizationCost");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(Name="Zyzlzfy12")]
        public string SecondaryHospitalizationCost {
            get {
                return this.SecondaryHospitalizationCostField;
            }
            set {
                if ((object.ReferenceEquals(this.SecondaryHospitalizationCostField, value) != true)) {
                    this.SecondaryHospitalizationCostField = value;
                    this.RaisePropertyChanged("SecondaryHospitalizationCost");
                }
            }
        }
    }
}
