/*
 * The main window for lab-test request records. A grid lists the records held by the VYJysqd view
 * model, and three user controls show and edit the current record. The window can query, add,
 * delete, save, change a record's status and print. Every service and save call signals success
 * with the string "0" and returns error text otherwise. Saving is a chain: the view model saves
 * the main record first, then each control saves its part under that record's SjNumber, stopping
 * at the first failure.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Microsoft.Reporting.WinForms;
using IMServiceModel;
using SysPub;
using SysPub.Enums;
using IMServiceModel.ViewModel;
namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// frmJysqd.xaml 的交互逻辑
    /// </summary>
    public partial class FrmJysqd : Window
    {
        /// <summary>
        /// The grid is bound once to this model's VYJysqdDataList, so the handlers call
        /// dg_List.Items.Refresh after changing it instead of rebinding.
        /// </summary>
        private VYJysqd v_model = new VYJysqd();
        /// <summary>
        /// Not placed in the visual tree; it loads the consent-form report in the Loaded handler
        /// and prints it through a print dialog.
        /// </summary>
        ReportViewer _reportViewer = new ReportViewer();
        public FrmJysqd()
        {
            InitializeComponent();
            this.DataContext = v_model;
            dg_List.ItemsSource = v_model.VYJysqdDataList;    
            this.Loaded += new RoutedEventHandler(FrmJysqd_Loaded);
        }

        void FrmJysqd_Loaded(object sender, RoutedEventArgs e)
        {
            // The second tab is hidden for every hospital ID except this one.
            if (Pub.curUserInfo .HospitalID != "5101050001")
            {
                (JysqdTab.Items[1] as TabItem).Visibility = Visibility.Collapsed;
            }
            // The status-change menu is shown only when Pub.IsSy is set.
            if (Pub.IsSy)
            {
                ModItem.Visibility = Visibility.Visible;
            }
            // Opens in add mode, with a blank record bound to all three controls.
            Button_Click_1(null, null);
            _reportViewer.LocalReport.ReportPath = "Report\\RepJysqdZqtys.rdlc";
            _reportViewer.RefreshReport();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The filter is applied only after a successful query, but the grid is refreshed
            // either way.
            string v_Str = v_model.GetData();
            if (v_Str != "0")
            {
                MessageBoxEx.ShowMsg("查询失败：" + v_Str, MyMessageBoxImage.Error);
            }
            else
            {
                v_model.Filter();
            }
            dg_List.Items.Refresh();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            setTabControl();
            // Clearing the selection raises SelectionChanged with no item, which the handler
            // ignores, so the controls are not rebound to the old row.
            dg_List.SelectedItem = null;
            v_model.Add();
            // All three controls are bound to the same VYJysqdData instance from the model.
            UCJysqdSy.Binding(v_model.VYJysqdData);
            UCJysqd.Binding(v_model.VYJysqdData);
            UCJysqdBrxx.Binding(v_model.VYJysqdData);
        }
        private void setTabControl()
        {
            if (Tabtrol.SelectedIndex != 0)
            {
                Tabtrol.SelectedIndex = 0;
            }
        }
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Deletion targets the record held by UCJysqdSy, not the grid's selection.
            VYJysqdData v_Data = UCJysqdSy.GetBind();
            if (v_Data == null)
            {
                MessageBoxEx.ShowMsg("没有可删除的数据!", MyMessageBoxImage.Warning);
                return;
            }
            setTabControl();
            if (MessageBoxEx.ShowMsg("您正在执行删除操作,请确认是否继续？", "系统提示！", MessageBoxButton.YesNo, MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                // If Del succeeds but only marks the record as ModelState.DEL, SaveData sends the
                // deletion; otherwise no second call is made.
                string v_save = v_model.Del(v_Data);
                if (v_save == "0" && v_Data.MDSTATE == ModelState.DEL)
                {
                    v_save = v_model.SaveData(v_Data);
                }
                if (v_save != "0")
                {
                    MessageBoxEx.ShowMsg("删除失败：" + v_save, MyMessageBoxImage.Error);
                    return;
                }
                else
                {
                    // With nulls it rebinds the controls to the current grid row, if one is
                    // selected, and then queries the list again.
                    dg_List_SelectionChanged_1(null, null);
                    Button_Click(null, null);
                    MessageBoxEx.ShowMsg("删除成功", MyMessageBoxImage.Success);

                }
            }
        }
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            string v_save = "0";
            VYJysqdData v_Data = UCJysqdSy.GetBind();
            // The other two controls save only after this succeeds, and they read v_Data.SjNumber
            // after the save.
            v_save = v_model.SaveData(v_Data);
            if (v_save == "0")
            {
                UCJysqdSy.Binding(v_Data);
                v_save = UCJysqd.Save(v_Data.SjNumber);
            }
            if (v_save == "0")
            {
                v_save = UCJysqdBrxx.Save(v_Data.SjNumber);
            }
            // Steps that already succeeded are not undone when a later one fails.
            if (v_save != "0")
            {
                MessageBoxEx.ShowMsg("保存失败：" + v_save, MyMessageBoxImage.Error);
                return;
            }
            UCJysqdSy.RefreshReport();
            MessageBoxEx.ShowMsg("保存成功", MyMessageBoxImage.Success);
        }

        private void dg_List_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            VYJysqdData v_data = dg_List.SelectedItem as VYJysqdData;
            if (v_data != null)
            {
                // The listed row holds no results: selecting it reloads the row and its results.
                v_data.IsSelect = true;
                UCJysqdSy.Binding(v_data);
                UCJysqd.Binding(v_data);
                UCJysqdBrxx.Binding(v_data);
            }
        }
        private void Button_Click_Print(object sender, RoutedEventArgs e)
        {
            // Printing is refused while the patient-information control's model is still in the
            // ADD state, meaning it has not yet been saved.
            if (UCJysqdBrxx.v_model.MDSTATE== ModelState.ADD)
            {
                MessageBoxEx.ShowMsg("请先填写并保存CRE患者相关信息表！再打印检验申请单！", MyMessageBoxImage.Warning);
                return;
            }
            UCJysqdSy.Print();
        }
        private void Button_Click_ZqtysPrint(object sender, RoutedEventArgs e)
        {
            _reportViewer.PrintDialog();
        }

        private void Filter_Txt_Changed(object sender, TextChangedEventArgs e)
        {
            // Filters the locally loaded list without querying the service again.
            v_model.Filter();
            dg_List.Items.Refresh();
        }

        private void Status_Mod_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mitem = sender as MenuItem;
            VYJysqdData data = dg_List.SelectedItem as VYJysqdData;
            if (mitem != null && data != null)
            {
                // The clicked menu item's Tag carries the new status, and the record is saved at
                // once.
                data.Status = mitem.Tag.ToString();
                v_model.SaveData(data);
            }
        }

        private void Button_Click_Select(object sender, RoutedEventArgs e)
        {
            // Each print choice button takes its DataContext from the entries built in tgb1_Click;
            // any name other than the consent form prints the request form.
            DBase entity = (sender as Button).DataContext as DBase;
            if (entity != null)
            {
                string v_Name = entity.Name;
                if (v_Name == "知情同意书")
                {
                    Button_Click_ZqtysPrint(null, null);
                }
                else
                {
                    Button_Click_Print(null, null);
                }
            }

        }

        private void tgb1_Click(object sender, RoutedEventArgs e)
        {
            // The names here must match the string tested in Button_Click_Select.
            List<DBase> data = new List<DBase>();
            data.Add(new DBase() { Name = "检验申请单" });
            data.Add(new DBase() { Name = "知情同意书" });
            btnPrint.DataContext = null;
            btnPrint.DataContext = data;
        }
    }
}
