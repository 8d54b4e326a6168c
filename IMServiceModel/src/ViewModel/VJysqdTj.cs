/*
 * Fetches test-request statistics from the service and keeps them as VJysqdTjData rows in
 * CacheList, each filled by DtoToViewModel. GetData returns the service status unchanged: on "0"
 * the list is cleared and refilled, and on any other text the previous rows stay in place.
 */
using InfectionMonitorDTO;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 检验申请单统计 
    /// </summary>
    public class VJysqdTj
    {
        /// <summary>
        /// 数据源
        /// </summary>
        public List<VJysqdTjData> CacheList { get; set; }
        public VJysqdTj()
        {
            CacheList = new List<VJysqdTjData>();
        }

        /// <summary>
        /// 获得检验申请单统计查询结果
        /// </summary>
        /// <returns></returns>
        public string GetData()
        {
            List<TestStatisticsDto> tempList;
            string rtn = Pub.ImService.GetJysqdTj(out tempList, Pub.lic);
            if (rtn == "0")
            {
                CacheList.Clear();
                tempList.ForEach(info =>
                {
                    VJysqdTjData tmpview = new VJysqdTjData();
                    tmpview.DtoToViewModel(info);
                    CacheList.Add(tmpview);
                });
            }
            return rtn;
        }



    }
}
