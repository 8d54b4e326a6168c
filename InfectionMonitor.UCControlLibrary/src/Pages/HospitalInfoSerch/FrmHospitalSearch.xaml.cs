/*
 * Dialog for picking a hospital. The constructor loads hospital records through
 * ClientPub.ImService for the current user's HospitalID and binds them to the grid. As the user
 * types, a filter is set on the grid's item view. The text box shows a placeholder while empty,
 * and the focus handlers swap it in and out. The TextChanged handler skips the placeholder text so
 * that it never acts as a search term.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using InfectionMonitor.UCControlLibrary.PubControls;
using System.Windows.Data;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
 


namespace InfectionMonitor.UCControlLibrary.Pages.HospitalInfoSerch
{
    /// <summary>
    /// FrmHospitalSearch.xaml 的交互逻辑
    /// </summary>
    public partial class FrmHospitalSearch : Window
    {
        /// <summary>
        /// Filled by the out parameter of GetHospitalInfoByCondition. The grid is bound to this
        /// list only when that call returns "0".
        /// </summary>
        private List<IMServiceModel.IMService.DictHospitalInfo> target_dicHsopitalInfolist = new List<IMServiceModel.IMService.DictHospitalInfo>();

        public FrmHospitalSearch(Window window)
        {
            InitializeComponent();
            Owner = window;
            Binding();
           
        }

        #region 方法

        /// <summary>
        /// 绑定医院数据
        /// </summary>

        private void Binding()
        {
            string result = ClientPub.ImService.GetHospitalInfoByCondition(out target_dicHsopitalInfolist, ClientPub.lic, ClientPub.curUserInfo.HospitalID);
            // Any result other than "0" is treated as an error message and shown to the user. In
            // that case the grid stays unbound.
            if (result == "0")
            {
                this.dg_HospitalList.ItemsSource = target_dicHsopitalInfolist;
            }
            else
                MessageBoxEx.ShowMsg(result);
     
        }
        #endregion

        private void txt_Conditions_TextChanged(object sender, TextChangedEventArgs e)
        {           
            string _Conditions = this.txt_Conditions.Text.Trim();
            // Text set by the focus handlers also raises this event. The placeholder check keeps
            // that text from becoming a filter, and the null check covers the event firing before
            // the grid exists.
            if (this.dg_HospitalList != null && this.txt_Conditions.Text != "输入医院编码\\医院名称")
            {
                // The lambda captures the trimmed condition, so each keystroke installs a new
                // filter. For example, when the box is cleared, the filter passes every row. The
                // placeholder then written on focus loss is skipped, so all rows stay visible.
                dg_HospitalList.Items.Filter = m =>
                {
                    if (string.IsNullOrEmpty(_Conditions))
                    {
                        return true;
               }
                    IMServiceModel.IMService.DictHospitalInfo t = m as IMServiceModel.IMService.DictHospitalInfo;
                    // A row matches if the condition appears in HospitalID or Name, or if the
                    // uppercased condition appears in the value GetPym returns for the name. The
                    // first two checks are case-sensitive.
                    if (t.HospitalID.Contains(_Conditions)
                        || t.Name.Contains(_Conditions)
                        || SysPub.WelvaraStr.GetPym(t.Name).Contains(_Conditions.ToUpper()))
                        return true;
                    return false;
                };
            }
        }

        private void txt_Conditions_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(this.txt_Conditions.Text.Trim()))
            {

                this.txt_Conditions.Text = "输入医院编码\\医院名称";
                this.txt_Conditions.Foreground = System.Windows.Media.Brushes.Gray;
            }
        }

        private void txt_Conditions_GotFocus_1(object sender, RoutedEventArgs e)
        {
            if (this.txt_Conditions.Text.Trim() == "输入医院编码\\医院名称")
            {
                this.txt_Conditions.Text = "";
            }
        }
    }
}
