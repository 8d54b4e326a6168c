using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// Header of one DVAC; the DVAC constructor creates it empty.
    /// </summary>
    [DataContract]
    public class VaccinationHeader : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string HospitalID { get; set; }

        [DataMember]
        public string DeptCode { get; set; }

        [DataMember]
        public string DeptName { get; set; }

        [DataMember]
        public string CardNO { get; set; }

        [DataMember]
        public string HxjNumber { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Nullable, so an unset time travels as null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? EventTime { get; set; }

        [DataMember]
        public DateTime? CreateDate { get; set; }
    }
}
