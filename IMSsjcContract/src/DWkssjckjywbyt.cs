using System.Runtime.Serialization;
using SysPub;

namespace IMSsjcContract
{
    /// <summary>
    /// One entry of a DWkssjc's KjywList or BytList: a dictionary item picked for the record Bh.
    /// Code "999" in KjywList carries free text (其他抗菌药物) in Name.
    /// </summary>
    [DataContract]
    public class DWkssjckjywbyt : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// 调查表编号
        /// </summary>
        [DataMember]
        public string Bh { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PYM { get; set; }

        /// <summary>
        /// 其他
        /// </summary>
        [DataMember]
        public string Qt { get; set; }

        /// <summary>
        /// 0 = 抗菌药物 (KjywList), 1 = 备用 (BytList)
        /// </summary>
        [DataMember]
        public int? Lx { get; set; }
    }
}
