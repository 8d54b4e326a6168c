/*
 * Plain data row for a susceptibility report, holding the antibiotic name with its MIC, disk
 * diffusion and other test values. All are strings with no change notification, so a bound view is
 * not told of later edits.
 */
using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    public class TestReportRowViewModel
    {
        public TestReportRowViewModel()
        {

        }
  
        public string AntibioticName
        {
            get;
            set;
        }
        /// <summary>
        /// Mic
        /// </summary>
        public string Mic
        {
            get;
            set;
        }



        /// <summary>
        /// Kb
        /// </summary>
        public string DiskDiffusion
        {
            get;
            set;
        }
        /// <summary>
        /// 敏感度
        /// </summary>
        public string OtherTestValue
        {
            get;
            set;
        }



    }
}
