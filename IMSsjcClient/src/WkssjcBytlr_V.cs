/*
 * Loads the two code dictionaries that the surgical-infection screen ticks from: DicByt_V and
 * DicKjyw_V. Each loader owns a list created empty in its constructor. GetData asks the service
 * and clears and refills that list only on "0", so a failed call keeps the previous contents. Each
 * DTO is copied into a data object that raises a change notice per property. That object also adds
 * IsSel, the tick flag the screen's sync methods read and write. DTOToViewModel and ViewModelToDTO
 * copy the same five fields in each direction.
 */
using System.Collections.Generic;
using System.Linq;
using SysPub;

namespace IMSsjcClient
{
    public class DicKjyw_V_Test
    {

    }
    /// <summary>
    /// Loader for the Byt dictionary. The list starts empty, so readers never get null even when
    /// GetData fails.
    /// </summary>
    public class DicByt_V
    {
        public List<DicByt_V_Data> DicBytList { get; set; }
        public DicByt_V()
        {
            this.DicBytList = new List<DicByt_V_Data>();
        }
        /// <summary>
        /// Returns the service's result code. Any value other than "0" leaves DicBytList as it was,
        /// and an empty "0" result leaves it empty.
        /// </summary>
        public string GetData()
        {
            List<IMSsjcContract.DDicByt> _list = new List<IMSsjcContract.DDicByt>();
            string rt = PublicHelper.SsjcService.GetDicBytList(PublicHelper.LicenseKey, out _list);
            if (rt == "0")
            {
                DicBytList.Clear();
                if (_list.Count > 0)
                {
                    _list.ToList().ForEach(n =>
                    {
                        DicByt_V_Data _model = new DicByt_V_Data();
                        _model.DTOToViewModel(n);
                        DicBytList.Add(_model);
                    });
                }
            }
            return rt;
        }
    }
    /// <summary>
    /// One Byt dictionary item. Each setter raises a change notice named after its property so that
    /// bound controls update.
    /// </summary>
    public class DicByt_V_Data : NotifyPropertyChangedBase
    {
        private int iD;
        public int ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
                this.OnPropertyChanged("ID");
            }
        }
        private string code;
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
                this.OnPropertyChanged("Code");
            }
        }
        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string pYM;
        public string PYM
        {
            get
            {
                return this.pYM;
            }
            set
            {
                this.pYM = value;
                this.OnPropertyChanged("PYM");
            }
        }
        #region 扩展属性
        /// <summary>
        /// 是否选中
        /// </summary>
        private bool isSel;
        /// <summary>
        /// Not part of the DTO, so new items start unticked. ClzdByt and CxzdByt in UCWkssjclr_V
        /// use it as the tick for the record being edited.
        /// </summary>
        public bool IsSel
        {
            get { return this.isSel; }
            set
            {
                this.isSel = value;
                this.OnPropertyChanged("IsSel");
            }
        }
        #endregion

        /// <summary>
        /// Copies ID, Code, Name, PYM and MDSTATE from the DTO. IsSel is left as it was.
        /// </summary>
        internal void DTOToViewModel(IMSsjcContract.DDicByt model)
        {
            this.ID = model.ID;
            this.Code = model.Code;
            this.Name = model.Name;
            this.PYM = model.PYM;
            this.MDSTATE = model.MDSTATE;
        }
        /// <summary>
        /// Builds a new DTO from the same five fields, so the tick is never sent back.
        /// </summary>
        internal IMSsjcContract.DDicByt ViewModelToDTO()
        {
            return new IMSsjcContract.DDicByt
            {
                ID = this.ID,
                Code = this.Code,
                Name = this.Name,
                PYM = this.PYM,
                MDSTATE = this.MDSTATE
            };

        }
    }
    public class DicByt_V_Test
    {

    }
    /// <summary>
    /// 数据字典 抗菌药物
    /// </summary>
    public class DicKjyw_V
    {
        public List<DicKjyw_V_Data> DicKjywList { get; set; }
        public DicKjyw_V()
        {
            this.DicKjywList = new List<DicKjyw_V_Data>();
        }
        /// <summary>
        /// Uses the same refill rule as DicByt_V.GetData, applied to the antibiotic dictionary.
        /// </summary>
        public string GetData()
        {
            List<IMSsjcContract.DDicKjyw> _list = new List<IMSsjcContract.DDicKjyw>();
            string rt = PublicHelper.SsjcService.GetDicKjywList(PublicHelper.LicenseKey,out _list);
            if (rt == "0")
            {
                DicKjywList.Clear();
                if (_list.Count > 0)
                {
                    _list.ToList().ForEach(n => 
                    {
                        DicKjyw_V_Data _model = new DicKjyw_V_Data();
                        _model.DTOToViewModel(n);
                        DicKjywList.Add(_model);
                    });
                }
            }
            return rt;
        }
    }
    /// <summary>
    /// Antibiotic dictionary item with the same fields and notices as DicByt_V_Data. Its IsSel is
    /// what ClzdKjyw sets and CxzdKjyw reads.
    /// </summary>
    public class DicKjyw_V_Data : NotifyPropertyChangedBase
    {
        private int iD;
        public int ID
        {
            get
            {
                return this.iD;
            }
            set
            {
                this.iD = value;
                this.OnPropertyChanged("ID");
            }
        }
        private string code;
        public string Code
        {
            get
            {
                return this.code;
            }
            set
            {
                this.code = value;
                this.OnPropertyChanged("Code");
            }
        }
        private string name;
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
                this.OnPropertyChanged("Name");
            }
        }
        private string pYM;
        public string PYM
        {
            get
            {
                return this.pYM;
            }
            set
            {
                this.pYM = value;
                this.OnPropertyChanged("PYM");
            }
        }
        #region 扩展属性
        /// <summary>
        /// 是否选中
        /// </summary>
        private bool isSel;
        public bool IsSel
        {
            get { return this.isSel; }
            set
            {
                this.isSel = value;
                this.OnPropertyChanged("IsSel");
            }
        }
        #endregion

        /// <summary>
        /// Copies the same five fields as DicByt_V_Data does, and IsSel again stays untouched.
        /// </summary>
        internal void DTOToViewModel(IMSsjcContract.DDicKjyw model)
        {
            this.ID = model.ID;
            this.Code = model.Code;
            this.Name = model.Name;
            this.PYM = model.PYM;
            this.MDSTATE = model.MDSTATE;
        }
        internal IMSsjcContract.DDicKjyw ViewModelToDTO()
        {
            return new IMSsjcContract.DDicKjyw
            {
                ID = this.ID,
                Code = this.Code,
                Name = this.Name,
                PYM = this.PYM,
                MDSTATE = this.MDSTATE
            };

        }
    }
}
