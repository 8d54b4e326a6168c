/*
 * Holds one record of VAP findings for data binding: every property setter stores its value and
 * raises a change notice through NotifyPropertyChangedBase, so bound controls refresh.
 * DTOToViewModel fills the properties from a DVAP and ViewModelToDTO builds a new DVAP from them.
 * A load marks the record NONE, and whatever MDSTATE holds when ViewModelToDTO runs is what goes
 * back out.
 */
using SysPub;
using VACDTO.DTO;

namespace UCVACClient.ViewModel
{
    /// <summary>
    /// VAP findings of one IVAC day (UCVap edits a copy of it). IsY* tells whether a finding is
    /// present and Bytmc* names it; they travel as DVAP's HasGroup* / Group*Name.
    /// </summary>
    public class VVAPData : NotifyPropertyChangedBase
    {
        /// <summary>
        /// DTO转VM; a loaded VAP starts unchanged (NONE).
        /// </summary>
        internal void DTOToViewModel(DVAP model)
        {
            // Every assignment goes through its setter, so one load raises a change notice for
            // each property. A bound view then shows the new record without a separate refresh.
            ID = model.ID;
            Code = model.Code;
            IsVAP = model.IsVAP;
            IsYT = model.HasGroupT;
            BytmcT = model.GroupTName;
            IsYQg = model.HasGroupQg;
            BytmcQg = model.GroupQgName;
            IsYZqg = model.HasGroupZqg;
            BytmcZqg = model.GroupZqgName;
            IsYFzz = model.HasGroupFzz;
            BytmcFzz = model.GroupFzzName;
            IsYBhx = model.HasGroupBhx;
            BytmcBhx = model.GroupBhxName;
            IsYXspy = model.HasGroupXspy;
            BytmcXspy = model.GroupXspyName;
            IsYFzzblx = model.HasGroupFzzblx;
            BytmcFzzblx = model.GroupFzzblxName;
            IsYJtj = model.HasGroupJtj;
            BytmcJtj = model.GroupJtjName;
            IsYHxdfmw = model.HasGroupHxdfmw;
            BytmcHxdfmw = model.GroupHxdfmwName;
            // Set after all the properties, so a freshly loaded record reads as unchanged whatever
            // state the DTO carried. The setters here never touch MDSTATE, so whoever edits the
            // record must set it to mark a change.
            MDSTATE = SysPub.Enums.ModelState.NONE;
        }

        /// <summary>
        /// VM转DTO
        /// </summary>
        internal DVAP ViewModelToDTO()
        {
            // Builds a new DVAP on each call, copying values and string references, so later edits
            // to the view model do not reach a DTO already built. For example, a load followed by
            // no state change sends MDSTATE NONE.
            return new DVAP()
            {
                ID = ID,
                Code = Code,
                IsVAP = IsVAP,
                HasGroupT = IsYT,
                GroupTName = BytmcT,
                HasGroupQg = IsYQg,
                GroupQgName = BytmcQg,
                HasGroupZqg = IsYZqg,
                GroupZqgName = BytmcZqg,
                HasGroupFzz = IsYFzz,
                GroupFzzName = BytmcFzz,
                HasGroupBhx = IsYBhx,
                GroupBhxName = BytmcBhx,
                HasGroupXspy = IsYXspy,
                GroupXspyName = BytmcXspy,
                HasGroupFzzblx = IsYFzzblx,
                GroupFzzblxName = BytmcFzzblx,
                HasGroupJtj = IsYJtj,
                GroupJtjName = BytmcJtj,
                HasGroupHxdfmw = IsYHxdfmw,
                GroupHxdfmwName = BytmcHxdfmw,
                MDSTATE = MDSTATE
            };
        }

        private int _iD;
        public int ID
        {
            get { return _iD; }
            // No setter compares with the old value, so assigning the same value again still
            // raises a notice.
            set { _iD = value; OnPropertyChanged("ID"); }
        }

        private string _code;
        public string Code
        {
            get { return _code; }
            set { _code = value; OnPropertyChanged("Code"); }
        }

