using SysPub;
using System;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_ICU_KSXX 数据传输对象
    /// </summary>
    [DataContract]
    public class DICUKsxx : NotifyPropertyChangedBase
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
        public string Ksmc { get; set; }

        /// <summary>
        /// 应收人数
        /// </summary>
        [DataMember]
        public int? Ysrs { get; set; }

        /// <summary>
        /// 实收人数
        /// </summary>
        [DataMember]
        public int? Hsrs { get; set; }
        
        /// <summary>
        /// 床位数
        /// </summary>
        [DataMember]
        public int? Cws { get; set; }

        /// <summary>
        /// 环境清洁管理方式
        /// </summary>
        [DataMember]
        public string Hjqjglfs { get; set; }

        /// <summary>
        /// 创建日期
        /// </summary>
        [DataMember]
        public DateTime? Cjrq { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        public string Lx { get; set; }
        #endregion
    }
}
