/*
 * Implements the IVACInterface service contract by passing each call straight to the static
 * BLL.VACJcZbService methods and returning their status string and out results unchanged. Server
 * time comes from IMPub.ServicePub.
 */
using System;
using System.Collections.Generic;

using BLL = VACServiceInterfaceService.BLL;
using VACServiceInterface.DTO;

namespace VACServiceInterface
{
    public class VACInterface : IVACInterface
    {
        /// <summary>
        /// Does nothing. VacPub.VACService calls it on a cached client channel and rebuilds the
        /// channel when the call throws.
        /// </summary>
        public void KeepAlive()
        {
        }
        /// <summary>
        /// 获取
        /// </summary>
        public string GetVACZBBYHospitalID(string lic, DateTime Ksrq, DateTime Jsrq, out List<VacBatch> modelList)
        {
            return BLL.VACJcZbService.GetVACZBBYHospitalID(lic, Ksrq, Jsrq, out modelList);
        }
        /// <summary>
        /// 保存VAC
        /// </summary>
        public string SaveVAC(string lic, List<VacBatch> modelList)
        {
            return BLL.VACJcZbService.SaveVAC(lic, modelList);
        }
        /// <summary>
        /// 获取
        /// </summary>
        public string GetVACBYCode(string lic, string Code, out VacBatch model)
        {
            return BLL.VACJcZbService.GetVACByCode(lic, Code, out model);
        }
        public DateTime ServerDateTime()
        {
            return IMPub.ServicePub.ServerDateTime();
        }
    }
}
