/*
 * Client-side containers for infection-monitoring data, plus one lookup class. SZXSBData and
 * VSZXSB each group seven observable collections. SZXSBData holds types from the IMService and DTO
 * namespaces, while VSZXSB holds the S-prefixed classes declared below, which are kept for
 * display. VDicAddress is the only class with behaviour: it calls ClientPub.ImService to fill its
 * city and area lists for a province code. The service reports success by returning "0".
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using IMServiceModel.IMService;
using InfectionMonitorDTO;

namespace InfectionMonitor.UCControlLibrary.Model
{
    /// <summary>
    /// The seven collections are public fields with no initializers, so each one stays null until a
    /// caller assigns it.
    /// </summary>
    public class SZXSBData
    {
        public ObservableCollection<ICURating> icuRatingList;
        public ObservableCollection<HygieneMonitor> hygieneMonitor;
        public ObservableCollection<ICULogSum> icuLogSumList;
        public ObservableCollection<ICUPatientLogParas> icuPatientLogParas;
        public ObservableCollection<CaseMonitor> caseMonitor;
        public ObservableCollection<PatientInf> patientInfList;
        public ObservableCollection<HospitalInfection> hinfectList;
    }

    /// <summary>
    /// Holds the city and area lists for the province most recently loaded by
    /// GetCityAndAreaListByProvienceCode.
    /// </summary>
    public class VDicAddress
    {
        public List<DDicAddress> Citylist { set; get; }
        public List<DDicAddress> Arealist { set; get; }

        /// <summary>
        /// Starting with empty lists means callers can enumerate Citylist and Arealist before any
        /// lookup without checking for null.
        /// </summary>
        public VDicAddress()
        {
            this.Citylist = new List<DDicAddress>();
            this.Arealist = new List<DDicAddress>();
        }

        /// <summary>
        /// 按省份编码读取数据库中的城市和区县列表：GetCityAndAreaListByProvienceCode
        /// </summary>
        public string GetCityAndAreaListByProvienceCode(string provinceCode, string lic)
        {
            // The method returns the service's status string, where "0" means success, or the
            // exception message if the call throws.
            string result = "0";
            try
            {
                List<DDicAddress> citylist = new List<DDicAddress>();
                List<DDicAddress> arealist = new List<DDicAddress>();
                // Both lists are replaced only after the call returns. If it throws, control skips
                // the two assignments and Citylist and Arealist keep their previous contents.
                result = ClientPub.ImService.GetCityAndAreaListByProvienceCode(out citylist, out arealist, lic, provinceCode);
                this.Citylist = citylist;
                this.Arealist = arealist;
            }
            catch (System.Exception exc)
            {
                // The exception is not rethrown. Callers must compare the returned string with "0"
                // to tell success from failure.
                result = exc.Message;
            }
            return result;
        }
    }

    /// <summary>
    /// 查到数据在前端显示的存储类
    /// </summary>
    public class VSZXSB
    {
        /// <summary>
        /// Has the same seven collections as SZXSBData, one for one, with each element type
        /// replaced by its S-prefixed counterpart.
        /// </summary>
        public ObservableCollection<SICURating> icuRatingList;
        public ObservableCollection<SHygieneMonitor> hygieneMonitor;
        public ObservableCollection<SICULogSum> icuLogSumList;
        public ObservableCollection<SICUPatientLogParas> icuPatientLogParas;
        public ObservableCollection<SCaseMonitor> caseMonitor;
        public ObservableCollection<SPatientInf> patientInfList;
        public ObservableCollection<SHospitalInfection> hinfectList;
    }

    /// <summary>
    ///  发病率表
    /// </summary>
    public class SCaseMonitor
    {
        /// <summary>
        /// IsReported is a plain field, unlike every other member here. Code that works only
        /// through properties, such as property reflection or WPF binding paths, will not see it.
        /// </summary>
        public bool IsReported;
        public System.Nullable<System.DateTime> MDate { get; set; }
        /// <summary>
        /// Each count is nullable, so null (no value) stays distinct from an entered count of 0.
        /// </summary>
        public System.Nullable<int> LeaveCount { get; set; }
        public System.Nullable<int> InfectionCount { get; set; }
        public System.Nullable<int> CasesCount { get; set; }
        public System.Nullable<int> URespireCount { get; set; }
        public System.Nullable<int> LRespireCount { get; set; }
        public System.Nullable<int> UrinaryCount { get; set; }
        public System.Nullable<int> GutCount { get; set; }
        public System.Nullable<int> SurgicalCount { get; set; }
        public System.Nullable<int> BloodCount { get; set; }
        public System.Nullable<int> SkinCount { get; set; }
        public System.Nullable<int> OtherCount { get; set; }
        /// <summary>
        /// RecordDate is not nullable, so a new instance holds DateTime.MinValue until it is set.
        /// </summary>
        public System.DateTime RecordDate { get; set; }
        public System.Nullable<int> Remark { get; set; }
        public string HospitalID { get; set; }
    }

    /// <summary>
    /// One patient's record. The bool flags IsReported and IsDiagnosed default to false. Every date
    /// and numeric member except those two is nullable.
    /// </summary>
    public class SPatientInf
    {
        public string PatientNo { get; set; }
        public System.Nullable<System.DateTime> SurveyDate { get; set; }
        public string InNo { get; set; }
        public System.Nullable<int> InTimes { get; set; }
        public string InDeptID { get; set; }
        public string PatientName { get; set; }
        public System.Nullable<System.DateTime> InDate { get; set; }
        public string OutDeptID { get; set; }
        public string Sex { get; set; }
        public System.Nullable<System.DateTime> Birthdate { get; set; }
        /// <summary>
        /// Age is stored as three separate nullable parts (years, months, days), not as one value.
        /// </summary>
        public System.Nullable<int> AgeYear { get; set; }
        public System.Nullable<int> AgeMonth { get; set; }
        public System.Nullable<int> AgeDay { get; set; }
        public System.Nullable<System.DateTime> OutDate { get; set; }
        public System.Nullable<decimal> Expense { get; set; }
        public string SurveyorID { get; set; }
        public bool IsReported { get; set; }
        public string SurgeryDoctorID { get; set; }
        public string ICD10 { get; set; }
        public string OutCome { get; set; }
        public System.Nullable<decimal> Weight { get; set; }
        public bool IsDiagnosed { get; set; }
        public System.Nullable<System.DateTime> EditDate { get; set; }
        public string EditorID { get; set; }
        public System.Nullable<System.DateTime> ReportDate { get; set; }
        public string HospitalID { get; set; }
        public string BedNO { get; set; }
    }

    /// <summary>
    /// InfectionXh is a non-nullable int, so a new instance starts at 0 rather than null.
    /// </summary>
    public class SInfectionSites
    {

        public string PatientNo { get; set; }
        public string InfectionNo { get; set; }
        public string SurgeryNo { get; set; }
        public System.Nullable<System.DateTime> InfectionDate { get; set; }
        public string SitesID { get; set; }
        public string DeptID { get; set; }
        public string RiskFactorRelationID { get; set; }
        public string DiseaseRelationID { get; set; }
        public bool IsSurvey { get; set; }
        public bool IsICU { get; set; }
        public bool IsHRBaby { get; set; }
        public bool IsReported { get; set; }
        public System.Nullable<System.DateTime> EditDate { get; set; }
        public string EditorID { get; set; }
        public int InfectionXh { get; set; }
        public System.Nullable<System.DateTime> ReportDate { get; set; }
        public string HospitalID { get; set; }
    }

    /// <summary>
    /// Shares InfectionNo with SInfectionSites and SpecimenID with SPathogen. These are the fields
    /// through which the three record kinds can be matched.
    /// </summary>
    public class SSpecimen
    {

        public string InfectionNo { get; set; }
        public string SpecimenID { get; set; }
        public System.Nullable<System.DateTime> TestDate { get; set; }
        public bool IsReported { get; set; }
        public System.Nullable<System.DateTime> inputDate { get; set; }
        public string EditorID { get; set; }
        public System.Nullable<System.DateTime> ReportDate { get; set; }
        public string HospitalID { get; set; }
    }

    public class SPathogen
    {
        public string InfectionNo { get; set; }
        public string SpecimenID { get; set; }
        public string PathogenID { get; set; }
        public bool IsReported { get; set; }
        public System.Nullable<System.DateTime> EditDate { get; set; }
        public string EditorID { get; set; }
        public System.Nullable<System.DateTime> ReportDate { get; set; }
        public string HospitalID { get; set; }
    }

    public class SHospitalInfection
    {
        /// <summary>
        /// The values are explicit and None is 4, not 0. So default(HIRelationship) and the HIR
        /// value of a new instance are both NoEffect.
        /// </summary>
        public enum HIRelationship
        {
            NoEffect = 0,
            Serious = 1,
            PromoteDie = 2,
            DirectDie = 3,
            None = 4
        }

        public string PatientNo { get; set; }
        public string SitesID { get; set; }
        public string Byt { get; set; }
        public string SpecimenID { get; set; }
        public System.Nullable<System.DateTime> TestDate { get; set; }
        public HIRelationship HIR { get; set; }
        public System.Nullable<System.DateTime> InfectionDateTime { get; set; }
        /// <summary>
        /// Any binding path or reflection lookup has to use the member name exactly as it is
        /// spelled here.
        /// </summary>
        public int InfrctionXh { get; set; }
        public string InfectionId { get; set; }
        public string InDeptID { get; set; }
        public string HospitalID { get; set; }
    }

    /// <summary>
    /// The hand-written backing fields behave like auto-properties. No setter raises change
    /// notifications, so a bound view does not refresh when a value changes.
    /// </summary>
    public class SICURating
    {
        private int id;
        public int ID { set { this.id = value; } get { return id; } }
        public string DeptID { get; set; }
        public System.Nullable<System.DateTime> MDate { get; set; }
        private int? levelScore;
        public int? LevelScore { set { this.levelScore = value; } get { return levelScore; } }
        private string illnessLevel;
        public string IllnessLevel { set { this.illnessLevel = value; } get { return illnessLevel; } }
        private int? weekOneCount;
        /// <summary>
        /// Four separate nullable weekly counts. Each may be null on its own.
        /// </summary>
        public int? WeekOneCount { set { this.weekOneCount = value; } get { return weekOneCount; } }
        private int? weekTwoCount;
        public int? WeekTwoCount { set { this.weekTwoCount = value; } get { return weekTwoCount; } }
        private int? weekThreeCount;
        public int? WeekThreeCount { set { this.weekThreeCount = value; } get { return weekThreeCount; } }
        private int? weekFourCount;
        public int? WeekFourCount { set { this.weekFourCount = value; } get { return weekFourCount; } }
        public string HospitalID { get; set; }
    }
}
