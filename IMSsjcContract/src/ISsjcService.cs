using System;
using System.Collections.Generic;
using System.ServiceModel;
using IMSsjcContract.DTO;
using SZXSBDTO;

namespace IMSsjcContract
{
    /// <summary>
    /// 外科手术部位感染监测服务（服务名 IMSsjc）. Every operation but KeepAlive returns "0" on
    /// success, otherwise the message to show; lic is the login token.
    /// </summary>
    [ServiceContract]
    public interface ISsjcService
    {
        /// <summary>
        /// 保持连接, does nothing.
        /// </summary>
        [OperationContract]
        void KeepAlive();

        /// <summary>
        /// 备用字典 (DWkssjc.BytList picks from it)
        /// </summary>
        [OperationContract]
        string GetDicBytList(string lic, out List<DDicByt> modelList);

        /// <summary>
        /// 抗菌药物字典
        /// </summary>
        [OperationContract]
        string GetDicKjywList(string lic, out List<DDicKjyw> modelList);

        /// <summary>
        /// 按编号取一条调查表
        /// </summary>
        [OperationContract]
        string GetWkssjcByBh(string lic, string bh, out DWkssjc model);

        /// <summary>
        /// 按手术日期范围和手术名称（"全部"或代码 1/2/3）取调查表
        /// </summary>
        [OperationContract]
        string GetWkssjcList(string lic, DateTime sskssj, DateTime ssjssj, string ssmc, out List<DWkssjc> modelList);

        /// <summary>
        /// 保存调查表; each record and list entry says by its MDSTATE whether it is added, modified
        /// or deleted.
        /// </summary>
        [OperationContract]
        string SaveWkssjcList(string lic, List<DWkssjc> modelList);

        /// <summary>
        /// 控制措施（按季度）
        /// </summary>
        [OperationContract]
        string GetWkssjckzcsqkList(string lic, out List<InfectionControlDto> modelList);

        [OperationContract]
        string SaveWkssjckzcsqkList(string lic, List<InfectionControlDto> modelList);

        /// <summary>
        /// 导入（上报）调查表, from the import file's records
        /// </summary>
        [OperationContract]
        string ImportWkssjcList(string lic, List<DWkssjcDr> modelList);

        /// <summary>
        /// 监测手术字典: an import's SssbName must be a Name here, and its Code becomes the Ssmc
        /// </summary>
        [OperationContract]
        string GetWkssjcZd(string lic, out List<DWkssjcMxBase> modelList);

        /// <summary>
        /// 是否有上报权限
        /// </summary>
        [OperationContract]
        string GetWkssjcQx(string lic, out bool IsQx);

        /// <summary>
        /// 统计报表 RepWkssjc 的数据
        /// </summary>
        [OperationContract]
        string GetRepSsjc(string lic, DateTime start, DateTime end, out DWkssjcTj model);
    }

    /// <summary>
    /// 手术名称: the query combo lists these; the codes sent are "全部", "1", "2", "3".
    /// </summary>
    public enum SSMC
    {
        全部,
        胆囊切除,
        剖宫产,
        脑膜瘤切术
    }

    /// <summary>
    /// Which dictionary FrmZdxz picks from: 科室诊断 the antibiotics (KjywList), 备用 the BytList.
    /// </summary>
    public enum KJYWBYT
    {
        科室诊断,
        备用
    }
}
