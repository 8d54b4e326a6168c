/*
 * Holds report rows in RepList, which the constructor creates empty so callers can add to it
 * without a null check. GetData reports "0", the success code used elsewhere.
 */
using InfectionMonitorDTO;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    public class TestReportViewModel
    {
        /// <summary>
        /// 数据源
        /// </summary>
        public List<TestReportRowViewModel> RepList { get; set; }
        public TestReportViewModel()
        {
            RepList = new List<TestReportRowViewModel>();
        }
        /// <summary>
        /// 获得药敏结果
        /// </summary>
        /// <returns></returns>
        public string GetData(string sjnumber)
        {
            return "0";
        }



    }
}
