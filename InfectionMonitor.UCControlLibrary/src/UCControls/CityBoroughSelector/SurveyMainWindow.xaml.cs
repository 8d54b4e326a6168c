/*
 * Edits yearly survey forms: dg_List lists the surveys in a SurveyViewModel, and selecting a row
 * loads that survey into SummaryPanel, ItemPanel (detail rows) and PersonnelPanel (personnel
 * list). Toolbar handlers query, add, delete and save whole surveys, while AddRy/DelRy and
 * AddMx/DelMx change the selected survey's lists in place and rebind the affected panel. Reloads
 * set ItemsSource or DataContext to null before reassigning so controls re-read lists that may be
 * the same instance. View-model calls signal success with "0"; any other string is shown as the
 * error.
 */
using IMServiceModel.ViewModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
using SysPub;
using SysPub.Enums;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// SurveyMainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SurveyMainWindow : Window
    {
        private SurveyViewModel yygrfdppdcb;
        public SurveyMainWindow()
        {
            yygrfdppdcb = new SurveyViewModel();
            this.InitializeComponent();
            // Fills the shared ClientPub.dicDeptList with departments before survey data and
            // panels are bound.
            ClientPub.ImService.GetAllDictDept(out ClientPub.dicDeptList, ClientPub.lic);
            
            this.DataContext = yygrfdppdcb;
            yygrfdppdcb.GetData();
            dg_List.ItemsSource = yygrfdppdcb.VYygrfdppdcbDataList;
            if (yygrfdppdcb.VYygrfdppdcbDataList.Count > 0)
            {
                // Selecting the first row raises dg_List_SelectionChanged, which loads that survey
                // into the panels.
                dg_List.SelectedIndex = 0;
            }
            Loaded += SurveyMainWindow_Loaded;
        }
        private void SurveyMainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The empty-list warning waits for Loaded so the message box appears once the window
            // is shown.
            if (yygrfdppdcb.VYygrfdppdcbDataList.Count == 0)
            {
                MessageBoxEx.ShowMsg("当前没有可用的调查表，请添加。注意：一年只能添加一份调查表。", MessageBoxImage.Exclamation);
            }
        }
        

        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A failed query leaves the grid unchanged and shows no message.
            if (yygrfdppdcb.GetData() == "0")
            {
                dg_List.ItemsSource = null;
                dg_List.ItemsSource = yygrfdppdcb.VYygrfdppdcbDataList;
                if (yygrfdppdcb.VYygrfdppdcbDataList.Count > 0)
                {
                    dg_List.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            yygrfdppdcb.Add();
            dg_List.ItemsSource = null;
            dg_List.ItemsSource = yygrfdppdcb.VYygrfdppdcbDataList;
            dg_List.SelectedIndex = 0;
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            if (MessageBoxEx.ShowMsg("确定要删除当前调查表吗？", "提示", MessageBoxButton.OKCancel, MessageBoxImage.Question) == MessageBoxResult.OK)
            {
                string state = yygrfdppdcb.Del();
                if (state != "0")
                {
                    MessageBoxEx.ShowMsg(state, MessageBoxImage.Hand);
                    return;
                }
                dg_List.ItemsSource = null;
                dg_List.ItemsSource = yygrfdppdcb.VYygrfdppdcbDataList;
                // If the last survey was deleted, the panels keep their previous binding and the
                // user is told to add one.
                if (yygrfdppdcb.VYygrfdppdcbDataList.Count > 0)
                {
                    dg_List.SelectedIndex = 0;
                    return;
                }
                MessageBoxEx.ShowMsg("当前没有可用的调查表，请添加。", MessageBoxImage.Exclamation);
            }
        }

        //保存
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            string state = "";
            // Validation runs only when some detail row is not marked deleted, but the loop checks
            // every row, deleted ones included, and stops at the first CheckData message.
            if (yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList.FindAll(n => n.MDSTATE != ModelState.DEL).Count > 0)
            {
                for (int i = 0; i < yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList.Count; i++)
                {
                    string check = yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList[i].CheckData();
                    if (!string.IsNullOrEmpty(check))
                    {
                        state += check;
                        break;
                    }
                }
            }
            if (!string.IsNullOrEmpty(state))
            {
                // Validation problems do not block saving; the user may continue.
                if (MessageBoxEx.ShowMsg(state + "需要继续保存吗？", "是否继续保存", MessageBoxButton.YesNo, MessageBoxImage.Question)
                    == MessageBoxResult.No)
                {
                    return;
                }
            }

            state = yygrfdppdcb.Save();
            if (state == "0")
            {
                MessageBoxEx.ShowMsg("保存成功！");

                dg_List.ItemsSource = null;
                dg_List.ItemsSource = yygrfdppdcb.VYygrfdppdcbDataList;
                if (yygrfdppdcb.VYygrfdppdcbDataList.Count > 0)
                {
                    dg_List.SelectedIndex = 0;
                    return;
                }
            }
            else if (state != "取消保存")
            {
                MessageBoxEx.ShowMsg(state, MessageBoxImage.Hand);
            }
        }

        private void dg_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (dg_List.SelectedItem != null)
            {
                // GetDataByCode fills yygrfdppdcb.Yygrfdppdcb from the selected SurveyData; the
                // panels below bind to its parts.
                yygrfdppdcb.GetDataByCode(dg_List.SelectedItem as SurveyData);

                // The city selection is cleared before SummaryPanel receives the new record as its
                // data context.
                SummaryPanel.CityCombo.SelectedValue = null;
                SummaryPanel.DataContext = yygrfdppdcb.Yygrfdppdcb.YygrglbddcbSy;

                ItemPanel.BingMxList(yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList);

                PersonnelPanel.DataContext = yygrfdppdcb.Yygrfdppdcb.Yygrglbddcb;
                PersonnelPanel.BindRyList();
            }
        }



        private void AddRy(object sender, RoutedEventArgs e)
        {
            // New personnel entries go to the top of RyjgList; the null-then-reassign makes
            // PersonnelPanel re-read it.
            yygrfdppdcb.Yygrfdppdcb.Yygrglbddcb.RyjgList.Insert(0, new RyItem());

            PersonnelPanel.DataContext = null;
            PersonnelPanel.DataContext = yygrfdppdcb.Yygrfdppdcb.Yygrglbddcb;
            PersonnelPanel.BindRyList();
        }

        private void DelRy(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                // The handler expects the RyItem itself as sender; any other sender passes null to
                // DelRy.
                RyItem ryjg = sender as RyItem;
                yygrfdppdcb.DelRy(ryjg);

                PersonnelPanel.DataContext = null;
                PersonnelPanel.DataContext = yygrfdppdcb.Yygrfdppdcb.Yygrglbddcb;
                PersonnelPanel.BindRyList();
            }
        }

        private void AddMx(object sender, RoutedEventArgs e)
        {
            // Detail rows can be added only when the current survey has a Tbsj value and a
            // non-empty Tbyy.
            if (yygrfdppdcb.Yygrfdppdcb.Tbsj.HasValue && !string.IsNullOrEmpty(yygrfdppdcb.Yygrfdppdcb.Tbyy))
            {
                InfectionCaseDetail mx = new InfectionCaseDetail();
                if (yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList.FindAll(n => n.MDSTATE != ModelState.DEL).Count == 0)
                {
                    // With no live rows, numbering restarts at ID 0 and Djz 1.
                    mx.ID = 0;
                    mx.Djz = 1;
                }
                else
                {
                    // Both maxima span the whole list, deleted rows included, so numbers are not
                    // reused: rows with ID 0 and 1 and Djz 1 and 2, one marked deleted, give the
                    // new row ID 2 and Djz 3.
                    mx.ID = yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList.Max(n => n.ID) + 1;
                    mx.Djz = yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList.Max(n => n.Djz) + 1;
                }
                yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList.Insert(0, mx);

                ItemPanel.BingMxList(yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList);
            }
            else
            {
                MessageBoxEx.ShowMsg("请选择一项调查表。", MessageBoxImage.Exclamation);
            }
        }

        private void DelMx(object sender, RoutedEventArgs e)
        {
            if (sender != null)
            {
                // As with DelRy, sender must be the InfectionCaseDetail to remove.
                InfectionCaseDetail mx = sender as InfectionCaseDetail;
                yygrfdppdcb.DelMx(mx);

                ItemPanel.BingMxList(yygrfdppdcb.Yygrfdppdcb.YygrfdppdcbMxList);
            }
        }
    }
}
