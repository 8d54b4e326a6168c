using System.Runtime.Serialization;
using SysPub;

namespace IMSsjcContract
{
    /// <summary>
    /// 外科手术部位感染控制措施情况, one survey per quarter.
    /// </summary>
    [DataContract]
    public class InfectionControlDto : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Bh { get; set; }

        /// <summary>
        /// 胆囊切除
        /// </summary>
        [DataMember]
        public int? Dnqc { get; set; }

        /// <summary>
        /// 剖宫产
        /// </summary>
        [DataMember]
        public int? Pgc { get; set; }

        /// <summary>
        /// 脑膜瘤切术
        /// </summary>
        [DataMember]
        public int? Nmlqs { get; set; }

        /// <summary>
        /// 备皮时间
        /// </summary>
        [DataMember]
        public int? Bpsj { get; set; }

        /// <summary>
        /// 控制糖尿病手术患者的血糖水平
        /// </summary>
        [DataMember]
        public int? Xtsp { get; set; }

        /// <summary>
        /// 消毒前要彻底清除手术切口和周围皮肤的污染
        /// </summary>
        [DataMember]
        public int? Xdqcwr { get; set; }

        /// <summary>
        /// 手术部位消毒剂
        /// </summary>
        [DataMember]
        public int? Ssbwxdj { get; set; }

        /// <summary>
        /// 术中保持患者体温正常，防止低体温
        /// </summary>
        [DataMember]
        public int? Fzdtw { get; set; }

        /// <summary>
        /// 遵守无菌技术操作原则及换药流程
        /// </summary>
        [DataMember]
        public int? Hylc { get; set; }

        /// <summary>
        /// 外科手消毒按规范执行
        /// </summary>
        [DataMember]
        public int? Gfzx { get; set; }

        /// <summary>
        /// 对手术室环境进行监督检查
        /// </summary>
        [DataMember]
        public int? Jdjc { get; set; }

        /// <summary>
        /// 开展医务人员外科手术部位感染预防的宣传教育
        /// </summary>
        [DataMember]
        public int? Xcjy { get; set; }

        /// <summary>
        /// 开展病人健康宣教
        /// </summary>
        [DataMember]
        public int? Jkxj { get; set; }

        /// <summary>
        /// 对外科手术部位感染进行追溯
        /// </summary>
        [DataMember]
        public int? Grzx { get; set; }

        /// <summary>
        /// 院内手术部位感染预防控制制度或流程是否有改进
        /// </summary>
        [DataMember]
        public int? Lcgj { get; set; }

        /// <summary>
        /// 医院编码
        /// </summary>
        [DataMember]
        public string Yybm { get; set; }

        /// <summary>
        /// 调查时间（年）
        /// </summary>
        [DataMember]
        public int? Dcsjn { get; set; }

        /// <summary>
        /// 调查时间（季度）
        /// </summary>
        [DataMember]
        public int? Dcsjjd { get; set; }
    }
}
