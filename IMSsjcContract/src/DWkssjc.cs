using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SysPub;

namespace IMSsjcContract
{
    /// <summary>
    /// 外科手术部位感染监测调查表 (one surgery).
    /// </summary>
    [DataContract]
    public class DWkssjc : NotifyPropertyChangedBase
    {
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        [DataMember]
        public string Bh { get; set; }

        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string Zyh { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string Xm { get; set; }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string Xb { get; set; }

        /// <summary>
        /// 年龄（岁）
        /// </summary>
        [DataMember]
        public int? Nls { get; set; }

        /// <summary>
        /// 年龄（月）
        /// </summary>
        [DataMember]
        public int? Nly { get; set; }

        /// <summary>
        /// 年龄（天）
        /// </summary>
        [DataMember]
        public int? Nlt { get; set; }

        /// <summary>
        /// 入院日期
        /// </summary>
        [DataMember]
        public DateTime? Ryrq { get; set; }

        /// <summary>
        /// 出院日期
        /// </summary>
        [DataMember]
        public DateTime? Cyrq { get; set; }

        /// <summary>
        /// 手术名称代码: 1 胆囊切除, 2 剖宫产, 3 脑膜瘤切术
        /// </summary>
        [DataMember]
        public string Ssmc { get; set; }

        /// <summary>
        /// 手术日期
        /// </summary>
        [DataMember]
        public DateTime? Ssrq { get; set; }

        /// <summary>
        /// 手术持续时间
        /// </summary>
        [DataMember]
        public int? Sscxsj { get; set; }

        /// <summary>
        /// 主刀医生
        /// </summary>
        [DataMember]
        public string Zdys { get; set; }

        /// <summary>
        /// ASA评分
        /// </summary>
        [DataMember]
        public int? Asa { get; set; }

        /// <summary>
        /// 切口类型
        /// </summary>
        [DataMember]
        public int? Qklx { get; set; }

        /// <summary>
        /// 腔镜手术
        /// </summary>
        [DataMember]
        public bool? Qjss { get; set; }

        /// <summary>
        /// 手术类型
        /// </summary>
        [DataMember]
        public int? Sslx { get; set; }

        /// <summary>
        /// 植入物
        /// </summary>
        [DataMember]
        public bool? Zrw { get; set; }

        /// <summary>
        /// 使用抗菌药物
        /// </summary>
        [DataMember]
        public bool? Sykjyw { get; set; }

        /// <summary>
        /// 术前用药
        /// </summary>
        [DataMember]
        public bool? Wssq { get; set; }

        /// <summary>
        /// 术中用药
        /// </summary>
        [DataMember]
        public bool? Szyy { get; set; }

        /// <summary>
        /// 术后用药
        /// </summary>
        [DataMember]
        public bool? Shyy { get; set; }

        /// <summary>
        /// 手术部位感染
        /// </summary>
        [DataMember]
        public bool? Ssbwgr { get; set; }

        /// <summary>
        /// 感染部位
        /// </summary>
        [DataMember]
        public string Grbw { get; set; }

        /// <summary>
        /// 感染日期
        /// </summary>
        [DataMember]
        public DateTime? Grrq { get; set; }

        [DataMember]
        public bool? Sxjpy { get; set; }

        [DataMember]
        public DateTime? Sjrq { get; set; }

        /// <summary>
        /// 填表人
        /// </summary>
        [DataMember]
        public string Tbr { get; set; }

        /// <summary>
        /// 医院编码
        /// </summary>
        [DataMember]
        public string Yybm { get; set; }

        /// <summary>
        /// 抗菌药物
        /// </summary>
        [DataMember]
        public List<DWkssjckjywbyt> KjywList { get; set; }

        /// <summary>
        /// 备用
        /// </summary>
        [DataMember]
        public List<DWkssjckjywbyt> BytList { get; set; }

        [DataMember]
        public bool? Yxyfsyy { get; set; }

        [DataMember]
        public string Yysjkfcws { get; set; }

        /// <summary>
        /// 糖尿病
        /// </summary>
        [DataMember]
        public bool? Tnb { get; set; }

        /// <summary>
        /// 体重
        /// </summary>
        [DataMember]
        public string Tz { get; set; }

        /// <summary>
        /// 身高
        /// </summary>
        [DataMember]
        public string Sg { get; set; }

        /// <summary>
        /// 产程时间
        /// </summary>
        [DataMember]
        public string Ccsj { get; set; }

        /// <summary>
        /// 全麻
        /// </summary>
        [DataMember]
        public bool? Qm { get; set; }
    }
}
