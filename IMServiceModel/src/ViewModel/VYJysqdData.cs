/*
 * Represents one submission form, with patient, specimen and organism fields plus two lists of
 * susceptibility result rows, and moves it between the view and DJysqd. Rows whose ResutCode
 * starts with "2.1." go to ResultList and all others to Result2List. Once filled by GetResultList,
 * Result2List ends with a placeholder row, which AddResult and Del expect to find last.
 * DTOToViewModel fills only the header fields, so GetResultList must follow it, as RefreshData
 * does. ViewModelToDTO merges both lists into one DTO list, and CheckData gathers validation
 * messages for the form and every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SysPub;
using System.Windows;
using InfectionMonitorDTO;

namespace IMServiceModel.ViewModel
{
    public class VYJysqdData : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Both lists exist from construction, so CheckData, ViewModelToDTO and AddResult can count
        /// them without null checks.
        /// </summary>
        public VYJysqdData() 
        {
            ResultList = new List<VJysqdResultZjb>();
            Result2List = new List<VJysqdResultZjb>();
        }
        private int id;
        /// <summary>
        /// Id
        /// </summary>
        public int Id
        {
            get { return id; }
            set { id = value; OnPropertyChanged("Id"); }
        }
        private string yyName;
        /// <summary>
        /// 医院名称
        /// </summary>
        public string YyName
        {
            get { return yyName; }
            set { yyName = value; OnPropertyChanged("YyName"); }
        }
        private string yyNumber;
        /// <summary>
        /// 医院编码
        /// </summary>
        public string YyNumber
        {
            get { return yyNumber; }
            set { yyNumber = value; OnPropertyChanged("YyNumber"); }
        }
        private string hzName;
        /// <summary>
        /// 患者姓名
        /// </summary>
        public string HzName
        {
            get { return hzName; }
            set { hzName = value; OnPropertyChanged("HzName"); }
        }
        private string sfzh;
        /// <summary>
        /// 患者身份证号
        /// </summary>
        public string Sfzh
        {
            get { return sfzh; }
            set { sfzh = value; OnPropertyChanged("Sfzh"); }
        }
        private string sex;
        /// <summary>
        /// 患者性别
        /// </summary>
        public string Sex
        {
            get { return sex; }
            set { sex = value; OnPropertyChanged("Sex"); }
        }
        /// <summary>
        /// AgeS, AgeY and AgeT are three separate age fields. CheckData accepts the form when any
        /// one of them has a value.
        /// </summary>
        private int? ageS;
        /// <summary>
        /// 年龄
        /// </summary>
        public int? AgeS
        {
            get { return ageS; }
            set { ageS = value; OnPropertyChanged("AgeS"); }
        }
        private int? ageY;
        /// <summary>
        /// 年龄
        /// </summary>
        public int? AgeY
        {
            get { return ageY; }
            set { ageY = value; OnPropertyChanged("AgeY"); }
        }
        private int? ageT;
        /// <summary>
        /// 年龄
        /// </summary>
        public int? AgeT
        {
            get { return ageT; }
            set { ageT = value; OnPropertyChanged("AgeT"); }
        }
        private string sjjm;
        /// <summary>
        /// 送检菌名
        /// </summary>
        public string Sjjm
        {
            get { return sjjm; }
            set
            {
                // Choosing anything other than "其他" wipes SjjmQt. The free-text name therefore
                // survives only with that choice, and CheckData requires it in that case.
                sjjm = value;
                if (sjjm != "其他")
                {
                    SjjmQt = "";
                }
                OnPropertyChanged("Sjjm");
            }
        }
        private string sjjmQt;
        /// <summary>
        /// 其他送检菌名称
        /// </summary>
        public string SjjmQt
        {
            get { return sjjmQt; }
            set { sjjmQt = value; OnPropertyChanged("SjjmQt"); }
        }
        private string bbbw;
        /// <summary>
        /// 标本部位
        /// </summary>
        public string Bbbw
        {
            get { return bbbw; }
            set
            {
                // The same rule as Sjjm applies: BbbwQt is cleared unless "其他" is chosen.
                bbbw = value;
                if (bbbw != "其他")
                {
                    BbbwQt = "";
                }
                OnPropertyChanged("Bbbw");
            }
        }
        private string bbbwQt;
        /// <summary>
        /// 其他标本部位
        /// </summary>
        public string BbbwQt
        {
            get { return bbbwQt; }
            set { bbbwQt = value; OnPropertyChanged("BbbwQt"); }
        }
        private DateTime? sjrq;
        /// <summary>
        /// 送检日期
        /// </summary>
        public DateTime? Sjrq
        {
            get { return sjrq; }
            set { sjrq = value; OnPropertyChanged("Sjrq"); }
        }
        private string sjNumber;
        /// <summary>
        /// 送检编码
        /// </summary>
        public string SjNumber
        {
            get { return sjNumber; }
            set { sjNumber = value; OnPropertyChanged("SjNumber"); }
        }
        private string sjxjpd;
        /// <summary>
        /// 送检细菌判定
        /// </summary>
        public string Sjxjpd
        {
            get { return sjxjpd; }
            set { sjxjpd = value; OnPropertyChanged("Sjxjpd"); }
        }
        private string _Dwsz;
        /// <summary>
        /// 单位所在地市
        /// </summary>
        public string Dwsz
        {
            get { return _Dwsz; }
            set { _Dwsz = value; OnPropertyChanged("Dwsz"); }
        }
        private string _Dwxq;
        /// <summary>
        /// 单位所在区县
        /// </summary>
        public string Dwxq
        {
            get { return _Dwxq; }
            set { _Dwxq = value; OnPropertyChanged("Dwxq"); }
        }
        private DateTime? tbsj;
        /// <summary>
        /// 填报时间
        /// </summary>
        public DateTime? Tbsj
        {
            get { return tbsj; }
            set { tbsj = value; OnPropertyChanged("Tbsj"); }
        }
        private string _Pyjg;
        /// <summary>
        /// 判定结果
        /// </summary>
        public string Pyjg
        {
            get { return _Pyjg; }
            set { _Pyjg = value; OnPropertyChanged("Pyjg"); }
        }
        private string _Status;
        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return _Status; }
            set { _Status = value; OnPropertyChanged("Status"); }
        }
        private List<VJysqdResultZjb> _ResultList;
        /// <summary>
        /// 药敏结果集合
        /// </summary>
        public List<VJysqdResultZjb> ResultList
        {
            get { return _ResultList; }
            set { _ResultList = value; OnPropertyChanged("ResultList"); }
        }
        private List<VJysqdResultZjb> _Result2List;
        /// <summary>
        /// 耐药结果集合
        /// </summary>
        public List<VJysqdResultZjb> Result2List
        {
            get { return _Result2List; }
            set { _Result2List = value; OnPropertyChanged("Result2List"); }
        }
        private bool isSelect;
        /// <summary>
        /// 是否选择 当前已选择的数据觉得数据的获取
        /// </summary>
        public bool IsSelect
        {
            get { return isSelect; }
            // Selecting a row reloads it and its result rows from the service, which replaces any
            // unsaved edits. Clearing the selection loads nothing.
            set { isSelect = value; if (isSelect) { RefreshData(); } OnPropertyChanged("IsSelect"); }
        }

        internal void DTOToViewModel(DJysqd model)
        {
            this.Id = model.Id;
            this.YyName = model.YyName;
            this.YyNumber = model.YyNumber;
            this.HzName = model.HzName;
            this.Sfzh = model.Sfzh;
            this.Sex = model.Sex;
            this.AgeS = model.AgeS;
            this.AgeY = model.AgeY;
            this.AgeT = model.AgeT;
            // Sjjm and Bbbw are assigned before SjjmQt and BbbwQt. In the reverse order, their
            // setters would wipe the free-text values just loaded.
            this.Sjjm = model.Sjjm;
            this.Bbbw = model.Bbbw;
            this.Sjrq = model.Sjrq;
            this.SjNumber = model.SjNumber;
            this.Sjxjpd = model.Sjxjpd;
            this.Dwsz = model.Dwsz;
            this.Dwxq = model.Dwxq;
            this.SjjmQt = model.SjjmQt;
            this.BbbwQt = model.BbbwQt;
            this.Tbsj = model.Tbsj;
            this.Pyjg = model.Pyjg;
            this.Status = model.Status;
            // The DTO's own state is ignored, and a loaded form always starts as NONE. The result
            // lists are not touched here.
            this.MDSTATE = SysPub.Enums.ModelState.NONE;
        }

        internal DJysqd ViewModelToDTO()
        {
            DJysqd _model = new DJysqd();
            _model.Id = this.Id;
            _model.YyName = this.YyName;
            _model.YyNumber = this.YyNumber;
            _model.HzName = this.HzName;
            _model.Sfzh = this.Sfzh;
            _model.Sex = this.Sex;
            _model.AgeS = this.AgeS;
            _model.AgeY = this.AgeY;
            _model.AgeT = this.AgeT;
            _model.Sjjm = this.Sjjm;
            _model.Bbbw = this.Bbbw;
            _model.Sjrq = this.Sjrq;
            _model.SjNumber = this.SjNumber;
            _model.Sjxjpd = this.Sjxjpd;
            _model.Dwsz = this.Dwsz;
            _model.Dwxq = this.Dwxq;
            _model.SjjmQt = this.SjjmQt;
            _model.BbbwQt = this.BbbwQt;
            _model.Tbsj = this.Tbsj;
            // The DTO always receives a list, which is left empty when both view lists are empty.
            _model.ResultList = new List<SusceptibilityResultDto>();
            // Result rows are sent when either list has at least one entry. Both lists are merged
            // into one DTO list and split again by code prefix when loaded.
            if (ResultList.Count > 0 || Result2List.Count > 0)
            {
                //修正数据
                ResultList.RemoveAll(n => string.IsNullOrEmpty(n.ResultMethod) && string.IsNullOrEmpty(n.SusceptibilityCategory) && string.IsNullOrEmpty(n.KBSIR) && string.IsNullOrEmpty(n.Result) && string.IsNullOrEmpty(n.KBResult) && n.MDSTATE == SysPub.Enums.ModelState.NONE);
                // RemoveAll changes this object's own lists, not just the DTO. Blank rows still in
                // the NONE state are dropped, and these can include the add placeholder.
                Result2List.RemoveAll(n => string.IsNullOrEmpty(n.ResultMethod) && string.IsNullOrEmpty(n.SusceptibilityCategory) && string.IsNullOrEmpty(n.KBSIR) && string.IsNullOrEmpty(n.Result) && string.IsNullOrEmpty(n.KBResult) && n.MDSTATE == SysPub.Enums.ModelState.NONE);
                // ResultList rows are added first, then Result2List rows. Rows flagged DEL survive
                // the RemoveAll filter because their state is not NONE, so SaveData still sends
                // them to the service.
                ResultList.ForEach(n => _model.ResultList.Add(n.ViewModelToDTO()));
                Result2List.ForEach(n => _model.ResultList.Add(n.ViewModelToDTO()));
            }

            _model.Status = this.Status;
            _model.MDSTATE = this.MDSTATE;
            return _model;
        }


        /// <summary>
        /// 获取药敏结果
        /// </summary>
        public void GetResultList()
        {
            List<SusceptibilityResultDto> _Data;
            // Rows are fetched by SjNumber. On any answer other than "0", both lists keep their
            // previous contents.
            if (Pub.ImService.GetJysjsqdZj(out _Data, Pub.lic, this.SjNumber) == "0")
            {
                this.ResultList.Clear();
                this.Result2List.Clear();
                _Data.ForEach(n =>
                {
                    VJysqdResultZjb _model = new VJysqdResultZjb();
                    _model.DTOToViewModel(n);
                    // For example, 2.1.4 goes to ResultList, while 2.2.7 or 3.1.1 go to
                    // Result2List.
                    if (_model.ResutCode.StartsWith("2.1."))
                    {
                        this.ResultList.Add(_model);
                    }
                    else
                    {
                        this.Result2List.Add(_model);
                    }
                });
                // This trailing row hides its content and shows the add control. AddResult inserts
                // new rows just before it, and Del does nothing with it.
                this.Result2List.Add(new VJysqdResultZjb() { Visible = Visibility.Collapsed, AddVisible = Visibility.Visible, MDSTATE = SysPub.Enums.ModelState.NONE });
            }
        }

        /// <summary>
        /// 检查数据
        /// </summary>
        /// <returns></returns>
        public string CheckData()
        {
            System.Text.StringBuilder _res = new StringBuilder();
            if (string.IsNullOrEmpty(HzName)) { _res.Append("患者姓名不能为空!\r"); }
            // The ID number is checked for format only when it is present, so an empty number
            // yields just the empty-field message.
            if (string.IsNullOrEmpty(Sfzh)) { _res.Append("身份证号不能为空!\r"); }
            else
            {
                //检查身份证号的正确性
                if (!CheckIDCard18or15(Sfzh)) { _res.Append("身份证号不正确!\r"); }
            }
            if (string.IsNullOrEmpty(Sex)) { _res.Append("性别不能为空!\r"); }
            if (!AgeS.HasValue && !AgeY.HasValue && !AgeT.HasValue) { _res.Append("年龄不能为空!\r"); }
            // A value of "0" counts as nothing chosen, the same as null or empty.
            if (string.IsNullOrEmpty(Sjjm) || Sjjm == "0") { _res.Append("送检菌名不能为空!\r"); }
            if (Sjjm == "其他" && string.IsNullOrEmpty(SjjmQt)) { _res.Append("送检菌名其他不能为空!\r"); }
            if (string.IsNullOrEmpty(Bbbw) || Bbbw == "0") { _res.Append("标本部位不能为空!\r"); }
            if (Bbbw == "其他" && string.IsNullOrEmpty(BbbwQt)) { _res.Append("标本部位其他不能为空!\r"); }
            if (!Sjrq.HasValue) { _res.Append("送检日期不能为空!\r"); }
            if (string.IsNullOrEmpty(Sjxjpd)) { _res.Append("送检细菌判定不能为空!\r"); }
            // Only ResultMethod decides whether a row counts as filled in. At least one such row
            // is required across both lists.
            int ff = ResultList.Count(n => !string.IsNullOrEmpty(n.ResultMethod));//判断所有的药敏结果是否全部为空
            int ff2 = Result2List.Count(n => !string.IsNullOrEmpty(n.ResultMethod));//判断所有的药敏结果是否全部为空
            if (ff <= 0 && ff2 <= 0) { _res.Append("至少选择一项药敏结果!\r"); }

            // Each row's own CheckData output is appended, including the placeholder and any rows
            // already flagged DEL.
            ResultList.ForEach(n => _res.Append(n.CheckData()));
            Result2List.ForEach(n => _res.Append(n.CheckData()));
            return _res.ToString();
        }

        /// <summary>
        /// 判断身份证
        /// </summary>
        /// <param name="idNumber"></param>
        /// <returns></returns>
        public bool CheckIDCard18or15(String idNumber)
        {
            // Only lengths 15 and 18 are accepted; each gets the digit and birth-date checks below,
            // then the province check.
            if (String.IsNullOrEmpty(idNumber) || (idNumber.Length != 15 && idNumber.Length != 18))
            {
                return false;
            }
            if (idNumber.Length == 18)
            {
                long l = 0;
                // With 18 characters, the first 17 must be digits forming a number of at least
                // 10^16, which rules out a leading zero. The whole string must also parse once x
                // or X is read as 0, so an x or X in the last place passes.
                if (!long.TryParse(idNumber.Remove(17), out l) || l < Math.Pow(10, 16) || !long.TryParse(idNumber.Replace('x', '0').Replace('X', '0'), out l))
                {
                    return false;
                }
                // Characters 6 to 13 are read as yyyyMMdd and given dashes, so 19900215 becomes
                // 1990-02-15. That string must then parse as a date under the current culture.
                String temp = idNumber.Substring(6, 8).Insert(6, "-").Insert(4, "-");
                DateTime t = new DateTime();
                if (!DateTime.TryParse(temp, out t))
                {
                    return false;
                }
            }
            else if (idNumber.Length == 15)
            {
                long l = 0;
                // All 15 characters must parse to a number of at least 10^14, which rules out a
                // leading zero.
                if (!long.TryParse(idNumber, out l) || l < Math.Pow(10, 14))
                {
                    return false;
                }
                // The 15-character form has a six-digit yyMMdd date at the same offset, so 900215
                // becomes 90-02-15 before parsing.
                String temp = idNumber.Substring(6, 6).Insert(4, "-").Insert(2, "-");
                DateTime t = new DateTime();
                if (!DateTime.TryParse(temp, out t))
                {
                    return false;
                }
            }
            const string provinceCode = "11x22x35x44x53x12x23x36x45x54x13x31x37x46x61x14x32x41x50x62x15x33x42x51x63x21x34x43x52x64x65x71x81x82x91";
            // The first two characters must match one of the two-digit entries in this x-separated
            // list. Every entry is two characters between separators, so only a whole entry can
            // match.
            if (provinceCode.IndexOf(idNumber.Remove(2)) == -1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 刷新单个数据，包含药敏数据
        /// </summary>
        public void RefreshData()
        {
            DJysqd _data;
            // SjNumber must be set for this lookup, and a failed call leaves everything unchanged.
            // It runs after a successful save and whenever the row is selected.
            if (Pub.ImService.GetVYJysqdData(out _data, Pub.lic, this.SjNumber) == "0")
            {
                // Reloading sets MDSTATE back to NONE and replaces both result lists with the
                // server's rows.
                this.DTOToViewModel(_data);
                this.GetResultList();
            }
        }

        public VJysqdResultZjb AddResult(string name)
        {
            VJysqdResultZjb _data = new VJysqdResultZjb();
            // With only the placeholder (or nothing) in the list there is no row to number from,
            // and nothing is added.
            if (Result2List.Count > 1)
            {
                // New numbers continue from the last real row, which sits just before the
                // placeholder, so a last code of 2.2.34 gives 2.2.35. A code that does not have
                // exactly three parts is copied unchanged.
                string[] _codes = Result2List[Result2List.Count - 2].ResutCode.Split('.');
                if (_codes.Length == 3)
                {
                    int _next = _codes[2].CInt(0) + 1;
                    _codes[2] = _next.ToString();
                }
                _data.ResutCode = string.Join(".", _codes);
                _data.ResultName = name;
                // Inserting at Count - 1 keeps the placeholder last. The new row is returned even
                // when nothing was inserted, and its MDSTATE stays as constructed.
                this.Result2List.Insert(Result2List.Count - 1, _data);
            }
            return _data;
        }

        /// <summary>
        /// 删除药敏结果
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public string Del(VJysqdResultZjb model)
        {
            string _res = "0";
            // A null row or the placeholder is ignored, and the method still returns "0".
            if (model != null && model.AddVisible != Visibility.Visible)
            {
                // The code's dots are removed and the digits read as one number: 2.2.35 gives 2235
                // and may be deleted, while 2.2.34 gives 2234 and is refused. The fallback value
                // -999 passed to CInt is treated as an unreadable code.
                int i = string.Join("", model.ResutCode.Split('.')).CInt(-999);
                if (i != -999)
                {
                    if (i >= 2235)
                    {
                        // A row that was never saved is removed outright. A stored row is flagged
                        // DEL and hidden but kept in the list, so ViewModelToDTO still sends it.
                        if (model.MDSTATE == SysPub.Enums.ModelState.ADD)
                        {
                            Result2List.Remove(model);
                        }
                        else
                        {
                            model.MDSTATE = SysPub.Enums.ModelState.DEL;
                            model.Visible = Visibility.Collapsed;
                        }
                    }
                    else
                    {
                        _res = "只能删除编号2.2.34之后的数据!";
                    }
                }
                else
                {
                    _res = "当前编码错误,不能删除!";
                }
            }
            return _res;
        }
    }
}
