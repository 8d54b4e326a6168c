using SysPub;
using System;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_JYSQD_BRXQ 数据传输对象
    /// </summary>
    [DataContract]
    public class LabPatientDetail : NotifyPropertyChangedBase
    {
        #region 公共属性
        /// <summary>
        /// 行标识
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// SQ编码
        /// </summary>
        [DataMember]
        public string YyNumber { get; set; }

        /// <summary>
        /// 医院送检编号（SJ的编码）
        /// </summary>
        [DataMember]
        public string SjNumber { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [DataMember]
        public string Ethnicity { get; set; }

        /// <summary>
        /// 病历号
        /// </summary>
        [DataMember]
        public string MedicalRecordNumber { get; set; }

        /// <summary>
        /// 既往病史 是/否
        /// </summary>
        [DataMember]
        public string PastMedicalHistory { get; set; }

        /// <summary>
        /// 检查科室
        /// </summary>
        [DataMember]
        public string ExaminationDepartment { get; set; }

        /// <summary>
        /// 入院日期
        /// </summary>
        [DataMember]
        public DateTime? AdmissionTime { get; set; }

        /// <summary>
        /// 入院情况
        /// </summary>
        [DataMember]
        public string AdmissionCondition { get; set; }

        /// <summary>
        /// ICU科室
        /// </summary>
        [DataMember]
        public string Icuks { get; set; }

        /// <summary>
        /// 检查时间
        /// </summary>
        [DataMember]
        public DateTime? ExaminationTime { get; set; }

        /// <summary>
        /// 送检时间
        /// </summary>
        [DataMember]
        public DateTime? SpecimenTime { get; set; }

        /// <summary>
        /// 是否感染
        /// </summary>
        [DataMember]
        public bool? IsInfectionConfirmed { get; set; }

        /// <summary>
        /// 危险因素
        /// </summary>
        [DataMember]
        public string RiskFactor { get; set; }

        /// <summary>
        /// 其他并发症
        /// </summary>
        [DataMember]
        public string OtherComplications { get; set; }

        /// <summary>
        /// 是否有初始检测
        /// </summary>
        [DataMember]
        public bool? HasInitialTests { get; set; }

        /// <summary>
        /// 1.初始检测名称
        /// </summary>
        [DataMember]
        public string InitialTestName1 { get; set; }

        /// <summary>
        /// 1.初始检测值
        /// </summary>
        [DataMember]
        public decimal? InitialTestValue1 { get; set; }

        /// <summary>
        /// 1.初始检测单位
        /// </summary>
        [DataMember]
        public string InitialTestUnit1 { get; set; }

        /// <summary>
        /// 1.初始检测批次
        /// </summary>
        [DataMember]
        public string InitialTestBatch1 { get; set; }

        /// <summary>
        /// 1.初始检测天数
        /// </summary>
        [DataMember]
        public int? InitialTestDays1 { get; set; }
        
        /// <summary>
        /// 2.初始检测名称
        /// </summary>
        [DataMember]
        public string InitialTestName2 { get; set; }

        /// <summary>
        /// 2.初始检测值
        /// </summary>
        [DataMember]
        public decimal? InitialTestValue2 { get; set; }

        /// <summary>
        /// 2.初始检测单位
        /// </summary>
        [DataMember]
        public string InitialTestUnit2 { get; set; }

        /// <summary>
        /// 2.初始检测批次
        /// </summary>
        [DataMember]
        public string InitialTestBatch2 { get; set; }

        /// <summary>
        /// 2.初始检测天数
        /// </summary>
        [DataMember]
        public int? InitialTestDays2 { get; set; }

        /// <summary>
        /// 3.初始检测名称
        /// </summary>
        [DataMember]
        public string InitialTestName3 { get; set; }

        /// <summary>
        /// 3.初始检测值
        /// </summary>
        [DataMember]
        public decimal? InitialTestValue3 { get; set; }

        /// <summary>
        /// 3.初始检测单位
        /// </summary>
        [DataMember]
        public string InitialTestUnit3 { get; set; }

        /// <summary>
        /// 3.初始检测批次
        /// </summary>
        [DataMember]
        public string InitialTestBatch3 { get; set; }

        /// <summary>
        /// 3.初始检测天数
        /// </summary>
        [DataMember]
        public int? InitialTestDays3 { get; set; }
        
        /// <summary>
        /// 4.初始检测名称
        /// </summary>
        [DataMember]
        public string InitialTestName4 { get; set; }

        /// <summary>
        /// 4.初始检测值
        /// </summary>
        [DataMember]
        public decimal? InitialTestValue4 { get; set; }

        /// <summary>
        /// 4.初始检测单位
        /// </summary>
        [DataMember]
        public string InitialTestUnit4 { get; set; }

        /// <summary>
        /// 4.初始检测批次
        /// </summary>
        [DataMember]
        public string InitialTestBatch4 { get; set; }

        /// <summary>
        /// 4.初始检测天数
        /// </summary>
        [DataMember]
        public int? InitialTestDays4 { get; set; }

        /// <summary>
        /// 是否有微生物检测
        /// </summary>
        [DataMember]
        public bool? HasMicrobeTests { get; set; }

        /// <summary>
        /// 1.微生物检测名称
        /// </summary>
        [DataMember]
        public string MicrobeTestName1 { get; set; }

        /// <summary>
        /// 1.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? MicrobeTestValue1 { get; set; }

        /// <summary>
        /// 1.微生物检测单位
        /// </summary>
        [DataMember]
        public string MicrobeTestUnit1 { get; set; }

        /// <summary>
        /// 1.微生物检测批次
        /// </summary>
        [DataMember]
        public string MicrobeTestBatch1 { get; set; }

        /// <summary>
        /// 1.微生物检测天数
        /// </summary>
        [DataMember]
        public int? MicrobeTestDays1 { get; set; }

        /// <summary>
        /// 2.微生物检测名称
        /// </summary>
        [DataMember]
        public string MicrobeTestName2 { get; set; }

        /// <summary>
        /// 2.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? MicrobeTestValue2 { get; set; }

        /// <summary>
        /// 2.微生物检测单位
        /// </summary>
        [DataMember]
        public string MicrobeTestUnit2 { get; set; }

        /// <summary>
        /// 2.微生物检测批次
        /// </summary>
        [DataMember]
        public string MicrobeTestBatch2 { get; set; }

        /// <summary>
        /// 2.微生物检测天数
        /// </summary>
        [DataMember]
        public int? MicrobeTestDays2 { get; set; }

        /// <summary>
        /// 3.微生物检测名称
        /// </summary>
        [DataMember]
        public string MicrobeTestName3 { get; set; }

        /// <summary>
        /// 3.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? MicrobeTestValue3 { get; set; }

        /// <summary>
        /// 3.微生物检测单位
        /// </summary>
        [DataMember]
        public string MicrobeTestUnit3 { get; set; }

        /// <summary>
        /// 3.微生物检测批次
        /// </summary>
        [DataMember]
        public string MicrobeTestBatch3 { get; set; }

        /// <summary>
        /// 3.微生物检测天数
        /// </summary>
        [DataMember]
        public int? MicrobeTestDays3 { get; set; }

        /// <summary>
        /// 4.微生物检测名称
        /// </summary>
        [DataMember]
        public string MicrobeTestName4 { get; set; }

        /// <summary>
        /// 4.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? MicrobeTestValue4 { get; set; }

        /// <summary>
        /// 4.微生物检测单位
        /// </summary>
        [DataMember]
        public string MicrobeTestUnit4 { get; set; }

        /// <summary>
        /// 4.微生物检测批次
        /// </summary>
        [DataMember]
        public string MicrobeTestBatch4 { get; set; }

        /// <summary>
        /// 4.微生物检测天数
        /// </summary>
        [DataMember]
        public int? MicrobeTestDays4 { get; set; }

        /// <summary>
        /// 是否有侵入性器械
        /// </summary>
        [DataMember]
        public bool? HasInvasiveDevice { get; set; }

        /// <summary>
        /// 本次侵入性器械天数
        /// </summary>
        [DataMember]
        public int? InvasiveDeviceDaysCurrent { get; set; }

        /// <summary>
        /// 既往侵入性器械天数
        /// </summary>
        [DataMember]
        public int? InvasiveDeviceDaysPrevious { get; set; }

        /// <summary>
        /// 是否采取隔离措施
        /// </summary>
        [DataMember]
        public bool? HasIsolationMeasures { get; set; }

        /// <summary>
        /// 隔离措施情况
        /// </summary>
        [DataMember]
        public string IsolationMeasureDetails { get; set; }

        /// <summary>
        /// 是否抗菌药物使用不规范
        /// </summary>
        [DataMember]
        public bool? HasAntibioticNonCompliance { get; set; }

        /// <summary>
        /// 无指导使用抗菌药物
        /// </summary>
        [DataMember]
        public bool? AntibioticUnguided { get; set; }

        /// <summary>
        /// 局部疾病诊断及名称
        /// </summary>
        [DataMember]
        public bool? Azng { get; set; }

        /// <summary>
        /// 是否有其他措施
        /// </summary>
        [DataMember]
        public bool? HasOtherMeasure { get; set; }

        /// <summary>
        /// 其他措施情况
        /// </summary>
        [DataMember]
        public string OtherMeasureDetails { get; set; }

        /// <summary>
        /// 基线-入院日期
        /// </summary>
        [DataMember]
        public DateTime? BaselineAdmissionDate { get; set; }

        /// <summary>
        /// 基线-入院结果
        /// </summary>
        [DataMember]
        public decimal? BaselineAdmissionValue { get; set; }

        /// <summary>
        /// 基线-检测日期
        /// </summary>
        [DataMember]
        public DateTime? BaselineTestDate { get; set; }

        /// <summary>
        /// 基线-检测结果
        /// </summary>
        [DataMember]
        public decimal? BaselineTestValue { get; set; }

        /// <summary>
        /// 基线-培养日期
        /// </summary>
        [DataMember]
        public DateTime? BaselineCultureDate { get; set; }

        /// <summary>
        /// 基线-培养结果
        /// </summary>
        [DataMember]
        public decimal? BaselineCultureValue { get; set; }

        /// <summary>
        /// 干预-入院日期
        /// </summary>
        [DataMember]
        public DateTime? InterventionAdmissionDate { get; set; }

        /// <summary>
        /// 干预-入院结果
        /// </summary>
        [DataMember]
        public decimal? InterventionAdmissionValue { get; set; }

        /// <summary>
        /// 干预-检测日期
        /// </summary>
        [DataMember]
        public DateTime? InterventionTestDate { get; set; }

        /// <summary>
        /// 干预-检测结果
        /// </summary>
        [DataMember]
        public decimal? InterventionTestValue { get; set; }

        /// <summary>
        /// 干预-培养日期
        /// </summary>
        [DataMember]
        public DateTime? InterventionCultureDate { get; set; }

        /// <summary>
        /// 干预-培养结果
        /// </summary>
        [DataMember]
        public decimal? InterventionCultureValue { get; set; }

        /// <summary>
        /// 恢复-入院日期
        /// </summary>
        [DataMember]
        public DateTime? RecoveryAdmissionDate { get; set; }

        /// <summary>
        /// 恢复-入院结果
        /// </summary>
        [DataMember]
        public decimal? RecoveryAdmissionValue { get; set; }

        /// <summary>
        /// 恢复-检测日期
        /// </summary>
        [DataMember]
        public DateTime? RecoveryTestDate { get; set; }

        /// <summary>
        /// 恢复-检测结果
        /// </summary>
        [DataMember]
        public decimal? RecoveryTestValue { get; set; }

        /// <summary>
        /// 恢复-培养日期
        /// </summary>
        [DataMember]
        public DateTime? RecoveryCultureDate { get; set; }

        /// <summary>
        /// 恢复-培养结果
        /// </summary>
        [DataMember]
        public decimal? RecoveryCultureValue { get; set; }

        /// <summary>
        /// 出院-入院日期
        /// </summary>
        [DataMember]
        public DateTime? DischargeAdmissionDate { get; set; }

        /// <summary>
        /// 出院-入院结果
        /// </summary>
        [DataMember]
        public decimal? DischargeAdmissionValue { get; set; }

        /// <summary>
        /// 出院-检测日期
        /// </summary>
        [DataMember]
        public DateTime? DischargeTestDate { get; set; }

        /// <summary>
        /// 出院-检测结果
        /// </summary>
        [DataMember]
        public decimal? DischargeTestValue { get; set; }

        /// <summary>
        /// 出院-培养日期
        /// </summary>
        [DataMember]
        public DateTime? DischargeCultureDate { get; set; }

        /// <summary>
        /// 出院-培养结果
        /// </summary>
        [DataMember]
        public decimal? DischargeCultureValue { get; set; }

        /// <summary>
        /// 使用天数
        /// </summary>
        [DataMember]
        public decimal? UsageDays { get; set; }

        /// <summary>
        /// Gmsy
        /// </summary>
        [DataMember]
        public decimal? Gmsy { get; set; }

        /// <summary>
        /// 是否调整治疗
        /// </summary>
        [DataMember]
        public bool? IsTreatmentChanged { get; set; }

        /// <summary>
        /// 是否医院获得
        /// </summary>
        [DataMember]
        public bool? IsHospitalAcquired { get; set; }

        /// <summary>
        /// 是否社区获得
        /// </summary>
        [DataMember]
        public bool? IsCommunityAcquired { get; set; }

        /// <summary>
        /// 是否未使用抗菌药物治疗
        /// </summary>
        [DataMember]
        public bool? HasNoAntimicrobialTreatment { get; set; }
        
        /// <summary>
        /// 抗菌药物治疗情况
        /// </summary>
        [DataMember]
        public string AntimicrobialTreatmentDetails { get; set; }

        /// <summary>
        /// 质子泵抑制剂使用情况
        /// </summary>
        [DataMember]
        public string ProtonPumpInhibitorUse { get; set; }

        #endregion
    }
}
