using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// 耐药统计
    /// </summary>
    [DataContract]
    public class TestStatisticsDto
    {
        /// <summary>
        /// 送检医院名称
        /// </summary>
        [DataMember]
        public string Sjyymc { get; set; }

        /// <summary>
        /// 送检编号
        /// </summary>
        [DataMember]
        public string Sjbh { get; set; }

        /// <summary>
        /// 送检状态代号
        /// </summary>
        [DataMember]
        public string Sjzt { get; set; }

        /// <summary>
        /// 所在病区
        /// </summary>
        [DataMember]
        public string Sz { get; set; }

        /// <summary>
        /// 县区
        /// </summary>
        [DataMember]
        public string Xq { get; set; }

        /// <summary>
        /// 患者姓名
        /// </summary>
        [DataMember]
        public string Hzxm { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string Xb { get; set; }

        /// <summary>
        /// 年龄
        /// </summary>
        [DataMember]
        public string Nl { get; set; }

        /// <summary>
        /// 送检检材
        /// </summary>
        [DataMember]
        public string Sjjm { get; set; }

        /// <summary>
        /// 送检检材 其他
        /// </summary>
        [DataMember]
        public string Qtsjjm { get; set; }

        /// <summary>
        /// 标本部位
        /// </summary>
        [DataMember]
        public string Bbbw { get; set; }

        /// <summary>
        /// 标本部位（其他）
        /// </summary>
        [DataMember]
        public string Qtbbbw { get; set; }
        /// <summary>
        /// 送检日期
        /// </summary>
        [DataMember]
        public string Sjrq { get; set; }

        /// <summary>
        /// 送检判定
        /// </summary>
        [DataMember]
        public string Sjxjpd { get; set; }

        /// <summary>
        /// 病原类型
        /// </summary>
        [DataMember]
        public string Bblx { get; set; }

        /// <summary>
        /// 病原类型其他
        /// </summary>
        [DataMember]
        public string Bblxqt { get; set; }

        /// <summary>
        /// 检验结果
        /// </summary>
        [DataMember]
        public string Jyxjg { get; set; }

        /// <summary>
        /// 项目名称
        /// </summary>
        [DataMember]
        public string Nmae { get; set; }

        /// <summary>
        /// 方法
        /// </summary>
        [DataMember]
        public string Ff { get; set; }

        /// <summary>
        /// 结果
        /// </summary>
        [DataMember]
        public string Jg { get; set; }

        /// <summary>
        /// 判定
        /// </summary>
        [DataMember]
        public string Pd { get; set; }

        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-KPC
        /// </summary>
        [DataMember]
        public string KPC { get; set; }

        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-NDM-1
        /// </summary>
        [DataMember]
        public string NDM { get; set; }
        
        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-VIM-1
        /// </summary>
        [DataMember]
        public string VIM { get; set; }
        
        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-IMP-1
        /// </summary>
        [DataMember]
        public string IMP { get; set; }
        
        /// <summary>
        /// DDC常用产碳青霉烯酶基因检测结果-OXA-48
        /// </summary>
        [DataMember]
        public string OXA { get; set; }

        /// <summary>
        /// 其他产碳青霉烯酶基因检测结果
        /// </summary>
        [DataMember]
        public string wjc { get; set; }
    }
}
