using System;
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
        /// <summary>
        /// MDate is not nullable, so a record built without it carries DateTime.MinValue. Any rate
        /// computed from Numerator and Denominator must handle a null or 0 Denominator. Code here
        /// is an int, unlike the string Code in other records.
        /// </summary>
        [DataContract]
	public class QualityIndicatorRecord : NotifyPropertyChangedBase
	{
				/// <summary>
        		/// ID
        		/// </summary>
        		[DataMember]
        		public int ID { get; set; }
				/// <summary>
        		/// MDate
        		/// </summary>
        		[DataMember]
        		public DateTime MDate { get; set; }
				/// <summary>
        		/// FM
        		/// </summary>
        		[DataMember]
        		public Int32? Denominator { get; set; }
				/// <summary>
        		/// FZ
        		/// </summary>
        		[DataMember]
        		public Int32? Numerator { get; set; }
				/// <summary>
        		/// BZ
        		/// </summary>
        		[DataMember]
        		public string Remark { get; set; }
				/// <summary>
        		/// Code
        		/// </summary>
        		[DataMember]
        		public Int32? Code { get; set; }
				/// <summary>
        		/// HospitalID
        		/// </summary>
        		[DataMember]
        		public string HospitalID { get; set; }
				#region 构造函数 
			    /// <summary>
                /// 默认构造
                /// </summary>
                public QualityIndicatorRecord()
                { }
                #endregion
	}
}
