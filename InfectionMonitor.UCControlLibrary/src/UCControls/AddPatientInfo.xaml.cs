/*
 * Collects a new ICU patient record in a dialog and submits it to the IM service. On load, the
 * department and ICU combo boxes are filled from the service, and a PatientInf instance is bound
 * to the patient panel; its property changes drive the age display and the date-order warnings.
 * Choosing an ICU department looks up its isXSE flag. That flag switches between two input sets
 * (InNo, AgeYear, AgeMonth and AgeDay with a birth date, or InNo1 and AgeYear1) and enables the
 * weight choice. Adding runs ordered checks, builds a fresh PatientInf from the controls and bound
 * dates, sends it, and on success refreshes the patient log and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using IMServiceModel.IMService;
using  SysPub;
using System.ComponentModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// AddPatientInfo.xaml 的交互逻辑
    /// </summary>
    public partial class AddPatientInfo : Window
    {
        /// <summary>
        /// Set by ICUCode_SelectChange from the chosen ICU department's isXSE flag, and decides
        /// which input set is validated, read and shown. It starts false, so until an ICU
        /// department is picked the InNo1/AgeYear1 inputs and SexOptionsAltPanel are the ones read.
        /// </summary>
        private bool isXSE = false ;
        public AddPatientInfo()
        {
            InitializeComponent();

            this.Loaded += AddPatientInfo_Loaded ;
        }
        /// <summary>
        /// Holds the Birthdate, InDate and OutDate values that btn_Add_Click validates and copies;
        /// every other field of the saved record is read straight from controls.
        /// </summary>
        private PatientInf target_patientInfo = new PatientInf();
        private void AddPatientInfo_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            patient.DataContext = target_patientInfo;
            target_patientInfo.PropertyChanged += new PropertyChangedEventHandler(target_patientInfo_PropertyChanged);
        }
        /// <summary>
        /// 对于病人的出生日期，入ICU日期，出ICU日期进行比较
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void target_patientInfo_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Recomputes the age boxes from the new birth date against the service's current time
            // rather than the local clock.
            if (e.PropertyName == "Birthdate" && target_patientInfo.Birthdate != null)
            {
                DataTimeCalc dc = new DataTimeCalc(DateTime.Parse(target_patientInfo.Birthdate.ToString()), ClientPub.ImService.GetDateTime(ClientPub.lic));
                AgeYear.Text = dc.AgeYear.ToString();
                AgeMonth.Text = dc.AgeMonth.ToString();
                AgeDay.Text = dc.AgeDays.ToString();
            }
            // InDate and OutDate changes run the same two checks. A birth date after the ICU entry
            // date is reported first and returns, so the out-date check is skipped until that is
            // resolved; otherwise an out date earlier than the in date is reported. These checks
            // only warn and leave the entered value in place.
            if (e.PropertyName == "InDate")
            {
                if (
                   target_patientInfo.Birthdate > target_patientInfo.InDate)
                {
                    MessageBoxEx.ShowMsg("出生日期应早于入ICU日期", MessageBoxImage.Asterisk);
                    return;
                }
                if (target_patientInfo.OutDate != null)
                {
                    if (target_patientInfo.OutDate < target_patientInfo.InDate)
                    {
                        MessageBoxEx.ShowMsg("入ICU日期应早于出ICU日期", MessageBoxImage.Asterisk);
                    }
                }
            }
            if (e.PropertyName == "OutDate")
            {
                if (
                target_patientInfo.Birthdate > target_patientInfo.InDate)
                {
                    MessageBoxEx.ShowMsg("出生日期应早于入ICU日期", MessageBoxImage.Asterisk);
                    return;
                }
                if (target_patientInfo.OutDate != null)
                {
                    if (target_patientInfo.OutDate < target_patientInfo.InDate)
                    {
                          MessageBoxEx.ShowMsg("入ICU日期应早于出ICU日期", MessageBoxImage.Asterisk);
                    }
                }
            }
        }

        /// <summary>
        /// 添加病人信息按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //未选择ICU科室时添加病人信息
            if (string.IsNullOrEmpty(ICUCode.Text.ToString().Trim()))
            {
                // Checks run in this order and the first failure shows its message and returns, so
                // nothing is sent to the service until every check passes.
                MessageBoxEx.ShowMsg("请选择ICU科室", MessageBoxImage.Asterisk);
                return;
            }
            //未选择科室时添加病人信息
            if ((InDeptID.SelectedItem == null))
            {
                MessageBoxEx.ShowMsg("请选择科室", MessageBoxImage.Asterisk);
                return;
            }
            //未填写病人姓名时添加病人信息
            if (string.IsNullOrEmpty(PatientName.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写病人姓名", MessageBoxImage.Asterisk);
                return;
            }

            //未填写住院号时添加病人信息
            if (string.IsNullOrEmpty(InNo.Text.Trim()) && isXSE)
            {
                // InNo is required only when isXSE is true and the next check requires InNo1
                // otherwise, so exactly one of the two number boxes is enforced.
                MessageBoxEx.ShowMsg("请填写住院号", MessageBoxImage.Asterisk);
                return;
            }

            //非新生儿科室下住院号未填写
            if (string.IsNullOrEmpty(InNo1.Text.Trim()) && !isXSE)
            {
                MessageBoxEx.ShowMsg("请填写住院号", MessageBoxImage.Asterisk);
                return;
            }


            //新生儿科室下出生日期未填写
            if (isXSE && (target_patientInfo.Birthdate == null || target_patientInfo.Birthdate < System.DateTime.Parse("1901-01-01")))
            {
                // A birth date before 1901-01-01 counts as not filled in, the same rule applied to
                // InDate below.
                MessageBoxEx.ShowMsg("请填写出生日期", MessageBoxImage.Asterisk);
                return;
            }

            //非新生儿科室下年龄未输入
            if (string.IsNullOrEmpty(AgeYear1.Text.Trim()) && !isXSE)
            {
                // AgeYear1 is required only when isXSE is false; AgeYear, AgeMonth and AgeDay are
                // not checked because they are filled from the birth date.
                MessageBoxEx.ShowMsg("请填写年龄", MessageBoxImage.Asterisk);
                return;
            }

            //未填写ICU时诊断
            if (string.IsNullOrEmpty(ICD10.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写ICU时诊断", MessageBoxImage.Asterisk);
                return;
            }

            //未填写入ICU时间
            if (target_patientInfo.InDate == null || target_patientInfo.InDate < System.DateTime.Parse("1901-01-01"))
            {
                MessageBoxEx.ShowMsg("请填写入ICU日期", MessageBoxImage.Asterisk);
                return;
            }

            //出生日期应早于入ICU日期
            if (target_patientInfo.Birthdate > target_patientInfo.InDate)
            {
                MessageBoxEx.ShowMsg("出生日期应早于入ICU日期", MessageBoxImage.Asterisk);
                return;
            }

            //入ICU日期不能大于当前系统日期
            if (target_patientInfo.InDate > ClientPub.ImService.GetDateTime(ClientPub.lic))
            {
                // The limit is the service's current time, fetched anew for each of these two
                // checks, not the client's clock.
                MessageBoxEx.ShowMsg("入ICU日期不能大于当前系统日期", MessageBoxImage.Asterisk);
                return;
            }

            //出ICU日期不能大于当前系统日期
            if (target_patientInfo.OutDate > ClientPub.ImService.GetDateTime(ClientPub.lic))
            {
                // The out date itself is not required; only a filled-in out date later than the
                // service time is refused.
                MessageBoxEx.ShowMsg("出ICU日期不能大于当前系统日期", MessageBoxImage.Asterisk);
                return;
            }
            PatientInf patientInf = new PatientInf();
           

            // The department saved is the DeptID string held in the selected ICUCode item's
            // DataContext, put there by Window_Loaded_1.
            patientInf.InDeptID = ((ComboBoxItem)ICUCode.SelectedItem).DataContext.ToString() ;

            //赋值病人姓名
            patientInf.PatientName = PatientName.Text.Trim();
            //床位号
            patientInf.BedNO = bedNO.Text.Trim();
            //新生儿科室
            if (isXSE)
            {
                //赋值住院号
                patientInf.InNo = InNo.Text.Trim();
                //获取性别
                patientInf.Sex = getSex();
                //赋值出生日期
                patientInf.Birthdate = target_patientInfo.Birthdate;
                // The three age parts are taken from the age boxes that the birth-date handlers
                // fill, each parsed with Convert.ToInt32 after trimming.
                patientInf.AgeYear = System.Convert.ToInt32(AgeYear.Text.Trim());
                patientInf.AgeMonth = System.Convert.ToInt32(AgeMonth.Text.Trim());
                patientInf.AgeDay = System.Convert.ToInt32(AgeDay.Text.Trim());
            }
            else
            {
                //赋值住院号
                patientInf.InNo = InNo1.Text.Trim();
                patientInf.Sex = getSex();
                System.DateTime d;
                // With no birth date input in this branch, one is derived from the entered years
                // and the service date by DataTimeCalc.CalcBirthday, with AgeYear1 converted by
                // WelvaraConvert.CInt using 0 as its second argument. AgeYear, AgeMonth and AgeDay
                // are left unset here.
                d = DataTimeCalc.CalcBirthday(WelvaraConvert.CInt(AgeYear1.Text.Trim().ToString(), 0), ClientPub.ImService.GetDateTime(ClientPub.lic));
                patientInf.Birthdate = d; 
            }
            //获取该科室是否属于新生儿科室
            DictDept dict = new DictDept();
            // The isXSE flag is fetched again for the department being saved instead of reusing
            // the field, and this lookup alone decides whether Weight is filled or set to null.
            ClientPub.ImService.GetDictDept(out dict, patientInf.InDeptID ,ClientPub.lic);

            //只有新生儿科室记录体重
            if (dict.isXSE)
            {
                //赋值体重
                patientInf.Weight = getWeight();
            }
            else
            {
                patientInf.Weight = null;
            }
            //赋值ICU时诊断
            patientInf.ICD10 = ICD10.Text.Trim();

            //赋值入ICU日期
            patientInf.InDate = target_patientInfo.InDate;

            //出ICU日期
            patientInf.OutDate = target_patientInfo.OutDate;
            //报告录入时间
            patientInf.ReportDate = ClientPub.ImService.GetDateTime(ClientPub.lic);
            //编辑日期
            patientInf.EditDate = ClientPub.ImService.GetDateTime(ClientPub.lic);
            //调查日期
            patientInf.SurveyDate = SysPub.WelvaraConvert.CDateTimeNull(null,null);
            //调用业务层方法添加病人信息
            PatientInf patient_inf = new PatientInf();
            // The ICU department ID goes both inside the record and as a separate argument. A
            // return of "0" means success, and patient_inf then holds the record returned by the
            // service; any other string is shown as the error text.
            string msg = ClientPub.ImService.AddPatientInf1(out patient_inf, ClientPub.lic, patientInf, ((ComboBoxItem)ICUCode.SelectedItem).DataContext.ToString());
            if (msg =="0")
            {
                MessageBoxEx.ShowMsg("添加病人信息成功",  MessageBoxImage.None);
                // The patient log is refreshed through its static Current instance only when it
                // has a selected department, passing the record the service returned.
                if (Pages.PatientLog.UCPatientLog.SelectedDept != null)
                {
                    Pages.PatientLog.UCPatientLog.Current.SetSource(Pages.PatientLog.UCPatientLog.SelectedDept, patient_inf);
                }

            }

            else
            {
                MessageBoxEx.ShowMsg(msg,  MessageBoxImage.Hand);
                // A failed add keeps the dialog and its entries open, so they can be corrected.
                return;
            }


            // Reached only after a successful add.
            this.Close();
        }

        /// <summary>
        /// 获取病人性别
        /// </summary>
        /// <returns></returns>
        private string getSex()
        {
            // Defaults to "1" when no radio button in the panel is checked. The panel read follows
            // isXSE (SexOptionsPanel when true, SexOptionsAltPanel otherwise), matching the one
            // ICUCode_SelectChange makes visible. A checked button showing the male label yields
            // "1"; any other checked button yields "0".
            string sex = "1";
            //新生儿科室
            if (isXSE)
            {
                //循环获取被选中的性别单选按钮
                foreach (var r in SexOptionsPanel.Children)
                {
                    if (r is RadioButton && ((RadioButton)r).IsChecked == true)
                    {
                        //赋值病人性别
                        if (((RadioButton)r).Content.ToString() == "男")
                        {
                            sex = "1";
                            break;
                        }
                        else
                        {
                            sex = "0";
                            break;
                        }
                    }
                }
            }
            else
            {
                //非新生儿科室,循环获取被选中的性别单选按钮
                foreach (var r in SexOptionsAltPanel.Children)
                {
                    if (r is RadioButton && ((RadioButton)r).IsChecked == true)
                    {
                        //赋值病人性别
                        if (((RadioButton)r).Content.ToString() == "男")
                        {
                            sex = "1";
                            break;
                        }
                        else
                        {
                            sex = "0";
                            break;
                        }
                    }
                }

            }
            return sex;
        }

        /// <summary>
        /// Maps the checked weight radio button to a band code. The three listed labels give 0, 1
        /// and 2 and any other checked label gives 3, so "1501g～2500g" yields 2.000. With nothing
        /// checked the result stays 0, the same as the lowest band. The loop does not stop at a
        /// match, so if several were checked the last one would win.
        /// </summary>
        private decimal getWeight()
        {
            decimal weight = 0.000M;
            foreach (var r in this.WeightOptionsPanel.Children )
            {
                if (r is RadioButton && ((RadioButton)r).IsChecked == true)
                {
                    switch (((RadioButton)r).Content.ToString())
                    {
                        case "≤1000g":
                            weight = 0.000M;
                            break;
                        case "1001g～1500g":
                            weight = 1.000M;
                            break;
                        case "1501g～2500g":
                            weight = 2.000M;
                            break;
                        default : weight = 3.000M ;
                             break ;
                    }

                }
            }
            return weight;
        }


        //选择日期事件
        private void Birthdate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Same age computation as the Birthdate branch of the PropertyChanged handler; the
            // date is read from the bound PatientInf, not from the event arguments.
            DataTimeCalc dc = new DataTimeCalc(DateTime.Parse(target_patientInfo.Birthdate.ToString()), ClientPub.ImService.GetDateTime(ClientPub.lic));
            AgeYear.Text = dc.AgeYear.ToString();
            AgeMonth.Text = dc.AgeMonth.ToString();
            AgeDay.Text = dc.AgeDays.ToString();
        }
        //入ICU日期选择事件
        private void InDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
 
        }

        /// <summary>
        /// 专科选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ICUCode_SelectChange(object sender, SelectionChangedEventArgs e)
        {
            //获取ICU Code
            string code =  ((ComboBoxItem)ICUCode.SelectedItem).DataContext.ToString();
            DictDept dept = new DictDept();
            ClientPub.ImService.GetDictDept(out dept, code,ClientPub.lic);

           // The flag comes from a fresh GetDictDept lookup on the selected item's DeptID, so
           // every later validation and read follows the newly chosen department.
           isXSE = dept.isXSE;
            // All four weight buttons are cleared on every switch, so a weight picked under one
            // department is not carried to another.
            WeightUpTo1000gRadio.IsChecked = false;
            Weight1001To1500gRadio.IsChecked = false;
            Weight1501To2500gRadio.IsChecked = false;
            WeightOver2500gRadio.IsChecked = false;
           //非新生儿专科
            if (!dept.isXSE)
            {
                // Switching to a department without isXSE greys the weight panel and clears InNo,
                // the age boxes and the bound birth date. Switching the other way clears InNo1 and
                // AgeYear1. Either way, stale values from the hidden input set do not remain, and
                // the matching sex panel that getSex reads is shown.
                WeightOptionsPanel.Background = Brushes.DarkGray; 
                InNo.Text = "";
                AgeYear.Text = "";
                AgeMonth.Text = "";
                AgeDay.Text = "";
                target_patientInfo.Birthdate = null;
                SexOptionsPanel.Visibility = Visibility.Collapsed;
                SexOptionsAltPanel.Visibility = Visibility.Visible;
            }
            else
            {
                WeightOptionsPanel.Background = Brushes.White ;
                InNo1.Text = "";
                AgeYear1.Text = "";
                SexOptionsPanel.Visibility = Visibility.Visible;
                SexOptionsAltPanel.Visibility = Visibility.Collapsed;

            }
        }

        private void OutDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            
        }
        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded_1(object sender, System.Windows.RoutedEventArgs e)
        {
            // Fills InDeptID with every department and ICUCode with the ICU departments, each item
            // carrying DeptID in DataContext and CName as its text; btn_Add_Click and
            // ICUCode_SelectChange read the ID back from DataContext. If the first list comes back
            // null, neither box is filled and only the message is shown.
            List<DictDept> dept_list = new List<DictDept>();
            ClientPub.ImService.GetAllDictDept(out dept_list, ClientPub.lic);
            if (dept_list != null)
            {
                //创建病室数据集合
                for (int i = 0; i < dept_list.Count; i++)
                {
                    ComboBoxItem cmboitem = new ComboBoxItem();
                    cmboitem.DataContext = dept_list[i].DeptID.ToString();
                    cmboitem.Content = dept_list[i].CName.ToString();
                    InDeptID.Items.Add(cmboitem);
                }
                // The same list is reused as the out target for the ICU call, so it is emptied
                // first.
                dept_list.Clear();

                ClientPub.ImService.GetICUDictDept(out dept_list, ClientPub.lic);
                for (int i = 0; i < dept_list.Count; i++)
                {
                    ComboBoxItem cmboitem = new ComboBoxItem();
                    cmboitem.DataContext = dept_list[i].DeptID.ToString();
                    cmboitem.Content = dept_list[i].CName.ToString();
                    ICUCode.Items.Add(cmboitem);
                }
            }
            else
            {
                MessageBoxEx.ShowMsg("还没有设置科室！", MessageBoxImage.Asterisk);
            }
        }

        private void btn_Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Close();
        }

        private void textBox1_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
        {
            // Cancels each text input that is not made up entirely of digits, so letters, signs
            // and decimal points are not typed into the box.
            if (!isNumberic(e.Text))
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }
        public static bool isNumberic(string _string)
        {
            // Null or empty text counts as not numeric. char.IsDigit accepts any Unicode decimal
            // digit, not only ASCII 0 to 9.
            if (string.IsNullOrEmpty(_string))
                return false;

            foreach (char c in _string)
            {
                if (!char.IsDigit(c))
                {
                    //非数字
                    return false;
                }
            }

            //是数字
            return true;
        }
    }
}
