using SysPub;
using System;
using System.Runtime.Serialization;

namespace InfectionMonitorDTO
{
    /// <summary>
    /// D_JYSQD_BRXQ 数据传输对象
    /// </summary>
    [DataContract]
    public class DJysqdbrxq : NotifyPropertyChangedBase
    {
        #region 公共属性
        /// <summary>
        /// 行标识
        /// </summary>
        [DataMember]
        public int ID { get; set; }

        /// <summary>
        /// SQ编码
        /// </summary>
        [DataMember]
        public string YyNumber { get; set; }

        /// <summary>
        /// 医院送检编号（SJ的编码）
        /// </summary>
        [DataMember]
        public string SjNumber { get; set; }

        /// <summary>
        /// 民族
        /// </summary>
        [DataMember]
        public string Mz { get; set; }

        /// <summary>
        /// 病历号
        /// </summary>
        [DataMember]
        public string Blh { get; set; }

        /// <summary>
        /// 既往病史 是/否
        /// </summary>
        [DataMember]
        public string Jwbs { get; set; }

        /// <summary>
        /// 检查科室
        /// </summary>
        [DataMember]
        public string Jcks { get; set; }

        /// <summary>
        /// 入院日期
        /// </summary>
        [DataMember]
        public DateTime? Rysj { get; set; }

        /// <summary>
        /// 入院情况
        /// </summary>
        [DataMember]
        public string Rytj { get; set; }

        /// <summary>
        /// ICU科室
        /// </summary>
        [DataMember]
        public string Icuks { get; set; }

        /// <summary>
        /// 检查时间
        /// </summary>
        [DataMember]
        public DateTime? Jcsj { get; set; }

        /// <summary>
        /// 送检时间
        /// </summary>
        [DataMember]
        public DateTime? Sjsj { get; set; }

        /// <summary>
        /// 是否感染
        /// </summary>
        [DataMember]
        public bool? Wgr { get; set; }

        /// <summary>
        /// 危险因素
        /// </summary>
        [DataMember]
        public string Grzd { get; set; }

        /// <summary>
        /// 其他并发症
        /// </summary>
        [DataMember]
        public string Qtbyt { get; set; }

        /// <summary>
        /// 是否有初始检测
        /// </summary>
        [DataMember]
        public bool? Wsycrejcqkjyw { get; set; }

        /// <summary>
        /// 1.初始检测名称
        /// </summary>
        [DataMember]
        public string Crejcqkjywmc1 { get; set; }

        /// <summary>
        /// 1.初始检测值
        /// </summary>
        [DataMember]
        public decimal? Crejcqkjywjl1 { get; set; }

        /// <summary>
        /// 1.初始检测单位
        /// </summary>
        [DataMember]
        public string Crejcqkjywjldw1 { get; set; }

        /// <summary>
        /// 1.初始检测批次
        /// </summary>
        [DataMember]
        public string Crejcqkjywpc1 { get; set; }

        /// <summary>
        /// 1.初始检测天数
        /// </summary>
        [DataMember]
        public int? Crejcqkjywts1 { get; set; }
        
        /// <summary>
        /// 2.初始检测名称
        /// </summary>
        [DataMember]
        public string Crejcqkjywmc2 { get; set; }

        /// <summary>
        /// 2.初始检测值
        /// </summary>
        [DataMember]
        public decimal? Crejcqkjywjl2 { get; set; }

        /// <summary>
        /// 2.初始检测单位
        /// </summary>
        [DataMember]
        public string Crejcqkjywjldw2 { get; set; }

        /// <summary>
        /// 2.初始检测批次
        /// </summary>
        [DataMember]
        public string Crejcqkjywpc2 { get; set; }

        /// <summary>
        /// 2.初始检测天数
        /// </summary>
        [DataMember]
        public int? Crejcqkjywts2 { get; set; }

        /// <summary>
        /// 3.初始检测名称
        /// </summary>
        [DataMember]
        public string Crejcqkjywmc3 { get; set; }

        /// <summary>
        /// 3.初始检测值
        /// </summary>
        [DataMember]
        public decimal? Crejcqkjywjl3 { get; set; }

        /// <summary>
        /// 3.初始检测单位
        /// </summary>
        [DataMember]
        public string Crejcqkjywjldw3 { get; set; }

        /// <summary>
        /// 3.初始检测批次
        /// </summary>
        [DataMember]
        public string Crejcqkjywpc3 { get; set; }

        /// <summary>
        /// 3.初始检测天数
        /// </summary>
        [DataMember]
        public int? Crejcqkjywts3 { get; set; }
        
        /// <summary>
        /// 4.初始检测名称
        /// </summary>
        [DataMember]
        public string Crejcqkjywmc4 { get; set; }

        /// <summary>
        /// 4.初始检测值
        /// </summary>
        [DataMember]
        public decimal? Crejcqkjywjl4 { get; set; }

