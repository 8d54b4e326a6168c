/*
 * Manages a cached list of ICU department rows for an AJAX front end. GetData loads rows from the
 * service into ksxxList, and ZhJson wraps that cache in a JSON envelope. AddData, ModData and
 * DelData build a row, validate it against the cache, send it through SaveICUKsxxList and reload
 * the cache after each success. Results are strings: "0" means success; anything else is a
 * validation message, a service code or exception text. GetYyjbxx returns hospital settings as
 * JSON with three coded fields turned into names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using InfectionMonitorDTO;
using SysPub;
using System.Windows;
using IMServiceModel.IMService;
using IMServiceModel.Model;
using System.Web.Script.Serialization;
namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// ICU科室
    /// </summary>
    public class VICUKsxx
    {
        /// <summary>
        /// Each message carries its own &lt;/br&gt; tag, and CheckData also adds a newline after it
        /// through AppendLine, so several messages come back as one string.
        /// </summary>
        private const string constKs = "ICU科室名称不能为空</br>";
        private const string constNf = "年份不正确</br>";
        private const string constHjqjglfs = "环境清洁管理方式不能为空</br>";
        private const string constHjqjglfsYz = "同一年的环境清洁管理方式必须一致</br>";
        /// <summary>
        /// The placeholders are filled with the row's year and department name.
        /// </summary>
        private const string constKsbcf = "{0}年已经存在{1}的信息,请不要重复录入</br>";
        private const string constMyscsj = "没有可删除的数据";
        /// <summary>
        /// Dictionary category codes that GetYyxx passes to GetDictSystemSettings to turn stored
        /// IDs into names.
        /// </summary>
        private const string constYylx = "YYLX";
        private const string constYydj = "YYDJ";
        private const string constYyxz = "YYXZ";

        #region ICU科室数据
        /// <summary>
        /// Client-side copy of the rows last loaded by GetData; CheckData validates against it, and
        /// JsonToObject and DelData look rows up in it by ID.
        /// </summary>
        List<VICUKsxxData> ksxxList { get; set; }
        public VICUKsxx()
        {
            ksxxList = new List<VICUKsxxData>();
        }

        #region 获取医院基本信息
        /// <summary>
        /// Always returns JSON: when GetSystemSettings does not return "0", an empty SystemSettings
        /// with default fields is serialized instead.
        /// </summary>
        public string GetYyjbxx(string lic)
        {
            SystemSettings hp = new SystemSettings();
            string strResult = Pub.ImService.GetSystemSettings(out hp, lic);
            SystemSettings phospitalInfo = new SystemSettings();
            if (strResult == "0")
            {
                phospitalInfo.HospitalName = hp.HospitalName;//医院名称
                phospitalInfo.Yysjcws = hp.Yysjcws;//医院实际床位数   
                phospitalInfo.Yyfw = hp.Yyfw;//医院范围
                phospitalInfo.HPAddress = hp.HPAddress;//医院地址
                phospitalInfo.QQ = hp.QQ; //QQ
                phospitalInfo.Tel = hp.Tel; //联系电话
                phospitalInfo.Email = hp.Email; //邮箱
                phospitalInfo.YyJyxz = hp.YyJyxz; //医院监测性质

                // These three fields hold dictionary IDs; each is replaced by its display name, or
                // by an empty string when no entry matches.
                phospitalInfo.HPCategory = GetYyxx(lic, constYylx, hp.HPCategory); //医院类型
                phospitalInfo.HPLeve = GetYyxx(lic, constYydj, hp.HPLeve);//医院等级
                phospitalInfo.HPNature = GetYyxx(lic, constYyxz, hp.HPNature);//医院性质

            }
            JavaScriptSerializer js = new JavaScriptSerializer();

            return js.Serialize(phospitalInfo);
        }

        #region 从医院基本信息中获取有效数据名称
        /// <summary>
        /// 从医院基本信息中获取有效数据名称
        /// </summary>
        /// <param name="code"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetYyxx(string lic, string code, string value)
        {
            // Matches by comparing the entry's ID as text with value, so value "3" matches ID 3; a
            // failed lookup call or no match yields an empty string.
            string val = string.Empty;
            List<DictSystemSettings> listDictSystemSettings = new List<DictSystemSettings>();
            if (Pub.ImService.GetDictSystemSettings(out listDictSystemSettings, lic, code) == "0")
            {
                DictSystemSettings systemSetting = listDictSystemSettings.Find(n =>
                {
                    return n.ID.ToString() == value;
                });
                if (systemSetting != null)
                {
                    val = systemSetting.Name;
                }

            }
            return val;
        }

        #endregion
        #endregion

        #region Save
        /// <summary>
        /// Collects every problem instead of stopping at the first, and returns an empty string
        /// when the row is valid; the department name is required only when Lx is exactly "ICU科室".
        /// </summary>
        private string CheckData(VICUKsxxData ksxx)
        {
            StringBuilder sb = new StringBuilder();
            if (ksxx.Lx == "ICU科室" && string.IsNullOrEmpty(WelvaraConvert.CStringAndTrim(ksxx.Ksmc)))
            {
                sb.AppendLine(constKs);
            }
            if (ksxx.Year == 0)
            {
                sb.AppendLine(constNf);
            }
            if (string.IsNullOrEmpty(ksxx.Hjqjglfs))
            {
                sb.AppendLine(constHjqjglfs);
            }
            else if (ksxxList.FindAll(ks => { return ks.Year == ksxx.Year && ks.Hjqjglfs != ksxx.Hjqjglfs; }).Count > 0)
            {
                sb.AppendLine(constHjqjglfsYz); //添加数据时判断的前提下
            }

            #region 判断数据是否已经存在
            // A cached row with the same year and name counts as a duplicate only when its ID
            // differs, so an edited row does not clash with its own earlier version.
            if (ksxx.Year != 0 && !string.IsNullOrEmpty(WelvaraConvert.CStringAndTrim(ksxx.Ksmc)))
            {
                if (ksxxList.Find(ks =>
                {
                    return ks.Year == ksxx.Year && ks.Ksmc == ksxx.Ksmc && ks.ID != ksxx.ID;
                }) != null)
                {
                    sb.AppendLine(string.Format(constKsbcf, ksxx.Year, ksxx.Ksmc));
                }
            }
            #endregion

            return sb.ToString();
        }

        public string GetData(string lic)
        {
            List<DICUKsxx> dksxxList = new List<DICUKsxx>();
            string resCode = Pub.ImService.GetICUKsxxList(out dksxxList, lic);
            // The cache is cleared before the result is checked, so a failed call leaves ksxxList
            // empty rather than stale.
            ksxxList.Clear();
            if (resCode == "0")
            {
                for (int i = 0; i < dksxxList.Count; i++)
                {
                    VICUKsxxData data = new VICUKsxxData();
                    data.DTOToViewModel(dksxxList[i]);
                    ksxxList.Add(data);
                }
            }
            return resCode;
        }

        public string ZhJson(string res)
        {
            // The envelope's code is always "0"; the outcome of the last operation goes in msg,
            // next to the full cached list and its count.
            VICUKsxxJson data = new VICUKsxxJson(res, ksxxList);
            JavaScriptSerializer js = new JavaScriptSerializer();
            js.RegisterConverters(new JavaScriptConverter[] { new DateTimeJavaScriptConverter() });//序列化时时间格式为yyyy-MM-dd
            return js.Serialize(data);
        }

        private string SaveData(VICUKsxxData ksxx, string lic)
        {
            // Validation errors are returned without calling the service; after a successful save
            // the cache is reloaded so later checks and ZhJson see the stored row, though the
            // reload's own result code is discarded.
            string res = CheckData(ksxx);
            if (string.IsNullOrEmpty(res))
            {
                DICUKsxx icuksxx = ksxx.ViewModelToDTO();
                res = Pub.ImService.SaveICUKsxxList(lic, icuksxx);
                if (res == "0")
                {
                    GetData(lic);
                }
            }
            return res;
        }

        #endregion

        #region AJax

        private VICUKsxxData JsonToObject(string ksxx)
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            VICUKsxxData _ksxx = js.Deserialize<VICUKsxxData>(ksxx);
            // The cached row with the same ID receives five of the edited fields before validation
            // runs, so CheckData's year-consistency test sees the new values; the cache keeps them
            // even if the save is then rejected.
            VICUKsxxData oldxx = ksxxList.Find(n =>
            {
                return n.ID == _ksxx.ID;
            });
            if (oldxx != null)
            {
                oldxx.Ksmc = _ksxx.Ksmc;
                oldxx.Hjqjglfs = _ksxx.Hjqjglfs;
                oldxx.Ysrs = _ksxx.Ysrs;
                oldxx.Hsrs = _ksxx.Hsrs;
                oldxx.Year = _ksxx.Year;
            }

            // The deserialized object, not the cached row, is what gets saved, so fields absent
            // from the JSON, such as Lx or Cws, keep their defaults.
            return _ksxx;
        }

        /// <summary>
        /// Deletion sends the row through SaveICUKsxxList with its state set to DEL; the result is
        /// the reload's code after success, the service's code on failure, or constMyscsj when the
        /// ID is not cached.
        /// </summary>
        public string DelData(int id, string lic)
        {
            string res = "0";
            VICUKsxxData ksxx = ksxxList.Find(ks =>
            {
                return ks.ID == id;
            });
            if (ksxx != null)
            {
                DICUKsxx icuksxx = ksxx.ViewModelToDTO();
                icuksxx.MDSTATE = SysPub.Enums.ModelState.DEL;
                res = Pub.ImService.SaveICUKsxxList(lic, icuksxx);
                if (res == "0")
                {
                    res = GetData(lic);
                }
            }
            else
            {
                res = constMyscsj;
            }
            return res;
        }

        /// <summary>
        /// AJax添加数据
        /// </summary>
        public string AddData(string ksmc, int nf, int ysrs, int hsrs, int cws, string hjqjglfs, string lx, string lic)
        {

            // A new row keeps ID 0 and a null HospitalID, so its duplicate test in CheckData
            // compares against ID 0.
            VICUKsxxData data = new VICUKsxxData();
            data.Year = nf;
            data.Ksmc = ksmc;
            data.Ysrs = ysrs;
            data.Hsrs = hsrs;
            data.Hjqjglfs = hjqjglfs;
            data.Cws = cws;
            data.Lx = lx;
            data.MDSTATE = SysPub.Enums.ModelState.ADD;
            return SaveData(data, lic);
        }

        /// <summary>
        /// AJax修改数据
        /// </summary>
        public string ModData(string ksxx, string lic)
        {
            string res = "0";
            try
            {
                // Any exception, such as from malformed JSON, is caught and its message is
                // returned as the result string.
                VICUKsxxData data = JsonToObject(ksxx);
                data.MDSTATE = SysPub.Enums.ModelState.MOD;
                res = SaveData(data, lic);
            }
            catch (Exception ex)
            {
                res = ex.Message;
            }
            return res;
        }

        #endregion
    }

    /// <summary>
    /// The property names are lowercase, so the serialized keys are code, msg, count and data.
    /// </summary>
    public class VICUKsxxJson
    {
        private const string ling = "0";
        public VICUKsxxJson(string res, List<VICUKsxxData> dksxxList)
        {
            code = "0";
            msg = res;
            data = dksxxList;
            count = dksxxList.Count;
        }
        public string code { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public List<VICUKsxxData> data { get; set; }
    }

    /// <summary>
    /// Bindable ICU department row used both as the cache entry and as the JSON shape sent to and
    /// read from the front end; it converts to and from the service's DICUKsxx field by field,
    /// including MDSTATE.
    /// </summary>
    public class VICUKsxxData : NotifyPropertyChangedBase
    {
        private int iD;
        private string hospitalID;
        private int year;
        private string ksmc;
        private int? ysrs;
        private int? hsrs;
        private int? cws;
        private string hjqjglfs;
        private DateTime? cjrq;
        private string lx;

        internal void DTOToViewModel(DICUKsxx model)
        {
            this.ID = model.ID;
            this.HospitalID = model.HospitalID;
            this.Year = model.Year;
            this.Ksmc = model.Ksmc;
            this.Ysrs = model.Ysrs;
            this.Hsrs = model.Hsrs;
            this.Cws = model.Cws;
            this.Hjqjglfs = model.Hjqjglfs;
            this.Cjrq = model.Cjrq;
            this.Lx = model.Lx;
            this.MDSTATE = model.MDSTATE;
        }

        internal DICUKsxx ViewModelToDTO()
        {
            DICUKsxx model = new DICUKsxx();

            model.ID = this.ID;
            model.HospitalID = this.HospitalID;
            model.Year = WelvaraConvert.CInt(this.Year, 0);
            model.Ksmc = this.Ksmc;
            model.Ysrs = this.Ysrs;
            model.Hsrs = this.Hsrs;
            model.Cws = this.Cws;
            model.Hjqjglfs = this.Hjqjglfs;
            model.Cjrq = this.Cjrq;
            model.Lx = this.Lx;
            model.MDSTATE = this.MDSTATE;
            return model;
        }






        public int ID
        {
            set { iD = value; OnPropertyChanged("ID"); }
            get { return iD; }
        }
        public string HospitalID
        {
            set { hospitalID = value; OnPropertyChanged("HospitalID"); }
            get { return hospitalID; }
        }
        public int Year
        {
            set { year = value; OnPropertyChanged("Year"); }
            get { return year; }
        }
        public string Ksmc
        {
            set { ksmc = value; OnPropertyChanged("Ksmc"); }
            get { return ksmc; }
        }
        public int? Ysrs
        {
            set { ysrs = value; OnPropertyChanged("Ysrs"); }
            get { return ysrs; }
        }
        public int? Hsrs
        {
            set { hsrs = value; OnPropertyChanged("Hsrs"); }
            get { return hsrs; }
        }
        public int? Cws
        {
            set { cws = value; OnPropertyChanged("Cws"); }
            get { return cws; }
        }
        public string Hjqjglfs
        {
            set { hjqjglfs = value; OnPropertyChanged("Hjqjglfs"); }
            get { return hjqjglfs; }
        }
        public DateTime? Cjrq
        {
            set { cjrq = value; OnPropertyChanged("Cjrq"); }
            get { return cjrq; }
        }
        public string Lx
        {
            set { lx = value; OnPropertyChanged("Lx"); }
            get { return lx; }
        }

    }

    #endregion
}
