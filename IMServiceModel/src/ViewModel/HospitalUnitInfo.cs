/*
 * Holds the first-page (首页) fields of a hospital infection-management survey as a bindable object,
 * and copies them from and back to HospitalInfoDto. Each property setter shown stores the value
 * and then raises a change notification under the property's name, so a bound view refreshes on
 * every assignment, including those DTOToViewModel makes. A caller loads with DTOToViewModel, lets
 * the fields be edited, and calls CheckData. ViewModelToDTO's result is meant to go on only when
 * CheckData returns an empty string. The field pairs in the two mapping methods must mirror each
 * other, or a round trip drops or swaps a value.
 */
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;
using System.Text;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 医院感染管理（部队）调查表.首页视图数据层
    /// </summary>
    public class HospitalUnitInfo : NotifyPropertyChangedBase
    {
        public HospitalUnitInfo()
        {
        }

        /// <summary>
        /// Copies each DTO member into its matching property: Dwxq goes to District, Yymc to
        /// HospitalName, Cws to BedCount, and so on. These are the same pairs ViewModelToDTO writes
        /// back. Every assignment goes through a setter, so one call raises a notification per
        /// property. A null model throws on the first line, before any field is set.
        /// </summary>
        public void DTOToViewModel(HospitalInfoDto model)
        {
            ID = model.ID;
            Code = model.Code;
            Dwsz = model.Dwsz;
            District = model.Dwxq;
            HospitalName = model.Yymc;
            HospitalType = model.Yylx;
            HospitalGrade = model.Yydj;
            BedCount = model.Cws;
            DeptHead = model.Ksfzr;
            HeadPhone = model.Fzrdh;
            DeptContact = model.Kslxr;
            ContactPhone = model.Lxrdh;
            HospitalAddress = model.Yydz;
            HospitalOwnership = model.Yyxz;
            MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// Builds a new DTO from the current values under the DTO's own member names. The view
        /// model keeps no reference to it, so later edits here do not reach the returned object.
        /// </summary>
        public HospitalInfoDto ViewModelToDTO()
        {
            return new HospitalInfoDto()
            {
                ID = ID,
                Code = Code,
                Dwsz = Dwsz,
                Dwxq = District,
                Yymc = HospitalName,
                Yylx = HospitalType,
                Yydj = HospitalGrade,
                Cws = BedCount,
                Ksfzr = DeptHead,
                Fzrdh = HeadPhone,
                Kslxr = DeptContact,
                Lxrdh = ContactPhone,
                Yydz = HospitalAddress,
                Yyxz = HospitalOwnership,
                MDSTATE = MDSTATE,
            };
        }

        /// <summary>
        /// Collects one message line per missing required field, in the order checked, and returns
        /// an empty string when nothing is missing. Strings count as missing only when null or
        /// empty, so a value of spaces passes. ID and Code are not checked. For example, with only
        /// HospitalName and BedCount unset, the result is "首页：" followed by those two messages,
        /// each on its own line.
        /// </summary>
        public string CheckData()
        {
            StringBuilder sbErr = new StringBuilder();

                if (string.IsNullOrEmpty(Dwsz)) { sbErr.AppendLine("请填写市州。"); }
                if (string.IsNullOrEmpty(District)) { sbErr.AppendLine("请填写区县。"); }
                if (string.IsNullOrEmpty(HospitalName)) { sbErr.AppendLine("请填写医院名称。"); }
                if (string.IsNullOrEmpty(HospitalType)) { sbErr.AppendLine("请填写医院类型。"); }
                if (string.IsNullOrEmpty(HospitalOwnership)) { sbErr.AppendLine("请填写医院性质。"); }
                if (string.IsNullOrEmpty(HospitalGrade)) { sbErr.AppendLine("请填写医院等级。"); }
                // BedCount is an int?, so only null fails here; zero or a negative count passes.
                if (!BedCount.HasValue) { sbErr.AppendLine("请填写床位数，且为数字。"); }
                if (string.IsNullOrEmpty(DeptHead)) { sbErr.AppendLine("请填写科室负责人。"); }
                if (string.IsNullOrEmpty(HeadPhone)) { sbErr.AppendLine("请填写负责人电话。"); }
                if (string.IsNullOrEmpty(DeptContact)) { sbErr.AppendLine("请填写科室联系人。"); }
                if (string.IsNullOrEmpty(ContactPhone)) { sbErr.AppendLine("请填写联系人手机。"); }
                if (string.IsNullOrEmpty(HospitalAddress)) { sbErr.AppendLine("请填写地址。"); }

            StringBuilder sbPng = new StringBuilder();
            // The header is added only when at least one check failed. sbErr already ends in a
            // line break and AppendLine adds another, so a non-empty result ends with a blank
            // line.
            if (!string.IsNullOrEmpty(sbErr.ToString())) { sbPng.AppendLine("首页："); sbPng.AppendLine(sbErr.ToString()); }
            return sbPng.ToString();
        }

        #region property
        /// <summary>
        /// Every property below pairs a backing field with a setter that calls OnPropertyChanged
        /// with a literal name. That string must be renamed together with the property, or bindings
        /// to the new name stop updating.
        /// </summary>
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

        private string code;
        /// <summary>
        /// 主键：医院编码+时间（精确到月）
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

        private string cityPrefecture;
        /// <summary>
        /// 市州
        /// </summary>
        public string Dwsz
        {
            get { return cityPrefecture; }
            set
            {
                cityPrefecture = value;
                OnPropertyChanged("Dwsz");
            }
        }

        private string district;
        /// <summary>
        /// 区县
        /// </summary>
        public string District
        {
            get { return district; }
            set
            {
                district = value;
                OnPropertyChanged("District");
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

        private string hospitalType;
        /// <summary>
        /// 医院类型
        /// </summary>
        public string HospitalType
        {
            get { return hospitalType; }
            set
            {
                hospitalType = value;
                OnPropertyChanged("HospitalType");
            }
        }

        private string hospitalGrade;
        /// <summary>
        /// 医院等级
        /// </summary>
        public string HospitalGrade
        {
            get { return hospitalGrade; }
            set
            {
                hospitalGrade = value;
                OnPropertyChanged("HospitalGrade");
            }
        }

        private string hospitalOwnership;
        /// <summary>
        /// 医院性质
        /// </summary>
        public string HospitalOwnership
        {
            get { return hospitalOwnership; }
            set
            {
                hospitalOwnership = value;
                OnPropertyChanged("HospitalOwnership");
            }
        }

        /// <summary>
        /// Nullable, so an unset count stays distinct from zero; CheckData rejects only null.
        /// </summary>
        private int? bedCount;
        /// <summary>
        /// 床位数
        /// </summary>
        public int? BedCount
        {
            get { return bedCount; }
            set
            {
                bedCount = value;
                OnPropertyChanged("BedCount");
            }
        }

        private string deptHead;
        /// <summary>
        /// 科室负责人
        /// </summary>
        public string DeptHead
        {
            get { return deptHead; }
            set
            {
                deptHead = value;
                OnPropertyChanged("DeptHead");
            }
        }

        private string headPhone;
        /// <summary>
        /// 科室负责人电话
        /// </summary>
        public string HeadPhone
        {
            get { return headPhone; }
            set
            {
                headPhone = value;
                OnPropertyChanged("HeadPhone");
            }
        }

        private string deptContact;
        /// <summary>
        /// 科室联系人
        /// </summary>
        public string DeptContact
        {
            get { return deptContact; }
            set
            {
                deptContact = value;
                OnPropertyChanged("DeptContact");
            }
        }

        private string contactPhone;
        /// <summary>
        /// 联系人手机
        /// </summary>
        public string ContactPhone
        {
            get { return contactPhone; }
            set
            {
                contactPhone = value;
                OnPropertyChanged("ContactPhone");
            }
        }

        private string hospitalAddress;
        /// <summary>
        /// 医院地址
        /// </summary>
        public string HospitalAddress
        {
            get { return hospitalAddress; }
            set
            {
                hospitalAddress = value;
                OnPropertyChanged("HospitalAddress");
            }
        }

        #endregion

    }
}
