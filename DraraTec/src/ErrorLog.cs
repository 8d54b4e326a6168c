/*
 * Appends error entries to a per-day text file in a Log folder under the process's current
 * directory. Every public Add overload builds a label of the form "class 方法:method", either from
 * the caller's stack frame or from the caller's own text, and passes it to AddLog. AddLog holds a
 * lock, opens the day's file in append mode, writes one line and discards any failure.
 */
using System;
using System.IO;

namespace DraraTec
{
    /// <summary>
    /// 错误日志类，记录到文件
    /// </summary>
    public class ErrorLog
    {
        private static readonly object lockObj = new object();
        static StreamWriter streamWriter;
        /// <summary>
        /// Read once when the type initializes, so a later change of the current directory does not
        /// move the log folder.
        /// </summary>
        static string _path = Environment.CurrentDirectory;

        /// <summary>
        /// 自动获取类名+方法名
        /// </summary>
        /// <param name="pram"></param>
        /// <param name="ErrorMsg"></param>
        public static void Add(string pram, string ErrorMsg)
        {
            System.Diagnostics.StackTrace stack=new System.Diagnostics.StackTrace(true);
            // Frame 0 is Add itself, so frame 1 is the method that called Add, and its declaring
            // type and name form the label.
            System.Reflection.MethodBase method= stack.GetFrame(1).GetMethod();
            string classname = method.DeclaringType.FullName;
            string Func = " 方法:" + method.Name;

            AddLog(classname + Func, pram, ErrorMsg);
        }

        /// <summary>
        /// 自定义类名+方法名
        /// </summary>
        /// <param name="classNameAndFuncName">类名+方法名</param>
        /// <param name="pram"></param>
        /// <param name="ErrorMsg"></param>
        public static void Add(string classNameAndFuncName, string pram, string ErrorMsg)
        {
            AddLog(classNameAndFuncName, pram, ErrorMsg);
        }


        /// <summary>
        /// 自动获取类名+方法名
        /// </summary>
        /// <param name="ErrorMsg"></param>
        public static void Add(string ErrorMsg)
        {
            System.Diagnostics.StackTrace stack = new System.Diagnostics.StackTrace(true);
            System.Reflection.MethodBase method = stack.GetFrame(1).GetMethod();
            string classname = method.DeclaringType.FullName;
            string Func = " 方法:" + method.Name;

            AddLog(classname + Func, "", ErrorMsg);
        }

        /// <summary>
        /// 自动获取类名+方法名
        /// </summary>
        /// <param name="e"></param>
        public static void Add(Exception e)
        {
            System.Diagnostics.StackTrace stack = new System.Diagnostics.StackTrace(true);
            System.Reflection.MethodBase method = stack.GetFrame(1).GetMethod();
            string classname = method.DeclaringType.FullName;
            string Func = " 方法:" + method.Name;
            // A null exception is logged with an empty message. The inner exception's message is
            // joined with no separator, and only one level is read.
            string ErrorMsg = "";
            if (e!=null)
            {
                ErrorMsg = e.Message;
            }
            if (e != null && e.InnerException != null)
            {
                ErrorMsg += e.InnerException.Message;
            }
            AddLog(classname + Func, "", ErrorMsg);
        }


        private static void AddLog(string classNameAndFunc, string pram, string ErrorMsg)
        {
            // Serializes writers inside this process, so lines from concurrent threads do not mix
            // and the shared static writer is not replaced during a write.
            lock (lockObj)
            {
                // Any exception, such as a locked file or a denied directory, is swallowed, so
                // logging never throws back to the caller.
                try
                {
                    DateTime dtWrite = DateTime.Now;
                    // The short date follows the current culture, and "/" is not allowed in file
                    // names; for example "2014/5/3" becomes the file "2014-5-3.log".
                    string filename = dtWrite.ToShortDateString().Replace("/", "-");

                    if (!Directory.Exists(_path + "\\Log"))
                    {
                        Directory.CreateDirectory(_path + "\\Log");
                    }

                    string line = "";
                    // Line shape: ▲ + timestamp + ":" + label + ">>" + pram + ">>" + message.
                    line += "▲" + DateTime.Now.ToString() + ":" + classNameAndFunc +
                                  ">>" + pram + ">>" +
                                  ErrorMsg;

                    // The second argument true opens the file in append mode, so each day's file
                    // gathers every entry written that day.
                    using (streamWriter = new StreamWriter(_path + "\\Log\\" + filename + ".log", true))
                    {
                        streamWriter.WriteLine(line);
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
