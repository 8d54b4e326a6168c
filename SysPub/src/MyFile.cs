/*
 * Lazily caches two paths: the application base directory, shared statically, and the running
 * process's main module file name, cached per instance.
 */
using System;
using System.Diagnostics;

namespace SysPub
{
    /// <summary>
    /// 文件类
    /// </summary>
    public class MyFile
    {
        /// <summary>
        /// 当前路径
        /// </summary>
        private static System.String curPath;
        public static System.String CurPath
        {
            get
            {
                if (String.IsNullOrEmpty(curPath))
                {
                    // The first read stores the base directory; later reads return the cached
                    // string.
                    curPath = AppDomain.CurrentDomain.BaseDirectory;
                }
                return curPath;
            }
        }
        /// <summary>
        /// 当前应用程序文件名称，带完整路径
        /// </summary>
        private String curFileName;
        public String CurFileName
        {
            get
            {
                if (String.IsNullOrEmpty(curFileName))
                {
                    // Cached per MyFile instance, so each new instance queries the process again.
                    curFileName = Process.GetCurrentProcess().MainModule.FileName;
                }
                return curFileName;
            }
        }
    }
}
