/*
 * Writes error entries as timestamped lines to a per-day text file in a Log folder under the
 * application base directory. Each public Add overload reads the current call stack to find the
 * method that reported the error. It builds a message from plain text or from an exception and
 * passes the class name, method name and message to AddLog, which serialises writes through one
 * lock and appends one line per call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace SysPub
{
    /// <summary>
    ///     错误日志记录
    /// </summary>
    public static class ErrorLog
    {
        /// <summary>
        /// Shared by all callers, so concurrent Add calls in the process append whole lines one at
        /// a time instead of interleaving them in the same file.
        /// </summary>
        private static readonly object lockObj = new object();
        private static readonly string path = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

        private static StreamWriter streamWriter;

        /// <summary>
        ///     添加错误日志
        /// </summary>
        /// <param name="ErrorMsg">错误信息（或异常错误消息，调用异常类的ToString方法返回的错误消息）</param>
        public static void Add(string ErrorMsg)
        {
            // Frame 0 is this method and frame 1 is whoever called Add, so the log names the
            // caller rather than ErrorLog; if that method has no declaring type, nothing is
            // written.
            var sf = new StackTrace(true).GetFrame(1);
            var method = sf.GetMethod();
            if (method.DeclaringType != null)
            {
                var classnma = method.DeclaringType.FullName;
                var nm = method.Name;
                var cmd = string.Format(" 方法:{0}", nm);
                AddLog(classnma + cmd, "", ErrorMsg);
            }
        }

        /// <summary>
        /// stackIndex counts frames up from this method: 1 is the direct caller and 2 the caller's
        /// caller, which lets a wrapper log its own caller instead of itself.
        /// </summary>
        public static void Add(string ErrorMsg, int stackIndex)
        {
            var sf = new StackTrace(true).GetFrame(stackIndex);
            var method = sf.GetMethod();
            if (method.DeclaringType != null)
            {
                var classnma = method.DeclaringType.FullName;
                var nm = method.Name;
                var cmd = string.Format(" 方法:{0}", nm);
                AddLog(classnma + cmd, "", ErrorMsg);
            }
        }

        /// <summary>
        ///     添加错误日志
        /// </summary>
        /// <param name="e">错误异常</param>
        public static void Add(Exception e, int stackIndex)
        {
            // The message joins the exception's Message, the inner exception's Message and the
            // stack trace with no separator; a null exception still logs the caller with an empty
            // message.
            var sf = new StackTrace(true).GetFrame(stackIndex);
            var method = sf.GetMethod();
            if (method.DeclaringType != null)
            {
                var classnma = method.DeclaringType.FullName;
                var nm = method.Name;
                var cmd = string.Format(" 方法:{0}", nm);
                var sb = new StringBuilder();
                if (e != null)
                {
                    sb.Append(e.Message);
                }
                if (e != null && e.InnerException != null)
                {
                    sb.Append(e.InnerException.Message);
                }
                if(e!=null && e.StackTrace!=null)
                {
                    sb.Append(e.StackTrace);
                }
                AddLog(classnma + cmd, "", sb.ToString());
            }
        }
        /// <param name="e">错误异常</param>
        public static void Add(Exception e)
        {
            // Index 2 skips this wrapper: frame 0 is Add(e, int), frame 1 is this method, frame 2
            // is the code that reported the exception.
            Add(e, 2);
        }

        /// <summary>
        ///     添加错误日志
        /// </summary>
        /// <param name="descrption">错误描述</param>
        /// <param name="e">错误异常</param>
        public static void Add(string descrption, Exception e)
        {
            // No stack trace is logged here, and the description is placed before the class name,
            // separated by a colon.
            var sf = new StackTrace(true).GetFrame(1);
            var method = sf.GetMethod();
            if (method.DeclaringType == null) return;
            var classnma = method.DeclaringType.FullName;
            var nm = method.Name;
            var cmd = string.Format(" 方法:{0}", nm);
            var ErrorMsg = "";
            if (e != null)
            {
                ErrorMsg = e.Message;
            }
            if (e != null && e.InnerException != null)
            {
                ErrorMsg += e.InnerException.Message;
            }
            AddLog(descrption + ":" + classnma + cmd, "", ErrorMsg);
        }

        /// <summary>
        /// Every caller in this class passes an empty pram, so the middle field of each line is
        /// blank; any failure while creating the folder or writing is caught and dropped.
        /// </summary>
        private static void AddLog(string classNameAndFunc, string pram, string ErrorMsg)
        {
            lock (lockObj)
            {
                try
                {
                    var directory = Path.Combine(path, "Log");
                    //添加时间文件名
                    var datetime = DateTime.Now.ToString("yyyy-MM-dd");
                    // The file is named after the current day, so a day's entries share one file
                    // and a new file begins at midnight.
                    var files = Path.Combine(directory, datetime + ".log");
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    // One line per entry: a ▲ marker, the local time to the second, then caller,
                    // pram and message separated by >>.
                    var str = string.Format("▲{0}:{1}>>{2}>>{3}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                        classNameAndFunc, pram, ErrorMsg);
                    using (streamWriter = new StreamWriter(files, true))
                    {
                        streamWriter.WriteLine(str);
                        streamWriter.Flush();
                        streamWriter.Close();
                        streamWriter.Dispose();
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