        /// <summary>
        /// 4.初始检测单位
        /// </summary>
        [DataMember]
        public string Crejcqkjywjldw4 { get; set; }

        /// <summary>
        /// 4.初始检测批次
        /// </summary>
        [DataMember]
        public string Crejcqkjywpc4 { get; set; }

        /// <summary>
        /// 4.初始检测天数
        /// </summary>
        [DataMember]
        public int? Crejcqkjywts4 { get; set; }

        /// <summary>
        /// 是否有微生物检测
        /// </summary>
        [DataMember]
        public bool? Wsymqkjyw { get; set; }

        /// <summary>
        /// 1.微生物检测名称
        /// </summary>
        [DataMember]
        public string Mqkjywmc1 { get; set; }

        /// <summary>
        /// 1.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? Mqkjywjl1 { get; set; }

        /// <summary>
        /// 1.微生物检测单位
        /// </summary>
        [DataMember]
        public string Mqkjywjldw1 { get; set; }

        /// <summary>
        /// 1.微生物检测批次
        /// </summary>
        [DataMember]
        public string Mqkjywjlpc1 { get; set; }

        /// <summary>
        /// 1.微生物检测天数
        /// </summary>
        [DataMember]
        public int? Mqkjywjlts1 { get; set; }

        /// <summary>
        /// 2.微生物检测名称
        /// </summary>
        [DataMember]
        public string Mqkjywmc2 { get; set; }

        /// <summary>
        /// 2.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? Mqkjywjl2 { get; set; }

        /// <summary>
        /// 2.微生物检测单位
        /// </summary>
        [DataMember]
        public string Mqkjywjldw2 { get; set; }

        /// <summary>
        /// 2.微生物检测批次
        /// </summary>
        [DataMember]
        public string Mqkjywjlpc2 { get; set; }

        /// <summary>
        /// 2.微生物检测天数
        /// </summary>
        [DataMember]
        public int? Mqkjywjlts2 { get; set; }

        /// <summary>
        /// 3.微生物检测名称
        /// </summary>
        [DataMember]
        public string Mqkjywmc3 { get; set; }

        /// <summary>
        /// 3.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? Mqkjywjl3 { get; set; }

        /// <summary>
        /// 3.微生物检测单位
        /// </summary>
        [DataMember]
        public string Mqkjywjldw3 { get; set; }

        /// <summary>
        /// 3.微生物检测批次
        /// </summary>
        [DataMember]
        public string Mqkjywjlpc3 { get; set; }

        /// <summary>
        /// 3.微生物检测天数
        /// </summary>
        [DataMember]
        public int? Mqkjywjlts3 { get; set; }

        /// <summary>
        /// 4.微生物检测名称
        /// </summary>
        [DataMember]
        public string Mqkjywmc4 { get; set; }

        /// <summary>
        /// 4.微生物检测值
        /// </summary>
        [DataMember]
        public decimal? Mqkjywjl4 { get; set; }

        /// <summary>
        /// 4.微生物检测单位
        /// </summary>
        [DataMember]
        public string Mqkjywjldw4 { get; set; }

        /// <summary>
        /// 4.微生物检测批次
        /// </summary>
        [DataMember]
        public string Mqkjywjlpc4 { get; set; }

        /// <summary>
        /// 4.微生物检测天数
        /// </summary>
        [DataMember]
        public int? Mqkjywjlts4 { get; set; }

        /// <summary>
        /// 是否有侵入性器械
        /// </summary>
        [DataMember]
        public bool? Wjxjxtq { get; set; }

        /// <summary>
        /// 本次侵入性器械天数
        /// </summary>
        [DataMember]
        public int? Wcjxtqts { get; set; }

        /// <summary>
        /// 既往侵入性器械天数
        /// </summary>
        [DataMember]
        public int? Ycjxtqts { get; set; }

        /// <summary>
        /// 是否采取隔离措施
        /// </summary>
        [DataMember]
        public bool? Wazzxjmzg { get; set; }

        /// <summary>
        /// 隔离措施情况
        /// </summary>
        [DataMember]
        public string Azzxjmzgqk { get; set; }

        /// <summary>
        /// 是否抗菌药物使用不规范
        /// </summary>
        [DataMember]
        public bool? Wazngwg { get; set; }

        /// <summary>
        /// 无指导使用抗菌药物
        /// </summary>
        [DataMember]
        public bool? Azwg { get; set; }

        /// <summary>
        /// 局部疾病诊断及名称
        /// </summary>
        [DataMember]
        public bool? Azng { get; set; }

        /// <summary>
        /// 是否有其他措施
        /// </summary>
        [DataMember]
        public bool? Wqtyccz { get; set; }

        /// <summary>
        /// 其他措施情况
        /// </summary>
        [DataMember]
        public string Qtyccz { get; set; }

