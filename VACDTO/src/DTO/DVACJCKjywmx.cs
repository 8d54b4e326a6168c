using SysPub;
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace VACDTO.DTO
{
    /// <summary>
    /// One row of DVACKjyw.VACKjyyMxList. Every flag is bool?, so null stays distinct from false;
    /// the service's VacKjywRecord holds plain bools, so a null flag is left out of the message.
    /// </summary>
    [DataContract(Name = "VacKjywRecord", Namespace = "http://schemas.datacontract.org/2004/07/VACServiceInterfaceDTO")]
    public class DVACJCKjywmx : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Non-nullable, so it reads 0 when never assigned.
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// HospitalID, VACDate, Code and ZbCode repeat DVACKjywZb fields; nothing here keeps the
        /// two in step.
        /// </summary>
        [DataMember]
        public string HospitalID { get; set; }

        [DataMember]
        public DateTime? VACDate { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember(Name = "ItemName")]
        public string KjywName { get; set; }

        [DataMember(EmitDefaultValue = false)]
        public bool? IsNew { get; set; }

        [DataMember(Name = "Q4InUse", EmitDefaultValue = false)]
        public bool? Q4IsSy { get; set; }

        [DataMember(Name = "Q3InUse", EmitDefaultValue = false)]
        public bool? Q3IsSy { get; set; }

        [DataMember(Name = "Q2InUse", EmitDefaultValue = false)]
        public bool? Q2IsSy { get; set; }

        [DataMember(Name = "Q1InUse", EmitDefaultValue = false)]
        public bool? Q1IsSy { get; set; }

        [DataMember(Name = "VacInUse", EmitDefaultValue = false)]
        public bool? VACIsSy { get; set; }

        [DataMember(Name = "H1InUse", EmitDefaultValue = false)]
        public bool? H1IsSy { get; set; }

        [DataMember(Name = "H2InUse", EmitDefaultValue = false)]
        public bool? H2IsSy { get; set; }

        [DataMember(Name = "H3InUse", EmitDefaultValue = false)]
        public bool? H3IsSy { get; set; }

        [DataMember(Name = "H4InUse", EmitDefaultValue = false)]
        public bool? H4IsSy { get; set; }

        [DataMember(Name = "H5InUse", EmitDefaultValue = false)]
        public bool? H5IsSy { get; set; }

        [DataMember(Name = "H6InUse", EmitDefaultValue = false)]
        public bool? H6IsSy { get; set; }

        [DataMember(Name = "H7InUse", EmitDefaultValue = false)]
        public bool? H7IsSy { get; set; }

        [DataMember(Name = "H8InUse", EmitDefaultValue = false)]
        public bool? H8IsSy { get; set; }

        [DataMember]
        public string ZbCode { get; set; }
    }
}
