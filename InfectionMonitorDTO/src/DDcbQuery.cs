using SysPub;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_DCB_Query 数据传输对象
    /// </summary>
    [DataContract]
    public class DDcbQuery : NotifyPropertyChangedBase
    {
        #region 公共属性
        /// <summary>
        /// 编码
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// 地区
        /// </summary>
        [DataMember]
        public string Region { get; set; }

        /// <summary>
        /// 调查日期
        /// </summary>
        [DataMember]
        public string SurveyDate { get; set; }

        /// <summary>
        /// 医院名称
        /// </summary>
        [DataMember]
        public string HospitalName { get; set; }


        /// <summary>
        /// 填报人
        /// </summary>
        [DataMember]
        public string Reporter { get; set; }

        /// <summary>
        /// 填报日期
        /// </summary>
        [DataMember]
        public string ReportDate { get; set; }
        #endregion
    }
}
