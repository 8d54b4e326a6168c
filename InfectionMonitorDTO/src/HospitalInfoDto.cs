using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// 医院感染管理调查表首页 (DYygrfdppdcb.YygrglbddcbSy) 数据传输对象
    /// </summary>
    [DataContract(Name = "DYygrglbddcbSy")]
    public class HospitalInfoDto : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// 市州
        /// </summary>
        [DataMember]
        public string Dwsz { get; set; }

        /// <summary>
        /// 县区
        /// </summary>
        [DataMember]
        public string Dwxq { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        [DataMember]
        public string Yymc { get; set; }

        /// <summary>
        /// 医院类型
        /// </summary>
        [DataMember]
        public string Yylx { get; set; }

        /// <summary>
        /// 医院等级
        /// </summary>
        [DataMember]
        public string Yydj { get; set; }

        /// <summary>
        /// 床位数
        /// </summary>
        [DataMember]
        public int? Cws { get; set; }

        /// <summary>
        /// 科室负责人
        /// </summary>
        [DataMember]
        public string Ksfzr { get; set; }

        /// <summary>
        /// 负责人电话
        /// </summary>
        [DataMember]
        public string Fzrdh { get; set; }

        /// <summary>
        /// 科室联系人
        /// </summary>
        [DataMember]
        public string Kslxr { get; set; }

        /// <summary>
        /// 联系人电话
        /// </summary>
        [DataMember]
        public string Lxrdh { get; set; }

        /// <summary>
        /// 医院地址
        /// </summary>
        [DataMember]
        public string Yydz { get; set; }

        /// <summary>
        /// 医院性质
        /// </summary>
        [DataMember]
        public string Yyxz { get; set; }
    }
}
