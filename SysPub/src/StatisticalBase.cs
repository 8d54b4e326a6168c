/*
 * Data-contract record of a hospital's city, area, name, code, level and class, with a selection
 * flag.
 */
using System.Runtime.Serialization;

namespace SysPub
{
    [DataContract]
    public class StatisticalBase
    {
        /// <summary>
        /// DataContractSerializer does not run this constructor, so these empty-string and true
        /// defaults apply only to objects created in code; HospitalCode stays null.
        /// </summary>
        public StatisticalBase()
        {
            City = "";
            Area = "";
            HospitalName = "";
            HospitalLevel = "";
            HospitalClass = "";
            IsSelected = true;
        }
        [DataMember]
        public string City { get; set; }
        [DataMember]
        public string Area { get; set; }
        [DataMember]
        public string HospitalName { get; set; }
        [DataMember]
        public string HospitalCode { get; set; }
        [DataMember]
        public string HospitalLevel { get; set; }
        [DataMember]
        public string HospitalClass { get; set; }
        [DataMember]
        public bool IsSelected { get; set; }
    }
}
