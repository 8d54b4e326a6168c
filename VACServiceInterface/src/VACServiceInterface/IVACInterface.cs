using System;
using VACServiceInterface.DTO;
using System.ServiceModel;
namespace VACServiceInterface
{
    /// <summary>
    /// 提供给前端调用的契约
    /// </summary>
    [ServiceContract]
    public interface IVACInterface
    {
        /// <summary>
        /// 保持长连接
        /// <remarks>
        /// 为了保持连接所加方法，无任何实际作用在实现时不要对其做任何事情
        /// </remarks>
        /// </summary>
        [OperationContract]
        void KeepAlive();
        /// <summary>
        /// 得到科研质量控制
        /// </summary>
        [OperationContract]
        string GetVACZBBYHospitalID(string lic, DateTime Ksrq, DateTime Jsrq, out System.Collections.Generic.List<VacBatch> modelList);

        /// <summary>
        /// 保存科研质量控制表
        /// </summary>
        [OperationContract]
        string SaveVAC(string lic, System.Collections.Generic.List<VacBatch> modelList);
        
        /// <summary>
        /// 得到科研质量控制
        /// </summary>
        [OperationContract]
        string GetVACBYCode(string lic, string Code, out VacBatch model);

        /// <summary>
        /// 服务器当前时间
        /// </summary>
        [OperationContract]
        DateTime ServerDateTime();
    


    }
}
