/*
 * Carries one artificial-airway indicator row as a WCF data contract whose setters raise change
 * notifications. Eleven flags, from two days before VACDate to eight days after, are summed by
 * SetHj into FlagTotal. SetData turns VACDate and CollectionDate into thirteen MM-dd strings, from
 * four days before VACDate to eight after, plus matching day numbers that count CollectionDate as
 * day 1. SetData runs when CollectionDate is set, and when a non-null VACDate is set while
 * SjsjEvent has a handler. SjsjEvent and VACLXEvent are hooks for the owner; neither they nor any
 * date string, day number or CollectionDate is a data member.
 */
namespace VACServiceInterfaceDTO
{
using System.Runtime.Serialization ;
using System ;
using System . Collections . Generic ;
using System . Linq ;
using System . Text ;
using System.Runtime.CompilerServices;

/// <summary>
/// 危重病人抗菌药物合理应用监督评估肺部感染人工气道开放并接受机械通气表
/// </summary>
[DataContractAttribute()]
public class VacKjywZbDto : DraraTec.NotifyPropertyChangedBase
{                
    /// <summary>
    /// Sets nothing: flags start false, FlagTotal null, CollectionDate at DateTime.MinValue, and
    /// both hooks null until the owner assigns them. A DataContractSerializer creates instances
    /// without running constructors in any case.
    /// </summary>
    public VacKjywZbDto()
    {}

    /// <summary>
    /// 赋值
    /// </summary>		
    public void CopyFrom (VacKjywZbDto model)
    {
        // Every assignment goes through the public setters, so each one calls OnPropertyChanged on
        // this instance, and the setter side effects run in the order written here.
        this.ID = model.ID;
        this.Code = model.Code;
        // Runs the VACDate setter. When the source date is non-null and this instance already has
        // an SjsjEvent handler, that handler runs and SetData recomputes the strings against this
        // instance's own CollectionDate. CopyFrom leaves CollectionDate, the derived strings and
        // both hooks untouched.
        this.VACDate = model.VACDate;
        this.HospitalID = model.HospitalID;
        this.DayMinus2Flag = model.DayMinus2Flag;
        this.DayMinus1Flag = model.DayMinus1Flag;
        this.VaccinationFlag = model.VaccinationFlag;
        this.DayPlus1Flag = model.DayPlus1Flag;
        this.DayPlus2Flag = model.DayPlus2Flag;
        this.DayPlus3Flag = model.DayPlus3Flag;
        this.DayPlus4Flag = model.DayPlus4Flag;
        this.DayPlus5Flag = model.DayPlus5Flag;
        this.DayPlus6Flag = model.DayPlus6Flag;
        this.DayPlus7Flag = model.DayPlus7Flag;
        this.DayPlus8Flag = model.DayPlus8Flag;
        // Takes the source total as stored instead of recounting with SetHj, so flags and total
        // agree here only as far as they agreed on the source. The setter still invokes this
        // instance's VACLXEvent if one is set.
        this.FlagTotal = model.FlagTotal;
        this.ZbCode = model.ZbCode;
        this.MDSTATE = model.MDSTATE; 
         
    }
    #region 属性   

    /// <summary>
    /// ID
	/// 自增主键 自增主键
    /// </summary>
    private int iD;


    /// <summary>
    /// 住院号
	/// 人工气道开放时患者的住院号
    /// </summary>
    private string code;


    /// <summary>
    /// 人工气道开放日期
	/// 人工气道开放日期
    /// </summary>
    private Nullable<System.DateTime> vACDate;


    /// <summary>
    /// 医院ID
	/// 填报机构组织机构代码
    /// </summary>
    private string hospitalID;


