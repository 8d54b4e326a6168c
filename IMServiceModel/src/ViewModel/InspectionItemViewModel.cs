/*
 * Represents one row of an infection-management survey. Each row carries survey-level header
 * fields (hospital, reviewer, investigator and their times, issue, suggestion) and one evaluation
 * item with its check state, result and score. The internal constructor and ViewModelToDTO copy
 * the same 22 members to and from InspectionItemDto under the DTO's names. InspectionListViewModel
 * uses both to load and save rows. Each setter raises a change notification with the property's
 * name, and nullable members keep null through a round trip instead of becoming false or zero.
 */
using SysPub;
using SysPub.Enums;
using System;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 医院感染管理（部队）现状调查表 视图数据
    /// </summary>
    public class InspectionItemViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Leaves every property at its default: null strings and nullables, and ID 0. Values
        /// arrive through later setter calls.
        /// </summary>
        public InspectionItemViewModel()
        {
        }

        /// <summary>
        /// Copies each DTO member through its setter, so building a row raises one notification per
        /// property. The pairs (Yybm to HospitalCode, Scr to Reviewer, Pszb to EvaluationIndex, and
        /// so on) must stay the mirror of ViewModelToDTO. A null model throws on the first line.
        /// </summary>
        internal InspectionItemViewModel(InfectionMonitorDTO.InspectionItemDto model)
        {
            ID = model.ID;
            Code = model.Code;
            HospitalCode = model.Yybm;
            HospitalName = model.Yymc;
            Reviewer = model.Scr;
            ReviewTime = model.Scsj;
            Investigator = model.Dcr;
            InvestigationTime = model.Dcsj;
            EvaluationIndex = model.Pszb;
            IsDeducted = model.IsKz;
            ReviewCategory = model.Psydlb;
            Psyd = model.Psyd;
            JudgmentNote = model.Pdffjnr;
            IsCheckBox = model.IsCheckBox;
            IsChecked = model.IsChecked;
            Result = model.Jg;
            Score = model.Df;
            TotalScore = model.Zf;
            Issue = model.Wt;
            Suggestion = model.Jy;
            OrderID = model.OrderID;
            MDSTATE = model.MDSTATE;
        }
        /// <summary>
        /// Returns a new DTO built from the current values. InspectionListViewModel.Save calls this
        /// after it has overwritten Code, InvestigationTime and MDSTATE and blanked the header
        /// fields on later rows of a batch. The DTO therefore carries those edits.
        /// </summary>
        internal InfectionMonitorDTO.InspectionItemDto ViewModelToDTO()
        {
                return new InfectionMonitorDTO.InspectionItemDto()
                {
                    ID = ID,
                    Code = Code,
                    Yybm = HospitalCode,
                    Yymc = HospitalName,
                    Scr = Reviewer,
                    Scsj = ReviewTime,
                    Dcr = Investigator,
                    Dcsj = InvestigationTime,
                    Pszb = EvaluationIndex,
                    IsKz = IsDeducted,
                    Psydlb = ReviewCategory,
                    Psyd = Psyd,
                    Pdffjnr = JudgmentNote,
                    IsCheckBox = IsCheckBox,
                    IsChecked = IsChecked,
                    Jg = Result,
                    Df = Score,
                    Zf = TotalScore,
                    Wt = Issue,
                    Jy = Suggestion,
                    OrderID = OrderID,
                    MDSTATE = MDSTATE,
                };
          
        }


        #region property
        /// <summary>
        /// Every property pairs a private field with a setter that assigns the value and then calls
        /// OnPropertyChanged with a literal name. Renaming a property without updating that string
        /// leaves bindings to it without updates.
        /// </summary>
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

        /// <summary>
        /// InspectionListViewModel.Del finds a row by this value, and Save overwrites it on every
        /// row before sending.
        /// </summary>
        private string code;
        /// <summary>
        /// 医院编码 + 时间（精确到月， yyyy-MM）
        /// </summary>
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
        /// Only the first row of each save batch keeps this value; Save clears it on the other
        /// rows.
        /// </summary>
        private string hospitalCode;
        public string HospitalCode
        {
            get { return hospitalCode; }
            set
            {
                hospitalCode = value;
                OnPropertyChanged("HospitalCode");
            }
        }

        private string hospitalName;
        /// <summary>
        /// 医院名称
        /// </summary>
        public string HospitalName
        {
            get { return hospitalName; }
            set
            {
                hospitalName = value;
                OnPropertyChanged("HospitalName");
            }
        }

        private string reviewer;
        /// <summary>
        /// 审查人
        /// </summary>
        public string Reviewer
        {
            get { return reviewer; }
            set
            {
                reviewer = value;
                OnPropertyChanged("Reviewer");
            }
        }

        /// <summary>
        /// InspectionListViewModel.CheckData refuses to save when this is null on the first edited
        /// row.
        /// </summary>
        private DateTime? reviewTime;
        /// <summary>
        /// 审查时间
        /// </summary>
        public DateTime? ReviewTime
        {
            get { return reviewTime; }
            set
            {
                reviewTime = value;
                OnPropertyChanged("ReviewTime");
            }
        }

        private string investigator;
        /// <summary>
        /// 调查人
        /// </summary>
        public string Investigator
        {
            get { return investigator; }
            set
            {
                investigator = value;
                OnPropertyChanged("Investigator");
            }
        }
        
            /// <summary>
            /// Save replaces any value here with the time from the service's GetDateTime. It then
            /// sets this to null on every row of a batch except the first.
            /// </summary>
            private DateTime? investigationTime;
        /// <summary>
        /// 调查时间
        /// </summary>
        public DateTime? InvestigationTime
        {
            get { return investigationTime; }
            set
            {
                investigationTime = value;
                OnPropertyChanged("InvestigationTime");
            }
        }

        private string evaluationIndex;
        /// <summary>
        /// 评审指标
        /// </summary>
        public string EvaluationIndex
        {
            get { return evaluationIndex; }
            set
            {
                evaluationIndex = value;
                OnPropertyChanged("EvaluationIndex");
            }
        }

        private bool? isDeducted;
        /// <summary>
        /// 是否扣分控制项
        /// </summary>
        public bool? IsDeducted
        {
            get { return isDeducted; }
            set
            {
                isDeducted = value;
                OnPropertyChanged("IsDeducted");
            }
        }

        private string reviewCategory;
        /// <summary>
        /// 评审考核要点类别
        /// </summary>
        public string ReviewCategory
        {
            get { return reviewCategory; }
            set
            {
                reviewCategory = value;
                OnPropertyChanged("ReviewCategory");
            }
        }

        private string psyd;
        /// <summary>
        /// 评审考核要点
        /// </summary>
        public string Psyd
        {
            get { return psyd; }
            set
            {
                psyd = value;
                OnPropertyChanged("Psyd");
            }
        }

        private string judgmentNote;
        /// <summary>
        /// 评定方法及内容
        /// </summary>
        public string JudgmentNote
        {
            get { return judgmentNote; }
            set
            {
                judgmentNote = value;
                OnPropertyChanged("JudgmentNote");
            }
        }

        private bool? isCheckBox;
        /// <summary>
        /// 是否选择框
        /// </summary>
        public bool? IsCheckBox
        {
            get { return isCheckBox; }
            set
            {
                isCheckBox = value;
                OnPropertyChanged("IsCheckBox");
            }
        }

        private bool? isChecked;
        /// <summary>
        /// 是选中
        /// </summary>
        public bool? IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                OnPropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// Like IsCheckBox and IsChecked, null, false and true all pass unchanged to and from the
        /// DTO.
        /// </summary>
        private bool? result;
        /// <summary>
        /// 结果
        /// </summary>
        public bool? Result
        {
            get { return result; }
            set
            {
                result = value;
                OnPropertyChanged("Result");
            }
        }

        /// <summary>
        /// Score is text while TotalScore is an int?, so nothing in this class checks or adds them
        /// as numbers.
        /// </summary>
        private string score;
        /// <summary>
        /// 得分
        /// </summary>
        public string Score
        {
            get { return score; }
            set
            {
                score = value;
                OnPropertyChanged("Score");
            }
        }

        private int? totalScore;
        /// <summary>
        /// 总分
        /// </summary>
        public int? TotalScore
        {
            get { return totalScore; }
            set
            {
                totalScore = value;
                OnPropertyChanged("TotalScore");
            }
        }

        private string issue;
        /// <summary>
        /// 问题
        /// </summary>
        public string Issue
        {
            get { return issue; }
            set
            {
                issue = value;
                OnPropertyChanged("Issue");
            }
        }

        private string suggestion;
        /// <summary>
        /// 改进措施
        /// </summary>
        public string Suggestion
        {
            get { return suggestion; }
            set
            {
                suggestion = value;
                OnPropertyChanged("Suggestion");
            }
        }

        /// <summary>
        /// Copied to and from the DTO like the other fields; nothing in this class sorts by it.
        /// </summary>
        private int? orderID;
        /// <summary>
        /// 排序字段
        /// </summary>
        public int? OrderID
        {
            get { return orderID; }
            set
            {
                orderID = value;
                OnPropertyChanged("OrderID");
            }
        }

        #endregion

    }
}
