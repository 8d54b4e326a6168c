using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using DataTransfer.Surgery;

namespace SZXSBDTO
{
    /// <summary>
    /// One surgical patient report as sent over the wire. No Name or Namespace is set on the
    /// attributes, so element names are the property names and the XML namespace comes from the CLR
    /// namespace. Renaming a property or moving the class therefore changes what the receiver sees.
    /// Members are written in alphabetical order, not source order. Every value-type field is
    /// nullable, so an unreported answer travels as nil instead of a false or 0 that would read as
    /// real data. DataContractSerializer does not run constructors, so KjywList and BytList stay
    /// null when they are absent from incoming data. Check them before iterating. Sg, Tz
    /// and Ccsj (height, weight, measurement time) are plain strings and pass through unparsed.
    /// </summary>
    [DataContract]
    public class DWkssjcDr
    {
        /// <summary>
        /// 导入ID
        /// </summary>
        [DataMember]
        public string Drssbh { get; set; }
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
        /// 年龄（年）
        /// </summary>
        [DataMember]
        public Nullable<int> Nls { get; set; }
        /// <summary>
        /// 年龄（月）
        /// </summary>
        [DataMember]
        public Nullable<int> Nly { get; set; }
        /// <summary>
        /// 年龄（天）
        /// </summary>
        [DataMember]
        public Nullable<int> Nlt { get; set; }
        /// <summary>
        /// 入院时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> Ryrq { get; set; }
        /// <summary>
        /// 出院时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> Cyrq { get; set; }
        /// <summary>
        /// 手术名称
        /// </summary>
        [DataMember]
        public string Ssmc { get; set; }
        /// <summary>
        /// 手术日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> Ssrq { get; set; }
        /// <summary>
        /// 手术持续时间
        /// </summary>
        [DataMember]
        public Nullable<int> Sscxsj { get; set; }
        /// <summary>
        /// 诊断
        /// </summary>
        [DataMember]
        public string Zdys { get; set; }
        /// <summary>
        /// ASA
        /// </summary>
        [DataMember]
        public Nullable<int> Asa { get; set; }
        /// <summary>
        /// 切口类型
        /// </summary>
        [DataMember]
        public Nullable<int> Qklx { get; set; }
        /// <summary>
        /// 是否急诊手术
        /// </summary>
        [DataMember]
        public Nullable<bool> Qjss { get; set; }
        /// <summary>
        /// 手术类型
        /// </summary>
        [DataMember]
        public Nullable<int> Sslx { get; set; }
        /// <summary>
        /// 是否有主刀医师
        /// </summary>
        [DataMember]
        public Nullable<bool> Sxjpy { get; set; }
        /// <summary>
        /// 是否使用重点药物
        /// </summary>
        [DataMember]
        public Nullable<bool> Sykjyw { get; set; }
        /// <summary>
        /// 是否有并发症
        /// </summary>
        [DataMember]
        public Nullable<bool> Szyy { get; set; }
        /// <summary>
        /// 是否使用镇痛药
        /// </summary>
        [DataMember]
        public Nullable<bool> Wssq { get; set; }
        /// <summary>
        /// 手术部位感染
        /// </summary>
        [DataMember]
        public Nullable<bool> Ssbwgr { get; set; }
        /// <summary>
        /// 感染部位
        /// </summary>
        [DataMember]
        public string Grbw { get; set; }
        /// <summary>
        /// 感染日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> Grrq { get; set; }
        /// <summary>
        /// 是否再次干预
        /// </summary>
        [DataMember]
        public Nullable<bool> Zrw { get; set; }
        /// <summary>
        /// 随访日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> Sjrq { get; set; }
        /// <summary>
        /// 填报人
        /// </summary>
        [DataMember]
        public string Tbr {
            get;
            set;
        }

        /// <summary>
        /// 医院编码
        /// </summary>
        [DataMember]
        public string Yybm {
            get;
            set;
        }

        /// <summary>
        /// 重点药物
        /// </summary>
        [DataMember]
        public List<KeyDrugDetail> KjywList { get; set; }
        /// <summary>
        /// 并用药
        /// </summary>
        [DataMember]
        public List<ComplicationDetail> BytList { get; set; }

        /// <summary>
        /// 术前是否预防使用抗菌药物
        /// </summary>
        [DataMember]
        public bool? Yxyfsyy { get; set; }
        /// <summary>
        /// 术后情况说明
        /// </summary>
        [DataMember]
        public string Yysjkfcws { get; set; }
        /// <summary>
        /// 糖尿病
        /// </summary>
        [DataMember]
        public bool? Tnb { get; set; }
        /// <summary>
        /// 身高
        /// </summary>
        [DataMember]
        public string Sg { get; set; }
        /// <summary>
        /// 体重
        /// </summary>
        [DataMember]
        public string Tz { get; set; }
        /// <summary>
        /// 测量时间
        /// </summary>
        [DataMember]
        public string Ccsj { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        [DataMember]
        public bool? Qm { get; set; }
        /// <summary>
        /// 手术设备名称
        /// </summary>
        [DataMember]
        public string SssbName { get; set; }
    }

    /// <summary>
    /// 明细对象信息基类
    /// </summary>
    [DataContract]
    public class DWkssjcMxBase
    {
        /// <summary>
        /// Base members are serialized ahead of a subclass's own members, under this class's
        /// contract namespace (from SZXSBDTO). A subclass in DataTransfer.Surgery would put its
        /// own members in a different namespace. This class needs its own [DataContract]; without
        /// it, serializing a [DataContract] subclass throws.
        /// </summary>
        [DataMember]
        public string RecordNumber { get; set; }

        /// <summary>
        /// On the wire these appear as Code, Name, RecordNumber, whatever the source order.
        /// </summary>
        [DataMember]
        public string Code { get; set; }
        [DataMember]
        public string Name { get; set; }
    }
}
