/*
 * Backs the surgical-site-infection entry screen. It holds a date range and Ssmc filter, the
 * records loaded from the service, and two lazily loaded code dictionaries whose IsSel ticks the
 * screen binds to. GetData fills the record list, and AddData and DelData change it. SaveData
 * validates changed records with CheckData, sends the whole list and reloads it on success.
 * ClzdKjyw or ClzdByt copies a record's entries onto the shared dictionary ticks before they are
 * shown. CxzdKjyw or CxzdByt must then run to write the ticks back as ADD, DEL, NONE or MOD
 * entries, or the save will not see them.
 */
using IMSsjcContract;
using SysPub;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Xml.Serialization;
using SZXSBDTO;
using Microsoft.Win32;

namespace IMSsjcClient
{
    /// <summary>
    /// 外科手术部位感染数据录入
    /// </summary>
    public class UCWkssjclr_V : NotifyPropertyChangedBase
    {
        /// <summary>
        /// SDate and EDate bound the records GetData asks for. The constructor sets both through
        /// the backing fields to the last 30 days, so no change notice is raised at construction.
        /// </summary>
        private System.DateTime _SDate;
        public System.DateTime SDate
        {
            get
            {
                return this._SDate;
            }
            set
            {
                this._SDate = value;
                this.OnPropertyChanged("SDate");
            }
        }
        private System.DateTime _EDate;
        public System.DateTime EDate
        {
            get
            {
                return this._EDate;
            }
            set
            {
                this._EDate = value;
                this.OnPropertyChanged("EDate");
            }
        }
        /// <summary>
        /// Ssmc is sent with the date range as a filter in GetData.
        /// </summary>
        public string Ssmc { get; set; }
        public string Bh { get; set; }

        private List<DicKjyw_V_Data> dicKjywList;
        /// <summary>
        /// Loaded on first read through DicKjyw_V, and that load raises no change notice. A failed
        /// fetch still yields an empty list that is not null, so later reads do not retry; only the
        /// setter replaces the list and notifies.
        /// </summary>
        public List<DicKjyw_V_Data> DicKjywList
        {
            get
            {
                if (dicKjywList == null)
                {
                    DicKjyw_V _dicKjyw_V = new DicKjyw_V();
                    _dicKjyw_V.GetData();
                    this.dicKjywList = _dicKjyw_V.DicKjywList;
                }
                return dicKjywList;
            }
            set
            {
                this.dicKjywList = value;
                this.OnPropertyChanged("DicKjywList");
            }
        }
        private List<DicByt_V_Data> dicBytList;
        /// <summary>
        /// Loaded lazily from DicByt_V in the same way as DicKjywList, with the same no-retry
        /// behaviour when the fetch fails.
        /// </summary>
        public List<DicByt_V_Data> DicBytList
        {
            get
            {
                if (dicBytList == null)
                {
                    DicByt_V _dicByt_V = new DicByt_V();
                    _dicByt_V.GetData();
                    this.dicBytList = _dicByt_V.DicBytList;
                }
                return dicBytList;
            }
            set
            {
                this.dicBytList = value;
                this.OnPropertyChanged("DicBytList");
            }
        }
        private string _Qtkjyw;
        /// <summary>
        /// Free text for the antibiotic entry with code "999". ClzdKjyw fills it from a record, and
        /// CxzdKjyw writes it back to that record.
        /// </summary>
        public string Qtkjyw
        {
            get
            {
                return this._Qtkjyw;
            }
            set
            {
                this._Qtkjyw = value;
                this.OnPropertyChanged("Qtkjyw");
            }
        }
        /// <summary>
        /// Records shown on the screen, changed by GetData, AddData, DelData and SaveData. It is a
        /// plain List and this class raises no notice for it, so adds and removals are not
        /// announced to the view from here.
        /// </summary>
        public List<UCWkssjclr_V_Data> WkssjcList { get; set; }

