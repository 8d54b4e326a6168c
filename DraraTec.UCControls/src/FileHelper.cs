using System.IO;
using System.Windows.Controls;
using System.Windows.Xps.Packaging;

namespace DraraTec.UCControls
{
    /// <summary>
    /// 文件帮助类
    /// </summary>
    public static class FileHelper
    {
        /// <summary>
        /// Shows a saved XPS (fixed) document in the viewer. The package stays open while the
        /// viewer shows its pages.
        /// </summary>
        public static void LoadDocumentViewer(string fixedDocFile, DocumentViewer viewer)
        {
            XpsDocument doc = new XpsDocument(fixedDocFile, FileAccess.Read);
            viewer.Document = doc.GetFixedDocumentSequence();
        }
    }
}
