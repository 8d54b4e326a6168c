using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// Header of a LabTestRecord. The Visible flags are bool?, so null stays distinct from false.
    /// </summary>
    [DataContract]
    public class LabTestHeader : NotifyPropertyChangedBase
{
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public DateTime? VACDate { get; set; }

        [DataMember]
        public string HospitalID { get; set; }

        [DataMember]
        public bool? Q2Visible { get; set; }

        [DataMember]
        public bool? Q1Visible { get; set; }

        [DataMember]
        public bool? IsVisible { get; set; }

        [DataMember]
        public bool? H1Visible { get; set; }

        [DataMember]
        public bool? H2Visible { get; set; }

        [DataMember]
        public bool? H3Visible { get; set; }

        [DataMember]
        public bool? H4Visible { get; set; }

        [DataMember]
        public bool? H5Visible { get; set; }

        [DataMember]
        public bool? H6Visible { get; set; }

        [DataMember]
        public bool? H7Visible { get; set; }

        [DataMember]
        public bool? H8Visible { get; set; }

        /// <summary>
        /// Stored as sent; nothing here recomputes it from Details, so the two can disagree.
        /// </summary>
        [DataMember]
        public int? Total { get; set; }

        [DataMember]
        public string ZbCode { get; set; }
    }
}
