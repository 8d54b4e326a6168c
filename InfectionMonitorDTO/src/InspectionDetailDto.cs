using System;
using System.Runtime.Serialization;
using SysPub;

namespace InfectionMonitorDTO
{
        /// <summary>
        /// One cell of a report layout. The style fields (TextAlign, FontWeight, Margin, the border
        /// fields and BgColor) are plain strings with no checks in this type, so any format rule
        /// belongs to whoever renders them. The summaries name some fields differently from their
        /// properties, such as TD_BorderLeft; the wire name is the property name, TDBorderLeft.
        /// Sizes, positions, ColSpan, OrderID and IsEnable are nullable, so a missing value is null
        /// rather than 0, and layout code must choose its own fallback. Value is a string whatever
        /// Type says, so a numeric cell has to be parsed by its reader.
        /// </summary>
        [DataContract]
	public class InspectionDetailDto : NotifyPropertyChangedBase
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
        		/// Name
        		/// </summary>
        		[DataMember]
        		public string Name { get; set; }
				/// <summary>
        		/// Type
        		/// </summary>
        		[DataMember]
        		public string Type { get; set; }
				/// <summary>
        		/// Unit
        		/// </summary>
        		[DataMember]
        		public string Unit { get; set; }
				/// <summary>
        		/// Uid
        		/// </summary>
        		[DataMember]
        		public string Uid { get; set; }
				/// <summary>
        		/// MaxLength
        		/// </summary>
        		[DataMember]
        		public Int32? MaxLength { get; set; }
				/// <summary>
        		/// CurWidth
        		/// </summary>
        		[DataMember]
        		public Int32? CurWidth { get; set; }
				/// <summary>
        		/// CurHeight
        		/// </summary>
        		[DataMember]
        		public Int32? CurHeight { get; set; }
				/// <summary>
        		/// TextAlign
        		/// </summary>
        		[DataMember]
        		public string TextAlign { get; set; }
				/// <summary>
        		/// FontWeight
        		/// </summary>
        		[DataMember]
        		public string FontWeight { get; set; }
				/// <summary>
        		/// Margin
        		/// </summary>
        		[DataMember]
        		public string Margin { get; set; }
				/// <summary>
        		/// BorderBottom
        		/// </summary>
        		[DataMember]
        		public string BorderBottom { get; set; }
				/// <summary>
        		/// TD_BorderLeft
        		/// </summary>
        		[DataMember]
        		public string TDBorderLeft { get; set; }
				/// <summary>
        		/// TD_BorderTop
        		/// </summary>
        		[DataMember]
        		public string TDBorderTop { get; set; }
				/// <summary>
        		/// TD_BorderRight
        		/// </summary>
        		[DataMember]
        		public string TDBorderRight { get; set; }
				/// <summary>
        		/// TD_BorderBottom
        		/// </summary>
        		[DataMember]
        		public string TDBorderBottom { get; set; }
				/// <summary>
        		/// DivWidth
        		/// </summary>
        		[DataMember]
        		public Int32? DivWidth { get; set; }
				/// <summary>
        		/// TableWidth
        		/// </summary>
        		[DataMember]
        		public Int32? TableWidth { get; set; }
				/// <summary>
        		/// ColWidth
        		/// </summary>
        		[DataMember]
        		public Int32? ColWidth { get; set; }
				/// <summary>
        		/// ColNum
        		/// </summary>
        		[DataMember]
        		public Int32? ColNum { get; set; }
				/// <summary>
        		/// CurCol
        		/// </summary>
        		[DataMember]
        		public Int32? CurCol { get; set; }
				/// <summary>
        		/// ColSpan
        		/// </summary>
        		[DataMember]
        		public Int32? ColSpan { get; set; }
				/// <summary>
        		/// CurRow
        		/// </summary>
        		[DataMember]
        		public Int32? CurRow { get; set; }
				/// <summary>
        		/// Value
        		/// </summary>
        		[DataMember]
        		public string Value { get; set; }
				/// <summary>
        		/// OrderID
        		/// </summary>
        		[DataMember]
        		public Int32? OrderID { get; set; }
				/// <summary>
        		/// IsEnable
        		/// </summary>
        		[DataMember]
        		public bool? IsEnable { get; set; }
				/// <summary>
        		/// BGColor
        		/// </summary>
        		[DataMember]
        		public string BgColor { get; set; }
				#region 构造函数 
			    /// <summary>
                /// 默认构造
                /// </summary>
                public InspectionDetailDto()
                { }
                #endregion
	}
}
