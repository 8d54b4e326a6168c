using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// 检验申请单
    /// </summary>
    [DataContract]
    public class LabRequest : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Runs only when a LabRequest is created in code. DataContractSerializer does not call
        /// constructors, so a deserialized request keeps whatever the message carried for its
        /// members.
        /// </summary>
        public LabRequest()
        {
            // Starts every new request with an empty drug-sensitivity result list, so callers can
            // add LabResultItem entries without a null check. This guarantee does not hold after
            // deserialization: if the incoming data omits ResultList or sends it as nil, the
            // property is null, so code handling received requests must still check it before
            // iterating.
            ResultList = new List<LabResultItem>();
        }

        #region 属性

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// 检验医院名称
        /// </summary>
        [DataMember]
        public string YyName { get; set; }

        /// <summary>
        /// YyNumber
        /// </summary>
        [DataMember]
        public string YyNumber { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string HzName { get; set; }

        /// <summary>
        /// 身份证号
        /// </summary>
        [DataMember]
        public string IdCardNumber { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string Sex { get; set; }

        /// <summary>
        /// 年龄（岁）
        /// </summary>
        [DataMember]
        public int? AgeS { get; set; }

        /// <summary>
        /// 年龄（月）
        /// </summary>
        [DataMember]
        public int? AgeY { get; set; }

        /// <summary>
        /// 年龄（天）
        /// </summary>
        [DataMember]
        public int? AgeT { get; set; }

        /// <summary>
        /// 送检检材
        /// </summary>
        [DataMember]
        public string SpecimenType { get; set; }

        /// <summary>
        /// 标本部位
        /// </summary>
        [DataMember]
        public string SpecimenSite { get; set; }

        /// <summary>
        /// 送检检材_其他
        /// </summary>
        [DataMember]
        public string OtherSpecimenType { get; set; }

        /// <summary>
        /// 标本部位_其他
        /// </summary>
        [DataMember]
        public string OtherSpecimenSite { get; set; }

        /// <summary>
        /// 送检日期
        /// </summary>
        [DataMember]
        public DateTime? SpecimenDate { get; set; }

        /// <summary>
        /// SjNumber
        /// </summary>
        [DataMember]
        public string SjNumber { get; set; }

        /// <summary>
        /// 送检判定
        /// </summary>
        [DataMember]
        public string SpecimenJudgement { get; set; }

        /// <summary>
        /// 送检单位
        /// </summary>
        [DataMember]
        public string SubmittingUnit { get; set; }

        /// <summary>
        /// 送检单位详情
        /// </summary>
        [DataMember]
        public string SubmittingUnitDetail { get; set; }

        /// <summary>
        /// 填报时间
        /// </summary>
        [DataMember]
        public DateTime? ReportDate { get; set; }

        /// <summary>
        /// 判定结果
        /// </summary>
        [DataMember]
        public string ReviewResult { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// YmResult_B_Items
        /// </summary>
        [DataMember]
        public List<LabResultItem> ResultList { get; set; }
        #endregion
    }
}
