/*
 * Holds one 抗菌药物字典 entry as a data contract: ID, Code, Name and the 拼音码 are all serialized
 * DataMembers, with no logic of their own.
 */
using System.Runtime.Serialization;
using SysPub;

namespace IMSsjcContract
{
    /// <summary>
    /// 抗菌药物字典的一项
    /// </summary>
    [DataContract]
    public class DDicKjyw : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        /// <summary>
        /// 拼音码
        /// </summary>
        [DataMember]
        public string PYM { get; set; }
    }
}
