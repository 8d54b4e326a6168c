/*
 * P/Invoke declarations for the Windows spooler functions that open a printer, query its
 * information and close it. PRINTER_INFO_2 gives the layout that GetPrinter fills at level 2.
 * WelvaraPrinter uses these to read a printer's Status field.
 */
using System;
using System.Runtime.InteropServices;

namespace DraraTec
{
    public class Win32
    {
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool OpenPrinter(string printer, out IntPtr handle, IntPtr printerDefaults);

        [DllImport("winspool.drv")]
        public static extern bool ClosePrinter(IntPtr handle);

        /// <summary>
        /// SetLastError lets callers read the failure code with Marshal.GetLastWin32Error.
        /// CharSet.Auto picks the Unicode entry points on current Windows.
        /// </summary>
        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool GetPrinter(IntPtr handle, uint level, IntPtr buffer, uint size, out uint sizeNeeded);

        /// <summary>
        /// The fields must keep this order and these types, because the structure is marshalled by
        /// position from the native buffer. The string fields are read from pointers to text inside
        /// that buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;

            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }
    }
}
