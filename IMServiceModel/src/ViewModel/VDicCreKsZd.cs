/*
 * Dropdown item that also carries a nullable ICU flag, copied to and from the DDicCreKsZd transfer
 * object.
 */
using InfectionMonitorDTO;
using IMServiceModel.IMService;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 科室转归
    /// </summary>
    public class VDicCreKsZd : DicSelect
    {
        public VDicCreKsZd()
        {

        }

        /// <summary>
        /// Only Name and IsICU are mapped; the inherited IsSel flag keeps whatever value it had.
        /// </summary>
        public void DTOToViewModel(DDicCreKsZd model)
        {
            this.Name = model.Name;
            this.IsICU = model.IsICU;
        }

        private DDicCreKsZd ViewModelToDTO()
        {
            DDicCreKsZd model = new DDicCreKsZd();
            model.Name = this.Name;
            model.IsICU = this.IsICU;
            return model;
        }

        private string CheckData()
        {
            return "";
        }

        private bool? isICU;
        public bool? IsICU
        {
            get { return isICU; }
            set { isICU = value; OnPropertyChanged("IsICU"); }
        }


    }
}