    /// <summary>
    /// _Q2IsXsY
	/// 气道应用之前48小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool q2IsXsy;
    /// <summary>
    /// _Q1IsXsY
	/// 气道应用之前24小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    private bool q1IsXsy;
    /// <summary>
    /// _IsXsY
	/// 气道应用之时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool isXsy;
    /// <summary>
    /// _H1IsXsY
	/// 气道应用之后24小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h1IsXsy;
    /// <summary>
    /// _H2IsXsY
	/// 气道应用之后48小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h2IsXsy;
    /// <summary>
    /// _H3IsXsY
	/// 气道应用之后72小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h3IsXsy;
    /// <summary>
    /// _H4IsXsY
	/// 气道应用之后96小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h4IsXsy;
    /// <summary>
    /// _H5IsXsY
	/// 气道应用之后120小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h5IsXsy;
    /// <summary>
    /// _H6IsXsY
	/// 气道应用之后144小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h6IsXsy;
    /// <summary>
    /// _H7IsXsY
	/// 气道应用之后168小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h7IsXsy;
    /// <summary>
    /// _H8IsXsY
	/// 气道应用之后192小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    private bool h8IsXsy;
    /// <summary>
    /// 累计
	/// 累计阳性数
    /// </summary>
    private Nullable<int> hJ;
    /// <summary>
    /// 日期4
	/// 日期4
    /// </summary>
    private string _q4rq;
    /// <summary>
    /// 日期3
	/// 日期3
    /// </summary>
    private string _q3rq;
    /// <summary>
    /// 日期2
	/// 日期2
    /// </summary>
    private string _q2rq;
    /// <summary>
    /// 日期1
	/// 日期1
    /// </summary>
    private string _q1rq;
    /// <summary>
    /// 日期0
	/// 日期0
    /// </summary>
    private string _vacrq;
    /// <summary>
    /// 日期+1
	/// 日期+1
    /// </summary>
    private string _h1rq;
    /// <summary>
    /// 日期+2
	/// 日期+2
    /// </summary>
    private string _h2rq;
    /// <summary>
    /// 日期+3
	/// 日期+3
    /// </summary>
    private string _h3rq;
    /// <summary>
    /// 日期+4
	/// 日期+4
    /// </summary>
    private string _h4rq;
    /// <summary>
    /// 日期+5
	/// 日期+5
    /// </summary>
    private string _h5rq;
    /// <summary>
    /// 日期+6
	/// 日期+6
    /// </summary>
    private string _h6rq;
    /// <summary>
    /// 日期+7
	/// 日期+7
    /// </summary>
    private string _h7rq;
    /// <summary>
    /// 日期+8
	/// 日期+8
    /// </summary>
    private string _h8rq;
    /// <summary>
    /// 日期-4天数
	/// 日期-4天数
    /// </summary>
    private string _q4ts;
    /// <summary>
    /// 日期-3天数
	/// 日期-3天数
    /// </summary>
    private string _q3ts;
    /// <summary>
    /// 日期-2天数
	/// 日期-2天数
    /// </summary>
    private string _q2ts;
    /// <summary>
    /// 日期-1天数
	/// 日期-1天数
    /// </summary>
    private string _q1ts;
    /// <summary>
    /// 日期0天数
	/// 日期0天数
    /// </summary>
    private string _vacts;
    /// <summary>
    /// 日期+1天数
	/// 日期+1天数
    /// </summary>
    private string _h1ts;
    /// <summary>
    /// 日期+2天数
	/// 日期+2天数
    /// </summary>
    private string _h2ts;
    /// <summary>
    /// 日期+3天数
	/// 日期+3天数
    /// </summary>
    private string _h3ts;
    /// <summary>
    /// 日期+4天数
	/// 日期+4天数
    /// </summary>
    private string _h4ts;
    /// <summary>
    /// 日期+5天数
	/// 日期+5天数
    /// </summary>
    private string _h5ts;
    /// <summary>
    /// 日期+6天数
	/// 日期+6天数
    /// </summary>
    private string _h6ts;
    /// <summary>
    /// 日期+7天数
	/// 日期+7天数
    /// </summary>
    private string _h7ts;
    /// <summary>
    /// 日期+8天数
	/// 日期+8天数
    /// </summary>
    private string _h8ts;
    /// <summary>
    /// _SJSJ
	/// 住院时间
    /// </summary>
    private DateTime _sjsj;

