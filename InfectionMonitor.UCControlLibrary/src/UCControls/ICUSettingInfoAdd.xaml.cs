/*
 * A modal dialog for adding a department record, flagged as ICU and/or XSE. It uses
 * standard-department choices supplied by the caller and the department list held by
 * ICUSettingInfo. The save handler validates the form and checks the ID and name against that
 * list. It then builds a DictDept, sends it through ClientPub.ImService.AddDictDept, and on
 * success refreshes the owning ICUSettingInfo, the patient-log department list and a new
 * UCICUPatientLogP1's combo data. The count boxes accept only digits through the paste, key and
 * text-input handlers, and Enter moves focus to the next control.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;
namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// ICUSettingInfoAdd.xaml 的交互逻辑
    /// </summary>
    public partial class ICUSettingInfoAdd : Window
    {
        /// <summary>
        /// The list window that opened this dialog; its BingDingInfo is called after a successful
        /// add, and it stays null if the parameterless constructor is used.
        /// </summary>
        private ICUSettingInfo ICUSetting;
        public ICUSettingInfoAdd()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each standard department becomes one combo item: Content shows CName and DataContext
        /// holds StandardDeptID, which the save handler reads back; a null list leaves the combo
        /// empty, so saving stops at the selection check.
        /// </summary>
        public ICUSettingInfoAdd(List<IMServiceModel.IMService.DictStandardDept> list,ICUSettingInfo ICUSet)
            : this()
        {
            ICUSetting = ICUSet;
            if (list != null)
            {
                foreach (IMServiceModel.IMService.DictStandardDept dd in list)
                { 
                    ComboBoxItem item=new ComboBoxItem();
                    
                    item.Content=dd.CName;
                    item.DataContext=dd.StandardDeptID;
                    biaozhunkeshi.Items.Add(item);

                }
            }
            DeptID.Focus();
        }

        /// <summary>
        /// Checks run in order and each failure shows a message and returns with the dialog still
        /// open; once the service is called, the dialog closes whether the add succeeded or not.
        /// </summary>
        private void AddICUInfo_Click(object sender, RoutedEventArgs e)
        {
            Boolean isExistDeptID = false;
            Boolean isExistName = false;
            // Duplicates are checked against the static list held by ICUSettingInfo; when it is
            // null, no duplicate check runs.
            List<IMServiceModel.IMService.DictDept> dictDeptList = ICUSettingInfo.dictDeptList1;
            if (dictDeptList != null)
            {
                // The loop stops at the first entry matching either ID or name, so if entry 1
                // matches the name and entry 2 the ID, only the name flag is set.
                foreach (IMServiceModel.IMService.DictDept depts in dictDeptList)
                {
                    if (DeptID.Text.ToString().Trim() == depts.DeptID)
                    {
                        isExistDeptID = true;
                        break;
                    }
                    if (CName.Text.ToString().Trim() == depts.CName)
                    {
                        isExistName = true;
                        break;
                    }
                }
            }
            if (isExistDeptID)
            {
                MessageBoxEx.ShowMsg("ICU编号已经存在！", MessageBoxImage.Asterisk);
                return;
            }
            if (isExistName)
            {
                MessageBoxEx.ShowMsg("ICU名称已经存在！", MessageBoxImage.Asterisk);
                return;
            }

            // Blank checks use trimmed text and run after the duplicate checks.
            if (DeptID.Text.ToString().Trim()=="" || CName.Text.ToString().Trim()=="")
            {
                MessageBoxEx.ShowMsg("必填项,请不要输入空值！", MessageBoxImage.Asterisk);
                return;
            }
            // Length limits use the untrimmed text, so surrounding spaces count: "ICU " is 4
            // characters.
            if (DeptID.Text.ToString().Length > 50)
            {
                MessageBoxEx.ShowMsg("科室编号，请输入1-50个字符！", MessageBoxImage.Asterisk );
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
            // Empty count boxes pass these checks and reach CIntNull as empty strings.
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


            IMServiceModel.IMService.DictDept intantceDictDept=new IMServiceModel.IMService.DictDept();
            intantceDictDept.CName =CName.Text.ToString().Trim();
            intantceDictDept.DeptID=DeptID.Text.ToString().Trim();
            if (biaozhunkeshi.SelectedItem != null)
            {
                // Reads back the StandardDeptID stored in the item's DataContext by the
                // constructor.
                intantceDictDept.StandardDeptID = ((ComboBoxItem)biaozhunkeshi.SelectedItem).DataContext.ToString();
            }
            intantceDictDept.NurseNum = SysPub.WelvaraConvert.CIntNull(NurseNum.Text.ToString().Trim());
            intantceDictDept.DoctorNum = SysPub.WelvaraConvert.CIntNull(DoctorNum.Text.ToString().Trim());
            intantceDictDept.BedNum = SysPub.WelvaraConvert.CIntNull(BedNum.Text.ToString().Trim().Trim());
            // These flags reflect only what Dept_Click has recorded; a box never clicked leaves
            // its flag false.
            intantceDictDept.isICU =isICU;
            intantceDictDept.isXSE =isXSE;
            intantceDictDept.EditDate = DateTime.Now;
            intantceDictDept.EditorID = ClientPub.curUserInfo.Number;
            // Only the string "0" counts as success; any other result is reported as failure.
            if (ClientPub.ImService.AddDictDept(intantceDictDept, ClientPub.lic) == "0")
            {
                MessageBoxEx.ShowMsg("添加成功！", MessageBoxImage.None);
                ICUSetting.BingDingInfo();
                InfectionMonitor.UCControlLibrary.Pages.PatientLog.UCPatientLog.Current.InitDept();
                UCControls.UCICUPatientLogP1 P1SetComBoxExData = new UCICUPatientLogP1();
                P1SetComBoxExData.SetComBoxExData();
            }
            else
            {
                MessageBoxEx.ShowMsg("添加失败！", MessageBoxImage.Error);
            }
            this.Close();
        }

        private void Consol_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Set only by Dept_Click from checkboxes named Dept2 (isICU) and Dept3 (isXSE).
        /// </summary>
        private Boolean isICU = false;
        private Boolean isXSE = false;
        
        private void Dept_Click(object sender, RoutedEventArgs e)
        {
            CheckBox ch = (CheckBox)sender;
            if (ch != null)
            {
                String chName = ch.Name.ToString();
                // Dispatch is by the checkbox's Name; clicks from any other checkbox are ignored.
                switch (chName)
                {
                    case "Dept2":
                        {
                            isICU = (Boolean)ch.IsChecked;
                            break;
                        }
                    case "Dept3":
                        {
                            isXSE =(Boolean)ch.IsChecked;
                            break;
                        }
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Cancels a paste unless it carries string data made only of digits, e.g. "123" goes
        /// through, while "12a" or non-text data is refused.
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
        /// Space is blocked here at the key level so that no space reaches the count boxes.
        /// </summary>
        private void textBox1_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each piece of typed text must be all digits, or it is swallowed.
        /// </summary>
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
        /// Null or empty input gives false; otherwise every char must satisfy Char.IsDigit, which
        /// accepts Unicode decimal digits beyond 0-9, so "007" is true and "-1" false.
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
        /// Enter is turned into a move to the next focusable control and marked handled; other keys
        /// go straight to the base handler.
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
