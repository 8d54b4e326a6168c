/*
 * Holds one month of hospital quality-control indicators, loaded from and saved back to
 * Pub.ImService with Pub.lic.
 */
using InfectionMonitorDTO;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 医院质量管理与控制指标（按月录入）
    /// </summary>
    public class ReportViewModel
    {
        /// <summary>
        /// 当月的指标
        /// </summary>
        public List<DYyzlglykzzbEx> VYyzlglykzzbExDataList { get; set; }

        public ReportViewModel()
        {
            VYyzlglykzzbExDataList = new List<DYyzlglykzzbEx>();
        }

        /// <summary>
        /// 读取一个月（yyyyMM）的指标
        /// </summary>
        public string GetData(string yearmonth)
        {
            List<DYyzlglykzzbEx> tempList;
            // Only result code "0" replaces the list, and a null list becomes an empty one; any
            // other code leaves earlier rows in place.
            string rtn = Pub.ImService.GetYyzlglykzzbList(out tempList, Pub.lic, yearmonth);
            if (rtn == "0")
            {
                VYyzlglykzzbExDataList = tempList ?? new List<DYyzlglykzzbEx>();
            }
            return rtn;
        }

        /// <summary>
        /// 保存当月的指标
        /// </summary>
        public string SaveData()
        {
            // Sends the whole current list, edits included, and returns the service's code
            // unchecked.
            return Pub.ImService.SaveYyzlglykzzbList(Pub.lic, VYyzlglykzzbExDataList);
        }
    }
}