        /// <summary>
        /// 基线-入院日期
        /// </summary>
        [DataMember]
        public DateTime? Bxbjsryssjrq { get; set; }

        /// <summary>
        /// 基线-入院结果
        /// </summary>
        [DataMember]
        public decimal? Bxbjsrysjg { get; set; }

        /// <summary>
        /// 基线-检测日期
        /// </summary>
        [DataMember]
        public DateTime? Bxbjsjccreqhsjrq { get; set; }

        /// <summary>
        /// 基线-检测结果
        /// </summary>
        [DataMember]
        public decimal? Bxbjsjccreqhjg { get; set; }

        /// <summary>
        /// 基线-培养日期
        /// </summary>
        [DataMember]
        public DateTime? Bxbjsdqzjycsjrq { get; set; }

        /// <summary>
        /// 基线-培养结果
        /// </summary>
        [DataMember]
        public decimal? Bxbjsdqzjycjg { get; set; }

        /// <summary>
        /// 干预-入院日期
        /// </summary>
        [DataMember]
        public DateTime? Zxjlxbryssjrq { get; set; }

        /// <summary>
        /// 干预-入院结果
        /// </summary>
        [DataMember]
        public decimal? Zxjlxbrysjg { get; set; }

        /// <summary>
        /// 干预-检测日期
        /// </summary>
        [DataMember]
        public DateTime? Zxjlxbjccreqhsjrq { get; set; }

        /// <summary>
        /// 干预-检测结果
        /// </summary>
        [DataMember]
        public decimal? Zxjlxbjccreqhjg { get; set; }

        /// <summary>
        /// 干预-培养日期
        /// </summary>
        [DataMember]
        public DateTime? Zxjlxbdqzjycsjrq { get; set; }

        /// <summary>
        /// 干预-培养结果
        /// </summary>
        [DataMember]
        public decimal? Zxjlxbdqzjycjg { get; set; }

        /// <summary>
        /// 恢复-入院日期
        /// </summary>
        [DataMember]
        public DateTime? Cmcfydbryssjrq { get; set; }

        /// <summary>
        /// 恢复-入院结果
        /// </summary>
        [DataMember]
        public decimal? Cmcfydbrysjg { get; set; }

        /// <summary>
        /// 恢复-检测日期
        /// </summary>
        [DataMember]
        public DateTime? Cmcfydbjccreqhsjrq { get; set; }

        /// <summary>
        /// 恢复-检测结果
        /// </summary>
        [DataMember]
        public decimal? Cmcfydbjccreqhjg { get; set; }

        /// <summary>
        /// 恢复-培养日期
        /// </summary>
        [DataMember]
        public DateTime? Cmcfydbdqzjycsjrq { get; set; }

        /// <summary>
        /// 恢复-培养结果
        /// </summary>
        [DataMember]
        public decimal? Cmcfydbdqzjycjg { get; set; }

        /// <summary>
        /// 出院-入院日期
        /// </summary>
        [DataMember]
        public DateTime? Jgsyryssjrq { get; set; }

        /// <summary>
        /// 出院-入院结果
        /// </summary>
        [DataMember]
        public decimal? Jgsyrysjg { get; set; }

        /// <summary>
        /// 出院-检测日期
        /// </summary>
        [DataMember]
        public DateTime? Jgsyjccreqhsjrq { get; set; }

        /// <summary>
        /// 出院-检测结果
        /// </summary>
        [DataMember]
        public decimal? Jgsyjccreqhjg { get; set; }

        /// <summary>
        /// 出院-培养日期
        /// </summary>
        [DataMember]
        public DateTime? Jgsydqzjycsjrq { get; set; }

        /// <summary>
        /// 出院-培养结果
        /// </summary>
        [DataMember]
        public decimal? Jgsydqzjycjg { get; set; }

        /// <summary>
        /// 使用天数
        /// </summary>
        [DataMember]
        public decimal? Gsy { get; set; }

        /// <summary>
        /// Gmsy
        /// </summary>
        [DataMember]
        public decimal? Gmsy { get; set; }

        /// <summary>
        /// 是否调整治疗
        /// </summary>
        [DataMember]
        public bool? Hzzzjs { get; set; }

        /// <summary>
        /// 是否医院获得
        /// </summary>
        [DataMember]
        public bool? Gscnyy { get; set; }

        /// <summary>
        /// 是否社区获得
        /// </summary>
        [DataMember]
        public bool? Jmcwyy { get; set; }

        /// <summary>
        /// 是否未使用抗菌药物治疗
        /// </summary>
        [DataMember]
        public bool? Wgymyzczl { get; set; }
        
        /// <summary>
        /// 抗菌药物治疗情况
        /// </summary>
        [DataMember]
        public string Myzczl { get; set; }

        /// <summary>
        /// 质子泵抑制剂使用情况
        /// </summary>
        [DataMember]
        public string PPI { get; set; }

        #endregion
    }
}
