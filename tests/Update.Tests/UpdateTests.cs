/*
 * Tests the updater's folder scan, file digest and download path against the program folder, which
 * every test shares. Dispose clears the local version list and the upd_sub folder after each test.
 * Update tests seed the local list through WriteLocalList and hand PubFunc.UpdateProgram a
 * FakeService that records what it is sent and serves files in two-byte parts. They then check the
 * files on disk and the list read back through PubFunc.GetVersion. The scan test copies this
 * assembly to a folder of its own and starts it, so CheckVersionProgram.Main calls checkVersion
 * from there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Update;
using Update.PlatformUpdateService;
using Xunit;

namespace Update.Tests
{
    /// <summary>
    /// One class, so that the tests, which share the program folder, run one after another.
    /// </summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// The program folder the code under test reads and writes; update tests put their files
        /// and the upd_sub tree here.
        /// </summary>
        static readonly string Base = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
        // PubFunc joins the application base and the name as the program does; a test domain's
        // base has no closing separator, so the list lies beside the folder, not in it.
        static readonly string UpdateInfo = Base + "UpdateInfo.XML";

        /// <summary>
        /// xUnit disposes the class after every test, so each test starts with no local list and no
        /// upd_sub folder. File.Delete does nothing when the list is already gone, and the folder
        /// is removed with everything in it.
        /// </summary>
        public void Dispose()
        {
            File.Delete(UpdateInfo);
            if (Directory.Exists(Path.Combine(Base, "upd_sub")))
                Directory.Delete(Path.Combine(Base, "upd_sub"), true);
        }

        /// <summary>
        /// Digest in the form these tests compare with the code's: the MD5 of the bytes written as
        /// Base64, so 16 bytes become 24 characters.
        /// </summary>
        static string Md5(byte[] data)
        {
            return Convert.ToBase64String(MD5.Create().ComputeHash(data));
        }

        /// <summary>
        /// Serializes the entries with the program's own serializer into the file
        /// PubFunc.GetVersion reads back, replacing any earlier list.
        /// </summary>
        static void WriteLocalList(params ProgramVersion[] list)
        {
            using (Stream s = File.Create(UpdateInfo))
                PubFunc.ser.Serialize(s, list.ToList());
        }

        static ProgramVersion PV(string name, string version, string md5)
        {
            return new ProgramVersion { FileName = name, FileVersion = version, MD5 = md5 };
        }

        /// <summary>
        /// An update service that serves the files it is given, each in parts of two bytes.
        /// </summary>
        class FakeService : IUpdateService
        {
            /// <summary>
            /// CheckVersion returns this as it is; UpdateProgram passes any text other than "0"
            /// back unchanged and stops before any download.
            /// </summary>
            public string Refusal = "0";
            /// <summary>
            /// Entries CheckVersion hands back as newer; only the file entries among them are
            /// fetched, and the MainVersion entry only updates the list.
            /// </summary>
            public List<ProgramVersion> Newer = new List<ProgramVersion>();
            /// <summary>
            /// Content per file name as the service sees it, a relative path with forward slashes.
            /// </summary>
            public Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            /// <summary>
            /// A digest to advertise instead of the real one, so a test can serve bytes that fail
            /// the check.
            /// </summary>
            public Dictionary<string, string> Md5s = new Dictionary<string, string>();
            /// <summary>
            /// What CheckVersion was last sent, kept so tests can check the licence and program
            /// version UpdateProgram passes.
            /// </summary>
            public string SentVersion, SentLic;
            public List<string> SentNames;
            public List<string> Fetched = new List<string>();

            public string CheckVersion(out List<ProgramVersion> _newPVList, out string updateInfo, string lic, string programName, string Version, List<ProgramVersion> pvList)
            {
                SentLic = lic; SentVersion = Version; SentNames = pvList.Select(p => p.FileName).ToList();
                _newPVList = Newer; updateInfo = "";
                return Refusal;
            }
            public string ApplyDownloadFile(out FileDownloadInfo model, string programName, string fileName, string lic)
            {
                Fetched.Add(fileName);
                byte[] data = Files[fileName];
                // PartCount rounds up: the nine bytes of "new a.dll" give (9 + 1) / 2 = 5 parts,
                // and the last part holds one byte.
                model = new FileDownloadInfo { PartCount = (data.Length + 1) / 2, MD5 = Md5s.ContainsKey(fileName) ? Md5s[fileName] : Md5(data) };
                return "0";
            }
            public string FDDownload(out byte[] buffer, string programName, string fileName, long part, string lic)
            {
                // Part k holds bytes 2k and 2k + 1; Take clips the last part, so part 4 of nine
                // bytes is byte 8 alone.
                buffer = Files[fileName].Skip((int)part * 2).Take(2).ToArray();
                return "0";
            }
            public string DownLoadFile(out string file, string lic, string programName, string fileName) { throw new NotSupportedException(); }
            public DFileInfo DownLoadFileStream(DownloadRequest request) { throw new NotSupportedException(); }
            public string GetProgram(out List<string> resList, string lic) { throw new NotSupportedException(); }
            public string UpLoadFile(string shareFile, string programName, string fileName, string lic) { throw new NotSupportedException(); }
        }

        /// <summary>
        /// checkVersion scans the folder of the running program (Application.StartupPath), so it
        /// runs in a copy of this assembly started as a program in a folder of its own.
        /// </summary>
        [Fact]
        public void CheckVersionRecordsEveryFileByBareNameAndTime()
        {
            string dir = Path.Combine(Path.GetTempPath(), "upd_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "sub"));
            try
            {
                // The copy needs Update.exe beside it to load the updater code it runs.
                foreach (string f in new[] { "Update.Tests.exe", "Update.exe" })
                    File.Copy(Path.Combine(Base, f), Path.Combine(dir, f));
                string inSub = Path.Combine(dir, "sub", "only_in_sub.txt");
                File.WriteAllText(inSub, "x");
                // Gives the file a known write time so the recorded time attribute can be checked.
                File.SetLastWriteTime(inSub, new DateTime(2020, 3, 4, 14, 5, 9));
                string exe = Path.Combine(dir, "Update.Tests.exe");
                bool mono = Type.GetType("Mono.Runtime") != null;
                // Under Mono the copy is started through the mono runtime with its path as the
                // first argument; elsewhere it starts directly. "Demo" reaches Main as args[0],
                // and WaitForExit makes sure the XML is written before it is read.
                using (Process p = Process.Start(new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + "Demo") { UseShellExecute = false }))
                    p.WaitForExit();

                XElement root = XElement.Load(Path.Combine(dir, "UpdateProgram.xml"));
                Assert.Equal("ProGram", root.Name.LocalName);
                Assert.Equal("Demo", (string)root.Attribute("name"));
                // The file in sub is listed by its bare name, with no folder prefix. Ordinal
                // sorting makes the check independent of scan order: "Update.Tests.exe" comes
                // before "Update.exe" because 'T' sorts before 'e', and lower-case
                // "only_in_sub.txt" comes last.
                Assert.Equal(new[] { "Update.Tests.exe", "Update.exe", "only_in_sub.txt" },
                    root.Elements("file").Select(f => (string)f.Attribute("name")).OrderBy(n => n, StringComparer.Ordinal).ToArray());
                XElement rec = root.Elements("file").Single(f => (string)f.Attribute("name") == "only_in_sub.txt");
                // The write time is recorded as 14 digits: four for the year, then two each for
                // month, day, hour on the 24-hour clock, minute and second.
                Assert.Equal("20200304140509", (string)rec.Attribute("time"));
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void Md5HashIsBase64AndAMissingFileGivesTheMessage()
        {
            string f = Path.Combine(Base, "md5_test.txt");
            File.WriteAllText(f, "abc");
            try
            {
                // The expected Base64 MD5 digest of the three ASCII bytes "abc".
                Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", Pub.GetMD5HashFromFile(f));
            }
            finally { File.Delete(f); }
            // With the file deleted, the method returns a message naming the file instead of
            // throwing.
            string res = Pub.GetMD5HashFromFile(f);
            Assert.Contains("md5_test.txt", res);
        }

        [Fact]
        public void Md5HashReadsAFileThatIsOpenForReading()
        {
            string f = Path.Combine(Base, "md5_open.txt");
            File.WriteAllText(f, "abc");
            try
            {
                // The open stream shares only reading, so the digest can be read only if
                // GetMD5HashFromFile asks for read access alone.
                using (new FileStream(f, FileMode.Open, FileAccess.Read, FileShare.Read))
                    Assert.Equal("kAFQmDzST7DWlj99KOF/cg==", Pub.GetMD5HashFromFile(f));
            }
            finally { File.Delete(f); }
        }

        [Fact]
        public void UpdateFetchesTheNewerFilesAndRecordsThem()
        {
            // The MainVersion entry carries the program version and no digest; the service does
            // not offer kept.dll, so it must survive the update unchanged.
            WriteLocalList(PV("MainVersion", "1.0", null), PV("kept.dll", "1.0.0.0", "K"), PV("upd_sub/a.dll", "1.0.0.0", "OLD"));
            Directory.CreateDirectory(Path.Combine(Base, "upd_sub"));
            File.WriteAllText(Path.Combine(Base, "upd_sub", "a.dll"), "old");
            byte[] a = Encoding.ASCII.GetBytes("new a.dll");
            byte[] b = Encoding.ASCII.GetBytes("b");
            FakeService svc = new FakeService();
            svc.Files["upd_sub/a.dll"] = a;
            // The deep folder does not exist yet, so the update has to create it.
            svc.Files["upd_sub/deep/b.dll"] = b;
            svc.Newer.Add(PV("MainVersion", "1.1", null));
            svc.Newer.Add(PV("upd_sub/a.dll", "2.0.0.0", Md5(a)));
            svc.Newer.Add(PV("upd_sub/deep/b.dll", "2.0.0.0", Md5(b)));

            Assert.Equal("0", PubFunc.UpdateProgram(svc, "Demo"));

            Assert.Equal(PubFunc.UPDATELIC, svc.SentLic);
            // The program version sent comes from the MainVersion entry, and the names are the
            // whole local list in stored order.
            Assert.Equal("1.0", svc.SentVersion);
            Assert.Equal(new[] { "MainVersion", "kept.dll", "upd_sub/a.dll" }, svc.SentNames);
            // MainVersion is never downloaded; the two files are fetched in the order the service
            // listed them.
            Assert.Equal(new[] { "upd_sub/a.dll", "upd_sub/deep/b.dll" }, svc.Fetched);
            Assert.Equal(a, File.ReadAllBytes(Path.Combine(Base, "upd_sub", "a.dll")));
            Assert.Equal(b, File.ReadAllBytes(Path.Combine(Base, "upd_sub", "deep", "b.dll")));
            // A download is first written beside its target under the name with "_temp" appended,
            // and that file must not be left behind.
            Assert.False(File.Exists(Path.Combine(Base, "upd_sub", "a.dll_temp")));
            List<ProgramVersion> local = PubFunc.GetVersion();
            Assert.Equal("1.1", local.Single(p => p.FileName == "MainVersion").FileVersion);
            Assert.Equal("K", local.Single(p => p.FileName == "kept.dll").MD5);
            Assert.Equal(Md5(a), local.Single(p => p.FileName == "upd_sub/a.dll").MD5);
            // Four entries: MainVersion raised to 1.1, kept.dll as it was, a.dll with its new
            // digest, and b.dll added.
            Assert.Equal(4, local.Count);
        }

        [Fact]
        public void AFailedCheckOrAFileThatFailsItsMd5ChangesNothing()
        {
            WriteLocalList(PV("upd_sub/a.dll", "1.0.0.0", "OLD"));
            Directory.CreateDirectory(Path.Combine(Base, "upd_sub"));
            File.WriteAllText(Path.Combine(Base, "upd_sub", "a.dll"), "old");
            FakeService svc = new FakeService();
            svc.Files["upd_sub/a.dll"] = Encoding.ASCII.GetBytes("new");
            svc.Newer.Add(PV("upd_sub/a.dll", "2.0.0.0", "X"));

            svc.Refusal = "许可无效";
            // The refusal text comes back unchanged and nothing is fetched.
            Assert.Equal("许可无效", PubFunc.UpdateProgram(svc, "Demo"));
            Assert.Empty(svc.Fetched);

            svc.Refusal = "0";
            // The download info now advertises a digest that the served bytes do not match.
            svc.Md5s["upd_sub/a.dll"] = "not the md5";
            Assert.NotEqual("0", PubFunc.UpdateProgram(svc, "Demo"));
            Assert.Equal("old", File.ReadAllText(Path.Combine(Base, "upd_sub", "a.dll")));
            Assert.False(File.Exists(Path.Combine(Base, "upd_sub", "a.dll_temp")));
            // The failed download leaves the old file in place, no temporary file, and the list
            // entry with its old digest.
            Assert.Equal("OLD", PubFunc.GetVersion().Single().MD5);
        }
    }

    static class CheckVersionProgram
    {
        /// <summary>The entry point of the copy that CheckVersionRecordsEveryFileByBareNameAndTime starts.</summary>
        public static void Main(string[] args)
        {
            // args[0] is the name the test passes, which checkVersion writes as the root's name
            // attribute.
            PubFunc.checkVersion(args[0]);
        }
    }
}
