using System;

namespace VACServiceInterface.Model
{
	/// <summary>
	/// 入科室【肺部感染】
	/// </summary>
	public class VACJCMX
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
		/// 住院号
		///患者住院流水号
		/// </summary>
		public string Code
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 入科日期
		///入科日期
		/// </summary>
		public DateTime? InDate
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 生命体征所得天数
		///生命体征所得天数
		/// </summary>
		public int? CollectionDays
		{
			// Nullable, as are MinPeep and MinFio2, so a missing value stays distinct from zero.
			get ;
			set ;
		}
		
		/// <summary>
		/// 呼吸峰压最小值
		///患者入科后24小时内生命体征记录中的呼吸峰压的最小值
		/// </summary>
		public int? MinPeep
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 氧浓度最小值
		///入科后24小时内生命体征中记录的氧浓度的最小值
		/// </summary>
		public int? MinFio2
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 患者体温最小值
		///入科后24小时内生命体征中记录的体温最小值
		/// </summary>
		public bool MinTw
		{
			// MinTw, MaxTw and the two blood flags are bool, so they hold a yes/no result rather
			// than the measured minimum or maximum the descriptions name.
			get ;
			set ;
		}
		
		/// <summary>
		/// 患者体温最大值
		///入科后24小时内生命体征中记录的体温最大值
		/// </summary>
		public bool MaxTw
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 血白细胞最小值
		///患者入科后24小时内血常规的血白细胞最小值
		/// </summary>
		public bool MinBloodOxygenFlag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 血白细胞最大值
		///入科后24小时内血常规的血白细胞在最大值
		/// </summary>
		public bool MaxBloodOxygenFlag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 是否入科室被筛为【肺部感染】阴性
		///是否入科室被筛为【肺部感染】阴性
		/// </summary>
		public bool IsRecheckAdvised
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 肺部感染类型
		///肺部感染类型
		/// </summary>
		public string VaeType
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

		

	}
}
