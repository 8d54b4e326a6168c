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
    public class DJysqd : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Runs only when a DJysqd is created in code. DataContractSerializer does not call
        /// constructors, so a deserialized request keeps whatever the message carried for its
        /// members.
        /// </summary>
        public DJysqd()
        {
            // Starts every new request with an empty drug-sensitivity result list, so callers can
            // add SusceptibilityResultDto entries without a null check. This guarantee does not hold after
            // deserialization: if the incoming data omits ResultList or sends it as nil, the
            // property is null, so code handling received requests must still check it before
            // iterating.
            ResultList = new List<SusceptibilityResultDto>();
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
        public string Sfzh { get; set; }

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
        public string Sjjm { get; set; }

        /// <summary>
        /// 标本部位
        /// </summary>
        [DataMember]
        public string Bbbw { get; set; }

        /// <summary>
        /// 送检检材_其他
        /// </summary>
        [DataMember]
        public string SjjmQt { get; set; }

        /// <summary>
        /// 标本部位_其他
        /// </summary>
        [DataMember]
        public string BbbwQt { get; set; }

        /// <summary>
        /// 送检日期
        /// </summary>
        [DataMember]
        public DateTime? Sjrq { get; set; }

        /// <summary>
        /// SjNumber
        /// </summary>
        [DataMember]
        public string SjNumber { get; set; }

        /// <summary>
        /// 送检判定
        /// </summary>
        [DataMember]
        public string Sjxjpd { get; set; }

        /// <summary>
        /// 送检单位
        /// </summary>
        [DataMember]
        public string Dwsz { get; set; }

        /// <summary>
        /// 送检单位详情
        /// </summary>
        [DataMember]
        public string Dwxq { get; set; }

        /// <summary>
        /// 填报时间
        /// </summary>
        [DataMember]
        public DateTime? Tbsj { get; set; }

        /// <summary>
        /// 判定结果
        /// </summary>
        [DataMember]
        public string Pyjg { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        [DataMember]
        public string Status { get; set; }

        /// <summary>
        /// YmResult_B_Items
        /// </summary>
        [DataMember]
        public List<SusceptibilityResultDto> ResultList { get; set; }
        #endregion
    }
}
