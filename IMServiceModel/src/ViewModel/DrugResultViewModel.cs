/*
 * Loads the drug susceptibility result lookup list from the service and wraps each row as a
 * bindable view model. VJysqdYmResultConst.GetData fetches the DTOs and, on success, replaces
 * ResultList with one DrugResultViewModel per DTO, each filled by DTOToViewModel. ViewModelToDTO
 * copies a row back, carrying its MDSTATE with it.
 */
using InfectionMonitorDTO;
using SysPub.Enums;
using System.Collections.Generic;
namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 检验申请药敏结果常量表ViewModel
    /// </summary>
    public class VJysqdYmResultConst
    {
        public List<DrugResultViewModel> ResultList { get; set; }

        public VJysqdYmResultConst()
        {
            ResultList = new List<DrugResultViewModel>();
        }
        public string GetData()
        {
            List<DrugResultDto> list;
            // The service fills list through the out parameter and returns a status string; "0"
            // means success, and any other text is passed back to the caller unchanged.
            string rtn = Pub.ImService.GetJysqdYmResult(out list, Pub.lic);
            if (rtn == "0")
            {
                // Clearing happens only after a successful call, so a failed refresh keeps the
                // rows already loaded, and repeated refreshes do not double the list.
                ResultList.Clear();
                list.ForEach(m =>
                {
                    DrugResultViewModel vm = new DrugResultViewModel();
                    vm.DTOToViewModel(m);
                    ResultList.Add(vm);
                });
            }
            return rtn;
        }


    }
    public class DrugResultViewModel : SysPub.NotifyPropertyChangedBase
    {
        public DrugResultViewModel()
        {

        }
        #region 方法
        /// <summary>
        /// Rows read from the service are marked NONE, not ADD.
        /// </summary>
        internal void DTOToViewModel(DrugResultDto model)
        {
            this.Id = model.Id;
            this.Code = model.Code;
            this.Name = model.Name;
            this.MDSTATE = ModelState.NONE;

        }
        internal DrugResultDto ViewModelToDTO()
        {
            DrugResultDto model = new DrugResultDto();
            model.Id = this.Id;
            model.Code = this.Code;
            model.Name = this.Name;
            model.MDSTATE = this.MDSTATE;

            return model;
        }
        /// <summary>
        /// Returns "0" when Name is set and the error text otherwise, following the service's "0"
        /// success convention rather than the empty-string convention of VJysqdResultZjb.CheckData.
        /// </summary>
        private string CheckData()     //检查数据的正确性
        {
            string sReturn = "0";
            if (string.IsNullOrEmpty(this.Name))
            {
                return "药敏结果名称不能为空!";
            }
            return sReturn;
        }

        #endregion

        #region 属性
        private int id;
        public int Id
        {
            get
            {
                return id;
            }
            set
            {
                id = value;
                this.OnPropertyChanged("Id");
            }

        }
        private string code;
        public string Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
                this.OnPropertyChanged("Code");
            }

        }
        private string name;
        /// <summary>
        /// 药敏结果名称 
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                this.OnPropertyChanged("Name");
            }

        }
        #endregion
    }
}
