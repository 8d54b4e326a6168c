/*
 * Declares the WCF service contract for VAC sheets. Each data operation takes a lic string and
 * returns a string, while its records come back through out parameters. KeepAlive and
 * ServerDateTime take no arguments.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace VACDTO
{
    [ServiceContract]
    public interface IVACInterface
    {
        [OperationContract]
        void KeepAlive();

        #region "获取HospitalID列表"
        [OperationContract]
        string GetVACZBBYHospitalID(string lic, DateTime Ksrq, DateTime Jsrq, out List<DTO.DVAC> modelList);
        #endregion

        #region "保存"
        [OperationContract]
        string SaveVAC(string lic, List<DTO.DVAC> modelList);
        #endregion

        #region "根据Code  获取"
        [OperationContract]
        string GetVACBYCode(string lic, string Code, out DTO.DVAC model);
        #endregion

        #region "获取服务器当前时间"
        [OperationContract]
        DateTime ServerDateTime();
        #endregion
    }
}
