/*
 * Holds the list of hospital-infection burden matching surveys returned by the service for a date
 * range, plus the one survey currently being edited. Each list entry gets GetDataByCode as its
 * query callback, so selecting an entry through IsSelected replaces Yygrfdppdcb with a separately
 * loaded copy. Save and Del send that single current survey through SaveYygrfdppdcbList, and on a
 * "0" reply they reload the list with GetData, which also resets the current survey. Each service
 * call returns "0" on success, and any other string is passed back to the caller as the message.
 * Add, DelRy and DelMx change only local state until the next save.
 */
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 医院感染负担匹配调查表
    /// </summary>
    public class SurveyViewModel
    {
        /// <summary>
        /// SDate and EDate bound the query in GetData. The constructor sets them to five years
        /// before the service's current time and to that time.
        /// </summary>
        public DateTime? SDate { get; set; }
        public DateTime? EDate { get; set; }
        /// <summary>
        /// The survey rows shown to the user. Every entry added here by GetData or Add has
        /// GetDataByCode attached as its callback.
        /// </summary>
        public List<SurveyData> VYygrfdppdcbDataList { get; set; }

        /// <summary>
        /// The survey being edited, which Save, Del, DelRy and DelMx all act on. It is a separate
        /// object from the matching list entry, except right after Add.
        /// </summary>
        public SurveyData Yygrfdppdcb { get; set; }
        public PatientInf PatientInfo { get; set; }

        /// <summary>
        /// 获取数据
        /// </summary>
        public string GetData()
        {
            List<DYygrfdppdcb> list = new List<DYygrfdppdcb>();
            // The service fills list through the out parameter.
            string str = Pub.ImService.GetYygrfdppdcbList(out list, Pub.lic, Pub.curUserInfo.HospitalID, SDate, EDate);
            if (str == "0")
            {
                // The list is cleared only after a successful query, so the previous rows stay
                // when the query fails.
                VYygrfdppdcbDataList.Clear();
                list.ForEach(n =>
                {
                    SurveyData vYygrfdppdcb = new SurveyData();
                    vYygrfdppdcb.DTOToViewModel(n);
                    // Without this callback, setting IsSelected on the entry could not load its
                    // details.
                    vYygrfdppdcb.GetDataByCode += GetDataByCode;
                    VYygrfdppdcbDataList.Add(vYygrfdppdcb);
                });
            }
            // Yygrfdppdcb is reset whether or not the load succeeded.
            Yygrfdppdcb = new SurveyData();
            return str;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public string Save()
        {
            // This default message is returned when there is no current survey, or when it lacks a
            // time or a hospital.
            string str = "请选择一项调查表。";
            if (Yygrfdppdcb != null)
            {
                if (Yygrfdppdcb.Tbsj != null && !string.IsNullOrEmpty(Yygrfdppdcb.Tbyy))
                {
                    // Counts every survey in the list, including an unsaved new one, by Tbsj
                    // year. Example: two entries in the same year block the save.
                    if (VYygrfdppdcbDataList.GroupBy(l => l.Tbsj.Value.Year).Where(g => g.Count() > 1).Count() <= 0) //判断一年是否添加了多份调查
                    {
                        // Yygrfdppdcb is a separate instance built by GetDataByCode, so
                        // Tbsj is taken from the list entry with the same ID.
                        Yygrfdppdcb.Tbsj = VYygrfdppdcbDataList.Find(n => n.ID == Yygrfdppdcb.ID).Tbsj;
                        // The messages from the two sub-forms are joined, and any non-empty text
                        // stops the save and is returned.
                        str = Yygrfdppdcb.YygrglbddcbSy.CheckData();
                        str += Yygrfdppdcb.Yygrglbddcb.CheckData();
                        if (string.IsNullOrEmpty(str))
                        {
                            // x stays 0 unless a detail row is found whose control case stayed in
                            // hospital for less time than the infected case stayed before
                            // infection. In that case x holds the row's Djz group number. Example:
                            // a control stay of 5 days against infection 8 days after admission
                            // gives 5 < 8, so the group of the first such row is reported.
                            int x = 0;
                            for (int i = 0; i < Yygrfdppdcb.YygrfdppdcbMxList.Count; i++)
                            {
                                DateTime? cysj = Yygrfdppdcb.YygrfdppdcbMxList[i].ControlDischargeTime;
                                DateTime? rysj = Yygrfdppdcb.YygrfdppdcbMxList[i].ControlAdmissionTime;
                                DateTime? rysj2 = Yygrfdppdcb.YygrfdppdcbMxList[i].Rysj11;
                                DateTime? grrq = Yygrfdppdcb.YygrfdppdcbMxList[i].CaseInfectionDate;
                                // A row with any of the four dates missing is skipped.
                                if (cysj != null && rysj != null && rysj2 != null && grrq != null && (cysj.Value - rysj.Value) < (grrq.Value - rysj2.Value))
                                {
                                    x = Yygrfdppdcb.YygrfdppdcbMxList[i].Djz.Value;
                                    break;
                                }
                            }
                            // If the user answers No in the Yes/No prompt, str becomes the cancel
                            // marker tested below, and that text is returned.
                            if (x > 0 && MessageBox.Show(null, "医院感染负担匹配调查表中第" + x + "组存在对照病例住院总时长（出院时间-入院时间）小于医院感染患者发生感染前的住院时长（感染时间-入院时间）的数据，是否继续保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                str = "取消保存";
                            }
                            if (str != "取消保存")
                            {
                                List<DYygrfdppdcb> list = new List<DYygrfdppdcb>();
                                // Only the current survey is sent, and its MDSTATE travels with it
                                // in the DTO.
                                list.Add(Yygrfdppdcb.ViewModelToDTO());
                                str = Pub.ImService.SaveYygrfdppdcbList(Pub.lic, list);
                                if (str == "0")
                                {
                                    // Reloading rebuilds the list and resets Yygrfdppdcb to an
                                    // empty survey.
                                    GetData();
                                }
                            }
                        }
                    }
                    else
                    {
                        str = "当前年份调查表已经存在，请重新确认！一年只能添加一份调查表。";
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 增加对象
        /// </summary>
        public void Add()
        {
            // Only one unsaved new survey may exist at a time, so a call made while one is pending
            // does nothing.
            if (!VYygrfdppdcbDataList.Exists(n => n.MDSTATE == ModelState.ADD))
            {
                SurveyData vYygrfdppdcb = new SurveyData();
                // The survey time comes from the service clock, not from the local machine.
                vYygrfdppdcb.Tbsj = Pub.ImService.GetDateTime(Pub.lic);
                vYygrfdppdcb.Tbyy = Pub.curUserInfo.HospitalID;
                vYygrfdppdcb.MDSTATE = ModelState.ADD;
                vYygrfdppdcb.GetDataByCode += GetDataByCode;
                // The new survey goes to the top of the list and becomes current directly, so here
                // it is the same object as the list entry.
                VYygrfdppdcbDataList.Insert(0, vYygrfdppdcb);
                Yygrfdppdcb = vYygrfdppdcb;
            }
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public string Del()
        {
            string str = "请选择一项调查表。";
            if (Yygrfdppdcb != null)
            {
                if (Yygrfdppdcb.Tbsj != null && !string.IsNullOrEmpty(Yygrfdppdcb.Tbyy))
                {
                    // A persisted survey is deleted by flagging it and all its children DEL
                    // and sending it through the same save call, whose answer is returned. A new
                    // survey is only removed from the local list.
                    if (Yygrfdppdcb.MDSTATE != ModelState.ADD)
                    {
                        Yygrfdppdcb.MDSTATE = ModelState.DEL;
                        Yygrfdppdcb.YygrfdppdcbMxList.ForEach(n => n.MDSTATE = ModelState.DEL);
                        Yygrfdppdcb.Yygrglbddcb.MDSTATE = ModelState.DEL;
                        Yygrfdppdcb.Yygrglbddcb.RyjgList.ForEach(n => n.MDSTATE = ModelState.DEL);
                        Yygrfdppdcb.YygrglbddcbSy.MDSTATE = ModelState.DEL;
                        List<DYygrfdppdcb> list = new List<DYygrfdppdcb>();
                        list.Add(Yygrfdppdcb.ViewModelToDTO());
                        str = Pub.ImService.SaveYygrfdppdcbList(Pub.lic, list);
                        if (str == "0")
                        {
                            GetData();
                        }
                    }
                    else
                    {
                        // Add never sets ID, so a new survey still has ID 0, and the first list
                        // entry with that ID is removed.
                        VYygrfdppdcbDataList.RemoveAt(VYygrfdppdcbDataList.FindIndex(n => n.ID == Yygrfdppdcb.ID));
                        Yygrfdppdcb = new SurveyData();
                        str = "0";
                    }
                }
            }
            return str;
        }

        /// <summary>
        /// 删除入院结果
        /// </summary>
        public void DelRy(RyItem model)
        {
            // Nothing happens unless the current survey has a time and a hospital and at least one
            // row in RyjgList.
            if (Yygrfdppdcb.Tbsj != null && !string.IsNullOrEmpty(Yygrfdppdcb.Tbyy) && Yygrfdppdcb.Yygrglbddcb.RyjgList.Count > 0)
            {
                // Unsaved rows are simply removed. Persisted rows are found by ID and flagged
                // DEL, so the next save carries the delete.
                if (model.MDSTATE == ModelState.ADD)
                {
                    Yygrfdppdcb.Yygrglbddcb.RyjgList.Remove(model);
                }
                else
                {
                    Yygrfdppdcb.Yygrglbddcb.RyjgList.Find(n => n.ID == model.ID).MDSTATE = ModelState.DEL;
                }
            }
        }

        /// <summary>
        /// 删除匹配结果
        /// </summary>
        public void DelMx(InfectionCaseDetail model)
        {
            // The guard and the ADD/DEL handling match DelRy, applied to the matched detail rows.
            if (Yygrfdppdcb.Tbsj != null && !string.IsNullOrEmpty(Yygrfdppdcb.Tbyy) && Yygrfdppdcb.YygrfdppdcbMxList.Count > 0)
            {
                if (model.MDSTATE == ModelState.ADD)
                {
                    Yygrfdppdcb.YygrfdppdcbMxList.Remove(model);
                }
                else
                {
                    Yygrfdppdcb.YygrfdppdcbMxList.Find(n => n.ID == model.ID).MDSTATE = ModelState.DEL;
                }
            }
        }

        /// <summary>
        /// An empty Code marks an unsaved survey, so a fresh ADD survey is built. Otherwise the
        /// details are fetched, and Yygrfdppdcb is left unchanged if the fetch fails.
        /// </summary>
        public void GetDataByCode(SurveyData model)
        {
            if (string.IsNullOrEmpty(model.Code))
            {
                Yygrfdppdcb = new SurveyData();
                Yygrfdppdcb.Tbsj = Pub.ImService.GetDateTime(Pub.lic);
                Yygrfdppdcb.Tbyy = Pub.curUserInfo.HospitalID;
                Yygrfdppdcb.MDSTATE = ModelState.ADD;
            }
            else
            {
                DYygrfdppdcb dYygrfdppdcb = new DYygrfdppdcb();
                // The whole selected entry is converted to a DTO and sent as the lookup key.
                if (Pub.ImService.GetYygrfdppdcbDetailsList(out dYygrfdppdcb, Pub.lic, model.ViewModelToDTO()) == "0")
                {
                    Yygrfdppdcb = new SurveyData();
                    Yygrfdppdcb.DTOToViewModel(dYygrfdppdcb);
                }
            }
        }

        /// <summary>
        /// Creates an empty current survey and reads the service clock once, so Pub.ImService must
        /// be usable before construction.
        /// </summary>
        public SurveyViewModel()
        {
            this.VYygrfdppdcbDataList = new List<SurveyData>();
            this.Yygrfdppdcb = new SurveyData();
            DateTime time = Pub.ImService.GetDateTime(Pub.lic);
            this.SDate = time.AddYears(-5);
            this.EDate = time;
        }
    }

    /// <summary>
    /// One survey: its header fields, the matched case detail rows in YygrfdppdcbMxList, and two
    /// sub-forms, with each setter raising a change notification. Selection is passed to the owning
    /// view model through the GetDataByCode delegate.
    /// </summary>
    public class SurveyData : NotifyPropertyChangedBase
    {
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

        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; OnPropertyChanged("Code"); }
        }

        private string tbyy;
        /// <summary>
        /// 调查医院
        /// </summary>
        public string Tbyy
        {
            get { return tbyy; }
            set { tbyy = value; OnPropertyChanged("Tbyy"); }
        }

        private string tbyyName;
        /// <summary>
        /// 调查医院名称
        /// </summary>
        public string TbyyName
        {
            get { return tbyyName; }
            set { tbyyName = value; OnPropertyChanged("TbyyName"); }
        }

        private DateTime? tbsj;
        /// <summary>
        /// 调查时间
        /// </summary>
        public DateTime? Tbsj
        {
            get { return tbsj; }
            set
            {
                tbsj = value;
                OnPropertyChanged("Tbsj");
            }
        }

        private List<InfectionCaseDetail> yygrfdppdcbMxList;
        public List<InfectionCaseDetail> YygrfdppdcbMxList
        {
            get { return yygrfdppdcbMxList; }
            set
            {
                yygrfdppdcbMxList = value;
                OnPropertyChanged("YygrfdppdcbMxList");
            }
        }

        private HospitalInfo yygrglbddcb;
        /// <summary>
        /// 医院感染归因死亡病例调查表
        /// </summary>
        public HospitalInfo Yygrglbddcb
        {
            get { return yygrglbddcb; }
            set { yygrglbddcb = value; OnPropertyChanged("Yygrglbddcb"); }
        }

        private HospitalUnitInfo yygrglbddcbSy;
        /// <summary>
        /// 医院感染归因死亡病例调查表事由
        /// </summary>
        public HospitalUnitInfo YygrglbddcbSy
        {
            get { return yygrglbddcbSy; }
            set { yygrglbddcbSy = value; OnPropertyChanged("YygrglbddcbSy"); }
        }

        private bool isSelected;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                isSelected = value;
                // The callback runs on every assignment, true or false, before the notification.
                // It must be assigned beforehand, because invoking a null delegate throws.
                GetDataByCode(this);
                OnPropertyChanged("IsSelected");
            }
        }

        public delegate void Query(SurveyData model);
        /// <summary>
        /// 查询方法
        /// </summary>
        public Query GetDataByCode { get; set; }

        public SurveyData()
        {
            // The child objects start non-null, so Save, Del and the delete helpers can use them
            // without checks.
            YygrfdppdcbMxList = new List<InfectionCaseDetail>();
            Yygrglbddcb = new HospitalInfo();
            YygrglbddcbSy = new HospitalUnitInfo();
        }

        /// <summary>
        /// The child objects are rebuilt from scratch each time. A null DTO part leaves an empty
        /// default in its place.
        /// </summary>
        public void DTOToViewModel(DYygrfdppdcb model)
        {
            ID = model.ID;
            Code = model.Code;
            Tbyy = model.Tbyy;
            Tbsj = model.Tbsj;
            TbyyName = model.TbyyName;
            YygrglbddcbSy = new HospitalUnitInfo();
            if (model.YygrglbddcbSy != null)
            {
                this.YygrglbddcbSy.DTOToViewModel(model.YygrglbddcbSy);
            }
            Yygrglbddcb = new HospitalInfo();
            if (model.Yygrglbddcb != null)
            {
                Yygrglbddcb.DTOToViewModel(model.Yygrglbddcb);
            }
            YygrfdppdcbMxList = new List<InfectionCaseDetail>();
            if (model.YygrfdppdcbMxList != null)
            {
                for (int i = 0; i < model.YygrfdppdcbMxList.Count; i++)
                {
                    InfectionCaseDetail vYygrfdppdcbMx = new InfectionCaseDetail();
                    vYygrfdppdcbMx.DTOToViewModel(model.YygrfdppdcbMxList[i]);
                    this.YygrfdppdcbMxList.Add(vYygrfdppdcbMx);
                }
            }
            // MDSTATE comes from the DTO instead of being forced to NONE.
            this.MDSTATE = model.MDSTATE;
        }
        /// <summary>
        /// Child objects are converted only when non-null. MDSTATE is copied unchanged, including
        /// the DEL that Del sets.
        /// </summary>
        public DYygrfdppdcb ViewModelToDTO()
        {
            DYygrfdppdcb dYygrfdppdcb = new DYygrfdppdcb();
            dYygrfdppdcb.ID = ID;
            dYygrfdppdcb.Code = Code;
            dYygrfdppdcb.Tbyy = Tbyy;
            dYygrfdppdcb.TbyyName = TbyyName;
            dYygrfdppdcb.Tbsj = Tbsj;
            if (YygrglbddcbSy != null)
                dYygrfdppdcb.YygrglbddcbSy = YygrglbddcbSy.ViewModelToDTO();
            if (Yygrglbddcb != null)
                dYygrfdppdcb.Yygrglbddcb = Yygrglbddcb.ViewModelToDTO();
            if (YygrfdppdcbMxList != null)
            {
                for (int i = 0; i < YygrfdppdcbMxList.Count; i++)
                {
                    dYygrfdppdcb.YygrfdppdcbMxList.Add(YygrfdppdcbMxList[i].ViewModelToDTO());
                }
            }
            dYygrfdppdcb.MDSTATE = this.MDSTATE;
            return dYygrfdppdcb;
        }
    }
}
