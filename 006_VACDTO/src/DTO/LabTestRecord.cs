using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    [DataContract]
    public class LabTestRecord
    {
        [DataMember]
        public LabTestHeader Header { get; set; }

        [DataMember]
        public List<LabTestDetail> Details { get; set; }

        /// <summary>
        /// Both start non-null here, but WCF deserialization skips this constructor.
        /// </summary>
        public LabTestRecord()
        {
            Header = new LabTestHeader();
            Details = new List<LabTestDetail>();
        }
    }
}
