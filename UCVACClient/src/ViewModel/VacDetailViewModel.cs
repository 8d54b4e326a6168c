/*
 * Backs one editable detail row. DTOToViewModel copies a DVACJCMX into bindable properties and
 * optional antibiotic and VAP child objects, and ViewModelToDTO builds a new DVACJCMX back from
 * them, carrying MDSTATE so the receiver can tell new, changed and deleted data apart. Every
 * setter raises OnPropertyChanged. InDate, MinPeep, MinFio2 and the four Tw/Bxb flags also invoke
 * VACEvent so the owner can react to edits. The antibiotic child's KjywEvent is forwarded to the
 * same VACEvent whenever that child is created. isSave reads the row's and the children's states,
 * and ClearAntibiotic and ClearVap either drop child data or mark it as deleted.
 */
using System;
using System.Linq;
using System.Text;
using SysPub;
using SysPub.Enums;
using VACDTO.DTO;

namespace UCVACClient.ViewModel
{
    public class VacDetailViewModel : NotifyPropertyChangedBase
    {
        private int iD;
        private string code;
        private DateTime? inDate;
        private int? ventilatorDays;

        /// <summary>
        /// Backing fields. The bool flags default to false, so a row built with the parameterless
        /// constructor starts with every flag unset and neither VAP answer chosen.
        /// </summary>
        private int? minPeep;
        private int? minFio2;
        private bool minTw;
        private bool maxTw;
        private bool minBxb;
        private bool maxBxb;
        private bool isAntibioticCriteriaMet;

        private string vacType;


        private string hospitalID;
        private string antibioticCode;
        /// <summary>
        /// Together these two fields encode three answers: yes, no, or not yet chosen. The property
        /// setters keep at most one of them true.
        /// </summary>
        private bool isVAPYes;
        private bool isVAPNo;

        /// <summary>
        /// True once the row, its antibiotic block or its VAP data has left NONE. A row counts as
        /// changed even when only a child block was edited.
        /// </summary>
        public bool isSave
        {
            get
            {
                // The children are consulted only while the row itself is NONE, and the first
                // non-NONE result decides. For example, a row in NONE whose Antibiotic reports
                // false and whose Vap is DEL yields true.
                bool isSave = this.MDSTATE != ModelState.NONE;

                if (this.Antibiotic != null && !isSave)
                {
                    isSave = this.Antibiotic.isSave;
                }

                if (this.Vap != null && !isSave)
                {
                    isSave = this.Vap.MDSTATE != ModelState.NONE || this.Vap.MDSTATE != ModelState.NONE;
                }

                return isSave;
            }
        }
        /// <summary>
        /// Null when the row has no antibiotic block. DTOToViewModel creates it only when the DTO
        /// carries VACKjyw, and AddAntibiotic also creates it.
        /// </summary>
        public VacAntibioticViewModel Antibiotic { get; set; }
        /// <summary>
        /// Null when the row has no VAP data. DTOToViewModel fills it only when the DTO carries
        /// VAP.
        /// </summary>
        public VVAPData Vap { get; set; }
        public VacDetailViewModel()
        {

        }

        /// <summary>
        /// Returns an empty string when nothing is wrong, otherwise one line per message. The only
        /// check is this: when an antibiotic block exists and its header is not DEL, and VacType is
        /// exactly "IVAC" (an ordinal, case-sensitive match), one of the two VAP answers must be
        /// ticked. Antibiotic.VACKjywZb must not be null here.
        /// </summary>
        internal string CheckData()
        {
            StringBuilder sb = new StringBuilder();
            if (this.Antibiotic != null)
            {
                #region VAC、IVAC
                if (this.Antibiotic.VACKjywZb.MDSTATE != ModelState.DEL)
                {
                    if (!this.IsVAPNo && !this.isVAPYes)
                    {
                        if (this.VacType == "IVAC")
                        {
                            sb.AppendLine("请勾选是否是VAP");
                        }
                    }
                }
                #endregion VAC、IVAC
            }
            return sb.ToString();
        }


        public void DeleteAntibiotic(VacAntibioticViewModel model)
        {
            // The identity test runs before clearing, because ClearAntibiotic may set the local
            // reference to null. The result is written back only when the argument was this row's
            // own block. Otherwise the local change would be lost, since model is a copy of the
            // caller's reference.
            bool isRowAntibiotic = ReferenceEquals(model, this.Antibiotic);
            ClearAntibiotic(ref model);
            if (isRowAntibiotic)
            {
                this.Antibiotic = model;
            }
            if (VACEvent != null)
            {
                this.VACEvent();
            }

        }
        /// <summary>
        /// Replaces any existing Antibiotic without clearing it first. Sjsj is taken from
        /// GetSjsjEvent only when an owner has supplied one.
        /// </summary>
        public void AddAntibiotic(DateTime? date)
        {
            this.Antibiotic = new VacAntibioticViewModel();
            if (this.GetSjsjEvent != null)
            {
                DateTime sjsj = GetSjsjEvent();
                this.Antibiotic.VACKjywZb.Sjsj = sjsj;
            }
            // VACDate must be set before ADDKjywMx, because that call reads .Value, which throws
            // InvalidOperationException when date is null.
            this.Antibiotic.VACKjywZb.VACDate = date;
            this.Antibiotic.KjywEvent += new VacAntibioticViewModel.KjywDelegate(SetKjywEvnet);
            this.Antibiotic.ADDKjywMx(this.Antibiotic.VACKjywZb.Sjsj, this.Antibiotic.VACKjywZb.VACDate.Value);
        }


