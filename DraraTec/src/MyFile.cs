/*
 * Supplies the application's base directory and the full path of the running process's main
 * executable. Each value is fetched on first read and cached per instance, and an empty cached
 * value is fetched again on the next read.
 */
using System;
using System.Diagnostics;

namespace DraraTec
{
    /// <summary>
    /// 获取当前文件路径
    /// </summary>
    public class MyFile
    {
        string curPath;

        /// <summary>
        /// 获取当前文件路径
        /// </summary>
        public string CurPath
        {
            get
            {
                if (string.IsNullOrEmpty(curPath))
                {
                    curPath = AppDomain.CurrentDomain.BaseDirectory;
                }
                return curPath;
            }
        }

        string curFileName;
        /// <summary>
        /// 获取当前应用程序名
        /// </summary>
        public string CurFileName
        {
            get
            {
                if (string.IsNullOrEmpty(curFileName))
                {
                    // MainModule.FileName is the full path of the executable, not just its file
                    // name.
                    curFileName = Process.GetCurrentProcess().MainModule.FileName;
                }
                return curFileName;
            }
        }
    }
}
