/*
 * Carries one serializable record of per-hospital figures keyed by HospitalID, alongside members
 * inherited from StatisticalBase. Every value-type member is nullable, so an unset figure arrives
 * as null rather than 0, and sums must skip or default those.
 */
using System;
using System.Runtime.Serialization;
using SysPub;
namespace InfectionMonitorDTO
{
   [DataContract]
   public class DFwdjCity:StatisticalBase
    {
       [DataMember]
       public DateTime? MDate { get; set; }
       [DataMember]
       public int ? Mzs { get; set; }
       [DataMember]
       public int ? Cyrs { get; set; }
       [DataMember]
       public Decimal ? Grxfw { get; set; }
       [DataMember]
       public Decimal ? Ssxfw { get; set; }
       [DataMember]
       public Decimal ? Blxfw { get; set; }
       [DataMember]
       public Decimal ? Ywxfw { get; set; }
       [DataMember]
       public Decimal ? Dwcc { get; set; }
       [DataMember]
       public Decimal ? Wtcl { get; set; }
       /// <summary>
       /// Nothing here ties Year to MDate, so the two can disagree.
       /// </summary>
       [DataMember]
       public int ? Year { get; set; }
       [DataMember]
       public string HospitalID { get; set; }
    }
}