     /// <summary>
    /// ID
	/// 自增主键 自增主键
    /// </summary>
    [DataMemberAttribute()]
    public int ID
    {
        // Like every setter in this class, it stores the value first and then calls
        // OnPropertyChanged with the property name. It does not compare with the old value, so
        // assigning an equal value also notifies.
        set
        {
            this.iD = value;
            OnPropertyChanged("ID");
        }
        get
        {
            return this.iD;
        }
    }

    /// <summary>
    /// 住院号
	/// 人工气道开放时患者的住院号
    /// </summary>
    [DataMemberAttribute()]
    public string Code
    {
        set
        {
            this.code = value;
            OnPropertyChanged("Code");
        }
        get
        {
            return this.code;
        }
    }

    /// <summary>
    /// 人工气道开放日期
	/// 人工气道开放日期
    /// </summary>
    [DataMemberAttribute()]
    public Nullable<System.DateTime> VACDate
    {
        set
        {
            this.vACDate = value;
            OnPropertyChanged("VACDate");
            // The handler check is part of the same condition. With no SjsjEvent attached, a new
            // VACDate leaves the strings from the previous SetData run in place until
            // CollectionDate is next set, and assigning null clears none of them.
            if (this.vACDate != null &&
                SjsjEvent != null)
            {
                // The handler runs before SetData, so anything it assigns on the model, such as
                // CollectionDate, is already in place when the day numbers are computed. Assigning
                // CollectionDate inside the handler also triggers a SetData run of its own.
                SjsjEvent (this);
                SetData ();
            }
        }
        get
        {
            return this.vACDate;
        }
    }

    /// <summary>
    /// 医院ID
	/// 填报机构组织机构代码
    /// </summary>
    [DataMemberAttribute()]
    public string HospitalID
    {
        set
        {
            this.hospitalID = value;
            OnPropertyChanged("HospitalID");
        }
        get
        {
            return this.hospitalID;
        }
    }

    /// <summary>
    /// _Q2IsXsY
	/// 气道应用之前48小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayMinus2Flag
    {
        // Changing any of the eleven flags leaves FlagTotal as it is; the owner must call SetHj to
        // recount.
        set
        {
            this.q2IsXsy = value;
            OnPropertyChanged("DayMinus2Flag");
        }
        get
        {
            return this.q2IsXsy;
        }
    }

    /// <summary>
    /// _Q1IsXsY
	/// 气道应用之前24小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayMinus1Flag
    {
        set
        {
            // SetHj reads this flag and DayMinus2Flag through their backing fields and the other
            // nine through their properties, which return the same values.
            this.q1IsXsy = value;
            OnPropertyChanged("DayMinus1Flag");
        }
        get
        {
            return this.q1IsXsy;
        }
    }

    /// <summary>
    /// _IsXsY
	/// 气道应用之时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool VaccinationFlag
    {
        set
        {
            this.isXsy = value;
            OnPropertyChanged("VaccinationFlag");
        }
        get
        {
            return this.isXsy;
        }
    }

    /// <summary>
    /// _H1IsXsY
	/// 气道应用之后24小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus1Flag
    {
        set
        {
            this.h1IsXsy = value;
            OnPropertyChanged("DayPlus1Flag");
        }
        get
        {
            return this.h1IsXsy;
        }
    }

    /// <summary>
    /// _H2IsXsY
	/// 气道应用之后48小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus2Flag
    {
        set
        {
            this.h2IsXsy = value;
            OnPropertyChanged("DayPlus2Flag");
        }
        get
        {
            return this.h2IsXsy;
        }
    }

    /// <summary>
    /// _H3IsXsY
	/// 气道应用之后72小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus3Flag
    {
        set
        {
            this.h3IsXsy = value;
            OnPropertyChanged("DayPlus3Flag");
        }
        get
        {
            return this.h3IsXsy;
        }
    }

    /// <summary>
    /// _H4IsXsY
	/// 气道应用之后96小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus4Flag
    {
        set
        {
            this.h4IsXsy = value;
            OnPropertyChanged("DayPlus4Flag");
        }
        get
        {
            return this.h4IsXsy;
        }
    }

