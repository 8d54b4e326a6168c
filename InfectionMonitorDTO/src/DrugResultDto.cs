using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
    /// <summary> 药敏结果值集 </summary>
    [DataContract]
    public class DrugResultDto : NotifyPropertyChangedBase
    {
        #region 属性

        /// <summary>
        /// Id
        /// </summary>
        [DataMember]
        public int Id { get; set; }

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
        #endregion
    }
}
