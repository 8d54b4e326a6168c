/*
 * Edits one lab test result, which is loaded and saved by its TestNO through the service and
 * raises change notifications for binding. TestItem and TestFindings hold comma-separated
 * selections that the setters keep consistent. Genes dropped from TestItem take their findings
 * with them, and the "未检出5种主要碳青霉烯酶" (not-detected) option excludes the other genes and the
 * findings. _wjc tracks whether that option was last chosen on its own. After a successful load
 * the record is marked MOD.
 */
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IMServiceModel.ViewModel
{
    public class VYmTestResult : NotifyPropertyChangedBase
    {
        private int iD;
        public int ID
        {
            get { return iD; }
            set
            {
                iD = value;
                OnPropertyChanged("ID");
            }
        }

        private string testNO;
        /// <summary>
        /// 检验单号
        /// </summary>
        public string TestNO
        {
            get { return testNO; }
            set
            {
                testNO = value;
                OnPropertyChanged("TestNO");
            }
        }

        private string testResult;
        /// <summary>
        /// 检验结果
        /// </summary>
        public string TestResult
        {
            get { return testResult; }
            set
            {
                testResult = value;
                OnPropertyChanged("TestResult");
            }
        }
        private string nY;
        /// <summary>
        /// 耐药
        /// </summary>
        public string YearMonth
        {
            get { return nY; }
            set
            {
                nY = value;
                OnPropertyChanged("YearMonth");
            }
        }

        private string _Bblx;
        /// <summary>
        /// 标本类型
        /// </summary>
        public string SpecimenType
        {
            get { return _Bblx; }
            // Any type other than "其他" clears SpecimenTypeOther, so stale free text is not kept.
            set { _Bblx = value; if (_Bblx != "其他") { SpecimenTypeOther = ""; } OnPropertyChanged("SpecimenType"); }
        }

        private string _BblxQt;
        /// <summary>
        /// 标本类型其他
        /// </summary>
        public string SpecimenTypeOther
        {
            get { return _BblxQt; }
            set { _BblxQt = value; OnPropertyChanged("SpecimenTypeOther"); }
        }

        private string _XjName;
        /// <summary>
        /// 细菌名
        /// </summary>
        public string XjName
        {
            get { return _XjName; }
            set { _XjName = value; OnPropertyChanged("XjName"); }
        }

        private string _Jym;
        /// <summary>
        /// 碳青霉烯酶基因
        /// </summary>
        public string TestItem
        {
            get { return _Jym; }
            // The setter first compares the old and new values with IsRemove and clears the
            // findings for each removed gene. Only then does it store the value and let
            // CheckOrPlace apply the not-detected rule. Example: going from "A,B" to "A" drops the
            // findings that start with "B".
            set { string rmJym = IsRemove(_Jym, value); if (!string.IsNullOrEmpty(rmJym)) { foreach (string g in rmJym.Split(',')) { if (!string.IsNullOrEmpty(g)) { RemoveCheck(g); } } } _Jym = value; CheckOrPlace(value, 1); OnPropertyChanged("TestItem"); }
        }

        private string _JymYyx;
        /// <summary>
        /// 碳青霉烯酶基因阳性结果
        /// </summary>
        public string TestFindings
        {
            get { return _JymYyx; }
            // Choosing a finding while the not-detected option is active removes that option from
            // TestItem through CheckOrPlace.
            set { _JymYyx = value; CheckOrPlace(value, 2); OnPropertyChanged("TestFindings"); }
        }

        /// <summary>
        /// True after TestItem was set to a value ending with the not-detected option, until
        /// another selection clears it.
        /// </summary>
        private bool _wjc;

        /// <summary>
        /// Writes the backing fields directly rather than the properties, so the setters' side
        /// effects are not triggered again, then notifies both properties. Example:
        /// "未检出5种主要碳青霉烯酶,KPC" contains the option but does not end with it, so the option text is
        /// cut out and ",KPC" remains.
        /// </summary>
        private void CheckOrPlace(string str, int index)//1:基因值 2:基因阳性结果
        {
            if (str != null && !string.IsNullOrEmpty(str))
            {
                if (index == 1)
                {
                    if (str.EndsWith("未检出5种主要碳青霉烯酶")) //如果选择了“未检出5种主要碳青霉烯酶”，其他勾选项通过代码全部勾掉，基因阳性勾掉选择值
                    {
                        _wjc = true;
                        _Jym = "未检出5种主要碳青霉烯酶";
                        _JymYyx = "";
                    }
                    else if (str.Contains("未检出5种主要碳青霉烯酶"))  //如果选择“未检出5种主要碳青霉烯酶”后再选择其他核对，默认去掉“未检出5种主要碳青霉”酶
                    {
                        _wjc = false;
                        _Jym = _Jym.Replace("未检出5种主要碳青霉烯酶", "");
                    }
                }
                else if (index == 2 && _wjc) //如果已选“未检出5种主要碳青霉烯酶”后再选“碳青霉烯酶基因阳性结果”时默认去掉“未检出5种主要碳青霉烯酶”
                {
                    // While _wjc is set, _Jym holds only the option, so this leaves TestItem
                    // empty.
                    _Jym = _Jym.Replace("未检出5种主要碳青霉烯酶", "");
                    _wjc = false;
                }
                OnPropertyChanged("TestItem");
                OnPropertyChanged("TestFindings");
            }
        }

        private void RemoveCheck(string jym)//当取消选择基因时从基因阳性结果集合里去掉
        {
            if (!string.IsNullOrEmpty(_JymYyx))
            {
                // A finding is removed when it starts with the gene name. Assigning through
                // TestFindings also runs CheckOrPlace.
                List<string> list = _JymYyx.Split(',').ToList();
                if (list != null)
                {
                    list.RemoveAll(n => n.StartsWith(jym));
                    TestFindings = string.Join(",", list.ToArray());
                }
            }
        }

        /// <summary>
        /// Returns the old string when the new one is empty, or returns the single missing item
        /// when the new string is shorter and exactly one old item is gone. Otherwise it returns an
        /// empty string, so adding items, or removing several at once from a non-empty value,
        /// clears no findings.
        /// </summary>
        private string IsRemove(string str1, string str2)//确认取消选中的值
        {
            string jym = "";
            if (!string.IsNullOrEmpty(str1))
            {
                if (string.IsNullOrEmpty(str2))
                {
                    jym = str1;
                }
                else if (str1.Length > str2.Length)
                {
                    List<string> s1 = str1.Split(',').ToList();
                    List<string> s2 = str2.Split(',').ToList();
                    s2.ForEach(n => s1.RemoveAll(m => m == n));
                    if (s1.Count == 1)
                    {
                        jym = s1[0];
                    }
                }
            }
            return jym;
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public string GetData()
        {
            DYmTestResult dymTestResult;
            // The lookup key is the current TestNO, and the DTO comes back through the out
            // parameter.
            string str = Pub.ImService.GetYmTestResult(out dymTestResult, Pub.lic, TestNO);
            if (str == "0")
            {
                DTOToViewModel(dymTestResult);
            }
            return str;
        }
        /// <summary>
        /// 保存
        /// </summary>
        public string Save()
        {
            List<DYmTestResult> list = new List<DYmTestResult>();
            list.Add(ViewModelToDTO());
            string str = Pub.ImService.SaveYmTestResult(Pub.lic, list);
            // Reloading refreshes ID and the other fields from the stored record.
            if (str == "0")
            {
                GetData();
            }
            return str;
        }

        private void DTOToViewModel(DYmTestResult model)
        {
            this.ID = model.ID;
            this.TestNO = model.TestNO;
            this.TestResult = model.TestResult;
            this.YearMonth = model.NY;
            // The assignments go through the setters, so their order matters. SpecimenType may
            // clear SpecimenTypeOther before it is set. TestItem may run the gene rules against
            // the old findings before TestFindings is overwritten.
            this.SpecimenType = model.Bblx;
            this.SpecimenTypeOther = model.BblxQt;
            this.XjName = model.XjName;
            this.TestItem = model.Jym;
            this.TestFindings = model.JymYyx;
            // Marking the record MOD makes the next save go out as an update.
            this.MDSTATE = ModelState.MOD;
        }

        private DYmTestResult ViewModelToDTO()
        {
            return new DYmTestResult()
            {
                ID = this.ID,
                TestNO = this.TestNO,
                TestResult = this.TestResult,
                NY = this.YearMonth,
                Bblx = this.SpecimenType,
                BblxQt = this.SpecimenTypeOther,
                XjName = this.XjName,
                Jym = this.TestItem,
                JymYyx = this.TestFindings,
                MDSTATE = this.MDSTATE
            };
        }

        #region 检查数据

        /// <summary>
        /// Gathers the messages separated by "\r". An empty result means both checks passed.
        /// </summary>
        private string CheckData()
        {
            string s = "";
            if (string.IsNullOrEmpty(this.TestNO))
            {
                s += "检验单号不能为空！\r";
            }
            if (this.SpecimenType == "其他" && string.IsNullOrEmpty(this.SpecimenTypeOther))
            {
                s += "标本类型其他不能为空！\r";
            }
            return s;
        }
        #endregion

        public VYmTestResult()
        {
        }
    }
}
