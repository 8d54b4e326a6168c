/*
 * Runs a load and save cycle between a bindable view data object and a DTO. Subclasses supply the
 * backend calls and may override optional hooks. Save validates with CheckData, turns the view
 * data into a DTO, lets DealDataBeforeSave adjust or replace it, passes it to DealSaveData, and
 * calls DealDataBySave only after a "0" result. GetData validates with GetCheckData, fetches a DTO
 * through DealGetData, copies it into VModelData and then calls DealDataBeforeGet. VBase copies
 * the license and current-user values from a ViewModelParamater once, at construction.
 */
using SysPub.SourceDTO;

namespace SysPub
{
    public abstract class VMBase<TModelData,TDTO> : VBase 
        where TModelData : VDataBase<TDTO>,new()
        where TDTO : DBase
    {
        /// <summary>
        /// 界面绑定的对象实例
        /// </summary>
        public TModelData VModelData { get; set; }

        /// <summary>
        /// 保存数据
        /// </summary>
        public string Save()
        {
            // Both branches below overwrite this initial value, so it is never what Save returns.
            string res = "0";
            if (VModelData != null)
            {
                // An empty string from CheckData lets the save go on; any other text becomes the
                // result and stops the save before conversion.
                res = CheckData();
                if (string.IsNullOrEmpty(res))
                {
                    TDTO data = VModelData.VModelToDTO();
                    // The DTO is passed by ref, so an override can swap in a different object;
                    // DealSaveData receives whatever the hook leaves in data.
                    DealDataBeforeSave(ref data);
                    res = DealSaveData(data);
                    // "0" is the same value as WelvaraConst.SUCC; the post-save hook runs only
                    // when the save returned exactly that code.
                    if (res == "0")
                    {
                        DealDataBySave();
                    }
                }
            }
            else
            {
                // A null VModelData returns this message rather than a code, so a caller comparing
                // the result with "0" sees a failure.
                res = "不能保存空数据对象!";
            }

            return res;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public string GetData()
        {
            // Any non-empty text from GetCheckData is returned unchanged, and DealGetData is never
            // called.
            string res = GetCheckData();

            if (string.IsNullOrEmpty(res))
            {
                TDTO _data;
                // Any code other than "0" is returned as is and leaves VModelData untouched.
                res = DealGetData(out _data);
                if (res == "0")
                {
                    if (VModelData == null)
                    {
                        // Recreates the view data if it was set to null after construction, so
                        // DTOToVModel always has a target.
                        VModelData = new TModelData();
                    }
                    VModelData.DTOToVModel(_data);
                    // Runs after the DTO has been copied into the view data, even though the name
                    // suggests otherwise.
                    DealDataBeforeGet();
                }


            }
            return res;
        }

        /// <summary>
        /// 保存之后的数据处理
        /// </summary>
        protected virtual void DealDataBySave()
        {
           
        }

        /// <summary>
        /// 保存之前的数据处理
        /// </summary>
        protected virtual void DealDataBeforeSave(ref TDTO data)
        {
           
        }
        /// <summary>
        /// 获取数据之后的数据处理
        /// </summary>
        protected virtual void DealDataBeforeGet()
        {
           
        }

        /// <summary>
        /// 保存后台数据
        /// </summary>
        protected abstract string DealSaveData(TDTO model);
        /// <summary>
        /// 获取后台数据
        /// </summary>
        protected abstract string DealGetData(out TDTO model);

        /// <summary>
        /// 检查数据
        /// </summary>
        protected virtual string CheckData()
        {
            return string.Empty;
        }
        /// <summary>
        /// 检查获取
        /// </summary>
        /// <returns></returns>
        protected virtual string GetCheckData()
        {
           
            return string.Empty;
        }

        /// <summary>
        /// 初始化方法
        /// </summary>
        protected VMBase(ViewModelParamater vp)
            : base(vp)
        {
            // Creating the view data here means a Save right after construction does not take the
            // null branch.
            VModelData = new TModelData();
        }
    }


    public class VBase : NotifyPropertyChangedBase
    {
       
        /// <summary>
        /// 许可号
        /// </summary>
        public string Lic { get; }

        /// <summary>
        /// 构造方法
        /// </summary>
        public VBase(ViewModelParamater vp)
        {
            // vp must not be null. Yymc and Khdlx from the parameter are not kept here.
            Lic=vp.Lic;
            this.CurUserDepartment = vp.CurUserDepartment;
            this.CurUserName = vp.CurUserName;
            this.CurUserNumber = vp.CurUserNumber;
            this.CurUserPassword = vp.CurUserPassword;
        }

        /// <summary>
        /// 原来程序中 ViewModelParamater 类型的数据
        /// </summary>
        public ViewModelParamater VMParamater
        {
            get
            {
                // Builds a new object on every read, so changing the returned instance has no
                // effect on this one; Yymc and Khdlx stay at their defaults.
                return new ViewModelParamater { CurUserDepartment = CurUserDepartment, CurUserName = CurUserName, CurUserNumber = CurUserNumber, CurUserPassword = CurUserPassword, Lic = Lic };
            }
        }

        public string CurUserNumber { get; }
        public string CurUserName { get; }

        public string CurUserDepartment { get; }
        public string CurUserPassword { get;  }

        
    }

    public class ViewModelParamater
    {
        public string Lic { get; set; }
        public string CurUserNumber { get; set; }
        public string CurUserName { get; set; }
        public string CurUserDepartment { get; set; }
        public string CurUserPassword { get; set; }
        public string Yymc { get; set; }

        public SysPub.Enums.E_Khdlx Khdlx { get; set; }
    }
}
