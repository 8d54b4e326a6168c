/*
 * A modal dialog for editing an existing department record. The DictDept passed in is bound to the
 * form and changed in place on save. The save handler validates the name, the standard-department
 * choice and the count lengths, copies the name, standard department, editor, edit time and the
 * ICU/XSE checkbox states onto that object, and sends it through ClientPub.ImService.ModDictDept.
 * On success, it refreshes the owning ICUSettingInfo, the patient-log department list and a new
 * UCICUPatientLogP1's combo data.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// ICUSettingInfoChange.xaml 的交互逻辑
    /// </summary>
    public partial class ICUSettingInfoChange : Window
    {
        /// <summary>
        /// The list window that opened this dialog; it is reloaded after a successful save and also
        /// on cancel.
        /// </summary>
        private ICUSettingInfo ICUSetting;
        public ICUSettingInfoChange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The DataContext is cleared before d is assigned, so bindings re-evaluate even if the
        /// same object is set again; the combo item whose StandardDeptID equals d's is preselected.
        /// </summary>
        public ICUSettingInfoChange(DictDept d, List<IMServiceModel.IMService.DictStandardDept> list, ICUSettingInfo ICUSet)
            : this()
        {
            ICUSetting = ICUSet;
            DictDeptValue.DataContext = null;
            DictDeptValue.DataContext = d;
            if (list != null)
            {
                foreach (IMServiceModel.IMService.DictStandardDept dd in list)
                {
                    ComboBoxItem item = new ComboBoxItem();

                    item.Content = dd.CName;
                    item.DataContext = dd.StandardDeptID;
                    biaozhunkeshi.Items.Add(item);
                    if (d.StandardDeptID == dd.StandardDeptID)
                    {
                        item.IsSelected = true;
                    }

                }
            }
            CName.Focus();
        }

        /// <summary>
        /// Unlike the add dialog, there is no duplicate or blank-ID check; the department ID is not
        /// edited here.
        /// </summary>
        private void Upadate_Click(object sender, RoutedEventArgs e)
        {
            if (CName.Text.ToString().Trim()=="")
            {
                MessageBoxEx.ShowMsg("名称不能为空！", MessageBoxImage.Asterisk);
                return;
            }
            if (CName.Text.ToString().Length > 15)
            {
                MessageBoxEx.ShowMsg("科室名称请输入1-15个字！", MessageBoxImage.Asterisk);
                return;
            }
            if (biaozhunkeshi.SelectedItem == null)
            {
                MessageBoxEx.ShowMsg("请选择对应的标准科室！", MessageBoxImage.Asterisk);
                return;
            }
            if (BedNum.Text.ToString().Length > 10)
            {
                MessageBoxEx.ShowMsg("床位数请输入1-10位数！", MessageBoxImage.Asterisk);
                return;
            }
            if (DoctorNum.Text.ToString().Length > 10)
            {
                MessageBoxEx.ShowMsg("医生数请输入1-10位数！", MessageBoxImage.Asterisk);
                return;
            }
            if (NurseNum.Text.ToString().Length > 10)
            {
                MessageBoxEx.ShowMsg("护士数请输入1-10位数！", MessageBoxImage.Asterisk);
                return;
            }
            // Works on the object bound to the form, so any values already pushed into it by
            // bindings are saved as they stand.
            IMServiceModel.IMService.DictDept intantceDictDept = (IMServiceModel.IMService.DictDept)DictDeptValue.DataContext;
            if (biaozhunkeshi.SelectedItem != null)
            {
                intantceDictDept.StandardDeptID = ((ComboBoxItem)biaozhunkeshi.SelectedItem).DataContext.ToString();
            }
            intantceDictDept.EditorID = ClientPub.curUserInfo.Number;
            // The name is stored untrimmed, although the blank check above trims it.
            intantceDictDept.CName = CName.Text.ToString();
            intantceDictDept.EditDate = DateTime.Now;
            // Checkbox states are read directly from the controls at save time.
            intantceDictDept.isXSE = (Boolean)Dept3.IsChecked;
            intantceDictDept.isICU = (Boolean)Dept2.IsChecked;
            // Only "0" counts as success; the dialog closes either way.
            if (ClientPub.ImService.ModDictDept(intantceDictDept, ClientPub.lic) == "0")
            {
                MessageBoxEx.ShowMsg("修改成功！", MessageBoxImage.None);
                ICUSetting.BingDingInfo();
                InfectionMonitor.UCControlLibrary.Pages.PatientLog.UCPatientLog.Current.InitDept();
                UCControls.UCICUPatientLogP1 P1SetComBoxExData = new UCICUPatientLogP1();
                P1SetComBoxExData.SetComBoxExData();
            }
            else
            {
                MessageBoxEx.ShowMsg("修改失败！", MessageBoxImage.Error);
            }
            this.Close();
        }

        private void Consol_Click(object sender, RoutedEventArgs e)
        {
            // Cancel also reloads the list window before closing.
            ICUSetting.BingDingInfo();
            this.Close();
        }

        /// <summary>
        /// Same rule as the typing filter: only string data made entirely of digits may be pasted.
        /// </summary>
        private void textBox1_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            if (e.DataObject.GetDataPresent(typeof(String)))
            {
                String text = (String)e.DataObject.GetData(typeof(String));
                if (!isNumberic(text))
                {
                    e.CancelCommand();
                }
            }
            else
            {
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Space is rejected at the key level.
        /// </summary>
        private void textBox1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        private void textBox1_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            if (!isNumberic(e.Text))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// False for null or empty; otherwise true only if every char is a Unicode decimal digit.
        /// </summary>
        public static bool isNumberic(string _string)
        {
            if (string.IsNullOrEmpty(_string))
            {
                return false;
            }
            foreach (char c in _string)
            {
                if (!Char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Enter moves focus to the next control instead of reaching the focused element.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                UIElement keyboardFocus = Keyboard.FocusedElement as UIElement;
                if (keyboardFocus != null)
                {
                    keyboardFocus.MoveFocus(tRequest);
                }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

    }
}
