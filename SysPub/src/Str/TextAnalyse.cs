/*
 * Finds configured symptom keywords in free text with regular expressions and drops the ones that
 * a nearby negation word cancels. A constructor supplies the keyword list, the general exclusion
 * words with their positions, and the double-negation entries, and it builds the full keyword
 * pattern once. Each Analyse, AnalyseBh or AnalyseBhAndSl call goes through Wbfx. Wbfx matches
 * keywords, rebuilds the exclusion and double-negation patterns from only the keywords it found,
 * and stores them in instance fields that later steps of the same call read. Double-negation spans
 * cancel exclusions, exclusion spans cancel keywords, and the surviving keyword matches are
 * returned as results or reduced to keyword IDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Media;
using DalneRio.Data;

namespace SysPub.Str
{
    /// <summary>
    /// Each instance holds both its fixed configuration and per-call pattern fields, so every
    /// analysis rewrites the shared fields before reading them.
    /// </summary>
    public class TextAnalyse
    {
        /// <summary>
        /// Built-in keywords used by the parameterless constructor, where each entry's index
        /// becomes its ID. Longer phrases mostly come before shorter ones. Regex alternation tries
        /// alternatives in order, so at one start position an earlier entry such as "脓疱病" wins over
        /// its prefix "脓疱". Repeated names such as "咳痰" get separate IDs, and FindGzj returns both.
        /// </summary>
        private static readonly string[] ArrayA = new string[]
        {
            "发炎粘膜上有白斑突起",
            "病灶处有脓性引流物",
            "压疮伤口边缘压痛",
            "压疮伤口边缘有红",
            "压疮伤口边缘肿",
            "焦痂急剧的失色",
            "耳膜移动性降低",
            "关节活动受限",
            "耳道有引流液",
            "乳房局部炎症",
            "伤口周围肿胀",
            "焦痂迅速剥离",
            "氧饱和度下降",
            "上呼吸道感染",
            "心脏传导异常",
            "眼睛周围发红",
            "眼睛周围疼痛",
            "意识水平改变",
            "支气管呼吸音",
            "呼吸有鼾声",
            "皮肤有脓疱",
            "皮肤有水疱",
            "肋脊角压痛",
            "肋间凹陷征",
            "喉部有脓液",
            "口腔粘膜斑",
            "病灶处疼痛",
            "恶化的咳嗽",
            "耻骨上触痛",
            "耻骨上压痛",
            "出现肺大疱",
            "鼻窦处疼痛",
            "鼻窦处压痛",
            "关节渗出物",
            "关节疼痛",
            "关节压痛",
            "关节肿胀",
            "呼吸急促",
            "呼吸窘迫",
            "呼吸困难",
            "呼吸暂停",
            "结膜疼痛",
            "精神错乱",
            "关节腔液",
            "鼓膜发炎",
            "鼓膜疼痛",
            "关节发热",
            "背部疼痛",
            "鼻翼扇动",
            "耳膜回缩",
            "烦躁不安",
            "肋脊角痛",
            "排尿困难",
            "皮肤有疖",
            "前房积脓",
            "声音嘶哑",
            "湿性啰音",
            "干湿啰音",
            "视力障碍",
            "心动过速",
            "神志改变",
            "心脏增大",
            "眼部感染",
            "呼吸音粗",
            "中耳积液",
            "意识模糊",
            "咽部发红",
            "颜面麻痹",
            "颜色变黑",
            "颜色变棕",
            "眼睛疼痛",
            "痰中带血",
            "体温过低",
            "下身麻痹",
            "下身轻瘫",
            "心动过缓",
            "心跳过缓",
            "新的脓痰",
            "胸骨松动",
            "胸腔液",
            "哮鸣音",
            "心包液",
            "糖减少",
            "高血糖",
            "抗感染",
            "水泡音",
            "干啰音",
            "干罗音",
            "湿罗音",
            "湿啰音",
            "脓疱病",
            "喉咙痛",
            "反跳痛",
            "肺大疱",
            "腹腔液",
            "腹痛",
            "发红",
            "发热",
            "咳痰",
            "寒战",
            "红肿",
            "红斑",
            "浮肿",
            "恶心",
            "鼻塞",
            "喘鸣",
            "咽痛",
            "溃疡",
            "流涕",
            "尿急",
            "尿频",
            "脓痰",
            "脓肿",
            "呕吐",
            "脓疱",
            "高热",
            "咳痰",
            "嗜睡",
            "感染",
            "黄疸",
            "奇脉",
            "杂音",
            "腹泻",
            "咯血",
            "疼痛",
            "头痛",
            "头晕",
            "血痰",
            "脓痰",
            "臭痰",
            "少痰",
            "胸痛",
            "压痛",
            "瘀斑",
            "肿大",
            "肿胀",
            "咳嗽",
            "红肿"
        };

        /// <summary>
        /// Gap pattern placed between a keyword and a negation word, and substituted for '%' in
        /// keyword names. It matches zero or more word characters (which in .NET include Chinese
        /// characters) or the listed symbols. Characters outside it, such as '，' or '。', end the
        /// gap, so a negation word only reaches keywords in the same clause: in "无发热，咳嗽" the "无"
        /// can join "发热" but not "咳嗽".
        /// </summary>
        private const string ZZBDS_WZ_KH = @"(\w|：|:|——|、|《|》|<|>|""|“|”|{|}|\(|\)|\（|\）|\[|\]| |	|#|%|\*|\~|&|\^|'|\$|\||\+|\=|-|_`|/)*";
        /// <summary>
        /// Keyword list that results are reported from; when it is null, Analyse, AnalyseBh and
        /// AnalyseBhAndSl return null.
        /// </summary>
        private readonly List<Dzblgjz> gjz;
        /// <summary>
        /// General exclusion words; each one's Wz says whether it counts before a keyword, after
        /// it, or on either side.
        /// </summary>
        private readonly List<DzblPCGjz> pcGjz;
        /// <summary>
        /// Per-keyword exclusion words gathered by CreatePCReg during the current analysis;
        /// FindPCGzj falls back to this list only when pcGjz is null.
        /// </summary>
        private readonly List<DzblPCGjz> zyPcGjzList = new List<DzblPCGjz>();
        /// <summary>
        /// Double-negation entries, where '*' stands for the gap between the negation word and the
        /// word that follows it.
        /// </summary>
        private readonly List<string> scfd;

        /// <summary>
        /// Alternation of every escaped keyword name, built once by a constructor; when it is null
        /// or empty, Wbfx returns no results.
        /// </summary>
        private readonly string dzblGjzZZBDS;
        /// <summary>
        /// Before-keyword and after-keyword exclusion alternations, rebuilt by CreatePCReg on each
        /// analysis.
        /// </summary>
        private string dzblPcGjzZZBDS_Q;
        private string dzblPcGjzZZBDS_H;
        /// <summary>
        /// Pattern of each keyword's own exclusion words in their allowed positions, rebuilt by
        /// CreatePCReg and read by JSZyPcgjz.
        /// </summary>
        private string zypcgjzZZBDS;

        /// <summary>
        /// Double-negation pattern for the current text, set by CreateSCFDZZBDS and read by JSScfd.
        /// </summary>
        private string _scfd_reg;


        /// <summary>
        /// Takes all three lists from the caller, and any of them may be null. Only the keyword
        /// pattern is built here; the other patterns are built per call from the keywords found.
        /// </summary>
        public TextAnalyse(List<Dzblgjz> dzblgjz, List<DzblPCGjz> pcGjz, List<string> scfd)
        {
            this.scfd = scfd;
            gjz = dzblgjz;
            this.pcGjz = pcGjz;
            if (dzblgjz != null && dzblgjz.Count > 0)
            {
                dzblGjzZZBDS = CreateGjzZZBDS(dzblgjz);
            }
        }

        /// <summary>
        /// Uses the built-in keywords, exclusion words and double-negation entries, so no keyword
        /// carries exclusion words of its own.
        /// </summary>
        public TextAnalyse()
        {
            scfd = GetSysScfd();
            gjz = new List<Dzblgjz>();
            for (int i = 0; i < ArrayA.Length; i++)
            {
                var d = new Dzblgjz
                {
                    ID = i,
                    Name = ArrayA[i],
                    Zypcgjz = null
                };
                gjz.Add(d);
            }

            pcGjz = GetSysPcgjz();
            if (gjz != null && gjz.Count > 0)
            {
                dzblGjzZZBDS = CreateGjzZZBDS(gjz);
            }
        }

        /// <summary>
        /// Combines caller-supplied keywords with the built-in exclusion and double-negation lists;
        /// a null keyword list leaves the pattern unset, and later analysis returns null.
        /// </summary>
        public TextAnalyse(List<Dzblgjz> dzblgjz)
        {
            scfd = GetSysScfd();
            gjz = dzblgjz;
            pcGjz = GetSysPcgjz();
            if (gjz != null && gjz.Count > 0)
            {
                dzblGjzZZBDS = CreateGjzZZBDS(gjz);
            }
        }


        /// <summary>
        /// Default exclusion words. All of them match on either side of a keyword except "好转",
        /// which counts only after it. With these, CreatePCReg builds a seven-word before-pattern
        /// and an eight-word after-pattern, each wrapped in an outer group.
        /// </summary>
        private List<DzblPCGjz> GetSysPcgjz()
        {

            Color color = new Color();
            return new List<DzblPCGjz>()
            {
                new DzblPCGjz (1,"不是",GjzWz.全部,color,""),
                new DzblPCGjz (2,"没",GjzWz.全部,color,""),
                new DzblPCGjz (3,"非",GjzWz.全部,color,""),
                new DzblPCGjz (4,"未",GjzWz.全部,color,""),
                new DzblPCGjz (5,"无",GjzWz.全部,color,""),
                new DzblPCGjz (6,"好转",GjzWz.后,color,""),
                 new DzblPCGjz (7,"否认",GjzWz.全部,color,""),
                new DzblPCGjz (8,"正常",GjzWz.全部,color,"")
            };
        }


        private List<string> GetSysScfd()
        {
            // Each entry pairs a negation word with an improvement word. Text such as "咳嗽没有好转"
            // matches "没*好转", which cancels the exclusion that "没" would otherwise cause.
            return new List<string>()
            {
                "没*好转",
                "没*减轻",
                "没*缓解",
                "未*好转",
                "未*减轻",
                "未*缓解",
                "无*好转",
                "无*减轻",
                "无*缓解"
            };
        }

        /// <summary>
        /// Sets _scfd_reg to an alternation of only the entries that match somewhere in text, each
        /// combined with the keyword pattern gjzbds. An entry A*B yields three orders with gaps
        /// between the parts: keyword-A-B, A-keyword-B and A-B-keyword. An entry without '*' yields
        /// keyword-entry and entry-keyword. Entries are inserted as regex without escaping, and
        /// when gjzbds is empty the pattern stays empty.
        /// </summary>
        private void CreateSCFDZZBDS(List<string> scfd, string gjzbds, string text)
        {
            _scfd_reg = "";
            if (!string.IsNullOrEmpty(gjzbds))
            {
                string fjz1 = "";
                string fjz2 = "";
                int t = 0;

                if (scfd != null)
                {
                    for (int i = 0; i < scfd.Count; i++)
                    {
                        // The test pattern replaces '*' with the gap, so "没*好转" matches "没有好转" as
                        // well as "没好转".
                        var p =
                            new Regex(
                                scfd[i].Replace("*", ZZBDS_WZ_KH));
                        if (p.IsMatch(text))
                        {
                            if (!string.IsNullOrEmpty(_scfd_reg))
                            {
                                _scfd_reg += "|";
                            }

                            string _scfd = scfd[i].Trim();
                            if (!string.IsNullOrEmpty(_scfd))
                            {
                                // A '*' at either end would leave one side empty, so such an entry
                                // throws; this check runs only for entries that matched the text.
                                t = _scfd.IndexOf('*');
                                if (t == 0 || t + 1 == _scfd.Length)
                                {
                                    throw new WelvaraException("双重否定关键字不正确！*号不能出现在关键字头尾!");
                                }
                                else if (t > -1)
                                {
                                    var t0 = _scfd.Substring(0, t);
                                    fjz1 = "(" + t0 + ")";
                                    var t1 = _scfd.Substring(t + 1);
                                    fjz2 = "(" + t1 + ")";
                                    // With keyword "(咳嗽)" and entry "没*好转", the three branches
                                    // match text shaped like "咳嗽没有好转", "没咳嗽好转" and "没有好转咳嗽".
                                    _scfd_reg = _scfd_reg + "((" + gjzbds + ZZBDS_WZ_KH + fjz1 +
                                                ZZBDS_WZ_KH + fjz2 +
                                                ")|(" + fjz1 + ZZBDS_WZ_KH + gjzbds + ZZBDS_WZ_KH + fjz2 +
                                                ")|(" + fjz1 + ZZBDS_WZ_KH + fjz2 + ZZBDS_WZ_KH + gjzbds +
                                                "))";
                                }
                                else
                                {
                                    fjz2 = "(" + _scfd + ")";
                                    _scfd_reg = _scfd_reg + "((" + gjzbds + ZZBDS_WZ_KH + fjz2 +
                                                ")|(" + fjz2 + ZZBDS_WZ_KH + gjzbds +
                                                "))";
                                }
                            }
                        }
                    }
                }
            }
        }


        private string CreatePCGJZZZBDS(List<Dzblgjz> dzblgjz, List<DzblPCGjz> pcGjz, string gjzzzbds)
        {
          
            // Returns the general exclusion pattern for the found keywords gjzzzbds, or an empty
            // string when there are none. With both word lists it is (before-word, gap, keyword)
            // or (keyword, gap, after-word). With only before-words it is the before-words
            // followed by a gap, and with only after-words it is keyword, gap, after-word.
            var s = new StringBuilder();
            if (dzblgjz != null && dzblgjz.Count != 0)
            {
                // Must run before JSZyPcgjz, because CreatePCReg also rebuilds the per-keyword
                // exclusion pattern and list.
                CreatePCReg(dzblgjz, pcGjz);

                if (!string.IsNullOrEmpty(dzblPcGjzZZBDS_Q) && !string.IsNullOrEmpty(dzblPcGjzZZBDS_H))
                {
                    s.Append("(");
                    s.Append(dzblPcGjzZZBDS_Q);
                    s.Append(ZZBDS_WZ_KH);
                    s.Append(gjzzzbds);
                    s.Append(")|");
                    s.Append("(");
                    s.Append(gjzzzbds);
                    s.Append(ZZBDS_WZ_KH);
                    s.Append(dzblPcGjzZZBDS_H);
                    s.Append(")");
                }
                else if (!string.IsNullOrEmpty(dzblPcGjzZZBDS_Q))
                {
                    s.Append("(");
                    s.Append(dzblPcGjzZZBDS_Q);
                    s.Append(ZZBDS_WZ_KH);
                    s.Append(")");
                }
                else if (!string.IsNullOrEmpty(dzblPcGjzZZBDS_H))
                {
                    s.Append("(");
                    s.Append(gjzzzbds);
                    s.Append(ZZBDS_WZ_KH);
                    s.Append(dzblPcGjzZZBDS_H);
                    s.Append(")");
                }
            }

            return s.ToString();
        }

        private string CreateGjzZZBDS(List<Dzblgjz> dzblgjz)
        {
            // Escapes each name with Clgjzfh and joins the non-empty results as (a)|(b)|…; the
            // whole is wrapped in one more group when the list has more than one item. An empty
            // list gives an empty string, and a null name throws in Clgjzfh.
            string gjz;
            string zz_str = "";
            foreach (var d in dzblgjz)
            {
                gjz = Clgjzfh(d.Name);
                if (!string.IsNullOrEmpty(gjz))
                {
                    if (string.IsNullOrEmpty(zz_str))
                    {
                        zz_str =  "(" + gjz + ")";
                       
                    }
                    else
                    {
                        zz_str = zz_str + "|(" + gjz + ")";
                    }
                }
            }
            if (!string.IsNullOrEmpty(zz_str)&&dzblgjz.Count>1)
            {
                zz_str = "(" + zz_str + ")";
            }

            return zz_str;
        }

        private void CreatePCReg(List<Dzblgjz> dzblgjz, List<DzblPCGjz> pcGjz)
        {
            // Resets all four pieces of per-call exclusion state first, so nothing from an earlier
            // analysis is mixed in. Words marked 前 or 全部 go into the before-list, and words marked
            // 后 or 全部 go into the after-list. Each list gets an outer group when more than one
            // word was counted for it.
            dzblPcGjzZZBDS_Q = "";
            dzblPcGjzZZBDS_H = "";
            zypcgjzZZBDS = "";
            zyPcGjzList.Clear();
            int Begin = 0;
            int End = 0;
            int flag = 0;

            if (pcGjz != null && pcGjz.Count > 0)
            {
                foreach (var p in pcGjz)
                {
                    if (p.Wz == GjzWz.前 || p.Wz == GjzWz.全部)
                    {
                        Begin++;
                        var bp = Clgjzfh(p.Name);
                        if (!string.IsNullOrEmpty(bp))
                        {
                            if (string.IsNullOrEmpty(dzblPcGjzZZBDS_Q))
                            {
                                dzblPcGjzZZBDS_Q =  "(" + bp + ")";
                            }
                            else
                            {
                                dzblPcGjzZZBDS_Q = dzblPcGjzZZBDS_Q + "|(" + bp + ")";
                            }
                        }
                    }
                }

                if (Begin>1&& !string.IsNullOrEmpty(dzblPcGjzZZBDS_Q))
                {
                    dzblPcGjzZZBDS_Q = "(" + dzblPcGjzZZBDS_Q + ")";
                }

                foreach (var p in pcGjz)
                {
                    if (p.Wz == GjzWz.后 || p.Wz == GjzWz.全部)
                    {
                        End++;
                        var ep = Clgjzfh(p.Name);
                        if (!string.IsNullOrEmpty(ep))
                        {
                            if (string.IsNullOrEmpty(dzblPcGjzZZBDS_H))
                            {
                                dzblPcGjzZZBDS_H = "(" + ep + ")";
                            }
                            else
                            {
                                dzblPcGjzZZBDS_H = dzblPcGjzZZBDS_H + "|(" + ep + ")";
                            }
                        }
                    }
                }
                if (End>1&& !string.IsNullOrEmpty(dzblPcGjzZZBDS_H))
                {
                    dzblPcGjzZZBDS_H = "(" + dzblPcGjzZZBDS_H + ")";
                }
            }

            // Each keyword's own exclusion words are paired with that keyword's name, with the gap
            // between them. 全部 allows the word on either side, 前 only before and 后 only after. For
            // keyword "发热" with its own word "否认" marked 前, this adds (否认, gap, 发热).
            if (dzblgjz != null)
            {
                foreach (var d in dzblgjz)
                {
                    if (d.Zypcgjz != null)
                    {
                        zyPcGjzList.AddRange(d.Zypcgjz);
                        foreach (var p in d.Zypcgjz)
                        {
                            var bpzz= Clgjzfh(p.Name);
                            // Words with an empty name add nothing and are not counted in flag, so
                            // the outer group is added only when at least two pieces were written.
                            if (!string.IsNullOrEmpty(p.Name))
                            {
                                flag++;
                                switch (p.Wz)
                                {
                                    case GjzWz.全部:
                                        if (!string.IsNullOrEmpty(zypcgjzZZBDS))
                                        {
                                            zypcgjzZZBDS += "|";
                                        }
                                        zypcgjzZZBDS = zypcgjzZZBDS + "(" +bpzz
                                                       + ZZBDS_WZ_KH + d.Name +
                                                       ")|(" + d.Name + ZZBDS_WZ_KH + bpzz + ")";
                                        break;
                                    case GjzWz.前:
                                        if (!string.IsNullOrEmpty(zypcgjzZZBDS))
                                        {
                                            zypcgjzZZBDS += "|";
                                        }
                                        zypcgjzZZBDS = zypcgjzZZBDS + "(" + bpzz
                                                       + ZZBDS_WZ_KH + d.Name +
                                                       ")";
                                        break;
                                    case GjzWz.后:
                                        if (!string.IsNullOrEmpty(zypcgjzZZBDS))
                                        {
                                            zypcgjzZZBDS += "|";
                                        }
                                        zypcgjzZZBDS = zypcgjzZZBDS + "(" +
                                                       d.Name + ZZBDS_WZ_KH + bpzz + ")";
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                }

                if (flag > 1&& !string.IsNullOrEmpty(zypcgjzZZBDS))
                {
                    zypcgjzZZBDS = "(" + zypcgjzZZBDS + ")";
                }
            }
        }

        private List<TextAnalyseResult> Wbfx(string text, bool showPc)
        {
            // Main pipeline. The keyword matches in the text decide which keywords the later
            // patterns use, so the exclusion and double-negation patterns mention only keywords
            // actually present. With the built-in setup, "无发热，咳嗽" gives an exclusion match "无发热"
            // that covers the keyword "发热", so only "咳嗽" is returned.
            var r = new List<TextAnalyseResult>();

            if (string.IsNullOrEmpty(dzblGjzZZBDS))
            {
                return r;
            }
            var p = new Regex(dzblGjzZZBDS);
            var mc1 = p.Matches(text);
            var x = new List<Dzblgjz>();

            for (int i = 0; i < mc1.Count; i++)
            {
                // A match can yield several keywords, since FindGzj returns every name contained
                // in the matched text: "关节疼痛" yields both "关节疼痛" and "疼痛". Duplicates are kept.
                x.AddRange(FindGzj(mc1[i].Value));
            }
            var gjzbds = CreateGjzZZBDS(x);
            var _pc_reg = CreatePCGJZZZBDS(x, pcGjz, gjzbds);
            // This must come before JSScfd, which reads the pattern it sets. The double-negation
            // spans must exist before the two exclusion steps filter against them.
            CreateSCFDZZBDS(scfd, gjzbds, text);
            var _sf = JSScfd(text);
            var _pc = JSPcgjz(x, _pc_reg, text, _sf);
            var _zypc = JSZyPcgjz(text, _sf);
            r = JSGjz(text, _pc, _zypc, mc1);
            // Exclusion results are appended after the keyword results only when requested;
            // AnalyseBh and AnalyseBhAndSl never request them.
            if (showPc)
            {
                r.AddRange(_pc);
                r.AddRange(_zypc);
            }

            return r;
        }

        /// <summary>
        /// 计算关键字
        /// </summary>
        /// <param name="text"></param>
        /// <param name="_pc"></param>
        /// <param name="_zypc"></param>
        /// <param name="_mc1"></param>
        /// <returns></returns>
        private List<TextAnalyseResult> JSGjz(string text, List<TextAnalyseResult> _pc, List<TextAnalyseResult> _zypc,
            MatchCollection _mc1)
        {
            // Turns each keyword match into a result unless its span lies inside a general
            // exclusion span. It is also dropped if it lies inside a per-keyword exclusion span
            // whose text contains one of the exclusion words owned by the first keyword found in
            // the match. Containment is tested with Pdfw, so equal spans count.
            var r = new List<TextAnalyseResult>();
            var rx = new List<TextAnalyseResult>();

            for (int i = 0; i < _mc1.Count; i++)
            {
                var _r = new TextAnalyseResult { Type = GjzType.关键字 };
                var _l = new Location
                {
                    Begin = _mc1[i].Index,
                    End = _mc1[i].Index + _mc1[i].Value.Length
                };
                bool isTj = true;
                foreach (var pc in _pc)
                {
                    if (Pdfw(pc.Location, _l))
                    {
                        isTj = false;
                        break;
                    }
                }


                foreach (var pc in _zypc)
                {
                    _r.GjzList = FindGzj(_mc1[i].Value);
                    if (_r.GjzList != null && _r.GjzList.Count > 0)
                    {
                        if (_r.GjzList[0].Zypcgjz != null)
                        {
                            for (int j = 0; j < _r.GjzList[0].Zypcgjz.Count; j++)
                            {
                                // The predicate ignores its argument: Find returns the list's
                                // first item whenever the list is not empty and pc.Result contains
                                // the j-th exclusion word.
                                var _b = zyPcGjzList.Find(_d => pc.Result.Contains(_r.GjzList[0].Zypcgjz[j].Name));
                                if (_b != null)
                                {
                                    if (Pdfw(pc.Location, _l))
                                    {
                                        isTj = false;
                                        // This break leaves only the inner loop; the outer loop
                                        // carries on but can only set isTj to false again.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                if (isTj)
                {
                    _r.Location = _l;
                    _r.Result = _mc1[i].Value;
                    _r.GjzList = FindGzj(_mc1[i].Value);
                    rx.Add(_r);
                }
            }

            r.AddRange(rx);
            return r;
        }

        /// <summary>
        /// 计算排除关键字
        /// </summary>
        /// <param name="_gjzList"></param>
        /// <param name="_pc_reg"></param>
        /// <param name="text"></param>
        /// <param name="_sf"></param>
        /// <returns></returns>
        private List<TextAnalyseResult> JSPcgjz(List<Dzblgjz> _gjzList, string _pc_reg, string text,
            List<TextAnalyseResult> _sf)
        {
            // Matches the exclusion pattern from right to left, so results come out ordered from
            // the end of the text toward the start. A match is kept only if it contains one of
            // this text's found keywords and does not lie inside a double-negation span. For
            // "咳嗽没有好转", the exclusion match has the same span as the double-negation match for
            // "没*好转", so it is dropped and "咳嗽" survives.
            var r = new List<TextAnalyseResult>();

            if (!string.IsNullOrEmpty(_pc_reg))
            {

                var p = new Regex(_pc_reg,
                    RegexOptions.RightToLeft);
                var mc = p.Matches(text);

                for (int i = 0; i < mc.Count; i++)
                {
                    if (FindGzj(_gjzList, mc[i].Value).Count != 0)
                    {
                        var _r = new TextAnalyseResult { Type = GjzType.排除 };
                        var _l = new Location { Begin = mc[i].Index, End = mc[i].Index + mc[i].Length };
                        _r.Location = _l;
                        // GjzList is searched against all keywords, not only _gjzList, and Pcgjz
                        // is the first listed exclusion word that occurs in the match.
                        _r.GjzList = FindGzj(mc[i].Value);
                        _r.Pcgjz = FindPCGzj(mc[i].Value);
                        _r.Result = mc[i].Value;
                        bool isTj = true;

                        foreach (var _s in _sf)
                        {
                            if (Pdfw(_s.Location, _l))
                            {
                                isTj = false;
                                break;
                            }
                        }
                        if (isTj)
                        {
                            r.Add(_r);
                        }
                    }
                }


            }

            return r;
        }

        /// <summary>
        /// 计算助手排除关键字
        /// </summary>
        /// <param name="text"></param>
        /// <param name="_sf"></param>
        /// <returns></returns>
        private List<TextAnalyseResult> JSZyPcgjz(string text, List<TextAnalyseResult> _sf)
        {
            Regex p;
            // Applies the same filtering as JSPcgjz to the per-keyword exclusion pattern. The
            // keyword check here is a plain ordinal substring test against every configured name,
            // so a '%' in a name is not read as a gap.
            var r = new List<TextAnalyseResult>();
            if (!string.IsNullOrEmpty(zypcgjzZZBDS))
            {
                p = new Regex(zypcgjzZZBDS,
                    RegexOptions.RightToLeft);

                var _mc_q = p.Matches(text);

                for (int i = 0; i < _mc_q.Count; i++)
                {
                    if (gjz.Any(t => _mc_q[i].Value.IndexOf(t.Name, StringComparison.Ordinal) >= 0))
                    {
                        var _r = new TextAnalyseResult { Type = GjzType.排除 };
                        var _l = new Location
                        {
                            Begin = _mc_q[i].Index,
                            End = _mc_q[i].Index + _mc_q[i].Length
                        };
                        _r.Location = _l;
                        _r.GjzList = FindGzj(_mc_q[i].Value);
                        _r.Pcgjz = FindPCGzj(_mc_q[i].Value);
                        _r.Result = _mc_q[i].Value;

                        bool isTj = true;
                        foreach (var _s in _sf)
                        {
                            if (Pdfw(_s.Location, _l))
                            {
                                isTj = false;
                                break;
                            }
                        }
                        if (isTj)
                        {
                            r.Add(_r);
                        }
                    }


                }
            }
            return r;
        }

        /// <summary>
        /// 计算双重否认
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private List<TextAnalyseResult> JSScfd(string text)
        {
            // Returns spans only, leaving Type, GjzList and Result unset, because callers use
            // these results only to veto exclusion matches. Matching runs left to right, unlike
            // the two exclusion steps.
            var r = new List<TextAnalyseResult>();
            if (!string.IsNullOrEmpty(_scfd_reg))
            {
                Regex p = new Regex(_scfd_reg);
                MatchCollection mc = p.Matches(text);

                for (int i = 0; i < mc.Count; i++)
                {
                    TextAnalyseResult _r = new TextAnalyseResult();
                    Location _l = new Location { Begin = mc[i].Index, End = mc[i].Index + mc[i].Value.Length };
                    _r.Location = _l;
                    r.Add(_r);
                }
            }
            return r;
        }

        private List<Dzblgjz> FindGzj(List<Dzblgjz> _gjzList, string regText)
        {
            // Compiles each name as a regex with '%' turned into the gap, and keeps every entry
            // that occurs anywhere in regText, in list order. Every entry found anywhere counts,
            // so a shorter keyword inside a longer match is returned too: "关节疼痛" yields "关节疼痛" and
            // "疼痛".
            List<Dzblgjz> r = new List<Dzblgjz>();
            for (int i = 0; i < _gjzList.Count; i++)
            {
                Regex p =
                    new Regex(
                        _gjzList[i].Name.Replace("%", ZZBDS_WZ_KH));
                if (p.Matches(regText).Count > 0)
                {
                    r.Add(_gjzList[i]);
                }
            }
            return r;
        }

        private List<Dzblgjz> FindGzj(string regText)
        {
            // Searches the full configured keyword list.
            return FindGzj(gjz, regText);
        }

        private DzblPCGjz FindPCGzj(string regText)
        {
            // Returns the first general exclusion word whose name is a substring of regText, in
            // list order; with the built-in list, "没有好转" gives "没" rather than "好转". The
            // per-keyword list is searched only when pcGjz is null, because zyPcGjzList itself is
            // never null.
            if (pcGjz != null)
            {
                return pcGjz.Find(_d => regText.Contains(_d.Name));
            }
            else if (zyPcGjzList != null)
            {
                return zyPcGjzList.Find(_d => regText.Contains(_d.Name));
            }
            return null;
        }

        /// <summary>
        /// 文本解析返回关键字编号
        /// </summary>
        /// <returns></returns>
        public List<int> AnalyseBh(string text)
        {
            // Returns each surviving keyword ID once, in ascending order, or null when there is no
            // keyword list. IDs come from every keyword contained in each kept match, so a match
            // of "关节疼痛" also reports the ID of "疼痛".
            if (gjz == null)
            {
                return null;
            }
            var r = FindGjzListFromResult(text).GroupBy(a => new { a.ID }, a => new { a })
                .Select(g => g.Key.ID).OrderBy(n => n);
            return new List<int>(r);
        }

        private List<Dzblgjz> FindGjzListFromResult(string text)
        {
            // Runs the analysis without exclusion results and flattens the keyword lists of
            // keyword-type results, keeping repeats so callers can count them.
            List<TextAnalyseResult> result = Wbfx(text, false);
            List<Dzblgjz> r = new List<Dzblgjz>();
            for (int i = 0; i < result.Count; i++)
            {
                if (result[i].Type == GjzType.关键字)
                {
                    r.AddRange(result[i].GjzList);
                }
            }
            return r;
        }

        public List<Fxjg> AnalyseBhAndSl(string text)
        {
            // Like AnalyseBh, but counts occurrences per ID. With the built-in keywords, "关节疼痛，疼痛"
            // gives 关节疼痛 once and 疼痛 twice: once from inside the longer phrase and once on its
            // own.
            if (gjz == null)
            {
                return null;
            }
            var r = FindGjzListFromResult(text).GroupBy(a => new { a.ID }, a => new { a })
                .Select(g => new Fxjg { Gjzid = g.Key.ID, Count = g.Count() }).OrderBy(n => n.Gjzid);
            return new List<Fxjg>(r);
        }

        private static string Clgjzfh(string gjz)
        {
            // Escapes regex metacharacters in a keyword or exclusion word and then turns '%' into
            // the gap, which makes '%' a wildcard: "咳%痰" matches "咳少量痰". The '%' replacement runs
            // last so the gap pattern's own symbols are not escaped. A null argument throws.
            return gjz.Replace("(", @"\(").Replace(")", @"\)").Replace("[", @"\[").Replace("]", @"\]")
                .Replace("|", @"\|").Replace("*", @"\*").Replace("{", @"\{").Replace("}", @"\}").Replace(".", @"\.")
                .Replace("\\", @"\").Replace("-", @"\-").Replace("?", @"\?").Replace("？", @"\？")
                .Replace("%", ZZBDS_WZ_KH);
        }

        public List<TextAnalyseResult> Analyse(string text, bool isShowPc)
        {
            // Returns keyword results, plus exclusion results when isShowPc is true; returns null
            // when there is no keyword list.
            if (gjz == null)
            {
                return null;
            }
            return Wbfx(text, isShowPc);
        }

        private bool Pdfw(Location location, Location _l)
        {
            // True when _l lies wholly within location. Both comparisons are inclusive on
            // half-open spans, so identical spans count as contained.
            return _l.Begin >= location.Begin && _l.End <= location.End;
        }
    }

    /// <summary>
    /// One match: a kept keyword (Type 关键字), an exclusion (Type 排除), or a bare double-negation
    /// span.
    /// </summary>
    public class TextAnalyseResult
    {
        /// <summary>
        /// Span of the match in the analysed text: Begin is the start index and End is the index
        /// just past the match.
        /// </summary>
        public Location Location;

        public GjzType Type { get; set; }

        public Color Color { get; set; }

        public int ID { get; set; }

        /// <summary>
        /// Every configured keyword whose pattern occurs in Result, not only the first one that
        /// matched.
        /// </summary>
        public List<Dzblgjz> GjzList { get; set; }

        /// <summary>
        /// Set on exclusion results to the first general exclusion word found in the match.
        /// </summary>
        public DzblPCGjz Pcgjz { get; set; }

        public string Result { get; set; }
    }

    /// <summary>
    /// A keyword ID with the number of times it occurred, as returned by AnalyseBhAndSl.
    /// </summary>
    public class Fxjg
    {
        public Fxjg()
        {
        }

        public Fxjg(int id, int count)
        {
            Gjzid = id;
            Count = count;
        }

        public int Gjzid { get; set; }
        public int Count { get; set; }
    }

    /// <summary>
    /// Half-open character span where End is Begin plus the match length.
    /// </summary>
    public class Location
    {
        public int Begin { get; set; }
        public int End { get; set; }
    }

    public class Gjz
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public Color Color { get; set; }
    }

    /// <summary>
    /// A keyword; Zypcgjz holds the exclusion words that apply only to this keyword.
    /// </summary>
    public class Dzblgjz : Gjz
    {
        public Dzblgjz()
        { }
        public Dzblgjz(int id, string name, Color color)
        {
            ID = id;
            Name = name;
            Color = color;
        }
        public List<DzblPCGjz> Zypcgjz { get; set; }
    }

    /// <summary>
    /// An exclusion word. Wz says where it may stand relative to a keyword: 前 before, 后 after, 全部
    /// on either side.
    /// </summary>
    public class DzblPCGjz : Gjz
    {
        public DzblPCGjz()
        {
        }

        public DzblPCGjz(int id, string name, GjzWz wz, Color color, string pcgjzwzsm)
        {
            ID = id;
            Name = name;
            Wz = wz;
            Color = color;
            Pcgjzwzsm = pcgjzwzsm;
        }
        public GjzWz Wz { get; set; }
        public string Pcgjzwzsm { get; set; }
    }
}
