using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    [DataContract]
    public class DVAC
    {
        [DataMember]
        public VaccinationHeader Header { get; set; }

        [DataMember]
        public List<VaccinationDetail> VACJcMxList { get; set; }

        /// <summary>
        /// The constructor does not run when WCF deserializes this type, so received members can
        /// still be null.
        /// </summary>
        public DVAC()
        {
            Header = new VaccinationHeader();
            VACJcMxList = new List<VaccinationDetail>();
        }
    }
}
