/*
 * Bindable row for one drug in a specimen's susceptibility results, converting to and from
 * SusceptibilityResultDto and validating the entry. The test method in ResultMethod drives the
 * row: "1" selects MIC, whose value and category live in Result and SusceptibilityCategory, and
 * "2" selects disk diffusion (KB), stored in KBResult and KBSIR. Changing the method clears the
 * other method's fields and switches three Visibility properties that a view can bind to show the
 * matching panel. CheckData then requires only the fields of the selected method, and ShowName is
 * rebuilt from the drug code and result name whenever either one changes.
 */
using InfectionMonitorDTO;
using SysPub.Enums;
using System.Linq;
using System.Text;
using System.Windows;
namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 检验申请单结果一览表
    /// </summary>
    public class VJysqdResultZjb : SysPub.NotifyPropertyChangedBase
    {
        public VJysqdResultZjb()
        {

        }
        #region 方法
        /// <summary>
        /// Properties are assigned through their setters, so order matters: ResultMethod is set
        /// before Result, SusceptibilityCategory, KBResult and KBSIR, so it clears the unused
        /// method's fields first and cannot wipe the loaded values; setting it after them would
        /// blank them. Setting ResutCode and then ResultName leaves ShowName as code-dash-name,
        /// e.g. "A1" and "Foo" give "A1-Foo".
        /// </summary>
        public void DTOToViewModel(SusceptibilityResultDto model)
        {
            this.Id = model.Id;
            this.ResutCode = model.ResutCode;
            this.SjNumber = model.SjNumber;
            this.ResultMethod = model.Ff;
            this.Result = model.Result;
            this.ResultName = model.ResultName;
            this.KBResult = model.KBResult;
            this.SusceptibilityCategory = model.SIR;
            this.KBSIR = model.KBSIR;
            // Loaded rows are marked NONE, not ADD, so CheckData skips the name check that
            // applies only to added rows.
            this.MDSTATE = ModelState.NONE;
        }
        /// <summary>
        /// Copies every stored field back, mapping ResultMethod to Ff and SusceptibilityCategory to
        /// SIR; the Visibility properties and ShowName exist only for the view and are not sent.
        /// </summary>
        public SusceptibilityResultDto ViewModelToDTO()
        {
            SusceptibilityResultDto model = new SusceptibilityResultDto();
            model.Id = this.Id;
            model.ResutCode = this.ResutCode;
            model.SjNumber = this.SjNumber;
            model.Ff = this.ResultMethod;
            model.Result = this.Result;
            model.ResultName = this.ResultName;
            model.KBResult = this.KBResult;
            model.SIR = this.SusceptibilityCategory;
            model.KBSIR = this.KBSIR;
            model.MDSTATE = this.MDSTATE; ;
            return model;
        }

        /// <summary>
        /// Returns an empty string when the row is valid, otherwise one message per missing field,
        /// each ended with a carriage return, so callers test for emptiness rather than for "0".
        /// For example, method "1" with empty Result and SusceptibilityCategory yields two
        /// messages; method "0", empty or any other value skips the result checks entirely.
        /// </summary>
        public string CheckData()     //检查数据的正确性
        {
            StringBuilder sb = new StringBuilder();
            // A result name is required only for rows in the ADD state.
            if (this.MDSTATE == ModelState.ADD)
            {

                if (string.IsNullOrEmpty(this.ResultName))
                    sb.Append(ResutCode + ":药敏结果名称不能为空!" + "\r");
            }
   
            if (this.ResultMethod == "1") //MIC
            {
                if (string.IsNullOrEmpty(this.Result))
                    sb.Append(ShowName+":MIC结果不能为空!" + "\r");

                if (string.IsNullOrEmpty(this.SusceptibilityCategory))
                    sb.Append(this.ResutCode + ":MIC判定不能为空!" + "\r");
            }
            else if (this.ResultMethod == "2")    //KB法
            {
                if (string.IsNullOrEmpty(this.KBResult))
                    sb.Append(ShowName + ":KB法结果不能为空!" + "\r");

                if (string.IsNullOrEmpty(this.KBSIR))
                    sb.Append(ShowName + ":KB法判定不能为空!" + "\r");
            }
            return sb.ToString();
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

        private string resutCode;
        /// <summary>
        /// 药品代码
        /// </summary>
        public string ResutCode
        {
            get
            {
                return resutCode;
            }
            set
            {
                resutCode = value;
                // Rebuilds ShowName as the code followed directly by the current result name, with
                // no separator; ResultName's setter inserts a dash, so ShowName's final form
                // depends on which of the two was set last.
                this.ShowName = resutCode + resultName;
                this.OnPropertyChanged("ResutCode");
            }

        }

        private string sjNumber;
        /// <summary>
        /// 标本编号
        /// </summary>
        public string SjNumber
        {
            get
            {
                return sjNumber;
            }
            set
            {
                sjNumber = value;
                this.OnPropertyChanged("SjNumber");
            }

        }

        private string ff;
        /// <summary>
        /// 方法
        /// </summary>
        public string ResultMethod
        {
            get
            {
                return ff;
            }
            set
            {
                ff = value;
                // "0" clears all four result fields and hides all three panels, so a row switched
                // to no method keeps no stale values.
                if (ff == "0")
                {
                    Result = "";
                    SusceptibilityCategory = "";
                    KBResult = "";
                    KBSIR = "";
                    MicPanelVisibility = Visibility.Hidden;
                    DiskPanelVisibility = Visibility.Hidden;
                    ResultAndPd = Visibility.Hidden;

                }
                else if (ff == "1")
                {
                    // MIC keeps Result and SusceptibilityCategory and drops the KB pair; switching
                    // to "2" later clears the MIC pair in turn, so values entered for the other
                    // method are lost, not just hidden.
                    KBResult = "";
                    KBSIR = "";
                    MicPanelVisibility = Visibility.Visible;
                    DiskPanelVisibility = Visibility.Hidden;
                    ResultAndPd = Visibility.Visible;

                }
                else if (ff == "2")
                {
                    Result = "";
                    SusceptibilityCategory = "";
                    DiskPanelVisibility = Visibility.Visible;
                    MicPanelVisibility = Visibility.Hidden;
                    ResultAndPd = Visibility.Visible;
                }
                else if (string.IsNullOrEmpty(ff))
                {
                    // Null or empty hides the panels but, unlike "0", leaves the stored values
                    // alone; any other value changes nothing except raising the notification
                    // below.
                    DiskPanelVisibility = Visibility.Hidden;
                    MicPanelVisibility = Visibility.Hidden;
                    ResultAndPd = Visibility.Hidden;
                }
                this.OnPropertyChanged("ResultMethod");
            }

        }

        private string result;
        /// <summary>
        /// 药敏结果
        /// </summary>
        public string Result
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
                this.OnPropertyChanged("Result");
            }

        }

        private string _SIR;
        /// <summary>
        /// 药敏判定
        /// </summary>
        public string SusceptibilityCategory
        {
            get
            {
                return _SIR;
            }
            set
            {
                _SIR = value;
                this.OnPropertyChanged("SusceptibilityCategory");
            }

        }

        private string KBresult;
        /// <summary>
        /// KBresult
        /// </summary>
        public string KBResult
        {
            get
            {
                return KBresult;
            }
            set
            {
                KBresult = value;
                this.OnPropertyChanged("KBResult");
            }

        }

        private string _KBSIR;
        /// <summary>
        /// KSSIR
        /// </summary>
        public string KBSIR
        {
            get
            {
                return _KBSIR;
            }
            set
            {
                _KBSIR = value;
                this.OnPropertyChanged("KBSIR");
            }

        }

        private string resultName;
        /// <summary>
        /// 药敏表里药敏名称
        /// </summary>
        public string ResultName
        {
            get
            {
                return resultName;
            }
            set
            {
                resultName = value;
                // Null parts become empty text in the concatenation, so a missing code gives
                // "-Foo" and a missing name gives "A1-".
                this.ShowName = resutCode +"-"+ resultName;
                this.OnPropertyChanged("ResultName");
            }

        }
       
        private string _ShowName;
        /// <summary>
        /// 显示 药敏名称： 如 青霉素G（PEN）
        /// </summary>
        public string ShowName
        {
            get
            {
                return _ShowName;
            }
            set
            {
                _ShowName = value;
                this.OnPropertyChanged("ShowName");
            }

        }

        private Visibility _Visible;
        public Visibility Visible
        {
            get
            {
                return _Visible;
            }
            set
            {
                _Visible = value;
                this.OnPropertyChanged("Visible");
            }
        }
        /// <summary>
        /// The panels start hidden until ResultMethod is set to "1" or "2".
        /// </summary>
        private Visibility _IsMic = Visibility.Hidden;
        public Visibility MicPanelVisibility
        {
            get
            {
                return _IsMic;
            }
            set
            {
                _IsMic = value;
                this.OnPropertyChanged("MicPanelVisibility");
            }
        }
        private Visibility _IsKb = Visibility.Hidden;
        public Visibility DiskPanelVisibility
        {
            get
            {
                return _IsKb;
            }
            set
            {
                _IsKb = value;
                this.OnPropertyChanged("DiskPanelVisibility");
            }
        }
        private Visibility _ResultAndPd = Visibility.Hidden;
        public Visibility ResultAndPd
        {
            get
            {
                return _ResultAndPd;
            }
            set
            {
                _ResultAndPd = value;
                this.OnPropertyChanged("ResultAndPd");
            }
        }

        private Visibility _AddVisible = Visibility.Collapsed;
        public Visibility AddVisible
        {
            get
            {
                return _AddVisible;
            }
            set
            {
                _AddVisible = value;
                // Setting AddVisible to Visible also collapses Visible, while setting it to Hidden
                // or Collapsed leaves Visible as it was.
                if (_AddVisible == System.Windows.Visibility.Visible)
                {
                    this.Visible = Visibility.Collapsed;
                }
                this.OnPropertyChanged("AddVisible");
            }
        }
 
        #endregion
    }
}
