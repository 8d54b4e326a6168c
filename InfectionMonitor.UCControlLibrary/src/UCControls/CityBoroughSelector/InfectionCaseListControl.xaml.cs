/*
 * Code-behind for a WPF report control that lists infection-case rows in a grid and shows the
 * selected row in a detail panel. Adding and deleting rows is passed on to the host through the
 * AddMx2 and DelMx2 events, and the host pushes the resulting list back in through BingMxList. A
 * context-menu lookup opens a patient search dialog for the selected row. It then copies the
 * returned patient's name, age, sex, department and admission and discharge times into the panel
 * and the row. The sDate and eDate fields carry the lookup's date range from one search to the
 * next.
 */
using System;
using System.Collections.Generic;
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using SysPub;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// 医院感染患者调查报表
    /// </summary>
    public partial class InfectionCaseListControl : UserControl
    {
        /// <summary>
        /// Date range given to the patient search dialog; it starts as the last year and is updated
        /// after each lookup.
        /// </summary>
        private DateTime? sDate { get; set; }
        private DateTime? eDate { get; set; }

        public InfectionCaseListControl()
        {
            InitializeComponent();
            // The default range runs from one year before the control was created up to that
            // moment.
            sDate = DateTime.Now.AddYears(-1);
            eDate = DateTime.Now;
        }

        private void tbDjz_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                // Pressing Enter moves focus to the next input instead of leaving it in the field.
                ClientPub.NextUIFocus();
            }
        }
        private void cbDwsz_ExitEvent(object sender, RoutedEventArgs e)
        {
            ClientPub.NextUIFocus();
        }



        /// <summary>
        /// 添加行
        /// </summary>
        public event RoutedEventHandler AddMx2;
        /// <summary>
        ///  删除按钮
        /// </summary>
        public event RoutedEventHandler DelMx2;

        /// <summary>
        /// 添加行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The host handles the add, so this control only raises the event and then moves the
            // selection to the first row.
            AddMx2(sender, e);
            dg_List.SelectedIndex = 0;
        }



        /// <summary>
        /// 删除选择行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (dg_List.SelectedItem != null)
            {
                // The selected row is passed as the sender so the handler knows which item to
                // remove.
                DelMx2(dg_List.SelectedItem, e);
            }
            else
            {
                MessageBoxEx.ShowMsg("请选择一项删除。", MessageBoxImage.Exclamation);
            }
        }

        private void dg_List_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // When the selection becomes empty the panel keeps its previous content; only
            // BingMxList hides it.
            if (dg_List.SelectedItem != null)
            {
                A4Content.Visibility = Visibility.Visible;
                // The panel binds to the row object itself, so edits made in it change that row.
                A4Content.DataContext = dg_List.SelectedItem as InfectionCaseDetail;
            }
        }

        #region 方法
        /// <summary>
        /// 查询结构
        /// </summary>
        /// <param name="modelList"></param>
        public void BingMxList(List<InfectionCaseDetail> modelList)
        {
            // Clearing ItemsSource first makes the grid rebuild even when the host passes back the
            // same list instance.
            dg_List.ItemsSource = null;
            // Rows marked DEL stay in the host's list but are not shown.
            dg_List.ItemsSource = modelList.FindAll(n => n.MDSTATE != SysPub.Enums.ModelState.DEL);
            A4Content.DataContext = null;
            // The detail panel stays hidden until the user selects a row in the new list.
            A4Content.Visibility = Visibility.Collapsed;
        }
        #endregion
        //病案首页查询调入
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (dg_List.SelectedItem != null)
            {
                PatientInf pInfo = null;
                var model = (dg_List.SelectedItem as InfectionCaseDetail);
                // The current range is written into the row so the search dialog can read it from
                // the model.
                model.SDate = sDate;
                model.EDate = eDate;
                var frm = new FrmFindPInfo(model);
                // The dialog is modal, so frm.pInfo is read only after the user closes it.
                frm.ShowDialog();
                if (frm.pInfo != null)
                {
                    pInfo = frm.pInfo;
                    this.tbName11.Text = pInfo.PatientName;                
                    if (pInfo.Birthdate != null)
                    {
                        if (pInfo.InDate != null)
                        {
                            // Age is worked out at the admission time, not today, and only when
                            // both dates are present. Otherwise AgeBox1 keeps its old text.
                            DataTimeCalc dt = new DataTimeCalc(pInfo.Birthdate.Value, pInfo.InDate.Value);
                            AgeBox1.Text = dt.AgeYear.ToString();
                        }
                    }
                    // Sex code "0" ticks the female box and "1" the male box. Any other value
                    // leaves both boxes as they were, and neither box is ever cleared here.
                    if (pInfo.Sex == "0")
                    {
                        FemaleCheckBox1.IsChecked = true;

                    }
                    if (pInfo.Sex == "1")
                    {
                        MaleCheckBox1.IsChecked = true;
                    }
                    
                        tbRyks11.Value = pInfo.InDeptID;
                    
                    model.Rysj11 = pInfo.InDate;                  
                    model.Cysj11 = pInfo.OutDate;          
                    // The range is read back from the model, so the range the row holds after the
                    // dialog becomes the default for the next lookup.
                    sDate = model.SDate;
                    eDate = model.EDate;
                }


            }
            else
            {
                MessageBoxEx.ShowMsg("请选择一项填充。", MessageBoxImage.Exclamation);
            }
        }
    }
}
