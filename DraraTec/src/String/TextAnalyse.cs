/*
 * Finds keyword occurrences in a text and marks spans where an exclusion word comes before a
 * keyword, returning each hit with its colour and position. The constructor stores the keyword
 * objects and the exclusion words, and the public Analyse runs the private Analyse and can filter
 * its output. The private Analyse first collects exclusion spans. It then collects keyword matches
 * and drops any that lie wholly inside an exclusion span, so the exclusion results come before the
 * keyword results. Each Location holds character offsets in which End is the index just past the
 * match.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Media;

namespace DraraTec.String
{
    /// <summary>
    /// 文本分析类
    /// </summary>
    public class TextAnalyse
    {
        /// <summary>
        /// The constructor replaces this list. Analyse throws when it is null, while a null or
        /// empty exclusion list just skips the exclusion pass.
        /// </summary>
        private List<Dzblgjz> dzblgjz = new List<Dzblgjz>();
        private List<string> pcGjz = new List<string>();
        /// <summary>
        /// 文本分析类构造函数
        /// </summary>
        /// <param name="dzblgjz">对质比例关键字数组</param>
        /// <param name="pcGjz">排除关键字数组</param>
        public TextAnalyse(List<Dzblgjz> dzblgjz,List<string> pcGjz)
        {
            this.dzblgjz = dzblgjz;
            this.pcGjz = pcGjz;
        }
        /// <summary>
        /// 分析文本
        /// </summary>
        /// <param name="text">要分析的文本</param>
        /// <returns>返回解析结果</returns>
        private List<TextAnalyseResult> Analyse(string text)
        {
            // Checked on every call because the constructor accepts null.
            if(dzblgjz == null)
            {
                throw new WelvaraException("关键字未设置，dzblgjz不能为NULL");
            }
            List<TextAnalyseResult> textResults = new List<TextAnalyseResult>();
	        //将数组中的关键字加上正则的标记
            var gjz = "";
            // Builds an alternation such as "(苹果)|(香蕉)" with one group per keyword, in list order,
            // so at any text position the first listed keyword that matches wins.
            for(var i = 0;i<dzblgjz.Count;i++)
            {
                if(gjz == "")
                {
                    gjz = "(" + dzblgjz[i].Name + ")";
                }
                else
                {
                    gjz = gjz + "|(" + dzblgjz[i].Name + ")";
                }
            }
            
            if(pcGjz != null && pcGjz.Count>0)
            {
                var ngjz = "";
                for(var i = 0;i<pcGjz.Count;i++)
                {
                    if(ngjz == "")
                    {
                        ngjz = "(" + pcGjz[i] + ")";
                    }
                    else
                    {
                        ngjz = ngjz + "|(" + pcGjz[i] + ")";
                    }
                }
                // Matches word characters, then an exclusion word, then any run of word
                // characters, asterisks or 、, then a keyword. In .NET \w includes CJK characters,
                // so in "我不含苹果" with exclusion "不含" and keyword "苹果" the whole string matches at
                // index 0.
                var _y = new Regex(@"\w*("+ngjz+@")[\w*、]*(" + gjz + ")");
                var _mc = _y.Matches(text);
                for(var i =0;i<_mc.Count;i++)
                {
                    var isIn = false;
                    //判断排除字符串中是否存在关键字
                    for(var j = 0;j<dzblgjz.Count;j++)
                    {
                        // A plain substring search for any keyword name inside the matched span,
                        // not a regex test.
                        if(_mc[i].Value.IndexOf(dzblgjz[j].Name) >= 0)
                        {
                            isIn = true;
                            break;
                        }
                    }
                    if(isIn)
                    {
                        TextAnalyseResult textResult = new TextAnalyseResult();
                        textResult.Type = "排除";
                        textResult.Color = Color.FromScRgb(1, 0.06301002f, 0.1247718f, 1);
                        Location location = new Location();
                        var a = new Regex(ngjz);
                        var _m = a.Match(_mc[i].Value);
                        // The span starts at the exclusion word, not at the leading \w* run. For
                        // "我不含苹果" the match index is 0 and the exclusion word is found at offset
                        // 1, so Begin = 1 and End = 0 + 5 = 5.
                        location.Begin = _mc[i].Index + _m.Index;
                        location.End = _mc[i].Index + _mc[i].Value.Length;
                        textResult.Location.Add(location);
                        textResults.Add(textResult);
                    }
                }
            }
	        //将关键字生成正则表达式获取所有的匹配项
            
            var y = new Regex(gjz);
            // Regex.Matches returns non-overlapping matches scanned left to right, so of two
            // overlapping keywords only the one found first is reported.
            var _mc1 = y.Matches(text);
	        //存放有效匹配项
            var resultCount = new List<TextAnalyseResult>();
	        //遍历匹配结果集
            for(var i =0;i<_mc1.Count;i++)
            {
                var aTR = new TextAnalyseResult();
                aTR.Type = "关键字";
	            //通过匹配到的正则关键字获取数组中的关键字对象
                var d = dzblgjz.Find(_d => _d.Name == _mc1[i].Value);

                if (d == null)
                {
                    // FromScRgb takes alpha first, so this colour is fully opaque.
                    aTR.Color = Color.FromScRgb(1, 0, 0, 1);
                }
                else
                {
                    aTR.ID = d.ID;
                    aTR.Color = d.Color;
                }
                Location location = new Location();
                location.Begin= _mc1[i].Index;
                location.End = _mc1[i].Index + _mc1[i].Value.Length;
                // At this point textResults holds only exclusion results, because keyword results
                // wait in resultCount. A keyword that any exclusion span contains is dropped: 苹果
                // at 3..5 lies in 1..5 and is not reported.
                bool isPanDuan = true;
                for(var j = 0;j<textResults.Count;j++)
                {
                    if(isPanDuan == false)
                    {
                        break;
                    }
                    for (var n = 0; n < textResults[j].Location.Count; n++)
                    {
                        if (Pdfw(textResults[j].Location[n], location))
                        {
                            isPanDuan = false;
                            break;
                        }
                    }
                }
                if(isPanDuan)
                {
                    aTR.Location.Add(location);
                    resultCount.Add(aTR);
                }
            }
	        // Appending here keeps the exclusion results first and the keyword results after them,
	        // each group in text order.
	        textResults.AddRange(resultCount);
            return textResults;
        }
        /// <summary>
        /// 分析文本
        /// </summary>
        /// <param name="text">要分析的文本</param>
        /// <param name="isShowPc">是否返回排除内容</param>
        /// <returns>返回解析结果</returns>
        public List<TextAnalyseResult> Analyse(string text,bool isShowPc)
        {
            List<TextAnalyseResult> textResults = Analyse(text);
            
            if(isShowPc)
            {
                return textResults;
            }
            else
            {
                // Keywords inside exclusion spans were already removed, so this returns only the
                // keywords that were not excluded.
                return textResults.FindAll(_r => _r.Type == "关键字");
            }
        }
        /// <summary>
        /// Inclusive at both ends, this returns true only when _l lies fully within location. A
        /// partial overlap returns false, so such a keyword is still reported.
        /// </summary>
        private bool Pdfw(Location location,Location _l)
        {
            if ((_l.Begin >= location.Begin)
                && (_l.End <= location.End))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
    /// <summary>
    /// 文本分析结果集
    /// </summary>
    public class TextAnalyseResult
    {
        /// <summary>
        /// 匹配类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 高亮的颜色
        /// </summary>
        public Color Color { get; set; }
        /// <summary>
        /// 如果匹配到关键字，则是当前关键字的ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 关键字或排除在内容中的位置
        /// </summary>
        public List<Location> Location;
        /// <summary>
        /// Creates the list so Analyse can Add to it directly, and Analyse puts one Location into
        /// each result.
        /// </summary>
        public TextAnalyseResult()
        {
            Location = new List<Location>();
        }
    }
    /// <summary>
    /// 位置类
    /// </summary>
    public class Location
    {
        /// <summary>
        /// 位置起始，与js中的indexOf相比
        /// </summary>
        public int Begin { get; set; }
        /// <summary>
        /// 位置结束，与js中的indexOf相比
        /// </summary>
        public int End { get; set; }
        /// <summary>
        /// Begin and End default to 0. Analyse sets End to Begin plus the match length, so End
        /// points one past the last character.
        /// </summary>
        public Location()
        {

        }
    }
    /// <summary>
    /// 对质比例关键字类
    /// </summary>
    public class Dzblgjz
    {
        /// <summary>
        /// 类型
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// 关键字文本
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 关键字ID
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// 关键字的高亮颜色
        /// </summary>
        public Color Color { get; set; }
    }
}
