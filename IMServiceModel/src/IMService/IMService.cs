namespace IMServiceModel.IMService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InfectionMorbidity", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class InfectionMorbidity : SysPub.NotifyPropertyChangedBase, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> PatientCoverageRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CurrentInfectionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> CurrentInfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> DqxjICUbrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CurrentPeriodPatientsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> TotalField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> HospitalInfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ICUrgrlField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CumulativePatientDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AnnualPatientCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AnnualInfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AverageBedUtilizationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AverageHospitalStayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ProcedureInfectedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PriorPeriodInfectedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PriorYearInfectedCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqrzICUbrrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> TqrzICUbrsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> PriorProcedureCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ContaminationRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> NewPatientCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> DeviceAssociatedRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> DeviceRelatedRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> AnnualDeviceRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> HospitalizedRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ActiveInfectionRateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ActiveInfectionCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ConfirmedInfectionCasesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Brryygrlcfbl")]
        public System.Nullable<decimal> Brryygrlcfbl {
            get {
                return this.PatientCoverageRateField;
            }
            set {
                this.PatientCoverageRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Djmcgbrzxygrrs")]
        public System.Nullable<int> Djmcgbrzxygrrs {
            get {
                return this.CurrentInfectionCountField;
            }
            set {
                this.CurrentInfectionCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Djmcgyyl")]
        public System.Nullable<decimal> Djmcgyyl {
            get {
                return this.CurrentInfectionRateField;
            }
            set {
                this.CurrentInfectionRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> DqxjICUbrs {
            get {
                return this.DqxjICUbrsField;
            }
            set {
                this.DqxjICUbrsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Dydytbrs")]
        public System.Nullable<int> Dydytbrs {
            get {
                return this.CurrentPeriodPatientsField;
            }
            set {
                this.CurrentPeriodPatientsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Hj")]
        public System.Nullable<decimal> Hj {
            get {
                return this.TotalField;
            }
            set {
                this.TotalField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Hxjyyl")]
        public System.Nullable<decimal> Hxjyyl {
            get {
                return this.HospitalInfectionRateField;
            }
            set {
                this.HospitalInfectionRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> ICUrgrl {
            get {
                return this.ICUrgrlField;
            }
            set {
                this.ICUrgrlField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ljbrzyrs")]
        public System.Nullable<int> Ljbrzyrs {
            get {
                return this.CumulativePatientDaysField;
            }
            set {
                this.CumulativePatientDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Month {
            get {
                return this.MonthField;
            }
            set {
                this.MonthField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ndcgbrzmndgrrs")]
        public System.Nullable<int> Ndcgbrzmndgrrs {
            get {
                return this.AnnualPatientCountField;
            }
            set {
                this.AnnualPatientCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ndcgyyl")]
        public System.Nullable<decimal> Ndcgyyl {
            get {
                return this.AnnualInfectionRateField;
            }
            set {
                this.AnnualInfectionRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Pjbqyzcd")]
        public System.Nullable<decimal> Pjbqyzcd {
            get {
                return this.AverageBedUtilizationField;
            }
            set {
                this.AverageBedUtilizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Pjzysj")]
        public System.Nullable<decimal> Pjzysj {
            get {
                return this.AverageHospitalStayField;
            }
            set {
                this.AverageHospitalStayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Syhxjbrzfbgrrs")]
        public System.Nullable<int> Syhxjbrzfbgrrs {
            get {
                return this.ProcedureInfectedCountField;
            }
            set {
                this.ProcedureInfectedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tqdjmcgbrrs")]
        public System.Nullable<int> Tqdjmcgbrrs {
            get {
                return this.PriorPeriodInfectedCountField;
            }
            set {
                this.PriorPeriodInfectedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tqndcgbrrs")]
        public System.Nullable<int> Tqndcgbrrs {
            get {
                return this.PriorYearInfectedCountField;
            }
            set {
                this.PriorYearInfectedCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqrzICUbrrs {
            get {
                return this.TqrzICUbrrsField;
            }
            set {
                this.TqrzICUbrrsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> TqrzICUbrs {
            get {
                return this.TqrzICUbrsField;
            }
            set {
                this.TqrzICUbrsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tqsyhxjbrrs")]
        public System.Nullable<int> Tqsyhxjbrrs {
            get {
                return this.PriorProcedureCountField;
            }
            set {
                this.PriorProcedureCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Tzgrfbl")]
        public System.Nullable<decimal> Tzgrfbl {
            get {
                return this.ContaminationRateField;
            }
            set {
                this.ContaminationRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Xydytbrs")]
        public System.Nullable<int> Xydytbrs {
            get {
                return this.NewPatientCountField;
            }
            set {
                this.NewPatientCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ydjmcgxgdxygrfbl")]
        public System.Nullable<decimal> Ydjmcgxgdxygrfbl {
            get {
                return this.DeviceAssociatedRateField;
            }
            set {
                this.DeviceAssociatedRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Yhxjxgfbgrfbl")]
        public System.Nullable<decimal> Yhxjxgfbgrfbl {
            get {
                return this.DeviceRelatedRateField;
            }
            set {
                this.DeviceRelatedRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Ymndcgxgdndgrfbl")]
        public System.Nullable<decimal> Ymndcgxgdndgrfbl {
            get {
                return this.AnnualDeviceRateField;
            }
            set {
                this.AnnualDeviceRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Yygrlcfbl")]
        public System.Nullable<decimal> Yygrlcfbl {
            get {
                return this.HospitalizedRateField;
            }
            set {
                this.HospitalizedRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Zqxyyl")]
        public System.Nullable<decimal> Zqxyyl {
            get {
                return this.ActiveInfectionRateField;
            }
            set {
                this.ActiveInfectionRateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Zqxyyrs")]
        public System.Nullable<int> Zqxyyrs {
            get {
                return this.ActiveInfectionCountField;
            }
            set {
                this.ActiveInfectionCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Zzyxkyygrbrs")]
        public System.Nullable<int> Zzyxkyygrbrs {
            get {
                return this.ConfirmedInfectionCasesField;
            }
            set {
                this.ConfirmedInfectionCasesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DictSystemSettings", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class DictSystemSettings : SysPub.NotifyPropertyChangedBase, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CategoryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PYCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RemarksField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Category {
            get {
                return this.CategoryField;
            }
            set {
                this.CategoryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ID {
            get {
                return this.IDField;
            }
            set {
                this.IDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PYCode {
            get {
                return this.PYCodeField;
            }
            set {
                this.PYCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Remarks {
            get {
                return this.RemarksField;
            }
            set {
                this.RemarksField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HospitalInfection", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class HospitalInfection : SysPub.NotifyPropertyChangedBase, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiagnosisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Byt_ISADDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private HIRelationship InfectionRelationshipField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private InstrumentInfection IInfectionField;
        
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
        private CategoryType CategoryKindField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="Byt")]
        public string Byt {
            get {
                return this.DiagnosisField;
            }
            set {
                this.DiagnosisField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Byt_ISADD {
            get {
                return this.Byt_ISADDField;
            }
            set {
                this.Byt_ISADDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="HIR")]
        public HIRelationship HIR {
            get {
                return this.InfectionRelationshipField;
            }
            set {
                this.InfectionRelationshipField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public InstrumentInfection IInfection {
            get {
                return this.IInfectionField;
            }
            set {
                this.IInfectionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IInfection_ISADD {
            get {
                return this.IInfection_ISADDField;
            }
            set {
                this.IInfection_ISADDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InDeptID {
            get {
                return this.InDeptIDField;
            }
            set {
                this.InDeptIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InfectionDateTime {
            get {
                return this.InfectionDateTimeField;
            }
            set {
                this.InfectionDateTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InfectionId {
            get {
                return this.InfectionIdField;
            }
            set {
                this.InfectionIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InfrctionXh {
            get {
                return this.InfrctionXhField;
            }
            set {
                this.InfrctionXhField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientNo {
            get {
                return this.PatientNoField;
            }
            set {
                this.PatientNoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SitesID {
            get {
                return this.SitesIDField;
            }
            set {
                this.SitesIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SitesID_ISADD {
            get {
                return this.SitesID_ISADDField;
            }
            set {
                this.SitesID_ISADDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SpecimenID {
            get {
                return this.SpecimenIDField;
            }
            set {
                this.SpecimenIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> TestDate {
            get {
                return this.TestDateField;
            }
            set {
                this.TestDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(Name="ct")]
        public CategoryType ct {
            get {
                return this.CategoryKindField;
            }
            set {
                this.CategoryKindField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserInfoEx", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class UserInfoEx : SysPub.NotifyPropertyChangedBase, System.Runtime.Serialization.IExtensibleDataObject {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SeeAreasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNumberField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HospitalID {
            get {
                return this.HospitalIDField;
            }
            set {
                this.HospitalIDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string HospitalName {
            get {
                return this.HospitalNameField;
            }
            set {
                this.HospitalNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SeeAreas {
            get {
                return this.SeeAreasField;
            }
            set {
                this.SeeAreasField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UserNumber {
            get {
                return this.UserNumberField;
            }
            set {
                this.UserNumberField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientInf", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public class PatientInf : System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AgeDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AgeMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> AgeYearField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BedNOField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BirthdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> EditDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EditorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> ExpenseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HospitalIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ICD10Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> InDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InDeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> InTimesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDiagnosedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReportedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OutComeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> OutDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OutDeptIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PatientNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> ReportDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SexField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SurgeryDoctorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> SurveyDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SurveyorIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<decimal> WeightField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AgeDay {
            get {
                return this.AgeDayField;
            }
            set {
                if ((this.AgeDayField.Equals(value) != true)) {
                    this.AgeDayField = value;
                    this.RaisePropertyChanged("AgeDay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AgeMonth {
            get {
                return this.AgeMonthField;
            }
            set {
                if ((this.AgeMonthField.Equals(value) != true)) {
                    this.AgeMonthField = value;
                    this.RaisePropertyChanged("AgeMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> AgeYear {
            get {
                return this.AgeYearField;
            }
            set {
                if ((this.AgeYearField.Equals(value) != true)) {
                    this.AgeYearField = value;
                    this.RaisePropertyChanged("AgeYear");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BedNO {
            get {
                return this.BedNOField;
            }
            set {
                if ((object.ReferenceEquals(this.BedNOField, value) != true)) {
                    this.BedNOField = value;
                    this.RaisePropertyChanged("BedNO");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> Birthdate {
            get {
                return this.BirthdateField;
            }
            set {
                if ((this.BirthdateField.Equals(value) != true)) {
                    this.BirthdateField = value;
                    this.RaisePropertyChanged("Birthdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> EditDate {
            get {
                return this.EditDateField;
            }
            set {
                if ((this.EditDateField.Equals(value) != true)) {
                    this.EditDateField = value;
                    this.RaisePropertyChanged("EditDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditorID {
            get {
                return this.EditorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.EditorIDField, value) != true)) {
                    this.EditorIDField = value;
                    this.RaisePropertyChanged("EditorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Expense {
            get {
                return this.ExpenseField;
            }
            set {
                if ((this.ExpenseField.Equals(value) != true)) {
                    this.ExpenseField = value;
                    this.RaisePropertyChanged("Expense");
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
        public string ICD10 {
            get {
                return this.ICD10Field;
            }
            set {
                if ((object.ReferenceEquals(this.ICD10Field, value) != true)) {
                    this.ICD10Field = value;
                    this.RaisePropertyChanged("ICD10");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> InDate {
            get {
                return this.InDateField;
            }
            set {
                if ((this.InDateField.Equals(value) != true)) {
                    this.InDateField = value;
                    this.RaisePropertyChanged("InDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InDeptID {
            get {
                return this.InDeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.InDeptIDField, value) != true)) {
                    this.InDeptIDField = value;
                    this.RaisePropertyChanged("InDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InNo {
            get {
                return this.InNoField;
            }
            set {
                if ((object.ReferenceEquals(this.InNoField, value) != true)) {
                    this.InNoField = value;
                    this.RaisePropertyChanged("InNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> InTimes {
            get {
                return this.InTimesField;
            }
            set {
                if ((this.InTimesField.Equals(value) != true)) {
                    this.InTimesField = value;
                    this.RaisePropertyChanged("InTimes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDiagnosed {
            get {
                return this.IsDiagnosedField;
            }
            set {
                if ((this.IsDiagnosedField.Equals(value) != true)) {
                    this.IsDiagnosedField = value;
                    this.RaisePropertyChanged("IsDiagnosed");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReported {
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
        public string OutCome {
            get {
                return this.OutComeField;
            }
            set {
                if ((object.ReferenceEquals(this.OutComeField, value) != true)) {
                    this.OutComeField = value;
                    this.RaisePropertyChanged("OutCome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> OutDate {
            get {
                return this.OutDateField;
            }
            set {
                if ((this.OutDateField.Equals(value) != true)) {
                    this.OutDateField = value;
                    this.RaisePropertyChanged("OutDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OutDeptID {
            get {
                return this.OutDeptIDField;
            }
            set {
                if ((object.ReferenceEquals(this.OutDeptIDField, value) != true)) {
                    this.OutDeptIDField = value;
                    this.RaisePropertyChanged("OutDeptID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientName {
            get {
                return this.PatientNameField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientNameField, value) != true)) {
                    this.PatientNameField = value;
                    this.RaisePropertyChanged("PatientName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PatientNo {
            get {
                return this.PatientNoField;
            }
            set {
                if ((object.ReferenceEquals(this.PatientNoField, value) != true)) {
                    this.PatientNoField = value;
                    this.RaisePropertyChanged("PatientNo");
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
        public string Sex {
            get {
                return this.SexField;
            }
            set {
                if ((object.ReferenceEquals(this.SexField, value) != true)) {
                    this.SexField = value;
                    this.RaisePropertyChanged("Sex");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurgeryDoctorID {
            get {
                return this.SurgeryDoctorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SurgeryDoctorIDField, value) != true)) {
                    this.SurgeryDoctorIDField = value;
                    this.RaisePropertyChanged("SurgeryDoctorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> SurveyDate {
            get {
                return this.SurveyDateField;
            }
            set {
                if ((this.SurveyDateField.Equals(value) != true)) {
                    this.SurveyDateField = value;
                    this.RaisePropertyChanged("SurveyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SurveyorID {
            get {
                return this.SurveyorIDField;
            }
            set {
                if ((object.ReferenceEquals(this.SurveyorIDField, value) != true)) {
                    this.SurveyorIDField = value;
                    this.RaisePropertyChanged("SurveyorID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<decimal> Weight {
            get {
                return this.WeightField;
            }
            set {
                if ((this.WeightField.Equals(value) != true)) {
                    this.WeightField = value;
                    this.RaisePropertyChanged("Weight");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
