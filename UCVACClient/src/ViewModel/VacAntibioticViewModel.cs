/*
 * Keeps one header record of eleven day flags together with a list of detail rows for one
 * vaccination, and converts both to and from DTOs. Rows loaded through DTOToViewModel or added
 * through ADDKjywMx have their KjywMxEvent wired to SetKjywMxEvnet. Any change in such a row
 * rebuilds the header flags from the rows marked IsNew, recomputes HJ as the longest run of
 * flagged days, and then raises KjywEvent. The header also builds MM-dd labels and day counts
 * relative to Sjsj, from four days before VACDate to eight days after it, and refreshes them
 * whenever either date is set. isSave combines the header's MDSTATE with each row's own isSave
 * flag.
 */
using SysPub;
using System;
using VACDTO.DTO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace UCVACClient.ViewModel
{
    /// <summary>
    /// Owns the header and detail rows for one screen. The header flags are derived from the rows,
    /// so they are only current after SetXsy has run through a row event.
    /// </summary>
    public class VacAntibioticViewModel
    {
        /// <summary>
        /// True when the header is not NONE, or when any detail row reports isSave.
        /// </summary>
        public bool isSave
        {
            get
            {
                if (VACKjywZb.MDSTATE != SysPub.Enums.ModelState.NONE)
                {
                    return true;
                }
                // The rows are checked only when the header is still NONE. An empty list gives
                // false here.
                if (VACKjywMxList.ToList().Find(n => n.isSave == true) == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }
        /// <summary>
        /// Holds the flags, HJ and the date labels. SetXsy overwrites its flags from the rows, so
        /// editing them directly does not survive the next row event.
        /// </summary>
        public VVACKjywZbData VACKjywZb { get; set; }
        /// <summary>
        /// Rows added to this collection other than through DTOToViewModel or ADDKjywMx have no
        /// KjywMxEvent handler, so their changes do not update the header.
        /// </summary>
        public ObservableCollection<VVACKjywmxData> VACKjywMxList { get; set; }
        public VacAntibioticViewModel()
        {
            VACKjywZb = new VVACKjywZbData();
            VACKjywMxList = new ObservableCollection<VVACKjywmxData>();
        }
        /// <summary>
        /// Loads the header first, then replaces all rows with new row objects built from the DTO.
        /// The header flags are taken from the DTO as stored and are not recomputed from the rows
        /// here.
        /// </summary>
        public void DTOToViewModel(DVACKjyw model, DateTime? sjsj)
        {
            this.VACKjywZb.DTOToViewModel(model.VACKjywZb,sjsj);
            // The list is cleared before refilling, so calling this twice does not duplicate rows.
            this.VACKjywMxList.Clear();
            model.VACKjyyMxList.ForEach(n =>
            {
                VVACKjywmxData _tt = new VVACKjywmxData();
                _tt.DTOToViewModel(n);
                // Subscribing each row lets a change in that row recompute the header through
                // SetKjywMxEvnet.
                _tt.KjywMxEvent += new VVACKjywmxData.KjywMxDelegate(SetKjywMxEvnet);
                this.VACKjywMxList.Add(_tt);
            });
            

        }

        /// <summary>
        /// Builds a new DTO from the header and from every current row in list order. It adds to
        /// the DTO's VACKjyyMxList without creating it, so it relies on DVACKjyw supplying that
        /// list.
        /// </summary>
        public DVACKjyw ViewModelToDTO()
        {
            DVACKjyw _model = new DVACKjyw();
            _model.VACKjywZb = this.VACKjywZb.ViewModelToDTO();
            this.VACKjywMxList.ToList().ForEach(n =>
            {
                _model.VACKjyyMxList.Add(n.ViewModelToDTO());
            });
            return _model;
        }
        /// <summary>
        /// Appends exactly ten blank rows that carry the given dates, after any rows already
        /// present. It does not run SetXsy, so the header keeps its flags until a row raises its
        /// event.
        /// </summary>
        public void ADDKjywMx(DateTime sjsj, DateTime vacdate)
        {
            for (int i = 0; i < 10; i++)
            {
                VVACKjywmxData _d = new VVACKjywmxData();
                _d.Sjsj = sjsj;
                _d.VACDate = vacdate;

                _d.KjywMxEvent += new VVACKjywmxData.KjywMxDelegate(SetKjywMxEvnet);
                this.VACKjywMxList.Add(_d);
            }
        }
        /// <summary>
        /// Handler type for KjywEvent. It takes no arguments, so listeners must read the new header
        /// state themselves.
        /// </summary>
        public delegate void KjywDelegate();
        /// <summary>
        /// 选项有变化事件
        /// </summary>
        public KjywDelegate KjywEvent { get; set; }
        /// <summary>
        /// Handler for every row's KjywMxEvent. The header is recomputed before KjywEvent is
        /// raised, so listeners see the updated flags and HJ.
        /// </summary>
        public void SetKjywMxEvnet()
        {
            SetXsy();
            if (KjywEvent != null)
            {
                KjywEvent();
            }
        }
        /// <summary>
        /// Rebuilds the eleven header flags from the rows whose IsNew is true, then recomputes HJ.
        /// VACDate.Value is read without a check, so the header must have a VACDate before any row
        /// raises its event.
        /// </summary>
        private void SetXsy()
        {
            // The Q2 and Q1 columns count only when their day falls after Sjsj plus one day, and
            // the full date-times are compared. Example: Sjsj Jan 1 10:00 gives Jan 2 10:00.
            // VACDate Jan 3 10:00 makes Q1 Jan 2 10:00, which is not later, so Q1 is false.
            // VACDate Jan 5 makes Q2 Jan 3, which is later, so the rows' Q2IsSy values are used.
            DateTime _sjsjq2 = this.VACKjywZb.Sjsj.AddDays(1);
            DateTime _q1rq = this.VACKjywZb.VACDate.Value.AddDays(-1);
            DateTime _q2rq = this.VACKjywZb.VACDate.Value.AddDays(-2);
            // Grouping by IsNew after filtering on IsNew == true leaves at most one group. Max
            // over each column is true when any new row has that column true, so every header flag
            // becomes the OR of that column across the new rows.
            var _s = this.VACKjywMxList.ToList().FindAll(m => m.IsNew == true).GroupBy(e => new { e.IsNew }).Select(g => new DVACKjywZb
            {
                Q2IsXsy=g.Max(p=>_q2rq>_sjsjq2?p.Q2IsSy:false),
                Q1IsXsy = g.Max(p => _q1rq > _sjsjq2 ? p.Q1IsSy : false),
                IsXsy = g.Max(p => p.VACIsSy),
                H1IsXsy = g.Max(p => p.H1IsSy),
                H2IsXsy= g.Max(p => p.H2IsSy),
                H3IsXsy= g.Max(p => p.H3IsSy),
                H4IsXsy= g.Max(p => p.H4IsSy),
                H5IsXsy= g.Max(p => p.H5IsSy),
                H6IsXsy= g.Max(p => p.H6IsSy),
                H7IsXsy= g.Max(p => p.H7IsSy),
                H8IsXsy = g.Max(p => p.H8IsSy)
                
            });
            // _s is a deferred query, so Count and each ToList run the filter and grouping again
            // over the current rows.
            if (_s.Count() > 0)
            {
                this.VACKjywZb.Q2IsXsy = _s.ToList()[0].Q2IsXsy;
                this.VACKjywZb.Q1IsXsy = _s.ToList()[0].Q1IsXsy;
                this.VACKjywZb.IsXsy = _s.ToList()[0].IsXsy;
                this.VACKjywZb.H1IsXsy = _s.ToList()[0].H1IsXsy;
                this.VACKjywZb.H2IsXsy = _s.ToList()[0].H2IsXsy;
                this.VACKjywZb.H3IsXsy = _s.ToList()[0].H3IsXsy;
                this.VACKjywZb.H4IsXsy = _s.ToList()[0].H4IsXsy;
                this.VACKjywZb.H5IsXsy = _s.ToList()[0].H5IsXsy;
                this.VACKjywZb.H6IsXsy = _s.ToList()[0].H6IsXsy;
                this.VACKjywZb.H7IsXsy = _s.ToList()[0].H7IsXsy;
                this.VACKjywZb.H8IsXsy = _s.ToList()[0].H8IsXsy;

            }
            else
            {
                // With no new rows, all flags are cleared rather than left at their previous
                // values.
                this.VACKjywZb.Q2IsXsy = false;
                this.VACKjywZb.Q1IsXsy = false;
                this.VACKjywZb.IsXsy = false;
                this.VACKjywZb.H1IsXsy = false;
                this.VACKjywZb.H2IsXsy = false;
                this.VACKjywZb.H3IsXsy = false;
                this.VACKjywZb.H4IsXsy = false;
                this.VACKjywZb.H5IsXsy = false;
                this.VACKjywZb.H6IsXsy = false;
                this.VACKjywZb.H7IsXsy = false;
                this.VACKjywZb.H8IsXsy = false;

            }
            // HJ depends on the flags just set, so it must be computed after them.
            this.VACKjywZb.SetHj();
        }

    }
    /// <summary>
    /// Header record. Each setter raises OnPropertyChanged, and setting VACDate or Sjsj also
    /// rebuilds the date label and day-count strings.
    /// </summary>
    public class VVACKjywZbData : NotifyPropertyChangedBase
    {

        /// <summary>
        /// Backing fields for the stored header values. The label strings and Sjsj have their own
        /// fields further down and are not stored in the DTO.
        /// </summary>
        private int iD;
        private string code;
        private DateTime? vACDate;
        private string hospitalID;
        private bool? q2IsXsy;
        private bool? q1IsXsy;
        private bool? isXsy;
        private bool? h1IsXsy;
        private bool? h2IsXsy;
        private bool? h3IsXsy;
        private bool? h4IsXsy;
        private bool? h5IsXsy;
        private bool? h6IsXsy;
        private bool? h7IsXsy;
        private bool? h8IsXsy;
        private int? hJ;
        private string zbCode;

        public VVACKjywZbData()
        {
        }
        /// <summary>
        /// Copies every stored field from the DTO. VACDate is set before Sjsj, so the first SetData
        /// call may use an old Sjsj. Setting Sjsj afterwards runs SetData again with the loaded
        /// value.
        /// </summary>
        internal void DTOToViewModel(DVACKjywZb model, DateTime? sjsj)
        {
            this.ID = model.ID;
            this.Code = model.Code;
            this.VACDate = model.VACDate;
            this.HospitalID = model.HospitalID;
            this.Q2IsXsy = model.Q2IsXsy;
            this.Q1IsXsy = model.Q1IsXsy;
            this.IsXsy = model.IsXsy;
            this.H1IsXsy = model.H1IsXsy;
            this.H2IsXsy = model.H2IsXsy;
            this.H3IsXsy = model.H3IsXsy;
            this.H4IsXsy = model.H4IsXsy;
            this.H5IsXsy = model.H5IsXsy;
            this.H6IsXsy = model.H6IsXsy;
            this.H7IsXsy = model.H7IsXsy;
            this.H8IsXsy = model.H8IsXsy;
            this.HJ = model.HJ;
            this.ZbCode = model.ZbCode;
            // A null sjsj falls back to the current time, so the day counts are then measured from
            // the moment of loading.
            this.Sjsj = sjsj==null?DateTime.Now:sjsj.Value;

            // Set after all assignments so that loading a record leaves the header NONE, and
            // isSave does not report it as edited.
            this.MDSTATE = SysPub.Enums.ModelState.NONE;
        }
        /// <summary>
        /// Copies the stored fields and the current MDSTATE into a new DTO. Sjsj and the derived
        /// label strings are not included.
        /// </summary>
        internal DVACKjywZb ViewModelToDTO()
        {
            return new DVACKjywZb()
            {
                ID = this.ID,
                Code = this.Code,
                VACDate = this.VACDate,
                HospitalID = this.HospitalID,
                Q2IsXsy = this.Q2IsXsy,
                Q1IsXsy = this.Q1IsXsy,
                IsXsy = this.IsXsy,
                H1IsXsy = this.H1IsXsy,
                H2IsXsy = this.H2IsXsy,
                H3IsXsy = this.H3IsXsy,
                H4IsXsy = this.H4IsXsy,
                H5IsXsy = this.H5IsXsy,
                H6IsXsy = this.H6IsXsy,
                H7IsXsy = this.H7IsXsy,
                H8IsXsy = this.H8IsXsy,
                HJ = this.HJ,
                ZbCode = this.ZbCode,
                MDSTATE = this.MDSTATE

            };
        }
        /// <summary>
        /// Sets HJ to the longest run of flagged days from Q2 through H8, counting a single
        /// unflagged day between flagged days as part of the run. Each flag is converted with CBool
        /// before use.
        /// </summary>
        public void SetHj()
        {
            List<PxData> _isxkjywpxlist = new List<PxData>();
            List<bool> _kjpwlist = new List<bool>();
            // Entries are listed from H8 (Xh 11) back to Q2 (Xh 1). Each Xh is distinct, so the
            // Find inside the removal step always targets a single entry.
            _isxkjywpxlist.Add(new PxData { Xh = 11, IsXsy = H8IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 10, IsXsy = H7IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 9, IsXsy = H6IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 8, IsXsy = H5IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 7, IsXsy = H4IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 6, IsXsy = H3IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 5, IsXsy = H2IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 4, IsXsy = H1IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 3, IsXsy = IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 2, IsXsy = Q1IsXsy.CBool() });
            _isxkjywpxlist.Add(new PxData { Xh = 1, IsXsy = Q2IsXsy.CBool() });
            bool _crr = false;
            List<int> _dellist = new List<int>();
            // Collects the unflagged days at the H8 end up to the first flagged day, so trailing
            // empty days after the last flagged day are dropped. Unflagged days at the Q2 end are
            // kept.
            for (int i = 0; i < _isxkjywpxlist.Count; i++)
            {
                if (_crr == false && _isxkjywpxlist[i].IsXsy == false)
                {
                    _dellist.Add(_isxkjywpxlist[i].Xh);
                }
                else
                {
                    _crr = true;
                }
            }
            _dellist.ForEach(m =>
            {
                _isxkjywpxlist.Remove(_isxkjywpxlist.Find(n => n.Xh == m));
            });
            // Reverses back into day order from Q2 forward. After trimming, the last element is
            // always true, or the list is empty when no flag is set.
            for (int i = _isxkjywpxlist.Count - 1; i >= 0; i--)
            {
                _kjpwlist.Add(_isxkjywpxlist[i].IsXsy);
            }
            List<int> _kjhj = new List<int>();
            bool start = false;
            int index = 0;
            // A true adds one to the run. The first false after a nonzero run also adds one and
            // sets start. A second false in a row, or a false with no run, subtracts one, records
            // the run and resets it. The last element always records. Example: Q2..H3 =
            // F,F,T,T,F,T gives -1,-1,4, so HJ is 4. Example: T,F,F,T gives 1,1, so HJ is 1.
            for (int i = 0; i < _kjpwlist.Count; i++)
            {
                if (_kjpwlist[i] == true)
                {
                    index++;
                    start = false;
                }
                else
                {
                    if (start == false && index != 0)
                    {
                        index++;
                        start = true;
                    }
                    else
                    {
                        index--;
                        start = false;
                        _kjhj.Add(index);
                        index = 0;
                    }
                }

                if (i == _kjpwlist.Count - 1)
                {
                    _kjhj.Add(index);
                }
            }
            // Runs of -1 come from leading unflagged days and never exceed the final recorded run,
            // which is at least 1. An empty list gives 0.
            this.HJ = _kjhj.Count == 0 ? 0 : _kjhj.Max();
        }
        #region
        public int ID
        {
            get
            {
                return iD;
            }
            set
            {
                iD = value;
                OnPropertyChanged("ID");
            }
        }
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
                OnPropertyChanged("Code");
            }
        }
        /// <summary>
        /// Setting VACDate rebuilds all label and day-count strings. A null VACDate leaves the
        /// previous strings unchanged.
        /// </summary>
        public DateTime? VACDate
        {
            get
            {
                return vACDate;
            }
            set
            {
                vACDate = value;
                OnPropertyChanged("VACDate");
                SetData();
            }
        }
        /// <summary>
        /// The q4rq through h8rq strings and the q4ts through h8ts strings are filled only by
        /// SetData. Values assigned to them directly are overwritten the next time VACDate or Sjsj
        /// is set.
        /// </summary>
        private string _q4rq;

        public string q4rq
        {
            get { return _q4rq; }
            set { _q4rq = value; OnPropertyChanged("q4rq"); }
        }
        private string _q3rq;

        public string q3rq
        {
            get { return _q3rq; }
            set { _q3rq = value; OnPropertyChanged("q3rq"); }
        }
        private string _q2rq;

        public string q2rq
        {
            get { return _q2rq; }
            set { _q2rq = value; OnPropertyChanged("q2rq"); }
        }
        private string _q1rq;

        public string q1rq
        {
            get { return _q1rq; }
            set { _q1rq = value; OnPropertyChanged("q1rq"); }
        }
        private string _vacrq;

        public string vacrq
        {
            get { return _vacrq; }
            set { _vacrq = value; OnPropertyChanged("vacrq"); }
        }
        private string _h1rq;

        public string h1rq
        {
            get { return _h1rq; }
            set { _h1rq = value; OnPropertyChanged("h1rq"); }
        }
        private string _h2rq;

        public string h2rq
        {
            get { return _h2rq; }
            set { _h2rq = value; OnPropertyChanged("h2rq"); }
        }
        private string _h3rq;

        public string h3rq
        {
            get { return _h3rq; }
            set { _h3rq = value; OnPropertyChanged("h3rq"); }
        }
        private string _h4rq;

        public string h4rq
        {
            get { return _h4rq; }
            set { _h4rq = value; OnPropertyChanged("h4rq"); }
        }
        private string _h5rq;

        public string h5rq
        {
            get { return _h5rq; }
            set { _h5rq = value; OnPropertyChanged("h5rq"); }
        }
        private string _h6rq;

        public string h6rq
        {
            get { return _h6rq; }
            set { _h6rq = value; OnPropertyChanged("h6rq"); }
        }
        private string _h7rq;

        public string h7rq
        {
            get { return _h7rq; }
            set { _h7rq = value; OnPropertyChanged("h7rq"); }
        }
        private string _h8rq;

        public string h8rq
        {
            get { return _h8rq; }
            set { _h8rq = value; OnPropertyChanged("h8rq"); }
        }
        private string _q4ts;

        public string q4ts
        {
            get { return _q4ts; }
            set { _q4ts = value; OnPropertyChanged("q4ts"); }
        }
        private string _q3ts;

        public string q3ts
        {
            get { return _q3ts; }
            set { _q3ts = value; OnPropertyChanged("q3ts"); }
        }
        private string _q2ts;

        public string q2ts
        {
            get { return _q2ts; }
            set { _q2ts = value; OnPropertyChanged("q2ts"); }
        }
        private string _q1ts;

        public string q1ts
        {
            get { return _q1ts; }
            set { _q1ts = value; OnPropertyChanged("q1ts"); }
        }
        private string _vacts;

        public string vacts
        {
            get { return _vacts; }
            set { _vacts = value; OnPropertyChanged("vacts"); }
        }
        private string _h1ts;

        public string h1ts
        {
            get { return _h1ts; }
            set { _h1ts = value; OnPropertyChanged("h1ts"); }
        }
        private string _h2ts;

        public string h2ts
        {
            get { return _h2ts; }
            set { _h2ts = value; OnPropertyChanged("h2ts"); }
        }
        private string _h3ts;

        public string h3ts
        {
            get { return _h3ts; }
            set { _h3ts = value; OnPropertyChanged("h3ts"); }
        }
        private string _h4ts;

        public string h4ts
        {
            get { return _h4ts; }
            set { _h4ts = value; OnPropertyChanged("h4ts"); }
        }
        private string _h5ts;

        public string h5ts
        {
            get { return _h5ts; }
            set { _h5ts = value; OnPropertyChanged("h5ts"); }
        }
        private string _h6ts;

        public string h6ts
        {
            get { return _h6ts; }
            set { _h6ts = value; OnPropertyChanged("h6ts"); }
        }
        private string _h7ts;

        public string h7ts
        {
            get { return _h7ts; }
            set { _h7ts = value; OnPropertyChanged("h7ts"); }
        }
        private string _h8ts;

        public string h8ts
        {
            get { return _h8ts; }
            set { _h8ts = value; OnPropertyChanged("h8ts"); }
        }

        /// <summary>
        /// For each day from VACDate minus four to VACDate plus eight, writes an MM-dd label and a
        /// day count relative to Sjsj. Nothing is written while VACDate is null.
        /// </summary>
        private void SetData()
        {
            if (VACDate != null)
            {
                this.q4rq = VACDate.Value.AddDays(-4).ToString("MM-dd");
                this.q3rq = VACDate.Value.AddDays(-3).ToString("MM-dd");
                this.q2rq = VACDate.Value.AddDays(-2).ToString("MM-dd");
                this.q1rq = VACDate.Value.AddDays(-1).ToString("MM-dd");
                this.vacrq = VACDate.Value.ToString("MM-dd");
                this.h1rq = VACDate.Value.AddDays(1).ToString("MM-dd");
                this.h2rq = VACDate.Value.AddDays(2).ToString("MM-dd");
                this.h3rq = VACDate.Value.AddDays(3).ToString("MM-dd");
                this.h4rq = VACDate.Value.AddDays(4).ToString("MM-dd");
                this.h5rq = VACDate.Value.AddDays(5).ToString("MM-dd");
                this.h6rq = VACDate.Value.AddDays(6).ToString("MM-dd");
                this.h7rq = VACDate.Value.AddDays(7).ToString("MM-dd");
                this.h8rq = VACDate.Value.AddDays(8).ToString("MM-dd");

                // Each count is the whole days from Sjsj to that day plus one. Example: Sjsj Jan 1
                // 08:00 and VACDate Jan 3 08:00 give vacts 3 and q4ts -1. TimeSpan.Days truncates
                // toward zero, so VACDate Jan 3 07:00 gives 1 day 23 hours and vacts 2.
                this.q4ts = ((VACDate.Value.AddDays(-4) - Sjsj).Days + 1).ToString();
                this.q3ts = ((VACDate.Value.AddDays(-3) - Sjsj).Days + 1).ToString();
                this.q2ts = ((VACDate.Value.AddDays(-2) - Sjsj).Days + 1).ToString();
                this.q1ts = ((VACDate.Value.AddDays(-1) - Sjsj).Days + 1).ToString();
                this.vacts = ((VACDate.Value - Sjsj).Days + 1).ToString();
                this.h1ts = ((VACDate.Value.AddDays(1) - Sjsj).Days + 1).ToString();
                this.h2ts = ((VACDate.Value.AddDays(2) - Sjsj).Days + 1).ToString();
                this.h3ts = ((VACDate.Value.AddDays(3) - Sjsj).Days + 1).ToString();
                this.h4ts = ((VACDate.Value.AddDays(4) - Sjsj).Days + 1).ToString();
                this.h5ts = ((VACDate.Value.AddDays(5) - Sjsj).Days + 1).ToString();
                this.h6ts = ((VACDate.Value.AddDays(6) - Sjsj).Days + 1).ToString();
                this.h7ts = ((VACDate.Value.AddDays(7) - Sjsj).Days + 1).ToString();
                this.h8ts = ((VACDate.Value.AddDays(8) - Sjsj).Days + 1).ToString();

            }
        }

        private DateTime _sjsj;

        /// <summary>
        /// Base time for the day counts and the Q2/Q1 cutoff used in SetXsy. Setting it rebuilds
        /// the strings through SetData.
        /// </summary>
        public DateTime Sjsj
        {
            get { return _sjsj; }
            set { _sjsj = value; OnPropertyChanged("Sjsj"); SetData(); }
        }
        public string HospitalID
        {
            get
            {
                return hospitalID;
            }
            set
            {
                hospitalID = value;
                OnPropertyChanged("HospitalID");
            }
        }
        /// <summary>
        /// Setting any of these flags does not recompute HJ. SetHj must be called, as SetXsy does,
        /// for HJ to match.
        /// </summary>
        public bool? Q2IsXsy
        {
            get
            {
                return q2IsXsy;
            }
            set
            {
                q2IsXsy = value;
                OnPropertyChanged("Q2IsXsy");
            }
        }
        public bool? Q1IsXsy
        {
            get
            {
                return q1IsXsy;
            }
            set
            {
                q1IsXsy = value;
                OnPropertyChanged("Q1IsXsy");
            }
        }
        public bool? IsXsy
        {
            get
            {
                return isXsy;
            }
            set
            {
                isXsy = value;
                OnPropertyChanged("IsXsy");
            }
        }
        public bool? H1IsXsy
        {
            get
            {
                return h1IsXsy;
            }
            set
            {
                h1IsXsy = value;
                OnPropertyChanged("H1IsXsy");
            }
        }
        public bool? H2IsXsy
        {
            get
            {
                return h2IsXsy;
            }
            set
            {
                h2IsXsy = value;
                OnPropertyChanged("H2IsXsy");
            }
        }
        public bool? H3IsXsy
        {
            get
            {
                return h3IsXsy;
            }
            set
            {
                h3IsXsy = value;
                OnPropertyChanged("H3IsXsy");
            }
        }
        public bool? H4IsXsy
        {
            get
            {
                return h4IsXsy;
            }
            set
            {
                h4IsXsy = value;
                OnPropertyChanged("H4IsXsy");
            }
        }
        public bool? H5IsXsy
        {
            get
            {
                return h5IsXsy;
            }
            set
            {
                h5IsXsy = value;
                OnPropertyChanged("H5IsXsy");
            }
        }
        public bool? H6IsXsy
        {
            get
            {
                return h6IsXsy;
            }
            set
            {
                h6IsXsy = value;
                OnPropertyChanged("H6IsXsy");
            }
        }
        public bool? H7IsXsy
        {
            get
            {
                return h7IsXsy;
            }
            set
            {
                h7IsXsy = value;
                OnPropertyChanged("H7IsXsy");
            }
        }
        public bool? H8IsXsy
        {
            get
            {
                return h8IsXsy;
            }
            set
            {
                h8IsXsy = value;
                OnPropertyChanged("H8IsXsy");
            }
        }
        /// <summary>
        /// Stored as loaded from the DTO. It is recomputed only by SetHj.
        /// </summary>
        public int? HJ
        {
            get
            {
                return hJ;
            }
            set
            {
                hJ = value;
                OnPropertyChanged("HJ");
            }
        }
        public string ZbCode
        {
            get
            {
                return zbCode;
            }
            set
            {
                zbCode = value;
                OnPropertyChanged("ZbCode");
            }
        }
        #endregion
    }
    /// <summary>
    /// One day slot used inside SetHj: Xh orders the days from Q2 (1) to H8 (11), and IsXsy holds
    /// that day's flag.
    /// </summary>
    public class PxData
    {
        public bool IsXsy { get; set; }
        public int Xh { get; set; }
    }
}
