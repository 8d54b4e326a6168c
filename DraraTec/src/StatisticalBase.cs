/*
 * Serializable record for one hospital in statistics selection: its city, area, name, code, level
 * and class, plus a selection flag.
 */
using System.Runtime.Serialization;

namespace DraraTec
{
    /// <summary>
    /// DataContractSerializer writes only members marked DataMember, and all seven properties here
    /// carry it.
    /// </summary>
    [DataContract]
    public class StatisticalBase
    {
        /// <summary>
        /// Text fields start as empty strings rather than null, except HospitalCode, which stays
        /// null until set. IsSelected starts true, so a new item counts as included.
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

        /// <summary>
        /// 市
        /// </summary>
        [DataMember]
        public string City { get; set; }
        /// <summary>
        /// 区
        /// </summary>
        [DataMember]
        public string Area { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        [DataMember]
        public string HospitalName { get; set; }
        /// <summary>
        /// 医院Code
        /// </summary>
        [DataMember]
        public string HospitalCode { get; set; }
        /// <summary>
        /// 医院级别
        /// </summary>
        [DataMember]
        public string HospitalLevel { get; set; }
        /// <summary>
        /// 医院类别
        /// </summary>
        [DataMember]
        public string HospitalClass { get; set; }
        /// <summary>
        /// 是否选中
        /// </summary>
        [DataMember]
        public bool IsSelected { get; set; }
    }
}
