using System;
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
        /// <summary>
        /// Only members marked DataMember are serialized, and each goes under its property name.
        /// The summaries give the column names, such as YYBM; the wire name is the property, Yybm, so
        /// renaming a property breaks clients built against this contract. Every field except ID is
        /// nullable, so an unset value arrives as null, not as false or 0. IsCheckBox, IsChecked
        /// and Jg therefore each have three states. Code that sorts by OrderID must decide
        /// where records without one go.
        /// </summary>
        [DataContract]
	public class InspectionItemDto : NotifyPropertyChangedBase
	{
				/// <summary>
        		/// ID
        		/// </summary>
        		[DataMember]
        		public int ID { get; set; }
				/// <summary>
        		/// Code
        		/// </summary>
        		[DataMember]
        		public string Code { get; set; }
				/// <summary>
        		/// YYBM
        		/// </summary>
        		[DataMember]
        		public string Yybm { get; set; }
				/// <summary>
        		/// YYMC
        		/// </summary>
        		[DataMember]
        		public string Yymc { get; set; }
				/// <summary>
        		/// SCR
        		/// </summary>
        		[DataMember]
        		public string Scr { get; set; }
				/// <summary>
        		/// SCSJ
        		/// </summary>
        		[DataMember]
        		public DateTime? Scsj { get; set; }
				/// <summary>
        		/// DCR
        		/// </summary>
        		[DataMember]
        		public string Dcr { get; set; }
				/// <summary>
        		/// DCSJ
        		/// </summary>
        		[DataMember]
        		public DateTime? Dcsj { get; set; }
				/// <summary>
        		/// PSZB
        		/// </summary>
        		[DataMember]
        		public string Pszb { get; set; }
				/// <summary>
        		/// IsKZ
        		/// </summary>
        		[DataMember]
        		public bool? IsKz { get; set; }
				/// <summary>
        		/// PSYDLB
        		/// </summary>
        		[DataMember]
        		public string Psydlb { get; set; }
				/// <summary>
        		/// PSYD
        		/// </summary>
        		[DataMember]
        		public string Psyd { get; set; }
				/// <summary>
        		/// PDFFJNR
        		/// </summary>
        		[DataMember]
        		public string Pdffjnr { get; set; }
				/// <summary>
        		/// IsCheckBox
        		/// </summary>
        		[DataMember]
        		public bool? IsCheckBox { get; set; }
				/// <summary>
        		/// IsChecked
        		/// </summary>
        		[DataMember]
        		public bool ? IsChecked { get; set; }
				/// <summary>
        		/// JG
        		/// </summary>
        		[DataMember]
        		public bool? Jg { get; set; }
				/// <summary>
        		/// DF
        		/// </summary>
        		[DataMember]
        		public string Df { get; set; }
				/// <summary>
        		/// ZF
        		/// </summary>
        		[DataMember]
        		public Int32? Zf { get; set; }
				/// <summary>
        		/// WT
        		/// </summary>
        		[DataMember]
        		public string Wt { get; set; }
				/// <summary>
        		/// JY
        		/// </summary>
        		[DataMember]
        		public string Jy { get; set; }
				/// <summary>
        		/// OrderID
        		/// </summary>
        		[DataMember]
        		public int? OrderID { get; set; }
				#region 构造函数 
			    /// <summary>
                /// 默认构造
                /// </summary>
                public InspectionItemDto()
                { }
                #endregion
	}
}
