/*
 * Edits and prints one patient's ICU log page in WPF: a header grid bound to a PatientInf, and a
 * DataGrid whose rows carry 31 day fields, A1 to A31, shown as check boxes. Init fetches the log
 * from ClientPub.ImService, moves its first two rows into the StringA and DateString panels and
 * binds the rest to the grid; Save puts those two rows back in front, stores the log and the
 * patient, then reloads the page. The check box handlers share the load flag, the isCheckBoxEvent
 * flag and the Shift-range state. In rows from the fourth on, they call UCICUPatientLogP2 to set
 * or delete an infection for the value in DateString's matching field. Print and PrintNull feed
 * the same local RDLC report four data sets, built either from the bound data or from a blank
 * form.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using IMServiceModel.IMService;
using System.Collections.ObjectModel;
using InfectionMonitor.UCControlLibrary.PubControls;
using MessageBoxEx = SysPub.MessageBoxEx;
using SysPub;
using System.Windows.Interop;
using InfectionMonitor.UCControlLibrary.Pages.PatientLog;
using Microsoft.Reporting.WinForms;


namespace InfectionMonitor.UCControlLibrary.UCControls
{
    /// <summary>
    /// UCICUPatientLogP1.xaml 的交互逻辑
    /// </summary>
    public partial class UCICUPatientLogP1 : UserControl
    {
        /// <summary>
        /// True while an Init call is rebinding data. Load returns an empty string, and the
        /// infection branches of both check box handlers are skipped, until Init sets it back to
        /// false.
        /// </summary>
        bool load = true;
        /// <summary>
        /// Patient passed to the last Init call. my_Event reloads with it, the Unchecked handler
        /// reads its InDeptID, and GetPatientInf falls back to its Weight.
        /// </summary>
        PatientInf pinf = new PatientInf();
        /// <summary>
        /// Raised with true as sender on each check box change, each cname text change and each
        /// checked radio button.
        /// </summary>
        public event EventHandler myEvent;

        public static UCICUPatientLogP1 Instance;
        /// <summary>
        /// Guards the Loaded handler so the 31 day columns and the department list are built once;
        /// a second Loaded event would otherwise add a second set of columns.
        /// </summary>
        private bool isloaded = false;
        /// <summary>
        /// Log view last fetched by Init. Save, GetICUPatientLogView and InitNew reuse it, so one
        /// of the Init overloads must run before them.
        /// </summary>
        private ICUPatientLogView ipView;

        /// <summary>
        /// Set by UserControl_KeyDown_1 when Shift goes down and cleared on any key release. In the
        /// first three grid rows it turns two clicks in one row into a range fill.
        /// </summary>
        private bool isMultipSel;
        /// <summary>
        /// Day numbers, 1 to 31, clicked to the checked state in range mode; the first entry is the
        /// range anchor. Each handler ignores a range click while the other list still holds
        /// entries, so this list and UNMultip are never both filled.
        /// </summary>
        List<int> Multip = new List<int>();
        /// <summary>
        /// Day numbers clicked to the unchecked state in range mode, the mirror of Multip for
        /// unchecking a range.
        /// </summary>
        List<int> UNMultip = new List<int>();
        /// <summary>
        /// IsChecked state left by the previous click. A range fill needs the second click to leave
        /// its box in the same state, and the text form of this value, "True" or "False", is
        /// written to every field in the range.
        /// </summary>
        private bool? Multipbool = null;
        /// <summary>
        /// Grid row index of the previous click; a range fill requires the second click to be in
        /// the same row.
        /// </summary>
        private int SelIndex;
        /// <summary>
        /// Cleared just before the code itself sets a box's IsChecked or a bound field, so the
        /// Checked or Unchecked event that follows skips all handler logic. Each handler sets it
        /// back to true when it ends.
        /// </summary>
        private bool isCheckBoxEvent = true; 
        /// <summary>
        /// Log id of the loaded view, copied from ipView by Init and InitNew and passed to the
        /// report as the LogID parameter.
        /// </summary>
        public int? LogID = 0;

        /// <summary>
        /// Page given to the last Init(page, ...) call, or the page Save switched to; my_Event
        /// reloads this page.
        /// </summary>
        private int Nowpage;
        /// <summary>
        /// Number of "True" day fields in the first six grid rows, counted by Init(PatientInf).
        /// </summary>
        public int Num =0;
        public int Num1=0;
        /// <summary>
        /// Only the XAML tree is created here; the day columns and the department list are added in
        /// the Loaded handler.
        /// </summary>
        public UCICUPatientLogP1()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(UCICUPatientLogP1_Loaded);
        }

        /// <summary>
        /// Adds 31 template columns whose check boxes bind two-way to the row's A1 to A31
        /// properties, subscribes to UCICUPatientLogP2's event and fills the department list.
        /// isloaded stops this from running twice.
        /// </summary>
        private void UCICUPatientLogP1_Loaded(object sender, RoutedEventArgs e)
        {
            if (!isloaded)
            {
                // Column i binds to the property "A" + i, so column 1 is A1 and column 31 is A31;
                // both handlers later recover i by parsing that binding path.
                for (int i = 1; i <= 31; i++)
                {
                    System.Windows.Controls.DataGridTemplateColumn dc = new System.Windows.Controls.DataGridTemplateColumn();
                    dc.Width = 20;
                    // The check box is built through a FrameworkElementFactory because a template
                    // column needs a template, not a control instance. Every cell created from the
                    // template gets its own box bound to that row.
                    FrameworkElementFactory display = new FrameworkElementFactory(typeof(CheckBox));
                    //控件显示错误.原因在于对于DataGrid控件中的CheckBox的数据绑定的方式,需要为之设置模板
                    Binding b1 = new Binding("A" + i.ToString());
                    // PropertyChanged pushes each click into the row's A field right away, so the
                    // handlers and a later Save or Print read the new value.
                    b1.Mode = BindingMode.TwoWay;
                    b1.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
                    display.SetValue(CheckBox.IsCheckedProperty, b1);
                    display.SetValue(CheckBox.BorderThicknessProperty, new Thickness(0, 0, 0, 0));
                    display.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    display.SetValue(CheckBox.HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
                    display.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);

                    display.SetValue(CheckBox.VerticalContentAlignmentProperty, VerticalAlignment.Center);
                    // Only the display template gets the Checked and Unchecked handlers; the
                    // editing template below binds the same field but has no handlers attached.
                    display.AddHandler(CheckBox.CheckedEvent, new RoutedEventHandler(chkSelect_Checked));
                    display.AddHandler(CheckBox.UncheckedEvent, new RoutedEventHandler(chkSelect_UNChecked));
                    FrameworkElementFactory FEedit = new FrameworkElementFactory(typeof(CheckBox));
                    FEedit.SetValue(CheckBox.IsCheckedProperty, b1);

                    FEedit.SetValue(CheckBox.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    FEedit.SetValue(CheckBox.HorizontalContentAlignmentProperty, HorizontalAlignment.Center);
                    FEedit.SetValue(CheckBox.VerticalAlignmentProperty, VerticalAlignment.Center);
                    FEedit.SetValue(CheckBox.VerticalContentAlignmentProperty, VerticalAlignment.Center);

                    // Display and editing templates are wrapped in separate DataTemplates and
                    // assigned to the column before it is added to the grid.
                    DataTemplate display1 = new DataTemplate();
                    display1.VisualTree = display;
                    dc.CellTemplate = display1;
                    DataTemplate FEedit1 = new DataTemplate();
                    FEedit1.VisualTree = FEedit;
                    dc.CellEditingTemplate = FEedit1;
                    dgPatentLog.Columns.Add(dc);
                }

                // Each time UCICUPatientLogP2 raises its event, my_Event refetches the current
                // page from the service into this grid.
                UCICUPatientLogP2.Instance.myEvent += new RoutedEventHandler(my_Event);
                SetComBoxExData();
                isloaded = true;
            }
        }

        /// <summary>
        /// Handles a day box becoming unchecked. In the first three rows it only tracks Shift-range
        /// state. In later rows, once loading is done, it looks up the infection recorded for that
        /// day's DateString value and asks before deleting it, re-checking the box if the user
        /// declines.
        /// </summary>
        void chkSelect_UNChecked(object sender, RoutedEventArgs e)
        {
            // Raised before the isCheckBoxEvent test, so changes made by the code itself also
            // reach subscribers.
            myEvent(true, e);
            if (isCheckBoxEvent)
            {
                // Rows with index 0 to 2 are plain toggles with range support; rows from index 3
                // on map to infection records.
                if (dgPatentLog.SelectedIndex < 3)
                {
                    CheckBox CB = (CheckBox)sender;
                    string stemp = CB.GetBindingExpression(CheckBox.IsCheckedProperty).ParentBinding.Path.Path.ToString();
                    // Strips the leading letter from the binding path, so "A17" gives day 17.
                    int i = Convert.ToInt32(stemp.Substring(1, stemp.Length - 1));
                    if (isMultipSel)
                    {
                        // A check range is in progress, so this uncheck is not counted toward any
                        // range.
                        if (Multip.Count > 0)
                        {
                            return;
                        }
                        UNMultip.Add(i);
                        // Example of a range fill: the anchor click is on A3 and a Shift-click
                        // lands on A7 in the same row, both leaving boxes unchecked. UNMultip
                        // sorts to [3, 7] and MuiltChoose sets A3 through A7 to "False".
                        if (UNMultip.Count > 1)
                        {
                            // A click in another row, or one that leaves its box in the other
                            // state, cancels the range and drops the anchor.
                            if (SelIndex != dgPatentLog.SelectedIndex)
                            {
                                UNMultip.Clear();
                                return;
                            }
                            if (Multipbool != CB.IsChecked)
                            {
                                UNMultip.Clear();
                                return;
                            }
                            LogViewVertical log = dgPatentLog.SelectedItem as LogViewVertical;
                            // Sorting makes the order of the two clicks irrelevant: the smallest
                            // and the largest day bound the fill.
                            UNMultip.Sort();
                            MuiltChoose(log, UNMultip[0], UNMultip[UNMultip.Count - 1], Multipbool.ToString());
                        }
                    }
                    else
                    {
                        // Without Shift, this click becomes the new anchor and any check-range
                        // list is emptied.
                        UNMultip.Clear();
                        UNMultip.Add(i);
                        Multip.Clear();
                    }
                    Multipbool = CB.IsChecked;
                    SelIndex = dgPatentLog.SelectedIndex;
                }
                else if (!load)
                {
                    // Load returns DateString's value for this column; an empty value means that
                    // day has nothing to look up.
                    string v = Load(sender, e);
                    if (v != "" && !v.Equals(""))
                    {
                        // Looks up an infection for that value in the patient's department. When
                        // none is found, the uncheck simply stands.
                        HospitalInfection hh=UCICUPatientLogP2.Instance.FindInfection(v, pinf.InDeptID);
                        if (hh != null)
                        {
                            // Asks for confirmation before deleting, with No as the default
                            // button.
                            if (MessageBoxEx.ShowMsg("确认删除本次院感吗？\n 删除之后无法恢复，请谨慎操作!", "提示",
                                MessageBoxButton.YesNo, MyMessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                            {
                                // Del returns "0" on success; any other result shows no message
                                // here.
                                string sResult = UCICUPatientLogP2.Instance.Del(hh);
                                if (sResult == "0")
                                {
                                    MessageBoxEx.ShowMsg("删除成功！", MyMessageBoxImage.Information);
                                }
                            }
                            else
                            {
                                // Declining re-checks the box with the flag cleared, so the
                                // Checked event this raises does nothing but reset the flag.
                                isCheckBoxEvent = false;
                                (sender as CheckBox).IsChecked = true;
                            }
                        }
                    }
                    else
                    {
                        (sender as CheckBox).IsChecked = false;
                        // A day with no DateString value stays unchecked and the method returns
                        // here.
                        return;
                    }
                }
            }
            // Restores normal handling after any IsChecked change the code made above.
            isCheckBoxEvent = true;
        }

        /// <summary>
        /// Returns the DateString row's value for the column bound to the sender's check box; for
        /// example, a box bound to A5 returns DateString's A5. It returns "" while load is true or
        /// for a path outside A1 to A31, and DateString's DataContext must be a LogViewVertical.
        /// </summary>
        private string Load(object sender, RoutedEventArgs e)
        {
            string result = "";
            if (!load)
            {
                string stemp = (sender as CheckBox).GetBindingExpression(CheckBox.IsCheckedProperty).ParentBinding.Path.Path.ToString();
                LogViewVertical log = (LogViewVertical)this.DateString.DataContext;
                switch (stemp)
                {
                    case "A1":
                        result = log.A1;
                        break;
                    case "A2":
                        result = log.A2;
                        break;
                    case "A3":
                        result = log.A3;
                        break;
                    case "A4":
                        result = log.A4;
                        break;
                    case "A5":
                        result = log.A5;
                        break;
                    case "A6":
                        result = log.A6;
                        break;
                    case "A7":
                        result = log.A7;
                        break;
                    case "A8":
                        result = log.A8;
                        break;
                    case "A9":
                        result = log.A9;
                        break;
                    case "A10":
                        result = log.A10;
                        break;
                    case "A11":
                        result = log.A11;
                        break;
                    case "A12":
                        result = log.A12;
                        break;
                    case "A13":
                        result = log.A13;
                        break;
                    case "A14":
                        result = log.A14;
                        break;
                    case "A15":
                        result = log.A15;
                        break;
                    case "A16":
                        result = log.A16;
                        break;
                    case "A17":
                        result = log.A17;
                        break;
                    case "A18":
                        result = log.A18;
                        break;
                    case "A19":
                        result = log.A19;
                        break;
                    case "A20":
                        result = log.A20;
                        break;
                    case "A21":
                        result = log.A21;
                        break;
                    case "A22":
                        result = log.A22;
                        break;
                    case "A23":
                        result = log.A23;
                        break;
                    case "A24":
                        result = log.A24;
                        break;
                    case "A25":
                        result = log.A25;
                        break;
                    case "A26":
                        result = log.A26;
                        break;
                    case "A27":
                        result = log.A27;
                        break;
                    case "A28":
                        result = log.A28;
                        break;
                    case "A29":
                        result = log.A29;
                        break;
                    case "A30":
                        result = log.A30;
                        break;
                    case "A31":
                        result = log.A31;
                        break;
                }
            }
            return result;
        }
        /// <summary>
        /// Reloads the page stored in Nowpage for the patient in pinf; the Loaded handler
        /// subscribes it to UCICUPatientLogP2's event.
        /// </summary>
        private void my_Event(object sender, RoutedEventArgs e)
        {
            this.Init(this.Nowpage, pinf);
        }
        /// <summary>
        /// Handles a day box becoming checked. In the first three rows it mirrors the unchecked
        /// range logic using Multip. In later rows, once loading is done, it asks UCICUPatientLogP2
        /// to record an infection for that day's DateString value and, on success, leaves this day
        /// as the only checked box in the row.
        /// </summary>
        void chkSelect_Checked(object sender, RoutedEventArgs e)
        {
            myEvent(true, e);
            if (isCheckBoxEvent)
            {
                if (dgPatentLog.SelectedIndex < 3)
                {
                    CheckBox CB = (CheckBox)sender;
                    string stemp = CB.GetBindingExpression(CheckBox.IsCheckedProperty).ParentBinding.Path.Path.ToString();
                    int i = Convert.ToInt32(stemp.Substring(1, stemp.Length - 1));
                    if (isMultipSel)
                    {
                        // An uncheck range is in progress, so this check is not counted toward any
                        // range.
                        if (UNMultip.Count > 0)
                        {
                            return;
                        }
                        // Same range rules as the unchecked handler. For example, an anchor on A10
                        // and then a Shift-click on A4 sort to [4, 10], and MuiltChoose sets A4
                        // through A10 to "True".
                        Multip.Add(i);
                        if (Multip.Count > 1)
                        {
                            if (SelIndex != dgPatentLog.SelectedIndex)
                            {
                                Multip.Clear();
                                return;
                            }
                            if (Multipbool != CB.IsChecked)
                            {
                                Multip.Clear();
                                return;
                            }

                            LogViewVertical log = dgPatentLog.SelectedItem as LogViewVertical;
                            Multip.Sort();
                            MuiltChoose(log, Multip[0], Multip[Multip.Count - 1], Multipbool.ToString());
                        }
                    }
                    else
                    {
                        // Without Shift, this click becomes the anchor and the uncheck list is
                        // emptied.
                        Multip.Clear();
                        Multip.Add(i);
                        UNMultip.Clear();
                    }
                    // Recorded for the next click's same-state and same-row tests.
                    Multipbool = CB.IsChecked;
                    SelIndex = dgPatentLog.SelectedIndex;
                }
                else
                {
                    if (!load)
                    {
                        string v = Load(sender, e);
                        if (v != "" && !v.Equals(""))
                        {
                            // The row index passed to SetInfection is the grid index minus 2; for
                            // example, the fourth row (index 3) gives 1.
                            int i = dgPatentLog.SelectedIndex - 2;
                            List<LogViewVertical> list = dgPatentLog.ItemsSource as List<LogViewVertical>;
                            // UCPatientLog is told an item was selected before SetInfection runs.
                            UCPatientLog.Instance.ItemSelected();
                            if (UCICUPatientLogP2.Instance.SetInfection(v, i))
                            {
                                // SetCheckBox writes "False" to all 31 fields of the selected row.
                                // The clicked box is then checked again with the flag cleared, so
                                // only this day stays checked and the repeated Checked event does
                                // no work.
                                SetCheckBox(list[dgPatentLog.SelectedIndex]);
                                isCheckBoxEvent = false;
                                (sender as CheckBox).IsChecked = true;
                            }
                            else
                            {
                                (sender as CheckBox).IsChecked = false;
                            }
                        }
                        else
                        {
                            // A day with no DateString value is refused: the box is unchecked with
                            // handling suppressed, and a warning is shown.
                            isCheckBoxEvent = false;
                            (sender as CheckBox).IsChecked = false;
                            MessageBoxEx.ShowMsg("选择时间不正确", MyMessageBoxImage.Warning);
                        }
                    }
                }

            }
            isCheckBoxEvent = true;
        }

        /// <summary>
        /// Sets every day field of lv to "False"; a null lv does nothing. The flag is cleared again
        /// before each assignment because, whenever an assignment unchecks a bound box,
        /// chkSelect_UNChecked runs and sets isCheckBoxEvent back to true as it ends. A single
        /// clear would protect only the first field.
        /// </summary>
        private void SetCheckBox(LogViewVertical lv)
        {
            if (lv != null)
            {
                isCheckBoxEvent = false;
                lv.A1 = "False";
                isCheckBoxEvent = false;
                lv.A2 = "False";
                isCheckBoxEvent = false;
                lv.A3 = "False";
                isCheckBoxEvent = false;
                lv.A4 = "False";
                isCheckBoxEvent = false;
                lv.A5 = "False";
                isCheckBoxEvent = false;
                lv.A6 = "False";
                isCheckBoxEvent = false;
                lv.A7 = "False";
                isCheckBoxEvent = false;
                lv.A8 = "False";
                isCheckBoxEvent = false;
                lv.A9 = "False";
                isCheckBoxEvent = false;
                lv.A10 = "False";
                isCheckBoxEvent = false;
                lv.A11 = "False";
                isCheckBoxEvent = false;
                lv.A12 = "False";
                isCheckBoxEvent = false;
                lv.A13 = "False";
                isCheckBoxEvent = false;
                lv.A14 = "False";
                isCheckBoxEvent = false;
                lv.A15 = "False";
                isCheckBoxEvent = false;
                lv.A16 = "False";
                isCheckBoxEvent = false;
                lv.A17 = "False";
                isCheckBoxEvent = false;
                lv.A18 = "False";
                isCheckBoxEvent = false;
                lv.A19 = "False";
                isCheckBoxEvent = false;
                lv.A20 = "False";
                isCheckBoxEvent = false;
                lv.A21 = "False";
                isCheckBoxEvent = false;
                lv.A22 = "False";
                isCheckBoxEvent = false;
                lv.A23 = "False";
                isCheckBoxEvent = false;
                lv.A24 = "False";
                isCheckBoxEvent = false;
                lv.A25 = "False";
                isCheckBoxEvent = false;
                lv.A26 = "False";
                isCheckBoxEvent = false;
                lv.A27 = "False";
                isCheckBoxEvent = false;
                lv.A28 = "False";
                isCheckBoxEvent = false;
                lv.A29 = "False";
                isCheckBoxEvent = false;
                lv.A30 = "False";
                isCheckBoxEvent = false;
                lv.A31 = "False";
            }
        }

        /// <summary>
        /// Writes isbool to each day field whose number lies in startIndex..endIndex inclusive; for
        /// example, (3, 7, "True") sets A3 to A7. Numbers outside 1 to 31 match no field, and a
        /// start greater than the end writes nothing.
        /// </summary>
        private void MuiltChoose(LogViewVertical log, int startIndex, int endIndex, string isbool)
        {
            List<int> list = new List<int>();
            for (int i = startIndex; i <= endIndex; i++)
            {
                list.Add(i);
            }
            if (list.Exists(n => n == 1))
            {
                log.A1 = isbool;
            }
            if (list.Exists(n => n == 2))
            {
                log.A2 = isbool;
            }
            if (list.Exists(n => n == 3))
            {
                log.A3 = isbool;
            }
            if (list.Exists(n => n == 4))
            {
                log.A4 = isbool;
            }
            if (list.Exists(n => n == 5))
            {
                log.A5 = isbool;
            }
            if (list.Exists(n => n == 6))
            {
                log.A6 = isbool;
            }
            if (list.Exists(n => n == 7))
            {
                log.A7 = isbool;
            }
            if (list.Exists(n => n == 8))
            {
                log.A8 = isbool;
            }
            if (list.Exists(n => n == 9))
            {
                log.A9 = isbool;
            }
            if (list.Exists(n => n == 10))
            {
                log.A10 = isbool;
            }
            if (list.Exists(n => n == 11))
            {
                log.A11 = isbool;
            }
            if (list.Exists(n => n == 12))
            {
                log.A12 = isbool;
            }
            if (list.Exists(n => n == 13))
            {
                log.A13 = isbool;
            }
            if (list.Exists(n => n == 14))
            {
                log.A14 = isbool;
            }
            if (list.Exists(n => n == 15))
            {
                log.A15 = isbool;
            }
            if (list.Exists(n => n == 16))
            {
                log.A16 = isbool;
            }
            if (list.Exists(n => n == 17))
            {
                log.A17 = isbool;
            }
            if (list.Exists(n => n == 18))
            {
                log.A18 = isbool;
            }
            if (list.Exists(n => n == 19))
            {
                log.A19 = isbool;
            }
            if (list.Exists(n => n == 20))
            {
                log.A20 = isbool;
            }
            if (list.Exists(n => n == 21))
            {
                log.A21 = isbool;
            }
            if (list.Exists(n => n == 22))
            {
                log.A22 = isbool;
            }
            if (list.Exists(n => n == 23))
            {
                log.A23 = isbool;
            }
            if (list.Exists(n => n == 24))
            {
                log.A24 = isbool;
            }
            if (list.Exists(n => n == 25))
            {
                log.A25 = isbool;
            }
            if (list.Exists(n => n == 26))
            {
                log.A26 = isbool;
            }
            if (list.Exists(n => n == 27))
            {
                log.A27 = isbool;
            }
            if (list.Exists(n => n == 28))
            {
                log.A28 = isbool;
            }
            if (list.Exists(n => n == 29))
            {
                log.A29 = isbool;
            }
            if (list.Exists(n => n == 30))
            {
                log.A30 = isbool;
            }
            if (list.Exists(n => n == 31))
            {
                log.A31 = isbool;
            }
        }

        /// <summary>
        /// Loads the ICU department list from the service and replaces the contents of
        /// ComBoxEx.DeptList with copies holding only CName and DeptID.
        /// </summary>
        public void SetComBoxExData()
        {
            List<DictDept> dd = new List<DictDept>();
            // GetICUDictDept fills the list through out. A null result leaves the department list
            // empty.
            ClientPub.ImService.GetICUDictDept(out dd, ClientPub.lic);
            // Copies only the name and id of each department into new objects, so the list keeps
            // nothing else from the service result.
            List<DictDept> dept = new List<DictDept>();
            if (dd != null)
            {
                foreach (DictDept d in dd)
                {
                    DictDept d0 = new DictDept();
                    d0.CName = d.CName;
                    d0.DeptID = d.DeptID;
                    dept.Add(d0);
                }
            }


            // The collection is created once, then cleared and refilled, so controls already bound
            // to it keep the same ObservableCollection and are notified of each change.
            if (ComBoxEx.DeptList == null)
            {
                ComBoxEx.DeptList = new ObservableCollection<DictDept>();
            }
            ComBoxEx.DeptList.Clear();

            foreach (DictDept d1 in dept)
            {
                ComBoxEx.DeptList.Add(d1);
            }
        }

        /// <summary>
        /// Raises myEvent on each text edit when something subscribes.
        /// </summary>
        private void cname_TextChanged_1(object sender, TextChangedEventArgs e)
        {
            if (myEvent != null)
            {
                myEvent(true, e);
            }
        }

        /// <summary>
        /// Either Shift key switches the first three rows into range mode.
        /// </summary>
        private void UserControl_KeyDown_1(object sender, KeyEventArgs e)
        {
            //判断是否多选
            if (e.Key == Key.LeftShift || e.Key == Key.RightShift)
            {
                isMultipSel = true;
            }
        }

        /// <summary>
        /// Releasing any key, Shift or not, leaves range mode and drops both range lists, so a
        /// range must be finished while Shift is held.
        /// </summary>
        private void UserControl_KeyUp_1(object sender, KeyEventArgs e)
        {
            isMultipSel = false;
            Multip.Clear();
            UNMultip.Clear();
        }

        /// <summary>
        /// Writes d to the PatientInf property named by s (Birthdate, InDate or OutDate; any other
        /// name changes nothing) and rebinds grdPage. With no patient bound, it shows an error
        /// instead.
        /// </summary>
        private void dateChanged(string s, DateTime d)
        {
            PatientInf p;
            p = grdPage.DataContext as PatientInf;
            if (p != null)
            {
                if (s == "Birthdate")
                {
                    p.Birthdate = d;
                }
                if (s == "InDate")
                {
                    p.InDate = d;
                }
                if (s == "OutDate")
                {
                    p.OutDate = d;
                }

                // Setting DataContext to null and back makes every binding in grdPage read the
                // patient again.
                this.grdPage.DataContext = null;
                this.grdPage.DataContext = p;
            }
            else
            {
                MessageBoxEx.ShowMsg("请选择新增病人", MyMessageBoxImage.Error);
            }

        }

        /// <summary>
        /// Loads the first view of the patient's log, binds it, counts checked days and returns the
        /// page count. On failure it shows the service message and returns 0. load stays true
        /// during the work so that binding changes trigger no infection calls; after a failure it
        /// is left true.
        /// </summary>
        public int Init(PatientInf patientInf)
        {
            load = true;
            ipView = new ICUPatientLogView();
            // Counters start from zero on each load, so Num reflects only this view.
            this.Num = 0;
            this.Num1 = 0;
            pinf = patientInf;
            // An empty EditorID is replaced by the current user's number. A null EditorID fails
            // the first test and is kept as it is.
            if ((patientInf.EditorID == "" && patientInf.EditorID.Equals("")))
            {
                patientInf.EditorID = ClientPub.curUserInfo.Number;
            }
            this.grdPage.DataContext = null;
            this.grdPage.DataContext = patientInf;
            // The service returns "0" on success and otherwise a message to show.
            string msg = ClientPub.ImService.GetICUPatientLogView(out ipView, ClientPub.lic, patientInf.PatientNo);
            if (msg == "0")
            {
                // ItemsSource is cleared first so the grid drops its old rows before the new list
                // is bound.
                this.LogID = ipView.LogID;
                dgPatentLog.ItemsSource = null;
                // The view's list arrives as two header rows followed by the grid rows. Row 0
                // binds to StringA and row 1 to DateString, whose fields are what Load returns,
                // and both are removed so the grid gets only the rest. Save and
                // GetICUPatientLogView put them back in the same order.
                this.StringA.DataContext = ipView.LogViewVList[0];
                ipView.LogViewVList.RemoveAt(0);
                this.DateString.DataContext = ipView.LogViewVList[0];
                ipView.LogViewVList.RemoveAt(0);
                List<LogViewVertical> list = ipView.LogViewVList;
                this.dgPatentLog.ItemsSource = ipView.LogViewVList;

                // HeaderPanel is rebound through null so its bindings read the new view even if
                // the same object is returned.
                this.HeaderPanel.DataContext = null;
                this.HeaderPanel.DataContext = ipView;
                // Counts "True" across A1 to A31 of grid rows 0 to 5; for example, two checked
                // days in row 0 and one in row 4 give Num = 3. The service list needs at least
                // eight rows (two headers plus six) or the indexer throws.
                for (int i = 0; i < 6; i++)
                {
                    LogViewVertical l = ipView.LogViewVList[i];
                    if (l.A1 == "True")
                    {
                        Num++;
                    }
                    if (l.A2 == "True")
                    {
                        Num++;
                    }
                    if (l.A3 == "True")
                    {
                        Num++;
                    }
                    if (l.A4 == "True")
                    {
                        Num++;
                    }
                    if (l.A5 == "True")
                    {
                        Num++;
                    }
                    if (l.A6 == "True")
                    {
                        Num++;
                    }
                    if (l.A7 == "True")
                    {
                        Num++;
                    }
                    if (l.A8 == "True")
                    {
                        Num++;
                    }
                    if (l.A9 == "True")
                    {
                        Num++;
                    }
                    if (l.A10 == "True")
                    {
                        Num++;
                    }
                    if (l.A11 == "True")
                    {
                        Num++;
                    }
                    if (l.A12 == "True")
                    {
                        Num++;
                    }
                    if (l.A13 == "True")
                    {
                        Num++;
                    }
                    if (l.A14 == "True")
                    {
                        Num++;
                    }
                    if (l.A15 == "True")
                    {
                        Num++;
                    }
                    if (l.A16 == "True")
                    {
                        Num++;
                    }
                    if (l.A17 == "True")
                    {
                        Num++;
                    }
                    if (l.A18 == "True")
                    {
                        Num++;
                    }
                    if (l.A19 == "True")
                    {
                        Num++;
                    }
                    if (l.A20 == "True")
                    {
                        Num++;
                    }
                    if (l.A21 == "True")
                    {
                        Num++;
                    }
                    if (l.A22 == "True")
                    {
                        Num++;
                    }
                    if (l.A23 == "True")
                    {
                        Num++;
                    }
                    if (l.A24 == "True")
                    {
                        Num++;
                    }
                    if (l.A25 == "True")
                    {
                        Num++;
                    }
                    if (l.A26 == "True")
                    {
                        Num++;
                    }
                    if (l.A27 == "True")
                    {
                        Num++;
                    }
                    if (l.A28 == "True")
                    {
                        Num++;
                    }
                    if (l.A29 == "True")
                    {
                        Num++;
                    }
                    if (l.A30 == "True")
                    {
                        Num++;
                    }
                    if (l.A31 == "True")
                    {
                        Num++;
                    }
                }

                // Only after binding has finished do check box changes reach the infection logic.
                load = false;
                return ipView.PageCount;
            }
            else
            {
                // The service message is shown as it is, and the caller receives 0 pages.
                MessageBoxEx.ShowMsg(msg, MyMessageBoxImage.Error);
                return 0;
            }

        }

        /// <summary>
        /// Loads a given page of the patient's log and binds it like the other overload, without
        /// the Num count or a return value. After a failed fetch no message is shown and the grid
        /// keeps its old rows, yet the header panel is still rebound to ipView and load is reset to
        /// false.
        /// </summary>
        public void Init(int page, PatientInf patientInf)
        {
            ipView = new ICUPatientLogView();
            // Stored first so my_Event reloads this page later.
            Nowpage = page;
            pinf = patientInf;
            load = true;
            this.grdPage.DataContext = null;
            this.grdPage.DataContext = patientInf;
            if (ClientPub.ImService.GetICUPatientLogViewByPage(out ipView, ClientPub.lic, patientInf.PatientNo, page) == "0")
            {
                this.LogID = ipView.LogID;
                dgPatentLog.ItemsSource = null;
                this.StringA.DataContext = ipView.LogViewVList[0];
                ipView.LogViewVList.RemoveAt(0);
                this.DateString.DataContext = ipView.LogViewVList[0];
                ipView.LogViewVList.RemoveAt(0);
                List<LogViewVertical> list = ipView.LogViewVList;
                this.dgPatentLog.ItemsSource = ipView.LogViewVList;
            }
            this.HeaderPanel.DataContext = null;
            this.HeaderPanel.DataContext = ipView;
            load = false;

        }

        /// <summary>
        /// Writes the grid's edits through the service, then saves the patient record, then reloads
        /// the current page. It returns false and shows the service message at the first step that
        /// does not return "0".
        /// </summary>
        public bool Save()
        {
            // Moving focus through cname and inno takes focus off any text box being edited, so
            // its binding commits the pending text before the data is gathered.
            cname.Focus();
            inno.Focus();
            // A new list is built so the grid's own list is not altered. DateString is inserted
            // first and StringA in front of it, giving the order StringA, DateString, grid rows,
            // the same order Init received.
            ipView.LogViewVList = new List<LogViewVertical>();
            ipView.LogViewVList.Insert(0, this.DateString.DataContext as LogViewVertical);
            ipView.LogViewVList.Insert(0, this.StringA.DataContext as LogViewVertical);

            foreach (LogViewVertical l in this.dgPatentLog.ItemsSource as List<LogViewVertical>)
            {
                ipView.LogViewVList.Add(l);
            }
            string msg = ClientPub.ImService.SaveICUPatientLogView(ClientPub.lic, ipView);
            // The two header rows are removed right after the call, whether or not it succeeded,
            // so ipView.LogViewVList again holds only grid rows.
            ipView.LogViewVList.RemoveAt(0);
            ipView.LogViewVList.RemoveAt(0);
            if (msg != "0")
            {
                MessageBoxEx.ShowMsg(msg, MyMessageBoxImage.Information);
                return false;
            }
            // GetPatientInf may clear or restore Weight before the patient is saved.
            PatientInf p = GetPatientInf();
            msg = ClientPub.ImService.ModPatientInf(ClientPub.lic, p);
            // The service's current page number becomes Nowpage before the patient save result is
            // checked; a successful save then reloads that page.
            Nowpage = ipView.CurPageCount;
            if (msg == "0")
            {
                Init(ipView.CurPageCount, pinf);
                return true;
            }
            else
            {
                MessageBoxEx.ShowMsg(msg, MyMessageBoxImage.Information);
                return false;
            }
        }

        /// <summary>
        /// Fills AgeYear, AgeMonth and AgeDay on p from its Birthdate up to now through
        /// DataTimeCalc, then returns the same object, so the bound patient itself is changed.
        /// </summary>
        private PatientInf GetBirthYMD(PatientInf p)
        {
            SysPub.DataTimeCalc datatime = new DataTimeCalc(SysPub.WelvaraConvert.CDateTime(p.Birthdate, DateTime.Now), DateTime.Now);
            p.AgeYear = datatime.AgeYear;
            p.AgeMonth = datatime.AgeMonth;
            p.AgeDay = datatime.AgeDays;
            return p;
        }
        /// <summary>
        /// Prints the bound patient's log through the local RDLC report. It looks up the department
        /// and editor names, builds the four data sets and the parameters, picks a printer and
        /// prints. Without hospital settings or a bound patient, it shows a message and prints
        /// nothing.
        /// </summary>
        public void Print()
        {
            try
            {
                if (ClientPub.Settings == null)
                {
                    MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MyMessageBoxImage.Error);
                    return;
                }
                string deptname = "";
                string editername = "";
                List<PatientInf> patient = new List<PatientInf>();
                // The cast expects grdPage's DataContext to be a PatientInf or null; null leads to
                // the blank-form message below.
                PatientInf p = (PatientInf)grdPage.DataContext;
                if (p != null)
                {
                    p = GetBirthYMD(p);
                    patient.Add(p);
                    List<DictDept> dept = new List<DictDept>();
                    // Scans all ICU departments for InDeptID; if several match, the last one wins,
                    // and no match leaves the name empty.
                    ClientPub.ImService.GetICUDictDept(out dept, ClientPub.lic);
                    if (dept != null)
                    {
                        foreach (DictDept d in dept)
                        {
                            if (p.InDeptID == d.DeptID)
                            {
                                deptname = d.CName;
                            }
                        }
                    }
                    List<UserInfo> userinfo = new List<UserInfo>();
                    // Same lookup for the editor's name, matching EditorID against each user's
                    // Number.
                    ClientPub.ImService.GetAllUserInfoList(out userinfo, ClientPub.lic);
                    if (userinfo != null)
                    {
                        foreach (UserInfo s in userinfo)
                        {
                            if (p.EditorID == s.Number)
                            {
                                editername = s.Name;
                            }
                        }
                    }


                    // Each header row is wrapped in a one-item list, since a report data source
                    // takes a collection.
                    LogViewVertical l1 = (LogViewVertical)this.StringA.DataContext;
                    LogViewVertical a1 = (LogViewVertical)this.DateString.DataContext;
                    List<LogViewVertical> list = (List<LogViewVertical>)dgPatentLog.ItemsSource;

                    List<LogViewVertical> list1 = new List<LogViewVertical>();
                    list1.Add(l1);
                    List<LogViewVertical> list2 = new List<LogViewVertical>();
                    list2.Add(a1);

                    List<LogViewVertical> l = new List<LogViewVertical>();
                    l = list;
                    LocalReport report = new LocalReport();
                    report.ReportPath = "Report\\ReportUCICUPatientLogP1.rdlc";
                    // Data source names must match the data sets in the report: DataSet1 is the
                    // patient, DataSet2 the grid rows, DataSet3 the StringA row and DataSet4 the
                    // DateString row.
                    ReportDataSource source = new ReportDataSource("DataSet1", patient);
                    ReportDataSource source1 = new ReportDataSource("DataSet2", l);
                    ReportDataSource source2 = new ReportDataSource("DataSet3", list1);
                    ReportDataSource source3 = new ReportDataSource("DataSet4", list2);
                    report.DataSources.Add(source2);
                    report.DataSources.Add(source3);
                    report.DataSources.Add(source);
                    report.DataSources.Add(source1);

                    // Four parameters: department name, editor name, LogID (empty text when LogID
                    // is null) and the hospital name from settings.
                    ReportParameter rp = new ReportParameter("InDeptName", deptname);
                    ReportParameter rr = new ReportParameter("EditerName", editername);
                    ReportParameter rr1 = new ReportParameter("LogID", LogID.ToString());
                    ReportParameter rr2 = new ReportParameter("HospitalName", ClientPub.Settings.HospitalName);
                    report.SetParameters(new ReportParameter[] { rp, rr, rr1, rr2 });
                    SysPub.Print.Instance.SetPrinter();
                    MyPrint.PrintRDLC(report);
                }
                else
                {
                    // No patient is bound, so the user is pointed to the blank-form print instead.
                    MessageBoxEx.ShowMsg("是否要打印空表？请点击打印空表！", MyMessageBoxImage.Error);
                }
            }
            catch (Microsoft.Reporting.WinForms.LocalProcessingException lpe)
            {
                // A LocalProcessingException is reported as a missing report file at that relative
                // path.
                MessageBoxEx.ShowMsg("本地报表文件Report\\ReportUCICUPatientLogP1.rdlc丢失，请联系技术人员！", MyMessageBoxImage.Error);

            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// Prints a blank form with the same report. An InputDate dialog supplies a first day
        /// number and, optionally, a patient whose InDate and OutDate fill the date row; all
        /// patient fields are empty and the grid rows are blank.
        /// </summary>
        public void PrintNull()
        {
            try
            {
                if (ClientPub.Settings == null)
                {
                    MessageBoxEx.ShowMsg("未设置医院信息！请设置。。。", MyMessageBoxImage.Error);
                    return;
                }
                InputDate u = new InputDate();
                u.ShowDialog();
                PatientInf ss = u.PatientInfo;
                int i = SysPub.WelvaraConvert.CInt(u.day, 1);
                List<PatientInf> patient = new List<PatientInf>();
                // Blank patient with empty dates, weight and ages, and Sex set to "3".
                PatientInf p = new PatientInf();
                p.Birthdate = null;
                p.Weight = null;
                p.Sex = "3";
                p.AgeYear = null;
                p.AgeMonth = null;
                p.AgeDay = null;
                p.OutDate = null;
                p.InDate = null;
                patient.Add(p);

                List<LogViewVertical> list = new List<LogViewVertical>();
                LogViewVertical lv = new LogViewVertical();
                // Six blank rows fill the report's grid data set.
                for (int ii = 0; ii < 6; ii++)
                {

                    list.Add(new LogViewVertical());
                }

                List<LogViewVertical> list1 = new List<LogViewVertical>();
                // Numbers the 31 day columns in sequence from i, so field k gets i + k - 1. For
                // example, i = 5 puts "5" in A1 and "35" in A31; the numbers never wrap at any
                // month length.
                for (int ii = i; ii <= i + 30; ii++)
                {
                    if (ii == i)
                    {
                        lv.A1 = ii.ToString();
                    }
                    if (ii == i + 1)
                    {
                        lv.A2 = ii.ToString();
                    }
                    if (ii == i + 2)
                    {
                        lv.A3 = ii.ToString();
                    }
                    if (ii == i + 3)
                    {
                        lv.A4 = ii.ToString();
                    }
                    if (ii == i + 4)
                    {
                        lv.A5 = ii.ToString();
                    }
                    if (ii == i + 5)
                    {
                        lv.A6 = ii.ToString();
                    }
                    if (ii == i + 6)
                    {
                        lv.A7 = ii.ToString();
                    }
                    if (ii == i + 7)
                    {
                        lv.A8 = ii.ToString();
                    }
                    if (ii == i + 8)
                    {
                        lv.A9 = ii.ToString();
                    }
                    if (ii == i + 9)
                    {
                        lv.A10 = ii.ToString();
                    }
                    if (ii == i + 10)
                    {
                        lv.A11 = ii.ToString();
                    }
                    if (ii == i + 11)
                    {
                        lv.A12 = ii.ToString();
                    }
                    if (ii == i + 12)
                    {
                        lv.A13 = ii.ToString();
                    }
                    if (ii == i + 13)
                    {
                        lv.A14 = ii.ToString();
                    }
                    if (ii == i + 14)
                    {
                        lv.A15 = ii.ToString();
                    }
                    if (ii == i + 15)
                    {
                        lv.A16 = ii.ToString();
                    }
                    if (ii == i + 16)
                    {
                        lv.A17 = ii.ToString();
                    }
                    if (ii == i + 17)
                    {
                        lv.A18 = ii.ToString();
                    }
                    if (ii == i + 18)
                    {
                        lv.A19 = ii.ToString();
                    }
                    if (ii == i + 19)
                    {
                        lv.A20 = ii.ToString();
                    }
                    if (ii == i + 20)
                    {
                        lv.A21 = ii.ToString();
                    }
                    if (ii == i + 21)
                    {
                        lv.A22 = ii.ToString();
                    }
                    if (ii == i + 22)
                    {
                        lv.A23 = ii.ToString();
                    }
                    if (ii == i + 23)
                    {
                        lv.A24 = ii.ToString();
                    }
                    if (ii == i + 24)
                    {
                        lv.A25 = ii.ToString();
                    }
                    if (ii == i + 25)
                    {
                        lv.A26 = ii.ToString();
                    }
                    if (ii == i + 26)
                    {
                        lv.A27 = ii.ToString();
                    }
                    if (ii == i + 27)
                    {
                        lv.A28 = ii.ToString();
                    }
                    if (ii == i + 28)
                    {
                        lv.A29 = ii.ToString();
                    }
                    if (ii == i + 29)
                    {
                        lv.A30 = ii.ToString();
                    }
                    if (ii == i + 30)
                    {
                        lv.A31 = ii.ToString();
                    }
                }
                // The numbered row becomes DataSet3, the same slot the StringA row takes in Print.
                list1.Add(lv);
                // A fresh row is started for the date row, DataSet4. It stays empty unless the
                // dialog returned a patient with both InDate and OutDate.
                lv = new LogViewVertical();
                List<LogViewVertical> list2 = new List<LogViewVertical>();
                if (ss != null)
                {
                    if (ss.InDate != null)
                    {
                        if (ss.OutDate != null)
                        {
                            if (ss.OutDate != null)
                            {
                                // Fills one field per day from InDate: field j+1 gets InDate plus
                                // j days, for j up to the whole-day span. For example, an InDate
                                // on day 1 and an OutDate on day 4 give a span of 3 and fill A1 to
                                // A4. Days past the 31st field have no field and are dropped, and
                                // an OutDate a whole day or more before InDate fills nothing.
                                TimeSpan? ts = ss.OutDate - ss.InDate;


                                for (int j = 0; j <= ts.Value.Days; j++)
                                {
                                    if (j == 0)
                                    {
                                        lv.A1 = ss.InDate.ToString();
                                    }
                                    if (j == 1)
                                    {
                                        lv.A2 = ss.InDate.Value.AddDays(1).ToString();
                                    }
                                    if (j == 2)
                                    {
                                        lv.A3 = ss.InDate.Value.AddDays(2).ToString();
                                    }
                                    if (j == 3)
                                    {
                                        lv.A4 = ss.InDate.Value.AddDays(3).ToString();
                                    }
                                    if (j == 4)
                                    {
                                        lv.A5 = ss.InDate.Value.AddDays(4).ToString();
                                    }
                                    if (j == 5)
                                    {
                                        lv.A6 = ss.InDate.Value.AddDays(5).ToString();
                                    }
                                    if (j == 6)
                                    {
                                        lv.A7 = ss.InDate.Value.AddDays(6).ToString();
                                    }
                                    if (j == 7)
                                    {
                                        lv.A8 = ss.InDate.Value.AddDays(7).ToString();
                                    }
                                    if (j == 8)
                                    {
                                        lv.A9 = ss.InDate.Value.AddDays(8).ToString();
                                    }
                                    if (j == 9)
                                    {
                                        lv.A10 = ss.InDate.Value.AddDays(9).ToString();
                                    }
                                    if (j == 10)
                                    {
                                        lv.A11 = ss.InDate.Value.AddDays(10).ToString();
                                    }
                                    if (j == 11)
                                    {
                                        lv.A12 = ss.InDate.Value.AddDays(11).ToString();
                                    }
                                    if (j == 12)
                                    {
                                        lv.A13 = ss.InDate.Value.AddDays(12).ToString();
                                    }
                                    if (j == 13)
                                    {
                                        lv.A14 = ss.InDate.Value.AddDays(13).ToString();
                                    }
                                    if (j == 14)
                                    {
                                        lv.A15 = ss.InDate.Value.AddDays(14).ToString();
                                    }
                                    if (j == 15)
                                    {
                                        lv.A16 = ss.InDate.Value.AddDays(15).ToString();
                                    }
                                    if (j == 16)
                                    {
                                        lv.A17 = ss.InDate.Value.AddDays(16).ToString();
                                    }
                                    if (j == 17)
                                    {
                                        lv.A18 = ss.InDate.Value.AddDays(17).ToString();
                                    }
                                    if (j == 18)
                                    {
                                        lv.A19 = ss.InDate.Value.AddDays(18).ToString();
                                    }
                                    if (j == 19)
                                    {
                                        lv.A20 = ss.InDate.Value.AddDays(19).ToString();
                                    }
                                    if (j == 20)
                                    {
                                        lv.A21 = ss.InDate.Value.AddDays(20).ToString();
                                    }
                                    if (j == 21)
                                    {
                                        lv.A22 = ss.InDate.Value.AddDays(21).ToString();
                                    }
                                    if (j == 22)
                                    {
                                        lv.A23 = ss.InDate.Value.AddDays(22).ToString();
                                    }
                                    if (j == 23)
                                    {
                                        lv.A24 = ss.InDate.Value.AddDays(23).ToString();
                                    }
                                    if (j == 24)
                                    {
                                        lv.A25 = ss.InDate.Value.AddDays(24).ToString();
                                    }
                                    if (j == 25)
                                    {
                                        lv.A26 = ss.InDate.Value.AddDays(25).ToString();
                                    }
                                    if (j == 26)
                                    {
                                        lv.A27 = ss.InDate.Value.AddDays(26).ToString();
                                    }
                                    if (j == 27)
                                    {
                                        lv.A28 = ss.InDate.Value.AddDays(27).ToString();
                                    }
                                    if (j == 28)
                                    {
                                        lv.A29 = ss.InDate.Value.AddDays(28).ToString();
                                    }
                                    if (j == 29)
                                    {
                                        lv.A30 = ss.InDate.Value.AddDays(29).ToString();
                                    }
                                    if (j == 30)
                                    {
                                        lv.A31 = ss.InDate.Value.AddDays(30).ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                list2.Add(lv);


                // Same report file and data source names as Print; the department, editor and
                // LogID parameters are blank.
                LocalReport report = new LocalReport();
                report.ReportPath = "Report\\ReportUCICUPatientLogP1.rdlc";
                ReportDataSource source = new ReportDataSource("DataSet1", patient);
                ReportDataSource source1 = new ReportDataSource("DataSet2", list);
                ReportDataSource source2 = new ReportDataSource("DataSet3", list1);
                ReportDataSource source3 = new ReportDataSource("DataSet4", list2);
                report.DataSources.Add(source2);
                report.DataSources.Add(source3);
                report.DataSources.Add(source);
                report.DataSources.Add(source1);

                ReportParameter rp = new ReportParameter("InDeptName", "");
                ReportParameter rr = new ReportParameter("EditerName", "");
                ReportParameter rr1 = new ReportParameter("LogID", "");
                ReportParameter rr2 = new ReportParameter("HospitalName", ClientPub.Settings.HospitalName);
                report.SetParameters(new ReportParameter[] { rp, rr, rr1, rr2 });
                MyPrint.PrintRDLC(report);
            }
            catch (Microsoft.Reporting.WinForms.LocalProcessingException lpe)
            {
                MessageBoxEx.ShowMsg("本地报表文件丢失，请联系技术人员！", MyMessageBoxImage.Error);
            }
            catch (Exception ex)
            {
            }

        }
        /// <summary>
        /// Returns the patient bound to grdPage after adjusting Weight. If the department fetch
        /// succeeds and the department is not flagged isXSE, Weight is cleared; if the fetch fails,
        /// Weight is reset from pinf and the service message is shown. The returned object is the
        /// bound one, not a copy.
        /// </summary>
        public PatientInf GetPatientInf()
        {
            PatientInf PatientLogInf = (PatientInf)this.grdPage.DataContext;
            DictDept pd = new DictDept();
            if (ClientPub.ImService.GetDictDept(out pd, PatientLogInf.InDeptID, ClientPub.lic) == "0")
            {
                if (!pd.isXSE)
                {
                    PatientLogInf.Weight = null;
                }
            }
            else
            {
                PatientLogInf.Weight = pinf.Weight;
                MessageBoxEx.ShowMsg(ClientPub.ImService.GetDictDept(out pd, PatientLogInf.InDeptID, ClientPub.lic), MyMessageBoxImage.Information);
            }

            return PatientLogInf;
        }

        /// <summary>
        /// The page always reports a horizontal A4 layout.
        /// </summary>
        public A4Type A4Type
        {
            get { return A4Type.Horizontal; }
        }

        /// <summary>
        /// Returns ipView with its list rebuilt as the StringA row, the DateString row, then the
        /// grid rows. Unlike Save, it inserts into the grid's own list, so after this call the
        /// grid's ItemsSource also starts with the two header rows.
        /// </summary>
        public ICUPatientLogView GetICUPatientLogView()
        {
            ipView.LogViewVList = dgPatentLog.ItemsSource as List<LogViewVertical>;
            ipView.LogViewVList.Insert(0, this.DateString.DataContext as LogViewVertical);
            ipView.LogViewVList.Insert(0, this.StringA.DataContext as LogViewVertical);
            return ipView;
        }

        /// <summary>
        /// Deletes the log by the bound patient's PatientNo and returns the service result.
        /// GetPatientInf runs first and may change Weight on the bound patient.
        /// </summary>
        public string DeleteIcuPatientLogView()
        {
            PatientInf p = GetPatientInf();
            return ClientPub.ImService.DeleteICUPatientLogView(ClientPub.lic, p.PatientNo);
        }

        /// <summary>
        /// Raises myEvent when a radio button is checked and something subscribes.
        /// </summary>
        private void RadioButton_Checked_1(object sender, RoutedEventArgs e)
        {
            if (myEvent != null)
            {
                myEvent(true, e);
            }
        }

        /// <summary>
        /// Clears the bindings of the patient grid, the day grid, both header-row panels and the
        /// header panel. LogID is read from ipView, so an Init overload must have run first;
        /// otherwise ipView is still null.
        /// </summary>
        public void InitNew()
        {
            this.grdPage.DataContext = null;
            this.LogID = ipView.LogID;
            this.dgPatentLog.ItemsSource = null;
            this.StringA.DataContext = null;
            this.DateString.DataContext = null;
            this.dgPatentLog.ItemsSource = null;
            this.HeaderPanel.DataContext = null;

        }
    }
}
