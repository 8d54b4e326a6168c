/*
 * Holds one antibiotic result row as four strings, so Mic and Sensitivity arrive as unparsed text,
 * null when unset.
 */
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    [DataContract]
	public class DRepJysqdData
	{
        [DataMember]
        public string AntibioticName { get; set; }
        [DataMember]
        public string Mic { get; set; }
		/// <summary>
		/// 对应科室
		/// </summary>
        [DataMember]
        public string Department { get; set; }
        [DataMember]
        public string Sensitivity { get; set; }
	}
}
