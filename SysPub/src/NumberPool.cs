/*
 * Hands out sequential formatted numbers from named pools, each holding a pre-built batch of
 * candidates. NumberPool is a static registry: CreateNewNumberPool validates and registers a MyNum
 * under a unique type name, and GetNumber, Confirm and Cancel look up the pool by that name and
 * forward to it. Each MyNum builds its list of Num entries on the first request and tops it up
 * when few free entries remain. It restarts from 1 when the day, month or year tracked by its
 * reset setting has changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SysPub
{
    public static class NumberPool
    {
        /// <summary>
        /// Registry of all pools; lookups take the pool whose NumType equals the requested name,
        /// and CheckParameters keeps those names unique.
        /// </summary>
        private static readonly List<MyNum> myNumList = new List<MyNum>();
        /// <summary>
        /// 指定编号类型获得编号。
        /// </summary>
        /// <param name="numType">编号类型</param>
        /// <returns>一个编号</returns>
        public static string GetNumber(string numType)
        {
            var _my = myNumList.Find(_m => _m.NumType == numType);
            if (_my == null)
                throw new WelvaraException(numType + ":指定类型编号池不存在，类型：" + numType);
            return _my.GetNum();
        }
        private static void CheckParameters(string numType, string numFormat, int curMaxNum)
        {
            if (string.IsNullOrEmpty(numType))
                throw new WelvaraException("类型不能为空!");
            if (string.IsNullOrEmpty(numFormat))
                throw new WelvaraException("编号格式不能为空!");
            // Numbers are written into the run of characters from the first to the last '0', so a
            // format without a '0' has nowhere to hold them.
            if (numFormat.IndexOf('0') < 0)
                throw new WelvaraException(numType + ":格式化字符串不正确。(格式 yyyyMM000000  , 0代表要生成代码与代码位数)");
            if (myNumList.Find(_m => _m.NumType == numType) != null)
                throw new WelvaraException(numType + ":重复创建相同类型的池!");
        }
        /// <summary>
        /// 创建新的类型编号池
        /// </summary>
        /// <param name="numType">类型名，类型必须唯一</param>
        /// <param name="numFormat">编号格式，如“ABC0000000000”，每一个0代表一个数字位</param>
        /// <param name="nbz">清零时机</param>
        /// <param name="curMaxNum">起始编号</param>
        /// <param name="isContinuous">是否连续(如果“编号”回收重用，可设为true)</param>
        /// <param name="zpz">是否左补足0</param>
        public static void CreateNewNumberPool(string numType, string numFormat, NumBeZero nbz, int curMaxNum, bool isContinuous, bool zpz)
        {
            CheckParameters(numType, numFormat, curMaxNum);
            var myNum = new MyNum(numType, numFormat, nbz, curMaxNum, isContinuous, zpz);
            myNumList.Add(myNum);
        }
        /// <summary>
        /// 移除指定类型的编号池
        /// </summary>
        /// <param name="numType">类型</param>
        public static void RemoveNumPool(string numType)
        {
            var _my = myNumList.Find(_m => _m.NumType == numType);
            if (_my != null)
            {
                myNumList.Remove(_my);
                return;
            }
            // Removing an unknown type throws rather than doing nothing.
            throw new WelvaraException(numType + ":不存在可移除的编号类别:" + numType);
        }
        /// <summary>
        /// 确认已使用
        /// </summary>
        /// <param name="numType">类型</param>
        /// <param name="num">编号</param>
        public static void Confirm(string numType, string num)
        {
            myNumList.Find(_m => _m.NumType == numType).Confirm(num);
        }
        /// <summary>
        /// 申请的编号作废
        /// </summary>
        /// <param name="numType">类型</param>
        /// <param name="num">编号</param>
        public static void Cancel(string numType, string num)
        {
            // Marks the number free again inside its pool, so a later GetNumber can hand it out
            // once more.
            myNumList.Find(_m => _m.NumType == numType).Cancel(num);
        }

        public static bool Exist(string numType)
        {
            return myNumList != null && myNumList.Exists(_m => _m.NumType == numType);
        }


    }

    class MyNum
    {
        /// <summary>
        /// Candidate numbers built ahead of time; null until the first GetNum.
        /// </summary>
        private List<Num> numList;
        /// <summary>
        /// True only while Zrc is running; GetNum skips the top-up check while it is set.
        /// </summary>
        private bool isZr;
        /// <summary>
        /// When fewer than this many free entries remain after a request, GetNum appends another
        /// batch.
        /// </summary>
        private const int ZRFZ = 5;
        /// <summary>
        /// Batch size used when the digit run has four or more digits; shorter runs get a batch
        /// covering every value they can hold.
        /// </summary>
        private const int YCZRHS = 200;
        private readonly object _lock = new object();
        private readonly bool zpz;
        internal MyNum(string numType, string numFormat, NumBeZero nbz, int curMaxNum, bool isContinuous, bool zpz)
        {
            NumType = numType;
            NumFormat = numFormat;
            Nbz = nbz;
            CurMaxNum = curMaxNum;
            IsContinuous = isContinuous;
            this.zpz = zpz;
            // DzrMinNum tracks the last value already placed in the list, so the first batch
            // starts at curMaxNum + 1; CurMaxNum instead tracks the last value handed out.
            DzrMinNum = curMaxNum;
        }

        internal string NumType { get; set; }

        internal string NumFormat { get; set; }

        internal NumBeZero Nbz { get; set; }

        internal int CurMaxNum { get; set; }

        internal bool IsContinuous { get; set; }

        public int DzrMinNum { get; set; }

        /// <summary>
        /// The period string (day, month, year or empty) that the current list was built for;
        /// GetNum compares it with the current period to decide on a reset.
        /// </summary>
        public string NumberDate { get; private set; }

        /// <summary>
        /// Appends a batch of entries after DzrMinNum. Example: format "AB00" has a two-digit run,
        /// so the batch is int.Parse("99") = 99 entries, capped at 99 − CurMaxNum; starting from 0
        /// with left padding it yields "AB01" to "AB99". A six-digit run such as "ABC000000" gets
        /// 200 per batch, with values up to 999999.
        /// </summary>
        private void Zrc()
        {
            isZr = true;
            switch (Nbz)
            {
                case NumBeZero.每天:
                    NumberDate = DateTime.Now.ToString("yyyyMMdd");
                    break;
                case NumBeZero.每月:
                    NumberDate = DateTime.Now.ToString("yyyyMM");
                    break;
                case NumBeZero.每年:
                    NumberDate = DateTime.Now.ToString("yyyy");
                    break;
                case NumBeZero.从不:
                    NumberDate = "";
                    break;
                default:
                    NumberDate = "";
                    break;
            }
            if (numList == null)
                numList = new List<Num>();
            var first = NumFormat.IndexOf('0');
            var last = NumFormat.LastIndexOf('0');
            var zero = NumFormat.Substring(first, last - first + 1);
            var size = zero.Length;
            var num = 0;
            if (size < 4)
                num = int.Parse("9999".Substring(0, size));
            else
                num = YCZRHS;
            // Runs longer than nine digits are treated as nine, so the largest value still parses
            // as an int.
            if (size > 9)
                size = 9;
            var maxNumCanUsed = int.Parse("999999999".Substring(0, size));
            // Shrinks the batch near the top of the range; the length check below is what finally
            // stops values that outgrow the run.
            if (maxNumCanUsed - CurMaxNum < num)
                num = maxNumCanUsed - CurMaxNum;
            for (var i = 0; i < num; i++)
            {
                var _temp = new Num();
                var temp = (++DzrMinNum).ToString();
                _temp.Number = int.Parse(temp);
                // Stops once a value needs more digits than the run, e.g. 100 for a two-digit run;
                // DzrMinNum has already been incremented past it.
                if (temp.Length > size) break;
                // Without padding, value 7 in "AB00" becomes "AB7", so names then vary in length.
                if (zpz)
                    temp = temp.PadLeft(zero.Length, '0');
                // Every occurrence of the zero run in the format is replaced, and DealDate then
                // fills in any date tokens.
                var tempNum = NumFormat.Replace(zero, temp);
                tempNum = DealDate(tempNum);
                _temp.NumberName = tempNum;
                numList.Add(_temp);
            }
            isZr = false;
        }
        /// <summary>
        /// Replaces date and time tokens in a built name with the current time. Example:
        /// "yyyyMM0001" is uppercased to "YYYYMM0001", then YYYY becomes the four-digit year and MM
        /// the two-digit month, leaving 0001. When a year, day or hour token is found, the whole
        /// name is uppercased, so lowercase letters in the prefix are not kept.
        /// </summary>
        private string DealDate(string _temp)
        {
            var dateTime = DateTime.Now;
            if (NumFormat == null)
                NumFormat = "";
            // Minutes first: the branches below uppercase the string, which turns "mm" into "MM".
            if (_temp.IndexOf("mm", StringComparison.Ordinal) >= 0)
                _temp = _temp.Replace("mm", dateTime.ToString("mm"));
            // The year token is sought in the format rather than the built name, and the
            // four-letter form is tried first so YYYY is not read as two YY tokens.
            if (NumFormat.ToUpper().IndexOf("YYYY", StringComparison.Ordinal) >= 0)
            {
                _temp = _temp.ToUpper().Replace("YYYY", dateTime.ToString("yyyy"));
            }
            else if (NumFormat.ToUpper().IndexOf("YY", StringComparison.Ordinal) >= 0)
            {
                _temp = _temp.ToUpper().Replace("YY", dateTime.ToString("yy"));
            }
            if (_temp.IndexOf("MM", StringComparison.Ordinal) >= 0)
                _temp = _temp.Replace("MM", dateTime.ToString("MM"));
            if (_temp.ToUpper().IndexOf("DD", StringComparison.Ordinal) >= 0)
                _temp = _temp.ToUpper().Replace("DD", dateTime.ToString("dd"));
            if (_temp.ToUpper().IndexOf("HH", StringComparison.Ordinal) >= 0)
                _temp = _temp.ToUpper().Replace("HH", dateTime.ToString("HH"));
            if (_temp.ToUpper().IndexOf("ss", StringComparison.Ordinal) >= 0)
                _temp = _temp.ToUpper().Replace("ss", dateTime.ToString("ss"));
            return _temp;
        }

        /// <summary>
        /// Reserves and returns the next free number. The first lock builds the list on first use;
        /// the second covers the period check, the pick and the top-up, so two callers cannot take
        /// the same entry.
        /// </summary>
        internal string GetNum()
        {
            lock (_lock)
            {
                if (numList == null)
                    Zrc();
            }
            var numName = "";
            string time;
            // Computes the current period in the same form Zrc stores in NumberDate; under 从不 both
            // are empty, so that pool never resets.
            switch (Nbz)
            {
                case NumBeZero.每天:
                    var t = DateTime.Now;
                    time = t.ToString("yyyyMMdd");
                    break;
                case NumBeZero.每月:
                    var t1 = DateTime.Now;
                    time = t1.ToString("yyyyMM");
                    break;
                case NumBeZero.每年:
                    var t2 = DateTime.Now;
                    time = t2.ToString("yyyy");
                    break;
                case NumBeZero.从不:
                    time = "";
                    break;
                default:
                    time = "";
                    break;
            }
            lock (_lock)
            {
                // A new day, month or year discards every entry, including ones handed out but not
                // confirmed, and numbering restarts at 1.
                if (time != NumberDate)
                {
                    numList.Clear();
                    CurMaxNum = 0;
                    DzrMinNum = 0;
                    Zrc();
                }
                // Takes the first free entry in list order, so a cancelled lower number is handed
                // out again before higher ones.
                var num = numList.Find(_n => !_n.IsUsing);
                if (num == null)
                    throw new WelvaraException(string.Format("{0}:编号耗尽!最后一次成功时值:{1}。编号池：Count={2}", NumType, CurMaxNum, numList.Count));
                numName = num.NumberName;
                CurMaxNum = num.Number;
                num.IsUsing = true;
                // Without IsContinuous the entry leaves the list at once; with it, the entry stays
                // marked in use until Confirm removes it or Cancel frees it.
                if (!IsContinuous)
                    numList.Remove(num);
                if (!isZr)
                {
                    if (numList.Count(n => !n.IsUsing) < ZRFZ)
                        Zrc();
                }
            }
            return numName;
        }
        /// <summary>
        /// Removes the entry by name; an unknown name finds null, and List.Remove then removes
        /// nothing.
        /// </summary>
        internal void Confirm(string num)
        {
            lock (_lock)
            {
                var target = numList.Find(_n => _n.NumberName == num);
                numList.Remove(target);
            }
        }
        internal void Cancel(string num)
        {
            lock (_lock)
                numList.Find(_n => _n.NumberName == num).IsUsing = false;
        }

    }
    /// <summary>
    /// One candidate: its formatted name, its numeric value and whether it is reserved.
    /// </summary>
    class Num
    {
        internal Num()
        {
            IsUsing = false;
        }
        public string NumberName { get; set; }
        public int Number { get; set; }
        public bool IsUsing { get; set; }

    }
}
