using SysPub;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// 医院感染负担匹配调查表 数据传输对象: 调查医院与时间, 首页事由 (YygrglbddcbSy), 本底调查表
    /// (Yygrglbddcb) and the matched case rows (YygrfdppdcbMxList).
    /// </summary>
    [DataContract]
    public class DYygrfdppdcb : NotifyPropertyChangedBase
    {
        public DYygrfdppdcb()
        {
            YygrfdppdcbMxList = new List<InfectionMatchCaseDTO>();
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// 调查医院
        /// </summary>
        [DataMember]
        public string Tbyy { get; set; }

        /// <summary>
        /// 调查医院名称
        /// </summary>
        [DataMember]
        public string TbyyName { get; set; }

        /// <summary>
        /// 调查时间
        /// </summary>
        [DataMember]
        public DateTime? Tbsj { get; set; }

        /// <summary>
        /// 首页 (医院感染管理调查表事由)
        /// </summary>
        [DataMember]
        public HospitalInfoDto YygrglbddcbSy { get; set; }

        /// <summary>
        /// 医院感染管理本底调查表
        /// </summary>
        [DataMember]
        public InfectionSurveyDto Yygrglbddcb { get; set; }

        /// <summary>
        /// 匹配病例明细
        /// </summary>
        [DataMember]
        public List<InfectionMatchCaseDTO> YygrfdppdcbMxList { get; set; }
    }
}
