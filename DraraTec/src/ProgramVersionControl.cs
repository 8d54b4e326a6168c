/*
 * Plain data holders for one program file and for a named program with its file list. Each file
 * record carries a name, a file version, a product version, a last-write time and an MD5 digest.
 * WelvaraVersionControl fills ProgramVersion from files on disk. It then compares lists of these
 * records, matched by FileName, to decide which files differ.
 */
using System.Collections.Generic;

namespace DraraTec
{
    #region 程序版本模型
    /// <summary>
    /// 程序版本模型
    /// </summary>
    public class ProgramVersion
    {
        /// <summary>
        /// Each overload sets only the leading properties it receives. Anything not passed stays
        /// null, and that includes FileModTime, which no constructor sets.
        /// </summary>
        public ProgramVersion() { }
        public ProgramVersion(string fileName)
        {
            this.FileName = fileName;
        }
        public ProgramVersion(string fileName, string fileVersion)
        {
            this.FileName = fileName;
            this.FileVersion = fileVersion;
        }
        public ProgramVersion(string fileName, string fileVersion, string proVersion)
        {
            this.FileName = fileName;
            this.FileVersion = fileVersion;
            this.ProVersion = proVersion;
        }
        /// <summary>
        /// MD5 is expected in the same Base64 text form that WelvaraVersionControl produces,
        /// because digests are compared as strings.
        /// </summary>
        public ProgramVersion(string fileName, string fileVersion, string proVersion, string md5)
        {
            this.FileName = fileName;
            this.FileVersion = fileVersion;
            this.ProVersion = proVersion;
            this.MD5 = md5;
        }
        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 文件产品版本
        /// </summary>
        public string ProVersion { get; set; }        

        /// <summary>
        /// 文件版本号
        /// </summary>
        public string FileVersion { get; set; }
        /// <summary>
        ///  文件修改时间
        /// </summary>
        public string FileModTime { get; set; }
        /// <summary>
        /// MD5校验码
        /// </summary>
        public string MD5 { get; set; }
    }
    #endregion

    #region 程序版本模型
    /// <summary>
    /// 程序版本集合模型
    /// </summary>
    public class ProgramVersionEx
    {
        /// <summary>
        /// 文件名称
        /// </summary>
        public string ProgramName { get; set; }

        /// <summary>
        /// 文件版本号
        /// </summary>
        public string programVersion { get; set; }
        /// <summary>
        /// 文件列表
        /// </summary>
        public List<ProgramVersion> FileList { get; set; }        
    }
    #endregion
}
