namespace IXRIMEX.IMService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DYygrglbddcb", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.SerializableAttribute()]
    public class InfectionMonitorReport : NotifyPropertyChangedBase {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ChangeHospitalizedPatients1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ChangeHospitalizedPatients2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ChangeHospitalizedPatients3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChangeMethodOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisposalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisposalMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DisposalDisinfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InvestigationMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OnsetLocation1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OnsetLocation2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OnsetLocation3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OnsetLocation4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ReportingFormField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PublicOpinionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorkFundsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HivHospitalizedPatients1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HivHospitalizedPatients2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HivHospitalizedPatients3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SanitationInspectionResultField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SanitationContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HasOnsetLocationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> HasHealthIssueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsEpidemicControlActivityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsControlStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsSurveyStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsNonEpidemicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsDirectReportField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsZzryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EpidemicRiskLevelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InspectionNatureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AntiEpidemicActivityCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ControlStatus1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ControlStatus2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SurveyStatus1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SurveyStatus2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDisinfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MdHospitalizedPatients1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MdHospitalizedPatients2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MdHospitalizedPatients3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeneralInfectionStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentDisposalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentDisposalOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResidentSituationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<PersonnelRecord> RyjgListField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocialServiceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SocialContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictMeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DistrictDisinfectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SwsSurveyTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SwsRecordedTotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SwsTreatmentCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> SwsTreatmentCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClassificationControlStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EpidemicBatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevisionGradeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevisionGradeOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevisionPeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RevisionPeriodOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProjectSectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SampleRecordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentBatchField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsCurrentSettingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YgHospitalizedPatients1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YgHospitalizedPatients2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YgHospitalizedPatients3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalServiceEntryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MedicalServiceEntryReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservationSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservationSourceOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservationPeriodSourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ObservationPeriodSourceOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EarlyDetectionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EarlyDetectionOtherField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ResponsibilityCategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HospitalizedPatients1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HospitalizedPatients2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> HospitalizedPatients3Field;
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="BGZyblrs1")]
        public System.Nullable<int> ChangeHospitalizedPatients1 {
            get {
                return this.ChangeHospitalizedPatients1Field;
            }
            set {
                if ((this.ChangeHospitalizedPatients1Field.Equals(value) != true)) {
                    this.ChangeHospitalizedPatients1Field = value;
                    this.RaisePropertyChanged("ChangeHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="BGZyblrs2")]
        public System.Nullable<int> ChangeHospitalizedPatients2 {
            get {
                return this.ChangeHospitalizedPatients2Field;
            }
            set {
                if ((this.ChangeHospitalizedPatients2Field.Equals(value) != true)) {
                    this.ChangeHospitalizedPatients2Field = value;
                    this.RaisePropertyChanged("ChangeHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="BGZyblrs3")]
        public System.Nullable<int> ChangeHospitalizedPatients3 {
            get {
                return this.ChangeHospitalizedPatients3Field;
            }
            set {
                if ((this.ChangeHospitalizedPatients3Field.Equals(value) != true)) {
                    this.ChangeHospitalizedPatients3Field = value;
                    this.RaisePropertyChanged("ChangeHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Bgfs")]
        public string ChangeMethod {
            get {
                return this.ChangeMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeMethodField, value) != true)) {
                    this.ChangeMethodField = value;
                    this.RaisePropertyChanged("ChangeMethod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="BgfsQt")]
        public string ChangeMethodOther {
            get {
                return this.ChangeMethodOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeMethodOtherField, value) != true)) {
                    this.ChangeMethodOtherField = value;
                    this.RaisePropertyChanged("ChangeMethodOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Cz")]
        public string Disposal {
            get {
                return this.DisposalField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposalField, value) != true)) {
                    this.DisposalField = value;
                    this.RaisePropertyChanged("Disposal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="CzMjfs")]
        public string DisposalMeasure {
            get {
                return this.DisposalMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposalMeasureField, value) != true)) {
                    this.DisposalMeasureField = value;
                    this.RaisePropertyChanged("DisposalMeasure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="CzXdfs")]
        public string DisposalDisinfection {
            get {
                return this.DisposalDisinfectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposalDisinfectionField, value) != true)) {
                    this.DisposalDisinfectionField = value;
                    this.RaisePropertyChanged("DisposalDisinfection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Dcff")]
        public string InvestigationMethod {
            get {
                return this.InvestigationMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigationMethodField, value) != true)) {
                    this.InvestigationMethodField = value;
                    this.RaisePropertyChanged("InvestigationMethod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Fbwz1")]
        public System.Nullable<int> OnsetLocation1 {
            get {
                return this.OnsetLocation1Field;
            }
            set {
                if ((this.OnsetLocation1Field.Equals(value) != true)) {
                    this.OnsetLocation1Field = value;
                    this.RaisePropertyChanged("OnsetLocation1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Fbwz2")]
        public System.Nullable<int> OnsetLocation2 {
            get {
                return this.OnsetLocation2Field;
            }
            set {
                if ((this.OnsetLocation2Field.Equals(value) != true)) {
                    this.OnsetLocation2Field = value;
                    this.RaisePropertyChanged("OnsetLocation2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Fbwz3")]
        public System.Nullable<int> OnsetLocation3 {
            get {
                return this.OnsetLocation3Field;
            }
            set {
                if ((this.OnsetLocation3Field.Equals(value) != true)) {
                    this.OnsetLocation3Field = value;
                    this.RaisePropertyChanged("OnsetLocation3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Fbwz4")]
        public System.Nullable<int> OnsetLocation4 {
            get {
                return this.OnsetLocation4Field;
            }
            set {
                if ((this.OnsetLocation4Field.Equals(value) != true)) {
                    this.OnsetLocation4Field = value;
                    this.RaisePropertyChanged("OnsetLocation4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Fscskglsxszb")]
        public string ReportingForm {
            get {
                return this.ReportingFormField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingFormField, value) != true)) {
                    this.ReportingFormField = value;
                    this.RaisePropertyChanged("ReportingForm");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Gsyj")]
        public string PublicOpinion {
            get {
                return this.PublicOpinionField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicOpinionField, value) != true)) {
                    this.PublicOpinionField = value;
                    this.RaisePropertyChanged("PublicOpinion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Gzjf")]
        public string WorkFunds {
            get {
                return this.WorkFundsField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkFundsField, value) != true)) {
                    this.WorkFundsField = value;
                    this.RaisePropertyChanged("WorkFunds");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="HIVZyblrs1")]
        public System.Nullable<int> HivHospitalizedPatients1 {
            get {
                return this.HivHospitalizedPatients1Field;
            }
            set {
                if ((this.HivHospitalizedPatients1Field.Equals(value) != true)) {
                    this.HivHospitalizedPatients1Field = value;
                    this.RaisePropertyChanged("HivHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="HIVZyblrs2")]
        public System.Nullable<int> HivHospitalizedPatients2 {
            get {
                return this.HivHospitalizedPatients2Field;
            }
            set {
                if ((this.HivHospitalizedPatients2Field.Equals(value) != true)) {
                    this.HivHospitalizedPatients2Field = value;
                    this.RaisePropertyChanged("HivHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="HIVZyblrs3")]
        public System.Nullable<int> HivHospitalizedPatients3 {
            get {
                return this.HivHospitalizedPatients3Field;
            }
            set {
                if ((this.HivHospitalizedPatients3Field.Equals(value) != true)) {
                    this.HivHospitalizedPatients3Field = value;
                    this.RaisePropertyChanged("HivHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Hjwsxjcxs")]
        public string SanitationInspectionResult {
            get {
                return this.SanitationInspectionResultField;
            }
            set {
                if ((object.ReferenceEquals(this.SanitationInspectionResultField, value) != true)) {
                    this.SanitationInspectionResultField = value;
                    this.RaisePropertyChanged("SanitationInspectionResult");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Hjwsxnr")]
        public string SanitationContent {
            get {
                return this.SanitationContentField;
            }
            set {
                if ((object.ReferenceEquals(this.SanitationContentField, value) != true)) {
                    this.SanitationContentField = value;
                    this.RaisePropertyChanged("SanitationContent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsFbwz")]
        public System.Nullable<bool> HasOnsetLocation {
            get {
                return this.HasOnsetLocationField;
            }
            set {
                if ((this.HasOnsetLocationField.Equals(value) != true)) {
                    this.HasOnsetLocationField = value;
                    this.RaisePropertyChanged("HasOnsetLocation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsHI")]
        public System.Nullable<bool> HasHealthIssue {
            get {
                return this.HasHealthIssueField;
            }
            set {
                if ((this.HasHealthIssueField.Equals(value) != true)) {
                    this.HasHealthIssueField = value;
                    this.RaisePropertyChanged("HasHealthIssue");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsKyhd")]
        public System.Nullable<bool> IsEpidemicControlActivity {
            get {
                return this.IsEpidemicControlActivityField;
            }
            set {
                if ((this.IsEpidemicControlActivityField.Equals(value) != true)) {
                    this.IsEpidemicControlActivityField = value;
                    this.RaisePropertyChanged("IsEpidemicControlActivity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsKzqk")]
        public System.Nullable<bool> IsControlStatus {
            get {
                return this.IsControlStatusField;
            }
            set {
                if ((this.IsControlStatusField.Equals(value) != true)) {
                    this.IsControlStatusField = value;
                    this.RaisePropertyChanged("IsControlStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsLbdcqk")]
        public System.Nullable<bool> IsSurveyStatus {
            get {
                return this.IsSurveyStatusField;
            }
            set {
                if ((this.IsSurveyStatusField.Equals(value) != true)) {
                    this.IsSurveyStatusField = value;
                    this.RaisePropertyChanged("IsSurveyStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsWyh")]
        public System.Nullable<bool> IsNonEpidemic {
            get {
                return this.IsNonEpidemicField;
            }
            set {
                if ((this.IsNonEpidemicField.Equals(value) != true)) {
                    this.IsNonEpidemicField = value;
                    this.RaisePropertyChanged("IsNonEpidemic");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="IsZb")]
        public System.Nullable<bool> IsDirectReport {
            get {
                return this.IsDirectReportField;
            }
            set {
                if ((this.IsDirectReportField.Equals(value) != true)) {
                    this.IsDirectReportField = value;
                    this.RaisePropertyChanged("IsDirectReport");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsZzry {
            get {
                return this.IsZzryField;
            }
            set {
                if ((this.IsZzryField.Equals(value) != true)) {
                    this.IsZzryField = value;
                    this.RaisePropertyChanged("IsZzry");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Ispbsgsxdj")]
        public string EpidemicRiskLevel {
            get {
                return this.EpidemicRiskLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.EpidemicRiskLevelField, value) != true)) {
                    this.EpidemicRiskLevelField = value;
                    this.RaisePropertyChanged("EpidemicRiskLevel");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Jcnx")]
        public string InspectionNature {
            get {
                return this.InspectionNatureField;
            }
            set {
                if ((object.ReferenceEquals(this.InspectionNatureField, value) != true)) {
                    this.InspectionNatureField = value;
                    this.RaisePropertyChanged("InspectionNature");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="KyhdNum")]
        public System.Nullable<int> AntiEpidemicActivityCount {
            get {
                return this.AntiEpidemicActivityCountField;
            }
            set {
                if ((this.AntiEpidemicActivityCountField.Equals(value) != true)) {
                    this.AntiEpidemicActivityCountField = value;
                    this.RaisePropertyChanged("AntiEpidemicActivityCount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Kzqk1")]
        public System.Nullable<int> ControlStatus1 {
            get {
                return this.ControlStatus1Field;
            }
            set {
                if ((this.ControlStatus1Field.Equals(value) != true)) {
                    this.ControlStatus1Field = value;
                    this.RaisePropertyChanged("ControlStatus1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Kzqk2")]
        public System.Nullable<int> ControlStatus2 {
            get {
                return this.ControlStatus2Field;
            }
            set {
                if ((this.ControlStatus2Field.Equals(value) != true)) {
                    this.ControlStatus2Field = value;
                    this.RaisePropertyChanged("ControlStatus2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Lbdcqk1")]
        public System.Nullable<int> SurveyStatus1 {
            get {
                return this.SurveyStatus1Field;
            }
            set {
                if ((this.SurveyStatus1Field.Equals(value) != true)) {
                    this.SurveyStatus1Field = value;
                    this.RaisePropertyChanged("SurveyStatus1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Lbdcqk2")]
        public System.Nullable<int> SurveyStatus2 {
            get {
                return this.SurveyStatus2Field;
            }
            set {
                if ((this.SurveyStatus2Field.Equals(value) != true)) {
                    this.SurveyStatus2Field = value;
                    this.RaisePropertyChanged("SurveyStatus2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Ldcxz")]
        public string MobileType {
            get {
                return this.MobileTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileTypeField, value) != true)) {
                    this.MobileTypeField = value;
                    this.RaisePropertyChanged("MobileType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="LdcxzMjfs")]
        public string MobileMeasure {
            get {
                return this.MobileMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileMeasureField, value) != true)) {
                    this.MobileMeasureField = value;
                    this.RaisePropertyChanged("MobileMeasure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="LdcxzXdfs")]
        public string MobileDisinfection {
            get {
                return this.MobileDisinfectionField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileDisinfectionField, value) != true)) {
                    this.MobileDisinfectionField = value;
                    this.RaisePropertyChanged("MobileDisinfection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="MDZyblrs1")]
        public System.Nullable<int> MdHospitalizedPatients1 {
            get {
                return this.MdHospitalizedPatients1Field;
            }
            set {
                if ((this.MdHospitalizedPatients1Field.Equals(value) != true)) {
                    this.MdHospitalizedPatients1Field = value;
                    this.RaisePropertyChanged("MdHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="MDZyblrs2")]
        public System.Nullable<int> MdHospitalizedPatients2 {
            get {
                return this.MdHospitalizedPatients2Field;
            }
            set {
                if ((this.MdHospitalizedPatients2Field.Equals(value) != true)) {
                    this.MdHospitalizedPatients2Field = value;
                    this.RaisePropertyChanged("MdHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="MDZyblrs3")]
        public System.Nullable<int> MdHospitalizedPatients3 {
            get {
                return this.MdHospitalizedPatients3Field;
            }
            set {
                if ((this.MdHospitalizedPatients3Field.Equals(value) != true)) {
                    this.MdHospitalizedPatients3Field = value;
                    this.RaisePropertyChanged("MdHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Ptsyqk")]
        public string GeneralInfectionStatus {
            get {
                return this.GeneralInfectionStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralInfectionStatusField, value) != true)) {
                    this.GeneralInfectionStatusField = value;
                    this.RaisePropertyChanged("GeneralInfectionStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Rqhcz")]
        public string ResidentDisposal {
            get {
                return this.ResidentDisposalField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentDisposalField, value) != true)) {
                    this.ResidentDisposalField = value;
                    this.RaisePropertyChanged("ResidentDisposal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="RqhczQt")]
        public string ResidentDisposalOther {
            get {
                return this.ResidentDisposalOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentDisposalOtherField, value) != true)) {
                    this.ResidentDisposalOtherField = value;
                    this.RaisePropertyChanged("ResidentDisposalOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Rqhsyqk")]
        public string ResidentSituation {
            get {
                return this.ResidentSituationField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentSituationField, value) != true)) {
                    this.ResidentSituationField = value;
                    this.RaisePropertyChanged("ResidentSituation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<PersonnelRecord> RyjgList {
            get {
                return this.RyjgListField;
            }
            set {
                if ((object.ReferenceEquals(this.RyjgListField, value) != true)) {
                    this.RyjgListField = value;
                    this.RaisePropertyChanged("RyjgList");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Shfw")]
        public string SocialService {
            get {
                return this.SocialServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.SocialServiceField, value) != true)) {
                    this.SocialServiceField = value;
                    this.RaisePropertyChanged("SocialService");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Shnr")]
        public string SocialContent {
            get {
                return this.SocialContentField;
            }
            set {
                if ((object.ReferenceEquals(this.SocialContentField, value) != true)) {
                    this.SocialContentField = value;
                    this.RaisePropertyChanged("SocialContent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Ssqx")]
        public string DistrictArea {
            get {
                return this.DistrictAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictAreaField, value) != true)) {
                    this.DistrictAreaField = value;
                    this.RaisePropertyChanged("DistrictArea");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="SsqxMjfs")]
        public string DistrictMeasure {
            get {
                return this.DistrictMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictMeasureField, value) != true)) {
                    this.DistrictMeasureField = value;
                    this.RaisePropertyChanged("DistrictMeasure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="SsqxXdfs")]
        public string DistrictDisinfection {
            get {
                return this.DistrictDisinfectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictDisinfectionField, value) != true)) {
                    this.DistrictDisinfectionField = value;
                    this.RaisePropertyChanged("DistrictDisinfection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="SwsDczs")]
        public System.Nullable<int> SwsSurveyTotal {
            get {
                return this.SwsSurveyTotalField;
            }
            set {
                if ((this.SwsSurveyTotalField.Equals(value) != true)) {
                    this.SwsSurveyTotalField = value;
                    this.RaisePropertyChanged("SwsSurveyTotal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Swssjzs")]
        public System.Nullable<int> SwsRecordedTotal {
            get {
                return this.SwsRecordedTotalField;
            }
            set {
                if ((this.SwsRecordedTotalField.Equals(value) != true)) {
                    this.SwsRecordedTotalField = value;
                    this.RaisePropertyChanged("SwsRecordedTotal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Swszxcs")]
        public System.Nullable<int> SwsTreatmentCount {
            get {
                return this.SwsTreatmentCountField;
            }
            set {
                if ((this.SwsTreatmentCountField.Equals(value) != true)) {
                    this.SwsTreatmentCountField = value;
                    this.RaisePropertyChanged("SwsTreatmentCount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Swszxzqcs")]
        public System.Nullable<int> SwsTreatmentCompleted {
            get {
                return this.SwsTreatmentCompletedField;
            }
            set {
                if ((this.SwsTreatmentCompletedField.Equals(value) != true)) {
                    this.SwsTreatmentCompletedField = value;
                    this.RaisePropertyChanged("SwsTreatmentCompleted");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Sz")]
        public string Classification {
            get {
                return this.ClassificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationField, value) != true)) {
                    this.ClassificationField = value;
                    this.RaisePropertyChanged("Classification");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="SzQt")]
        public string ClassificationOther {
            get {
                return this.ClassificationOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationOtherField, value) != true)) {
                    this.ClassificationOtherField = value;
                    this.RaisePropertyChanged("ClassificationOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Szgzkzqk")]
        public string ClassificationControlStatus {
            get {
                return this.ClassificationControlStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationControlStatusField, value) != true)) {
                    this.ClassificationControlStatusField = value;
                    this.RaisePropertyChanged("ClassificationControlStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Wyhhypc")]
        public string EpidemicBatch {
            get {
                return this.EpidemicBatchField;
            }
            set {
                if ((object.ReferenceEquals(this.EpidemicBatchField, value) != true)) {
                    this.EpidemicBatchField = value;
                    this.RaisePropertyChanged("EpidemicBatch");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="XdffhXdj")]
        public string RevisionGrade {
            get {
                return this.RevisionGradeField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionGradeField, value) != true)) {
                    this.RevisionGradeField = value;
                    this.RaisePropertyChanged("RevisionGrade");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="XdffhXdjQt")]
        public string RevisionGradeOther {
            get {
                return this.RevisionGradeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionGradeOtherField, value) != true)) {
                    this.RevisionGradeOtherField = value;
                    this.RaisePropertyChanged("RevisionGradeOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Xdmjffhqx")]
        public string RevisionPeriod {
            get {
                return this.RevisionPeriodField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionPeriodField, value) != true)) {
                    this.RevisionPeriodField = value;
                    this.RaisePropertyChanged("RevisionPeriod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="XdmjffhqxQt")]
        public string RevisionPeriodOther {
            get {
                return this.RevisionPeriodOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionPeriodOtherField, value) != true)) {
                    this.RevisionPeriodOtherField = value;
                    this.RaisePropertyChanged("RevisionPeriodOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Xmbk")]
        public string ProjectSection {
            get {
                return this.ProjectSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectSectionField, value) != true)) {
                    this.ProjectSectionField = value;
                    this.RaisePropertyChanged("ProjectSection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Xsyp")]
        public string SampleRecord {
            get {
                return this.SampleRecordField;
            }
            set {
                if ((object.ReferenceEquals(this.SampleRecordField, value) != true)) {
                    this.SampleRecordField = value;
                    this.RaisePropertyChanged("SampleRecord");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Xzhypc")]
        public string CurrentBatch {
            get {
                return this.CurrentBatchField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentBatchField, value) != true)) {
                    this.CurrentBatchField = value;
                    this.RaisePropertyChanged("CurrentBatch");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Xzsz")]
        public System.Nullable<bool> IsCurrentSetting {
            get {
                return this.IsCurrentSettingField;
            }
            set {
                if ((this.IsCurrentSettingField.Equals(value) != true)) {
                    this.IsCurrentSettingField = value;
                    this.RaisePropertyChanged("IsCurrentSetting");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YGZyblrs1")]
        public System.Nullable<int> YgHospitalizedPatients1 {
            get {
                return this.YgHospitalizedPatients1Field;
            }
            set {
                if ((this.YgHospitalizedPatients1Field.Equals(value) != true)) {
                    this.YgHospitalizedPatients1Field = value;
                    this.RaisePropertyChanged("YgHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YGZyblrs2")]
        public System.Nullable<int> YgHospitalizedPatients2 {
            get {
                return this.YgHospitalizedPatients2Field;
            }
            set {
                if ((this.YgHospitalizedPatients2Field.Equals(value) != true)) {
                    this.YgHospitalizedPatients2Field = value;
                    this.RaisePropertyChanged("YgHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YGZyblrs3")]
        public System.Nullable<int> YgHospitalizedPatients3 {
            get {
                return this.YgHospitalizedPatients3Field;
            }
            set {
                if ((this.YgHospitalizedPatients3Field.Equals(value) != true)) {
                    this.YgHospitalizedPatients3Field = value;
                    this.RaisePropertyChanged("YgHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Ylfwrcrq")]
        public string MedicalServiceEntry {
            get {
                return this.MedicalServiceEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalServiceEntryField, value) != true)) {
                    this.MedicalServiceEntryField = value;
                    this.RaisePropertyChanged("MedicalServiceEntry");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YlfwrcrqYy")]
        public string MedicalServiceEntryReason {
            get {
                return this.MedicalServiceEntryReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalServiceEntryReasonField, value) != true)) {
                    this.MedicalServiceEntryReasonField = value;
                    this.RaisePropertyChanged("MedicalServiceEntryReason");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YxSwsycxYs")]
        public string ObservationSource {
            get {
                return this.ObservationSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationSourceField, value) != true)) {
                    this.ObservationSourceField = value;
                    this.RaisePropertyChanged("ObservationSource");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YxSwsycxYsQt")]
        public string ObservationSourceOther {
            get {
                return this.ObservationSourceOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationSourceOtherField, value) != true)) {
                    this.ObservationSourceOtherField = value;
                    this.RaisePropertyChanged("ObservationSourceOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YxSwszqxYs")]
        public string ObservationPeriodSource {
            get {
                return this.ObservationPeriodSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationPeriodSourceField, value) != true)) {
                    this.ObservationPeriodSourceField = value;
                    this.RaisePropertyChanged("ObservationPeriodSource");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="YxSwszqxYsQt")]
        public string ObservationPeriodSourceOther {
            get {
                return this.ObservationPeriodSourceOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationPeriodSourceOtherField, value) != true)) {
                    this.ObservationPeriodSourceOtherField = value;
                    this.RaisePropertyChanged("ObservationPeriodSourceOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Zjsj")]
        public string EarlyDetection {
            get {
                return this.EarlyDetectionField;
            }
            set {
                if ((object.ReferenceEquals(this.EarlyDetectionField, value) != true)) {
                    this.EarlyDetectionField = value;
                    this.RaisePropertyChanged("EarlyDetection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="ZjsjQt")]
        public string EarlyDetectionOther {
            get {
                return this.EarlyDetectionOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.EarlyDetectionOtherField, value) != true)) {
                    this.EarlyDetectionOtherField = value;
                    this.RaisePropertyChanged("EarlyDetectionOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Zrzc")]
        public string ResponsibilityCategory {
            get {
                return this.ResponsibilityCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponsibilityCategoryField, value) != true)) {
                    this.ResponsibilityCategoryField = value;
                    this.RaisePropertyChanged("ResponsibilityCategory");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Zyblrs1")]
        public System.Nullable<int> HospitalizedPatients1 {
            get {
                return this.HospitalizedPatients1Field;
            }
            set {
                if ((this.HospitalizedPatients1Field.Equals(value) != true)) {
                    this.HospitalizedPatients1Field = value;
                    this.RaisePropertyChanged("HospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Zyblrs2")]
        public System.Nullable<int> HospitalizedPatients2 {
            get {
                return this.HospitalizedPatients2Field;
            }
            set {
                if ((this.HospitalizedPatients2Field.Equals(value) != true)) {
                    this.HospitalizedPatients2Field = value;
                    this.RaisePropertyChanged("HospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute(Name="Zyblrs3")]
        public System.Nullable<int> HospitalizedPatients3 {
            get {
                return this.HospitalizedPatients3Field;
            }
            set {
                if ((this.HospitalizedPatients3Field.Equals(value) != true)) {
                    this.HospitalizedPatients3Field = value;
                    this.RaisePropertyChanged("HospitalizedPatients3");
                }
            }
        }
    }
}
