using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// 耐药统计
    /// </summary>
    [DataContract]
    public class LabStatistics
    {
        /// <summary>
        /// 送检医院名称
        /// </summary>
        [DataMember]
        public string SpecimenHospitalName { get; set; }

        /// <summary>
        /// 送检编号
        /// </summary>
        [DataMember]
        public string SpecimenNumber { get; set; }

        /// <summary>
        /// 送检状态代号
        /// </summary>
        [DataMember]
        public string SpecimenStatus { get; set; }

        /// <summary>
        /// 所在病区
        /// </summary>
        [DataMember]
        public string Ward { get; set; }

        /// <summary>
        /// 县区
        /// </summary>
        [DataMember]
        public string District { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string PatientName { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string Gender { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        [DataMember]
        public string Age { get; set; }

        /// <summary>
        /// 送检检材
        /// </summary>
        [DataMember]
        public string SpecimenType { get; set; }

        /// <summary>
        /// 送检检材 其他
        /// </summary>
        [DataMember]
        public string OtherSpecimenType { get; set; }

        /// <summary>
        /// 标本部位
        /// </summary>
        [DataMember]
        public string SpecimenSite { get; set; }

        /// <summary>
        /// 标本部位（其他）
        /// </summary>
        [DataMember]
        public string OtherSpecimenSite { get; set; }
        /// <summary>
        /// 送检日期
        /// </summary>
        [DataMember]
        public string SpecimenDate { get; set; }

        /// <summary>
        /// 送检判定
        /// </summary>
        [DataMember]
        public string SpecimenJudgement { get; set; }

        /// <summary>
        /// 病原类型
        /// </summary>
        [DataMember]
        public string PathogenType { get; set; }

        /// <summary>
        /// 病原类型其他
        /// </summary>
        [DataMember]
        public string OtherPathogenType { get; set; }

        /// <summary>
        /// 检验结果
        /// </summary>
        [DataMember]
        public string TestResult { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [DataMember]
        public string ItemName { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        [DataMember]
        public string Method { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        [DataMember]
        public string ResultValue { get; set; }

        /// <summary>
        /// 判定
        /// </summary>
        [DataMember]
        public string Judgement { get; set; }

        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-KPC
        /// </summary>
        [DataMember]
        public string CarbapenemaseKpc { get; set; }

        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-NDM-1
        /// </summary>
        [DataMember]
        public string CarbapenemaseNdm { get; set; }
        
        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-VIM-1
        /// </summary>
        [DataMember]
        public string CarbapenemaseVim { get; set; }
        
        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-IMP-1
        /// </summary>
        [DataMember]
        public string CarbapenemaseImp { get; set; }
        
        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-OXA-48
        /// </summary>
        [DataMember]
        public string CarbapenemaseOxa { get; set; }

        /// <summary>
        /// 其他产碳青霉烯酶基因检测结果
        /// </summary>
        [DataMember]
        public string CarbapenemaseOther { get; set; }
    }
}
