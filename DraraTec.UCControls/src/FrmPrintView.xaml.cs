/*
 * A window that, once loaded, shows the document file at the path in fixedDocFile inside the
 * viewer docViewer, using FileHelper.LoadDocumentViewer.
 */
using System.Windows;
using System.Windows.Controls;

namespace DraraTec.UCControls
{
    /// <summary>
    /// FrmPrintView.xaml 的交互逻辑
    /// </summary>
    public partial class FrmPrintView : Window
    {
        public FrmPrintView()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //根据指定的路径进行加载文件
            FileHelper.LoadDocumentViewer(fixedDocFile, docViewer);
        }

        /// <summary>
        /// Callers must set this before the window is shown, because it is read in Window_Loaded.
        /// </summary>
        public string fixedDocFile;


    }
}
