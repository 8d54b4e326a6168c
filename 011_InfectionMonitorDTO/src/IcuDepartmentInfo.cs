using SysPub;
using System;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_ICU_KSXX 数据传输对象
    /// </summary>
    [DataContract]
    public class IcuDepartmentInfo : NotifyPropertyChangedBase
    {
        #region 公共属性

        /// <summary>
        /// 行标识
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// 医院Id
        /// </summary>
        [DataMember]
        public string HospitalID { get; set; }

        /// <summary>
        /// 年份
        /// </summary>
        [DataMember]
        public int Year { get; set; }

        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string DepartmentName { get; set; }

        /// <summary>
        /// 应收人数
        /// </summary>
        [DataMember]
        public int? PlannedPatientCount { get; set; }

        /// <summary>
        /// 实收人数
        /// </summary>
        [DataMember]
        public int? ActualPatientCount { get; set; }
        
        /// <summary>
        /// 床位数
        /// </summary>
        [DataMember]
        public int? BedCount { get; set; }

        /// <summary>
        /// 环境清洁管理方式
        /// </summary>
        [DataMember]
        public string EnvironmentControlMethod { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        public DateTime? CreatedDate { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        public string Type { get; set; }
        #endregion
    }
}
