namespace InfectionMonitorDTO {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DYygrglbddcb", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDTO")]
    [System.SerializableAttribute()]
    public class InfectionSurveyDto : SysPub.NotifyPropertyChangedBase {
        
        public InfectionSurveyDto() {
            this.RyjgListField = new System.Collections.Generic.List<InfectionSurveyStaffDto>();
        }
        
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
        private System.Collections.Generic.List<InfectionSurveyStaffDto> RyjgListField;
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BGZyblrs1 {
            get {
                return this.ChangeHospitalizedPatients1Field;
            }
            set {
                if ((this.ChangeHospitalizedPatients1Field.Equals(value) != true)) {
                    this.ChangeHospitalizedPatients1Field = value;
                    this.OnPropertyChanged("ChangeHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BGZyblrs2 {
            get {
                return this.ChangeHospitalizedPatients2Field;
            }
            set {
                if ((this.ChangeHospitalizedPatients2Field.Equals(value) != true)) {
                    this.ChangeHospitalizedPatients2Field = value;
                    this.OnPropertyChanged("ChangeHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> BGZyblrs3 {
            get {
                return this.ChangeHospitalizedPatients3Field;
            }
            set {
                if ((this.ChangeHospitalizedPatients3Field.Equals(value) != true)) {
                    this.ChangeHospitalizedPatients3Field = value;
                    this.OnPropertyChanged("ChangeHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Bgfs {
            get {
                return this.ChangeMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeMethodField, value) != true)) {
                    this.ChangeMethodField = value;
                    this.OnPropertyChanged("ChangeMethod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string BgfsQt {
            get {
                return this.ChangeMethodOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ChangeMethodOtherField, value) != true)) {
                    this.ChangeMethodOtherField = value;
                    this.OnPropertyChanged("ChangeMethodOther");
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
                    this.OnPropertyChanged("Code");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Cz {
            get {
                return this.DisposalField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposalField, value) != true)) {
                    this.DisposalField = value;
                    this.OnPropertyChanged("Disposal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CzMjfs {
            get {
                return this.DisposalMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposalMeasureField, value) != true)) {
                    this.DisposalMeasureField = value;
                    this.OnPropertyChanged("DisposalMeasure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string CzXdfs {
            get {
                return this.DisposalDisinfectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DisposalDisinfectionField, value) != true)) {
                    this.DisposalDisinfectionField = value;
                    this.OnPropertyChanged("DisposalDisinfection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Dcff {
            get {
                return this.InvestigationMethodField;
            }
            set {
                if ((object.ReferenceEquals(this.InvestigationMethodField, value) != true)) {
                    this.InvestigationMethodField = value;
                    this.OnPropertyChanged("InvestigationMethod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Fbwz1 {
            get {
                return this.OnsetLocation1Field;
            }
            set {
                if ((this.OnsetLocation1Field.Equals(value) != true)) {
                    this.OnsetLocation1Field = value;
                    this.OnPropertyChanged("OnsetLocation1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Fbwz2 {
            get {
                return this.OnsetLocation2Field;
            }
            set {
                if ((this.OnsetLocation2Field.Equals(value) != true)) {
                    this.OnsetLocation2Field = value;
                    this.OnPropertyChanged("OnsetLocation2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Fbwz3 {
            get {
                return this.OnsetLocation3Field;
            }
            set {
                if ((this.OnsetLocation3Field.Equals(value) != true)) {
                    this.OnsetLocation3Field = value;
                    this.OnPropertyChanged("OnsetLocation3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Fbwz4 {
            get {
                return this.OnsetLocation4Field;
            }
            set {
                if ((this.OnsetLocation4Field.Equals(value) != true)) {
                    this.OnsetLocation4Field = value;
                    this.OnPropertyChanged("OnsetLocation4");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Fscskglsxszb {
            get {
                return this.ReportingFormField;
            }
            set {
                if ((object.ReferenceEquals(this.ReportingFormField, value) != true)) {
                    this.ReportingFormField = value;
                    this.OnPropertyChanged("ReportingForm");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Gsyj {
            get {
                return this.PublicOpinionField;
            }
            set {
                if ((object.ReferenceEquals(this.PublicOpinionField, value) != true)) {
                    this.PublicOpinionField = value;
                    this.OnPropertyChanged("PublicOpinion");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Gzjf {
            get {
                return this.WorkFundsField;
            }
            set {
                if ((object.ReferenceEquals(this.WorkFundsField, value) != true)) {
                    this.WorkFundsField = value;
                    this.OnPropertyChanged("WorkFunds");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HIVZyblrs1 {
            get {
                return this.HivHospitalizedPatients1Field;
            }
            set {
                if ((this.HivHospitalizedPatients1Field.Equals(value) != true)) {
                    this.HivHospitalizedPatients1Field = value;
                    this.OnPropertyChanged("HivHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HIVZyblrs2 {
            get {
                return this.HivHospitalizedPatients2Field;
            }
            set {
                if ((this.HivHospitalizedPatients2Field.Equals(value) != true)) {
                    this.HivHospitalizedPatients2Field = value;
                    this.OnPropertyChanged("HivHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> HIVZyblrs3 {
            get {
                return this.HivHospitalizedPatients3Field;
            }
            set {
                if ((this.HivHospitalizedPatients3Field.Equals(value) != true)) {
                    this.HivHospitalizedPatients3Field = value;
                    this.OnPropertyChanged("HivHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Hjwsxjcxs {
            get {
                return this.SanitationInspectionResultField;
            }
            set {
                if ((object.ReferenceEquals(this.SanitationInspectionResultField, value) != true)) {
                    this.SanitationInspectionResultField = value;
                    this.OnPropertyChanged("SanitationInspectionResult");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Hjwsxnr {
            get {
                return this.SanitationContentField;
            }
            set {
                if ((object.ReferenceEquals(this.SanitationContentField, value) != true)) {
                    this.SanitationContentField = value;
                    this.OnPropertyChanged("SanitationContent");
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
                    this.OnPropertyChanged("ID");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsFbwz {
            get {
                return this.HasOnsetLocationField;
            }
            set {
                if ((this.HasOnsetLocationField.Equals(value) != true)) {
                    this.HasOnsetLocationField = value;
                    this.OnPropertyChanged("HasOnsetLocation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsHI {
            get {
                return this.HasHealthIssueField;
            }
            set {
                if ((this.HasHealthIssueField.Equals(value) != true)) {
                    this.HasHealthIssueField = value;
                    this.OnPropertyChanged("HasHealthIssue");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsKyhd {
            get {
                return this.IsEpidemicControlActivityField;
            }
            set {
                if ((this.IsEpidemicControlActivityField.Equals(value) != true)) {
                    this.IsEpidemicControlActivityField = value;
                    this.OnPropertyChanged("IsEpidemicControlActivity");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsKzqk {
            get {
                return this.IsControlStatusField;
            }
            set {
                if ((this.IsControlStatusField.Equals(value) != true)) {
                    this.IsControlStatusField = value;
                    this.OnPropertyChanged("IsControlStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsLbdcqk {
            get {
                return this.IsSurveyStatusField;
            }
            set {
                if ((this.IsSurveyStatusField.Equals(value) != true)) {
                    this.IsSurveyStatusField = value;
                    this.OnPropertyChanged("IsSurveyStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsWyh {
            get {
                return this.IsNonEpidemicField;
            }
            set {
                if ((this.IsNonEpidemicField.Equals(value) != true)) {
                    this.IsNonEpidemicField = value;
                    this.OnPropertyChanged("IsNonEpidemic");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsZb {
            get {
                return this.IsDirectReportField;
            }
            set {
                if ((this.IsDirectReportField.Equals(value) != true)) {
                    this.IsDirectReportField = value;
                    this.OnPropertyChanged("IsDirectReport");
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
                    this.OnPropertyChanged("IsZzry");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ispbsgsxdj {
            get {
                return this.EpidemicRiskLevelField;
            }
            set {
                if ((object.ReferenceEquals(this.EpidemicRiskLevelField, value) != true)) {
                    this.EpidemicRiskLevelField = value;
                    this.OnPropertyChanged("EpidemicRiskLevel");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Jcnx {
            get {
                return this.InspectionNatureField;
            }
            set {
                if ((object.ReferenceEquals(this.InspectionNatureField, value) != true)) {
                    this.InspectionNatureField = value;
                    this.OnPropertyChanged("InspectionNature");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> KyhdNum {
            get {
                return this.AntiEpidemicActivityCountField;
            }
            set {
                if ((this.AntiEpidemicActivityCountField.Equals(value) != true)) {
                    this.AntiEpidemicActivityCountField = value;
                    this.OnPropertyChanged("AntiEpidemicActivityCount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Kzqk1 {
            get {
                return this.ControlStatus1Field;
            }
            set {
                if ((this.ControlStatus1Field.Equals(value) != true)) {
                    this.ControlStatus1Field = value;
                    this.OnPropertyChanged("ControlStatus1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Kzqk2 {
            get {
                return this.ControlStatus2Field;
            }
            set {
                if ((this.ControlStatus2Field.Equals(value) != true)) {
                    this.ControlStatus2Field = value;
                    this.OnPropertyChanged("ControlStatus2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Lbdcqk1 {
            get {
                return this.SurveyStatus1Field;
            }
            set {
                if ((this.SurveyStatus1Field.Equals(value) != true)) {
                    this.SurveyStatus1Field = value;
                    this.OnPropertyChanged("SurveyStatus1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Lbdcqk2 {
            get {
                return this.SurveyStatus2Field;
            }
            set {
                if ((this.SurveyStatus2Field.Equals(value) != true)) {
                    this.SurveyStatus2Field = value;
                    this.OnPropertyChanged("SurveyStatus2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ldcxz {
            get {
                return this.MobileTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileTypeField, value) != true)) {
                    this.MobileTypeField = value;
                    this.OnPropertyChanged("MobileType");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LdcxzMjfs {
            get {
                return this.MobileMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileMeasureField, value) != true)) {
                    this.MobileMeasureField = value;
                    this.OnPropertyChanged("MobileMeasure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string LdcxzXdfs {
            get {
                return this.MobileDisinfectionField;
            }
            set {
                if ((object.ReferenceEquals(this.MobileDisinfectionField, value) != true)) {
                    this.MobileDisinfectionField = value;
                    this.OnPropertyChanged("MobileDisinfection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MDZyblrs1 {
            get {
                return this.MdHospitalizedPatients1Field;
            }
            set {
                if ((this.MdHospitalizedPatients1Field.Equals(value) != true)) {
                    this.MdHospitalizedPatients1Field = value;
                    this.OnPropertyChanged("MdHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MDZyblrs2 {
            get {
                return this.MdHospitalizedPatients2Field;
            }
            set {
                if ((this.MdHospitalizedPatients2Field.Equals(value) != true)) {
                    this.MdHospitalizedPatients2Field = value;
                    this.OnPropertyChanged("MdHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MDZyblrs3 {
            get {
                return this.MdHospitalizedPatients3Field;
            }
            set {
                if ((this.MdHospitalizedPatients3Field.Equals(value) != true)) {
                    this.MdHospitalizedPatients3Field = value;
                    this.OnPropertyChanged("MdHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ptsyqk {
            get {
                return this.GeneralInfectionStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.GeneralInfectionStatusField, value) != true)) {
                    this.GeneralInfectionStatusField = value;
                    this.OnPropertyChanged("GeneralInfectionStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Rqhcz {
            get {
                return this.ResidentDisposalField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentDisposalField, value) != true)) {
                    this.ResidentDisposalField = value;
                    this.OnPropertyChanged("ResidentDisposal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string RqhczQt {
            get {
                return this.ResidentDisposalOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentDisposalOtherField, value) != true)) {
                    this.ResidentDisposalOtherField = value;
                    this.OnPropertyChanged("ResidentDisposalOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Rqhsyqk {
            get {
                return this.ResidentSituationField;
            }
            set {
                if ((object.ReferenceEquals(this.ResidentSituationField, value) != true)) {
                    this.ResidentSituationField = value;
                    this.OnPropertyChanged("ResidentSituation");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<InfectionSurveyStaffDto> RyjgList {
            get {
                return this.RyjgListField;
            }
            set {
                if ((object.ReferenceEquals(this.RyjgListField, value) != true)) {
                    this.RyjgListField = value;
                    this.OnPropertyChanged("RyjgList");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Shfw {
            get {
                return this.SocialServiceField;
            }
            set {
                if ((object.ReferenceEquals(this.SocialServiceField, value) != true)) {
                    this.SocialServiceField = value;
                    this.OnPropertyChanged("SocialService");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Shnr {
            get {
                return this.SocialContentField;
            }
            set {
                if ((object.ReferenceEquals(this.SocialContentField, value) != true)) {
                    this.SocialContentField = value;
                    this.OnPropertyChanged("SocialContent");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ssqx {
            get {
                return this.DistrictAreaField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictAreaField, value) != true)) {
                    this.DistrictAreaField = value;
                    this.OnPropertyChanged("DistrictArea");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SsqxMjfs {
            get {
                return this.DistrictMeasureField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictMeasureField, value) != true)) {
                    this.DistrictMeasureField = value;
                    this.OnPropertyChanged("DistrictMeasure");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SsqxXdfs {
            get {
                return this.DistrictDisinfectionField;
            }
            set {
                if ((object.ReferenceEquals(this.DistrictDisinfectionField, value) != true)) {
                    this.DistrictDisinfectionField = value;
                    this.OnPropertyChanged("DistrictDisinfection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> SwsDczs {
            get {
                return this.SwsSurveyTotalField;
            }
            set {
                if ((this.SwsSurveyTotalField.Equals(value) != true)) {
                    this.SwsSurveyTotalField = value;
                    this.OnPropertyChanged("SwsSurveyTotal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Swssjzs {
            get {
                return this.SwsRecordedTotalField;
            }
            set {
                if ((this.SwsRecordedTotalField.Equals(value) != true)) {
                    this.SwsRecordedTotalField = value;
                    this.OnPropertyChanged("SwsRecordedTotal");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Swszxcs {
            get {
                return this.SwsTreatmentCountField;
            }
            set {
                if ((this.SwsTreatmentCountField.Equals(value) != true)) {
                    this.SwsTreatmentCountField = value;
                    this.OnPropertyChanged("SwsTreatmentCount");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Swszxzqcs {
            get {
                return this.SwsTreatmentCompletedField;
            }
            set {
                if ((this.SwsTreatmentCompletedField.Equals(value) != true)) {
                    this.SwsTreatmentCompletedField = value;
                    this.OnPropertyChanged("SwsTreatmentCompleted");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Sz {
            get {
                return this.ClassificationField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationField, value) != true)) {
                    this.ClassificationField = value;
                    this.OnPropertyChanged("Classification");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string SzQt {
            get {
                return this.ClassificationOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationOtherField, value) != true)) {
                    this.ClassificationOtherField = value;
                    this.OnPropertyChanged("ClassificationOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Szgzkzqk {
            get {
                return this.ClassificationControlStatusField;
            }
            set {
                if ((object.ReferenceEquals(this.ClassificationControlStatusField, value) != true)) {
                    this.ClassificationControlStatusField = value;
                    this.OnPropertyChanged("ClassificationControlStatus");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Wyhhypc {
            get {
                return this.EpidemicBatchField;
            }
            set {
                if ((object.ReferenceEquals(this.EpidemicBatchField, value) != true)) {
                    this.EpidemicBatchField = value;
                    this.OnPropertyChanged("EpidemicBatch");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XdffhXdj {
            get {
                return this.RevisionGradeField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionGradeField, value) != true)) {
                    this.RevisionGradeField = value;
                    this.OnPropertyChanged("RevisionGrade");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XdffhXdjQt {
            get {
                return this.RevisionGradeOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionGradeOtherField, value) != true)) {
                    this.RevisionGradeOtherField = value;
                    this.OnPropertyChanged("RevisionGradeOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Xdmjffhqx {
            get {
                return this.RevisionPeriodField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionPeriodField, value) != true)) {
                    this.RevisionPeriodField = value;
                    this.OnPropertyChanged("RevisionPeriod");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string XdmjffhqxQt {
            get {
                return this.RevisionPeriodOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.RevisionPeriodOtherField, value) != true)) {
                    this.RevisionPeriodOtherField = value;
                    this.OnPropertyChanged("RevisionPeriodOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Xmbk {
            get {
                return this.ProjectSectionField;
            }
            set {
                if ((object.ReferenceEquals(this.ProjectSectionField, value) != true)) {
                    this.ProjectSectionField = value;
                    this.OnPropertyChanged("ProjectSection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Xsyp {
            get {
                return this.SampleRecordField;
            }
            set {
                if ((object.ReferenceEquals(this.SampleRecordField, value) != true)) {
                    this.SampleRecordField = value;
                    this.OnPropertyChanged("SampleRecord");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Xzhypc {
            get {
                return this.CurrentBatchField;
            }
            set {
                if ((object.ReferenceEquals(this.CurrentBatchField, value) != true)) {
                    this.CurrentBatchField = value;
                    this.OnPropertyChanged("CurrentBatch");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Xzsz {
            get {
                return this.IsCurrentSettingField;
            }
            set {
                if ((this.IsCurrentSettingField.Equals(value) != true)) {
                    this.IsCurrentSettingField = value;
                    this.OnPropertyChanged("IsCurrentSetting");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YGZyblrs1 {
            get {
                return this.YgHospitalizedPatients1Field;
            }
            set {
                if ((this.YgHospitalizedPatients1Field.Equals(value) != true)) {
                    this.YgHospitalizedPatients1Field = value;
                    this.OnPropertyChanged("YgHospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YGZyblrs2 {
            get {
                return this.YgHospitalizedPatients2Field;
            }
            set {
                if ((this.YgHospitalizedPatients2Field.Equals(value) != true)) {
                    this.YgHospitalizedPatients2Field = value;
                    this.OnPropertyChanged("YgHospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> YGZyblrs3 {
            get {
                return this.YgHospitalizedPatients3Field;
            }
            set {
                if ((this.YgHospitalizedPatients3Field.Equals(value) != true)) {
                    this.YgHospitalizedPatients3Field = value;
                    this.OnPropertyChanged("YgHospitalizedPatients3");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Ylfwrcrq {
            get {
                return this.MedicalServiceEntryField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalServiceEntryField, value) != true)) {
                    this.MedicalServiceEntryField = value;
                    this.OnPropertyChanged("MedicalServiceEntry");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string YlfwrcrqYy {
            get {
                return this.MedicalServiceEntryReasonField;
            }
            set {
                if ((object.ReferenceEquals(this.MedicalServiceEntryReasonField, value) != true)) {
                    this.MedicalServiceEntryReasonField = value;
                    this.OnPropertyChanged("MedicalServiceEntryReason");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string YxSwsycxYs {
            get {
                return this.ObservationSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationSourceField, value) != true)) {
                    this.ObservationSourceField = value;
                    this.OnPropertyChanged("ObservationSource");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string YxSwsycxYsQt {
            get {
                return this.ObservationSourceOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationSourceOtherField, value) != true)) {
                    this.ObservationSourceOtherField = value;
                    this.OnPropertyChanged("ObservationSourceOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string YxSwszqxYs {
            get {
                return this.ObservationPeriodSourceField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationPeriodSourceField, value) != true)) {
                    this.ObservationPeriodSourceField = value;
                    this.OnPropertyChanged("ObservationPeriodSource");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string YxSwszqxYsQt {
            get {
                return this.ObservationPeriodSourceOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.ObservationPeriodSourceOtherField, value) != true)) {
                    this.ObservationPeriodSourceOtherField = value;
                    this.OnPropertyChanged("ObservationPeriodSourceOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Zjsj {
            get {
                return this.EarlyDetectionField;
            }
            set {
                if ((object.ReferenceEquals(this.EarlyDetectionField, value) != true)) {
                    this.EarlyDetectionField = value;
                    this.OnPropertyChanged("EarlyDetection");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string ZjsjQt {
            get {
                return this.EarlyDetectionOtherField;
            }
            set {
                if ((object.ReferenceEquals(this.EarlyDetectionOtherField, value) != true)) {
                    this.EarlyDetectionOtherField = value;
                    this.OnPropertyChanged("EarlyDetectionOther");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Zrzc {
            get {
                return this.ResponsibilityCategoryField;
            }
            set {
                if ((object.ReferenceEquals(this.ResponsibilityCategoryField, value) != true)) {
                    this.ResponsibilityCategoryField = value;
                    this.OnPropertyChanged("ResponsibilityCategory");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Zyblrs1 {
            get {
                return this.HospitalizedPatients1Field;
            }
            set {
                if ((this.HospitalizedPatients1Field.Equals(value) != true)) {
                    this.HospitalizedPatients1Field = value;
                    this.OnPropertyChanged("HospitalizedPatients1");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Zyblrs2 {
            get {
                return this.HospitalizedPatients2Field;
            }
            set {
                if ((this.HospitalizedPatients2Field.Equals(value) != true)) {
                    this.HospitalizedPatients2Field = value;
                    this.OnPropertyChanged("HospitalizedPatients2");
                }
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Zyblrs3 {
            get {
                return this.HospitalizedPatients3Field;
            }
            set {
                if ((this.HospitalizedPatients3Field.Equals(value) != true)) {
                    this.HospitalizedPatients3Field = value;
                    this.OnPropertyChanged("HospitalizedPatients3");
                }
            }
        }
    }
}
