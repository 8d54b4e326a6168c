using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// One antibiotic block of a day. On the wire it is the VAC service's VacRecord.
    /// </summary>
    [DataContract(Name = "VacRecord", Namespace = "http://schemas.datacontract.org/2004/07/VACServiceInterface.DTO")]
    public class DVACKjyw
    {
        [DataMember(Name = "Summary")]
        public DVACKjywZb VACKjywZb { get; set; }

        [DataMember(Name = "Items")]
        public List<DVACJCKjywmx> VACKjyyMxList { get; set; }

        /// <summary>
        /// Both start non-null here, but WCF deserialization skips this constructor.
        /// </summary>
        public DVACKjyw()
        {
            VACKjywZb = new DVACKjywZb();
            VACKjyyMxList = new List<DVACJCKjywmx>();
        }
    }
}
