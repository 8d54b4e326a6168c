/*
 * Code-behind for one editable infection-case row whose DataContext is an InfectionCaseDetail. Its
 * add and delete buttons raise the AddMx and DelMx events for the host to handle. A patient lookup
 * button opens the search dialog and copies the chosen patient's details into the fields and the
 * bound model. Both department pickers take their choices from the shared ClientPub.dicDeptList.
 */
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using SysPub;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using InfectionMonitor.UCControlLibrary.PubControls;

namespace InfectionMonitor.UCControlLibrary.UCControls.CityBoroughSelector
{
    /// <summary>
    /// 医院感染患者调查表明细
    /// </summary>
    public partial class InfectionCaseListItem : UserControl
    {
        /// <summary>
        /// 添加行
        /// </summary>
        public event RoutedEventHandler AddMx;
        /// <summary>
        ///  删除按钮
        /// </summary>
        public event RoutedEventHandler DelMx;

        public InfectionCaseListItem()
        {
            InitializeComponent();
            // Both department pickers share the same list, so they offer the same choices.
            tbRyks11.DropDownList = ClientPub.dicDeptList;
            tbRyks12.DropDownList = ClientPub.dicDeptList;
        }

        private void tbDjz_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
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
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            AddMx(sender, e);
        }

        /// <summary>
        /// 删除选择行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // This row's own data object is sent as the sender, so the host can find which item to
            // delete.
            DelMx(this.DataContext, e);
        }

        /// <summary>
        /// 患者调入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            PatientInf pInfo = null;
            // The row's bound model is given to the search dialog and later receives the admission
            // and discharge times.
            InfectionCaseDetail model = this.DataContext as InfectionCaseDetail;
            var frm = new FrmFindPInfo(model);
            frm.ShowDialog();
            if (frm.pInfo != null)
            {
                pInfo = frm.pInfo;
                this.tbName11.Text = pInfo.PatientName;
                if (pInfo.Birthdate != null)
                {
                    if (pInfo.InDate != null)
                    {
                        // Age is computed at the admission time and only when both birth and
                        // admission dates exist.
                        DataTimeCalc dt = new DataTimeCalc(pInfo.Birthdate.Value, pInfo.InDate.Value);
                        AgeBox1.Text = dt.AgeYear.ToString();
                    }
                }
                // "0" ticks the female box and "1" the male box. Other codes change neither box,
                // and neither box is cleared.
                if (pInfo.Sex == "0")
                {
                    FemaleCheckBox1.IsChecked = true;

                }
                if (pInfo.Sex == "1")
                {
                    MaleCheckBox1.IsChecked = true;
                }
                
                 tbRyks11.Value = pInfo.InDeptID;
                            
                // Here the admission time is stored in Rzkssj11, while the list control's lookup
                // stores it in Rysj11.
                model.Rzkssj11 = pInfo.InDate;

                model.Cysj11 = pInfo.OutDate;
                
            }
        }

    }
}
