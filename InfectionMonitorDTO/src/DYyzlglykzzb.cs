using System;
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
        /// <summary>
        /// MDate is not nullable, so a record built without it carries DateTime.MinValue. Any rate
        /// computed from Fz (numerator) and Fm (denominator) must handle a null or 0 Fm. Code here
        /// is an int, unlike the string Code in other records.
        /// </summary>
        [DataContract]
	public class DYyzlglykzzb : NotifyPropertyChangedBase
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
        		public Int32? Fm { get; set; }
				/// <summary>
        		/// FZ
        		/// </summary>
        		[DataMember]
        		public Int32? Fz { get; set; }
				/// <summary>
        		/// BZ
        		/// </summary>
        		[DataMember]
        		public string Bz { get; set; }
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
                public DYyzlglykzzb()
                { }
                #endregion
	}
}
