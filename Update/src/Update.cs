/*
 * Startup of the updater. An optional first argument of the form name|exe sets the names in Pub.
 * If a window with the updater title is already open, it is sent an empty WM_COPYDATA message,
 * every process with the given exe name is ended, and this process exits. Otherwise a pending
 * _temp copy of the subfolder executable replaces it, and if that executable exists it is started
 * hidden and this process exits; only without it does startup go on, asking for a program through
 * SelectProgram when no argument was given.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shapes;
using System.Xml.Serialization;
using Update.PlatformUpdateService;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Update
{
    public partial class App : Application
    {
        public static  MainWindow window1;
        public static string[] args;
        protected override void OnStartup(StartupEventArgs e)
        {
            // The arguments are read first: the branch below needs Pub.ExeName.
            args = e.Args;
            if (e.Args.Length > 0)
            {
                // An argument such as App|App.exe sets both names; any other number of parts
                // leaves them as they were, so ExeName stays empty.
                String[] argss = e.Args[0].ToString().Split('|');
                if (argss.Length == 2)
                {
                    Pub.ProName = argss[0];
                    Pub.ExeName  = argss[1];
                }
            }
            IntPtr winPtr = Msg.FindWindow(null, "升级程序");//查找升级程序是否已经打开
            int winPtrInt = winPtr.ToInt32();
            if (winPtrInt > 0)
            {
                Msg.SendMSG(winPtrInt, "", "");
                // Process names carry no .exe extension, so it is stripped before the lookup.
                string exeName = Pub.ExeName.Replace(".exe", "");
                Process[] pros = Process.GetProcessesByName(exeName);
                foreach (Process p in pros)
                {
                    if (p.ProcessName.Equals(exeName))
                    {
                        p.Kill();
                        // Waiting for each exit ensures the processes are gone before this one
                        // shuts down.
                        p.WaitForExit();
                    }
                }
                Application.Current.Shutdown();
                Environment.Exit(Environment.ExitCode);
            }

            String basePath = AppDomain.CurrentDomain.BaseDirectory;
            string subpath = System.IO.Path.Combine(basePath, @"系统升级\系统升级.exe");
            // The copy is put in place before the start below, so the newest executable is the one
            // launched.
            if (File.Exists(subpath + "_temp"))
            {
                File.Delete(subpath);
                File.Copy(subpath + "_temp", subpath);
                File.Delete(subpath + "_temp");
            }
            if (File.Exists(subpath))
            {
                Process pro = System.Diagnostics.Process.Start(new ProcessStartInfo()
                {
                    FileName=subpath,
                    WindowStyle=ProcessWindowStyle.Hidden
                });
                Application.Current.Shutdown();
                Environment.Exit(Environment.ExitCode);
            }
            window1 = new MainWindow();
            if (e.Args.Length == 0)
            {
                if (!SelectProgram.selectP())
                {
                    Application.Current.Shutdown();
                    Environment.Exit(Environment.ExitCode);
                    return;
                }
            }
            base.OnStartup(e);
        }
    }
    public class Msg
    {
        public const int WM_COPYDATA = 0x4A;//定义要用的Message
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);//定义API函数
        [DllImport("User32.dll", EntryPoint = "SendMessage")]
        //定义API函数
        private static extern int SendMessage(
        int hWnd, // handle to destination window
        int Msg, // message
        int wParam, // first message parameter
        ref CopyDataStruct lParam // second message parameter   注意这里类型的变化
        );

        public static void SendMSG(int _p, String wn, String msg)
        {
            CopyDataStruct data = new CopyDataStruct();
            SendMessage(_p, WM_COPYDATA, 0, ref data);//发送
        }

    }

    /// <summary>
    /// The COPYDATASTRUCT that WM_COPYDATA carries.
    /// </summary>
    public struct CopyDataStruct
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

    public class Pub
    {
        public static String ProName;
        public static String ExeName = "";
        /// <summary>
        /// Returns the Base64 form of the file's 16-byte MD5 digest, a 24-character string; on any
        /// error it returns the exception message instead of a hash.
        /// </summary>
        internal static string GetMD5HashFromFile(string fileName)
        {
            try
            {
                string result = "";
                // FileShare.ReadWrite lets the file be read even while another process holds it
                // open for writing.
                using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
                    byte[] retVal = md5.ComputeHash(file);

                    result = Convert.ToBase64String(retVal);
                }
                return result;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
