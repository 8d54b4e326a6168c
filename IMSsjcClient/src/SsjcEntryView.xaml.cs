/*
 * Lets the user query, add, delete and save records through one view model in vm_jclr_v, which is
 * also the control's DataContext. The query handler checks the date pickers and the combo box and
 * maps the combo text to a code. It then calls GetData and rebinds the grid. Selecting an existing
 * row loads its details by Bh and binds the two detail lists. The ssbw detail panel is shown or
 * hidden according to the selection. View-model calls report success as the string "0" and failure
 * as a message. Save and delete re-run the query after success, so the grid reloads from storage.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SysPub;

namespace IMSsjcClient
{
    /// <summary>
    /// SsjcEntryView.xaml 的交互逻辑
    /// </summary>
    public partial class SsjcEntryView : UserControl
    {
        /// <summary>
        /// Copied onto each row as Yxyfsyy, both when it is added and when it is loaded on
        /// selection.
        /// </summary>
        public bool IsFsyy;
        /// <summary>
        /// Set after a failed save. It makes the next SelectionChanged skip loading the row and is
        /// reset at the end of every SelectionChanged.
        /// </summary>
        private bool _CheckSelect;
        public SsjcEntryView()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UCWkssjclr_Loaded);
            // Field initializers run before the constructor body, so vm_jclr_v already exists when
            // it becomes the DataContext.
            this.DataContext = vm_jclr_v;
            // Nothing is selected yet, so this hides the detail panel.
            SsxqVisi();
        }

        void UCWkssjclr_Loaded(object sender, RoutedEventArgs e)
        {
            // The combo box lists the members of SSMC, and index 0 preselects the first member.
            Array EnumArray = Enum.GetValues(typeof(IMSsjcContract.SSMC));
            Ssmc.ItemsSource = EnumArray;
            Ssmc.SelectedIndex = 0;
        }


        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_find_Click_1(object sender, RoutedEventArgs e)
        {
            string str = "0";
            // SelectedDate is a nullable DateTime whose ToString returns an empty string when no
            // date is picked, so this check catches an empty picker. That also keeps the casts
            // below from throwing.
            if (string.IsNullOrEmpty(Ksrq.SelectedDate.ToString()) || string.IsNullOrEmpty(Jsrq.SelectedDate.ToString()))
            {
                MessageBoxEx.ShowMsg("手术日期不能空!", MyMessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(Ssmc.Text))
            {
                MessageBoxEx.ShowMsg("手术名称不能为空!", MyMessageBoxImage.Warning);
                return;
            }
            vm_jclr_v.SDate = (DateTime)Ksrq.SelectedDate;
            vm_jclr_v.EDate = (DateTime)Jsrq.SelectedDate;
            // Combo text other than the four values below is passed to the view model unchanged.
            vm_jclr_v.Ssmc = Ssmc.Text;

            if (Ssmc.Text == "全部")
            {
                vm_jclr_v.Ssmc = "全部";
            }
            else if (Ssmc.Text == "胆囊切除")
            {
                // The three named operations are sent as the codes "1", "2" and "3", while "全部" is
                // kept as text.
                vm_jclr_v.Ssmc = "1";
            }
            else if (Ssmc.Text == "剖宫产")
            {
                vm_jclr_v.Ssmc = "2";
            }
            else if (Ssmc.Text == "脑膜瘤切术")
            {
                vm_jclr_v.Ssmc = "3";
            }


            str = vm_jclr_v.GetData();
            if (str == "0")
            {
                // Clearing ItemsSource first makes the grid rebuild its rows even if WkssjcList is
                // the same object as before.
                WkssjclrList.ItemsSource = null;
                WkssjclrList.ItemsSource = vm_jclr_v.WkssjcList;
                if (vm_jclr_v.WkssjcList.Count <= 0)
                {
                    MessageBoxEx.ShowMsg("没有查询到条件范围内的数据！", MyMessageBoxImage.Warning);
                }
            }
            else
            {
                MessageBoxEx.ShowMsg(str, MyMessageBoxImage.Error);
            }
            // Rebinding can change the grid's selection, so panel visibility is recalculated from
            // it.
            SsxqVisi();
        }
        /// <summary>
        /// Passed to every FrmZdxz dialog, so lists the dialog changes are visible here afterwards.
        /// </summary>
        UCWkssjclr_V vm_jclr_v = new UCWkssjclr_V();
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_add_Click_1(object sender, RoutedEventArgs e)
        {
            // AddData returns the new row, which gets the same two host values that
            // SelectionChanged puts on loaded rows.
            UCWkssjclr_V_Data dv = vm_jclr_v.AddData();
            dv.Yysjkfcws = Sjcws;
            dv.Yxyfsyy = IsFsyy;
            //重新加载数据集，达到刷新列表的效果
            this.WkssjclrList.ItemsSource = null;
            this.WkssjclrList.ItemsSource = vm_jclr_v.WkssjcList;
            // Selecting the new row raises SelectionChanged, which skips loading because the row
            // is still ADD. UpdateLayout lets the grid create the row before ScrollIntoView runs.
            this.WkssjclrList.SelectedItem = dv;
            this.WkssjclrList.UpdateLayout();
            this.WkssjclrList.ScrollIntoView(dv);
            SsxqVisi();
        }

        private void btn_Cancel_Click(object sender, RoutedEventArgs e)
        {

            string str = string.Empty;
            UCWkssjclr_V_Data dv = this.WkssjclrList.SelectedItem as UCWkssjclr_V_Data;
            // Nothing happens without a selected row, and the dialog's default button is No.
            if ((dv != null) && MessageBoxEx.ShowMsg("确定要删除吗？删除后将无法恢复", "", MessageBoxButton.YesNo, MyMessageBoxImage.Asterisk, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // _xzcode is the Bh of the last non-new row loaded by SelectionChanged.
                vm_jclr_v.Bh = _xzcode;
                str = vm_jclr_v.DelData(dv);
                if (str == "0")
                {
                    MessageBoxEx.ShowMsg("删除成功！", MyMessageBoxImage.OK);
                    btn_find_Click_1(sender, e);
                }
                else
                {
                    MessageBoxEx.ShowMsg("删除失败!\r\n" + str, MyMessageBoxImage.Error);
                }
            }
            SsxqVisi();

        }

        private void btn_save_Click_1(object sender, RoutedEventArgs e)
        {
            string str = string.Empty;
            str = vm_jclr_v.SaveData();
            if (str == "0")
            {
                MessageBoxEx.ShowMsg("保存成功！", MyMessageBoxImage.OK);
                // Re-running the query reloads the grid and clears unsaved local rows.
                btn_find_Click_1(sender, e);
            }
            else
            {
                _CheckSelect = true;
                MessageBoxEx.ShowMsg("保存失败！" + str, MyMessageBoxImage.Error);
            }
            SsxqVisi();
        }
        /// <summary>
        /// Stays empty until a saved row has been selected at least once.
        /// </summary>
        string _xzcode = string.Empty;
        /// <summary>
        /// Copied onto each row as Yysjkfcws when it is added or loaded.
        /// </summary>
        public string Sjcws = "";
        /// <summary>
        /// 选中列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_SelectionChanged_1(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (!this._CheckSelect)
            {
                // Shown even when dv is null; SsxqVisi from other handlers hides it again.
                ssbw.Visibility = System.Windows.Visibility.Visible;
                KjywList.ItemsSource = null;
                BytList.ItemsSource = null;
                string str = "0";
                UCWkssjclr_V_Data dv = this.WkssjclrList.SelectedItem as UCWkssjclr_V_Data;
                // New rows (ADD) have no stored record to load. Loading marks the row MOD, so
                // saving treats it as edited even if nothing changed.
                if (dv != null && dv.MDSTATE != SysPub.Enums.ModelState.ADD)
                {

                    _xzcode = dv.Bh;
                    // Loads the row's details and returns "0" or a message. The host values and
                    // MOD state are set even when loading fails.
                    str = dv.GetWkssjcByBh();
                    dv.Yysjkfcws = Sjcws;
                    dv.Yxyfsyy = IsFsyy;
                    dv.MDSTATE = SysPub.Enums.ModelState.MOD;
                    // Rebinds the grid to the same list, without the null step the other handlers
                    // use.
                    WkssjclrList.ItemsSource = vm_jclr_v.WkssjcList;
                    KjywList.ItemsSource = dv.KjywList;
                    BytList.ItemsSource = dv.BytList;
                    if (str != "0")
                    {
                        MessageBoxEx.ShowMsg(str, MyMessageBoxImage.Error);
                    }
                }
            }
            // Reset whether or not loading was skipped, so one failed save suppresses only one
            // selection load.
            _CheckSelect = false;
        }

        /// <summary>
        /// 手工新增科室诊断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Addkjyw_Click(object sender, MouseButtonEventArgs e)
        {
            UCWkssjclr_V_Data dv = this.WkssjclrList.SelectedItem as UCWkssjclr_V_Data;
            if (dv != null)
            {
                // The dialog is modal and edits the row through the shared view model; the list is
                // rebound after it closes so its changes show.
                FrmZdxz frm = new FrmZdxz(dv, vm_jclr_v, IMSsjcContract.KJYWBYT.科室诊断);
                frm.ShowDialog();
                this.KjywList.ItemsSource = null;
                this.KjywList.ItemsSource = dv.KjywList;
            }
            else
            {
                MessageBoxEx.ShowMsg("请选择一条手术！", MyMessageBoxImage.Warning);
            }
        }
        /// <summary>
        /// 手工新增备用目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Addbyt_Click(object sender, MouseButtonEventArgs e)
        {
            UCWkssjclr_V_Data dv = this.WkssjclrList.SelectedItem as UCWkssjclr_V_Data;
            if (dv != null)
            {
                // Same flow as Addkjyw_Click, with the spare-list mode and BytList.
                FrmZdxz frm = new FrmZdxz(dv, vm_jclr_v, IMSsjcContract.KJYWBYT.备用);
                frm.ShowDialog();
                this.BytList.ItemsSource = null;
                this.BytList.ItemsSource = dv.BytList;
            }
            else
            {
                MessageBoxEx.ShowMsg("请选择一条手术！", MyMessageBoxImage.Warning);
            }
        }
        /// <summary>
        /// 选中科室
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked_KjywList(object sender, RoutedEventArgs e)
        {
            // Assumes a selected record, because the hidden detail panel holding this box cannot
            // be clicked. Items are marked DEL rather than removed, so saving can delete them.
            UCWkssjclr_V_Data WkssjcData2 = this.WkssjclrList.SelectedItem as UCWkssjclr_V_Data;
            WkssjcData2.KjywList.ForEach(n => { n.MDSTATE = SysPub.Enums.ModelState.DEL; });
            // The list is unbound rather than emptied, so it stays blank until the row is selected
            // again or a dialog rebinds it.
            this.KjywList.ItemsSource = null;
            //编辑重新绑定
            WkssjcData2.Wssq = null;
            // Clears three fields on the row together with the list.
            WkssjcData2.Szyy = null;
            WkssjcData2.Shyy = null;
        }
        /// <summary>
        /// 选中备用目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked_BytList(object sender, RoutedEventArgs e)
        {
            // Same rule as the diagnosis box: items are marked DEL and the linked fields are
            // cleared.
            UCWkssjclr_V_Data WkssjcData2 = this.WkssjclrList.SelectedItem as UCWkssjclr_V_Data;
            WkssjcData2.BytList.ForEach(n => { n.MDSTATE = SysPub.Enums.ModelState.DEL; });
            this.BytList.ItemsSource = null;
            //编辑重新绑定
            WkssjcData2.Grbw = null;
            WkssjcData2.Grrq = null;
            WkssjcData2.Sxjpy = null;
            WkssjcData2.Sjrq = null;
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_import_Click_1(object sender, RoutedEventArgs e)
        {
            // A non-empty return is shown as a message, and the grid is not rebound here.
            string reMsg = vm_jclr_v.ImportData();
            if (!string.IsNullOrEmpty(reMsg))
            {
                MessageBoxEx.ShowMsg(reMsg);
            }
        }
        /// <summary>
        /// Visible only while the grid has a selected item, otherwise Hidden, which still keeps the
        /// panel's layout space.
        /// </summary>
        private void SsxqVisi()
        {
            if (WkssjclrList.SelectedItem!=null)
            {
                ssbw.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                ssbw.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
