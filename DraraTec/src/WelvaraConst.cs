/*
 * Holds application-wide constants and three lookup tables: ASA grades, incision classes and
 * relation outcomes. The V* classes are plain rows with an ID, a short code and a description.
 * WelvaraConst's static properties add their fixed rows on the first read that finds the
 * collection empty. After that they return the same shared ObservableCollection each time.
 */
using System;
using System.Collections.ObjectModel;

namespace DraraTec
{
    /// <summary>
    /// ASA分级
    /// </summary>
    public class VInfectASA
    {
        public VInfectASA() { }
        /// <summary>
        /// The constructor takes the description first and the ID last, the reverse of the property
        /// order. The table rows below are written in this argument order.
        /// </summary>
        public VInfectASA(string _ASAMean, string _ASA, string _ASAID)
        {
            ASAID = _ASAID;
            ASA = _ASA;
            ASAMean = _ASAMean;
        }
        /// <summary>
        /// 主键
        /// </summary>
        public string ASAID { set; get; }
        /// <summary>
        /// 表示信息
        /// </summary>
        public string ASA { set; get; }
        /// <summary>
        /// 描述信息
        /// </summary>
        public string ASAMean { set; get; }
    }
    /// <summary>
    /// 切口类型
    /// </summary>
    public class VInfectOpscute
    {
        public VInfectOpscute() { }
        public VInfectOpscute(string _OpscuteMean, string _Opscute, string _OpscuteID)
        {
            OpscuteID = _OpscuteID;
            Opscute = _Opscute;
            OpscuteMean = _OpscuteMean;
        }
        /// <summary>
        /// 主键
        /// </summary>
        public string OpscuteID { set; get; }
        /// <summary>
        /// 表示信息
        /// </summary>
        public string Opscute { set; get; }
        /// <summary>
        /// 描述信息
        /// </summary>
        public string OpscuteMean { set; get; }
    }
    /// <summary>
    /// 关系
    /// </summary>
    public class VInfectRelation
    {
        public VInfectRelation() { }
        /// <summary>
        /// The second argument is stored in PYM and the first in Relation. This mapping follows its
        /// own pattern, not the one used by the other two row types.
        /// </summary>
        public VInfectRelation(string _RelationMean, string _Relation, string _RelationID)
        {
            RelationID = _RelationID;
            PYM = _Relation;
            Relation = _RelationMean;
        }
        /// <summary>
        /// 主键
        /// </summary>
        public string RelationID { set; get; }
        /// <summary>
        /// 拼音码
        /// </summary>
        public string PYM { set; get; }
        /// <summary>
        /// 描述信息
        /// </summary>
        public string Relation { set; get; }
    }
    /// <summary>
    /// */程序全局常量设置
    /// </summary>
    public class WelvaraConst
    {
        /// <summary>
        /// 0成功；1失败；2异常；
        /// </summary>
        public const string SUCC = "0";
        public const string FAIL = "1";
        public const string ERROR = "2";
        //程序配置
        //注册时间,以秒为单位
        public const int ZCSJ = 1800;
        //缓存文件检查延时,以秒为单位
        public const int WelvaraJCSJ = 25;
        //最小休眠时间,以毫秒为单位
        public const int XTSJ = 5;
        //权限控制
        public const string UPDATELIC = "WelvaraZYHDBLSGLLT";
        //格式化数生成方式
        public const string CONNECTIONSTRING = "ConnectionString";
        //无权限
        public const string NOAUTHORITY = "N";
        //图标边距
        public const int XSETS = 28;
        //演示医院名称
        public const string TESTHOSPITALNAME = "演示医院";
        public const string YXQWARNMSG = "程序初始化日期错误";
        public const string YXQERRORMSG = "程序初始化缓存数据错误";
        //ASA编码
        private static ObservableCollection<VInfectASA> _infectASA = new ObservableCollection<VInfectASA>();
        private static ObservableCollection<VInfectOpscute> _infectOpscute = new ObservableCollection<VInfectOpscute>();
        private static ObservableCollection<VInfectRelation> _infectRelation = new ObservableCollection<VInfectRelation>();

        public static ObservableCollection<VInfectASA> InfectASA
        {
            get
            {
                // Rows are added only while the list is empty. If a caller clears it, the next
                // read refills the six rows. If a caller adds an item before the first read, the
                // default rows are never added.
                if (_infectASA.Count == 0)
                {
                    _infectASA.Add(new VInfectASA("正常患者;除局部病变外,无系统性疾病", "P1", "1"));
                    _infectASA.Add(new VInfectASA("患者有轻微的临床症状;有轻度或中度系统性疾病", "P2", "2"));
                    _infectASA.Add(new VInfectASA("有严重系统性疾病,日常活动受限,但未丧失工作能力", "P3", "3"));
                    _infectASA.Add(new VInfectASA("有严重系统性疾病,已丧失工作能力,威胁生命安全", "P4", "4"));
                    _infectASA.Add(new VInfectASA("病情危重,生命难以维持的濒死病人", "P5", "5"));
                    _infectASA.Add(new VInfectASA("脑死亡患者", "P6", "6"));
                }
                return _infectASA;
            }
        }
        public static ObservableCollection<VInfectOpscute> InfectOpscute
        {
            get
            {
                // Same rule as InfectASA: the four rows appear only when the collection is empty
                // at the moment of reading.
                if (_infectOpscute.Count == 0)
                {
                    _infectOpscute.Add(new VInfectOpscute("清洁", "I类", "1"));
                    _infectOpscute.Add(new VInfectOpscute("清洁-污染", "II类", "2"));
                    _infectOpscute.Add(new VInfectOpscute("污染", "III类", "3"));
                    _infectOpscute.Add(new VInfectOpscute("感染", "IV类", "4"));
                }
                return _infectOpscute;
            }
        }
        public static ObservableCollection<VInfectRelation> InfectRelation
        {
            get
            {
                if (_infectRelation.Count == 0)
                {
                    _infectRelation.Add(new VInfectRelation("无影响", "wyx", "1"));
                    _infectRelation.Add(new VInfectRelation("加重病情", "jzbq", "2"));
                    _infectRelation.Add(new VInfectRelation("间接死亡", "jjsw", "3"));
                    _infectRelation.Add(new VInfectRelation("直接死亡", "zjsw", "4"));
                }
                return _infectRelation;
            }
        }
        /// <summary>
        /// 程序当前目录（后面不带\\）
        /// </summary>
        public static string CurrentPath = System.Environment.CurrentDirectory;
    }
}
