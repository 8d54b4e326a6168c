using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// One row of the statistics grid. Every value, including date and age, stays the string the
    /// service sent.
    /// </summary>
    public class VJysqdTjData
    {
        public VJysqdTjData()
        {

        }
        /// <summary>
        /// Each line pairs a descriptive property with its abbreviated DTO field. A renamed DTO
        /// field only needs changing here.
        /// </summary>
        public void DtoToViewModel(TestStatisticsDto model)
        {
            this.Sjyymc = model.Sjyymc;
            this.Sjbh = model.Sjbh;
            this.Sjzt = model.Sjzt;
            this.Sz = model.Sz;
            this.Xq = model.Xq;
            this.Hzxm = model.Hzxm;
            this.Xb = model.Xb;
            // Nl is kept as text, so no numeric range is enforced.
            this.Nl = model.Nl;
            this.Sjjm = model.Sjjm;
            this.Bbbw = model.Bbbw;
            this.Qtbbbw = model.Qtbbbw;
            // Sjrq stays a string, so sorting or filtering on it compares text, not dates.
            this.Sjrq = model.Sjrq;
            this.Sjxjpd = model.Sjxjpd;
            this.Bblx = model.Bblx;
            this.Bblxqt = model.Bblxqt;
            this.Jyxjg = model.Jyxjg;
            this.Nmae = model.Nmae;
            this.Ff = model.Ff;
            this.Jg = model.Jg;
            this.Pd = model.Pd;
            // KPC, NDM, VIM, IMP and OXA are copied as separate columns, one per DTO field of the
            // same name.
            this.KPC = model.KPC;
            this.NDM = model.NDM;
            this.VIM = model.VIM;
            this.IMP = model.IMP;
            this.OXA = model.OXA;
            // wjc comes from the DTO's wjc field.
            this.wjc = model.wjc;

        }

        /// <summary>
        /// 送验医院名称
        /// </summary>
        public string Sjyymc
        {
            get;
            set;
        }
        /// <summary>
        /// 标本编号
        /// </summary>
        public string Sjbh
        {
            get;
            set;
        }

        /// <summary>
        /// 样品状态
        /// </summary>
        public string Sjzt
        {
            get;
            set;
        }
  
        /// <summary>
        /// 省份
        /// </summary>
        public string Sz
        {
            get;
            set;
        }
        /// <summary>
        /// 地区
        /// </summary>
        public string Xq
        {
            get;
            set;
        }

   
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string Hzxm
        {
            get;
            set;
        }
      
        /// <summary>
        /// 性别
        /// </summary>
        public string Xb
        {
            get;
            set;
        }
       
        /// <summary>
        /// 年龄
        /// </summary>
        public string Nl
        {
            get;
            set;
        }
    
        /// <summary>
        /// 送验科室
        /// </summary>
        public string Sjjm
        {
            get;
            set;
        }
        /// <summary>
        /// 其它科室
        /// </summary>
        public string Qtsjjm
        {
            get;
            set;
        }
     
        /// <summary>
        /// 病人床位
        /// </summary>
        public string Bbbw
        {
            get;
            set;
        }
        /// <summary>
        /// 其它病人床位
        /// </summary>
        public string Qtbbbw
        {
            get;
            set;
        }
  
        /// <summary>
        /// 送验日期
        /// </summary>
        public string Sjrq
        {
            get;
            set;
        }
        /// <summary>
        /// 是否心检
        /// </summary>
        public string Sjxjpd
        {
            get;
            set;
        }
      
        /// <summary>
        /// 标本类型
        /// </summary>
        public string Bblx
        {
            get;
            set;
        }
        /// <summary>
        /// 其他标本类型
        /// </summary>
        public string Bblxqt
        {
            get;
            set;
        }
       
        /// <summary>
        /// 检验项目
        /// </summary>
        public string Jyxjg
        {
            get;
            set;
        }
    
     
        /// <summary>
        /// 药敏结果
        /// </summary>
        public string Nmae
        {
            get;
            set;
        }
     
        public string Ff
        {
            get;
            set;
        }
     
        public string Jg
        {
            get;
            set;
        }
   
        public string Pd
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
        public string wjc
        {
            get;
            set;
        }

    }
}
