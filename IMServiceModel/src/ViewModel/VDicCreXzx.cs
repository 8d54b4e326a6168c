/*
 * Dropdown item extended with a type, a code and a nullable flag, mapped field by field to and
 * from DDicCreXzx.
 */
using InfectionMonitorDTO;
using IMServiceModel.IMService;


namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 系症系
    /// </summary>
    public  class VDicCreXzx : DicSelect
    {
         public VDicCreXzx()
        {
 
        }

         /// <summary>
         /// Copies Lx, Code, Name and IsTy; IsSel is not touched, so a selection made in the UI
         /// survives a reload into the same object.
         /// </summary>
         public void DTOToViewModel(DDicCreXzx model)
         {
             this.Lx = model.Lx;
             this.Code = model.Code;
             this.Name = model.Name;
             this.IsTy = model.IsTy;
         }

         private DDicCreXzx ViewModelToDTO()
         {
             DDicCreXzx model = new DDicCreXzx();
             model.Lx = this.Lx;
             model.Code = this.Code;
             model.Name = this.Name;
             model.IsTy = this.IsTy;
             
             return model;
         }



        #region model
        private string lx;
        /// <summary>
        /// 类型
        /// </summary>
        public string Lx
        {
            set { lx = value; OnPropertyChanged("Lx"); }
            get { return lx; }
        }
        /// <summary>
        /// Code is declared here because DicSelect has only Name and IsSel; like the other setters,
        /// its setter raises a change notice with its own name.
        /// </summary>
        private string code;
        /// <summary>
        /// 编码
        /// </summary>
        public string Code
        {
            set { code = value; OnPropertyChanged("Code"); }
            get { return code; }
        }

        private bool? isTy;
        public bool? IsTy
        {
            get { return isTy; }
            set { isTy = value; OnPropertyChanged("IsTy"); }
        }
        #endregion
    }
}
