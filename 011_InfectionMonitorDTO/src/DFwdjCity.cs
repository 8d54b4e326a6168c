using System;
using System.Runtime.Serialization;
using SysPub;
namespace InfectionMonitorDTO
{
   /// <summary>
   /// Year sits beside MDate; both are nullable and nothing here keeps them consistent. The rate
   /// fields are nullable decimals with no range enforced.
   /// </summary>
   [DataContract]
   public class DFwdjCity:StatisticalBase
    {
       [DataMember]
       public DateTime? MDate { get; set; }
       [DataMember]
       public int ? OutpatientCount { get; set; }
       [DataMember]
       public int ? Cyrs { get; set; }
       [DataMember]
       public Decimal ? IndividualRate { get; set; }
       [DataMember]
       public Decimal ? SurgeryRate { get; set; }
       [DataMember]
       public Decimal ? CaseRate { get; set; }
       [DataMember]
       public Decimal ? DrugRate { get; set; }
       [DataMember]
       public Decimal ? UnitRate { get; set; }
       [DataMember]
       public Decimal ? ProblemHandlingRate { get; set; }
       [DataMember]
       public int ? Year { get; set; }
       [DataMember]
       public string HospitalID { get; set; }
    }
}