        private UCWkssjclr_V_Data _CheckDataModel;
        /// <summary>
        /// The first record that CheckData found invalid, or null when the last check passed. It
        /// has no setter, so only CheckData changes it.
        /// </summary>
        public UCWkssjclr_V_Data CheckDataModel
        {
            get
            {
                return this._CheckDataModel;
            }
        }
        /// <summary>
        /// One dialog instance serves every ImportData call.
        /// </summary>
        private OpenFileDialog sp = new OpenFileDialog();
        public UCWkssjclr_V()
        {
            this.WkssjcList = new List<UCWkssjclr_V_Data>();
            this._SDate = DateTime.Now.AddDays(-30);
            this._EDate = DateTime.Now;
        }
        /// <summary>
        /// Asks the service for records between SDate and EDate, filtered by Ssmc. Only on "0" is
        /// the list cleared and refilled, with each DTO wrapped in a new data object. Any other
        /// result leaves the old rows in place and is returned as the message.
        /// </summary>
        public string GetData()
        {
            List<DWkssjc> _list = new List<DWkssjc>();
            string rt = PublicHelper.SsjcService.GetWkssjcList(PublicHelper.LicenseKey, this.SDate, this.EDate, this.Ssmc, out _list);
            if (rt == "0")
            {
                WkssjcList.Clear();
                _list.ToList().ForEach(n =>
                {
                    UCWkssjclr_V_Data _model = new UCWkssjclr_V_Data();
                    _model.DTOToViewModel(n);
                    WkssjcList.Add(_model);
                });
            }
            return rt;
        }