    /// <summary>
    /// _H5IsXsY
	/// 气道应用之后120小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus5Flag
    {
        set
        {
            this.h5IsXsy = value;
            OnPropertyChanged("DayPlus5Flag");
        }
        get
        {
            return this.h5IsXsy;
        }
    }

    /// <summary>
    /// _H6IsXsY
	/// 气道应用之后144小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus6Flag
    {
        set
        {
            this.h6IsXsy = value;
            OnPropertyChanged("DayPlus6Flag");
        }
        get
        {
            return this.h6IsXsy;
        }
    }

    /// <summary>
    /// _H7IsXsY
	/// 气道应用之后168小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus7Flag
    {
        set
        {
            this.h7IsXsy = value;
            OnPropertyChanged("DayPlus7Flag");
        }
        get
        {
            return this.h7IsXsy;
        }
    }

    /// <summary>
    /// _H8IsXsY
	/// 气道应用之后192小时是否存在下列指征:①发热＞38℃,或寒颤、寒战;②WBC＜4×109＜L或＞10×109＜L;③血培养阳性者,如为继发感染,应尽量明确感染的病原学依据和部位。
    /// </summary>
    [DataMemberAttribute()]
    public bool DayPlus8Flag
    {
        set
        {
            // This is the last flag SetHj counts. DayMinus4 and DayMinus3 have date strings and
            // day numbers in this class but no flag.
            this.h8IsXsy = value;
            OnPropertyChanged("DayPlus8Flag");
        }
        get
        {
            return this.h8IsXsy;
        }
    }

    /// <summary>
    /// 累计
	/// 累计阳性数
    /// </summary>
    [DataMemberAttribute()]
    public Nullable<int> FlagTotal
    {
        set
        {
            this.hJ = value;
            OnPropertyChanged("FlagTotal");
            // Invoked on every assignment, including null and an unchanged total, and only after
            // the new value is stored. The handler therefore reads the updated FlagTotal from the
            // model it receives.
            if (VACLXEvent != null)
            {
                VACLXEvent (this);
            }
        }
        get
        {
            return this.hJ;
        }
    }

     /// <summary>
    /// 指标编码
	/// 指标编码
    /// </summary>
    [DataMemberAttribute()]
    public string ZbCode { get; set; }

    /// <summary>
    /// 设置合计
    /// </summary>
    public void SetHj ()
    {
        // Convert.ToInt32 maps true to 1 and false to 0, so the total ranges from 0 to 11 and is
        // never null after this call. Example: DayMinus1Flag, VaccinationFlag and DayPlus3Flag
        // true with the rest false gives 3. Storing it through FlagTotal notifies and invokes
        // VACLXEvent.
        FlagTotal = Convert.ToInt32 (this.q2IsXsy)
             + Convert.ToInt32 (this.q1IsXsy)
             + Convert.ToInt32 (this.VaccinationFlag)
             + Convert.ToInt32 (this.DayPlus1Flag)
             + Convert.ToInt32 (this.DayPlus2Flag)
             + Convert.ToInt32 (this.DayPlus3Flag)
             + Convert.ToInt32 (this.DayPlus4Flag)
             + Convert.ToInt32 (this.DayPlus5Flag)
             + Convert.ToInt32 (this.DayPlus6Flag)
             + Convert.ToInt32 (this.DayPlus7Flag)
             + Convert.ToInt32 (this.DayPlus8Flag);
    }
    /// <summary>
    /// These are delegate-typed properties rather than events, so assigning one replaces any
    /// previous handler. Being non-members of the contract, they are absent on a deserialized copy.
    /// </summary>
    public delegate void VACLXDelegate (VacKjywZbDto model);
    public VACLXDelegate VACLXEvent { get; set; }
    /// <summary>
    /// SjsjEvent receives this model when a non-null VACDate is assigned. Having a handler attached
    /// is also what lets that assignment trigger SetData.
    /// </summary>
    public delegate void SjsjDelegate (VacKjywZbDto model);
    public SjsjDelegate SjsjEvent { get; set; }

