/*
 * Backs an infection surveillance form. A record is fetched from PublicHelper.SsjcService by its
 * number and copied into bindable fields. On save, those fields are copied back into a fresh
 * DWkssjc. The order is: set Bh, call GetWkssjcByBh, and on a "0" return code DTOToViewModel
 * overwrites the fields, rebuilds both child lists and marks the record NONE; ViewModelToDTO later
 * passes that state back unchanged. Nullable yes/no answers enter through their bool? setters,
 * which feed PublicHelper.SetValueYesAndNo, and leave through getters that read the Yes and No
 * flags, so the flag pairs are the state both directions depend on.
 */
namespace IMSsjcClient
{
    using IMSsjcContract;
    using SysPub;
    using SysPub.Enums;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// View model behind the infection surveillance form. Each yes/no answer is held as two flags,
    /// one per choice, and its nullable property is computed from those flags. Loading and saving
    /// go through DWkssjc, and both lists are converted item by item.
    /// </summary>
    public class UCWkssjclr_V_Data : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Defaults to 0, so a form that was never loaded sends ID 0 from ViewModelToDTO.
        /// </summary>
        private int iD;
        /// <summary>
        /// Read directly by GetWkssjcByBh as the lookup key, so it must be set through Bh before
        /// loading; a successful load then replaces it with the number the service returned.
        /// </summary>
        private string bh;
        private string zyh;
        private string xm;
        private string xb;
        private int? nls;
        private int? nly;
        private int? nlt;
        private DateTime? ryrq;
        private DateTime? cyrq;
        private string ssmc;
        /// <summary>
        /// Display text for the Ssmc code; it is part of the transfer object in neither direction.
        /// </summary>
        private string ssmcname;
        private DateTime? ssrq;
        private int? sscxsj;
        private string zdys;
        private int? asa;
        private int? qklx;
        /// <summary>
        /// The bool? backing fields in this class are written by their setters and passed to
        /// PublicHelper.SetValueYesAndNo, but no getter returns them. The Yes and No flags are what
        /// the form reads back.
        /// </summary>
        private bool? qjss;
        /// <summary>
        /// The flag pair for Qjss. The Qjss getter derives its answer from these two alone, and
        /// ViewModelToDTO reads that getter, so these flags are what gets saved.
        /// </summary>
        private bool qjssYes;
        private bool qjssNo;
        /// <summary>
        /// A plain int? like Qklx, not a paired answer: it has no Yes/No flags and its getter
        /// returns the field as stored.
        /// </summary>
        private int? sslx;
        private bool? zrw;
        private bool zrwYes;
        private bool zrwNo;
        private bool? sykjyw;
        private bool sykjywYes;
        private bool sykjywNo;
        private bool? wssq;
        private bool wssqYes;
        private bool wssqNo;
        private bool? szyy;
        private bool szyyYes;
        private bool szyyNo;
        private bool? shyy;
        private bool shyyYes;
        private bool shyyNo;
        private bool? ssbwgr;
        private bool ssbwgrYes;
        private bool ssbwgrNo;
        /// <summary>
        /// Stored independently of the Ssbwgr answer; nothing in this class clears it when that
        /// answer changes.
        /// </summary>
        private string grbw;
        private DateTime? grrq;
        private bool? sxjpy;
        private bool sxjpyYes;
        private bool sxjpyNo;
        private DateTime? sjrq;
        private string tbr;
        private string yybm;
        /// <summary>
        /// This field and the other underscore-prefixed fields below follow the same
        /// value-and-flag-pair layout as the lowercase fields above; only the naming differs.
        /// </summary>
        private bool? _Yxyfsyy;
        private bool _YxyfsyyYes;
        private bool _YxyfsyyNo;
        private string _Yysjkfcws;
        private bool? _Tnb;
        private bool _TnbYes;
        private bool _TnbNo;
        private string _Sg;
        private string _Tz;
        private string _Ccsj;
        private bool? _Qm;
        private bool _QmYes;
        private bool _QmNo;

        /// <summary>
        /// Both lists start empty, never null, so ViewModelToDTO can run on a form that was never
        /// loaded. It calls ToList on them, which would throw on null.
        /// </summary>
        public UCWkssjclr_V_Data()
        {
            this.KjywList = new List<VWkssjckjywbyt>();
            this.BytList = new List<VWkssjckjywbyt>();
        }

