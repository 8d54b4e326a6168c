/*
 * Builds the statistics filter panel, turns its selections into query parameters on the content
 * control it was given, and then runs that control's query or export. Bind fills the
 * hospital-class and hospital-level combo boxes with check boxes taken from two service
 * dictionaries. Each list starts with a 全部 entry whose ID is 0. Bind also fills the
 * statistics-mode combo with six fixed levels, and check-box clicks keep each combo's text in
 * step. SetParms runs once from the constructor and again from the query button. It copies the
 * checked IDs, the mode, the time span and the year onto HospitalParms, and gathers area codes
 * from the ConditionResult tree. The constructor must store the content control before calling
 * SetParms, because SetParms dereferences it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using InfectionMonitor.UCControlLibrary;
using IMServiceModel.IMService;
using IMStatisticalClient.UCControl.UCPub;
using IMSsjcClient.PubControls;
using SysPub;
using Enums = SysPub.Enums;
using MessageBoxEx = IMSsjcClient.PubControls.MessageBoxEx;

namespace IMStatisticalClient.UCControl
{
    public class Test
    {
        public int? shxdgr { get; set; }

        public int? xhxdgr { get; set; }

        public int? ssqkgr { get; set; }

        public int? xygr { get; set; }

        public int? mndgr { get; set; }

        public string Area { get; set; }

        public string MDate { get; set; }
    }

    public partial class Condition : CustomUserControl
    {
        private CustomUserControl contentCustomControl;
        private ConditionResult _ConditionRes;

        private CustomUserControl ContentCustomControl
        {
            get { return contentCustomControl; }
            set { contentCustomControl = value; }
        }

        private ConditionResult ConditionRes
        {
            get { return _ConditionRes; }
            set { _ConditionRes = value; }
        }

        /// <summary>
        /// Holds the Value string of the selected tjfs item, which is set in
        /// cb_tjfs_SelectionChanged. Once Bind has selected index 0 it is "0"; it stays null if
        /// Bind returned early.
        /// </summary>
        private string StaticLeve { get; set; }

        private StringBuilder _HospitalLeve { get; set; }

        private StringBuilder _HospitalType { get; set; }

        /// <summary>
        /// The order of these calls matters. Bind must run first so the combos and StaticLeve
        /// exist, and the content control and tree must be stored before SetParms reads them.
        /// </summary>
        public Condition(CustomUserControl _Content, ConditionResult cres)
        {
            InitializeComponent();
            // The server's date, not the local clock, seeds the time span, the year picker and the
            // fallback month in SetParms.
            cc_timeSpan.ServerDate = ClientPub.ImService.GetDateTime(ClientPub.lic);
            cc_timeSpan.CIsEditor = true;
            cc_timeSpan.CIsReadonly = true;
            DTYM.YEAR = cc_timeSpan.ServerDate;
            Bind();
            contentCustomControl = _Content;
            _ConditionRes = cres;
            DTYM.color = Brushes.Black;
            // Runs a first query as soon as the panel is built.
            SetParms();
        }

        /// <summary>
        /// If either dictionary call fails, a message is shown and the method returns. The combos
        /// after it stay unfilled, so GetCheckBoxCheckedItems returns null for them and StaticLeve
        /// stays null.
        /// </summary>
        private void Bind()
        {
            List<DictSystemSettings> settings = null;
            string result = ClientPub.ImService.GetDictSystemSettings(out settings, ClientPub.lic, "YYLX");
            if (result != "0")
            {
                MessageBoxEx.ShowMsg(result, MessageBoxImage.Hand);
                return;
            }
            DictSystemSettings allClass = new DictSystemSettings();
            allClass.Name = "全部";
            allClass.ID = 0;
            // The extra 全部 entry is recognised later only by its text, not by its ID of 0.
            settings.Insert(0, allClass);
            List<CheckBox> classItems = new List<CheckBox>();
            CheckBox classBox = null;
            for (int k = 0; k < settings.Count; k++)
            {
                classBox = new CheckBox();
                classBox.Content = settings[k].Name;
                classBox.Tag = settings[k].ID;
                classBox.Click += ckb_Click;
                classItems.Add(classBox);
            }
            cb_HospitalClass.ItemsSource = classItems;
            cb_HospitalClass.SelectedIndex = 0;

            result = ClientPub.ImService.GetDictSystemSettings(out settings, ClientPub.lic, "YYDJ");
            if (result != "0")
            {
                MessageBoxEx.ShowMsg(result, MessageBoxImage.Hand);
                return;
            }
            DictSystemSettings allLevel = new DictSystemSettings();
            allLevel.Name = "全部";
            allLevel.ID = 0;
            settings.Insert(0, allLevel);
            List<CheckBox> levelItems = new List<CheckBox>();
            CheckBox levelBox = null;
            for (int k = 0; k < settings.Count; k++)
            {
                levelBox = new CheckBox();
                levelBox.Content = settings[k].Name;
                levelBox.Tag = settings[k].ID;
                levelBox.Click += ckb_Click1;
                levelItems.Add(levelBox);
            }
            cb_HospitalLeve.ItemsSource = levelItems;
            cb_HospitalLeve.SelectedIndex = 0;

            // The Value strings "0" to "5" are converted to Enums.StatisticalLevel in SetParms.
            List<tjfs> modes = new List<tjfs>();
            tjfs mode = new tjfs();
            mode.Name = "省";
            mode.Value = "0";
            modes.Add(mode);
            mode = new tjfs();
            mode.Name = "市";
            mode.Value = "1";
            modes.Add(mode);
            mode = new tjfs();
            mode.Name = "区域、县";
            mode.Value = "2";
            modes.Add(mode);
            mode = new tjfs();
            mode.Name = "医院";
            mode.Value = "3";
            modes.Add(mode);
            mode = new tjfs();
            mode.Name = "医院等级";
            mode.Value = "4";
            modes.Add(mode);
            mode = new tjfs();
            mode.Name = "医院类别";
            mode.Value = "5";
            modes.Add(mode);
            cb_tjfs.ItemsSource = modes;
            cb_tjfs.DisplayMemberPath = "Name";
            cb_tjfs.SelectedValuePath = "Value";
            // Setting the index raises SelectionChanged, which stores "0" in StaticLeve before the
            // constructor calls SetParms.
            cb_tjfs.SelectedIndex = 0;
        }

        private void ckb_Click(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            SetSelectText(cb_HospitalClass, checkBox);
        }

        /// <summary>
        /// Keeps 全部 and the other entries mutually exclusive, and writes the combo's text and
        /// tooltip from the result. Clicking 全部 clears every other box and shows "全部". Clicking any
        /// other box clears 全部 and joins the checked names: with A and B checked, the text builds
        /// as "A,B," and is shown as "A,B".
        /// </summary>
        private void SetSelectText(ComboBox cb_list, CheckBox c)
        {
            StringBuilder text = new StringBuilder();
            List<CheckBox> items = cb_list.ItemsSource as List<CheckBox>;
            if (c.Content.ToString() == "全部")
            {
                text.AppendFormat("{0},", c.Content.ToString());
                for (int k = 0; k < items.Count; k++)
                {
                    if (items[k].Content.ToString() != "全部")
                    {
                        items[k].IsChecked = false;
                    }
                }
            }
            else
            {
                for (int k = 0; k < items.Count; k++)
                {
                    if (items[k].Content.ToString() == "全部")
                    {
                        items[k].IsChecked = false;
                    }
                    else if (items[k].IsChecked == true)
                    {
                        text.AppendFormat("{0},", items[k].Content.ToString());
                    }
                }
            }
            string selected = "";
            if (text.ToString().Length > 0)
            {
                // Drops the trailing comma. If nothing is checked, the text stays empty.
                selected = text.ToString().Remove(text.ToString().Length - 1, 1);
            }
            cb_list.Text = selected;
            cb_list.ToolTip = selected;
        }

        private void ckb_Click1(object sender, RoutedEventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            SetSelectText(cb_HospitalLeve, checkBox);
        }

        private void btn_Query_Click(object sender, RoutedEventArgs e)
        {
            SetParms();
        }

        private void cb_HospitalLeve_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns the Tag IDs, as strings, of the checked boxes other than 全部. The result is null
        /// when the combo has no items, and an empty list when only 全部 or nothing is checked.
        /// </summary>
        private List<string> GetCheckBoxCheckedItems(ComboBox cb_list)
        {
            List<string> checkedItems = null;
            if (cb_list.ItemsSource != null)
            {
                checkedItems = new List<string>();
                foreach (CheckBox item in cb_list.ItemsSource)
                {
                    string content = item.Content.ToString();
                    if (item.IsChecked == true && content != "全部")
                    {
                        checkedItems.Add(item.Tag.ToString());
                    }
                }
            }
            return checkedItems;
        }

        public void SetParms()
        {
            ContentCustomControl.HospitalParms.SelectParmsHospitalClass = GetCheckBoxCheckedItems(cb_HospitalClass);
            ContentCustomControl.HospitalParms.SelectParmsHospitalLeve = GetCheckBoxCheckedItems(cb_HospitalLeve);
            // StaticLeve's mode string becomes the statistics level, with 0 when it cannot be
            // converted.
            ContentCustomControl.HospitalParms.TJLevel = (Enums.StatisticalLevel)WelvaraConvert.CInt(StaticLeve, 0);
            // Every level but 医院 (which the branch below forces) sums its rows by area, as the home page's query does.
            ContentCustomControl.HospitalParms.IsSum = !ContentCustomControl.LeftIsVisbliy && ContentCustomControl.HospitalParms.TJLevel != Enums.StatisticalLevel.Hospital;
            ContentCustomControl.HospitalParms.EndDate = cc_timeSpan.EndDate;
            ContentCustomControl.HospitalParms.StartDate = cc_timeSpan.StartDate;
            ContentCustomControl.HospitalParms.Year = DTYM.year;
            // An end year below 1999 means no usable span was picked, so the previous calendar
            // month of the server date is used instead. For server month 3 the start is the 1st of
            // February and the end is 1 March minus one day. For month 1, the year drops by one
            // and month 12 is used.
            DateTime endDate = cc_timeSpan.EndDate;
            if (endDate.Year < 1999)
            {
                int year = cc_timeSpan.ServerDate.Year;
                int month = cc_timeSpan.ServerDate.Month;
                int day = 1;
                if (month == 1)
                {
                    year--;
                    month = 12;
                }
                else
                {
                    month--;
                }
                ContentCustomControl.HospitalParms.StartDate = new DateTime(year, month, day);
                HospitalStatisticalParamatters parms = ContentCustomControl.HospitalParms;
                parms.EndDate = ContentCustomControl.HospitalParms.StartDate.AddMonths(1).AddDays(-1d);
            }
            // When the content control's left side is visible, the area tree is bypassed. A single
            // empty area code is sent, the level is forced to hospital and the mode combo is moved
            // to index 3. IsSum above is already false in this case.
            if (ContentCustomControl.LeftIsVisbliy)
            {
                List<string> areas = new List<string>();
                areas.Add("");
                ContentCustomControl.HospitalParms.SelectParmsArea = areas;
                ContentCustomControl.HospitalParms.TJLevel = Enums.StatisticalLevel.Hospital;
                // Moving the index also updates StaticLeve through cb_tjfs_SelectionChanged for
                // later calls.
                cb_tjfs.SelectedIndex = 3;
                ContentCustomControl.Query();
                return;
            }
            // If no area codes come from the tree, a warning is shown and no query runs.
            ContentCustomControl.HospitalParms.SelectParmsArea = GetSelectParamatters();
            if (ContentCustomControl.HospitalParms.SelectParmsArea.Count > 0)
            {
                ContentCustomControl.Query();
                return;
            }
            MessageBoxEx.ShowMsg("请选择需要统计的区域！", MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// Converts the checked tree nodes into area codes. A fully checked city yields ProID+Id. A
        /// checked borough yields ProID+CityID+Id only when its city is partly checked, so a whole
        /// city is sent as one code and not as its boroughs.
        /// </summary>
        private List<string> GetSelectParamatters()
        {
            IList<TreeModel> checkedItems = ConditionRes.CheckedItemsIgnoreRelation();
            List<string> areas = new List<string>();
            if (checkedItems != null && checkedItems.Count > 0)
            {
                StringBuilder area = null;
                foreach (TreeModel item in checkedItems)
                {
                    area = new StringBuilder();
                    // The province node has no Parent, so it never yields a code by itself.
                    if (item.Parent != null && item.ProID != "")
                    {
                        if (item.IsChecked == true && item.CityID.Trim() == "")
                        {
                            area.Append(item.ProID);
                            area.Append(item.Id);
                        }
                        else if (item.IsChecked == true && !item.Parent.IsChecked.HasValue)
                        {
                            area.Append(item.ProID);
                            area.Append(item.CityID);
                            area.Append(item.Id);
                        }
                    }
                    if (area.ToString() != "")
                    {
                        areas.Add(area.ToString());
                    }
                }
            }
            return areas;
        }

        /// <summary>
        /// Only records the mode. The new level takes effect at the next SetParms, so changing the
        /// combo does not start a query.
        /// </summary>
        private void cb_tjfs_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            StaticLeve = ((sender as ComboBox).SelectedItem as tjfs).Value;
        }

        /// <summary>
        /// Builds a one-line summary of the level, class, date span and mode, and passes it to the
        /// content control's export. Nothing is exported while SjyCount is not above zero.
        /// </summary>
        private void btn_Export_Click(object sender, RoutedEventArgs e)
        {
            string format = "等级:{0}  类别:{1}  时间:{2}至{3}  方式:{4}";
            object[] args = new object[5];
            args[0] = cb_HospitalLeve.Text;
            args[1] = cb_HospitalClass.Text;
            args[2] = cc_timeSpan.StartDate.ToString("yyyy-MM-dd");
            args[3] = cc_timeSpan.EndDate.ToString("yyyy-MM-dd");
            args[4] = cb_tjfs.Text;
            Tj = string.Format(format, args);
            if (ContentCustomControl.SjyCount > 0)
            {
                ContentCustomControl.Export(Tj);
                return;
            }
            MessageBoxEx.ShowMsg("请先查询数据再导出！", MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// A name and value pair for cb_tjfs. Name is what the combo shows and Value is what it
        /// selects.
        /// </summary>
        public class tjfs
        {
            private string _name;
            private string _value;

            public string Name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string Value
            {
                get { return _value; }
                set { _value = value; }
            }
        }
    }
}
