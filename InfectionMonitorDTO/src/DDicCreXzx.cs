using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_DIC_CRE_XZX 数据传输对象
    /// </summary>
    [DataContract]
    public class DDicCreXzx
    {
        #region 公共属性
        /// <summary>
        /// 类型
        /// </summary>
        [DataMember]
        public string Lx { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 是否乡镇
        /// </summary>
        [DataMember]
        public bool? IsTy { get; set; }
        #endregion
    }
}
