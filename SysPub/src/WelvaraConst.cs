/*
 * Holds shared result codes, format strings and message texts. It also holds three fixed lookup
 * lists, each filled on first read into a shared static ObservableCollection of small row objects.
 * The row constructors take the meaning text first, then the short label, then the id.
 */
using System;
using System.Collections.ObjectModel;

namespace SysPub
{
    /// <summary>
    /// One row of the ASA list; ASAMean holds the description, ASA the short label and ASAID the
    /// id.
    /// </summary>
    public class VInfectASA
    {
        /// <summary>
        /// The parameterless constructor leaves every property null.
        /// </summary>
        public VInfectASA()
        {
        }
        /// <summary>
        /// The argument order (meaning, label, id) differs from the property order, and the lists
        /// below rely on it.
        /// </summary>
        public VInfectASA(string _ASAMean,string _ASA,string _ASAID)
        {
            ASAID = _ASAID;
            ASA = _ASA;
            ASAMean = _ASAMean;
        }
        /// <summary>
        /// ASA级别ID
        /// </summary>
        public string ASAID { get; set; }
        /// <summary>
        /// ASA级别
        /// </summary>
        public string ASA { get; set; }
        /// <summary>
        /// ASA级别意义
        /// </summary>
        public string ASAMean { get; set; }
    }

    /// <summary>
    /// One row of the incision-type list, with the same meaning, label, id layout as VInfectASA.
    /// </summary>
    public class VInfectOpscute
    {
        public VInfectOpscute()
        {
        }
        /// <summary>
        /// Arguments are meaning, label, id, in that order.
        /// </summary>
        public VInfectOpscute(string _OpscuteMean, string _Opscute, string _OpscuteID)
        {
            OpscuteID = _OpscuteID;
            Opscute = _Opscute;
            OpscuteMean = _OpscuteMean;
        }
        /// <summary>
        /// 手术切口类型ID
        /// </summary>
        public string OpscuteID { get; set; }
        /// <summary>
        /// 手术切口类型
        /// </summary>
        public string Opscute { get; set; }
        /// <summary>
        /// 手术切口类型意义
        /// </summary>
        public string OpscuteMean { get; set; }
    }

    /// <summary>
    /// One row of the infection-to-death relation list. Its properties are named differently from
    /// the other two row types.
    /// </summary>
    public class VInfectRelation
    {
        public VInfectRelation()
        {
        }
        /// <summary>
        /// The second argument goes into PYM and the first, the meaning text, goes into Relation.
        /// </summary>
        public VInfectRelation(string _RelationMean, string _Relation, string _RelationID)
        {
            RelationID = _RelationID;
            // In the list below, PYM receives the short lowercase key such as "wyx".
            PYM = _Relation;
            Relation = _RelationMean;
        }
        /// <summary>
        /// 感染因素与死亡关系ID
        /// </summary>
        public string RelationID { get; set; }
        /// <summary>
        /// 感染因素与死亡关系
        /// </summary>
        public string PYM { get; set; }
        /// <summary>
        /// 感染因素与死亡关系意义
        /// </summary>
        public string Relation { get; set; }
    }

    /// <summary>
    /// 常量
    /// </summary>
    public static class WelvaraConst
    {
        /// <summary>
        /// 成功的编码
        /// </summary>
        public const string SUCC = "0";

        /// <summary>
        /// 失败的编码
        /// </summary>
        public const string FAIL = "1";

        /// <summary>
        ///  异常的编码
        /// </summary>
        public const string ERROR = "2";

        /// <summary>
        /// 授权出错
        /// </summary>
        public const string SQCW = "3";

        /// <summary>
        /// 授权文件已过期
        /// </summary>
        public const string SQJJGQ = "4";

        /// <summary>
        /// 弹出式消息框与淡出式消息框隐藏的时间(单位:秒)
        /// </summary>
        public const int ZCSJ = 1800;

        /// <summary>
        /// 软件加载的延时时间(单位:秒)
        /// </summary>
        public const int WelvaraJCSJ = 25;

        /// <summary>
        ///提示框弹出后自动隐藏掉的时间(单位:秒)
        /// </summary>
        public const int XTSJ = 5;

        /// <summary>
        /// 备份还原时 使用并替换
        /// </summary>
        public const string UPDATELIC = "WelvaraZYHDBLSGLLT";

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public const string CONNECTIONSTRING = "ConnectionString";

        /// <summary>
        /// 无权限
        /// </summary>
        public const string NOAUTHORITY = "N";

        /// <summary>
        /// 患者生日年月日最大长度
        /// </summary>
        public const int XSETS = 28;

        /// <summary>
        /// 代入日期固定格式的年月日
        /// </summary>
        public const string RQ_DRQGS = "yyyy-MM-dd";

        /// <summary>
        /// 创建日期固定格式的年月日时分秒
        /// </summary>
        public const string RQ_CRQGS = "yyyy-MM-dd HH:mm:ss";

        /// <summary>
        /// 演示医院名称
        /// </summary>
        public const string TESTHOSPITALNAME = "演示医院";

