using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// Daily detail row of a DVAC, carrying its own VACKjyw and VAP graphs. On the wire it is the
    /// VAC service's VacMeasurement; the service keeps the antibiotic blocks in one list beside
    /// the rows (DVAC), and has no VAP or KjywCode of a row.
    /// </summary>
    [DataContract(Name = "VacMeasurement", Namespace = "http://schemas.datacontract.org/2004/07/VACServiceInterfaceDTO")]
    public class DVACJCMX : NotifyPropertyChangedBase
    {
        public DVACKjyw VACKjyw { get; set; }

        [DataMember]
        public DVAP VAP { get; set; }

        /// <summary>
        /// Unlike DVAC and DVACKjyw, this leaves VACKjyw and VAP null, so callers must assign
        /// or null-check them.
        /// </summary>
        public DVACJCMX()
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
        public string KjywCode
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
        [DataMember(Name = "ActualDays")]
        public int? Sjts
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
        [DataMember(EmitDefaultValue = false)]
        public bool? MinTw
        {
            get;
            set;
        }

        [DataMember(EmitDefaultValue = false)]
        public bool? MaxTw
        {
            get;
            set;
        }

        [DataMember(Name = "MinBxbValue", EmitDefaultValue = false)]
        public bool? MinBxb
        {
            get;
            set;
        }

        [DataMember(Name = "MaxBxbValue", EmitDefaultValue = false)]
        public bool? MaxBxb
        {
            get;
            set;
        }

        [DataMember(Name = "IsKjywReported", EmitDefaultValue = false)]
        public bool? IsKjywfhtj
        {
            get;
            set;
        }

        [DataMember(Name = "VaeType")]
        public string VAELX { get; set; }

        [DataMember]
        public string HospitalID { get; set; }
    }
}
