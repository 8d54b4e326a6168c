/*
 * Holds one staff member from the personnel-structure part of an infection-management survey as a
 * bindable object. The constructor builds five option lists in which each entry uses the same text
 * for Code and Name. DTOToViewModel and ViewModelToDTO copy values to and from
 * InfectionSurveyStaffDto, and CheckData gathers validation messages. The three training counts
 * are text here and nullable integers in the DTO, so both mapping methods convert them. Each
 * setter raises a change notification named after its property.
 */
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;
using System.Collections.Generic;
using System.Text;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    ///医院感染管理（部队）调查表.人员结构报表数据层
    /// </summary>
    public class RyItem : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Each entry's Code equals its Name, so a field bound to either one holds the same Chinese
        /// text. Nothing in this class requires PracticeType, Occupation, Education,
        /// ProfessionalTitle or OriginalMajor to hold one of these values; CheckData only checks
        /// that they are not empty.
        /// </summary>
        public RyItem()
        {
            CylxList = new List<SysPub.DBase>()
            {
                new SysPub.DBase{Code="专职",Name="专职"},
                new SysPub.DBase{Code="兼职",Name="兼职"}
            };

            ZyList = new List<DBase>()
            {
                new SysPub.DBase{Code="医生",Name="医生"},
                new SysPub.DBase{Code="护士",Name="护士"},
                new SysPub.DBase{Code="检验技师",Name="检验技师"},
                new SysPub.DBase{Code="研究员",Name="研究员"},
                new SysPub.DBase{Code="其他",Name="其他"}
            };

            XlList = new List<DBase>()
            {
                new SysPub.DBase{Code="博士",Name="博士"},
                new SysPub.DBase{Code="硕士",Name="硕士"},
                new SysPub.DBase{Code="本科",Name="本科"},
                new SysPub.DBase{Code="大专",Name="大专"},
                new SysPub.DBase{Code="中专",Name="中专"},
                new SysPub.DBase{Code="其他",Name="其他"}
            };

            ZcList = new List<DBase>()
            {
                new SysPub.DBase{Code="高级",Name="高级"},
                new SysPub.DBase{Code="副高",Name="副高"},
                new SysPub.DBase{Code="中级",Name="中级"},
                new SysPub.DBase{Code="初级",Name="初级"},
                new SysPub.DBase{Code="其他",Name="其他"}
            };

            YzyList = new List<DBase>()
            {
                new SysPub.DBase{Code="医疗",Name="医疗"},
                new SysPub.DBase{Code="预防",Name="预防"},
                new SysPub.DBase{Code="检验",Name="检验"},
                new SysPub.DBase{Code="护理",Name="护理"},
                new SysPub.DBase{Code="其他",Name="其他"}
            };
        }

        /// <summary>
        /// Copies the DTO into the properties. Pxcs1, Pxcs2 and Pxcs3 become their number as text,
        /// or an empty string when null, so a count of 2 shows as "2" and a missing one as "". A
        /// null model throws before anything is set.
        /// </summary>
        public void DTOToViewModel(InfectionSurveyStaffDto model)
        {
            ID = model.ID;
            ZkCode = model.ZkCode;
            StaffName = model.Xm;
            PracticeType = model.Cylx;
            Occupation = model.Zy;
            Education = model.Xl;
            ProfessionalTitle = model.Zc;
            InfectionControlYears = model.Gzsj;
            OriginalMajor = model.Yzy;
            AnnualSalary = model.Nx;
            WeeklyInfectionControlHours = model.Mzgzsj;
            NationalTrainingCount = model.Pxcs1 == null ? "" : model.Pxcs1.Value.ToString();
            ProvincialTrainingCount = model.Pxcs2 == null ? "" : model.Pxcs2.Value.ToString();
            CityTrainingCount = model.Pxcs3 == null ? "" : model.Pxcs3.Value.ToString();
            MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// Builds a new DTO. The training-count text is turned back into nullable integers by
        /// SysPub.WelvaraConvert.CIntNull, and every other value is copied as it is. Running
        /// CheckData first ensures that any non-empty count text parses as an int.
        /// </summary>
        public InfectionSurveyStaffDto ViewModelToDTO()
        {
            return new InfectionSurveyStaffDto()
            {
                ID = ID,
                ZkCode = ZkCode,
                Xm = StaffName,
                Cylx = PracticeType,
                Zy = Occupation,
                Xl = Education,
                Zc = ProfessionalTitle,
                Gzsj = InfectionControlYears,
                Yzy = OriginalMajor,
                Nx = AnnualSalary,
                Mzgzsj = WeeklyInfectionControlHours,
                Pxcs1=SysPub.WelvaraConvert.CIntNull(NationalTrainingCount),
                Pxcs2 = SysPub.WelvaraConvert.CIntNull(ProvincialTrainingCount),
                Pxcs3 = SysPub.WelvaraConvert.CIntNull(CityTrainingCount),
                MDSTATE=MDSTATE,
            };
        }

        /// <summary>
        /// Returns one line per problem, each prefixed with 人员结构, or an empty string when the
        /// record passes. Required text fails only when null or empty. InfectionControlYears must
        /// also parse as an int. The three training counts may be empty but must parse when filled:
        /// "3" and "" pass, while "三" or "3次" fails. AnnualSalary and WeeklyInfectionControlHours
        /// are required but not checked as numbers.
        /// </summary>
        public string CheckData()
        {
            StringBuilder sb = new StringBuilder();

            if (string.IsNullOrEmpty(StaffName)) { sb.AppendLine("人员结构：姓名不能为空。"); }
            if (string.IsNullOrEmpty(PracticeType)) { sb.AppendLine("人员结构：从业类型不能为空。"); }
            if (string.IsNullOrEmpty(Occupation)) { sb.AppendLine("人员结构：职业不能为空。"); }
            if (string.IsNullOrEmpty(Education)) { sb.AppendLine("人员结构：学历不能为空。"); }
            if (string.IsNullOrEmpty(ProfessionalTitle)) { sb.AppendLine("人员结构：职称不能为空。"); }
            int temp = 0;
            // The else keeps an empty value from producing both the empty message and the
            // not-a-number message.
            if (string.IsNullOrEmpty(InfectionControlYears)) { sb.AppendLine("人员结构： 从事院感防控工作时间不能为空。"); }
            else if(!int.TryParse(InfectionControlYears,out temp)) { sb.AppendLine("人员结构： 从事院感防控工作时间应为数字。"); }
            if (string.IsNullOrEmpty(OriginalMajor)) { sb.AppendLine("人员结构：原专业不能为空。"); }
            if (string.IsNullOrEmpty(AnnualSalary)) { sb.AppendLine("人员结构：年薪不能为空。"); }
            if (string.IsNullOrEmpty(WeeklyInfectionControlHours)) { sb.AppendLine("人员结构：每周参与意愿感染管理工作时间不能为空。"); }
            // int.TryParse with default styles accepts a leading sign and surrounding spaces, so
            // "-1" or " 2 " passes as a training count.
            if (!string.IsNullOrEmpty(NationalTrainingCount)&&!int.TryParse(NationalTrainingCount, out temp)) { sb.AppendLine("人员结构：国家级参加培训次数应为数字。"); }
            if (!string.IsNullOrEmpty(ProvincialTrainingCount) && !int.TryParse(ProvincialTrainingCount, out temp)) { sb.AppendLine("人员结构：省级参加培训次数应为数字。"); }
            if (!string.IsNullOrEmpty(CityTrainingCount) && !int.TryParse(CityTrainingCount, out temp)) { sb.AppendLine("人员结构：地市级参加培训次数应为数字。"); }

            return sb.ToString();
        }

        #region property

        private int iD;
        /// <summary>
        /// 视图主键
        /// </summary>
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
        /// Copied to and from the DTO unchanged; nothing in this class sets it, and CheckData does
        /// not check it.
        /// </summary>
        private string zkCode;
        /// <summary>
        /// 主表关联外键：医院编码+时间（精确到月）
        /// </summary>
        public string ZkCode
        {
            get { return zkCode; }
            set
            {
                zkCode = value;
                OnPropertyChanged("ZkCode");
            }
        }

        private string staffName;
        /// <summary>
        /// 姓名
        /// </summary>
        public string StaffName
        {
            get { return staffName; }
            set
            {
                staffName = value;
                OnPropertyChanged("StaffName");
            }
        }

        private string practiceType;
        /// <summary>
        /// 从业类型：专职/兼职
        /// </summary>
        public string PracticeType
        {
            get { return practiceType; }
            set
            {
                practiceType = value;
                OnPropertyChanged("PracticeType");
            }
        }

        private string occupation;
        /// <summary>
        /// 职业
        /// </summary>
        public string Occupation
        {
            get { return occupation; }
            set
            {
                occupation = value;
                OnPropertyChanged("Occupation");
            }
        }

        private string education;
        /// <summary>
        /// 学历; 博士、硕士、本科
        /// 大专、中专、其他
        /// </summary>
        public string Education
        {
            get { return education; }
            set
            {
                education = value;
                OnPropertyChanged("Education");
            }
        }

        private string professionalTitle;
        /// <summary>
        /// 职称: 高级、副高、中级
        /// 初级、其他
        /// </summary>
        public string ProfessionalTitle
        {
            get { return professionalTitle; }
            set
            {
                professionalTitle = value;
                OnPropertyChanged("ProfessionalTitle");
            }
        }

        /// <summary>
        /// Kept as text. CheckData rejects it unless it parses as an int, and ViewModelToDTO passes
        /// the text through unchanged.
        /// </summary>
        private string infectionControlYears;
        /// <summary>
        /// 从事院感防控工作时间？年
        /// </summary>
        public string InfectionControlYears
        {
            get { return infectionControlYears; }
            set
            {
                infectionControlYears = value;      OnPropertyChanged("InfectionControlYears");
            }
        }

        private string originalMajor;
        /// <summary>
        /// 原专业
        /// </summary>
        public string OriginalMajor
        {
            get { return originalMajor; }
            set
            {
                originalMajor = value;
                OnPropertyChanged("OriginalMajor");
            }
        }

        private string annualSalary;
        /// <summary>
        /// 年薪
        /// </summary>
        public string AnnualSalary
        {
            get { return annualSalary; }
            set
            {
                annualSalary = value;
                OnPropertyChanged("AnnualSalary");
            }
        }

        private string weeklyInfectionControlHours;
        /// <summary>
        /// 每周参与意愿感染管理工作时间
        /// </summary>
        public string WeeklyInfectionControlHours
        { get { return weeklyInfectionControlHours; }
            set
            {
                weeklyInfectionControlHours = value;
                OnPropertyChanged("WeeklyInfectionControlHours");
            }
        }

        /// <summary>
        /// Empty text is allowed here and stands for a null count, matching how DTOToViewModel
        /// writes a null count as "".
        /// </summary>
        private string nationalTrainingCount;
        /// <summary>
        /// 参加一国家级感染管理培训
        /// 几次
        /// </summary>
        public string NationalTrainingCount
        {
            get { return nationalTrainingCount; }
            set
            {
                nationalTrainingCount = value;
                OnPropertyChanged("NationalTrainingCount");
            }
        }

        private string provincialTrainingCount;
        /// <summary>
        /// 参加二省级感染管理培训
        /// 几次
        /// </summary>
        public string ProvincialTrainingCount
        {
            get { return provincialTrainingCount; }
            set
            {
                provincialTrainingCount = value;
                OnPropertyChanged("ProvincialTrainingCount");
            }
        }

        private string cityTrainingCount;
        /// <summary>
        /// 参加三地市级感染管理培训
        /// 几次
        /// </summary>
        public string CityTrainingCount
        {
            get { return cityTrainingCount; }
            set
            {
                cityTrainingCount = value;
                OnPropertyChanged("CityTrainingCount");
            }
        }

        /// <summary>
        /// Filled by the constructor with 专职 and 兼职. The public setter lets a caller replace the
        /// list, and replacing it raises no change notification.
        /// </summary>
        public List<DBase> CylxList { get;set; }

        public List<DBase> ZyList { get; set; }

        public List<DBase> XlList { get; set; }

        public List<DBase> ZcList { get; set; }

        public List<DBase> YzyList { get; set; }

        #endregion

    }
}
