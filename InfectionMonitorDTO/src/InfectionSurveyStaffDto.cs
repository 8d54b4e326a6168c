using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// 本底调查表人员结构 (InfectionSurveyDto.RyjgList) 数据传输对象
    /// </summary>
    [DataContract(Name = "DYygrglbddcbRyjg")]
    public class InfectionSurveyStaffDto : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string ZkCode { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string Xm { get; set; }

        /// <summary>
        /// 从业类型
        /// </summary>
        [DataMember]
        public string Cylx { get; set; }

        /// <summary>
        /// 专业
        /// </summary>
        [DataMember]
        public string Zy { get; set; }

        /// <summary>
        /// 学历
        /// </summary>
        [DataMember]
        public string Xl { get; set; }

        /// <summary>
        /// 职称
        /// </summary>
        [DataMember]
        public string Zc { get; set; }

        /// <summary>
        /// 从事院感工作时间
        /// </summary>
        [DataMember]
        public string Gzsj { get; set; }

        /// <summary>
        /// 原专业
        /// </summary>
        [DataMember]
        public string Yzy { get; set; }

        /// <summary>
        /// 年薪
        /// </summary>
        [DataMember]
        public string Nx { get; set; }

        /// <summary>
        /// 每周院感工作时间
        /// </summary>
        [DataMember]
        public string Mzgzsj { get; set; }

        /// <summary>
        /// 培训次数: 国家级 / 省级 / 市级
        /// </summary>
        [DataMember]
        public int? Pxcs1 { get; set; }

        [DataMember]
        public int? Pxcs2 { get; set; }

        [DataMember]
        public int? Pxcs3 { get; set; }
    }
}
