using System;

namespace VACServiceInterface.Model
{
	/// <summary>
	/// 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气
	/// </summary>
	public class VACJCKjywmx
	{
		/// <summary>
		/// ID
		///自增主键 自增主键
		/// </summary>
		public int ID
		{
			// Identity column. Per the data access interface, Add fills it in on the model.
			get ;
			set ;
		}
		
		/// <summary>
		/// 医院ID
		///填报机构组织机构代码
		/// </summary>
		public string HospitalID
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 人工气道开放日期
		///人工气道开放日期
		/// </summary>
		public DateTime? VACDate
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 住院号
		///患者住院流水号
		/// </summary>
		public string Code
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// KjywName
		///名称
		/// </summary>
		public string KjywName
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// IsNew
		///是否新开
		/// </summary>
		public bool IsNew
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// Q4IsSy
		///气道应用之前94天是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayMinus4Flag
		{
			// Flags here run from day -4 to day +8, thirteen in all, while VACKjywZb starts at day
			// -2. Days -4 and -3 match the DayMinus4Date and DayMinus3Date labels in VacKjywZbDto.
			get ;
			set ;
		}
		
		/// <summary>
		/// Q3IsSy
		///气道应用之前73天是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayMinus3Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// Q2IsSy
		///气道应用之前48小时是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayMinus2Flag
		{
			// The flags are plain bool, so a day with nothing recorded and a day with no use both
			// read as false.
			get ;
			set ;
		}
		
		/// <summary>
		/// Q1IsSy
		///气道应用之前24小时是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayMinus1Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// VACIsSy
		///气道应用24小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool VaccinationFlag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H1IsSy
		///气道应用之后24小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus1Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H2IsSy
		///气道应用之后48小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus2Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H3IsSy
		///气道应用之后72小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus3Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H4IsSy
		///气道应用之后96小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus4Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H5IsSy
		///气道应用之后120小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus5Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H6IsSy
		///气道应用之后144小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus6Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H7IsSy
		///气道应用之后168小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus7Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// H8IsSy
		///气道应用之后192小时内是否使用非限制性(一线)抗菌药物
		/// </summary>
		public bool DayPlus8Flag
		{
			get ;
			set ;
		}
        /// <summary>
	/// VAMZBCODE
	/// 气道应用抗菌药物危重病例指标表
	/// </summary>
	public string ZbCode {
	get ; 
	set ; 
	}

		

	}
}