    /// <summary>
    /// 设置数据
    /// </summary>
    private void SetData ()
    {
        // Does nothing while VACDate is null, so assigning CollectionDate before VACDate causes no
        // error. Each run rebuilds every string from scratch.
        if (VACDate != null)
        {
            // Each string is VACDate shifted by whole days and formatted MM-dd, so the year and
            // time of day are dropped. Offsets run from -4 to +8, with VACDate itself at offset 0.
            DayMinus4Date = VACDate.Value.AddDays (-4).ToString ("MM-dd");
            DayMinus3Date = VACDate.Value.AddDays (-3).ToString ("MM-dd");
            DayMinus2Date = VACDate.Value.AddDays (-2).ToString ("MM-dd");
            DayMinus1Date = VACDate.Value.AddDays (-1).ToString ("MM-dd");
            VaccinationDate = VACDate.Value.ToString ("MM-dd");
            DayPlus1Date = VACDate.Value.AddDays (1).ToString ("MM-dd");
            DayPlus2Date = VACDate.Value.AddDays (2).ToString ("MM-dd");
            DayPlus3Date = VACDate.Value.AddDays (3).ToString ("MM-dd");
            DayPlus4Date = VACDate.Value.AddDays (4).ToString ("MM-dd");
            DayPlus5Date = VACDate.Value.AddDays (5).ToString ("MM-dd");
            DayPlus6Date = VACDate.Value.AddDays (6).ToString ("MM-dd");
            DayPlus7Date = VACDate.Value.AddDays (7).ToString ("MM-dd");
            DayPlus8Date = VACDate.Value.AddDays (8).ToString ("MM-dd");
            // Day number = whole days from CollectionDate to the shifted date, plus one, so
            // CollectionDate itself is day 1. Example: VACDate two days after CollectionDate at
            // the same clock time gives vacts "3", DayMinus2Number "1", DayMinus3Number "0" and
            // DayMinus4Number "-1". TimeSpan.Days truncates toward zero, so a gap of 12 hours into
            // the next calendar day still gives 0 + 1 = "1".
            DayMinus4Number = ((VACDate.Value.AddDays (-4) - CollectionDate).Days + 1).ToString ();
            DayMinus3Number = ((VACDate.Value.AddDays (-3) - CollectionDate).Days + 1).ToString ();
            DayMinus2Number = ((VACDate.Value.AddDays (-2) - CollectionDate).Days + 1).ToString ();
            DayMinus1Number = ((VACDate.Value.AddDays (-1) - CollectionDate).Days + 1).ToString ();
            // Offset 0 is stored in vacts, the only day number whose name breaks the
            // DayMinus/DayPlus pattern.
            vacts = ((VACDate.Value - CollectionDate).Days + 1).ToString ();
            DayPlus1Number = ((VACDate.Value.AddDays (1) - CollectionDate).Days + 1).ToString ();
            DayPlus2Number = ((VACDate.Value.AddDays (2) - CollectionDate).Days + 1).ToString ();
            DayPlus3Number = ((VACDate.Value.AddDays (3) - CollectionDate).Days + 1).ToString ();
            DayPlus4Number = ((VACDate.Value.AddDays (4) - CollectionDate).Days + 1).ToString ();
            DayPlus5Number = ((VACDate.Value.AddDays (5) - CollectionDate).Days + 1).ToString ();
            DayPlus6Number = ((VACDate.Value.AddDays (6) - CollectionDate).Days + 1).ToString ();
            DayPlus7Number = ((VACDate.Value.AddDays (7) - CollectionDate).Days + 1).ToString ();
            DayPlus8Number = ((VACDate.Value.AddDays (8) - CollectionDate).Days + 1).ToString ();
        }
    }

    /// <summary>
    /// 日期4
	/// 日期4
    /// </summary>
    public string DayMinus4Date
    {
        // Written only by SetData. This is display text that nothing in this class parses back,
        // and it is not sent over the contract.
        set
        {
            this._q4rq = value;
            OnPropertyChanged("DayMinus4Date");
        }
        get
        {
            return this._q4rq;
        }
    }

