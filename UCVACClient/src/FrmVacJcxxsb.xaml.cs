/*
 * Code-behind for a WPF window that forwards button and grid events to a VacReportViewModel, which
 * it sets as the DataContext. Query, add, delete and save calls go to the view model, which
 * returns "0" on success or an error text that is shown to the user. Delete and save may also
 * return a validation message in msg; if the user accepts it, the error data is cleared and the
 * call is repeated. Choosing a row in JczbDataGird sets SelectVAC and binds VACGrid to it, and
 * detail rows in JcmxDataGrid open modal FrmWin dialogs hosting UCIVac or UCVap. Each dialog's
 * user control closes it through FrmClose, using the FrmVAP and FrmKjyw fields.
 */
namespace UCVACClient
{
    /// <summary>
    /// FrmVacJcxxsb.xaml 的交互逻辑
    /// </summary>
    public partial class FrmVacJcxxsb
    {
        /// <summary>
        /// ViewModel
        /// </summary>
        UCVACClient.ViewModel.VacReportViewModel vm_vacjcxxsb = new UCVACClient.ViewModel.VacReportViewModel();

        /// <summary>
        /// vap窗口
        /// </summary>
        private FrmWin FrmVAP;

        /// <summary>
        /// 抗菌药物窗口
        /// </summary>
        private FrmWin FrmKjyw;

