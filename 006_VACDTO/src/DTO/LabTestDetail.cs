using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// One row of LabTestRecord.Details. Every flag is bool?, so null stays distinct from false.
    /// </summary>
    [DataContract]
    public class LabTestDetail : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Non-nullable, so it reads 0 when never assigned.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// HospitalID, VACDate, Code and ZbCode repeat LabTestHeader fields; nothing here keeps the
        /// two in step.
        /// </summary>
        [DataMember]
        public string HospitalID { get; set; }

        [DataMember]
        public DateTime? VACDate { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string TestName { get; set; }

        [DataMember]
        public bool? IsNew { get; set; }

        [DataMember]
        public bool? Q4Applicable { get; set; }

        [DataMember]
        public bool? Q3Applicable { get; set; }

        [DataMember]
        public bool? Q2Applicable { get; set; }

        [DataMember]
        public bool? Q1Applicable { get; set; }

        [DataMember]
        public bool? VaccinationApplicable { get; set; }

        [DataMember]
        public bool? H1Applicable { get; set; }

        [DataMember]
        public bool? H2Applicable { get; set; }

        [DataMember]
        public bool? H3Applicable { get; set; }

        [DataMember]
        public bool? H4Applicable { get; set; }

        [DataMember]
        public bool? H5Applicable { get; set; }

        [DataMember]
        public bool? H6Applicable { get; set; }

        [DataMember]
        public bool? H7Applicable { get; set; }

        [DataMember]
        public bool? H8Applicable { get; set; }

        [DataMember]
        public string ZbCode { get; set; }
    }
}
