/*
 * Drives the VAC monitoring report screen. It queries records for a date range from the VAC
 * service into VacList, lets the user add, select and delete records, and saves the ones that
 * changed. Saving runs in a fixed order: GetQrSave first warns about day rows whose VAC type
 * conflicts with attached antibiotic or VAP data, and ClearErrorData can strip that data.
 * CheckData then validates each live record, and only after that are the DTOs sent and the list
 * reloaded. Service calls report success with the string "0". VacMainViewModel holds one record's
 * header, converts it to and from its DTO and reports each new Sjsj through SjsjEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SysPub;
using VACDTO.DTO;
using System.Collections.ObjectModel;
using SysPub.Enums;

namespace UCVACClient.ViewModel
{

    /// <summary>
    /// VAC监测信息上报 视图model
    /// </summary>
    public class VacReportViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The default query range is the last 30 days by server time, taken once when the view
        /// model is created.
        /// </summary>
        private DateTime? sDate = Pub.ServerDateTime.AddDays(-30);
        /// <summary>
        /// The end of the range is the same server time the start is offset from, so the default
        /// range spans 30 days.
        /// </summary>
        private DateTime? eDate = Pub.ServerDateTime;
        public DateTime? SDate
        {
            get
            {
                return sDate;
            }
            set
            {
                sDate = value;
                OnPropertyChanged("SDate");
            }
        }

        public DateTime? EDate
        {
            get
            {
                return eDate;
            }
            set
            {
                eDate = value;
                OnPropertyChanged("EDate");
            }
        }

        /// <summary>
        /// 数据列表
        /// </summary>
        public ObservableCollection<VacViewModel> VacList { get; set; }

        private VacViewModel _SelectVAC;
        /// <summary>
        /// The selected record. The setter only stores it, and any loading from the service is put
        /// off until the property is next read.
        /// </summary>
        public VacViewModel SelectVAC
        {
            // Reading the selection loads the full record from the service once for a record
            // flagged iscx. The flag is then cleared whatever code GetDataBYCode returns.
            get
            {
                if (this._SelectVAC != null && this._SelectVAC.iscx)
                {
                    this.GetDataBYCode(this._SelectVAC);
                    this._SelectVAC.iscx = false;
                }
                return _SelectVAC;
            }
            set
            {
                _SelectVAC = value;
                OnPropertyChanged("SelectVAC");
            }
        }
        public VacReportViewModel()
        {
            this.VacList = new ObservableCollection<VacViewModel>();

        }
        #region  接口

        /// <summary>
        /// 查询
        /// </summary>
        public string GetData()
        {
            // Both dates are required. The result is "0" on success, otherwise the message or
            // service code.
            if (!this.SDate.HasValue)
            {
                return "查询条件日期范围不能为空";
            }
            if (!this.EDate.HasValue)
            {
                return "查询条件日期范围不能为空";
            }

            // The list is cleared before the call, so a query that does not return "0" leaves it
            // empty.
            this.VacList.Clear();
            List<DVAC> list = new List<DVAC>();
            // The service fills list through the out parameter. Its return value is passed back to
            // the caller unchanged.
            string flag = Pub.VACService.GetVACZBBYHospitalID(Pub.Lic, this.SDate.Value, this.EDate.Value, out list);
            if (flag == "0")
            {
                // Each returned DVAC becomes a new VacViewModel, so none of the old view models
                // survive a query.
                for (int i = 0; i < list.Count; i++)
                {
                    VacViewModel model = new VacViewModel();
                    model.DTOtoViewmodel(list[i]);
                    this.VacList.Add(model);
                }
            }
            return flag;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public string SaveData(ref string msg)
        {
            string flag = string.Empty;
            StringBuilder _sb = new StringBuilder();

            // Only records whose isSave is true are warned about, validated and sent.
            List<VacViewModel> modelList = this.VacList.ToList().FindAll(n => n.isSave);
            // GetQrSave always overwrites msg, so whatever the caller passed in is discarded.
            GetQrSave(modelList, ref msg);
            // When there are warnings, the method returns an empty flag with msg holding the
            // warnings and the closing question. In that case nothing is validated or sent.
            if (string.IsNullOrEmpty(msg))
            {
                modelList.ForEach(n =>
                {
                    // Records marked DEL skip CheckData but are still sent below, so the service
                    // receives their deletion.
                    if (n.MDSTATE != ModelState.DEL)
                    {
                        string checkResult = n.CheckData();
                        if (!string.IsNullOrEmpty(checkResult))
                        {
                            _sb.AppendLine(checkResult);
                        }
                    }
                });
                // flag now holds the joined validation messages. A non-empty value is returned as
                // is, and it never equals "0".
                flag = _sb.ToString();

                if (string.IsNullOrEmpty(flag))
                {
                    List<DVAC> _dlist = new List<DVAC>();
                    modelList.ForEach(n =>
                    {
                        // Every filtered record is converted, including the deleted ones.
                        _dlist.Add(n.ViewmodeltoDto());
                    });

                    // The whole batch goes to the service in one call.
                    flag = Pub.VACService.SaveVAC(Pub.Lic, _dlist);
                    if (flag == "0")
                    {
                        // A successful save reloads the list from the service, replacing every
                        // view model.
                        this.GetData();
                    }

                }

            }
            return flag;
        }

        /// <summary>
        /// 警告弹窗
        /// </summary>
        private void GetQrSave(List<VacViewModel> modelList, ref string msg)
        {
            StringBuilder _sb = new StringBuilder();
            modelList.ForEach(n =>
            {
                // Each day row of each changed record is checked on its own, and each row adds at
                // most one message.
                n.VACJcMxList.ToList().ForEach(m =>
                {
                    string msgTemp = string.Empty;
                    #region VAC、IVAC
                    // A VAC row may keep a VAP block only if that block is already marked DEL. A
                    // null block or a deleted one passes.
                    if (m.VacType == "VAC")//VAC
                    {
                        if (m.Vap != null)
                            if (m.Vap.MDSTATE != ModelState.DEL)
                            {
                                msgTemp = string.Format("时间{0}:不是IVAC，但却存在VAP数据。", m.InDate.Value.ToString("yyyy-MM-dd"));
                            }
                    }
                    #endregion VAC、IVAC

                    #region VAC、IVAC 新增菜单
                    // A row with no VAC type may have neither a live antibiotic block nor a live
                    // VAP block.
                    if (string.IsNullOrEmpty(m.VacType))
                    {
                        if (
                            (m.Antibiotic != null && m.Antibiotic.VACKjywZb.MDSTATE != ModelState.DEL)
                            || (m.Vap != null && m.Vap.MDSTATE != ModelState.DEL))
                        {
                            if (m.Vap != null && m.Vap.MDSTATE != ModelState.DEL)
                            {
                                msgTemp = string.Format("时间{0}:不是VAC、IVAC，但却存在抗菌药物和VAP数据。", m.InDate.Value.ToString("yyyy-MM-dd"));
                            }
                            else
                            {
                                msgTemp = string.Format("时间{0}:不是VAC、IVAC，但却存在抗菌药物数据。", m.InDate.Value.ToString("yyyy-MM-dd"));
                            }
                        }
                    }
                    #endregion VAC、IVAC 新增菜单
                    // The header line is written once for each offending row, so a record with two
                    // bad rows lists its CardNO twice.
                    if (!string.IsNullOrEmpty(msgTemp))
                    {
                        // Messages are grouped under the patient's CardNO.
                        _sb.AppendLine(string.Format("住院号{0}：", n.VACJcZb.CardNO));
                        _sb.AppendLine(msgTemp);
                    }
                });
            });

            // The question is added only when there is at least one warning, so an empty msg means
            // there were no conflicts.
            if (!string.IsNullOrEmpty(_sb.ToString()))
            {
                _sb.AppendLine("确认删除后才能正常保存，是否确认删除？");
            }
            msg = _sb.ToString();
        }





        /// <summary>
        /// Removes exactly what GetQrSave warns about. An empty type drops both blocks and VAC
        /// drops the VAP. IVAC rows are left as they are.
        /// </summary>
        public void ClearErrorData()
        {
            // Uses the same isSave filter as SaveData, so it touches exactly the rows that
            // GetQrSave checked.
            List<VacViewModel> modelList = this.VacList.ToList().FindAll(n => n.isSave);
            modelList.ForEach(n =>
            {
                n.VACJcMxList.ToList().ForEach(m =>
                    {
                        // The blocks are copied to locals because properties cannot be passed by
                        // ref. Writing them back lets unsaved blocks become null on the row.
                        VacAntibioticViewModel kjyw = m.Antibiotic;
                        VVAPData vap = m.Vap;
                        // A row with an empty type loses both blocks. Saved blocks are marked DEL
                        // and unsaved ones become null.
                        if (string.IsNullOrEmpty(m.VacType))
                        {
                            m.ClearAntibiotic(ref kjyw);
                            m.ClearVap(ref vap);
                        }
                        #region VAC、IVAC
                        // Only the VAP block is removed here, and the antibiotic block of a VAC
                        // row is kept.
                        if (m.VacType == "VAC")//VAC
                        {
                            m.ClearVap(ref vap);
                        }
                        #endregion VAC、IVAC
                        // The locals are written back even when nothing was cleared, and in that
                        // case the row keeps the same references.
                        m.Antibiotic = kjyw;
                        m.Vap = vap;
                    });

            });
        }

        /// <summary>
        /// 根据编码获取实体数据
        /// </summary>
        public string GetDataBYCode(VacViewModel model)
        {
            DVAC dmodel = null;
            // The lookup uses the header Code. If the code is not "0", the model keeps its current
            // values.
            string flag = Pub.VACService.GetVACBYCode(Pub.Lic, model.VACJcZb.Code, out dmodel);
            if (flag == "0")
            {
                // On success the model is overwritten in place from the loaded DVAC.
                model.DTOtoViewmodel(dmodel);
            }
            return flag;
        }
        public void AddVAC()
        {
            VacViewModel model = new VacViewModel();
            // iscx is false so that selecting the new record does not try to load it from the
            // service.
            model.iscx = false;
            // ADDVAC prepares the new record before it is shown.
            model.ADDVAC();
            // Inserting at index 0 puts the new record at the top of the list.
            this.VacList.Insert(0, model);
        }

        /// <summary>
        /// An unsaved record is only removed from the list and "0" is returned without calling the
        /// service. A saved record is marked deleted with all its rows and saved at once.
        /// </summary>
        public string DelVAC(VacViewModel model, ref string msg)
        {
            string flag = "0";
            if (model.MDSTATE == ModelState.ADD)
            {
                // Only the list entry is removed, and no call reaches the service.
                this.VacList.Remove(model);
            }
            else
            {
                // The record and its header are both set to DEL so that each carries the deletion
                // into its DTO.
                model.MDSTATE = ModelState.DEL;
                model.VACJcZb.MDSTATE = ModelState.DEL;

                // The loop runs backwards because removing unsaved rows shifts later indexes.
                for (int i = model.VACJcMxList.Count - 1; i >= 0; i--)
                {
                    if (model.VACJcMxList[i].MDSTATE == ModelState.ADD)
                    {
                        model.VACJcMxList.Remove(model.VACJcMxList[i]);
                    }
                    else
                    {
                        // A saved row is marked DEL and its blocks are cleared. Afterward
                        // GetQrSave finds no live antibiotic or VAP data on it, so the delete is
                        // not held back by a warning.
                        model.VACJcMxList[i].MDSTATE = ModelState.DEL;
                        VacAntibioticViewModel kjyw = model.VACJcMxList[i].Antibiotic;
                        VVAPData vap = model.VACJcMxList[i].Vap;
                        model.VACJcMxList[i].ClearAntibiotic(ref kjyw);
                        model.VACJcMxList[i].ClearVap(ref vap);
                        model.VACJcMxList[i].Antibiotic = kjyw;
                        model.VACJcMxList[i].Vap = vap;
                    }
                }
                // msg receives any confirmation text from SaveData.
                flag = this.SaveData(ref msg);
            }
            return flag;
        }

        #endregion 接口
    }


    /// <summary>
    /// 主表VACJC
    /// </summary>
    public class VacMainViewModel : NotifyPropertyChangedBase
    {
        private int iD;
        private string hospitalID;
        private string deptCode;
        private string deptName;
        private string cardNO;
        private string hxjBH;
        private string code;
        private DateTime? sjsj;
        private DateTime? createDate;
        public bool isEnableSjsj;


        public VacMainViewModel()
        {
        }

        #region View与DTO转换

        /// <summary>
        /// Fills the header from its DTO. Setting Sjsj here goes through the property, so an
        /// attached SjsjEvent handler fires when the loaded value is not null.
        /// </summary>
        internal void DTOToViewModel(DVACJcZb model)
        {
            this.ID = model.ID;
            this.HospitalID = model.HospitalID;
            this.DeptCode = model.DeptCode;
            this.DeptName = model.DeptName;
            this.CardNO = model.CardNO;
            this.HxjBH = model.HxjBH;
            this.Code = model.Code;
            this.Sjsj = model.Sjsj;
            this.CreateDate = model.CreateDate;
            // Loaded records start with Sjsj editing disabled and MDSTATE NONE.
            this.IsEnableSjsj = false;
            // MDSTATE is reset after every setter has run, so a loaded header reads as unchanged.
            this.MDSTATE = ModelState.NONE;
        }
        /// <summary>
        /// Copies the header values and MDSTATE into a new DTO. IsEnableSjsj is a view-only flag
        /// and is not sent.
        /// </summary>
        internal DVACJcZb ViewModelToDTO()
        {
            DVACJcZb model = new DVACJcZb();
            model.ID = this.ID;
            model.HospitalID = this.HospitalID;
            model.DeptCode = this.DeptCode;
            model.DeptName = this.DeptName;
            model.CardNO = this.CardNO;
            model.HxjBH = this.HxjBH;
            model.Code = this.Code;
            model.Sjsj = this.Sjsj;
            model.CreateDate = this.CreateDate;
            model.MDSTATE = this.MDSTATE;
            return model;
        }


        #endregion View与DTO转换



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

        public string DeptCode
        {
            get
            {
                return deptCode;
            }
            set
            {
                deptCode = value;
                OnPropertyChanged("DeptCode");
            }
        }

        public string DeptName
        {
            get
            {
                return deptName;
            }
            set
            {
                deptName = value;
                OnPropertyChanged("DeptName");
            }
        }

        public string CardNO
        {
            get
            {
                return cardNO;
            }
            set
            {
                cardNO = value;
                OnPropertyChanged("CardNO");
            }
        }

        public string HxjBH
        {
            get
            {
                return hxjBH;
            }
            set
            {
                hxjBH = value;
                OnPropertyChanged("HxjBH");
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

        public DateTime? Sjsj
        {
            get
            {
                return sjsj;
            }
            set
            {
                // The field is stored and notified before the handler runs, so the handler already
                // sees the new value in Sjsj.
                sjsj = value;
                OnPropertyChanged("Sjsj");
                // SjsjEvent fires only when a value is set; clearing Sjsj does not notify.
                if (this.sjsj.HasValue)
                {
                    if (this.SjsjEvent != null)
                    {
                        // The handler gets the non-null DateTime value rather than the nullable
                        // one.
                        this.SjsjEvent(this.Sjsj.Value);
                    }
                }
            }
        }

        public DateTime? CreateDate
        {
            get
            {
                return createDate;
            }
            set
            {
                createDate = value;
                OnPropertyChanged("CreateDate");
            }
        }
        /// <summary>
        /// The signature for the single handler that SjsjEvent holds. It takes the newly set Sjsj
        /// as a DateTime.
        /// </summary>
        public delegate void SjsjDelegate(DateTime vacdate);
        /// <summary>
        /// A delegate property, so only one handler can be attached at a time.
        /// </summary>
        public SjsjDelegate SjsjEvent { get; set; }


        /// <summary>
        /// The backing field isEnableSjsj is public, so writing to it directly skips the change
        /// notification that this setter raises.
        /// </summary>
        public bool IsEnableSjsj
        {
            get
            {
                return isEnableSjsj;
            }
            set
            {
                // Only this setter raises a change for IsEnableSjsj, and DTOToViewModel uses it to
                // turn editing off after a load.
                isEnableSjsj = value;
                OnPropertyChanged("IsEnableSjsj");
            }
        }
    }
}
