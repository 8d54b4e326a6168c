/*
 * Shared base types and helpers: a data contract for code and name dictionary entries, an entity
 * base whose CheckEntity joins Check messages into one string, thin subclasses exposing DraraTec
 * helpers under SysPub, two enums, and an HTML-to-text converter.
 */
using System.Runtime.Serialization;

namespace SysPub
{
    /// <summary>
    /// 字典类数据基类（编码、名称）
    /// </summary>
    [DataContract]
    public class DBase
    {
        [DataMember]
        public int ID { get; set; }

        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string PYM { get; set; }
    }

    /// <summary>
    /// 可校验的实体基类
    /// </summary>
    [DataContract]
    public class EntityBase : NotifyPropertyChangedBase
    {
        /// <summary>
        /// 检测需要验证的字段，返回错误信息列表
        /// </summary>
        protected virtual System.Collections.Generic.IEnumerable<string> Check()
        {
            // Subclasses override this; CheckEntity treats null like an empty list, meaning no
            // errors.
            return null;
        }

        /// <summary>
        /// 实体字段检测，返回错误信息，"0"为正常值
        /// </summary>
        public virtual string CheckEntity()
        {
            string chkRet = "0";
            var chkList = new System.Collections.Generic.List<string>(Check() ?? new string[0]);
            if (chkList.Count > 0)
                chkRet = string.Join("", chkList.ConvertAll(item => item + "\n"));
            return chkRet;
        }
    }

    /// <summary>
    /// 配置文件辅助类（即 DraraTec.ConfigHelper）
    /// </summary>
    public class ConfigHelper : DraraTec.ConfigHelper
    {
    }

    /// <summary>
    /// 年龄、日期计算（即 DraraTec.DataTimeCalc）
    /// </summary>
    public class DataTimeCalc : DraraTec.DataTimeCalc
    {
        public DataTimeCalc(System.DateTime beginDate, System.DateTime endDate) : base(beginDate, endDate)
        {
        }
    }

    /// <summary>
    /// 字符串处理（即 DraraTec.WelvaraStr）
    /// </summary>
    public class WelvaraStr : DraraTec.WelvaraStr
    {
    }

    /// <summary>
    /// 消息框图标；别名与同值成员显示同一图标
    /// </summary>
    public enum MyMessageBoxImage
    {
        None,
        Information,
        Error,
        Exclamation,
        Question,
        OK,
        /// <summary>
        /// Aliases share the numeric value of their target, so a switch cannot list both Asterisk
        /// and Information, and ToString of such a value may print either name.
        /// </summary>
        Asterisk = Information,
        Warning = Exclamation,
        WARNNING = Exclamation,
        Success = OK,
        Fail = Error
    }

    /// <summary>
    /// 编号归零周期
    /// </summary>
    public enum NumBeZero
    {
        每天,
        每月,
        每年,
        从不
    }

    /// <summary>
    /// 去除 HTML 标签
    /// </summary>
    public class HtmlToText
    {
        public string Convert(string html)
        {
            return Convert(html, false);
        }

        public string Convert(string html, bool delBlankLine)
        {
            if (string.IsNullOrEmpty(html))
                return "";
            // The backreference makes a script or style block end only at its own closing tag, and
            // Singleline lets the lazy match span lines and stop at the first such tag.
            string text = System.Text.RegularExpressions.Regex.Replace(html, @"<(script|style)[^>]*>.*?</\1>", "", System.Text.RegularExpressions.RegexOptions.Singleline | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            text = System.Text.RegularExpressions.Regex.Replace(text, @"<br\s*/?>|</p>|</div>|</tr>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
            // Entities are decoded after tags are stripped, so encoded text such as "&lt;b&gt;"
            // survives as a literal "<b>".
            text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", ""));
            if (delBlankLine)
                text = System.Text.RegularExpressions.Regex.Replace(text, @"(\r?\n)(\s*\r?\n)+", "$1");
            return text;
        }
    }
}
