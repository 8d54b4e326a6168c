using System;

namespace VACServiceInterface.Model
{
	/// <summary>
	/// 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气表
	/// </summary>
	public class VACKjywZb
	{
		/// <summary>
		/// ID
		///自增主键 自增主键
		/// </summary>
		public int ID
		{
			// Stored counterpart of VacKjywZbDto. Only the fields in this class persist; the DTO's
			// date labels and day numbers do not.
			get ;
			set ;
		}
		
		/// <summary>
		/// 住院号
		///人工气道开放时患者的住院号
		/// </summary>
		public string Code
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
		/// 医院ID
		///填报机构组织机构代码
		/// </summary>
		public string HospitalID
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _Q2IsXsY
		///气道应用之前48小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayMinus2Flag
		{
			// The eleven flags run from day -2 to day +8, the same set that VacKjywZbDto.SetHj
			// counts.
			get ;
			set ;
		}
		
		/// <summary>
		/// _Q1IsXsY
		///气道应用之前24小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayMinus1Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _IsXsY
		///气道应用之时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool VaccinationFlag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H1IsXsY
		///气道应用之后24小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus1Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H2IsXsY
		///气道应用之后48小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus2Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H3IsXsY
		///气道应用之后72小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus3Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H4IsXsY
		///气道应用之后96小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus4Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H5IsXsY
		///气道应用之后120小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus5Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H6IsXsY
		///气道应用之后144小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus6Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H7IsXsY
		///气道应用之后168小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus7Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// _H8IsXsY
		///气道应用之后192小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
		/// </summary>
		public bool DayPlus8Flag
		{
			get ;
			set ;
		}
		
		/// <summary>
		/// 累计
		///累计阳性数
		/// </summary>
		public int? FlagTotal
		{
			// Nullable and stored as given; nothing in this class recomputes it from the flags.
			// When filled by SetHj it lies between 0 and 11, and null means it was never set.
			get ;
			set ;
		}
		/// <summary>
	/// 指标编码
	/// 指标编码
	/// </summary>
	public string ZbCode {
	get ; 
	set ; 
	}

	}
}
