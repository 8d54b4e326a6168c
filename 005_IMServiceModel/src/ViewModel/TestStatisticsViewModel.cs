using InfectionMonitorDTO;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 检验申请单统计 
    /// </summary>
    public class TestStatisticsViewModel
    {
        /// <summary>
        /// 数据源
        /// </summary>
        public List<TestStatisticsRowViewModel> CacheList { get; set; }
        public TestStatisticsViewModel()
        {
            CacheList = new List<TestStatisticsRowViewModel>();
        }

        /// <summary>
        /// 获得检验申请单统计查询结果
        /// </summary>
        /// <returns></returns>
        public string GetData()
        {
            List<TestStatisticsDto> tempList;
            // The cache is replaced only when the service returns "0". On any other code the
            // previous rows stay and that code is returned to the caller.
            string rtn = Pub.ImService.GetJysqdTj(out tempList, Pub.lic);
            if (rtn == "0")
            {
                CacheList.Clear();
                tempList.ForEach(info =>
                {
                    TestStatisticsRowViewModel tmpview = new TestStatisticsRowViewModel();
                    tmpview.DtoToViewModel(info);
                    CacheList.Add(tmpview);
                });
            }
            return rtn;
        }



    }
}
