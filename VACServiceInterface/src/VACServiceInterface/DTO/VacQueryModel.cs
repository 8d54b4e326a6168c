/*
 * Holds the query state behind a list of batches: a date range that defaults to the last 30 days
 * of server time, and the loaded JczbList. GetData fills the list from the service, ADDVAC and
 * DelVAC add or mark rows, and SaveVAC checks and sends the changed rows and then reloads the list
 * on success. Each service call returns a string in which "0" means success, and any other text is
 * passed back to the caller as the message.
 */
using System;
using System.Collections.Generic;
using DraraTec;

namespace VACServiceInterface.DTO
{
    /// <summary>
    /// ck VVAC
    /// </summary>
    public class VacQueryModel :NotifyPropertyChangedBase
    {
        /// <summary>
        /// 病种数据
        /// </summary>
        public List<VacBatch> JczbList { get; set; }
        /// <summary>
        /// 开始日期
        /// </summary>
        private DateTime? sDate = VacPub.ServerDateTime.AddDays(-30);
        /// <summary>
        /// 开始日期
        /// </summary>
        public DateTime? SDate
        {
            get { return sDate; }
            set
            {
                sDate = value;
                OnPropertyChanged("SDate");
            }
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        private DateTime? eDate = VacPub.ServerDateTime;
        /// <summary>
        /// 结束日期
        /// </summary>
        public DateTime? EDate
        {
            get { return eDate; }
            set
            {
                eDate = value;
                OnPropertyChanged("EDate");
            }
        }

        public VacQueryModel()
            : base()
        {
            JczbList = new List<VacBatch>();
        }

        /// <summary>
        /// 按查询条件获取病种数据
        /// </summary>
        /// <returns></returns>
        public string GetData()
        {
            // Both ends are required; a missing date returns a message without touching the list.
            if (!SDate.HasValue || !EDate.HasValue)
            {
                return "查询条件日期范围不能为空";
            }
            // Cleared before the call, so on a result other than "0" the list stays empty rather
            // than keeping the old rows.
            JczbList.Clear();
            var v1 = new List<VacBatch>();
            string _res = VacPub.VACService.GetVACZBBYHospitalID(VacPub.LicenseCode, SDate.Value, EDate.Value, out v1);
            if (_res == "0")
            {
                v1.ForEach(n =>
                {
                JczbList.Add(n);
                });
            }
            return _res;
        }
        /// <summary>
        /// 病种编码按查询条件获取病种数据
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string GetDataBYCode(VacBatch model)
        {
            var v1 = new VacBatch();
            string _res = VacPub.VACService.GetVACBYCode(VacPub.LicenseCode, model.Header.Code, out v1);
            if (_res == "0")
            {
                // On success TOVAC copies the fetched batch into the given model, so the caller's
                // row is updated in place.
                model.TOVAC(model,v1);
            }
            return _res;
        }
        /// <summary>
        /// 保存病种 规则
        /// </summary>
        /// <returns></returns>
        public string SaveVAC()
        {
            string _res = "";
            // Only rows that have detail items or a state other than NONE are sent; untouched rows
            // are skipped.
            var v1 = JczbList.FindAll(n => n.JcmxList.Count>0 ||n.MDSTATE!=DraraTec.Enums.ModelState.NONE );
            v1.ForEach(n =>
            {
                // Rows marked DEL skip CheckData but are still sent to the service; every message
                // is appended, and any text at all blocks the save.
                if(n.MDSTATE!=DraraTec.Enums.ModelState.DEL)
                _res+= n.CheckData();
            });
            if (string.IsNullOrEmpty(_res))
            {
                _res = VacPub.VACService.SaveVAC(VacPub.LicenseCode, v1);
            if (_res == "0")
            {
                // Reloads after a successful save so the list shows what the service now holds;
                // GetData's own result is discarded.
                GetData();
            }
            }
            return _res;
        }
        /// <summary>
        /// 增加行
        /// </summary>
        public void ADDVAC()
        {
            VacBatch v1 = new VacBatch();
            v1.ADDVAC();
            // Inserted at index 0 so the new row appears first.
            JczbList.Insert(0, v1);
        }
        public string DelVAC(VacBatch model)
        {
            string _res = "0";
            // A row still in ADD state was never saved, so it is only dropped locally and "0" is
            // returned; otherwise the row and its header are marked DEL, and SaveVAC sends them
            // together with any other pending changes.
            if (model.MDSTATE == DraraTec.Enums.ModelState.ADD)
            {
                JczbList.Remove(model);
            }
            else
            {
                model.MDSTATE = DraraTec.Enums.ModelState.DEL;
                model.Header.MDSTATE = DraraTec.Enums.ModelState.DEL;
             _res=SaveVAC();
            }
            return _res;
        }
    }
}