        /// <summary>
        /// Loads the record whose number is currently in Bh. The service's return code is passed
        /// back unchanged; "0" is the only code that copies data in. On any other code every
        /// property keeps its previous value.
        /// </summary>
        public string GetWkssjcByBh()
        {
            // Replaced by the service call, because the callee must assign an out argument before
            // returning.
            DWkssjc model = new DWkssjc();
            // PublicHelper.LicenseKey goes with every request. The field bh is passed as it
            // stands, so the key is whatever was last assigned through Bh or by a previous load,
            // and a null key is passed on as null.
            string retStr = PublicHelper.SsjcService.GetWkssjcByBh(PublicHelper.LicenseKey, this.bh, out model);
            // String equality here is ordinal and exact, so a code such as " 0" or "00" takes the
            // failure path and leaves the fields untouched.
            if (retStr == "0")
            {
                // On success every bindable property is overwritten, both lists are rebuilt and
                // MDSTATE becomes NONE, all before the code is returned.
                this.DTOToViewModel(model);
            }
            // The code comes back on success too, so the caller has to compare it with "0" to know
            // whether the fields were replaced; a failing code throws nothing here.
            return retStr;
        }

        /// <summary>
        /// Copies a transfer object into this view model, raising a change notification for each
        /// property. model must not be null, and neither may model.KjywList or model.BytList,
        /// because Enumerable.ToList throws on a null source.
        /// </summary>
        internal void DTOToViewModel(DWkssjc model)
        {
            // Each assignment goes through its public setter, so PropertyChanged fires for every
            // field one by one while the copy is in progress.
            this.ID = model.ID;
            // Replaces the lookup key with the number carried by the returned record.
            this.Bh = model.Bh;
            this.Zyh = model.Zyh;
            this.Xm = model.Xm;
            this.Xb = model.Xb;
            this.Nls = model.Nls;
            this.Nly = model.Nly;
            this.Nlt = model.Nlt;
            this.Ryrq = model.Ryrq;
            this.Cyrq = model.Cyrq;
            // The comparisons below read model.Ssmc rather than this.Ssmc, though both hold the
            // same value once this line has run.
            this.Ssmc = model.Ssmc;
            // SsmcName is derived only for the codes "1", "2" and "3". Any other code, including
            // null, leaves SsmcName holding whatever it held before this call.
            if (model.Ssmc == "1")
            {
                // Code "1"; the display text is assigned exactly as written.
                this.SsmcName = "胆囊切除";
            }
            else if (model.Ssmc == "2")
            {
                this.SsmcName = "剖宫产";
            }
            else if (model.Ssmc == "3")
            {
                this.SsmcName = "脑膜瘤切术";
            }
            this.Ssrq = model.Ssrq;
            this.Sscxsj = model.Sscxsj;
            this.Zdys = model.Zdys;
            this.Asa = model.Asa;
            this.Qklx = model.Qklx;
            // Goes through the Qjss setter, which hands the value and both flags of the pair to
            // PublicHelper.SetValueYesAndNo. The same holds for every bool? answer assigned below.
            this.Qjss = model.Qjss;
            // Copied as a plain value, not through the helper, because Sslx has no flag pair.
            this.Sslx = model.Sslx;
            this.Zrw = model.Zrw;
            this.Sykjyw = model.Sykjyw;
            this.Wssq = model.Wssq;
            this.Szyy = model.Szyy;
            this.Shyy = model.Shyy;
            this.Ssbwgr = model.Ssbwgr;
            // Copied as stored, whatever answer Ssbwgr was given.
            this.Grbw = model.Grbw;
            this.Grrq = model.Grrq;
            this.Sxjpy = model.Sxjpy;
            this.Sjrq = model.Sjrq;
            this.Tbr = model.Tbr;
            this.Yybm = model.Yybm;
            // A new list replaces the old one on every load, so entries from a previously loaded
            // record never carry over.
            this.KjywList = new List<VWkssjckjywbyt>();
            // Items keep the order of the transfer list, and each takes its MDSTATE from its own
            // DTO.
            model.KjywList.ToList<DWkssjckjywbyt>().ForEach(delegate (DWkssjckjywbyt n)
            {
                // A fresh item per DTO, converted by the item's own DTOToViewModel, so the rules
                // for the child fields live in VWkssjckjywbyt.
                VWkssjckjywbyt item = new VWkssjckjywbyt();
                item.DTOToViewModel(n);
                this.KjywList.Add(item);
            });
            // BytList is rebuilt from model.BytList in a separate pass, in the same way as
            // KjywList.
            this.BytList = new List<VWkssjckjywbyt>();
            // ToList copies the source sequence before ForEach walks it. An empty source leaves
            // BytList empty but not null.
            model.BytList.ToList<DWkssjckjywbyt>().ForEach(delegate (DWkssjckjywbyt n)
            {
                VWkssjckjywbyt item = new VWkssjckjywbyt();
                item.DTOToViewModel(n);
                this.BytList.Add(item);
            });
            // These answers are assigned after both lists, so their notifications fire only once
            // the lists have already been replaced.
            this.Yxyfsyy = model.Yxyfsyy;
            this.Yysjkfcws = model.Yysjkfcws;
            this.Tnb = model.Tnb;
            this.Tz = model.Tz;
            this.Sg = model.Sg;
            this.Ccsj = model.Ccsj;
            this.Qm = model.Qm;
            // Kept after every assignment so the loaded record ends up marked NONE. Child items
            // are not reset here; they keep the state they arrived with.
            base.MDSTATE = ModelState.NONE;
        }