    /// <summary>
    /// 日期3
	/// 日期3
    /// </summary>
    public string DayMinus3Date
    {
        set
        {
            this._q3rq = value;
            OnPropertyChanged("DayMinus3Date");
        }
        get
        {
            return this._q3rq;
        }
    }

    /// <summary>
    /// 日期2
	/// 日期2
    /// </summary>
    public string DayMinus2Date
    {
        set
        {
            this._q2rq = value;
            OnPropertyChanged("DayMinus2Date");
        }
        get
        {
            return this._q2rq;
        }
    }

    /// <summary>
    /// 日期1
	/// 日期1
    /// </summary>
    public string DayMinus1Date
    {
        set
        {
            this._q1rq = value;
            OnPropertyChanged("DayMinus1Date");
        }
        get
        {
            return this._q1rq;
        }
    }

    /// <summary>
    /// 日期0
	/// 日期0
    /// </summary>
    public string VaccinationDate
    {
        // Offset 0: VACDate itself in MM-dd form, with no time part.
        set
        {
            this._vacrq = value;
            OnPropertyChanged("VaccinationDate");
        }
        get
        {
            return this._vacrq;
        }
    }

    /// <summary>
    /// 日期+1
	/// 日期+1
    /// </summary>
    public string DayPlus1Date
    {
        set
        {
            this._h1rq = value;
            OnPropertyChanged("DayPlus1Date");
        }
        get
        {
            return this._h1rq;
        }
    }

    /// <summary>
    /// 日期+2
	/// 日期+2
    /// </summary>
    public string DayPlus2Date
    {
        set
        {
            this._h2rq = value;
            OnPropertyChanged("DayPlus2Date");
        }
        get
        {
            return this._h2rq;
        }
    }

    /// <summary>
    /// 日期+3
	/// 日期+3
    /// </summary>
    public string DayPlus3Date
    {
        set
        {
            this._h3rq = value;
            OnPropertyChanged("DayPlus3Date");
        }
        get
        {
            return this._h3rq;
        }
    }

    /// <summary>
    /// 日期+4
	/// 日期+4
    /// </summary>
    public string DayPlus4Date
    {
        set
        {
            this._h4rq = value;
            OnPropertyChanged("DayPlus4Date");
        }
        get
        {
            return this._h4rq;
        }
    }

    /// <summary>
    /// 日期+5
	/// 日期+5
    /// </summary>
    public string DayPlus5Date
    {
        set
        {
            this._h5rq = value;
            OnPropertyChanged("DayPlus5Date");
        }
        get
        {
            return this._h5rq;
        }
    }

    /// <summary>
    /// 日期+6
	/// 日期+6
    /// </summary>
    public string DayPlus6Date
    {
        set
        {
            this._h6rq = value;
            OnPropertyChanged("DayPlus6Date");
        }
        get
        {
            return this._h6rq;
        }
    }

    /// <summary>
    /// 日期+7
	/// 日期+7
    /// </summary>
    public string DayPlus7Date
    {
        set
        {
            this._h7rq = value;
            OnPropertyChanged("DayPlus7Date");
        }
        get
        {
            return this._h7rq;
        }
    }

    /// <summary>
    /// 日期+8
	/// 日期+8
    /// </summary>
    public string DayPlus8Date
    {
        // MM-dd has no year, so a window that crosses the new year reads 12-31 and then 01-01,
        // with no year to order them by.
        set
        {
            this._h8rq = value;
            OnPropertyChanged("DayPlus8Date");
        }
        get
        {
            return this._h8rq;
        }
    }

    /// <summary>
    /// 日期-4天数
	/// 日期-4天数
    /// </summary>
    public string DayMinus4Number
    {
        // Kept as text. A value of "0" or below means the day falls before CollectionDate, as in
        // the SetData example. While CollectionDate is unset, its base is DateTime.MinValue, so
        // the numbers count from year 1.
        set
        {
            this._q4ts = value;
            OnPropertyChanged("DayMinus4Number");
        }
        get
        {
            return this._q4ts;
        }
    }

    /// <summary>
    /// 日期-3天数
	/// 日期-3天数
    /// </summary>
    public string DayMinus3Number
    {
        set
        {
            this._q3ts = value;
            OnPropertyChanged("DayMinus3Number");
        }
        get
        {
            return this._q3ts;
        }
    }

