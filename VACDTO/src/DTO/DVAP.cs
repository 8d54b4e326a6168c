/*
 * Holds the findings serialized as the VAP member of each DVACJCMX: one IsVAP verdict plus nine
 * pairs of a HasGroup flag and its matching Name string. Unlike the other DTOs here, its
 * DataContract sets no Name or Namespace. DataContractSerializer therefore names the contract
 * DVAP, in the default namespace built from VACDTO.DTO.
 */
using SysPub;
using System.Runtime.Serialization;

namespace VACDTO.DTO
{
    /// <summary>
    /// Findings attached to one DVACJCMX. IsVAP is bool?, so null stays distinct from
    /// false. Every HasGroup flag is a plain bool that defaults to false.
    /// </summary>
    [DataContract]
    public class DVAP : NotifyPropertyChangedBase
    {
        /// <summary>
        /// No DataMember here sets Order, so DataContractSerializer writes these members
        /// alphabetically by name, not in the order they are declared.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public bool? IsVAP
        {
            get;
            set;
        }

        /// <summary>
        /// Each flag and its Name string are independent members, and nothing here keeps them in
        /// step. A Name can arrive while its flag is false, and a flag can be true with a null
        /// Name, so readers should check both.
        /// </summary>
        [DataMember]
        public bool HasGroupT
        {
            get;
            set;
        }

        [DataMember]
        public string GroupTName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupQg
        {
            get;
            set;
        }

        [DataMember]
        public string GroupQgName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupZqg
        {
            get;
            set;
        }

        [DataMember]
        public string GroupZqgName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupFzz
        {
            get;
            set;
        }

        [DataMember]
        public string GroupFzzName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupBhx
        {
            get;
            set;
        }

        [DataMember]
        public string GroupBhxName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupXspy
        {
            get;
            set;
        }

        [DataMember]
        public string GroupXspyName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupFzzblx
        {
            get;
            set;
        }

        [DataMember]
        public string GroupFzzblxName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupJtj
        {
            get;
            set;
        }

        [DataMember]
        public string GroupJtjName
        {
            get;
            set;
        }

        [DataMember]
        public bool HasGroupHxdfmw
        {
            get;
            set;
        }

        [DataMember]
        public string GroupHxdfmwName
        {
            get;
            set;
        }
    }
}
