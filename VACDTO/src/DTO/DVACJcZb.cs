using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// Header of one DVAC; the DVAC constructor creates it empty. On the wire it is the VAC
    /// service's VacIndicatorRecord.
    /// </summary>
    [DataContract(Name = "VacIndicatorRecord", Namespace = "http://schemas.datacontract.org/2004/07/VACServiceInterfaceDTO")]
    public class DVACJcZb : NotifyPropertyChangedBase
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

        [DataMember(Name = "CaseNumber")]
        public string HxjBH { get; set; }

        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Nullable, so an unset time travels as null rather than DateTime.MinValue.
        /// </summary>
        [DataMember(Name = "ActualTime")]
        public DateTime? Sjsj { get; set; }

        [DataMember]
        public DateTime? CreateDate { get; set; }
    }
}