        #region 数据检查
        /// <summary>
        /// Checks only records whose MDSTATE is neither NONE nor DEL. Returns the messages for the
        /// first invalid record joined into one string and points _CheckDataModel at that record.
        /// An empty string means every checked record passed.
        /// </summary>
        private string CheckData()
        {
            
            StringBuilder _errorStr = new StringBuilder();
            // Cleared first so that a passing check leaves no record from an earlier run.
            _CheckDataModel = null;
            foreach (UCWkssjclr_V_Data _model in WkssjcList)
            {
                if (_model.MDSTATE != SysPub.Enums.ModelState.NONE && _model.MDSTATE != SysPub.Enums.ModelState.DEL)
                {
                    // Each Yes/No checkbox pair is folded into its single field here. The checks
                    // further down read Qjss and Zrw, so this step has to come before them.
                    _model.Qjss = PublicHelper.CheckBoolDataSet(_model.QjssYes,_model.QjssNo);
                    _model.Zrw = PublicHelper.CheckBoolDataSet(_model.ZrwYes, _model.ZrwNo);
                    _model.Sykjyw = PublicHelper.CheckBoolDataSet(_model.SykjywYes,_model.SykjywNo);
                    _model.Wssq = PublicHelper.CheckBoolDataSet(_model.WssqYes, _model.WssqNo);
                    _model.Szyy = PublicHelper.CheckBoolDataSet(_model.SzyyYes, _model.SzyyNo);
                    _model.Shyy = PublicHelper.CheckBoolDataSet(_model.ShyyYes, _model.ShyyNo);
                    _model.Ssbwgr = PublicHelper.CheckBoolDataSet(_model.SsbwgrYes, _model.SsbwgrNo);
                    _model.Sxjpy = PublicHelper.CheckBoolDataSet(_model.SxjpyYes, _model.SxjpyNo);

                    if (string.IsNullOrEmpty(_model.Zyh))
                    {
                        _errorStr.Append("住院号不能为空、\n");
                    }
                        if (string.IsNullOrEmpty(_model.Xm))
                    {
                        _errorStr.Append("姓名不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Xb))
                    {
                        _errorStr.Append("性别不能为空、\n");
                    }
                    // Where a field is nullable, ToString gives an empty string when no value is
                    // set, and that is how these checks catch unset numbers and dates.
                    if (string.IsNullOrEmpty(_model.Nls.ToString()))
                    {
                        _errorStr.Append("年龄不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Ryrq.ToString()))
                    {
                        _errorStr.Append("入院日期不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Cyrq.ToString()))
                    {
                        _errorStr.Append("出院日期不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Tnb.ToString()))
                    {
                        _errorStr.Append("糖尿病不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Sg))
                    {
                        _errorStr.Append("身高不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Tz))
                    {
                        _errorStr.Append("体重不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Ssmc))
                    {
                        _errorStr.Append("手术名称不能为空、\n");
                    }
                    // Ccsj is required only when Ssmc equals "2".
                    if (_model.Ssmc == "2")
                    {
                        if (string.IsNullOrEmpty(_model.Ccsj))
                        {
                            _errorStr.Append("产程时间不能为空、\n");
                        }
                    }
                    if (string.IsNullOrEmpty(_model.Qm.ToString()))
                    {
                        _errorStr.Append("全麻不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Ssrq.ToString()))
                    {
                        _errorStr.Append("手术日期不能为空、\n");
                    }
                   
                    if (string.IsNullOrEmpty(_model.Sscxsj.ToString()))
                    {
                        _errorStr.Append("手术持续时间不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Asa.ToString()))
                    {
                        _errorStr.Append("ASA评分不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Qklx.ToString()))
                    {
                        _errorStr.Append("切口类型不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Qjss.ToString()))
                    {
                        _errorStr.Append("腔镜手术不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Sslx.ToString()))
                    {
                        _errorStr.Append("手术类型不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Zrw.ToString()))
                    {
                        _errorStr.Append("植入物不能为空、\n");
                    }
                    // When SykjywYes is ticked, at least one of WssqYes, SzyyYes or ShyyYes must
                    // also be ticked. The No boxes do not count towards this.
                    if (_model.SykjywYes)
                    {
                        if (!_model.WssqYes && !_model.SzyyYes && !_model.ShyyYes)
                        {
                            _errorStr.Append("必须勾选术前用药或术中或术后用药其中一个、\n");
                        }
                    }
                    if (string.IsNullOrEmpty(_model.Zdys))
                    {
                        _errorStr.Append("主刀医生不能为空、\n");
                    }
                    if (string.IsNullOrEmpty(_model.Tbr))
                    {
                        _errorStr.Append("填表人不能为空、\n");
                    }
                    // Order checks compare calendar dates only. For example, Ryrq at 10:00 and
                    // Cyrq at 08:00 on the same day give Compare 0 and pass. The checks against
                    // now compare full date and time.
                    if (_model.Ryrq != null)
                    {
                        if (_model.Cyrq != null)
                        {
                            if (DateTime.Compare(_model.Ryrq.Value.Date, _model.Cyrq.Value.Date) == 1)
                            {
                                _errorStr.Append("入院日期不能大于出院日期、\n");
                            }
                        }
                    }
                    if (_model.Ryrq != null)
                    {
                        if (_model.Ryrq.GetValueOrDefault() > System.DateTime.Now)
                        {
                            _errorStr.Append("入院日期不能大于当前时间、\n");
                        }
                    }
                    if (_model.Ssrq != null)
                    {
                        if (_model.Cyrq != null)
                        {
                            if (DateTime.Compare(_model.Ssrq.Value.Date, _model.Cyrq.Value.Date) == 1)
                            {
                                _errorStr.Append("手术日期不能大于出院日期、\n");
                            }
                        }
                    }
                    if (_model.Ssrq != null)
                    {
                        if (_model.Ssrq.GetValueOrDefault() > System.DateTime.Now)
                        {
                            _errorStr.Append("手术日期不能大于当前时间、\n");
                        }
                    }
                    if (_model.Ryrq != null)
                    {
                        if (_model.Ssrq != null)
                        {
                            if (DateTime.Compare(_model.Ryrq.Value.Date, _model.Ssrq.Value.Date) == 1)
                            {
                                _errorStr.Append("入院日期不能大于手术日期、\n");
                            }
                        }
                    }

                    if (_model.Cyrq != null)
                    {
                        if (_model.Cyrq.GetValueOrDefault() > System.DateTime.Now)
                        {
                            _errorStr.Append("出院日期不能大于当前时间、\n");
                        }
                    }

                    // When SsbwgrYes is ticked, Grbw must be set to something other than "0", and
                    // Grrq must have a value.
                    if (_model.SsbwgrYes)
                    {
                        if (string.IsNullOrEmpty(_model.Grbw) || _model.Grbw=="0")
                        {
                            _errorStr.Append("感染部位不能为空、\n");
                        }
                        if (string.IsNullOrEmpty(_model.Grrq.ToString()))
                        {
                            _errorStr.Append("感染日期不能为空、\n");
                        }
                    }
                    // An error stops the scan at this record, so later records are checked only
                    // after this one passes.
                    if (_errorStr.Length > 0)
                    {
                        _CheckDataModel = _model;
                        break;
                    }

                }
            }
            return _errorStr.ToString();
        }
        #endregion
        /// <summary>
        /// Runs CheckData first and returns its text if any record fails. Otherwise every record in
        /// the list, unchanged ones included, is converted and sent in one SaveWkssjcList call. On
        /// "0" the list is rebuilt by GetData with the current filters, which replaces the local
        /// objects with fresh ones. An empty list yields a message instead of a call.
        /// </summary>
        public string SaveData()
        {
            string rt = CheckData();
            if (string.IsNullOrEmpty(rt))
            {
                List<DWkssjc> _modellist = new List<DWkssjc>();
                WkssjcList.ToList().ForEach(n =>
                {
                    _modellist.Add(n.ViewModelToDTO());
                });
                if (_modellist.Count > 0)
                {
                    rt = PublicHelper.SsjcService.SaveWkssjcList(PublicHelper.LicenseKey, _modellist);
                    if (rt == "0")
                    {
                        // The reload's own return value is ignored, so SaveData still returns the
                        // save's "0".
                        GetData();
                    }
                }
                else
                {
                    rt = "没有需要保存的数据";
                }
            }
            return rt;
        }
        
        /// <summary>
        /// Returns "0" after removing an unsaved record and a message when nothing is selected. In
        /// every other case it returns whatever SaveData returns.
        /// </summary>
        public string DelData(UCWkssjclr_V_Data _model)
        {
            string rt = "0";
            if (_model != null)
            {
                // A record still in ADD state was never stored, so it is only removed from the
                // list. Any other record is marked DEL and saved at once.
                if (_model.MDSTATE != SysPub.Enums.ModelState.ADD)
                {
                    // Every matching record is marked DEL together with its KjywList and BytList
                    // entries, so the children's deletion goes out in the same save.
                    WkssjcList.ToList().ForEach(n =>
                    {
                        // Records are matched on the selected record's Bh.
                        if (n.Bh == _model.Bh)
                        {
                            n.MDSTATE = SysPub.Enums.ModelState.DEL;
                            n.KjywList.ForEach(m =>
                            {
                                m.MDSTATE = SysPub.Enums.ModelState.DEL;
                            });
                            n.BytList.ForEach(p =>
                            {
                                p.MDSTATE = SysPub.Enums.ModelState.DEL;
                            });
                        }
                    });
                    // This save also checks and sends every other pending edit. If any of them
                    // fails CheckData, nothing is sent, the error text is returned, and the
                    // matched records stay marked DEL in the list.
                    rt = this.SaveData();
                    if (string.IsNullOrEmpty(rt))
                    {
                        return rt;
                    }
                }
                else
                {
                    this.WkssjcList.Remove(_model);
                }
               
            }
            else
            {
                rt = "没有选中需要删除的数据";
            }
            return rt;
        }
        /// <summary>
        /// Appends an empty record to the end of the list and returns it so the caller can select
        /// and edit it. Nothing reaches the service until SaveData runs.
        /// </summary>
        public UCWkssjclr_V_Data AddData()
        {
            UCWkssjclr_V_Data _model = new UCWkssjclr_V_Data();
            WkssjcList.Add(_model);
            return _model;
        }
        #region 数据字典测定

        /// <summary>
        /// Ticks each antibiotic in the shared list that the record holds, ignoring entries already
        /// marked DEL. Call it before showing the list for a record, because the ticks otherwise
        /// still reflect the last record synced.
        /// </summary>
        public void ClzdKjyw(UCWkssjclr_V_Data model)
        {
            // Every dictionary item's IsSel is set here, including false for codes the record does
            // not hold.
            for (int i = 0; i < this.DicKjywList.Count; i++)
            {
                if (model.KjywList.Exists(m => m.Code == DicKjywList[i].Code && m.MDSTATE != SysPub.Enums.ModelState.DEL))
                {
                            DicKjywList[i].IsSel = true;
                }
                else
                {
                    DicKjywList[i].IsSel = false;
                }

            }
            // The "999" entry carries free text. Its Name goes to Qtkjyw, and if there is no such
            // entry, or only a DEL one, the box is cleared.
            VWkssjckjywbyt _model = model.KjywList.Find(n => n.Code == "999" && n.MDSTATE != SysPub.Enums.ModelState.DEL);
            if (_model != null)
            {
                this.Qtkjyw = _model.Name;
            }
            else
            {
                this.Qtkjyw = string.Empty;
            }

        }
        /// <summary>
        /// Writes the ticks back to the record. New ticks become ADD entries, and ticks on entries
        /// marked DEL restore them to NONE. Removing a tick drops an unsaved ADD entry
        /// outright, but marks a stored entry DEL so the save removes it.
        /// </summary>
        public void CxzdKjyw(UCWkssjclr_V_Data model)
        {
            for (int i = 0; i < this.DicKjywList.Count; i++)
            {
                if (DicKjywList[i].IsSel)
                {
                    // Matching here is by Code alone, whatever the entry's state. A tick on an
                    // entry already held as NONE, ADD or MOD therefore leaves it unchanged.
                    if (!model.KjywList.Exists(n => n.Code == DicKjywList[i].Code))
                    {
                        VWkssjckjywbyt _model = new VWkssjckjywbyt();
                        _model.Bh = model.Bh;
                        _model.Name = DicKjywList[i].Name;
                        _model.Code = DicKjywList[i].Code;
                        _model.Lx = 0;
                        _model.MDSTATE = SysPub.Enums.ModelState.ADD;
                        model.KjywList.Add(_model);
                    }
                    else
                    {
                        // A deleted entry that is ticked again goes back to NONE instead of
                        // getting a second ADD row with the same Code.
                        if (model.KjywList.Exists(n => n.Code == DicKjywList[i].Code && n.MDSTATE == SysPub.Enums.ModelState.DEL))
                        {
                            VWkssjckjywbyt _model = model.KjywList.Find(n => n.Code == DicKjywList[i].Code && n.MDSTATE == SysPub.Enums.ModelState.DEL);
                            if (_model != null)
                            {
                                _model.MDSTATE = SysPub.Enums.ModelState.NONE;
                            }
                        }
                    }
                }
                else
                {
                    if (model.KjywList.Exists(n => n.Code == DicKjywList[i].Code))
                    {
                        // Find takes the first entry with this Code. An ADD entry is dropped from
                        // the list, and an entry in any other state becomes DEL.
                        VWkssjckjywbyt _model = model.KjywList.Find(n => n.Code == DicKjywList[i].Code);
                        if (_model != null && _model.MDSTATE == SysPub.Enums.ModelState.ADD)
                        {
                            model.KjywList.Remove(_model);
                        }
                        else
                        {
                            _model.MDSTATE = SysPub.Enums.ModelState.DEL;
                        }
                    }
                }
            }
            // A non-empty Qtkjyw updates or creates the "999" entry. An empty one drops an unsaved
            // entry and marks a stored one deleted.
            if (!string.IsNullOrEmpty(Qtkjyw))
            {
                VWkssjckjywbyt _model = model.KjywList.Find(n => n.Code == "999");
                if (_model != null)
                {
                    _model.Name = Qtkjyw;
                    // A deleted "999" entry that is given text again becomes MOD rather than NONE,
                    // because its Name may now differ from the stored one.
                    if (_model.MDSTATE == SysPub.Enums.ModelState.DEL)
                        _model.MDSTATE = SysPub.Enums.ModelState.MOD;
                }
                else
                {
                    _model = new VWkssjckjywbyt();
                    _model.Bh = model.Bh;
                    _model.Name = Qtkjyw;
                    _model.Code = "999";
                    _model.Lx = 0;
                    _model.MDSTATE = SysPub.Enums.ModelState.ADD;
                    model.KjywList.Add(_model);
                }
            }
            else
            {
                VWkssjckjywbyt _model = model.KjywList.Find(n => n.Code == "999");
                if (_model != null && _model.MDSTATE == SysPub.Enums.ModelState.ADD)
                    model.KjywList.Remove(_model);
                else if (_model != null)
                    _model.MDSTATE = SysPub.Enums.ModelState.DEL;
            }
        }

        /// <summary>
        /// Works like ClzdKjyw but for BytList and DicBytList, with no free-text entry.
        /// </summary>
        public void ClzdByt(UCWkssjclr_V_Data model)
        {
            for (int i = 0; i < this.DicBytList.Count; i++)
            {
                if (model.BytList.Exists(m => m.Code == DicBytList[i].Code && m.MDSTATE != SysPub.Enums.ModelState.DEL))
                {
                    DicBytList[i].IsSel = true;
                }
                else
                {
                    DicBytList[i].IsSel = false;
                }
            }
        }
        /// <summary>
        /// Follows the same write-back rules as CxzdKjyw for BytList. New entries take Lx 1 instead
        /// of 0, and there is no "999" handling.
        /// </summary>
        public void CxzdByt(UCWkssjclr_V_Data model)
        {
            for (int i = 0; i < this.DicBytList.Count; i++)
            {
                if (DicBytList[i].IsSel)
                {
                    if (!model.BytList.Exists(n => n.Code == DicBytList[i].Code))
                    {
                        VWkssjckjywbyt _model = new VWkssjckjywbyt();
                        _model.Bh = model.Bh;
                        _model.Name = DicBytList[i].Name;
                        _model.Code = DicBytList[i].Code;
                        _model.Lx = 1;
                        _model.MDSTATE = SysPub.Enums.ModelState.ADD;
                        model.BytList.Add(_model);
                    }
                    else
                    {
                        if (model.BytList.Exists(n => n.Code == DicBytList[i].Code && n.MDSTATE == SysPub.Enums.ModelState.DEL))
                        {
                            VWkssjckjywbyt _model = model.BytList.Find(n => n.Code == DicBytList[i].Code && n.MDSTATE == SysPub.Enums.ModelState.DEL);
                            if (_model != null)
                            {
                                _model.MDSTATE = SysPub.Enums.ModelState.NONE;
                            }
                        }
                    }
                }
                else
                {
                    if (model.BytList.Exists(n => n.Code == DicBytList[i].Code))
                    {
                        VWkssjckjywbyt _model = model.BytList.Find(n => n.Code == DicBytList[i].Code);
                        if (_model != null && _model.MDSTATE == SysPub.Enums.ModelState.ADD)
                        {
                            model.BytList.Remove(_model);
                        }
                        else
                        {
                            _model.MDSTATE = SysPub.Enums.ModelState.DEL;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 导入数据
        /// </summary>
        public string  ImportData()
        {
            // The progress window is created before the try so that the finally block can call
            // Stop whether the dialog was cancelled, the import ran, or something threw.
            IMSsjcClient.Page.Wkssjclr.FrmProcessBar f = new IMSsjcClient.Page.Wkssjclr.FrmProcessBar();
           string rt = string.Empty;
            sp.RestoreDirectory = true;
            sp.Filter = "xml文件(*.xml)|*.xml";
			try
			{
                // If the dialog is cancelled, the method returns an empty string.
                bool? r = sp.ShowDialog();
                if (r == true)
                {
                    // The file must hold an XML-serialized List<DWkssjcDr>. FileShare.ReadWrite
                    // lets it open even while another program has it open for writing.
                    XmlSerializer xml = new XmlSerializer(typeof(List<DWkssjcDr>));
                    Stream sr = new FileStream(sp.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    List<DWkssjcDr> _datals = (List<DWkssjcDr>)xml.Deserialize(sr);
                    sr.Close();
                    f.Topmost = true;
                    f.Show();
                    // ImportWkssjc's result is returned as it is, and WkssjcList is not reloaded
                    // here.
                    rt = IXRIMEX.VSJSB.ImportWkssjc(_datals);
                }
			}
			catch (Exception e)
			{
                // Any exception from opening, deserializing or importing is returned as its
                // message instead of being thrown.
                rt = e.Message;
                return rt;
			}
			finally
			{
                f.Stop();
			}
			return rt;
        }
    }
}
