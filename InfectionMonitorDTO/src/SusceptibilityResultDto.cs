using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
    /// <summary> 药敏结果 </summary>
    [DataContract]
    public class SusceptibilityResultDto : NotifyPropertyChangedBase
    {
        #region 属性

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// ResutCode
        /// </summary>
        [DataMember]
        public string ResutCode { get; set; }

        /// <summary>
        /// SjNumber
        /// </summary>
        [DataMember]
        public string SjNumber { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        [DataMember]
        public string Ff { get; set; }

        /// <summary>
        /// 药敏结果名称
        /// </summary>
        [DataMember]
        public string Result { get; set; }

        /// <summary>
        /// SIR
        /// </summary>
        [DataMember]
        public string SIR { get; set; }

        /// <summary>
        /// 抗菌药物名称
        /// </summary>
        [DataMember]
        public string ResultName { get; set; }


        /// <summary>
        /// 纸片扩散法检测结果（KB法）(S,I,R)
        /// </summary>
        [DataMember]
        public string KBResult { get; set; }

        /// <summary>
        /// 纸片扩散法判定(KB法)名称
        /// </summary>
        [DataMember]
        public string KBSIR { get; set; }
        #endregion
    }
}
