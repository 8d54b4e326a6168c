/*
 * Holds one matched pair of records, a case and its control, as a change-notifying view model, and
 * every setter raises a notification under its own property name. The constructor sets a one-year
 * date window and fills the department and infection-diagnosis lists from Pub.ImService.
 * DTOToViewModel loads an InfectionMatchCaseDTO into the pair and marks it ModelState.MOD, and
 * ViewModelToDTO builds a fresh transfer object from the current values. CheckData validates the
 * pair and returns an empty string when every rule passes, or a header followed by one message for
 * each failed rule. Several bool? setters and CaseGender toggle, so assigning the value already
 * held clears it.
 */
using System;
using System.Collections.Generic;
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// Case values use the suffix 11 or the Case prefix, and control values use the suffix 12 or
    /// the Control prefix. Both mapping methods pair them with the transfer object's 11 and 12
    /// members.
    /// </summary>
    public class InfectionCaseDetail:NotifyPropertyChangedBase
    {
        private int iD;
        private string code;
        /// <summary>
        /// Backs the Djz property and is null while no group number has been given.
        /// </summary>
        private int? matchGroup;
        private string name11;
        private string name12;
        private string ryks11;
        private string ryks12;
        private string caseAge;
        private string controlAge;
        private bool? caseCommunityInfection;
        private bool? controlCommunityInfection;
        private string caseGender;
        private string controlGender;
        private bool? caseDiabetes;
        private bool? controlDiabetes;
        private bool? caseFrequentReadmission;
        private bool? controlFrequentReadmission;
        private bool? caseImmunodeficiency;
        private bool? controlImmunodeficiency;
        /// <summary>
        /// Backs Rzkssj11, the case-side counterpart of controlStayStart. The transfer object
        /// carries the pair as Rzkssj11 and Rzkssj12.
        /// </summary>
        private DateTime? caseStayStart;
        private DateTime? controlStayStart;
        /// <summary>
        /// Backs Cysj11, paired with controlDischargeTime. CheckData compares it with the case
        /// admission and infection dates.
        /// </summary>
        private DateTime? caseDischargeTime;
        private DateTime? controlDischargeTime;
        private bool? caseDiedInHospital;
        private bool? controlDiedInHospital;
        private string caseHospitalCost;
        private string controlHospitalCost;
        private string caseInfectionSite;
        private string controlInfectionSite;
        private DateTime? caseInfectionDate;
        private DateTime? controlInfectionDate;
        /// <summary>
        /// sDate and eDate back SDate and EDate, which the constructor seeds and neither mapping
        /// method touches.
        /// </summary>
        private DateTime? sDate;
        private DateTime? eDate;
        /// <summary>
        /// Each dictionary list stays null unless the constructor's service call for it returns
        /// "0".
        /// </summary>
        private List<DictStandardDept> deptList;
        private List<DictInfectionDiagnoseClass> infectionDiagnoseList;
        private string caseConditionScore;
        private string controlConditionScore;
        /// <summary>
        /// Backs Rysj11, the case admission time paired with controlAdmissionTime.
        /// </summary>
        private DateTime? caseAdmissionTime;
        private DateTime? controlAdmissionTime;

        public InfectionCaseDetail()
        {
            // AddYears keeps the time and calendar day, so SDate falls exactly one year before
            // EDate, except that 29 February moves to 28 February.
            SDate = DateTime.Now.AddYears(-1);
            EDate = DateTime.Now;
            // This local shadows the deptList field, and the out argument replaces the new list.
            // Only a "0" result assigns it, and it goes through DeptList so that a change
            // notification is raised.
            List<DictStandardDept> deptList = new List<DictStandardDept>();
            // Any result other than "0" counts as failure and leaves DeptList unchanged, which for
            // a new instance is null.
            if (Pub.ImService.GetAllDictStandardDept(out deptList, Pub.lic) == "0")
            {
               
                DeptList = deptList;
                
            }
            // Loaded independently of the department list, so one call can fail while the other
            // succeeds.
            List<DictInfectionDiagnoseClass> infectionDiagnoseClassList = new List<DictInfectionDiagnoseClass>();
            if (Pub.ImService.GetAllDictInfectionDiagnoseClass(out infectionDiagnoseClassList, Pub.lic) == "0")
            {
                InfectionDiagnoseList = infectionDiagnoseClassList;
            }
        }

        /// <summary>
        /// Copies every paired field from the transfer object. The bool? setters below toggle, as
        /// does CaseGender, so those fields are written to their backing fields directly.
        /// </summary>
        public void DTOToViewModel(InfectionMatchCaseDTO model)
        {
            ID = model.ID;
            Code = model.Code;
            Djz = model.Djz;
            Name11 = model.Name11;
            Name12 = model.Name12;
            Ryks11 = model.Ryks11;
            Ryks12 = model.Ryks12;
            CaseAge = model.Nl11;
            ControlAge = model.Nl12;
            // Going through the setter here would turn matching values into a cleared answer. If
            // caseCommunityInfection already held true and the DTO also holds true, the setter
            // would store null.
            caseCommunityInfection = model.IsSqgr11; OnPropertyChanged("CaseCommunityInfection");
            controlCommunityInfection = model.IsSqgr12; OnPropertyChanged("ControlCommunityInfection");
            // CaseGender clears to "" on a repeat value, so it is written directly. ControlGender
            // has no toggle and goes through its setter.
            caseGender = model.Xb11; OnPropertyChanged("CaseGender");
            ControlGender = model.Xb12;
            caseDiabetes = model.IsTnb11; OnPropertyChanged("CaseDiabetes");
            controlDiabetes = model.IsTnb12; OnPropertyChanged("ControlDiabetes");
            caseFrequentReadmission = model.IsFfzy11; OnPropertyChanged("CaseFrequentReadmission");
            controlFrequentReadmission = model.IsFfzy12; OnPropertyChanged("ControlFrequentReadmission");
            caseImmunodeficiency = model.IsZlAz11; OnPropertyChanged("CaseImmunodeficiency");
            controlImmunodeficiency = model.IsZlAz12; OnPropertyChanged("ControlImmunodeficiency");
            // Case dates are set through the transfer-object-named properties and control dates
            // through the descriptive ones. All of these just store the value and notify.
            Rzkssj11 = model.Rzkssj11;
            ControlStayStart = model.Rzkssj12;
            Cysj11 = model.Cysj11;
            ControlDischargeTime = model.Cysj12;
            caseDiedInHospital = model.IsSw11; OnPropertyChanged("CaseDiedInHospital");
            controlDiedInHospital = model.IsSw12; OnPropertyChanged("ControlDiedInHospital");
            CaseHospitalCost = model.Zyzlzfy11;
            ControlHospitalCost = model.Zyzlzfy12;
            CaseInfectionSite = model.Grbw11;
            ControlInfectionSite = model.Grbw12;
            CaseInfectionDate = model.Grrq11;
            ControlInfectionDate = model.Grrq12;
            CaseConditionScore = model.Bqfz11;
            ControlConditionScore = model.Bqfz12;
            Rysj11 = model.Rysj11;
            ControlAdmissionTime = model.Rysj12;
            // Marks the loaded pair as modified, so that unless MDSTATE is changed later,
            // ViewModelToDTO passes MOD on.
            MDSTATE = ModelState.MOD;
        }

        /// <summary>
        /// Reads only getters, which return their fields without toggling. SDate, EDate and the two
        /// dictionary lists are not carried over.
        /// </summary>
        public InfectionMatchCaseDTO ViewModelToDTO()
        {
            InfectionMatchCaseDTO model =new InfectionMatchCaseDTO()
            {
                ID = ID,
                Code = Code,
                Djz = Djz,
                Name11 = Name11,
                Name12 = Name12,
                Ryks11 = Ryks11,
                Ryks12 = Ryks12,
                Nl11 = CaseAge,
                Nl12 = ControlAge,
                IsSqgr11 = CaseCommunityInfection,
                IsSqgr12 = ControlCommunityInfection,
                Xb11 = CaseGender,
                Xb12 = ControlGender,
                IsTnb11 = CaseDiabetes,
                IsTnb12 = ControlDiabetes,
                IsFfzy11 = CaseFrequentReadmission,
                IsFfzy12 = ControlFrequentReadmission,
                IsZlAz11 = CaseImmunodeficiency,
                IsZlAz12 = ControlImmunodeficiency,
                Rzkssj11 = Rzkssj11,
                Rzkssj12 = ControlStayStart,
                Cysj11 = Cysj11,
                Cysj12 = ControlDischargeTime,
                IsSw11 = CaseDiedInHospital,
                IsSw12 = ControlDiedInHospital,
                Zyzlzfy11 = CaseHospitalCost,
                Zyzlzfy12 = ControlHospitalCost,
                Grbw11 = CaseInfectionSite,
                Grbw12 = ControlInfectionSite,
                Grrq11 = CaseInfectionDate,
                Grrq12 = ControlInfectionDate,
                
                Bqfz11 = CaseConditionScore,
                Bqfz12 = ControlConditionScore,
                Rysj11 = Rysj11,
                Rysj12 = ControlAdmissionTime,
                
                MDSTATE = MDSTATE
            };
           
            // A new object is built on each call, so later edits to this view model leave an
            // already returned DTO unchanged.
            return model;
        }

        /// <summary>
        /// Evaluates every rule without stopping at the first failure, so one call can report
        /// several messages, one per line.
        /// </summary>
        public string CheckData()
        {
            // strB gathers the messages. The header is added at the end only if strB is not empty.
            System.Text.StringBuilder strB = new System.Text.StringBuilder();
            // Djz is an int?, so input that is not a number reaches here as null. That is
            // why this message asks for a number.
            if (!Djz.HasValue)
            {
                strB.AppendLine("请填写当前病例与对照为第几组并且为数字。");
            }
            // Each required pair yields a single message when either side is null or empty.
            if (string.IsNullOrEmpty(Name11) || string.IsNullOrEmpty(Name12))
            {
                strB.AppendLine("请填写姓名。");
            }
            if (string.IsNullOrEmpty(Ryks11) || string.IsNullOrEmpty(Ryks12))
            {
                strB.AppendLine("请填写入住科室。");
            }
            if (string.IsNullOrEmpty(CaseAge) || string.IsNullOrEmpty(ControlAge))
            {
                strB.AppendLine("请填写年龄,单位岁，不满1岁的用小数代替。");
            }
            else
            {
                // The ages are parsed only once both are non-empty. A non-numeric value on either
                // side gives the must-be-a-number message instead of the range checks.
                decimal nl01, nl02;
                bool flag, flag2;
                // decimal.TryParse uses the current culture, so the separator in a fractional age
                // such as 0.5 follows that culture.
                flag = decimal.TryParse(CaseAge, out nl01);
                flag2 = decimal.TryParse(ControlAge, out nl02);
                if (flag && flag2)
                {
                    // The infant rule is tested first, and when it fires the five-year rule is
                    // skipped: case 0.5 with control 3 reports only the infant message. It looks
                    // only at the case side, so case 3 with control 0.5 falls through to the
                    // difference test, where 2.5 passes.
                    if (nl01 < 1 && nl02 >= 1)
                    {
                        strB.AppendLine("不满1岁的婴幼儿病例应选择1岁以内的对照。");
                    }
                    else
                    {
                        // The limit is inclusive. Ages 30 and 35 differ by 5 and pass, 30 and 36
                        // differ by 6 and fail, and 2.5 against 7.6 differs by 5.1 and also fails.
                        if (Math.Abs(nl01 - nl02) > 5)
                        {
                            strB.AppendLine("病例与对照年龄应相差≤5岁。");
                        }
                    }

                }
                else
                {
                    strB.AppendLine("年龄应为数字。");
                }
            }
            // An unselected CaseGender may be "" after its toggle has cleared it, and
            // IsNullOrEmpty treats that the same as null.
            if (string.IsNullOrEmpty(CaseGender) || string.IsNullOrEmpty(ControlGender))
            {
                strB.AppendLine("请选择性别。");
            }
            if (!CaseCommunityInfection.HasValue || !ControlCommunityInfection.HasValue)
            {
                strB.AppendLine("请选择入院时是否社区感染。");
            }
            if (!CaseFrequentReadmission.HasValue||!ControlFrequentReadmission.HasValue)
            {
                strB.AppendLine("请选择一年内是否反复住院（≥2次/年）。");
            }
            if (! CaseImmunodeficiency.HasValue ||! ControlImmunodeficiency.HasValue)
            {
                strB.AppendLine("请选择是否有肿瘤、艾滋、营养不良等免疫功能低下的情况。");
            }
            if (string.IsNullOrEmpty(CaseConditionScore) || string.IsNullOrEmpty(ControlConditionScore))
            {
                strB.AppendLine("请选择病情分值。");
            }
            // Admission time is required on both sides, but the stay-start pair Rzkssj11 and
            // ControlStayStart is not checked anywhere here.
            if (!Rysj11.HasValue || !ControlAdmissionTime.HasValue)
            {
                strB.AppendLine("请选择入院时间。");
            }
            if (!Cysj11.HasValue||!ControlDischargeTime.HasValue)
            {
                strB.AppendLine("请选择出院时间。");
            }
            if (!CaseDiedInHospital.HasValue || !ControlDiedInHospital.HasValue)
            {
                strB.AppendLine("请选择住院期间是否死亡。");
            }
            if (string.IsNullOrEmpty(CaseHospitalCost) || string.IsNullOrEmpty(ControlHospitalCost))
            {
                strB.AppendLine("请填写本次住院诊疗总费用。");
            }
            // Infection site and date are required only for the case side.
            if (string.IsNullOrEmpty(CaseInfectionSite))
            {
                strB.AppendLine("请填写感染部位。");
            }
            if (!CaseInfectionDate.HasValue)
            {
                strB.AppendLine("请选择感染日期。");
            }
            // The order test runs only when all four times are present, so a missing time yields
            // only the please-select message above. The test uses >=, so an admission time equal
            // to its discharge time also fails.
            if (Rysj11.HasValue && ControlAdmissionTime.HasValue && Cysj11.HasValue && ControlDischargeTime.HasValue
                && (ControlAdmissionTime >=ControlDischargeTime || Rysj11 >= Cysj11))
            {
                strB.AppendLine("入院时间应小于出院时间。");
            }
            // A comparison between DateTime? values is false when either side is null. This
            // message therefore appears only when both dates are set and the infection is on or
            // after discharge.
            if ( CaseInfectionDate >= Cysj11)
            {
                strB.AppendLine("感染日期应小于出院时间。");
            }
            // The bool? consistency checks run only when both sides are answered, so an unanswered
            // side is reported once, by the required-field check.
            if (CaseCommunityInfection != null && ControlCommunityInfection != null)
            {
                if (CaseCommunityInfection != ControlCommunityInfection)
                {
                    strB.AppendLine("入住时是否患有社区感染应一致。");
                }
            }
            if (CaseFrequentReadmission != null && ControlFrequentReadmission != null)
            {
                if (CaseFrequentReadmission != ControlFrequentReadmission)
                {
                    strB.AppendLine("一年内是否反复住院应一致。");
                }
            }
            if (CaseImmunodeficiency != null &&  ControlImmunodeficiency != null)
            {
                if (CaseImmunodeficiency != ControlImmunodeficiency)
                {
                    strB.AppendLine("是否有肿瘤、艾滋、营养不良等免疫功能低下的情况应一致。");
                }
            }
            // These string checks run when either side is non-empty. A filled case with an empty
            // control therefore gets both the required message and the mismatch message. Null on
            // one side and "" on the other skip the check altogether.
            if (!string.IsNullOrEmpty(Ryks11) || !string.IsNullOrEmpty(Ryks12))
            {
                if (Ryks11 != Ryks12)
                {
                    strB.AppendLine("入住科室应一致。");
                }
            }
            if (!string.IsNullOrEmpty(CaseGender) || !string.IsNullOrEmpty(ControlGender))
            {
                if (CaseGender != ControlGender)
                {
                    strB.AppendLine("性别应一致。");
                }
            }
            if (!string.IsNullOrEmpty(CaseConditionScore) || !string.IsNullOrEmpty(ControlConditionScore))
            {
                if (CaseConditionScore != ControlConditionScore)
                {
                    strB.AppendLine("病情评估分值应一致。");
                }
            }
            // The header is added only when at least one message exists, so an empty return means
            // the pair passed every check.
            System.Text.StringBuilder strBuilder = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(strB.ToString()))
            {
                strBuilder.AppendLine("医院感染负担匹配调查表：");
                // strB already ends in a newline and AppendLine adds another, so a non-empty
                // result ends with a blank line.
                strBuilder.AppendLine(strB.ToString());
            }
            return strBuilder.ToString();

        }

        #region 公共属性
        public int ID
        {
            get { return iD; }
            set
            {
                iD = value;
                OnPropertyChanged("ID");
            }
        }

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
        /// Exposed under this name but stored in matchGroup, and the notification uses "Djz".
        /// </summary>
        public int? Djz
        {
            get { return matchGroup; }
            set
            {
                matchGroup = value;
                OnPropertyChanged("Djz");
            }
        }

        public string Name11
        {
            get { return name11; }
            set
            {
                name11 = value;
                OnPropertyChanged("Name11");
            }
        }

        public string Name12
        {
            get { return name12; }
            set
            {
                name12 = value;
                OnPropertyChanged("Name12");
            }
        }

        public string Ryks11
        {
            get { return ryks11; }
            set
            {
                ryks11 = value;
                OnPropertyChanged("Ryks11");
            }
        }

        public string Ryks12
        {
            get { return ryks12; }
            set
            {
                ryks12 = value;
                OnPropertyChanged("Ryks12");
            }
        }

        public string CaseAge
        {
            get { return caseAge; }
            set
            {
                caseAge = value;
                OnPropertyChanged("CaseAge");
            }
        }

        public string ControlAge
        {
            get { return controlAge; }
            set
            {
                controlAge = value;
                OnPropertyChanged("ControlAge");
            }
        }

        /// <summary>
        /// Assigning the value already held clears the answer to null. Setting true while it holds
        /// true gives null, and setting false while it holds true gives false.
        /// </summary>
        public bool? CaseCommunityInfection
        {
            get { return caseCommunityInfection; }
            set
            {
                if (caseCommunityInfection == value)
                {
                    caseCommunityInfection = null;
                }
                else
                {
                    caseCommunityInfection = value;
                }
                OnPropertyChanged("CaseCommunityInfection");
            }
        }

        /// <summary>
        /// Toggles like CaseCommunityInfection, and CheckData compares the two only when both are
        /// non-null.
        /// </summary>
        public bool? ControlCommunityInfection
        {
            get { return controlCommunityInfection; }
            set
            {
                if (controlCommunityInfection==value)
                {
                    controlCommunityInfection = null;
                }
                else
                {
                    controlCommunityInfection = value;
                }
                OnPropertyChanged("ControlCommunityInfection");
            }
        }

        /// <summary>
        /// Toggles like the bool? properties but clears to "" instead of null: setting "x" while it
        /// holds "x" leaves "". CheckData treats "" and null alike as unanswered.
        /// </summary>
        public string CaseGender
        {
            get { return caseGender; }
            set
            {
                if (caseGender == value)
                {
                    caseGender = "";
                }
                else
                {
                    caseGender = value;
                }
               
                OnPropertyChanged("CaseGender");
            }
        }

        /// <summary>
        /// Stores the value as given, with no toggle, unlike CaseGender.
        /// </summary>
        public string ControlGender
        {
            get { return controlGender; }
            set
            {
                controlGender = value;
                OnPropertyChanged("ControlGender");
            }
        }

        /// <summary>
        /// Uses the same toggle as the other bool? answers. The diabetes pair is mapped in both
        /// directions, but CheckData neither requires nor compares it.
        /// </summary>
        public bool? CaseDiabetes
        {
            get { return caseDiabetes; }
            set
            {
                if (caseDiabetes == value)
                {
                    caseDiabetes = null;
                }
                else
                {
                    caseDiabetes = value;
                }
                OnPropertyChanged("CaseDiabetes");
            }
        }

        public bool? ControlDiabetes
        {
            get { return controlDiabetes; }
            set
            {
                if (controlDiabetes == value)
                {
                    controlDiabetes = null;
                }
                else
                {
                    controlDiabetes = value;
                }
                OnPropertyChanged("ControlDiabetes");
            }
        }

        public bool? CaseFrequentReadmission
        {
            get { return caseFrequentReadmission; }
            set
            {
                if (caseFrequentReadmission == value)
                {
                    caseFrequentReadmission = null;
                }
                else
                {
                    caseFrequentReadmission = value;
                }
                OnPropertyChanged("CaseFrequentReadmission");
            }
        }

        public bool? ControlFrequentReadmission
        {
            get { return controlFrequentReadmission; }
            set
            {
                if (controlFrequentReadmission == value)
                {
                    controlFrequentReadmission = null;
                }
                else
                {
                    controlFrequentReadmission = value;
                }
                OnPropertyChanged("ControlFrequentReadmission");
            }
        }

        public bool? CaseImmunodeficiency
        {
            get { return caseImmunodeficiency; }
            set
            {
                if (caseImmunodeficiency == value)
                {
                    caseImmunodeficiency = null;
                }
                else
                {
                    caseImmunodeficiency = value;
                }
                OnPropertyChanged("CaseImmunodeficiency");
            }
        }

        public bool? ControlImmunodeficiency
        {
            get { return controlImmunodeficiency; }
            set
            {
                if (controlImmunodeficiency == value)
                {
                    controlImmunodeficiency = null;
                }
                else
                {
                    controlImmunodeficiency = value;
                }
                OnPropertyChanged("ControlImmunodeficiency");
            }
        }

        /// <summary>
        /// Case stay start under the transfer object's name. Its control counterpart is
        /// ControlStayStart, and CheckData checks neither.
        /// </summary>
        public DateTime? Rzkssj11
        {
            get { return caseStayStart; }
            set
            {
                caseStayStart = value;
                OnPropertyChanged("Rzkssj11");
            }
        }

        public DateTime? ControlStayStart
        {
            get { return controlStayStart; }
            set
            {
                controlStayStart = value;
                OnPropertyChanged("ControlStayStart");
            }
        }

        /// <summary>
        /// Case discharge time. CheckData requires it and tests it against Rysj11 and
        /// CaseInfectionDate.
        /// </summary>
        public DateTime? Cysj11
        {
            get { return caseDischargeTime; }
            set
            {
                caseDischargeTime = value;
                OnPropertyChanged("Cysj11");
            }
        }

        public DateTime? ControlDischargeTime
        {
            get { return controlDischargeTime; }
            set
            {
                controlDischargeTime = value;
                OnPropertyChanged("ControlDischargeTime");
            }
        }

        /// <summary>
        /// Toggle setter. CheckData requires this answer on both sides but does not compare the
        /// two.
        /// </summary>
        public bool? CaseDiedInHospital
        {
            get { return caseDiedInHospital; }
            set
            {
                if (caseDiedInHospital == value)
                {
                    caseDiedInHospital = null;
                }
                else
                {
                    caseDiedInHospital = value;
                }
                OnPropertyChanged("CaseDiedInHospital");
            }
        }

        public bool? ControlDiedInHospital
        {
            get { return controlDiedInHospital; }
            set
            {
                if (controlDiedInHospital == value)
                {
                    controlDiedInHospital = null;
                }
                else
                {
                    controlDiedInHospital = value;
                }
                OnPropertyChanged("ControlDiedInHospital");
            }
        }

        /// <summary>
        /// Costs are kept as text, and CheckData checks only that they are non-empty, not that they
        /// parse as numbers.
        /// </summary>
        public string CaseHospitalCost
        {
            get { return caseHospitalCost; }
            set
            {
                caseHospitalCost = value;
                OnPropertyChanged("CaseHospitalCost");
            }
        }

        public string ControlHospitalCost
        {
            get { return controlHospitalCost; }
            set
            {
                controlHospitalCost = value;
                OnPropertyChanged("ControlHospitalCost");
            }
        }

        public string CaseInfectionSite
        {
            get { return caseInfectionSite; }
            set
            {
                caseInfectionSite = value;
                OnPropertyChanged("CaseInfectionSite");
            }
        }

        public string ControlInfectionSite
        {
            get { return controlInfectionSite; }
            set
            {
                controlInfectionSite = value;
                OnPropertyChanged("ControlInfectionSite");
            }
        }

        /// <summary>
        /// Required for the case side and checked to fall before Cysj11.
        /// </summary>
        public DateTime? CaseInfectionDate
        {
            get { return caseInfectionDate; }
            set
            {
                caseInfectionDate = value;
                OnPropertyChanged("CaseInfectionDate");
            }
        }

        public DateTime? ControlInfectionDate
        {
            get { return controlInfectionDate; }
            set
            {
                controlInfectionDate = value;
                OnPropertyChanged("ControlInfectionDate");
            }
        }

        /// <summary>
        /// Seeded by the constructor, and not part of either mapping method or CheckData.
        /// </summary>
        public DateTime? SDate
        {
            get { return sDate; }
            set
            {
                sDate = value;
                OnPropertyChanged("SDate");
            }
        }

        public DateTime? EDate
        {
            get { return eDate; }
            set
            {
                eDate = value;
                OnPropertyChanged("EDate");
            }
        }

        /// <summary>
        /// The setter replaces the whole list and raises a notification. Adding to or removing from
        /// the List itself raises none.
        /// </summary>
        public List<DictStandardDept> DeptList
        {
            get { return deptList; }
            set
            {
                deptList = value;
                OnPropertyChanged("DeptList");
            }
        }

        public List<DictInfectionDiagnoseClass> InfectionDiagnoseList
        {
            get { return infectionDiagnoseList; }
            set
            {
                infectionDiagnoseList = value;
                OnPropertyChanged("InfectionDiagnoseList");
            }
        }

        /// <summary>
        /// Condition scores are required on both sides and must match exactly as strings.
        /// </summary>
        public string CaseConditionScore
        {
            get { return caseConditionScore; }
            set
            {
                caseConditionScore = value;
                OnPropertyChanged("CaseConditionScore");
            }
        }

        public string ControlConditionScore
        {
            get { return controlConditionScore; }
            set
            {
                controlConditionScore = value;
                OnPropertyChanged("ControlConditionScore");
            }
        }

        /// <summary>
        /// Case admission time under the transfer object's name, paired with ControlAdmissionTime
        /// in CheckData's required and ordering checks.
        /// </summary>
        public DateTime? Rysj11
        {
            get { return caseAdmissionTime; }
            set
            {
                caseAdmissionTime = value;
                OnPropertyChanged("Rysj11");
            }
        }

        public DateTime? ControlAdmissionTime
        {
            get { return controlAdmissionTime; }
            set
            {
                controlAdmissionTime = value;
                OnPropertyChanged("ControlAdmissionTime");
            }
        }
        #endregion 公共属性
    }
}
