using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// Header of a DVACKjyw. The flags are bool?, so null stays distinct from false; the
    /// service's VacKjywZbDto holds plain bools, so a null flag is left out of the message.
    /// </summary>
    [DataContract(Name = "VacKjywZbDto", Namespace = "http://schemas.datacontract.org/2004/07/VACServiceInterfaceDTO")]
    public class DVACKjywZb : NotifyPropertyChangedBase
{
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public DateTime? VACDate { get; set; }

        [DataMember]
        public string HospitalID { get; set; }

        [DataMember(Name = "DayMinus2Flag", EmitDefaultValue = false)]
        public bool? Q2IsXsy { get; set; }

        [DataMember(Name = "DayMinus1Flag", EmitDefaultValue = false)]
        public bool? Q1IsXsy { get; set; }

        [DataMember(Name = "VaccinationFlag", EmitDefaultValue = false)]
        public bool? IsXsy { get; set; }

        [DataMember(Name = "DayPlus1Flag", EmitDefaultValue = false)]
        public bool? H1IsXsy { get; set; }

        [DataMember(Name = "DayPlus2Flag", EmitDefaultValue = false)]
        public bool? H2IsXsy { get; set; }

        [DataMember(Name = "DayPlus3Flag", EmitDefaultValue = false)]
        public bool? H3IsXsy { get; set; }

        [DataMember(Name = "DayPlus4Flag", EmitDefaultValue = false)]
        public bool? H4IsXsy { get; set; }

        [DataMember(Name = "DayPlus5Flag", EmitDefaultValue = false)]
        public bool? H5IsXsy { get; set; }

        [DataMember(Name = "DayPlus6Flag", EmitDefaultValue = false)]
        public bool? H6IsXsy { get; set; }

        [DataMember(Name = "DayPlus7Flag", EmitDefaultValue = false)]
        public bool? H7IsXsy { get; set; }

        [DataMember(Name = "DayPlus8Flag", EmitDefaultValue = false)]
        public bool? H8IsXsy { get; set; }

        /// <summary>
        /// Stored as sent; nothing here recomputes it from the rows, so the two can disagree.
        /// </summary>
        [DataMember(Name = "FlagTotal")]
        public int? HJ { get; set; }

        [DataMember]
        public string ZbCode { get; set; }
    }
}
