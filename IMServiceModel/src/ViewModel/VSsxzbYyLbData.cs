/*
 * Holds one hospital's yearly reporting record for data binding: an ID, a hospital code, a year, a
 * report flag and a Years string. Each setter stores the value and then raises a change
 * notification under the property's name. The DTO constructor fills everything except Years from
 * an InfectionIndicatorListDTO.
 */
using SysPub;
using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    public class VSsxzbYyLbData : NotifyPropertyChangedBase
    {
        private int iD;
        private string yyCode;
        private int? year;
        private int? isSbn;
        private string years;


        public VSsxzbYyLbData() { }

        /// <summary>
        /// Copies ID, YyCode, Year, IsSbn and MDSTATE from the DTO. Years has no counterpart here
        /// and stays null until it is assigned directly.
        /// </summary>
        public VSsxzbYyLbData(InfectionIndicatorListDTO model)
        {
            this.ID = model.ID;
            this.YyCode = model.YyCode;
            this.Year = model.Year;
            this.IsSbn = model.IsSbn;
            this.MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// IMYYSSXZB_LB/ID
        /// </summary>
        public int ID
        {
            get { return iD; }
            set { iD = value; OnPropertyChanged("ID"); }
        }
        /// <summary>
        /// 医院编码
        /// </summary>
        public string YyCode
        {
            get { return yyCode; }
            set { yyCode = value; OnPropertyChanged("YyCode"); }
        }
        /// <summary>
        /// 年
        /// </summary>
        public int? Year
        {
            get { return year; }
            set { year = value; OnPropertyChanged("Year"); }
        }
        /// <summary>
        /// 是否上报年
        /// </summary>
        public int? IsSbn
        {
            get { return isSbn; }
            set { isSbn = value; OnPropertyChanged("IsSbn"); }
        }
        /// <summary>
        /// 上报多个年
        /// </summary>
        public string Years
        {
            get { return years; }
            set { years = value; OnPropertyChanged("Years"); }
        }

    }
}
