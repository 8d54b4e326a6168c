using System;

namespace VACServiceInterface.Model
{
	/// <summary>
	/// 应用抗菌药物危重病例指标表
	/// </summary>
	public class VACJcZb
	{
		/// <summary>
		/// ID
		///自增主键 自增主键
		/// </summary>
		public int ID
		{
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
		/// 科别代码
		///科别代码
		/// </summary>
		public string DeptCode
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// DeptName
		///科室名称
		/// </summary>
		public string DeptName
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// CardNO
		///病例卡号
		/// </summary>
		public string CardNO
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 护士长码
		///护士长码
		/// </summary>
		public string HxjBH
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
		/// 时间
		///时间
		/// </summary>
		public DateTime? CollectionDate
		{
			// Nullable here, while VacKjywZbDto.CollectionDate is not. A null must be handled
			// before copying the value across, since reading .Value on null throws.
			get ;
			set ;
		}
		
		/// <summary>
		/// CreateDate
		///创建日期
		/// </summary>
		public DateTime? CreateDate
		{
			get ;
			set ;
		}

		

	}
}
