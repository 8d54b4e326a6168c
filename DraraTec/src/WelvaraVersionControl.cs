/*
 * Reads and checks the versions of program files under the application base directory, and creates
 * and reads license and machine codes. For each file, GetFileVersion or GetVersion gathers the
 * file version, the assembly version and a Base64 MD5 digest. CheckProgramVersion throws on the
 * first mismatch, while CheckVersion returns the files whose version or digest differ from a
 * supplied list. CreateLic builds a code from a hash of its inputs plus a letter-encoded expiry
 * date, and GetYxq decodes that date again. Most failures are rethrown as WelvaraException, so
 * callers deal with one exception type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Diagnostics;
using System.Reflection;
namespace DraraTec
{
    /// <summary>
    /// 程序版本控制
    /// </summary>
    public static class WelvaraVersionControl
    {
        /// <summary>
        /// 检查程序版本
        /// </summary>
        /// <param name="programName">程序名称</param>
        /// <param name="_fileList">文件配置列表</param>
        public static void CheckProgramVersion(string programName, List<ProgramVersion> _fileList)
        {
            // Each listed file is checked against the main program. An entry without a configured
            // FileVersion must share the main program's assembly version; an entry with one must
            // match it exactly. The first mismatch throws, so later entries are not checked.
            try
            {
                //主程序
                ProgramVersion _pvt = GetFileVersion(programName);
                CheckDraraTecVer(programName, _fileList, _pvt);

                for (int i = 0; i < _fileList.Count; i++)
                {
                    //当前程序文件版本信息
                    ProgramVersion _pv = GetFileVersion(_fileList[i].FileName);
                    int Index = _pv.FileVersion == null ? -1 : _pv.FileVersion.IndexOf('(');
                    if (Index > 0)
                    {
                        _pv.FileVersion = _pv.FileVersion.Substring(0, Index).Trim();
                    }

                    if (string.IsNullOrEmpty(_fileList[i].FileVersion))
                    {
                        // ProVersion stays null whenever the assembly could not be loaded, so two
                        // non-assembly files compare as equal here.
                        if (_pv.ProVersion != _pvt.ProVersion)
                        {
                            throw new WelvaraException("文件：" + _pv.FileName + "(V" + _pv.ProVersion + ")产品版本不匹配，请使用:" + _pvt.ProVersion + "版本(产品版本)。");
                        }
                    }
                    else
                    {
                        if (_fileList[i].FileVersion != _pv.FileVersion)
                        {
                            throw new WelvaraException("文件：" + _fileList[i].FileName + "(V" + _pv.FileVersion + ")文件版本不匹配，请使用:" + _fileList[i].FileVersion + "版本(文件版本)。");
                        }
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                // Only ArgumentNullException is translated here; WelvaraException from
                // GetFileVersion and any other exception propagate unchanged.
                throw new WelvaraException("参数无效");
            }
        }

        private static void CheckDraraTecVer(string programName, List<ProgramVersion> _fileList, ProgramVersion _pv)
        {
        }


        /// <summary>
        /// 检查当前版本需要更新的程序
        /// </summary>
        /// <param name="pName">被检查的程序</param>
        /// <param name="pvList">版本信息</param>
        /// <returns>请求更新的程序</returns>
        public static List<ProgramVersion> CheckVersion(string pName, List<ProgramVersion> pvList)
        {
            // Collects local files that the caller's list lacks, or lists with a different
            // FileVersion or MD5. Files present only in pvList are never reported.
            List<ProgramVersion> _pvList = new List<ProgramVersion>();
            try
            {
                List<ProgramVersion> _newPVList = WelvaraVersionControl.GetVersion(pName);

                if (_newPVList != null)
                {
                    for (int i = 0; i < _newPVList.Count; i++)
                    {
                        // Entries are matched on FileName, which is the path relative to the
                        // scanned folder as GetVersion builds it, so the caller's names must use
                        // the same form and case.
                        ProgramVersion _pv = pvList.Find(_pv1 => _pv1.FileName == _newPVList[i].FileName);
                        if (_pv != null)
                        {
                            // For example, a local {a.dll, 1.0, digest X} against a caller's
                            // {a.dll, 1.0, digest Y} is returned, because the digests differ.
                            if (_newPVList[i].FileVersion != _pv.FileVersion || _newPVList[i].MD5 != _pv.MD5)
                            {
                                _pvList.Add(_newPVList[i]);
                            }
                        }
                        else
                        {
                            _pvList.Add(_newPVList[i]);
                        }
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("参数无效");
            }
            return _pvList;
        }

        /// <summary>
        /// 获取路径下的文件名
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static string GetFileName(string path)
        {
            string fileName = "";
            try
            {
                // Takes the text after the last backslash. With no backslash, LastIndexOf gives -1
                // and the whole path is returned; a trailing backslash yields an empty string.
                fileName = path.Substring(path.LastIndexOf("\\") + 1, path.Length - path.LastIndexOf("\\") - 1);//获取文件名
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("参数无效");
            }
            catch (ArgumentOutOfRangeException ex)
            {
                throw new WelvaraException("参数值超出允许范围");
            }
            return fileName;
        }
        /// <summary>
        /// 检查当前版程序本是否需要更新
        /// </summary>
        /// <param name="pvList">被检查的程序</param>
        /// <returns>请求更新的程序</returns>
        public static List<ProgramVersion> CheckVersion(List<ProgramVersion> pvList)
        {
            // The folder name is read from the ProgrameName configuration key; an empty value
            // makes GetVersion scan the application base itself.
            string pName = ConfigHelper.GetConfig("ProgrameName");
            return WelvaraVersionControl.CheckVersion(pName, pvList);
        }

        /// <summary>
        /// 获取程序客户端所有文件的验证MD5码
        /// </summary>
        /// <returns>客户端各个文件的MD5</returns>
        public static List<ProgramVersion> GetVersion(string pName)
        {
            List<ProgramVersion> pvList = new List<ProgramVersion>();
            try
            {
                // The scan starts at the application base, or at its pName subfolder when pName is
                // non-empty, and covers all subfolders.
                string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//获取当前程序运行路径
                // The trailing backslash lets the Replace below strip the folder prefix together
                // with its separator, leaving relative names such as sub\x.dll.
                if (pName != "") path = Path.Combine(path, pName + "\\");
                DirectoryInfo root = new DirectoryInfo(path);
                List<string> files = GetFiles(root, "*.*");
                for (int i = 0; i < files.Count; i++)
                {
                    ProgramVersion pv = new ProgramVersion();
                    FileInfo fileInfo = new FileInfo(files[i]);
                    pv.FileModTime = fileInfo.LastWriteTime.ToString();
                    // This relative name is the key that CheckVersion uses to match entries.
                    pv.FileName = files[i].Replace(path, "");
                    pv.FileVersion = FileVersionInfo.GetVersionInfo(files[i]).FileVersion;
                    // Loading from raw bytes reads the assembly version without holding the file
                    // open. A file that is not a .NET assembly throws here and keeps a null
                    // ProVersion.
                    try 
                    {
                        byte[] bytes = File.ReadAllBytes(files[i]);
                        Assembly assembly = System.Reflection.Assembly.Load(bytes);
                        pv.ProVersion = assembly.GetName().Version.ToString();
                    }
                    catch
                    { }

                    using (FileStream fs = File.OpenRead(files[i]))
                    {
                        // The digest is the 16-byte MD5 hash as Base64, which is 24 characters,
                        // and it is compared as plain text.
                        pv.MD5 = Convert.ToBase64String(MD5.Create().ComputeHash(fs));
                        fs.Close();
                        fs.Dispose();
                    }
                    pvList.Add(pv);
                }
            }
            catch (Exception ex)
            {
                // Any failure, for example a missing folder, is rethrown as WelvaraException
                // carrying only the message.
                throw new WelvaraException(ex.Message);
            }
            return pvList;
        }

        /// <summary>
        /// 获取文件版本信息
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <returns></returns>
        public static ProgramVersion GetFileVersion(string fileName)
        {
            // A null or empty fileName returns this empty instance, with every property null,
            // instead of throwing.
            ProgramVersion pv = new ProgramVersion();
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    //获取当前程序运行路径
                    string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;
                    // fileName is resolved against the application base, so it can include a
                    // relative subfolder.
                    string PathFile = Path.Combine(path, fileName);

                    if (File.Exists(PathFile))
                    {
                        FileInfo fileInfo = new FileInfo(PathFile);
                        pv.FileModTime = fileInfo.LastWriteTime.ToString();
                        pv.FileName = fileName;
                        pv.FileVersion = FileVersionInfo.GetVersionInfo(PathFile).FileVersion;

                        try
                        {
                            // LoadFile loads the assembly into the current process to read its
                            // version; a non-assembly file leaves ProVersion null.
                            Assembly assembly = Assembly.LoadFile(PathFile);
                            pv.ProVersion = assembly.GetName().Version.ToString();
                        }
                        catch
                        { }

                        using (FileStream fs = File.OpenRead(PathFile))
                        {
                            pv.MD5 = Convert.ToBase64String(MD5.Create().ComputeHash(fs));
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    else
                    {
                        // This is thrown inside the try, so the catch below wraps it again with
                        // the same message.
                        throw new WelvaraException("文件" + fileName + "不存在！请拷贝文件到程序目录!");
                    }
                }
                catch (Exception ex)
                {
                    throw new WelvaraException(ex.Message);
                }
            }
            return pv;
        }

        /// <summary>
        /// Collects the full paths of files matching the pattern, depth first: the files of one
        /// folder come before those of its subfolders.
        /// </summary>
        public static List<string> GetFiles(DirectoryInfo directory, string pattern)
        {
            List<string> files = new List<string>();
            try
            {
                if (directory.Exists || pattern.Trim() != string.Empty)
                {
                    // Errors while listing this folder's files are swallowed, so an unreadable
                    // folder adds no files but its subfolders are still visited.
                    try
                    {
                        FileInfo[] fis = directory.GetFiles(pattern);
                        foreach (FileInfo f in fis)
                        {
                            files.Add(f.FullName.ToString());
                        }
                    }
                    catch { }
                    // GetDirectories sits outside the inner try, so its exceptions reach the outer
                    // handlers, and only the three listed types are translated.
                    DirectoryInfo[] directoryInfos = directory.GetDirectories();
                    foreach (DirectoryInfo d in directoryInfos)
                    {
                        files.AddRange(GetFiles(d, pattern));
                    }
                }
            }
            catch (ArgumentNullException ex)
            {
                throw new WelvaraException("参数无效");
            }
            catch (DirectoryNotFoundException ex)
            {
                throw new WelvaraException("找不到文件或目录的一部分");
            }
            catch (System.Security.SecurityException ex)
            {
                throw new WelvaraException("安全性错误");
            }
            return files;
        }
        /// <summary>
        /// 获取程序客户端所有文件的验证MD5码
        /// </summary>
        /// <returns>客户端各个文件的MD5</returns>
        private static List<ProgramVersion> GetVersion()
        {
            // Runs the same scan as GetVersion(pName), with the folder name taken from
            // configuration.
            string pName = ConfigHelper.GetConfig("ProgrameName");
            return GetVersion(pName);
        }

        /// <summary>
        /// 生成许可证
        /// </summary>
        /// <param name="zcm"></param>
        /// <param name="yymc"></param>
        /// <param name="xq"></param>
        /// <returns></returns>
        private static string CreateLic(string zcm, string yymc, DateTime xq)
        {
            // Builds a license code from a hash of the inputs, interleaved with the letter-encoded
            // expiry date.
            string lic = "";
            string sj = xq.ToString("yy");
            string yf = xq.ToString("MM");
            string rq = xq.ToString("dd");
            // The hash input joins day, name, two-digit year, zcm and month in that order, so a
            // change to any of them changes the code.
            string zf = rq + yymc + sj + zcm + yf;

            // ASCIIEncoding turns each non-ASCII character, such as Chinese text in yymc, into '?'
            // before hashing.
            ASCIIEncoding bb = new ASCIIEncoding();
            byte[] bs = bb.GetBytes(zf);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] Ping = md5.ComputeHash(bs);
            System.Text.StringBuilder Ping_md5 = new System.Text.StringBuilder();
            for (int i = 0; i < Ping.Length; i++)
            {
                Ping_md5.AppendFormat("{0:x2}", Ping[i]);
            }
            // The check part is ten characters taken from position 4 of the 32-digit lowercase hex
            // digest, then uppercased.
            lic = Ping_md5.ToString().Substring(4, 10).ToUpper();
            string lic1 = "";
            // The expiry is written as yyMMdd and encoded letter for digit; for example,
            // 2025-03-07 gives 250307 and then NYXBXR.
            string xq1 = ConvertXQ(sj + yf + rq);

            // Interleaves the six date letters with the first six check characters, then appends
            // the remaining four: d1 c1 d2 c2 … d6 c6 c7 c8 c9 c10. GetYxq reads the date back
            // from these even positions.
            for (int i = 0; i < 10; i++)
            {
                if (i < 6) lic1 += xq1.Substring(i, 1);
                lic1 += lic.Substring(i, 1);
            }
            lic = "";
            for (int i = 0; i < 4; i++)
            {
                lic += lic1.Substring(i * 4, 4)+"-";
            }
            lic = lic.Substring(0, 4 * 3 + 3);
            return lic;
        }
        /// <summary>
        /// 日期转换
        /// </summary>
        /// <param name="xq">形如:15年01月01日</param>
        /// <returns></returns>
        private static string ConvertXQ(string xq)
        {
            // Maps each digit to a fixed letter and copies any other character unchanged.
            // ConvertXQToTime applies the inverse mapping.
            string rl = "";
            for (int i = 0; i < xq.Length; i++)
            {
                switch (xq.Substring(i, 1))
                {
                    case "0": rl += "X";break;
                    case "1": rl += "M"; break;
                    case "2": rl += "N"; break;
                    case "3": rl += "B"; break;
                    case "4": rl += "H"; break;
                    case "5": rl += "Y"; break;
                    case "6": rl += "T"; break;
                    case "7": rl += "R"; break;
                    case "8": rl += "D"; break;
                    case "9": rl += "S"; break;
                    default: rl += xq.Substring(i, 1); break;
                }
            }
            return rl;
        }
        /// <summary>
        /// 日期转换
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        private static string ConvertXQToTime(string time)
        {
            //M 1
            //N 2
            //B 3
            //H 4
            //Y 5
            //T 6
            //R 7
            //D 8
            //S 9
            //X 0

            string rl = "";
            // Unmapped characters pass through unchanged, so a code containing other letters gives
            // a non-numeric string, and the date parse in GetYxq then fails.
            for (int i = 0; i < time.Length; i++)
            {
                switch (time.Substring(i, 1))
                {
                    case "X": rl += "0"; break;
                    case "M": rl += "1"; break;
                    case "N": rl += "2"; break;
                    case "B": rl += "3"; break;
                    case "H": rl += "4"; break;
                    case "Y": rl += "5"; break;
                    case "T": rl += "6"; break;
                    case "R": rl += "7"; break;
                    case "D": rl += "8"; break;
                    case "S": rl += "9"; break;
                    default: rl += time.Substring(i, 1); break;
                }
            }
            return rl;
        }

        /// <summary>
        /// 获取许可证有效日期
        /// </summary>
        /// <param name="lic"></param>
        /// <returns></returns>
        public static DateTime LicToYxq(string lic)
        {
            // Returns DateTime.MinValue when the code cannot be decoded, so callers check for that
            // value rather than catch an exception.
            return GetYxq(lic);
        }

        public static string GetLic(string zcm, string yymc, DateTime xq, string key)
        {
            // Creates the code only when the uppercase MD5 of key equals a fixed digest. Otherwise
            // it returns the text 密钥错误 instead of throwing, so callers must inspect the result.
            if (WelvaraStr.StrToMD5(key).ToUpper() == "5E0D9CC0E3E8872A681B9A582E008B51")
            {
                return CreateLic(zcm, yymc, xq);
            }
            else
            {
                return "密钥错误";
            }
        }
        /// <summary>
        /// 生成机器码
        /// </summary>
        /// <returns></returns>
        public static string CreateMCode()
        {
            // The MAC, CPU and disk identifiers from HardwareInfo are combined into a code made of
            // the 16 characters from position 8 of the uppercased WelvaraStr.StrToMD5 result.
            string MAC = HardwareInfo.GetMacAddress();
            string CPU序列号 = HardwareInfo.GetCpuID();
            string 硬盘序列号 = HardwareInfo.GetHardDiskID();
            string Secret = "";
            string cpu编码 = "";
            string 硬盘编码 = "";
            string mac编码 = "";
            System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace(true);
            // The offset added to every character is the source position that StackTrace reports
            // for this frame, and the library reports 0 when symbol files are absent. The
            // resulting code therefore depends on how the build is deployed as well as on the
            // hardware.
            int lineNumber = stackTrace.GetFrame(0).GetFileLineNumber();
            foreach (int ch in CPU序列号.ToCharArray())
            {
                // Each offset character code is written in decimal and appended with no separator;
                // for example, 'A' (65) with an offset of 10 becomes "75".
                cpu编码 += (ch + lineNumber).ToString();
            }

            foreach (int ch in 硬盘序列号.ToCharArray())
            {
                硬盘编码 += (ch + lineNumber).ToString();
            }

            foreach (int ch in MAC.ToCharArray())
            {
                mac编码 += (ch + lineNumber).ToString();
            }
            // Each part gets a fixed suffix, and the parts are joined in MAC, disk, CPU order;
            // changing a suffix or the order changes every machine code.
            string yy=mac编码 + "ZYH139";
                string er=硬盘编码 + "DB189";
                string san= cpu编码 + "LSG139";
            string alls = (yy)+ (er) + ( san);
            
            Secret = WelvaraStr.StrToMD5(alls).ToUpper().Substring(8, 16);
            return Secret;
        }
        /// <summary>
        /// 获取有效日期
        /// </summary>
        /// <param name="lic"></param>
        /// <returns></returns>
        private static DateTime GetYxq(string lic)
        {
            // DateTime.MinValue is the result for null, empty, wrong-length or unparseable input.
            DateTime xq = DateTime.MinValue;
            string lic1 = lic;   
            // Only a 19-character code is decoded, which is the form with three hyphens separating
            // four groups of four.
            if (!string.IsNullOrEmpty(lic1) && lic1.Length == 19)
            {
                string _time = "";
                 lic1 = lic1.Replace("-", "");
                // Characters 0, 2, 4, 6, 8 and 10 of the hyphen-free code are taken as the six
                // encoded date letters.
                for (int i = 0; i < 6; i++)
                {
                    _time += lic1.Substring(i * 2, 1);
                }
                string yxq1 = ConvertXQToTime(_time);
                // The decoded yyMMdd becomes 20yy-MM-dd; for example, NYXBXR gives 250307 and then
                // 2025-03-07, so the year always falls in the 2000s.
                yxq1 = "20" + yxq1.Substring(0, 2) + "-" + yxq1.Substring(2, 2) + "-" + yxq1.Substring(4, 2);
                if (DateTime.TryParse(yxq1, out xq))
                {
                    return xq;
                }
            }
            return xq;
        }

    }
}
