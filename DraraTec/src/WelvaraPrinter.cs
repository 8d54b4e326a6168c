/*
 * Exports a LocalReport to an Excel file chosen in a save dialog. It also prints a report to the
 * default printer by rendering each page as an EMF image into memory streams and drawing them one
 * per page. The static Print entry point resets the page index, renders through Export, prints,
 * then disposes. The page streams and index are static fields shared by every instance, so print
 * calls must not overlap. A separate path opens a printer through Win32 calls and maps its status
 * word to readable text.
 */
using System;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using Microsoft.Reporting.WinForms;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.IO.Packaging;

namespace DraraTec
{
    public class WelvaraPrinter : IDisposable
    {
        /// <summary>
        /// This index is static and shared by all instances. Print(LocalReport) resets it to 0
        /// before each job, and PrintPage advances it by one per page.
        /// </summary>
        private static int m_currentPageIndex;
        private static List<Stream> m_streams;//用于生成图像

        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <param name="lr"></param>
        public static string SaveToExcel(LocalReport lr)
        {
            // The path stays empty when the dialog is cancelled. The caller then gets "" and no
            // file is written.
            string path = "";
            try
            {
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Excel文件|*.xls";
                saveFileDialog1.DefaultExt = "xls";
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    path = saveFileDialog1.FileName;
                    Warning[] wwarnings;
                    string[] strids;
                    string format, encoding, extension;
                    // Renders the whole report to bytes in the "Excel" format; the out values are
                    // not used afterwards. FileMode.Create below replaces any existing file at the
                    // path.
                    byte[] output = lr.Render("Excel", null, out format, out encoding, out extension, out strids, out wwarnings);
                    using (FileStream fs = new FileStream(path, FileMode.Create))
                    {
                        fs.Write(output, 0, output.Length);
                    }
                }
                return path;
            }
            catch (Exception e)
            {
                // Every failure, from the dialog, the render or the write, becomes a
                // WelvaraException that carries only the message.
                throw new WelvaraException(e.Message);
            }
        }
        private void Export(LocalReport report)
        {
            // The device info asks the Image renderer for EMF output, which PrintPage later loads
            // as Metafile pages.
            string deviceInfo =
              "<DeviceInfo>" +
              "  <OutputFormat>EMF</OutputFormat>" +
              "</DeviceInfo>";
            m_streams = new List<Stream>();
            try
            {
                Warning[] warnings;
                // The renderer calls CreateStream for each stream it writes, so m_streams fills
                // with the rendered pages in order.
                report.Render("Image", deviceInfo, CreateStream, out warnings);

                foreach (Stream stream in m_streams)
                {
                    // Each stream is rewound to its start so PrintPage can read the page image
                    // from the beginning.
                    stream.Position = 0;
                }
            }
            catch (Exception e)
            {
                throw new WelvaraException(e.Message);
            }
        }

