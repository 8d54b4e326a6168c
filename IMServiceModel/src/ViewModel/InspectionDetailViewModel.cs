/*
 * Loads, saves and exports survey detail rows through Pub.ImService and keeps loaded rows in two
 * lists. VYygrglxzdcb_cdModelList holds the rows of one survey looked up by code, and DetailItems
 * holds the rows of a date-range query. Each service call returns a status string in which "0"
 * means success. A list is cleared and refilled only on success, so after a failure it keeps its
 * previous contents.
 */
using InfectionMonitorDTO;
using SysPub.Enums;
using System;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    public class InspectionDetailViewModel
    {
        public InspectionDetailViewModel()
        {
            VYygrglxzdcb_cdModelList = new List<InspectionDetailItemViewModel>();
            DetailItems = new List<VDcbQuery>();
        }

        public List<InspectionDetailItemViewModel> VYygrglxzdcb_cdModelList { get; set; }
        public List<VDcbQuery> DetailItems { get; set; }

         /// <summary>
         /// 查询单张现状调查表包含的评审指标
         /// </summary>
         /// <param name="code"></param>
         /// <returns></returns>
        public string GetData(string code,string lic)
        {
            List<InspectionDetailDto> list = new List<InspectionDetailDto>();
            string func = Pub.ImService.GetYygrglxzdcb_cdList(out list, lic, code);
            if (func == "0")
            {
                VYygrglxzdcb_cdModelList.Clear();
                list.ForEach(n => VYygrglxzdcb_cdModelList.Add(new InspectionDetailItemViewModel(n)));
            }
            return func;
        }

        public string GetData(DateTime sDate, DateTime eDate, string lic, string code)
        {
            List<DDcbQuery> list = new List<DDcbQuery>();
            // Replace removes every "00", and the shortened code is sent only when four characters
            // remain. "110100" becomes "1101" and is sent that way. "510000" leaves "51", so the
            // full code is sent unchanged.
            if (code.Replace("00", "").Length == 4) { code = code.Replace("00", ""); }
            string func = Pub.ImService.GetYygrglxzdcb_cdListByDate(out list, lic, sDate, eDate,code);

            if (func == "0")
            {
                DetailItems.Clear();
                list.ForEach(n => DetailItems.Add(new VDcbQuery(n)));
            }

            return func;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        ///<param name="model">数据实体</param>
        /// <param name="code">数据关键码</param>
        /// <param name="statue">数据状态：0-新增；1-修改；其他-删除</param>
        /// <returns></returns>
        public string Save(string lic, string model,string code,int statue)
        {
            ModelState s = ModelState.DEL;
            // Maps the integer onto ModelState: 0 gives ADD, 1 gives MOD, and any other number,
            // negatives included, gives DEL.
            switch (statue)
            {
                case 0: s = ModelState.ADD;
                    break;
                case 1: s = ModelState.MOD;
                    break;
                default: s = ModelState.DEL;
                    break;
            }

            return Pub.ImService.FKSaveYygrglxzdcb_cd(lic, model, code,s);
        }

        /// <summary>
        /// 获取导出数据
        /// </summary>
        ///<param name="sDate">开始时间</param>
        /// <param name="eDate">结束时间</param>
        /// <param name="code">医院关键码</param>
        /// <returns></returns>
        public System.Data.DataTable GetDataExport(DateTime sDate, DateTime eDate, string code)
        {
            // Applies the same code shortening as the date query. This call passes no lic and
            // returns the service's table directly.
            if (code.Replace("00", "").Length == 4) { code = code.Replace("00", ""); }
            return Pub.ImService.GetYygrglxzdcb_cdListByDateToImport(sDate, eDate, code);
        }

    }
}
