/*
 * Binds an ID and a code with change notifications and maps them, together with MDSTATE, to and
 * from a DSzxsbyyjl DTO, while ExistsSzxsbyyjlCode forwards a question about the logged-in user to
 * the service.
 */
using System.Xml.Serialization;
using SysPub;
using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    public class VSzxsbyyjl : NotifyPropertyChangedBase
    {
        private int iD;
        private string code;

        public VSzxsbyyjl() { }

        private void DTOToViewModel(DSzxsbyyjl model)
        {
            this.ID = model.ID;
            this.Code = model.Code;
            this.MDSTATE = model.MDSTATE;
        }

        private DSzxsbyyjl ViewModelToDTO()
        {
            DSzxsbyyjl _model = new DSzxsbyyjl();
            _model.ID = ID;
            _model.Code = Code;
            _model.MDSTATE = MDSTATE;
            return _model;
        }

        private string CheckData()//检查数据
        {
            return "0";
        }
        /// <summary>
        /// IMSZXSBYYJL主键ID
        /// </summary>
        public int ID
        {
            get { return iD; }
            set { iD = value; OnPropertyChanged("ID"); }
        }
        /// <summary>
        /// 疾病编码
        /// </summary>
        public string Code
        {
            get { return code; }
            set { code = value; OnPropertyChanged("Code"); }
        }

        /// <summary>
        /// The service is queried with the current user's Number. The Code property plays no part,
        /// so every instance gets the same answer for the same user.
        /// </summary>
        public bool ExistsSzxsbyyjlCode()
        {
          return  Pub.ImService.ExistsSzxsbyyjlCode(Pub.curUserInfo.Number);
        }
    }
}