        /// <summary>
        /// Builds a new transfer object from the current values. SsmcName is not sent; only the
        /// Ssmc code goes back. The bool? answers are read through their getters, so each one
        /// reflects its Yes/No flags rather than its backing field.
        /// </summary>
        internal DWkssjc ViewModelToDTO()
        {
            // A new object on every call, so each save gets its own DTO and list instances, and
            // this view model keeps no reference to them.
            DWkssjc _model = new DWkssjc();
            // Scalars and strings are read through their getters, which for these fields return
            // the backing field unchanged.
            _model.ID = this.ID;
            _model.Bh = this.Bh;
            _model.Zyh = this.Zyh;
            _model.Xm = this.Xm;
            _model.Xb = this.Xb;
            _model.Nls = this.Nls;
            _model.Nly = this.Nly;
            _model.Nlt = this.Nlt;
            _model.Ryrq = this.Ryrq;
            _model.Cyrq = this.Cyrq;
            // Ssmc is sent as it stands, whether or not SsmcName was derived from it on load.
            _model.Ssmc = this.Ssmc;
            _model.Ssrq = this.Ssrq;
            _model.Sscxsj = this.Sscxsj;
            _model.Zdys = this.Zdys;
            _model.Asa = this.Asa;
            _model.Qklx = this.Qklx;
            // Worked example: QjssYes false and QjssNo true give false here, and both false give
            // null, whatever value was last written to the qjss field.
            _model.Qjss = this.Qjss;
            _model.Sslx = this.Sslx;
            _model.Zrw = this.Zrw;
            _model.Sykjyw = this.Sykjyw;
            _model.Wssq = this.Wssq;
            _model.Szyy = this.Szyy;
            _model.Shyy = this.Shyy;
            _model.Ssbwgr = this.Ssbwgr;
            _model.Grbw = this.Grbw;
            _model.Grrq = this.Grrq;
            _model.Sxjpy = this.Sxjpy;
            _model.Sjrq = this.Sjrq;
            _model.Tbr = this.Tbr;
            _model.Yybm = this.Yybm;
            // Created before filling, so the returned object always carries a non-null KjywList,
            // even when the view model's list is empty.
            _model.KjywList = new List<DWkssjckjywbyt>();
            // Items are converted in list order. An empty list yields an empty, non-null DTO list.
            this.KjywList.ToList<VWkssjckjywbyt>().ForEach(delegate (VWkssjckjywbyt n)
            {
                // Each child converts itself through its own ViewModelToDTO, so what a child
                // contributes is decided in VWkssjckjywbyt.
                _model.KjywList.Add(n.ViewModelToDTO());
            });
            _model.BytList = new List<DWkssjckjywbyt>();
            // Same conversion as for KjywList, into the DTO's separate BytList.
            this.BytList.ToList<VWkssjckjywbyt>().ForEach(delegate (VWkssjckjywbyt n)
            {
                _model.BytList.Add(n.ViewModelToDTO());
            });
            // Like Qjss, these answers are taken from the flag-based getters, not from their
            // backing fields.
            _model.Yxyfsyy = this.Yxyfsyy;
            _model.Yysjkfcws = this.Yysjkfcws;
            _model.Tnb = this.Tnb;
            _model.Tz = this.Tz;
            _model.Sg = this.Sg;
            _model.Ccsj = this.Ccsj;
            _model.Qm = this.Qm;
            // The form's record state is passed through as it stands, whether or not a load set it
            // to NONE.
            _model.MDSTATE = base.MDSTATE;
            // The returned object belongs to the caller; nothing in this view model refers to it
            // afterwards.
            return _model;
        }

