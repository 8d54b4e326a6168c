/*
 * Fetches statistics for a start-to-end range from PublicHelper.SsjcService using
 * PublicHelper.LicenseKey, and stores them in RepWkssjc only when the service returns the string
 * "0"; otherwise the previous value is kept.
 */
using IMSsjcContract.DTO;
using System;

namespace IMSsjcClient.Page.WkssjcTj
{
   public class StatisticsViewModel
    {
        public DWkssjcTj RepWkssjc { get; set; }
        public StatisticsViewModel()
        {
            RepWkssjc = new DWkssjcTj();
        }

        public string GetRepSsjc(DateTime start, DateTime end)
        {
            DWkssjcTj repssjc = new DWkssjcTj();
            string result = PublicHelper.SsjcService.GetRepSsjc(PublicHelper.LicenseKey, start, end, out repssjc);
            if (result == "0")
            {
                this.RepWkssjc= repssjc;
            }
            return result;
        }

    }
}
