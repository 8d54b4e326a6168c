/*
 * Two WPF controls back lab request statistics and a consent form download.
 * LabRequestStatisticsControl calls VJysqdTj.GetData, where "0" means success. It then loads the
 * model's CacheList into data_reportViewer as DataSet1, and the export button opens that viewer's
 * Excel export dialog, retrying when an exception is thrown. ConsentFormControl copies a local
 * .doc file to a location the user picks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IMServiceModel.ViewModel;
using Microsoft.Reporting.WinForms;
using System.IO;
using System.Threading;
namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// LabRequestStatisticsControl.xaml 的交互逻辑
    /// </summary>
    public partial class LabRequestStatisticsControl : UserControl
    {
        /// <summary>
        /// One model for the control's lifetime; every query refills and reuses its CacheList.
        /// </summary>
        private IMServiceModel.ViewModel.VJysqdTj _model=new VJysqdTj();
        public LabRequestStatisticsControl()
        {
            InitializeComponent();
        }

        private void Button_Click_Query(object sender, RoutedEventArgs e)
        {
            string str="0";
            str = _model.GetData();
            // Any result other than "0" is treated as an error text: it is shown and the report is
            // left as it was.
            if (str != "0")
            {
                IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("查询失败!" + str, System.Windows.MessageBoxImage.Hand);
                return;
            }
            LocalRep();
        }



        #region 本地报表
        private void LocalRep()
        {

            this.data_reportViewer.ProcessingMode = ProcessingMode.Local;

            this.data_reportViewer.LocalReport.ReportPath = "Report\\RepTjJysqd.rdlc";

            // Each call subscribes the handler again. The handler body is empty.
            this.data_reportViewer.ReportError += new ReportErrorEventHandler(data_reportViewer_ReportError);
            ReportDataSource rds = new ReportDataSource();
            rds.Name = "DataSet1";
            rds.Value = _model.CacheList;
            this.data_reportViewer.LocalReport.DataSources.Clear();
            this.data_reportViewer.LocalReport.DataSources.Add(rds);
            data_reportViewer.RefreshReport();
        }
        void data_reportViewer_ReportError(object sender, ReportErrorEventArgs e)
        {
        }

        private void Button_Click_Export(object sender, RoutedEventArgs e)
        {
            // Export runs only after LocalRep has added a data source.
            if (this.data_reportViewer.LocalReport.DataSources != null && this.data_reportViewer.LocalReport.DataSources.Count > 0)
            {
                // On each exception, i is checked and then incremented. Attempts 1 to 6 fail with
                // i at 0 to 5, each raising i and sleeping one second. The 7th failure, with i at
                // 6, shows the message and stops. Each Sleep blocks the calling UI thread.
                int i = 0;
                do
                {
                    try
                    {
                        ReportViewer _reportViewer = new ReportViewer();
                        _reportViewer.ProcessingMode = ProcessingMode.Local;
                        data_reportViewer.Select();

                        // The rendering extensions are listed from a fresh viewer only to find the
                        // one named "Excel"; the export itself runs on data_reportViewer.
                        RenderingExtension[] rs = _reportViewer.LocalReport.ListRenderingExtensions();
                        RenderingExtension re = null;
                        if (rs != null)
                        {
                            // First throws if no extension has that localized name, which sends
                            // control to the retry catch.
                            re = rs.First(p => p.LocalizedName == "Excel");
                            if (re != null)
                            {
                                this.data_reportViewer.LocalReport.DisplayName = "检测申请单统计";
                                if (this.data_reportViewer.ExportDialog(re) == System.Windows.Forms.DialogResult.OK)
                                {
                                    IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("导出数据成功!");
                                }

                            }
                        }
                        // Reached after a successful export or a cancelled dialog, and ends the
                        // loop.
                        break;
                    }
                    catch
                    {
                        if (i <= 5)
                        {
                            i++;
                            Thread.Sleep(1000);
                            continue;
                        }
                        else
                            IMSsjcClient.PubControls.MessageBoxEx.ShowMsg("当前数据未加载完，请稍后再试！", MessageBoxImage.Asterisk);
                    }
                    break;
                } while (true);
            }
        }


        #endregion

        public void Test()
        {
            // Appends ten rows without clearing CacheList. Each field holds its own name plus the
            // index, so k = 3 gives Bbbw "Bbbw3".
            for (int k = 0; k < 10; k++)
            {
                VJysqdTjData _kaData = new VJysqdTjData();
                _kaData.Bbbw = "Bbbw" + k; //标本部位
                _kaData.Bblx = "Bblx" + k; //标本类型
                _kaData.Bblxqt = "Bblxqt" + k; //标本类型（其他）
                _kaData.Ff = "Ff" + k; //方法
                _kaData.Hzxm = "Hzxm" + k; //患者姓名
                _kaData.IMP = "IMP" + k; //IMP
                _kaData.Jg = "Jg" + k; //结果
                _kaData.Jyxjg = "Jyxjg" + k; //筛选结果
                _kaData.KPC = "KPC" + k; //KPC
                _kaData.NDM = "NDM" + k; //NDM
                _kaData.Nl = "Nl" + k; //年龄
                _kaData.Nmae = "Nmae" + k; //NMAE-1
                _kaData.OXA = "OXA" + k; //OXA
                _kaData.Pd = "Pd" + k; //频度
                _kaData.Qtbbbw = "Qtbbbw" + k; //标本部位（其它）
                _kaData.Qtsjjm = "Qtsjjm" + k; //送检科名
                _kaData.Sjbh = "Sjbh" + k; //申请编号
                _kaData.Sjjm = "Sjjm" + k; //送检科名
                _kaData.Sjrq = "Sjrq" + k; //采样日期
                _kaData.Sjxjpd = "Sjxjpd" + k; //是否需进屏蔽
                _kaData.Sjyymc = "Sjyymc" + k; //送检医院名称
                _kaData.Sjzt = "Sjzt" + k; //送检状态
                _kaData.Sz = "Sz" + k; //送检地（市）
                _kaData.VIM = "VIM" + k; //VIM
                _kaData.wjc = "wjc"+ k;
                _kaData.Xb = "Xb" + k; //性别
                _kaData.Xq = "Xq"+ k; //辖区代码
                _model.CacheList.Add(_kaData);
            }
        }


    }
    #region 知情同意书
    public partial class ConsentFormControl : UserControl
    {
        System.Windows.Forms.SaveFileDialog _sf = new System.Windows.Forms.SaveFileDialog();
        public ConsentFormControl()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            try{
                System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog();
                save.Filter = "文本文件(*.doc)|*.doc";
                save.FileName = "知情同意书";
                save.AddExtension = true;
                save.RestoreDirectory = true;
                if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The source path is relative, so it resolves against the process's current
                    // directory. The existing target file is overwritten.
                    System.IO.File.Copy("知情同意书.doc", save.FileName, true);
                }
            }
            catch (Exception ex)
            {
                // Failures only go to ErrorLog; the user sees no message.
                SysPub.ErrorLog.Add("下载文件失败!请查看是否存在《知情同意书.doc》文件" + ex.Message);
            }
        }
    }
    #endregion
}