        /// <summary>
        /// Every setter in this class raises PropertyChanged unconditionally, with no equality
        /// check. Assigning the same value still notifies bindings.
        /// </summary>
        public int ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
                base.OnPropertyChanged("ID");
            }
        }

        /// <summary>
        /// Setting this only stores the value and notifies; it does not trigger a load, which has
        /// to be requested through GetWkssjcByBh.
        /// </summary>
        public string Bh
        {
            get
            {
                return this.bh;
            }
            set
            {
                this.bh = value;
                base.OnPropertyChanged("Bh");
            }
        }

        public string Zyh
        {
            get
            {
                return this.zyh;
            }
            set
            {
                this.zyh = value;
                base.OnPropertyChanged("Zyh");
            }
        }

        public string Xm
        {
            get
            {
                return this.xm;
            }
            set
            {
                this.xm = value;
                base.OnPropertyChanged("Xm");
            }
        }

        public string Xb
        {
            get
            {
                return this.xb;
            }
            set
            {
                this.xb = value;
                base.OnPropertyChanged("Xb");
            }
        }

        public int? Nls
        {
            get
            {
                return this.nls;
            }
            set
            {
                this.nls = value;
                base.OnPropertyChanged("Nls");
            }
        }

        public int? Nly
        {
            get
            {
                return this.nly;
            }
            set
            {
                this.nly = value;
                base.OnPropertyChanged("Nly");
            }
        }

        public int? Nlt
        {
            get
            {
                return this.nlt;
            }
            set
            {
                this.nlt = value;
                base.OnPropertyChanged("Nlt");
            }
        }

        public DateTime? Ryrq
        {
            get
            {
                return this.ryrq;
            }
            set
            {
                this.ryrq = value;
                base.OnPropertyChanged("Ryrq");
            }
        }

        public DateTime? Cyrq
        {
            get
            {
                return this.cyrq;
            }
            set
            {
                this.cyrq = value;
                base.OnPropertyChanged("Cyrq");
            }
        }

        /// <summary>
        /// Holds the code that ViewModelToDTO sends back; on load, only "1", "2" and "3" are given
        /// a display name.
        /// </summary>
        public string Ssmc
        {
            get
            {
                return this.ssmc;
            }
            set
            {
                this.ssmc = value;
                base.OnPropertyChanged("Ssmc");
            }
        }

        /// <summary>
        /// Display name set only by DTOToViewModel from Ssmc. Assigning Ssmc directly does not
        /// update it, and ViewModelToDTO never sends it.
        /// </summary>
        public string SsmcName
        {
            get
            {
                return this.ssmcname;
            }
            set
            {
                this.ssmcname = value;
                base.OnPropertyChanged("SsmcName");
            }
        }

        public DateTime? Ssrq
        {
            get
            {
                return this.ssrq;
            }
            set
            {
                this.ssrq = value;
                base.OnPropertyChanged("Ssrq");
            }
        }

        public int? Sscxsj
        {
            get
            {
                return this.sscxsj;
            }
            set
            {
                this.sscxsj = value;
                base.OnPropertyChanged("Sscxsj");
            }
        }

        public string Zdys
        {
            get
            {
                return this.zdys;
            }
            set
            {
                this.zdys = value;
                base.OnPropertyChanged("Zdys");
            }
        }

        public int? Asa
        {
            get
            {
                return this.asa;
            }
            set
            {
                this.asa = value;
                base.OnPropertyChanged("Asa");
            }
        }

        public int? Qklx
        {
            get
            {
                return this.qklx;
            }
            set
            {
                this.qklx = value;
                base.OnPropertyChanged("Qklx");
            }
        }

        /// <summary>
        /// Computed from the QjssYes and QjssNo flags, not from the qjss field. It is true if Yes
        /// is set, false if only No is set, and null if neither is set. Yes is checked first, so if
        /// both flags are ever true the answer reads as true. Every other bool? answer in this
        /// class follows the same pattern with its own pair of flags.
        /// </summary>
        public bool? Qjss
        {
            // Reads only the flags, so a value passed to the setter has an effect only through
            // what SetValueYesAndNo leaves in them.
            get
            {
                if (this.qjssYes)
                {
                    return true;
                }
                if (this.qjssNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                // Stored before the helper call because PublicHelper.SetValueYesAndNo receives the
                // field by reference, not value. Swapping these two lines would hand it the
                // previous answer.
                this.qjss = value;
                // All three fields go by reference, so the helper can write any of them. The
                // getter afterwards reports whatever flag state this call leaves.
                PublicHelper.SetValueYesAndNo(ref this.qjss, ref this.qjssYes, ref this.qjssNo);
                // All three names are raised so that controls bound to the nullable answer and to
                // either choice refresh together.
                base.OnPropertyChanged("Qjss");
                base.OnPropertyChanged("QjssYes");
                base.OnPropertyChanged("QjssNo");
            }
        }

        public bool QjssYes
        {
            get
            {
                return this.qjssYes;
            }
            set
            {
                // Argument order matters here: the flag being set comes first and its partner
                // second. QjssNo passes the same two fields the other way round, and swapping them
                // would write the wrong flag.
                PublicHelper.SetValue(ref this.qjssYes, ref this.qjssNo, value);
                base.OnPropertyChanged("QjssYes");
                base.OnPropertyChanged("QjssNo");
            }
        }

        public bool QjssNo
        {
            get
            {
                return this.qjssNo;
            }
            set
            {
                // Same helper and the same two fields as in QjssYes, in the reverse order, so the
                // No flag is the one being set.
                PublicHelper.SetValue(ref this.qjssNo, ref this.qjssYes, value);
                base.OnPropertyChanged("QjssYes");
                base.OnPropertyChanged("QjssNo");
            }
        }

        /// <summary>
        /// Plain nullable number; assignments are stored and announced with no helper involved.
        /// </summary>
        public int? Sslx
        {
            get
            {
                return this.sslx;
            }
            set
            {
                this.sslx = value;
                base.OnPropertyChanged("Sslx");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over zrwYes and zrwNo.
        /// </summary>
        public bool? Zrw
        {
            get
            {
                if (this.zrwYes)
                {
                    return true;
                }
                if (this.zrwNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.zrw = value;
                // The zrw field is written first, so the helper receives the new answer by
                // reference.
                PublicHelper.SetValueYesAndNo(ref this.zrw, ref this.zrwYes, ref this.zrwNo);
                base.OnPropertyChanged("Zrw");
                base.OnPropertyChanged("ZrwYes");
                base.OnPropertyChanged("ZrwNo");
            }
        }

        public bool ZrwYes
        {
            get
            {
                return this.zrwYes;
            }
            set
            {
                // The flag being set comes first and its partner second, exactly as in QjssYes.
                PublicHelper.SetValue(ref this.zrwYes, ref this.zrwNo, value);
                base.OnPropertyChanged("ZrwYes");
                base.OnPropertyChanged("ZrwNo");
            }
        }

        public bool ZrwNo
        {
            get
            {
                return this.zrwNo;
            }
            set
            {
                // Reverse argument order from ZrwYes, so the No flag is the one being set.
                PublicHelper.SetValue(ref this.zrwNo, ref this.zrwYes, value);
                base.OnPropertyChanged("ZrwYes");
                base.OnPropertyChanged("ZrwNo");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over sykjywYes and sykjywNo.
        /// </summary>
        public bool? Sykjyw
        {
            get
            {
                if (this.sykjywYes)
                {
                    return true;
                }
                if (this.sykjywNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.sykjyw = value;
                // The helper receives the new answer and both flags by reference, as in Qjss.
                PublicHelper.SetValueYesAndNo(ref this.sykjyw, ref this.sykjywYes, ref this.sykjywNo);
                base.OnPropertyChanged("Sykjyw");
                base.OnPropertyChanged("SykjywYes");
                base.OnPropertyChanged("SykjywNo");
            }
        }

        public bool SykjywYes
        {
            get
            {
                return this.sykjywYes;
            }
            set
            {
                PublicHelper.SetValue(ref this.sykjywYes, ref this.sykjywNo, value);
                base.OnPropertyChanged("SykjywYes");
                base.OnPropertyChanged("SykjywNo");
            }
        }

        public bool SykjywNo
        {
            get
            {
                return this.sykjywNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring SykjywYes.
                PublicHelper.SetValue(ref this.sykjywNo, ref this.sykjywYes, value);
                base.OnPropertyChanged("SykjywYes");
                base.OnPropertyChanged("SykjywNo");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over wssqYes and wssqNo.
        /// </summary>
        public bool? Wssq
        {
            get
            {
                if (this.wssqYes)
                {
                    return true;
                }
                if (this.wssqNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.wssq = value;
                PublicHelper.SetValueYesAndNo(ref this.wssq, ref this.wssqYes, ref this.wssqNo);
                base.OnPropertyChanged("Wssq");
                base.OnPropertyChanged("WssqYes");
                base.OnPropertyChanged("WssqNo");
            }
        }

        public bool WssqYes
        {
            get
            {
                return this.wssqYes;
            }
            set
            {
                PublicHelper.SetValue(ref this.wssqYes, ref this.wssqNo, value);
                base.OnPropertyChanged("WssqYes");
                base.OnPropertyChanged("WssqNo");
            }
        }

        public bool WssqNo
        {
            get
            {
                return this.wssqNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring WssqYes.
                PublicHelper.SetValue(ref this.wssqNo, ref this.wssqYes, value);
                base.OnPropertyChanged("WssqYes");
                base.OnPropertyChanged("WssqNo");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over szyyYes and szyyNo.
        /// </summary>
        public bool? Szyy
        {
            get
            {
                if (this.szyyYes)
                {
                    return true;
                }
                if (this.szyyNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.szyy = value;
                PublicHelper.SetValueYesAndNo(ref this.szyy, ref this.szyyYes, ref this.szyyNo);
                base.OnPropertyChanged("Szyy");
                base.OnPropertyChanged("SzyyYes");
                base.OnPropertyChanged("SzyyNo");
            }
        }

        public bool SzyyYes
        {
            get
            {
                return this.szyyYes;
            }
            set
            {
                PublicHelper.SetValue(ref this.szyyYes, ref this.szyyNo, value);
                base.OnPropertyChanged("SzyyYes");
                base.OnPropertyChanged("SzyyNo");
            }
        }

        public bool SzyyNo
        {
            get
            {
                return this.szyyNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring SzyyYes.
                PublicHelper.SetValue(ref this.szyyNo, ref this.szyyYes, value);
                base.OnPropertyChanged("SzyyYes");
                base.OnPropertyChanged("SzyyNo");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over shyyYes and shyyNo.
        /// </summary>
        public bool? Shyy
        {
            get
            {
                if (this.shyyYes)
                {
                    return true;
                }
                if (this.shyyNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.shyy = value;
                PublicHelper.SetValueYesAndNo(ref this.shyy, ref this.shyyYes, ref this.shyyNo);
                base.OnPropertyChanged("Shyy");
                base.OnPropertyChanged("ShyyYes");
                base.OnPropertyChanged("ShyyNo");
            }
        }

        public bool ShyyYes
        {
            get
            {
                return this.shyyYes;
            }
            set
            {
                PublicHelper.SetValue(ref this.shyyYes, ref this.shyyNo, value);
                base.OnPropertyChanged("ShyyYes");
                base.OnPropertyChanged("ShyyNo");
            }
        }

        public bool ShyyNo
        {
            get
            {
                return this.shyyNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring ShyyYes.
                PublicHelper.SetValue(ref this.shyyNo, ref this.shyyYes, value);
                base.OnPropertyChanged("ShyyYes");
                base.OnPropertyChanged("ShyyNo");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over ssbwgrYes and ssbwgrNo; Grbw and Grrq are stored
        /// separately and are not touched by this answer.
        /// </summary>
        public bool? Ssbwgr
        {
            get
            {
                if (this.ssbwgrYes)
                {
                    return true;
                }
                if (this.ssbwgrNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.ssbwgr = value;
                PublicHelper.SetValueYesAndNo(ref this.ssbwgr, ref this.ssbwgrYes, ref this.ssbwgrNo);
                base.OnPropertyChanged("Ssbwgr");
                base.OnPropertyChanged("SsbwgrYes");
                base.OnPropertyChanged("SsbwgrNo");
            }
        }

        public bool SsbwgrYes
        {
            get
            {
                return this.ssbwgrYes;
            }
            set
            {
                PublicHelper.SetValue(ref this.ssbwgrYes, ref this.ssbwgrNo, value);
                base.OnPropertyChanged("SsbwgrYes");
                base.OnPropertyChanged("SsbwgrNo");
            }
        }

        public bool SsbwgrNo
        {
            get
            {
                return this.ssbwgrNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring SsbwgrYes.
                PublicHelper.SetValue(ref this.ssbwgrNo, ref this.ssbwgrYes, value);
                base.OnPropertyChanged("SsbwgrYes");
                base.OnPropertyChanged("SsbwgrNo");
            }
        }

        /// <summary>
        /// Free text stored as given; its value does not depend on the Ssbwgr answer.
        /// </summary>
        public string Grbw
        {
            get
            {
                return this.grbw;
            }
            set
            {
                this.grbw = value;
                base.OnPropertyChanged("Grbw");
            }
        }

        /// <summary>
        /// Nullable date, so a form with no date sends null rather than a default date.
        /// </summary>
        public DateTime? Grrq
        {
            get
            {
                return this.grrq;
            }
            set
            {
                this.grrq = value;
                base.OnPropertyChanged("Grrq");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over sxjpyYes and sxjpyNo.
        /// </summary>
        public bool? Sxjpy
        {
            get
            {
                if (this.sxjpyYes)
                {
                    return true;
                }
                if (this.sxjpyNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this.sxjpy = value;
                PublicHelper.SetValueYesAndNo(ref this.sxjpy, ref this.sxjpyYes, ref this.sxjpyNo);
                base.OnPropertyChanged("Sxjpy");
                base.OnPropertyChanged("SxjpyYes");
                base.OnPropertyChanged("SxjpyNo");
            }
        }

        public bool SxjpyYes
        {
            get
            {
                return this.sxjpyYes;
            }
            set
            {
                PublicHelper.SetValue(ref this.sxjpyYes, ref this.sxjpyNo, value);
                base.OnPropertyChanged("SxjpyYes");
                base.OnPropertyChanged("SxjpyNo");
            }
        }

        public bool SxjpyNo
        {
            get
            {
                return this.sxjpyNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring SxjpyYes.
                PublicHelper.SetValue(ref this.sxjpyNo, ref this.sxjpyYes, value);
                base.OnPropertyChanged("SxjpyYes");
                base.OnPropertyChanged("SxjpyNo");
            }
        }

        /// <summary>
        /// Nullable date copied both ways without conversion.
        /// </summary>
        public DateTime? Sjrq
        {
            get
            {
                return this.sjrq;
            }
            set
            {
                this.sjrq = value;
                base.OnPropertyChanged("Sjrq");
            }
        }

        /// <summary>
        /// Plain string copied both ways without conversion.
        /// </summary>
        public string Tbr
        {
            get
            {
                return this.tbr;
            }
            set
            {
                this.tbr = value;
                base.OnPropertyChanged("Tbr");
            }
        }

        /// <summary>
        /// Plain string copied both ways without conversion.
        /// </summary>
        public string Yybm
        {
            get
            {
                return this.yybm;
            }
            set
            {
                this.yybm = value;
                base.OnPropertyChanged("Yybm");
            }
        }

        /// <summary>
        /// Both lists are plain auto-properties with no change notification. List&lt;T&gt; itself
        /// raises none when items are added or removed.
        /// </summary>
        public List<VWkssjckjywbyt> KjywList { get; set; }

        /// <summary>
        /// A load replaces this instance rather than clearing it, so a reference taken before the
        /// load still holds the old items.
        /// </summary>
        public List<VWkssjckjywbyt> BytList { get; set; }

        /// <summary>
        /// Same paired pattern as Qjss, using the underscore-prefixed fields. The getter reads
        /// _YxyfsyyYes and _YxyfsyyNo, not _Yxyfsyy.
        /// </summary>
        public bool? Yxyfsyy
        {
            get
            {
                // Same Yes-first order as Qjss: true if the Yes flag is set, otherwise false if
                // the No flag is set, otherwise null.
                if (this._YxyfsyyYes)
                {
                    return true;
                }
                if (this._YxyfsyyNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this._Yxyfsyy = value;
                // Underscore fields go by reference to the same helper as the lowercase pairs.
                PublicHelper.SetValueYesAndNo(ref this._Yxyfsyy, ref this._YxyfsyyYes, ref this._YxyfsyyNo);
                base.OnPropertyChanged("Yxyfsyy");
                base.OnPropertyChanged("YxyfsyyYes");
                base.OnPropertyChanged("YxyfsyyNo");
            }
        }

        public bool YxyfsyyYes
        {
            get
            {
                return this._YxyfsyyYes;
            }
            set
            {
                PublicHelper.SetValue(ref this._YxyfsyyYes, ref this._YxyfsyyNo, value);
                base.OnPropertyChanged("YxyfsyyYes");
                base.OnPropertyChanged("YxyfsyyNo");
            }
        }

        public bool YxyfsyyNo
        {
            get
            {
                return this._YxyfsyyNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring YxyfsyyYes.
                PublicHelper.SetValue(ref this._YxyfsyyNo, ref this._YxyfsyyYes, value);
                base.OnPropertyChanged("YxyfsyyYes");
                base.OnPropertyChanged("YxyfsyyNo");
            }
        }

        /// <summary>
        /// Plain string with no flag pair, copied both ways as stored.
        /// </summary>
        public string Yysjkfcws
        {
            get
            {
                return this._Yysjkfcws;
            }
            set
            {
                this._Yysjkfcws = value;
                base.OnPropertyChanged("Yysjkfcws");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over _TnbYes and _TnbNo.
        /// </summary>
        public bool? Tnb
        {
            get
            {
                if (this._TnbYes)
                {
                    return true;
                }
                if (this._TnbNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this._Tnb = value;
                PublicHelper.SetValueYesAndNo(ref this._Tnb, ref this._TnbYes, ref this._TnbNo);
                base.OnPropertyChanged("Tnb");
                base.OnPropertyChanged("TnbYes");
                base.OnPropertyChanged("TnbNo");
            }
        }

        public bool TnbYes
        {
            get
            {
                return this._TnbYes;
            }
            set
            {
                PublicHelper.SetValue(ref this._TnbYes, ref this._TnbNo, value);
                base.OnPropertyChanged("TnbYes");
                base.OnPropertyChanged("TnbNo");
            }
        }

        public bool TnbNo
        {
            get
            {
                return this._TnbNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring TnbYes.
                PublicHelper.SetValue(ref this._TnbNo, ref this._TnbYes, value);
                base.OnPropertyChanged("TnbYes");
                base.OnPropertyChanged("TnbNo");
            }
        }

        /// <summary>
        /// Held as a string, not a number, so the text is copied to and from the DTO without
        /// parsing.
        /// </summary>
        public string Sg
        {
            get
            {
                return this._Sg;
            }
            set
            {
                this._Sg = value;
                base.OnPropertyChanged("Sg");
            }
        }

        /// <summary>
        /// Also a string, copied as entered, with no numeric conversion.
        /// </summary>
        public string Tz
        {
            get
            {
                return this._Tz;
            }
            set
            {
                this._Tz = value;
                base.OnPropertyChanged("Tz");
            }
        }

        /// <summary>
        /// Another string, copied both ways with no parsing.
        /// </summary>
        public string Ccsj
        {
            get
            {
                return this._Ccsj;
            }
            set
            {
                this._Ccsj = value;
                base.OnPropertyChanged("Ccsj");
            }
        }

        /// <summary>
        /// Same paired pattern as Qjss, over _QmYes and _QmNo; it is the last answer assigned in
        /// DTOToViewModel.
        /// </summary>
        public bool? Qm
        {
            get
            {
                if (this._QmYes)
                {
                    return true;
                }
                if (this._QmNo)
                {
                    return false;
                }
                return null;
            }
            set
            {
                this._Qm = value;
                PublicHelper.SetValueYesAndNo(ref this._Qm, ref this._QmYes, ref this._QmNo);
                base.OnPropertyChanged("Qm");
                base.OnPropertyChanged("QmYes");
                base.OnPropertyChanged("QmNo");
            }
        }

        public bool QmYes
        {
            get
            {
                return this._QmYes;
            }
            set
            {
                // Yes flag first, No flag second, the same order as every other Yes setter.
                PublicHelper.SetValue(ref this._QmYes, ref this._QmNo, value);
                base.OnPropertyChanged("QmYes");
                base.OnPropertyChanged("QmNo");
            }
        }

        public bool QmNo
        {
            get
            {
                return this._QmNo;
            }
            set
            {
                // No flag first, Yes flag second, mirroring QmYes.
                PublicHelper.SetValue(ref this._QmNo, ref this._QmYes, value);
                base.OnPropertyChanged("QmYes");
                base.OnPropertyChanged("QmNo");
            }
        }

    }
}
