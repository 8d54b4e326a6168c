using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// Daily detail row of a DVAC, carrying its own LabTest and Vap graphs.
    /// </summary>
    [DataContract]
    public class VaccinationDetail : NotifyPropertyChangedBase
    {
        [DataMember]
        public LabTestRecord LabTest { get; set; }

        [DataMember]
        public DVAP Vap { get; set; }

        /// <summary>
        /// Unlike DVAC and LabTestRecord, this leaves LabTest and Vap null, so callers must assign
        /// or null-check them.
        /// </summary>
        public VaccinationDetail()
        {
        }

        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code
        {
            get;
            set;
        }

        [DataMember]
        public string TestCode
        {
            get;
            set;
        }

        [DataMember]
        public DateTime? InDate
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable ints, so null means no value, not zero.
        /// </summary>
        [DataMember]
        public int? ExposureDays
        {
            get;
            set;
        }

        [DataMember]
        public int? MinPeep
        {
            get;
            set;
        }

        [DataMember]
        public int? MinFio2
        {
            get;
            set;
        }

        /// <summary>
        /// The Min and Max flags are independent; nothing here requires them to agree.
        /// </summary>
        [DataMember]
        public bool? MinTw
        {
            get;
            set;
        }

        [DataMember]
        public bool? MaxTw
        {
            get;
            set;
        }

        [DataMember]
        public bool? MinBxbFlag
        {
            get;
            set;
        }

        [DataMember]
        public bool? MaxBxbFlag
        {
            get;
            set;
        }

        [DataMember]
        public bool? IsTestCompliant
        {
            get;
            set;
        }

        [DataMember]
        public string VaeType { get; set; }

        [DataMember]
        public string HospitalID { get; set; }
    }
}
