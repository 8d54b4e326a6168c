/*
 * Lets the user pick a printer in the WPF print dialog and makes it the Windows default printer
 * through winspool's SetDefaultPrinter, one shared instance serving all callers.
 */
using System.Runtime.InteropServices;

namespace SysPub
{
    /// <summary>
    /// 打印机设置：报表按默认打印机打印，选中的打印机设为默认打印机
    /// </summary>
    public class Print
    {
        private static readonly Print instance = new Print();

        public static Print Instance
        {
            get { return instance; }
        }

        private Print()
        {
        }

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool SetDefaultPrinter(string name);

        /// <summary>
        /// 选择打印机；取消时不改变
        /// </summary>
        public void SetPrinter()
        {
            System.Windows.Controls.PrintDialog dialog = new System.Windows.Controls.PrintDialog();
            // ShowDialog returns bool?, so a cancelled or closed dialog, false or null, leaves the
            // default printer as it was.
            if (dialog.ShowDialog() == true)
            {
                SetDefaultPrinter(dialog.PrintQueue.FullName);
            }
        }
    }
}