        private Stream CreateStream(string name, string fileNameExtension, Encoding encoding, string mimeType, bool willSeek)
        {
            Stream stream = new MemoryStream();
            m_streams.Add(stream);
            return stream;
        }
        private void PrintPage(object sender, PrintPageEventArgs ev)
        {
            try
            {           
                // Draws the page at m_currentPageIndex scaled to the full page bounds, then sets
                // HasMorePages. PrintDocument keeps raising PrintPage until every stream is used.
                // For example, 3 streams give calls for indexes 0, 1 and 2.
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
        private void Print(bool landScape)
        {
            try
            {
                PrintDocument printDoc = new PrintDocument();
                // Reads the default printer name from a fresh PrintDocument and assigns it back,
                // so the job goes to the default printer.
                string defPrinter = printDoc.PrinterSettings.PrinterName;//获取当前打印机的名称
                // With no rendered pages the method returns quietly: nothing is printed and no
                // error is raised.
                if (m_streams == null || m_streams.Count == 0)
                    return;
                printDoc.PrinterSettings.PrinterName = defPrinter;
                if (!printDoc.PrinterSettings.IsValid)
                {
                    string msg = string.Format("找不到打印机: \"{0}\".", defPrinter);
                    // This plain Exception is not converted. Only InvalidPrinterException becomes
                    // a WelvaraException.
                    throw new Exception(msg);
                }
                printDoc.PrintPage += new PrintPageEventHandler(PrintPage);
                // StandardPrintController prints without the progress dialog that PrintDocument's
                // default controller shows.
                StandardPrintController standardPrintController = new StandardPrintController();
                printDoc.PrintController = standardPrintController;
                // The orientation comes from the report's default page settings, passed in by the
                // static Print.
                printDoc.DefaultPageSettings.Landscape = landScape;
                printDoc.Print();
            }
            catch (InvalidPrinterException)
            {
                throw new WelvaraException("打印机设置无效");
            }
        }
        public void Dispose()
        {
            // Closes every page stream and clears the list. Because the list is static, this also
            // drops pages held for any other instance.
            if (m_streams != null)
            {
                foreach (Stream stream in m_streams)
                    stream.Close();
                m_streams = null;
            }
        }
        /// <summary>
        /// The order matters: the index must be 0 before printing starts, Export must fill
        /// m_streams before Print reads them, and Dispose closes them afterwards.
        /// </summary>
        public static void Print(LocalReport report)
        {
            m_currentPageIndex = 0;
            WelvaraPrinter printer = new WelvaraPrinter();
            printer.Export(report);
            printer.Print(report.GetDefaultPageSettings().IsLandscape);
            printer.Dispose();
        }

        //获取打印机状态 0表示可用状态
        private static void GetPrinterStatus2(string printerName,ref uint status)
        {
            try
            {
                string pPrinterName = printerName;
                IntPtr hPrinter = IntPtr.Zero;
                // If the printer cannot be opened, status keeps the caller's value.
                // GetPrinterStatus passes uint.MaxValue, which maps to the unknown text.
                if (!Win32.OpenPrinter(pPrinterName, out hPrinter, IntPtr.Zero))
                {
                    System.Console.WriteLine("print  is close");
                    return;
                }
                uint Level = 2;
                uint cbBuf = 0;
                IntPtr pPrinter = IntPtr.Zero;

                // The first GetPrinter call passes no buffer only to learn the needed size in
                // cbBuf. The second call fills the newly allocated buffer with a PRINTER_INFO_2.
                Win32.GetPrinter(hPrinter, Level, pPrinter, 0, out cbBuf);
                pPrinter = Marshal.AllocHGlobal((int)cbBuf);

                if (!Win32.GetPrinter(hPrinter, Level, pPrinter, cbBuf, out cbBuf))
                {
                    System.Console.WriteLine(Environment.NewLine + "Fail GetPrinter:" + Marshal.GetLastWin32Error());
                    return;
                }
                else
                {
                    // The structure is marshalled out of the unmanaged buffer, and only its Status
                    // word is kept.
                    Win32.PRINTER_INFO_2 Info2 = (Win32.PRINTER_INFO_2)Marshal.PtrToStructure(pPrinter, typeof(Win32.PRINTER_INFO_2));

                    status = Info2.Status;
                    Marshal.FreeHGlobal(pPrinter);
                }
                Win32.ClosePrinter(hPrinter);
            }
            catch (System.IO.IOException)// I/O 错误。
            {
                throw new WelvaraException("I/O错误");
            }
            catch (ArgumentException)// 字节数为负数。
            {
                throw new WelvaraException("参数无效");
            }
            catch (OutOfMemoryException)// 没有足够的可用内存。
            {           
                throw new WelvaraException("内存不足");
            }
        }

        public static string GetPrinterStatus(string printerName)
        {
            uint status = uint.MaxValue;
            PrintDocument sysDoc = new PrintDocument();
            // An empty name selects the default printer. A null name is passed on unchanged.
            printerName = printerName == "" ? sysDoc.PrinterSettings.PrinterName : printerName;
            GetPrinterStatus2(printerName,ref status);
            string strReturn = string.Empty;
            // The switch matches whole values, not individual bits. Any combination other than the
            // listed ones gives the unknown text.
            switch (status)
            {
                case 0x00000000://0
                    strReturn = "准备就绪（Ready）";
                    break;
                case 0x00400080: //4194432
                    strReturn = "被打开（Lid Open）";
                    break;
                case 0x00000090://144
                    strReturn = "打印纸用完（Out of Paper）";
                    break;
                case 0x00400090: //4194448
                    strReturn = "被打开并且打印纸用完（Out of Paper && Lid Open）";
                    break;
                case 0x00000400: //1024
                    strReturn = "打印中（Printing）";
                    break;
                case 0x00008000: //32768
                    strReturn = "初始化（Initializing）";
                    break;
                case 0x000000A0:  //160
                    strReturn = "手工送纸(Manual Feed in Progress)";
                    break;
                case 0x00001000: //4096
                    strReturn = "脱机(Offline)";
                    break;
                default:
                    strReturn = "未知状态（unknown state）";
                    break;
            }
            return strReturn;
        }
    }
}