        /// <summary>
        /// Loads the row from its DTO and ends by setting MDSTATE to NONE, so a freshly loaded row
        /// reads as unchanged to isSave.
        /// </summary>
        internal void DTOToViewModel(DVACJCMX model, DateTime? sjsj)
        {
            // The setters below fire VACEvent during loading whenever an owner has already
            // assigned it.
            this.ID = model.ID;
            this.Code = model.Code;
            // InDate is assigned before the Antibiotic block is rebuilt below, so the InDate
            // setter's sync into VACKjywZb.VACDate does not reach the new block.
            this.InDate = model.InDate;
            this.VentilatorDays = model.Sjts;
            this.MinPeep = model.MinPeep;
            this.MinFio2 = model.MinFio2;
            this.MinTw = WelvaraConvert.CBool(model.MinTw);
            this.MaxTw = WelvaraConvert.CBool(model.MaxTw);
            this.MinBxb = WelvaraConvert.CBool(model.MinBxb);
            this.MaxBxb = WelvaraConvert.CBool(model.MaxBxb);
            this.IsAntibioticCriteriaMet = WelvaraConvert.CBool(model.IsKjywfhtj);
            this.VacType = model.VAELX;

            this.HospitalID = model.HospitalID;
            this.AntibioticCode = model.KjywCode;
            if (model.VACKjyw != null)
            {
                this.Antibiotic = new VacAntibioticViewModel();
                this.Antibiotic.DTOToViewModel(model.VACKjyw, sjsj);
                this.Antibiotic.KjywEvent += new VacAntibioticViewModel.KjywDelegate(SetKjywEvnet);
            }
            if (model.VAP != null)
            {
                this.Vap = new VVAPData();
                this.Vap.DTOToViewModel(model.VAP);

                // A value of true ticks Yes and false ticks No; any other value leaves both
                // unticked. When No is ticked, its setter also clears Yes.
                this.IsVAPYes = model.VAP.IsVAP == true ? true : false;
                this.IsVAPNo = model.VAP.IsVAP == false ? true : false;
            }
            this.MDSTATE = ModelState.NONE;
        }
        /// <summary>
        /// Builds a new DTO on each call. A child is converted only when present, so a null
        /// Antibiotic or Vap leaves that DTO field at its default.
        /// </summary>
        internal DVACJCMX ViewModelToDTO()
        {
            DVACJCMX model = new DVACJCMX();
            model.ID = this.ID;
            model.Code = this.Code;
            model.InDate = this.InDate;
            model.Sjts = this.VentilatorDays;
            model.MinPeep = this.MinPeep;
            model.MinFio2 = this.MinFio2;
            model.MinTw = this.MinTw;
            model.MaxTw = this.MaxTw;
            model.MinBxb = this.MinBxb;
            model.MaxBxb = this.MaxBxb;
            model.IsKjywfhtj = this.IsAntibioticCriteriaMet;
            model.VAELX = this.VacType;

            model.HospitalID = this.HospitalID;
            // Reads the backing field directly, which returns the same value as the AntibioticCode
            // property.
            model.KjywCode = antibioticCode;
            if (this.Antibiotic != null)
            {
                model.VACKjyw = this.Antibiotic.ViewModelToDTO();
            }
            if (this.Vap != null)
            {
                model.VAP = this.Vap.ViewModelToDTO();
                // IsVAP is overwritten only when an answer is chosen. With neither ticked, the
                // value produced by Vap.ViewModelToDTO is kept.
                if (this.IsVAPYes || this.IsVAPNo)
                {
                    model.VAP.IsVAP = this.IsVAPYes ? true : false;
                }
            }
            // Only the row's own state is copied here; each child's state travels inside its own
            // DTO.
            model.MDSTATE = this.MDSTATE;
            return model;
        }

        /// <summary>
        /// Forwards change notices from the antibiotic child, so the owner sees child edits through
        /// the row's single VACEvent callback.
        /// </summary>
        private void SetKjywEvnet()
        {
            if (this.VACEvent != null)
            {
                this.VACEvent();
            }

        }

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

        public DateTime? InDate
        {
            get
            {
                return inDate;
            }
            set
            {
                inDate = value;
                OnPropertyChanged("InDate");
                // Keeps the antibiotic header's VACDate in step with the row's date, then notifies
                // the owner.
                if (this.Antibiotic != null && this.Antibiotic.VACKjywZb != null)
                {
                    this.Antibiotic.VACKjywZb.VACDate = WelvaraConvert.CDateTime(InDate, DateTime.MinValue);
                }
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }


            }
        }

