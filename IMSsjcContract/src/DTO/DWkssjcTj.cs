using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IMSsjcContract.DTO
{
    /// <summary>
    /// 外科手术监测统计: the five tables of the embedded report IMSsjcClient.Report.RepWkssjc.rdlc.
    /// </summary>
    [DataContract]
    public class DWkssjcTj
    {
        /// <summary>
        /// 手术部位感染率 (DataSet1)
        /// </summary>
        [DataMember]
        public List<DWkssjcTjMx> InfectList { get; set; }

        /// <summary>
        /// 按NNIS风险指数 (DataSet2)
        /// </summary>
        [DataMember]
        public List<DWkssjcTjMx> NNISList { get; set; }

        /// <summary>
        /// 抗菌药物使用 (DataSet3)
        /// </summary>
        [DataMember]
        public List<DWkssjcTjMx> KjywList { get; set; }

        /// <summary>
        /// 备用 (DataSet4)
        /// </summary>
        [DataMember]
        public List<DWkssjcTjMx> BytList { get; set; }

        /// <summary>
        /// 矫正后感染率 (DataSet5)
        /// </summary>
        [DataMember]
        public List<DWkssjcTjMx> JzhgrlList { get; set; }
    }

    /// <summary>
    /// One row of a DWkssjcTj table (the report's fields): per surgery and item, the number of
    /// cases, how many of them count, and that share in percent.
    /// </summary>
    [DataContract]
    public class DWkssjcTjMx
    {
        /// <summary>
        /// 手术名称
        /// </summary>
        [DataMember]
        public string Ssmc { get; set; }

        /// <summary>
        /// 项目
        /// </summary>
        [DataMember]
        public string Xm { get; set; }

        /// <summary>
        /// 总例数
        /// </summary>
        [DataMember]
        public int? Zs { get; set; }

        /// <summary>
        /// 例数
        /// </summary>
        [DataMember]
        public int? Ls { get; set; }

        /// <summary>
        /// 比率（%）
        /// </summary>
        [DataMember]
        public decimal? Bl { get; set; }
    }
}
