/*
 * Exports and prints ReportViewer local reports, and reads printer status through Win32.
 * SaveToExcel asks for a path, renders the report as Excel and writes the bytes. The static
 * PrintRDLC runs Export, then prints, then Dispose, in that order. Export renders EMF pages into
 * memory streams kept in a static list. PrintPage then draws them one per page, using a static
 * page cursor. GetPrinterStatus reads the printer's status word and maps a few exact values to
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using SysPub;
using Win32 = DraraTec.Win32;
using Microsoft.Reporting.WinForms;



namespace InfectionMonitor.UCControlLibrary.PubControls
{
    /// <summary>
    /// 打印
    /// </summary>
    public class MyPrint
    {
        /// <summary>
        /// Page cursor shared through a static field. The static PrintRDLC resets it to 0 before
        /// each job, and PrintPage moves it forward one page at a time.
        /// </summary>
        private static int m_currentPageIndex;
        /// <summary>
        /// Holds one stream per rendered page, filled by CreateStream while Export renders. Export
        /// replaces it and Dispose sets it to null.
        /// </summary>
        private static List<Stream> m_streams;

        /// <summary>
        /// 保存报表
        /// </summary>
        /// <param name="lr">报表 </param>
        /// <returns>返回文件名 </returns>
        public static string SaveToExcel(LocalReport lr)
        {
            // An empty name opens the dialog with no suggested file name.
            return SaveToExcel(lr, "");
        }
        /// <summary>
        /// 保存报表
        /// </summary>
        /// <param name="lr">报表 </param>
        /// <param name="fileName">文件名 </param>
        /// <returns>返回文件名 </returns>
        public static string SaveToExcel(LocalReport lr, string fileName)
        {
            string filePath = "";
            try
            {
                System.Windows.Forms.SaveFileDialog sfdPicturePath = new System.Windows.Forms.SaveFileDialog()
                {
                    Filter = "Excel文件|*.xls",
                    DefaultExt = "xls",
                    RestoreDirectory = true,
                    FileName = fileName
                };
                // 设置保存坐标 
                if (sfdPicturePath.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    filePath = sfdPicturePath.FileName;
                    Microsoft.Reporting.WinForms.Warning[] warnings;
                    string[] streamids;
                    string mimeType, encoding, filenameExtension;
                    // 设置保存内容格式 
                    byte[] bytes = lr.Render("Excel", null, out mimeType, out encoding, out filenameExtension, out streamids, out warnings);
                    // FileMode.Create replaces any file already at the chosen path.
                    using (FileStream fs = new FileStream(filePath, FileMode.Create))
                    {
                        fs.Write(bytes, 0, bytes.Length);
                    }
                }
                // Returns an empty string when the dialog is cancelled, and then nothing is
                // written.
                return filePath;
            }
            catch (Exception ex)
            {
                // Any failure, including a render error, is rethrown as WelvaraException carrying
                // only the original message.
                throw new WelvaraException(ex.Message);
            }
        }
        /// <summary>
        /// 导出 
        /// </summary>
        /// <param name="report"></param>
        private void Export(LocalReport report)
        {
            // The Image renderer with EMF output yields one metafile stream per report page.
            string deviceInfo = "<DeviceInfo>" +
              "  <OutputFormat>EMF</OutputFormat>" +
              "</DeviceInfo>";
            m_streams = new List<Stream>();
            try
            {
                Microsoft.Reporting.WinForms.Warning[] warnings;
                // Render calls CreateStream for each stream it needs, which fills m_streams.
                report.Render("Image", deviceInfo, CreateStream,
                   out warnings);
                // Each stream is left at its end after rendering, so it is rewound before
                // PrintPage reads it.
                foreach (Stream stream in m_streams)
                    stream.Position = 0;
            }
            catch (Exception ex)
            {
                throw new WelvaraException(ex.Message);
            }
        }
        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
        /// <summary>
        /// PrintDocument calls this once per page. It draws the stream at the cursor scaled to the
        /// whole paper, then advances the cursor. With 3 streams the cursor goes 0→1 and 1→2 with
        /// more pages, and 2→3 with none.
        /// </summary>
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {
                using (Metafile pageImage = new Metafile(m_streams[m_currentPageIndex]))
                {
                    ev.Graphics.DrawImage(pageImage, ev.PageBounds);
                }
                m_currentPageIndex++;
                ev.HasMorePages = (m_currentPageIndex < m_streams.Count);
            }
            catch (ArgumentNullException)
            {
                throw new WelvaraException("参数无效");
            }
        }
        private void PrintRDLC(bool landScape)
        {
            try
            {
                PrintDocument printDoc = new PrintDocument();
                String defDocName = printDoc.PrinterSettings.PrinterName; // 保存当前默认打印机

                // If nothing was rendered, it returns without printing or raising an error.
                if (m_streams == null || m_streams.Count == 0)
                    return;
                printDoc.PrinterSettings.PrinterName = defDocName;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    throw new Exception(String.Format("找不到打印机: \"{0}\".", defDocName));
                }

                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                StandardPrintController standardPrintController = new StandardPrintController();
                printDoc.PrintController = standardPrintController;
                //默认纵横向
                printDoc.DefaultPageSettings.Landscape = landScape;
                printDoc.Print();
            }
            catch (InvalidPrinterException)
            {
                throw new WelvaraException("打印机设置无效");
            }
        }


        /// <summary>
        /// Closes every page stream and clears the list. Because the list is then null, a second
        /// call does nothing.
        /// </summary>
        public void Dispose()
        {
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                {
                    stream.Close();
                }
                m_streams = null;
            }
        }

        /// <summary>
        /// 打印报表
        /// </summary>
        /// <param name="report"></param>
        public static void PrintRDLC(LocalReport report)
        {
            //打印
            m_currentPageIndex = 0;
            // Each job uses a fresh instance, but the stream list and page cursor it works on are
            // static.
            MyPrint demo = new MyPrint();
            demo.Export(report);
            demo.PrintRDLC(report.GetDefaultPageSettings().IsLandscape);
            demo.Dispose();
        }

        /// <summary>
        /// Leaves status unchanged if the printer cannot be opened or queried. The caller then
        /// keeps its -1.
        /// </summary>
        private static void GetPrinterStatus2(String printerName, ref int status)
        {
            try
            {
                IntPtr hPrinter;
                if (!Win32.OpenPrinter(printerName, out hPrinter, IntPtr.Zero))
                {
                    Console.WriteLine("print  is close");
                    return;
                }
                uint cbNeeded;
                uint level = 2;
                IntPtr pAddr = IntPtr.Zero;
                // The first call passes an empty buffer only to learn the needed size in cbNeeded.
                // The second call fills a buffer of that size.
                Win32.GetPrinter(hPrinter, level, pAddr, 0, out cbNeeded);
                pAddr = Marshal.AllocHGlobal((int)cbNeeded);
                if (!Win32.GetPrinter(hPrinter, level, pAddr, cbNeeded, out cbNeeded))
                {
                    Console.WriteLine(Environment.NewLine + "Fail GetPrinter:" + Marshal.GetLastWin32Error());
                    return;
                }
                Win32.PRINTER_INFO_2 pInfo = (Win32.PRINTER_INFO_2)Marshal.PtrToStructure(pAddr, typeof(Win32.PRINTER_INFO_2));
                status = (int)pInfo.Status;
                Marshal.FreeHGlobal(pAddr);
                Win32.ClosePrinter(hPrinter);
            }
            catch (System.IO.IOException)
            {
                throw new WelvaraException("I/O错误");
            }
            catch (ArgumentException)
            {
                throw new WelvaraException("参数无效");
            }
            catch (System.OutOfMemoryException)
            {
                throw new WelvaraException("内存不足");
            }
        }

        /// <summary>
        /// 获得打印机状态
        /// </summary>
        /// <param name="printerName">打印机名</param>
        /// <returns>状态</returns>
        public static string GetPrinterStatus(string printerName)
        {
            int status = -1;
            PrintDocument printDoc = new PrintDocument();
            // An empty name means the current default printer.
            printerName = printerName == "" ? printDoc.PrinterSettings.PrinterName : printerName;
            MyPrint.GetPrinterStatus2(printerName, ref status);
            string statusDesc;
            // Statuses are matched as whole values, so any combination not listed here is reported
            // as unknown. A failed query leaves -1 and reads as unknown.
            switch (status)
            {
                case 0: statusDesc = "准备就绪（Ready）"; break;
                case 0x400080: statusDesc = "被打开（Lid Open）"; break;
                case 0x00000090: statusDesc = "打印纸用完（Out of Paper）"; break;
                case 0x400090: statusDesc = "被打开并且打印纸用完（Out of Paper && Lid Open）"; break;
                case 0x00000400: statusDesc = "打印中（Printing）"; break;
                case 0x00008000: statusDesc = "初始化（Initializing）"; break;
                case 0x000000A0: statusDesc = "手工送纸(Manual Feed in Progress)"; break;
                case 4096: statusDesc = "脱机(Offline)"; break;
                default: statusDesc = "未知状态（unknown state）"; break;
            }

            return statusDesc;
        }
    }
}