    /// <summary>
    /// 日期-2天数
	/// 日期-2天数
    /// </summary>
    public string DayMinus2Number
    {
        set
        {
            this._q2ts = value;
            OnPropertyChanged("DayMinus2Number");
        }
        get
        {
            return this._q2ts;
        }
    }

    /// <summary>
    /// 日期-1天数
	/// 日期-1天数
    /// </summary>
    public string DayMinus1Number
    {
        set
        {
            this._q1ts = value;
            OnPropertyChanged("DayMinus1Number");
        }
        get
        {
            return this._q1ts;
        }
    }

    /// <summary>
    /// 日期0天数
	/// 日期0天数
    /// </summary>
    public string vacts
    {
        // Its notification name is the lowercase "vacts", so a binding must use that exact name
        // rather than a DayMinus/DayPlus-style one.
        set
        {
            this._vacts = value;
            OnPropertyChanged("vacts");
        }
        get
        {
            return this._vacts;
        }
    }

    /// <summary>
    /// 日期+1天数
	/// 日期+1天数
    /// </summary>
    public string DayPlus1Number
    {
        set
        {
            this._h1ts = value;
            OnPropertyChanged("DayPlus1Number");
        }
        get
        {
            return this._h1ts;
        }
    }

    /// <summary>
    /// 日期+2天数
	/// 日期+2天数
    /// </summary>
    public string DayPlus2Number
    {
        set
        {
            this._h2ts = value;
            OnPropertyChanged("DayPlus2Number");
        }
        get
        {
            return this._h2ts;
        }
    }

    /// <summary>
    /// 日期+3天数
	/// 日期+3天数
    /// </summary>
    public string DayPlus3Number
    {
        set
        {
            this._h3ts = value;
            OnPropertyChanged("DayPlus3Number");
        }
        get
        {
            return this._h3ts;
        }
    }

    /// <summary>
    /// 日期+4天数
	/// 日期+4天数
    /// </summary>
    public string DayPlus4Number
    {
        set
        {
            this._h4ts = value;
            OnPropertyChanged("DayPlus4Number");
        }
        get
        {
            return this._h4ts;
        }
    }

    /// <summary>
    /// 日期+5天数
	/// 日期+5天数
    /// </summary>
    public string DayPlus5Number
    {
        set
        {
            this._h5ts = value;
            OnPropertyChanged("DayPlus5Number");
        }
        get
        {
            return this._h5ts;
        }
    }

    /// <summary>
    /// 日期+6天数
	/// 日期+6天数
    /// </summary>
    public string DayPlus6Number
    {
        set
        {
            this._h6ts = value;
            OnPropertyChanged("DayPlus6Number");
        }
        get
        {
            return this._h6ts;
        }
    }

    /// <summary>
    /// 日期+7天数
	/// 日期+7天数
    /// </summary>
    public string DayPlus7Number
    {
        set
        {
            this._h7ts = value;
            OnPropertyChanged("DayPlus7Number");
        }
        get
        {
            return this._h7ts;
        }
    }

    /// <summary>
    /// 日期+8天数
	/// 日期+8天数
    /// </summary>
    public string DayPlus8Number
    {
        // Last day number. Offsets +1 to +8 line up by name with DayPlus1Flag to DayPlus8Flag.
        set
        {
            this._h8ts = value;
            OnPropertyChanged("DayPlus8Number");
        }
        get
        {
            return this._h8ts;
        }
    }

    /// <summary>
    /// _SJSJ
	/// 住院时间
    /// </summary>
    public DateTime CollectionDate
    {
        // Not a data member, so on a deserialized copy it reads DateTime.MinValue until set. The
        // value is stored before SetData reads it.
        set {
            this._sjsj = value;
            OnPropertyChanged ("CollectionDate");
            // Recomputes every date string and day number on each assignment, provided VACDate is
            // non-null.
            SetData ();
        }
        get {
            return this._sjsj;
        }
    }
    #endregion
}

}
