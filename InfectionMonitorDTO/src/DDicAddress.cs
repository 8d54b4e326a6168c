using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_DIC_Address 数据传输对象
    /// </summary>
    [DataContract]
    public class DDicAddress : DBase
    {
        #region 公共属性

        /// <summary>
        /// 上级编码
        /// </summary>
        [DataMember]
        public string SjCode { get; set; }
        #endregion
    }
}
