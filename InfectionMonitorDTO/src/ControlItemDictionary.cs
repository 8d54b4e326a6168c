using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary> 质量控制指标项目字典 </summary>
    [DataContract]
    public class ControlItemDictionary : NotifyPropertyChangedBase
    {
        #region 公共属性

        /// <summary>
        /// 行标识
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// 排序
        /// </summary>
        [DataMember]
        public int OrderID { get; set; }

        #endregion
    }
}