        /// <summary>
        /// Nullable, unlike the finding flags. A null passes through both conversions unchanged, so
        /// it stays distinct from false.
        /// </summary>
        private bool? _isVAP;
        public bool? IsVAP
        {
            get { return _isVAP; }
            set { _isVAP = value; OnPropertyChanged("IsVAP"); }
        }

        /// <summary>
        /// Each flag and its name are stored and sent independently, with no check between them. A
        /// name can stay set while its flag is false, and null or empty names pass through both
        /// conversions as they are.
        /// </summary>
        private bool _isYT;
        public bool IsYT
        {
            get { return _isYT; }
            set { _isYT = value; OnPropertyChanged("IsYT"); }
        }

        private string _bytmcT;
        public string BytmcT
        {
            get { return _bytmcT; }
            set { _bytmcT = value; OnPropertyChanged("BytmcT"); }
        }

        private bool _isYQg;
        public bool IsYQg
        {
            get { return _isYQg; }
            set { _isYQg = value; OnPropertyChanged("IsYQg"); }
        }

        private string _bytmcQg;
        public string BytmcQg
        {
            get { return _bytmcQg; }
            set { _bytmcQg = value; OnPropertyChanged("BytmcQg"); }
        }

        private bool _isYZqg;
        public bool IsYZqg
        {
            get { return _isYZqg; }
            set { _isYZqg = value; OnPropertyChanged("IsYZqg"); }
        }

        private string _bytmcZqg;
        public string BytmcZqg
        {
            get { return _bytmcZqg; }
            set { _bytmcZqg = value; OnPropertyChanged("BytmcZqg"); }
        }

        private bool _isYFzz;
        public bool IsYFzz
        {
            get { return _isYFzz; }
            set { _isYFzz = value; OnPropertyChanged("IsYFzz"); }
        }

        private string _bytmcFzz;
        public string BytmcFzz
        {
            get { return _bytmcFzz; }
            set { _bytmcFzz = value; OnPropertyChanged("BytmcFzz"); }
        }

        private bool _isYBhx;
        public bool IsYBhx
        {
            get { return _isYBhx; }
            set { _isYBhx = value; OnPropertyChanged("IsYBhx"); }
        }

        private string _bytmcBhx;
        public string BytmcBhx
        {
            get { return _bytmcBhx; }
            set { _bytmcBhx = value; OnPropertyChanged("BytmcBhx"); }
        }

        private bool _isYXspy;
        public bool IsYXspy
        {
            get { return _isYXspy; }
            set { _isYXspy = value; OnPropertyChanged("IsYXspy"); }
        }

        private string _bytmcXspy;
        public string BytmcXspy
        {
            get { return _bytmcXspy; }
            set { _bytmcXspy = value; OnPropertyChanged("BytmcXspy"); }
        }

        private bool _isYFzzblx;
        public bool IsYFzzblx
        {
            get { return _isYFzzblx; }
            set { _isYFzzblx = value; OnPropertyChanged("IsYFzzblx"); }
        }

        private string _bytmcFzzblx;
        public string BytmcFzzblx
        {
            get { return _bytmcFzzblx; }
            set { _bytmcFzzblx = value; OnPropertyChanged("BytmcFzzblx"); }
        }

        private bool _isYJtj;
        public bool IsYJtj
        {
            get { return _isYJtj; }
            set { _isYJtj = value; OnPropertyChanged("IsYJtj"); }
        }

        private string _bytmcJtj;
        public string BytmcJtj
        {
            get { return _bytmcJtj; }
            set { _bytmcJtj = value; OnPropertyChanged("BytmcJtj"); }
        }

        private bool _isYHxdfmw;
        public bool IsYHxdfmw
        {
            get { return _isYHxdfmw; }
            set { _isYHxdfmw = value; OnPropertyChanged("IsYHxdfmw"); }
        }

        private string _bytmcHxdfmw;
        public string BytmcHxdfmw
        {
            get { return _bytmcHxdfmw; }
            set { _bytmcHxdfmw = value; OnPropertyChanged("BytmcHxdfmw"); }
        }
    }
}