        public int? VentilatorDays
        {
            get
            {
                return ventilatorDays;
            }
            set
            {
                ventilatorDays = value;
                OnPropertyChanged("VentilatorDays");
            }
        }

        public int? MinPeep
        {
            get
            {
                return minPeep;
            }
            set
            {
                minPeep = value;
                OnPropertyChanged("MinPeep");
                // OnPropertyChanged runs first, so the field already holds the new value when the
                // owner's callback reads the row.
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }
            }
        }

        public int? MinFio2
        {
            get
            {
                return minFio2;
            }
            set
            {
                minFio2 = value;
                OnPropertyChanged("MinFio2");
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }
            }
        }

        public bool MinTw
        {
            get
            {
                return minTw;
            }
            set
            {
                minTw = value;
                OnPropertyChanged("MinTw");
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }
            }
        }

        public bool MaxTw
        {
            get
            {
                return maxTw;
            }
            set
            {
                maxTw = value;
                OnPropertyChanged("MaxTw");
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }
            }
        }

        public bool MinBxb
        {
            get
            {
                return minBxb;
            }
            set
            {
                minBxb = value;
                OnPropertyChanged("MinBxb");
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }
            }
        }

        public bool MaxBxb
        {
            get
            {
                return maxBxb;
            }
            set
            {
                maxBxb = value;
                OnPropertyChanged("MaxBxb");
                if (this.VACEvent != null)
                {
                    this.VACEvent();
                }
            }
        }

        public bool IsAntibioticCriteriaMet
        {
            get
            {
                return isAntibioticCriteriaMet;
            }
            set
            {
                isAntibioticCriteriaMet = value;
                OnPropertyChanged("IsAntibioticCriteriaMet");
            }
        }

        /// <summary>
        /// VAC、IVAC
        /// </summary>
        public string VacType
        {
            get
            {
                return vacType;
            }
            set
            {
                vacType = value;
                OnPropertyChanged("VacType");
            }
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

        public string AntibioticCode
        {
            get
            {
                return antibioticCode;
            }
            set
            {
                antibioticCode = value;
                OnPropertyChanged("AntibioticCode");
            }
        }
        /// <summary>
        /// These are delegate-typed properties, not events. A plain assignment replaces any earlier
        /// handler, and each stays null until an owner sets it, which is why every call site checks
        /// for null first.
        /// </summary>
        public delegate void VACDelegate();
        public VACDelegate VACEvent { get; set; }
        public delegate DateTime GetSjsjDelegate();
        public GetSjsjDelegate GetSjsjEvent { get; set; }



        public bool IsVAPYes
        {
            get
            {
                return isVAPYes;
            }
            set
            {
                isVAPYes = value;
                OnPropertyChanged("IsVAPYes");
                // Setting Yes to true forces No to false, which raises its own change notice. The
                // recursion stops there because a false value does not touch the other flag.
                // Setting Yes to false leaves No alone, so both can end up false.
                if (IsVAPYes)
                {
                    IsVAPNo = false;
                }
            }
        }

        public bool IsVAPNo
        {
            get
            {
                return isVAPNo;
            }
            set
            {
                isVAPNo = value;
                OnPropertyChanged("IsVAPNo");
                if (IsVAPNo)
                {
                    IsVAPYes = false;
                }
            }
        }

        /// <summary>
        /// A block still in ADD was never saved, so the reference is set to null and nothing is
        /// sent for it. Otherwise the header and every row are marked DEL. Callers must write
        /// the ref variable back to the row property.
        /// </summary>
        internal void ClearAntibiotic(ref VacAntibioticViewModel model)
        {
            if (model != null)
            {
                if (model.VACKjywZb.MDSTATE == ModelState.ADD)//无数据
                {
                    model = null;
                }
                else if(model.VACKjywZb.MDSTATE!= ModelState.ADD)
                {
                    model.VACKjywZb.MDSTATE = ModelState.DEL;
                    // ToList gives a List so ForEach can be called. Only each row's state changes;
                    // the collection itself keeps every row, so the deletions can still be sent.
                    model.VACKjywMxList.ToList().ForEach(n => 
                    {
                        n.MDSTATE = ModelState.DEL;
                    });
                }
            }
        }
        /// <summary>
        /// Same rule as ClearAntibiotic: an unsaved VAP is dropped to null and a saved one is
        /// marked DEL.
        /// </summary>
        internal void ClearVap(ref VVAPData model)
        {
            // Callers must write the ref variable back into the Vap property, or a dropped unsaved
            // block would remain on the row.
            if (model != null)
            {
                if (model.MDSTATE == ModelState.ADD)//无数据
                {
                    model = null;
                }
                else if (model.MDSTATE != ModelState.ADD)
                {
                    model.MDSTATE = ModelState.DEL;
                }
            }
        }



    }
}