        /// <summary>
        /// 初始化
        /// </summary>
        public FrmVacJcxxsb()
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings resolve against the view model;
            // VACGrid later gets its own DataContext in JczbDataGird_SelectionChanged.
            DataContext = vm_vacjcxxsb;
        }

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetData_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Any return other than "0" is taken as an error text and appended to the failure
            // message.
            string re = vm_vacjcxxsb.GetData();
            if (re != "0")
            {
                System.Windows.MessageBox.Show("查询失败！" + re);
            }
        }

        /// <summary>
        /// 新增VAC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ADDVAC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            vm_vacjcxxsb.AddVAC();
            // Index 0 and VacList[0] assume AddVAC puts the new record at the head of VacList,
            // which must not be empty afterwards; setting SelectedIndex also raises
            // SelectionChanged, so SelectVAC and VACGrid follow the new row.
            JczbDataGird.SelectedIndex = 0;
            JczbDataGird.ScrollIntoView(vm_vacjcxxsb.VacList[0]);
        }

        /// <summary>
        /// 删除VAC
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DELVAC_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (JczbDataGird.SelectedItem != null)
            {
                // The default button is No, so pressing Enter cancels the delete.
                if (System.Windows.MessageBox.Show("确定要删除吗？删除后将无法恢复！", string.Empty, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
                {
                    //先检查数据，看是否存在错误数据
                    string msg = string.Empty;
                    // The first call either fills msg with a validation message or returns the
                    // final outcome in result.
                    string result = vm_vacjcxxsb.DelVAC((JczbDataGird.SelectedItem as UCVACClient.ViewModel.VacViewModel), ref msg);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        // When msg is non-empty, the first result is never shown, and answering No
                        // ends the handler without another message.
                        if (System.Windows.MessageBox.Show(msg, string.Empty, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
                        {
                            // Error data is cleared before the second DelVAC, and only that second
                            // result decides the success or failure message.
                            vm_vacjcxxsb.ClearErrorData();
                            result = vm_vacjcxxsb.DelVAC((JczbDataGird.SelectedItem as UCVACClient.ViewModel.VacViewModel), ref msg);
                            if (result != "0")
                            {
                                System.Windows.MessageBox.Show("删除VAC失败！" + result);
                                return;
                            }
                            System.Windows.MessageBox.Show("删除VAC成功！");
                        }
                    }
                    else
                    {
                        if (result != "0")
                        {
                            System.Windows.MessageBox.Show("删除VAC失败！" + result);
                            return;
                        }
                        System.Windows.MessageBox.Show("删除VAC成功！");
                    }
                }
            }
            else
            {
                System.Windows.MessageBox.Show("未选中任一行！");
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Save_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // An empty list stops here before SaveData is called.
            if (vm_vacjcxxsb.VacList.Count == 0)
            {
                System.Windows.MessageBox.Show("没有数据需要保存！");
                return;
            }
            //先检查数据，看是否存在错误数据
            string msg = string.Empty;
            // Same two-stage pattern as DelVAC: a validation message in msg or a final result.
            string result = vm_vacjcxxsb.SaveData(ref msg);
            if (!string.IsNullOrEmpty(msg))
            {
                if (System.Windows.MessageBox.Show(msg, string.Empty, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
                {
                    vm_vacjcxxsb.ClearErrorData();
                    // msg is reset so the repeated call starts with an empty message.
                    msg = string.Empty;
                    result = vm_vacjcxxsb.SaveData(ref msg);
                    if (result != "0")
                    {
                        System.Windows.MessageBox.Show("保存失败！" + result);
                        return;
                    }
                    System.Windows.MessageBox.Show("保存成功！");
                }
            }
            else
            {
                if (result != "0")
                {
                    System.Windows.MessageBox.Show("保存失败！" + result);
                    return;
                }
                System.Windows.MessageBox.Show("保存成功！");
            }
        }

        /// <summary>
        /// VAC选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JczbDataGird_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The as-cast gives null when no row is selected or the item is not a VacViewModel, so
            // SelectVAC and VACGrid's DataContext both become null.
            vm_vacjcxxsb.SelectVAC = (JczbDataGird.SelectedItem as UCVACClient.ViewModel.VacViewModel);
            VACGrid.DataContext = vm_vacjcxxsb.SelectVAC;
        }

        /// <summary>
        /// 文本改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // A new filter is assigned on each keystroke, and every row is checked again against
            // the current JstjText text; an empty search text matches all rows, because
            // Contains("") is true.
            JczbDataGird.Items.Filter = (n) =>
            {
                var vVAC = n as UCVACClient.ViewModel.VacViewModel;
                if (string.IsNullOrEmpty(vVAC.VACJcZb.CardNO))
                {
                    // A null CardNO is written back to the model as an empty string so Contains
                    // does not fail; for example, CardNO "A123" with search text "12" stays
                    // visible.
                    vVAC.VACJcZb.CardNO = string.Empty;
                }
                return vVAC.VACJcZb.CardNO.Contains(JstjText.Text);
            };
        }

        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Qrsjsj_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Checks run in order: a VAC must be selected, then Sjsj must have a value, then the
            // user confirms.
            if (vm_vacjcxxsb.SelectVAC == null)
            {
                System.Windows.MessageBox.Show("请选择监测的VAC！");
                return;
            }
            if (!vm_vacjcxxsb.SelectVAC.VACJcZb.Sjsj.HasValue)
            {
                System.Windows.MessageBox.Show("上机时间不能为空！");
                return;
            }
            if (System.Windows.MessageBox.Show("确认后，上机时间将不能再修改，是否确认？", string.Empty, System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No) == System.Windows.MessageBoxResult.Yes)
            {
                // Clearing IsEnableSjsj locks Sjsj and also unlocks AddMx_Click, which refuses to
                // add rows while it is true.
                vm_vacjcxxsb.SelectVAC.VACJcZb.IsEnableSjsj = false;

                // Called only after the lock, once per confirmation.
                vm_vacjcxxsb.SelectVAC.AddTop10jCMX();
            }
        }

        /// <summary>
        /// 编辑抗生素
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BjKjyw_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The as-cast gives null when no detail row is selected.
            var vVAP = JcmxDataGrid.SelectedItem as UCVACClient.ViewModel.VacDetailViewModel;
            if (vVAP == null)
            {
                System.Windows.MessageBox.Show("请选择VAC监测明细！");
                return;
            }
            // Only VacType "VAC" or "IVAC" may open the antibiotic dialog; any other value,
            // including null, is rejected.
            if (vVAP != null && (vVAP.VacType != "VAC" && vVAP.VacType != "IVAC"))
            {
                System.Windows.MessageBox.Show("非VAC不能填写抗菌药物！");
                return;
            }
            if (vVAP != null)
            {
                if (vVAP.VacType == "VAC" || vVAP.VacType == "IVAC")
                {
                    // The user control edits the chosen detail view model directly; its FrmClose
                    // is wired to Kjyw_CloseEvent, which closes the window stored in FrmKjyw.
                    var svap = new UCIVac(vVAP);
                    svap.FrmClose += Kjyw_CloseEvent;
                    FrmKjyw = new FrmWin(svap, "抗菌药物");
                    FrmKjyw.Owner = this;
                    // ShowDialog blocks until the dialog closes; Owner keeps it tied to this
                    // window.
                    FrmKjyw.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 编辑VAP
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BjVap_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var vVAP = JcmxDataGrid.SelectedItem as UCVACClient.ViewModel.VacDetailViewModel;
            if (vVAP == null)
            {
                System.Windows.MessageBox.Show("请选择VAC监测明细！");
                return;
            }
            // This is stricter than BjKjyw_Click: only "IVAC" rows may open the VAP dialog.
            if (vVAP != null && vVAP.VacType != "IVAC")
            {
                System.Windows.MessageBox.Show("非IVAC不能填写VAP！");
                return;
            }
            if (vVAP != null && vVAP.VacType == "IVAC")
            {
                // The service stores no VAP findings, so a reloaded IVAC day has none: it gets an
                // empty one, as SetVAC gives a new IVAC verdict.
                if (vVAP.Vap == null)
                {
                    vVAP.Vap = new UCVACClient.ViewModel.VVAPData();
                }
                // FrmClose is wired to VAP_CloseEvent, which closes the window stored in FrmVAP.
                var svap = new UCVap(vVAP);
                svap.FrmClose += VAP_CloseEvent;
                FrmVAP = new FrmWin(svap, "VAP");
                FrmVAP.Owner = this;
                FrmVAP.ShowDialog();
            }
        }

        /// <summary>
        /// 新增明细
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMx_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Detail rows can be added only after Qrsjsj_Click has confirmed Sjsj; when SelectVAC
            // is null, both checks are skipped and nothing happens.
            if (vm_vacjcxxsb.SelectVAC != null && vm_vacjcxxsb.SelectVAC.VACJcZb.IsEnableSjsj)
            {
                System.Windows.MessageBox.Show("请先确认上机时间再操作！");
                return;
            }

            if (vm_vacjcxxsb.SelectVAC != null)
            {
                var vm = vm_vacjcxxsb.SelectVAC;
                if (vm == null)
                {
                    System.Windows.MessageBox.Show("请选择一条VAC！");
                    return;
                }
                // The new detail row is added to the selected VAC's view model, not to this
                // window.
                vm.ADDVACMx();
            }
        }

        /// <summary>
        /// 帮助
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Help_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unlike the editing dialogs, this help dialog has no Owner set and is not kept in a
            // field.
            FrmWin fmWin = new FrmWin(new UCHelp(), "帮助");
            fmWin.ShowDialog();
        }

        /// <summary>
        /// FrmVAP holds the most recently opened VAP dialog; the null check covers the event firing
        /// before any dialog has been assigned.
        /// </summary>
        private void VAP_CloseEvent(object sender, System.EventArgs e)
        {
            if (FrmVAP != null)
            {
                FrmVAP.Close();
            }
        }

        /// <summary>
        /// Works like VAP_CloseEvent but closes the antibiotic dialog stored in FrmKjyw.
        /// </summary>
        private void Kjyw_CloseEvent(object sender, System.EventArgs e)
        {
            if (FrmKjyw != null)
            {
                FrmKjyw.Close();
            }
        }
    }
}
