/*
 * Checks, from the built output and the project files, that the files the screens load at run time
 * exist where each program will look for them. The solution folder is found by walking up to
 * IM.sln. Each top-level folder's .csproj is parsed into its assembly, whether it is a WPF
 * program, its sibling project references and its removed sources. From that, every program that
 * reaches a given folder is known, so each resource can be checked in the output of every program
 * using it. Report definitions are also checked against the rows and parameters the code supplies,
 * and UpdateInfo.XML is read both as raw XML and through XmlSerializer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using System.Xml.Serialization;
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using IMSsjcContract.DTO;
using InfectionMonitorDTO;
using Update.PlatformUpdateService;
using Xunit;

namespace Resources.Tests
{
    /// <summary>
    /// The files the screens load at run time, read as data from the build folders (WPF does not
    /// run under Mono): the report definitions, the images behind the pack URIs, UpdateInfo.XML.
    /// </summary>
    public class ResourceTests
    {
        /// <summary>
        /// XName's "{namespace}local" form, so Ns + "DataSet" names the RDL element in this schema.
        /// </summary>
        const string Ns = "{http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition}";
        /// <summary>
        /// The last folder of the test's base directory, such as Debug or Release. The trailing
        /// separator is trimmed first, otherwise Name would be empty.
        /// </summary>
        static readonly string Config = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')).Name;
        /// <summary>
        /// Static initializers run in text order, so Config and Root are set before Projects,
        /// declared further down, reads Root.
        /// </summary>
        static readonly string Root = FindRoot();

        static string FindRoot()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "IM.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>
        /// Output is expected directly under bin/&lt;Config&gt; of each project folder, the same
        /// configuration the tests were built with.
        /// </summary>
        static string Bin(string folder) { return Path.Combine(Root, folder, "bin", Config); }

        class Rep
        {
            public string Folder, Name;
            public string[] Parameters;
            public Dictionary<string, Type> DataSets = new Dictionary<string, Type>();
        }

        /// <summary>
        /// Parameters come as one comma list, where an empty string gives none. Data sets come as
        /// alternating name and type pairs, so an odd count throws, and a repeated name makes Add
        /// throw.
        /// </summary>
        static Rep R(string folder, string name, string parameters, params object[] dataSets)
        {
            Rep r = new Rep { Folder = folder, Name = name, Parameters = parameters.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries) };
            for (int i = 0; i < dataSets.Length; i += 2) r.DataSets.Add((string)dataSets[i], (Type)dataSets[i + 1]);
            return r;
        }

        const string Stat = "IMStatisticalClient", Lib = "InfectionMonitor.UCControlLibrary", Export = "Title,Tj,TJLevel";

        /// <summary>
        /// What the code hands each report it loads from Report\ (data source name and the type of
        /// its rows, parameters), read from the call sites. RepInfectionMorbidity is 012's, which
        /// 009's ICU summary loads too with the same sources.
        /// </summary>
        static readonly Rep[] Reports =
        {
            R(Stat, "RepHygieneMonitor", "", "DataSet1", typeof(StatisticalCharts)),
            R(Stat, "RepHygieneMonitor_Export", Export, "DataSet1", typeof(HospitalHygieneMonitorStatistical)),
            R(Stat, "RepInfectionRate", "", "DataSet1", typeof(StatisticalCharts)),
            R(Stat, "RepInfectionRate_Export", Export, "DataSet1", typeof(HospitalInfectionRateStatistical)),
            R(Stat, "RepInstrumentUsage", "", "DataSet1", typeof(StatisticalCharts)),
            R(Stat, "RepInstrumentUsage_Export", Export, "DataSet1", typeof(HospitalInstrumentUsageStatistical)),
            R(Stat, "RepInfectionTotal", "", "DataSet1", typeof(StatisticalCharts), "DataSet2", typeof(StatisticalCharts)),
            R(Stat, "RepInfectionTotal_Export", Export, "DataSet1", typeof(HospitalInfectionTotalStatistical)),
            R(Stat, "RepOutHospital", "", "DataSet1", typeof(StatisticalCharts)),
            R(Stat, "RepOutHospital_Export", Export, "DataSet1", typeof(HospitalOutStatistical)),
            R(Stat, "RepInfectionMorbidity_Export", "Title,Tj", "DataSet1", typeof(InfectionMorbidity)),
            R(Stat, "RepYlfwTotal", "", "DataSet1", typeof(StatisticalCharts), "DataSet2", typeof(StatisticalCharts)),
            R(Stat, "RepYlfwTotal_Export", Export, "DataSet1", typeof(DFwdjCity)),
            R(Stat, "RepZGY", "", "DataSet1", typeof(StatisticalCharts)),
            R(Stat, "RepZGY1", "", "DataSet1", typeof(StatisticalCharts)),
            R(Lib, "RepHygieneMonitor", "hospitalName,year,Operator,PrintTime", "DataSet1", typeof(HygieneMonitor)),
            R(Lib, "RepICULog", "hospitalName,Operator,PrintTime,CAUTINum,CRBSINum,VAPNum,CRRTNum,ICUNAME,MDate", "DataSet1", typeof(ICULogSum)),
            R(Lib, "RepICURating", "date,HospitalName,Operator,PrintTime,ICUNAME", "DataSet1", typeof(ICURating)),
            R(Lib, "RepInfectionMorbidity", "yyName,RepParmsDate,MakeTableName,PrintDate,Beds", "DataSet1", typeof(InfectionMorbidity)),
            R(Lib, "RepZhxbljc", "hospitalName,year,Operator,PrintTime", "DataSet1", typeof(CaseMonitor)),
            R(Lib, "ReportUCICUPatientLogP1", "InDeptName,EditerName,LogID,HospitalName", "DataSet1", typeof(PatientInf),
                "DataSet2", typeof(LogViewVertical), "DataSet3", typeof(LogViewVertical), "DataSet4", typeof(LogViewVertical)),
            R(Lib, "RepICUInfectionMonitor2", "list1,list2,hospitalName,Operator,PrintTime", "DataSet1", typeof(HospitalInfection),
                "DataSet2", typeof(HospitalInfection), "DataSet3", typeof(HospitalInfection)),
            R(Lib, "RepSsxYygrzlzb", "Bt,Operator,PrintTime", "DataSet1", typeof(VSsxYygrzlzb)),
            R(Lib, "RepSsxzb", "Operator,PrintTime,Sj,Dj,Xz,Fw,Fanw", "DataSet1", typeof(VSsxYygrzlzb)),
            R(Lib, "RepJysqd", "Dsz,Dsxq", "DataSet1", typeof(VYJysqdData)),
            R(Lib, "RepJysqdZqtys", ""),
            R(Lib, "RepTjJysqd", "", "DataSet1", typeof(VJysqdTjData)),
        };

        // ---- the tree: project folders, their references, the WPF programs ----

        class Project { public string Folder, Assembly; public bool Program; public List<string> Refs = new List<string>(); public HashSet<string> Out; }

        /// <summary>
        /// One project per top-level folder (the first .csproj found), keyed by folder name.
        /// Assembly falls back to the file name when AssemblyName is absent. Only references
        /// starting with ".." count; "..\\Lib\\Lib.csproj" splits into "..", "Lib", "Lib.csproj"
        /// and yields the folder "Lib".
        /// </summary>
        static readonly Dictionary<string, Project> Projects = Directory.GetDirectories(Root)
            .Select(d => Directory.GetFiles(d, "*.csproj").FirstOrDefault()).Where(f => f != null)
            .Select(f =>
            {
                XElement p = XElement.Load(f);
                return new Project
                {
                    Folder = Path.GetFileName(Path.GetDirectoryName(f)),
                    Assembly = p.Descendants("AssemblyName").Select(e => e.Value).FirstOrDefault() ?? Path.GetFileNameWithoutExtension(f),
                    Program = p.Descendants("OutputType").Any(e => e.Value == "WinExe") && p.Descendants("UseWPF").Any(e => e.Value == "true"),
                    Refs = p.Descendants("ProjectReference").Select(e => e.Attribute("Include").Value.Replace('\\', '/').Split('/')).Where(s => s[0] == "..").Select(s => s[1]).ToList(),
                    // the sources the project leaves out of the build (Compile / Page Remove)
                    Out = new HashSet<string>(p.Descendants().Where(e => e.Name.LocalName == "Compile" || e.Name.LocalName == "Page")
                        .Select(e => (string)e.Attribute("Remove")).Where(r => r != null).SelectMany(r => r.Split(';'))
                        .Select(r => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(f), r.Replace('\\', '/'))))),
                };
            }).ToDictionary(p => p.Folder);

        /// <summary>
        /// Follows references depth first; a folder reaches itself. References to folders without a
        /// parsed project are skipped.
        /// </summary>
        static bool Reaches(string from, string to)
        {
            return from == to || Projects[from].Refs.Any(r => Projects.ContainsKey(r) && Reaches(r, to));
        }

        /// <summary>The WPF programs of the tree that hold the code of this folder.</summary>
        static List<Project> ProgramsOf(string folder)
        {
            return Projects.Values.Where(p => p.Program && Reaches(p.Folder, folder)).ToList();
        }

        /// <summary>Each source the project folders build (not tests, stand-ins or build output), by folder.</summary>
        static IEnumerable<KeyValuePair<string, string>> Sources(params string[] patterns)
        {
            // The same folder can be reached from each pattern, and files under bin or obj are
            // dropped by the regex. Removed files are compared by full path, matching the way Out
            // was built.
            return Projects.Keys.SelectMany(folder => patterns.SelectMany(pat => Directory.GetFiles(Path.Combine(Root, folder), pat, SearchOption.AllDirectories))
                .Where(f => !Regex.IsMatch(f, @"[\\/](bin|obj)[\\/]") && !Projects[folder].Out.Contains(Path.GetFullPath(f)))
                .Select(f => new KeyValuePair<string, string>(folder, File.ReadAllText(f))));
        }

        [Fact]
        public void EveryReportTheCodeLoadsLiesBesideItsProgramsAndTakesWhatTheCodeGives()
        {
            // One or two backslashes cover both verbatim and escaped C# literals. The folder is
            // kept so each name is checked beside the project that names it.
            var named = Sources("*.cs").SelectMany(s => Regex.Matches(s.Value, @"""Report\\{1,2}(\w+)\.rdlc""").Cast<Match>()
                .Select(m => new { Folder = s.Key, Name = m.Groups[1].Value })).Distinct().ToList();
            // The table and the code must name the same reports, so a report added or dropped in
            // code without a table entry fails here.
            Assert.Equal(Reports.Select(r => r.Name).Distinct().OrderBy(n => n), named.Select(n => n.Name).Distinct().OrderBy(n => n));
            foreach (var n in named)
            {
                Assert.True(File.Exists(Path.Combine(Bin(n.Folder), "Report", n.Name + ".rdlc")), n.Folder + " " + n.Name);
                // A report in a folder no program reaches would never be shown, so at least one
                // program is required.
                Assert.NotEmpty(ProgramsOf(n.Folder));
                foreach (Project p in ProgramsOf(n.Folder))
                    Assert.True(File.Exists(Path.Combine(Bin(p.Folder), "Report", n.Name + ".rdlc")), p.Folder + " " + n.Name);
            }
            foreach (Rep r in Reports)
                CheckDefinition(r, XElement.Load(Path.Combine(Bin(r.Folder), "Report", r.Name + ".rdlc")));
            // 009's own chart report stands beside 009 in place of 012's hygiene form of that name.
            Assert.Equal(File.ReadAllText(Path.Combine(Root, Stat, "src", "Report", "RepHygieneMonitor.rdlc")),
                File.ReadAllText(Path.Combine(Bin(Stat), "Report", "RepHygieneMonitor.rdlc")));
        }

        [Fact]
        public void TheSurgicalSiteReportIsEmbeddedInIMSsjcClient()
        {
            // The manifest name is the root namespace plus the folder path joined with dots.
            Assembly asm = Assembly.LoadFile(Path.Combine(Bin("IMSsjcClient"), "IMSsjcClient.dll"));
            using (Stream s = asm.GetManifestResourceStream("IMSsjcClient.Report.RepWkssjc.rdlc"))
            {
                Rep r = R("IMSsjcClient", "RepWkssjc", "tjtj");
                // All five data sets of this report take the same row type.
                for (int i = 1; i <= 5; i++) r.DataSets.Add("DataSet" + i, typeof(DWkssjcTjMx));
                CheckDefinition(r, XElement.Load(s));
            }
        }

        /// <summary>
        /// The data sets and parameters are those the code hands the report (one it lacks, or one
        /// the code never gives, fails on Windows); each field reads a property of the rows, and
        /// each expression names a field of its table's data set or a declared parameter.
        /// </summary>
        static void CheckDefinition(Rep r, XElement report)
        {
            string at = r.Folder + " " + r.Name;
            Assert.Equal(Ns + "Report", report.Name.ToString());
            // Maps data set name to its fields, with each field name mapped to the DataField
            // property it reads.
            var dataSets = report.Descendants(Ns + "DataSet").ToDictionary(d => d.Attribute("Name").Value,
                d => d.Descendants(Ns + "Field").ToDictionary(f => f.Attribute("Name").Value, f => f.Element(Ns + "DataField").Value));
            Assert.Equal(r.DataSets.Keys.OrderBy(k => k), dataSets.Keys.OrderBy(k => k));
            foreach (var d in dataSets)
                foreach (string property in d.Value.Values)
                    Assert.True(r.DataSets[d.Key].GetProperty(property) != null, at + " " + d.Key + "." + property);
            string[] parameters = report.Descendants(Ns + "ReportParameter").Select(p => p.Attribute("Name").Value).ToArray();
            Assert.Equal(r.Parameters.OrderBy(p => p), parameters.OrderBy(p => p));
            foreach (XElement value in report.Descendants(Ns + "Value"))
            {
                foreach (Match m in Regex.Matches(value.Value, @"Parameters!(\w+)\.Value"))
                    Assert.Contains(m.Groups[1].Value, parameters);
                // A Fields! reference is resolved against the nearest enclosing Tablix's data set.
                // Outside any table it fails, since table is null.
                XElement table = value.Ancestors(Ns + "Tablix").FirstOrDefault();
                foreach (Match m in Regex.Matches(value.Value, @"Fields!(\w+)\.Value"))
                    Assert.True(table != null && dataSets[table.Element(Ns + "DataSetName").Value].ContainsKey(m.Groups[1].Value), at + " " + m.Value);
            }
        }

        /// <summary>The name WPF gives a resource in an assembly's .g.resources: the escaped path, lower case.</summary>
        static string Key(string path)
        {
            // XAML is compiled to BAML, so "/Views/Main Win.xaml" becomes the key
            // "views/main%20win.baml".
            if (path.EndsWith(".xaml", StringComparison.OrdinalIgnoreCase)) path = path.Substring(0, path.Length - 5) + ".baml";
            return Uri.EscapeUriString(path.TrimStart('/')).ToLowerInvariant();
        }

        /// <summary>
        /// Caches each assembly's keys by file path, so every file is loaded and read once across
        /// all matches.
        /// </summary>
        static readonly Dictionary<string, HashSet<string>> Keys = new Dictionary<string, HashSet<string>>();

        static HashSet<string> ResourceKeys(string file)
        {
            if (!Keys.ContainsKey(file))
            {
                HashSet<string> keys = new HashSet<string>();
                Assembly asm = Assembly.LoadFile(file);
                // WPF stores compiled resources under "<AssemblyName>.g.resources". An assembly
                // without it yields an empty set, so every lookup in it fails.
                Stream s = asm.GetManifestResourceStream(asm.GetName().Name + ".g.resources");
                if (s != null)
                    using (ResourceReader reader = new ResourceReader(s))
                        foreach (DictionaryEntry e in reader) keys.Add((string)e.Key);
                Keys[file] = keys;
            }
            return Keys[file];
        }

        [Fact]
        public void EveryPackUriResolvesInTheAssembliesBesideItsPrograms()
        {
            int count = 0;
            foreach (var source in Sources("*.cs", "*.xaml"))
            {
                // "/Assembly;component/path", with or without pack://application:,,, before it (a
                // folder, ending in "/", is joined to its names in code)
                foreach (Match m in Regex.Matches(source.Value, @"/([\w.]+);component/([^""'\s)]+)", RegexOptions.IgnoreCase))
                {
                    // Folder paths are joined with names in code, so there is no single resource
                    // to look up.
                    if (m.Value.EndsWith("/")) continue;
                    string dll = m.Groups[1].Value + ".dll";
                    // The resource must be in that assembly's copy in the source's own output, and
                    // each program using the source must ship the assembly beside it.
                    Assert.True(ResourceKeys(Path.Combine(Bin(source.Key), dll)).Contains(Key(m.Groups[2].Value)), source.Key + " " + m.Value);
                    foreach (Project p in ProgramsOf(source.Key))
                        Assert.True(File.Exists(Path.Combine(Bin(p.Folder), dll)), p.Folder + " " + m.Value);
                    count++;
                }
                // "/path.png" in code: resolved in the running program's own assembly
                foreach (Match m in Regex.Matches(source.Value, @"""(/[^"";:]+\.(png|ico|jpg|gif|bmp))"""))
                {
                    Assert.NotEmpty(ProgramsOf(source.Key));
                    foreach (Project p in ProgramsOf(source.Key))
                        Assert.True(ResourceKeys(Path.Combine(Bin(p.Folder), p.Assembly + ".exe")).Contains(Key(m.Groups[1].Value)), p.Folder + " " + m.Value);
                    count++;
                }
            }
            // A floor on the matches, so a regex that silently stops matching fails the test
            // instead of passing with nothing checked.
            Assert.True(count > 40);
        }

        [Fact]
        public void UpdateInfoBesideEachProgramGivesTheMainVersion()
        {
            foreach (Project p in ProgramsOf(Lib))
            {
                string file = Path.Combine(Bin(p.Folder), "UpdateInfo.XML");
                // As the About windows read it, and as the updater does (008's PubFunc.GetVersion).
                Assert.Equal(new[] { "1.0" }, XElement.Load(file).Descendants("ProgramVersion")
                    .Where(v => v.Element("FileName").Value == "MainVersion").Select(v => v.Element("FileVersion").Value));
                // XmlSerializer expects the List<ProgramVersion> root element
                // ArrayOfProgramVersion, so this also checks the root element name the updater
                // reads.
                using (Stream s = File.OpenRead(file))
                    Assert.Contains(((List<ProgramVersion>)new XmlSerializer(typeof(List<ProgramVersion>)).Deserialize(s)), v => v.FileName == "MainVersion");
            }
        }
    }
}