        /// <summary>
        /// 添加数据时影响行数不正确 - 错误字符串
        /// </summary>
        public const string ADD_ERROR_STR = "添加{0}数据库受影响行数不正确！实际受影响行数：{1}";

        /// <summary>
        /// 修改数据时影响行数不正确 - 错误字符串
        /// </summary>
        public const string MOD_ERROR_STR = "修改{0}数据库受影响行数不正确！实际受影响行数：{1}";

        /// <summary>
        /// 删除数据时影响行数不正确 - 错误字符串
        /// </summary>
        public const string DEL_ERROR_STR = "删除{0}数据库受影响行数不正确！实际受影响行数：{1}";

        /// <summary>
        /// 没有找到数据
        /// </summary>
        public const string NODATA = "没有找到需要保存的数据!";

        /// <summary>
        /// 获取数据失败
        /// </summary>
        public const string NOGETDATA = "未获取到数据";

        /// <summary>
        /// 保存成功
        /// </summary>
        public const string SAVE_SUCC = "保存成功!";

        /// <summary>
        /// 保存失败
        /// </summary>
        public const string SAVE_FAILD = "保存失败!";

        /// <summary>
        /// 系统日期错误警告
        /// </summary>
        public const string YXQWARNMSG = "程序初始化日期错误";

        /// <summary>
        /// 系统日期错误警告
        /// </summary>
        public const string YXQERRORMSG = "程序初始化缓存数据错误";


        /// <summary>
        /// ASA分级
        /// </summary>
        public static ObservableCollection<VInfectASA> InfectASA
        {
            // Fills the shared collection on first read and returns the same instance every time,
            // so every caller sees the same rows.
            get {
                // The list refills only when empty. If a caller clears it, the next read restores
                // all six rows; if a caller adds rows, no refill happens.
                if(_infectASA.Count == 0)
                {
                    // Arguments follow the (meaning, label, id) order, so this row has ASA "P1"
                    // and ASAID "1".
                    _infectASA.Add(new VInfectASA("正常患者;除局部病变外,无系统性疾病", "P1", "1"));
                    _infectASA.Add(new VInfectASA("患者有轻微的临床症状;有轻度或中度系统性疾病", "P2", "2"));
                    _infectASA.Add(new VInfectASA("有严重系统性疾病,日常活动受限,但未丧失工作能力", "P3", "3"));
                    _infectASA.Add(new VInfectASA("有严重系统性疾病,已丧失工作能力,威胁生命安全", "P4", "4"));
                    _infectASA.Add(new VInfectASA("病情危重,生命难以维持的濒死病人", "P5", "5"));
                    _infectASA.Add(new VInfectASA("脑死亡患者", "P6", "6"));
                }
                // The collection itself is returned rather than a copy, so edits by one caller
                // show up for all the others.
                return _infectASA; 
            }
        }
        /// <summary>
        /// 手术切口类型
        /// </summary>
        public static ObservableCollection<VInfectOpscute> InfectOpscute
        {
            // Same lazy fill and shared-instance behavior as InfectASA, with four rows.
            get
            {
                if(_infectOpscute.Count == 0)
                {
                    // This row has Opscute "I类" and OpscuteID "1".
                    _infectOpscute.Add(new VInfectOpscute("清洁", "I类", "1"));
                    _infectOpscute.Add(new VInfectOpscute("清洁-污染", "II类", "2"));
                    _infectOpscute.Add(new VInfectOpscute("污染", "III类", "3"));
                    _infectOpscute.Add(new VInfectOpscute("感染", "IV类", "4"));
                }
                return _infectOpscute;
            }
        }
        /// <summary>
        /// 感染因素与死亡关系
        /// </summary>
        public static ObservableCollection<VInfectRelation> InfectRelation
        {
            // Same lazy fill as the other lists; these rows populate Relation, PYM and RelationID.
            get
            {
                if(_infectRelation.Count == 0)
                {
                    // This row ends up with Relation "无影响", PYM "wyx" and RelationID "1".
                    _infectRelation.Add(new VInfectRelation("无影响", "wyx", "1"));
                    _infectRelation.Add(new VInfectRelation("加重病情", "jzbq", "2"));
                    _infectRelation.Add(new VInfectRelation("间接死亡", "jjsw", "3"));
                    _infectRelation.Add(new VInfectRelation("直接死亡", "zjsw", "4"));
                }
                return _infectRelation;
            }
        }

        /// <summary>
        /// Static field initializers run before any static member is used, so the getters above
        /// never see a null collection even though these fields appear later in the file.
        /// </summary>
        private static ObservableCollection<VInfectASA> _infectASA = new ObservableCollection<VInfectASA>();
        private static ObservableCollection<VInfectOpscute> _infectOpscute = new ObservableCollection<VInfectOpscute>();
        private static ObservableCollection<VInfectRelation> _infectRelation = new ObservableCollection<VInfectRelation>();

        /// <summary>
        /// 当前目录
        /// </summary>
        public static string CurrentPath = Environment.CurrentDirectory; 
    }
}
