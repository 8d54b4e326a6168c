using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// One row of the statistics grid. Every value, including date and age, stays the string the
    /// service sent.
    /// </summary>
    public class TestStatisticsRowViewModel
    {
        public TestStatisticsRowViewModel()
        {

        }
        /// <summary>
        /// Each line pairs a descriptive property with its abbreviated DTO field. A renamed DTO
        /// field only needs changing here.
        /// </summary>
        public void DtoToViewModel(TestStatisticsDto model)
        {
            this.SubmittingHospitalName = model.Sjyymc;
            this.SpecimenCode = model.Sjbh;
            this.SpecimenStatus = model.Sjzt;
            this.Department = model.Sz;
            this.Area = model.Xq;
            this.PatientName = model.Hzxm;
            this.Gender = model.Xb;
            // Age is kept as text, so no numeric range is enforced.
            this.Age = model.Nl;
            this.SpecimenType = model.Sjjm;
            this.BodySite = model.Bbbw;
            this.OtherBodySite = model.Qtbbbw;
            // SpecimenDate stays a string, so sorting or filtering on it compares text, not dates.
            this.SpecimenDate = model.Sjrq;
            this.SpecimenScreeningResult = model.Sjxjpd;
            this.IsolateType = model.Bblx;
            this.OtherIsolateType = model.Bblxqt;
            this.LabResult = model.Jyxjg;
            this.OrganismName = model.Nmae;
            this.ResultMethod = model.Ff;
            this.Conclusion = model.Jg;
            this.Judgement = model.Pd;
            // KPC, NDM, VIM, IMP and OXA are copied as separate columns, one per DTO field of the
            // same name.
            this.KPC = model.KPC;
            this.NDM = model.NDM;
            this.VIM = model.VIM;
            this.IMP = model.IMP;
            this.OXA = model.OXA;
            // Remark comes from the DTO's wjc field.
            this.Remark = model.wjc;

        }

        /// <summary>
        /// 送验医院名称
        /// </summary>
        public string SubmittingHospitalName
        {
            get;
            set;
        }
        /// <summary>
        /// 标本编号
        /// </summary>
        public string SpecimenCode
        {
            get;
            set;
        }

        /// <summary>
        /// 样品状态
        /// </summary>
        public string SpecimenStatus
        {
            get;
            set;
        }
  
        /// <summary>
        /// 省份
        /// </summary>
        public string Department
        {
            get;
            set;
        }
        /// <summary>
        /// 地区
        /// </summary>
        public string Area
        {
            get;
            set;
        }

   
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string PatientName
        {
            get;
            set;
        }
      
        /// <summary>
        /// 性别
        /// </summary>
        public string Gender
        {
            get;
            set;
        }
       
        /// <summary>
        /// 年龄
        /// </summary>
        public string Age
        {
            get;
            set;
        }
    
        /// <summary>
        /// 送验科室
        /// </summary>
        public string SpecimenType
        {
            get;
            set;
        }
        /// <summary>
        /// 其它科室
        /// </summary>
        public string OtherSpecimenType
        {
            get;
            set;
        }
     
        /// <summary>
        /// 病人床位
        /// </summary>
        public string BodySite
        {
            get;
            set;
        }
        /// <summary>
        /// 其它病人床位
        /// </summary>
        public string OtherBodySite
        {
            get;
            set;
        }
  
        /// <summary>
        /// 送验日期
        /// </summary>
        public string SpecimenDate
        {
            get;
            set;
        }
        /// <summary>
        /// 是否心检
        /// </summary>
        public string SpecimenScreeningResult
        {
            get;
            set;
        }
      
        /// <summary>
        /// 标本类型
        /// </summary>
        public string IsolateType
        {
            get;
            set;
        }
        /// <summary>
        /// 其他标本类型
        /// </summary>
        public string OtherIsolateType
        {
            get;
            set;
        }
       
        /// <summary>
        /// 检验项目
        /// </summary>
        public string LabResult
        {
            get;
            set;
        }
    
     
        /// <summary>
        /// 药敏结果
        /// </summary>
        public string OrganismName
        {
            get;
            set;
        }
     
        public string ResultMethod
        {
            get;
            set;
        }
     
        public string Conclusion
        {
            get;
            set;
        }
   
        public string Judgement
        {
            get;
            set;
        }
   
        public string KPC
        {
            get;
            set;
        }
   
        public string NDM
        {
            get;
            set;
        }
      
        public string VIM
        {
            get;
            set;
        }
        public string IMP
        {
            get;
            set;
        }
        public string OXA
        {
            get;
            set;
        }
        public string Remark
        {
            get;
            set;
        }

    }
}
