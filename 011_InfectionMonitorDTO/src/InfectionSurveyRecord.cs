using System;
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
        /// <summary>
        /// Only members marked DataMember are serialized, and each goes under its property name.
        /// The summaries give other names, such as YYBM, but the wire name is HospitalCode, so
        /// renaming a property breaks clients built against this contract. Every field except ID is
        /// nullable, so an unset value arrives as null, not as false or 0. IsCheckBox, IsChecked
        /// and Result therefore each have three states. Code that sorts by OrderID must decide
        /// where records without one go.
        /// </summary>
        [DataContract]
	public class InfectionSurveyRecord : NotifyPropertyChangedBase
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
        		public string HospitalCode { get; set; }
				/// <summary>
        		/// YYMC
        		/// </summary>
        		[DataMember]
        		public string HospitalName { get; set; }
				/// <summary>
        		/// SCR
        		/// </summary>
        		[DataMember]
        		public string Creator { get; set; }
				/// <summary>
        		/// SCSJ
        		/// </summary>
        		[DataMember]
        		public DateTime? CreatedTime { get; set; }
				/// <summary>
        		/// DCR
        		/// </summary>
        		[DataMember]
        		public string Surveyor { get; set; }
				/// <summary>
        		/// DCSJ
        		/// </summary>
        		[DataMember]
        		public DateTime? SurveyTime { get; set; }
				/// <summary>
        		/// PSZB
        		/// </summary>
        		[DataMember]
        		public string EvaluationIndicator { get; set; }
				/// <summary>
        		/// IsKZ
        		/// </summary>
        		[DataMember]
        		public bool? IsControl { get; set; }
				/// <summary>
        		/// PSYDLB
        		/// </summary>
        		[DataMember]
        		public string EvaluationCategory { get; set; }
				/// <summary>
        		/// PSYD
        		/// </summary>
        		[DataMember]
        		public string Psyd { get; set; }
				/// <summary>
        		/// PDFFJNR
        		/// </summary>
        		[DataMember]
        		public string PdfContent { get; set; }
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
        		public bool? Result { get; set; }
				/// <summary>
        		/// DF
        		/// </summary>
        		[DataMember]
        		public string Answer { get; set; }
				/// <summary>
        		/// ZF
        		/// </summary>
        		[DataMember]
        		public Int32? TotalScore { get; set; }
				/// <summary>
        		/// WT
        		/// </summary>
        		[DataMember]
        		public string Question { get; set; }
				/// <summary>
        		/// JY
        		/// </summary>
        		[DataMember]
        		public string Opinion { get; set; }
				/// <summary>
        		/// OrderID
        		/// </summary>
        		[DataMember]
        		public int? OrderID { get; set; }
				#region 构造函数 
			    /// <summary>
                /// 默认构造
                /// </summary>
                public InfectionSurveyRecord()
                { }
                #endregion
	}
}
