/*
 * Extends DYyzlglykzzb, keeping its data-contract members, with one serialized Name string.
 */
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
   [DataContract]
   public class DYyzlglykzzbEx : DYyzlglykzzb
    {
       [DataMember]
       public string Name { get; set; }
    }
}
