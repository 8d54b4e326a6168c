using SysPub;
using System;
using VACDTO.DTO;

namespace UCVACClient.ViewModel
{
    /// <summary>
    /// VACKjywmxData
    /// </summary>
    public class VVACKjywmxData : NotifyPropertyChangedBase
    {

        public VVACKjywmxData()
        {

        }
        /// <summary>
        /// DTO转VM
        /// </summary>
        internal void DTOToViewModel(DVACJCKjywmx model)
        {
            ID = model.ID;
            HospitalID = model.HospitalID;
            // VACDate is set before the flags below, because each flag setter runs SetIsNew,
            // which reads it.
            VACDate = model.VACDate;
            Code = model.Code;
            KjywName = model.KjywName;
            // This loaded value does not last: every flag assignment below recomputes IsNew, and
            // the result of the last SetIsNew call stands.
            IsNew = WelvaraConvert.CBool(model.IsNew);
            Q4IsSy = WelvaraConvert.CBool(model.Q4IsSy);
            Q3IsSy = WelvaraConvert.CBool(model.Q3IsSy);
            Q2IsSy = WelvaraConvert.CBool(model.Q2IsSy);
            Q1IsSy = WelvaraConvert.CBool(model.Q1IsSy);
            VACIsSy = WelvaraConvert.CBool(model.VACIsSy);
            H1IsSy = WelvaraConvert.CBool(model.H1IsSy);
            H2IsSy = WelvaraConvert.CBool(model.H2IsSy);
            H3IsSy = WelvaraConvert.CBool(model.H3IsSy);
            H4IsSy = WelvaraConvert.CBool(model.H4IsSy);
            H5IsSy = WelvaraConvert.CBool(model.H5IsSy);
            H6IsSy = WelvaraConvert.CBool(model.H6IsSy);
            H7IsSy = WelvaraConvert.CBool(model.H7IsSy);
            H8IsSy = WelvaraConvert.CBool(model.H8IsSy);
            ZbCode = model.ZbCode;
            // Set after all setters, marking the item as loaded so isSave returns false.
            MDSTATE = SysPub.Enums.ModelState.NONE;
        }
        /// <summary>
        /// VM转DTO
        /// </summary>
        internal DVACJCKjywmx ViewModelToDTO()
        {
            var _model = new DVACJCKjywmx()
            {
                ID = ID,
                HospitalID = HospitalID,
                VACDate = VACDate,
                Code = Code,
                KjywName = KjywName,
                IsNew = IsNew,
                Q4IsSy = Q4IsSy,
                Q3IsSy = Q3IsSy,
                Q2IsSy = Q2IsSy,
                Q1IsSy = Q1IsSy,
                VACIsSy = VACIsSy,
                H1IsSy = H1IsSy,
                H2IsSy = H2IsSy,
                H3IsSy = H3IsSy,
                H4IsSy = H4IsSy,
                H5IsSy = H5IsSy,
                H6IsSy = H6IsSy,
                H7IsSy = H7IsSy,
                H8IsSy = H8IsSy,
                ZbCode = ZbCode,
                MDSTATE = MDSTATE
            };
            return _model;
        }
        /// <summary>
        /// 是否保存
        /// </summary>
        public bool isSave
        {
            get
            {
                // True for any state but NONE, such as ADD or DEL.
                if (MDSTATE != SysPub.Enums.ModelState.NONE)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// 主键
        /// </summary>		
        private int iD;
        public int ID
        {
            get { return iD; }
            set
            {
                iD = value;
                OnPropertyChanged("ID");
            }
        }
        /// <summary>
        /// 医院ID
        /// </summary>		
        private string hospitalID;
        public string HospitalID
        {
            get { return hospitalID; }
            set
            {
                hospitalID = value;
                OnPropertyChanged("HospitalID");
            }
        }
        /// <summary>
        /// VAC日期
        /// </summary>		
        private DateTime? vACDate;
        public DateTime? VACDate
        {
            get { return vACDate; }
            set
            {
                vACDate = value;
                OnPropertyChanged("VACDate");
            }
        }
        /// <summary>
        /// 指标编码
        /// </summary>		
        private string code;
        public string Code
        {
            get { return code; }
            set
            {
                code = value;
                OnPropertyChanged("Code");
            }
        }
        /// <summary>
        /// 指标名称
        /// </summary>		
        private string kjywName;
        public string KjywName
        {
            get { return kjywName; }
            set
            {
                kjywName = value;
                OnPropertyChanged("KjywName");
            }
        }
        /// <summary>
        /// 是新方案
        /// </summary>		
        private bool isNew;
        public bool IsNew
        {
            get { return isNew; }
            set
            {
                isNew = value;
                OnPropertyChanged("IsNew");
                // Listeners are told after every assignment, even when the value is unchanged, so
                // each SetIsNew call notifies them.
                if (KjywMxEvent != null)
                {
                    KjywMxEvent();
                }
            }
        }
        /// <summary>
        /// Q4是否适用
        /// </summary>		
        private bool q4IsSy;
        public bool Q4IsSy
        {
            get { return q4IsSy; }
            set
            {
                q4IsSy = value;
                OnPropertyChanged("Q4IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// Q3是否适用
        /// </summary>		
        private bool q3IsSy;
        public bool Q3IsSy
        {
            get { return q3IsSy; }
            set
            {
                q3IsSy = value;
                OnPropertyChanged("Q3IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// Q2是否适用
        /// </summary>		
        private bool q2IsSy;
        public bool Q2IsSy
        {
            get { return q2IsSy; }
            set
            {
                q2IsSy = value;
                OnPropertyChanged("Q2IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// Q1是否适用
        /// </summary>		
        private bool q1IsSy;
        public bool Q1IsSy
        {
            get { return q1IsSy; }
            set
            {
                q1IsSy = value;
                OnPropertyChanged("Q1IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// VAC适用
        /// </summary>		
        private bool vACIsSy;
        public bool VACIsSy
        {
            get { return vACIsSy; }
            set
            {
                vACIsSy = value;
                OnPropertyChanged("VACIsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H1适用
        /// </summary>		
        private bool h1IsSy;
        public bool H1IsSy
        {
            get { return h1IsSy; }
            set
            {
                h1IsSy = value;
                OnPropertyChanged("H1IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H2适用
        /// </summary>		
        private bool h2IsSy;
        public bool H2IsSy
        {
            get { return h2IsSy; }
            set
            {
                h2IsSy = value;
                OnPropertyChanged("H2IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H3适用
        /// </summary>		
        private bool h3IsSy;
        public bool H3IsSy
        {
            get { return h3IsSy; }
            set
            {
                h3IsSy = value;
                OnPropertyChanged("H3IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H4适用
        /// </summary>		
        private bool h4IsSy;
        public bool H4IsSy
        {
            get { return h4IsSy; }
            set
            {
                h4IsSy = value;
                OnPropertyChanged("H4IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H5适用
        /// </summary>		
        private bool h5IsSy;
        public bool H5IsSy
        {
            get { return h5IsSy; }
            set
            {
                h5IsSy = value;
                OnPropertyChanged("H5IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H6适用
        /// </summary>		
        private bool h6IsSy;
        public bool H6IsSy
        {
            get { return h6IsSy; }
            set
            {
                h6IsSy = value;
                OnPropertyChanged("H6IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H7适用
        /// </summary>		
        private bool h7IsSy;
        public bool H7IsSy
        {
            get { return h7IsSy; }
            set
            {
                h7IsSy = value;
                OnPropertyChanged("H7IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// H8适用
        /// </summary>		
        private bool h8IsSy;
        public bool H8IsSy
        {
            get { return h8IsSy; }
            set
            {
                h8IsSy = value;
                OnPropertyChanged("H8IsSy");
                SetIsNew();
            }
        }
        /// <summary>
        /// ZbCode
        /// </summary>		
        private string zbCode;
        public string ZbCode
        {
            get { return zbCode; }
            set
            {
                zbCode = value;
                OnPropertyChanged("ZbCode");
                // ZbCode also triggers a recomputation, although SetIsNew does not read it.
                SetIsNew();
            }
        }

        /// <summary>
        /// 设置是否新方案
        /// </summary>
        public void SetIsNew()
        {
            // today is one day after the start time, with time of day kept. IsNew is false if Q4
            // or Q3 is ticked, or if Q2 or Q1 is ticked with its day not after today. It is also
            // false if none of a later Q2 or Q1, VAC, H1 or H2 is ticked; otherwise it is true. H3
            // to H8 never affect it. Example: Sjsj 1 Mar 08:00 gives today 2 Mar 08:00. With
            // VACDate 5 Mar, Q1's day 4 Mar is later, so Q1 alone gives true. With VACDate 3 Mar,
            // Q1's day 2 Mar 00:00 is not later, so the result is false. Without a VACDate no day
            // is later, so a ticked Q2 or Q1 gives false.
            var today = Sjsj.AddDays(1);
            DateTime? t_1 = VACDate?.AddDays(-1);
            DateTime? t_2 = VACDate?.AddDays(-2);
            bool q2 = WelvaraConvert.CBool(Q2IsSy) && !(t_2 >today);
            bool q1 = WelvaraConvert.CBool(Q1IsSy) && !(t_1 > today);
            bool _q2 = WelvaraConvert.CBool(Q2IsSy) && t_2 > today;
            bool _q1 = WelvaraConvert.CBool(Q1IsSy) && t_1 > today;
            if ((WelvaraConvert.CBool(Q4IsSy) || WelvaraConvert.CBool(Q3IsSy))
            || q2 || q1 || (!_q2 && !_q1 && !VACIsSy && !H1IsSy && !H2IsSy))
            {
                IsNew = false;
            }
            else
            {
                IsNew = true;
            }
        }
        //上机时间
        private DateTime _sjsj;

        /// <summary>
        /// Setting Sjsj does not recompute IsNew; that waits for the next flag change. Until
        /// assigned, Sjsj is DateTime.MinValue.
        /// </summary>
        public DateTime Sjsj
        {
            get { return _sjsj; }
            set { _sjsj = value;
                OnPropertyChanged("Sjsj");
                    }
        }

        public delegate void KjywMxDelegate();
        /// <summary>
        /// Holds a single listener: assigning replaces any earlier one, and it stays null until
        /// assigned.
        /// </summary>
        public KjywMxDelegate KjywMxEvent { set; get; }
    }
}
