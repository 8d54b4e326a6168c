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
    public class InfectionBurdenSurveyViewModel
    {
        public DateTime? SDate { get; set; }
        public DateTime? EDate { get; set; }
        public List<InfectionBurdenSurveyItemViewModel> VYygrfdppdcbDataList { get; set; }

        public InfectionBurdenSurveyItemViewModel CurrentSurvey { get; set; }
        public PatientInf PatientInfo { get; set; }

        /// <summary>
        /// 获取数据
        /// </summary>
        public string GetData()
        {
            List<DYygrfdppdcb> list = new List<DYygrfdppdcb>();
            // Loads surveys for the current user's hospital between SDate and EDate. The list is
            // replaced only on success, and each item is wired to GetDataByCode so that selecting
            // it loads its details.
            string str = Pub.ImService.GetYygrfdppdcbList(out list, Pub.lic, Pub.curUserInfo.HospitalID, SDate, EDate);
            if (str == "0")
            {
                VYygrfdppdcbDataList.Clear();
                list.ForEach(n =>
                {
                    InfectionBurdenSurveyItemViewModel vYygrfdppdcb = new InfectionBurdenSurveyItemViewModel();
                    vYygrfdppdcb.DTOToViewModel(n);
                    vYygrfdppdcb.GetDataByCode += GetDataByCode;
                    VYygrfdppdcbDataList.Add(vYygrfdppdcb);
                });
            }
            // CurrentSurvey is reset whether or not the load succeeded.
            CurrentSurvey = new InfectionBurdenSurveyItemViewModel();
            return str;
        }

        /// <summary>
        /// 保存
        /// </summary>
        public string Save()
        {
            string str = "请选择一项调查表。";
            if (CurrentSurvey != null)
            {
                if (CurrentSurvey.ReportTime != null && !string.IsNullOrEmpty(CurrentSurvey.ReportingHospital))
                {
                    // Counts every survey in the list, including an unsaved new one, by ReportTime
                    // year. Example: two entries in the same year block the save.
                    if (VYygrfdppdcbDataList.GroupBy(l => l.ReportTime.Value.Year).Where(g => g.Count() > 1).Count() <= 0) //判断一年是否添加了多份调查
                    {
                        // CurrentSurvey is a separate instance built by GetDataByCode, so
                        // ReportTime is taken from the list entry with the same ID.
                        CurrentSurvey.ReportTime = VYygrfdppdcbDataList.Find(n => n.ID == CurrentSurvey.ID).ReportTime;
                        str = CurrentSurvey.ControlCaseSummary.CheckData();
                        str += CurrentSurvey.ControlCase.CheckData();
                        if (string.IsNullOrEmpty(str))
                        {
                            int x = 0;
                            for (int i = 0; i < CurrentSurvey.DetailList.Count; i++)
                            {
                                DateTime? cysj = CurrentSurvey.DetailList[i].ControlDischargeTime;
                                DateTime? rysj = CurrentSurvey.DetailList[i].ControlAdmissionTime;
                                DateTime? rysj2 = CurrentSurvey.DetailList[i].CaseAdmissionTime;
                                DateTime? grrq = CurrentSurvey.DetailList[i].CaseInfectionDate;
                                // Rows missing any of the four dates are skipped. Example: a
                                // control stay from day 1 to day 6 (5 days) against a case
                                // admitted day 1 and infected day 11 (10 days) triggers the
                                // warning. Only the first such group is reported.
                                if (cysj != null && rysj != null && rysj2 != null && grrq != null && (cysj.Value - rysj.Value) < (grrq.Value - rysj2.Value))
                                {
                                    x = CurrentSurvey.DetailList[i].MatchGroup.Value;
                                    break;
                                }
                            }
                            // The prompt appears only when a group was found. Answering No sets
                            // the "取消保存" text, which blocks the save below and is returned to the
                            // caller.
                            if (x > 0 && MessageBox.Show(null, "医院感染负担匹配调查表中第" + x + "组存在对照病例住院总时长（出院时间-入院时间）小于医院感染患者发生感染前的住院时长（感染时间-入院时间）的数据，是否继续保存？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                str = "取消保存";
                            }
                            if (str != "取消保存")
                            {
                                List<DYygrfdppdcb> list = new List<DYygrfdppdcb>();
                                list.Add(CurrentSurvey.ViewModelToDTO());
                                str = Pub.ImService.SaveYygrfdppdcbList(Pub.lic, list);
                                if (str == "0")
                                {
                                    // Reloading rebuilds the list and resets CurrentSurvey to an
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
            // Only one unsaved survey may exist at a time. It goes to the top of the list and
            // takes its report time from the service clock.
            if (!VYygrfdppdcbDataList.Exists(n => n.MDSTATE == ModelState.ADD))
            {
                InfectionBurdenSurveyItemViewModel vYygrfdppdcb = new InfectionBurdenSurveyItemViewModel();
                vYygrfdppdcb.ReportTime = Pub.ImService.GetDateTime(Pub.lic);
                vYygrfdppdcb.ReportingHospital = Pub.curUserInfo.HospitalID;
                vYygrfdppdcb.MDSTATE = ModelState.ADD;
                VYygrfdppdcbDataList.Insert(0, vYygrfdppdcb);
                CurrentSurvey = vYygrfdppdcb;
            }
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        public string Del()
        {
            string str = "请选择一项调查表。";
            if (CurrentSurvey != null)
            {
                if (CurrentSurvey.ReportTime != null && !string.IsNullOrEmpty(CurrentSurvey.ReportingHospital))
                {
                    // A persisted survey is deleted by flagging it and all its children DEL
                    // and sending it through the same save call. A new survey is only removed from
                    // the local list.
                    if (CurrentSurvey.MDSTATE != ModelState.ADD)
                    {
                        CurrentSurvey.MDSTATE = ModelState.DEL;
                        CurrentSurvey.DetailList.ForEach(n => n.MDSTATE = ModelState.DEL);
                        CurrentSurvey.ControlCase.MDSTATE = ModelState.DEL;
                        CurrentSurvey.ControlCase.RyjgList.ForEach(n => n.MDSTATE = ModelState.DEL);
                        CurrentSurvey.ControlCaseSummary.MDSTATE = ModelState.DEL;
                        List<DYygrfdppdcb> list = new List<DYygrfdppdcb>();
                        list.Add(CurrentSurvey.ViewModelToDTO());
                        str = Pub.ImService.SaveYygrfdppdcbList(Pub.lic, list);
                        if (str == "0")
                        {
                            GetData();
                        }
                    }
                    else
                    {
                        VYygrfdppdcbDataList.RemoveAt(VYygrfdppdcbDataList.FindIndex(n => n.ID == CurrentSurvey.ID));
                        CurrentSurvey = new InfectionBurdenSurveyItemViewModel();
                    }
                    str = "0";
                }
            }
            return str;
        }

        /// <summary>
        /// 删除入院结果
        /// </summary>
        public void DelRy(StaffStructureViewModel model)
        {
            if (CurrentSurvey.ReportTime != null && !string.IsNullOrEmpty(CurrentSurvey.ReportingHospital) && CurrentSurvey.ControlCase.RyjgList.Count > 0)
            {
                // Unsaved rows are simply removed. Persisted rows are found by ID and flagged
                // DEL, so the next save carries the delete.
                if (model.MDSTATE == ModelState.ADD)
                {
                    CurrentSurvey.ControlCase.RyjgList.Remove(model);
                }
                else
                {
                    CurrentSurvey.ControlCase.RyjgList.Find(n => n.ID == model.ID).MDSTATE = ModelState.DEL;
                }
            }
        }

        /// <summary>
        /// 删除匹配结果
        /// </summary>
        public void DelMx(InfectionMatchCaseViewModel model)
        {
            if (CurrentSurvey.ReportTime != null && !string.IsNullOrEmpty(CurrentSurvey.ReportingHospital) && CurrentSurvey.DetailList.Count > 0)
            {
                if (model.MDSTATE == ModelState.ADD)
                {
                    CurrentSurvey.DetailList.Remove(model);
                }
                else
                {
                    CurrentSurvey.DetailList.Find(n => n.ID == model.ID).MDSTATE = ModelState.DEL;
                }
            }
        }

        /// <summary>
        /// An empty Code marks an unsaved survey, so a fresh ADD survey is built. Otherwise the
        /// details are fetched, and CurrentSurvey is left unchanged if the fetch fails.
        /// </summary>
        public void GetDataByCode(InfectionBurdenSurveyItemViewModel model)
        {
            if (string.IsNullOrEmpty(model.Code))
            {
                CurrentSurvey = new InfectionBurdenSurveyItemViewModel();
                CurrentSurvey.ReportTime = Pub.ImService.GetDateTime(Pub.lic);
                CurrentSurvey.ReportingHospital = Pub.curUserInfo.HospitalID;
                CurrentSurvey.MDSTATE = ModelState.ADD;
            }
            else
            {
                DYygrfdppdcb dYygrfdppdcb = new DYygrfdppdcb();
                if (Pub.ImService.GetYygrfdppdcbDetailsList(out dYygrfdppdcb, Pub.lic, model.ViewModelToDTO()) == "0")
                {
                    CurrentSurvey = new InfectionBurdenSurveyItemViewModel();
                    CurrentSurvey.DTOToViewModel(dYygrfdppdcb);
                }
            }
        }

        public InfectionBurdenSurveyViewModel()
        {
            this.VYygrfdppdcbDataList = new List<InfectionBurdenSurveyItemViewModel>();
            this.CurrentSurvey = new InfectionBurdenSurveyItemViewModel();
            // The default search range runs from five years before the service's current time up
            // to that time.
            DateTime time = Pub.ImService.GetDateTime(Pub.lic);
            this.SDate = time.AddYears(-5);
            this.EDate = time;
        }
    }

    public class InfectionBurdenSurveyItemViewModel : NotifyPropertyChangedBase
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
        public string ReportingHospital
        {
            get { return tbyy; }
            set { tbyy = value; OnPropertyChanged("ReportingHospital"); }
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
        public DateTime? ReportTime
        {
            get { return tbsj; }
            set
            {
                tbsj = value;
                OnPropertyChanged("ReportTime");
            }
        }

        private List<InfectionMatchCaseViewModel> yygrfdppdcbMxList;
        public List<InfectionMatchCaseViewModel> DetailList
        {
            get { return yygrfdppdcbMxList; }
            set
            {
                yygrfdppdcbMxList = value;
                OnPropertyChanged("DetailList");
            }
        }

        private InfectionSurveyViewModel yygrglbddcb;
        /// <summary>
        /// 医院感染归因死亡病例调查表
        /// </summary>
        public InfectionSurveyViewModel ControlCase
        {
            get { return yygrglbddcb; }
            set { yygrglbddcb = value; OnPropertyChanged("ControlCase"); }
        }

        private HospitalInfoViewModel yygrglbddcbSy;
        /// <summary>
        /// 医院感染归因死亡病例调查表事由
        /// </summary>
        public HospitalInfoViewModel ControlCaseSummary
        {
            get { return yygrglbddcbSy; }
            set { yygrglbddcbSy = value; OnPropertyChanged("ControlCaseSummary"); }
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
                // Both selecting and deselecting invoke the query delegate, before the change
                // notice is raised.
                GetDataByCode(this);
                OnPropertyChanged("IsSelected");
            }
        }

        public delegate void Query(InfectionBurdenSurveyItemViewModel model);
        /// <summary>
        /// 查询方法
        /// </summary>
        public Query GetDataByCode { get; set; }

        public InfectionBurdenSurveyItemViewModel()
        {
            // The children start non-null so Save and Del can reach them without checks.
            DetailList = new List<InfectionMatchCaseViewModel>();
            ControlCase = new InfectionSurveyViewModel();
            ControlCaseSummary = new HospitalInfoViewModel();
        }

        public void DTOToViewModel(DYygrfdppdcb model)
        {
            ID = model.ID;
            Code = model.Code;
            ReportingHospital = model.Tbyy;
            ReportTime = model.Tbsj;
            TbyyName = model.TbyyName;
            // Children are always replaced with fresh instances, even when the DTO part is null,
            // so they are never null after loading.
            ControlCaseSummary = new HospitalInfoViewModel();
            if (model.YygrglbddcbSy != null)
            {
                this.ControlCaseSummary.DTOToViewModel(model.YygrglbddcbSy);
            }
            ControlCase = new InfectionSurveyViewModel();
            if (model.Yygrglbddcb != null)
            {
                ControlCase.DTOToViewModel(model.Yygrglbddcb);
            }
            DetailList = new List<InfectionMatchCaseViewModel>();
            if (model.YygrfdppdcbMxList != null)
            {
                for (int i = 0; i < model.YygrfdppdcbMxList.Count; i++)
                {
                    InfectionMatchCaseViewModel vYygrfdppdcbMx = new InfectionMatchCaseViewModel();
                    vYygrfdppdcbMx.DTOToViewModel(model.YygrfdppdcbMxList[i]);
                    this.DetailList.Add(vYygrfdppdcbMx);
                }
            }
            // MDSTATE comes from the DTO instead of being forced to NONE.
            this.MDSTATE = model.MDSTATE;
        }
        public DYygrfdppdcb ViewModelToDTO()
        {
            DYygrfdppdcb dYygrfdppdcb = new DYygrfdppdcb();
            dYygrfdppdcb.ID = ID;
            dYygrfdppdcb.Code = Code;
            dYygrfdppdcb.Tbyy = ReportingHospital;
            dYygrfdppdcb.TbyyName = TbyyName;
            dYygrfdppdcb.Tbsj = ReportTime;
            if (ControlCaseSummary != null)
                dYygrfdppdcb.YygrglbddcbSy = ControlCaseSummary.ViewModelToDTO();
            if (ControlCase != null)
                dYygrfdppdcb.Yygrglbddcb = ControlCase.ViewModelToDTO();
            if (DetailList != null)
            {
                for (int i = 0; i < DetailList.Count; i++)
                {
                    dYygrfdppdcb.YygrfdppdcbMxList.Add(DetailList[i].ViewModelToDTO());
                }
            }
            dYygrfdppdcb.MDSTATE = this.MDSTATE;
            return dYygrfdppdcb;
        }
    }
}
