using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// IMSZXSBYYJL 数据传输对象
    /// </summary>
    [DataContract]
    public class DSzxsbyyjl : NotifyPropertyChangedBase
    {
        /// <summary>
        /// 主键ID
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// 疾病编码
        /// </summary>
        [DataMember]
        public string Code { get; set; }
    }
}
