// Part of the IM server stand-in (see Program.cs): the update service (008's
// PlatformUpdateService.IUpdateService). It serves the programs in the folders under "Update"
// beside the server (Update/<program>/<files>). Its key is the update licence, checked as a
// licence of 014's kind, which only its issuer can make: the client's placeholder is refused.
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Xml.Serialization;
using WelvaraVersionControl = DraraTec.WelvaraVersionControl;
using Update.PlatformUpdateService;

namespace IMServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public class UpdateService : IUpdateService
    {
        private const int PartSize = 64 * 1024;

        private static string Programs
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Update"); }
        }

        /// <summary>
        /// The key must be the licence issued (WelvaraVersionControl.GetLic, with the issuer's key,
        /// which this stand-in does not hold) for this machine and the licensee of the database's
        /// SystemSetting, and not be past the date it carries.
        /// </summary>
        private static string CheckKey(string key)
        {
            DateTime until = WelvaraVersionControl.LicToYxq(key);
            if (until < DateTime.Today) return "升级许可无效";
            DataTable setting = Server.Db.GetDataTable("SELECT UserName FROM SystemSetting");
            string licensee = setting.Rows.Count > 0 ? setting.Rows[0][0].ToString() : "";
            return key == WelvaraVersionControl.GetLic(WelvaraVersionControl.CreateMCode(), licensee, until, "") ? "0" : "升级许可无效";
        }

        private static string FileOf(string programName, string fileName)
        {
            return Path.Combine(Programs, programName, fileName.Replace('\\', Path.DirectorySeparatorChar));
        }

        public string GetProgram(out List<string> resList, string lic)
        {
            string result = CheckKey(lic);
            resList = result != "0" ? null : Directory.Exists(Programs) ? Directory.GetDirectories(Programs).Select(Path.GetFileName).OrderBy(n => n).ToList() : new List<string>();
            return result;
        }

        /// <summary>
        /// The program's files whose version or MD5 differ from the client's list, or that it lacks,
        /// and its MainVersion entry (from the UpdateInfo.XML in its folder) when the version sent differs.
        /// </summary>
        public string CheckVersion(out List<ProgramVersion> _newPVList, out string updateInfo, string lic, string programName, string Version, List<ProgramVersion> pvList)
        {
            _newPVList = null;
            updateInfo = null;
            string result = CheckKey(lic);
            string folder = Path.Combine(Programs, programName ?? "");
            if (result != "0") return result;
            if (!Directory.Exists(folder)) return "没有程序" + programName;
            _newPVList = Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(file =>
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    return new ProgramVersion { FileName = file.Substring(folder.Length + 1).Replace(Path.DirectorySeparatorChar, '\\'), FileVersion = FileVersionInfo.GetVersionInfo(file).FileVersion,
                        FileModTime = File.GetLastWriteTime(file).ToString("yyyyMMddHHmmss"), MD5 = Convert.ToBase64String(MD5.Create().ComputeHash(stream)) };
                }
            }).Where(pv => !pvList.Exists(local => local.FileName == pv.FileName && local.FileVersion == pv.FileVersion && local.MD5 == pv.MD5)).ToList();
            updateInfo = string.Join("\n", _newPVList.Select(pv => pv.FileName));
            string info = Path.Combine(folder, "UpdateInfo.XML");
            ProgramVersion main = File.Exists(info) ? ((List<ProgramVersion>)new XmlSerializer(typeof(List<ProgramVersion>)).Deserialize(new StringReader(File.ReadAllText(info)))).Find(pv => pv.FileName == "MainVersion") : null;
            if (main != null && main.FileVersion != Version) _newPVList.Add(main);
            return "0";
        }

        public string ApplyDownloadFile(out FileDownloadInfo model, string programName, string fileName, string lic)
        {
            model = null;
            string result = CheckKey(lic);
            string file = FileOf(programName, fileName);
            if (result != "0") return result;
            if (!File.Exists(file)) return "文件" + fileName + "不存在";
            using (FileStream stream = File.OpenRead(file))
            {
                model = new FileDownloadInfo { MD5 = Convert.ToBase64String(MD5.Create().ComputeHash(stream)), PartCount = (stream.Length + PartSize - 1) / PartSize };
            }
            return "0";
        }

        public string FDDownload(out byte[] buffer, string programName, string fileName, long part, string lic)
        {
            buffer = null;
            string result = CheckKey(lic);
            string file = FileOf(programName, fileName);
            if (result != "0") return result;
            if (!File.Exists(file)) return "文件" + fileName + "不存在";
            byte[] all = File.ReadAllBytes(file);
            buffer = all.Skip((int)(part * PartSize)).Take(PartSize).ToArray();
            return "0";
        }

        public string DownLoadFile(out string file, string lic, string programName, string fileName) { throw new NotSupportedException(); }
        public DFileInfo DownLoadFileStream(DownloadRequest request) { throw new NotSupportedException(); }
        public string UpLoadFile(string shareFile, string programName, string fileName, string lic) { throw new NotSupportedException(); }
    }
}
