using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_DIC_CRE_KSZD 数据传输对象
    /// </summary>
    [DataContract]
    public class DDicCreKsZd
    {
        #region 公共属性

        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 是否ICU
        /// </summary>
        [DataMember]
        public bool? IsICU { get; set; }

        #endregion
    }
}
