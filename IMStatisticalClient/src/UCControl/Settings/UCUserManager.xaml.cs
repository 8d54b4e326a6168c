/*
 * Manages user accounts: it loads every user from the service into a master list, shows a filtered
 * view of them in a grid, and edits the selected user in a form through a working copy. The mode
 * field czlx drives the screen: 0 is browsing, 1 is adding and 2 is modifying. setEnable turns
 * controls on or off from that mode, so every path that changes czlx calls it afterwards. UserList
 * holds all loaded users, while user is what the grid shows, either that same list or a filtered
 * list built from it. Successful saves are copied back field by field into both lists with
 * NewUser, so the grid and the filters stay current without a reload. Province, city and borough
 * combos cascade into each other to pick the hospital for a new user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using IMServiceModel.IMService;
using IMSsjcClient.PubControls;
using System.Text.RegularExpressions;
using InfectionMonitor.UCControlLibrary;

namespace IMStatisticalClient.UCControl.Settings
{
    /// <summary>
    /// UCUserManager.xaml 的交互逻辑
    /// </summary>
    public partial class UCUserManager : UserControl
    {
        public event RoutedEventHandler myEvent;
        /// <summary>
        /// Raised by the exit button handler, which invokes it without a null check, so a handler
        /// has to be attached before that button is clicked.
        /// </summary>
        public event RoutedEventHandler exitEvent;
        /// <summary>
        /// Values: 0 browse, 1 add, 2 modify. It starts at 0, so the control opens in browse mode.
        /// </summary>
        private int czlx;//传值类型
        /// <summary>
        /// Stays false until the Loaded handler finishes, so the search box's TextChanged handler
        /// ignores any text set during start-up.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Set by the modify button so that the next grid selection event returns early once; that
        /// handler then clears the flag.
        /// </summary>
        private bool ismod = false;
        private List<DicCity> target_DicCitylist = new List<DicCity>();
        private List<DicBorough> target_DicBroList = new List<DicBorough>();
        private List<DictHospitalInfo> target_dicHsopitalInfolist = new List<DictHospitalInfo>();

        /// <summary>
        /// Every user returned by the service. All filters start from this list, and newly added
        /// users are appended to it.
        /// </summary>
        private List<UserInfo> UserList = new List<UserInfo>();
        /// <summary>
        /// The list bound to the grid. It is either UserList itself or a filtered list of the same
        /// objects, and the grid's SelectedIndex indexes into it.
        /// </summary>
        private List<UserInfo> user = new List<UserInfo>();
        /// <summary>
        /// Working copy of the selected row. NewUser copies values into this object instead of
        /// replacing it, so anything bound to it keeps pointing at the same instance.
        /// </summary>
        private UserInfo Currentuserinfo = new UserInfo();
        /// <summary>
        /// Result of the text search; it is assigned to user whenever a search runs.
        /// </summary>
        private List<UserInfo> ConditionsUser = new List<UserInfo>();

        /// <summary>
        /// Captured on each selection change and used by stop to find the same user again in both
        /// user and UserList.
        /// </summary>
        private int index = -1;//默认没有选中任何项
        /// <summary>
        /// Holds the label of the status filter checkbox clicked last; it starts at the "show all"
        /// label.
        /// </summary>
        private string str_Yxbz = "全部";

        public UCUserManager()
        {
            InitializeComponent();
            // The service call and combo setup run in the Loaded handler, which WPF can raise
            // again each time the control is placed back into a visual tree.
            this.Loaded += new RoutedEventHandler(UCUserManager_Loaded);
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UCUserManager_Loaded(object sender, RoutedEventArgs e)
        {
            // Each user type pairs a two-digit key, which the combo stores as its selected value,
            // with the label it displays.
            Dictionary<string, string> source = new Dictionary<string, string>
            {
                {"01","操作员"},
                {"02","管理员"}         
            };
            cmb_Yhlx.ItemsSource = source;
            cmb_Yhlx.SelectedValuePath = "Key";
            cmb_Yhlx.DisplayMemberPath = "Value";
            lbl_news.Visibility = Visibility.Hidden;
            // The province combo and the rest of the region cascade bind to the shared province
            // list.
            SSQGRID.DataContext = ClientPub.dicProvincelist;
             
            // Order matters here. Binding selects row 0, which fills the form; setEnable then
            // locks the form in browse mode; finally loaded is set, so later search-box text
            // starts filtering.
            GetUserInfoBind();
            setEnable();
            loaded = true;
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void GetUserInfoBind()
        {
            // The service returns "0" on success, with the list in the out parameter; any other
            // string is a message shown to the user.
            string s = ClientPub.ImService.GetAllUserInfoList(out UserList, ClientPub.lic);
            if (s == "0")
            {
                // user becomes the same instance as UserList, so until a filter is applied, any
                // change to one is seen in the other.
                user = UserList;
                dg_UserList.ItemsSource = user;
                if (user.Count > 0)
                {
                    dg_UserList.SelectedIndex = 0;
                }
                this.Visibility = Visibility.Visible;
            }
            else
            {
                // On a failed load the whole control is collapsed, so no empty editor is shown.
                this.Visibility = Visibility.Collapsed;
                MessageBoxEx.ShowMsg(s, MessageBoxImage.Exclamation);
            }
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            // Modify path: the name must not be blank and the age may be blank or digits only. For
            // example "25" passes, while "2a" and "-3" are rejected. On success the saved values
            // are copied into the entries matching by Number in both lists.
            if (czlx == 2)
            {
                if (string.IsNullOrEmpty(txt_Name.Text.Trim()))
                {
                    MessageBoxEx.ShowMsg("名称不能为空！", MessageBoxImage.Asterisk);
                    return;
                }
                if (!string.IsNullOrEmpty(txt_Age.Text.Trim()) && !new Regex(@"^[0-9]+$").Match(txt_Age.Text.Trim()).Success)
                {
                    MessageBoxEx.ShowMsg("年龄设置错误！", MessageBoxImage.Asterisk);
                    return;
                }

                UserInfo ui = grid_UserInfo.DataContext as UserInfo;
                ui.Password = txt_Password.Password;
                if (ClientPub.ImService.ModUserInfo(ui, ClientPub.lic) == "0")
                {
                    // Filtered lists hold the same objects as UserList, so both lookups may return
                    // one object; copying into it twice gives the same result.
                    NewUser(UserList.Find(n => n.Number == ui.Number), ui);
                    NewUser(user.Find(n => n.Number == ui.Number), ui);
                    MessageBoxEx.ShowMsg("修改成功！", MessageBoxImage.Asterisk);
                    // Returns to browse mode and re-enables the status filter and search box,
                    // which the modify button had disabled.
                    czlx = 0;
                    setEnable();
                    cb_sel.IsEnabled = true;
                    txt_Conditions.IsEnabled = true;
                }
            }
            // Add path: the checks run in order (hospital, number, password, name, user type, then
            // a server-side duplicate number check where "0" means the number is taken). The first
            // failure shows its message and returns without saving.
            if (czlx == 1)
            {
                // The freshly created object is replaced at once by the form's bound object, which
                // the add button created.
                UserInfo u = new UserInfo();
                u = grid_UserInfo.DataContext as UserInfo;
                u.Password = txt_Password.Password;
                if (hospitalname.SelectedItem == null)
                {
                    MessageBoxEx.ShowMsg("请选择省，市，医院！", MessageBoxImage.Asterisk);
                    return;
                }
                else if (u.Number == null || u.Number.Trim() == "")
                {
                    MessageBoxEx.ShowMsg("编号不能为空！", MessageBoxImage.Asterisk);
                    return;
                }
                else if (u.Password == null || u.Password.Trim() == "")
                {
                    MessageBoxEx.ShowMsg("密码不能为空！", MessageBoxImage.Asterisk);
                    return;
                }
                else if (u.Name == null || u.Name.Trim() == "")
                {
                    MessageBoxEx.ShowMsg("姓名不能为空！", MessageBoxImage.Asterisk);
                    return;
                }
                if (cmb_Yhlx.SelectedIndex < 0)
                {
                    MessageBoxEx.ShowMsg("请选择用户类型！", MessageBoxImage.Asterisk);
                    return;
                }
                if (ClientPub.ImService.ExitUserNumber(u.Number, ClientPub.lic) == "0")
                {
                    MessageBoxEx.ShowMsg("用户编号已经存在！", MessageBoxImage.Asterisk);
                    return;
                }
                // Hospital ID and name come from the cascade's hospital combo, not from the form.
                // A new user always starts enabled (Yxbz true) with empty SeeAreas.
                DictHospitalInfo hospital = hospitalname.SelectedItem as DictHospitalInfo;
                u.HospitalID = hospital.HospitalID;
                u.HospitalName = hospital.Name;
                u.Yxbz = true;
                u.SeeAreas = "";
                string str = ClientPub.ImService.AddUserInfo(u, ClientPub.lic);
                if (str == "0")
                {
                    MessageBoxEx.ShowMsg("添加成功！", MessageBoxImage.None);
                    czlx = 0;
                    setEnable();
                    cb_sel.IsEnabled = true;
                    txt_Conditions.IsEnabled = true;
                    List<UserInfo> List = new List<UserInfo>();
                    List.Add(u);
                    // With no filter, user and UserList are one list, so the single append in
                    // AddFindList covers both, and appending here too would add the user twice.
                    // When a filter is active, UserList gets the user here and user gets it below.
                    if (user != UserList) UserList.Add(u);

                    AddFindList(out user, user, List);
                    // ItemsSource is cleared first because the grid is rebound to the same List
                    // instance, and a plain List raises no change notification when an item is
                    // added.
                    dg_UserList.ItemsSource = null;
                    dg_UserList.ItemsSource = user;
                    // The form goes back to the list's selection (as 取消 does), now the added user.
                    grid_UserInfo.DataContext = Currentuserinfo;
                    dg_UserList.SelectedItem = u;
                }
                else
                {
                    MessageBoxEx.ShowMsg(str, MessageBoxImage.Asterisk);
                }
            }
        }

        /// <summary>
        /// 状态判断
        /// </summary>
        private void stop()
        {
            // target_userinfo is the same object as Currentuserinfo. The status box shows the
            // inverse of Yxbz (checked means stopped), and the change is saved to the service
            // immediately rather than waiting for the save button.
            UserInfo target_userinfo = Currentuserinfo;
            target_userinfo.Yxbz = !Convert.ToBoolean(cb_Yxbz.IsChecked);
            if (ClientPub.ImService.ModUserInfo(target_userinfo, ClientPub.lic) == "0")
            {
                // Finds the row's object in UserList by reference and copies the saved values into
                // it and into the grid row. When no filter is active, both are the same object.
                NewUser(UserList[this.UserList.IndexOf(user[index])], Currentuserinfo);
                NewUser(user[index], Currentuserinfo);

                // A stopped user shows the notice and locks the form and save button; re-enabling
                // the user unlocks them.
                if (Convert.ToBoolean(cb_Yxbz.IsChecked))
                {
                    lbl_news.Visibility = Visibility.Visible;
                    grid_UserInfo.IsEnabled = false;
                    btn_save.IsEnabled = false;
                }
                else
                {
                    lbl_news.Visibility = Visibility.Hidden;
                    grid_UserInfo.IsEnabled = true;
                    btn_save.IsEnabled = true;
                }
            }
        }
        /// <summary>
        /// 用户状态选择框勾选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_Checked_1(object sender, RoutedEventArgs e)
        {
            stop();
        }
        /// <summary>
        /// check事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_all_Click_1(object sender, RoutedEventArgs e)
        {
            // The status checkboxes behave like radio buttons: every child of the clicked box's
            // StackPanel is cast to CheckBox and cleared, then only the clicked box is checked
            // again.
            StackPanel aa = VisualTreeHelper.GetParent(sender as CheckBox) as StackPanel;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(aa); i++)
            {
                (VisualTreeHelper.GetChild(aa, i) as CheckBox).IsChecked = false;
            }
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(aa); i++)
            {
                if (VisualTreeHelper.GetChild(aa, i) == sender)
                {
                    (sender as CheckBox).IsChecked = true;
                    str_Yxbz = (sender as CheckBox).Content.ToString();
                    // "未停用" keeps users with Yxbz true and "已停用" keeps those with Yxbz false. Any
                    // other label shows UserList itself.
                    if ((sender as CheckBox).Content.ToString() == "未停用")
                        user = UserList.FindAll(n => n.Yxbz == true);
                    else if ((sender as CheckBox).Content.ToString() == "已停用")
                        user = UserList.FindAll(n => n.Yxbz == false);
                    else
                        user = UserList;

                    dg_UserList.ItemsSource = user;
                    // The modify button is enabled only when the filter leaves at least one row to
                    // select.
                    if (user.Count > 0)
                    {
                        dg_UserList.SelectedIndex = 0;
                        btn_mod.IsEnabled = true;
                    }
                    else
                    {
                        btn_mod.IsEnabled = false;
                    }
                }

            }

            // Restores the grey placeholder in the search box. The TextChanged handler returns
            // early on the placeholder text, so the status filter chosen above is kept.
            txt_Conditions.Text = "输入编码\\名称\\拼音码\\部门";
            txt_Conditions.Foreground = new SolidColorBrush(Colors.Gray);
        }
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {

        }
        /// <summary>
        /// 过滤框焦点事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Conditions_GotFocus_1(object sender, RoutedEventArgs e)
        {
            txt_Conditions.Foreground = new SolidColorBrush(Colors.Black);
            // The placeholder is cleared only when it is the exact text, so a real search term
            // survives refocusing the box.
            if (txt_Conditions.Text.Trim() == "输入编码\\名称\\拼音码\\部门")
                txt_Conditions.Text = "";

        }
        private void txt_Conditions_LostFocus_1(object sender, RoutedEventArgs e)
        {
            // A blank box gets the grey placeholder back when it loses focus.
            if (string.IsNullOrEmpty(txt_Conditions.Text.Trim()))
            {
                txt_Conditions.Text = "输入编码\\名称\\拼音码\\部门";
                txt_Conditions.Foreground = new SolidColorBrush(Colors.Gray);
            }
        }

        /// <summary>
        /// 姓名框改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Name_LostFocus_1(object sender, RoutedEventArgs e)
        {
            // Fills the pinyin code from the name when focus leaves the name box; a blank name
            // leaves the existing code unchanged.
            if (!string.IsNullOrEmpty(txt_Name.Text.Trim()))
                txt_pym.Text = SysPub.WelvaraStr.GetPym(txt_Name.Text.Trim());
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Binds a new UserInfo to the form, so Currentuserinfo still holds the previously
            // selected user for cancel to restore.
            UserInfo u = new UserInfo();
            grid_UserInfo.DataContext = u;
            txt_Password.Password = "";

            // Cleared because a new user is always saved as enabled.
            cb_Yxbz.IsChecked = false;

            // setEnable would enable the status box, so it is disabled again afterwards, together
            // with the status filter and search box, while adding.
            czlx = 1;
            setEnable();

            cb_sel.IsEnabled = false;
            cb_Yxbz.IsEnabled = false;
            txt_Conditions.IsEnabled = false;
        }

        //省市区改变事件
        private void province_Changed(object sender, SelectionChangedEventArgs e)
        {
            // Looks up the selected province by ProvId and shows its cities. Selecting the first
            // city raises city_Changed, which continues the cascade.
            DicProvince dp = (DicProvince)province.SelectedItem;

            List<DicCity> DicCitylist = new List<DicCity>();

            DicCitylist = ClientPub.dicProvincelist.Find(n => n.ProvId == dp.ProvId).CityList;

            city.ItemsSource = null;
            city.ItemsSource = DicCitylist;
            city.SelectedIndex = 0;
        }

        private void city_Changed(object sender, SelectionChangedEventArgs e)
        {
            // The borough list taken from the city object is replaced by the service's out
            // parameter. Selecting index 0 moves the cascade on to the borough.
            List<DicBorough> Bro = new List<DicBorough>();
            if (province.SelectedItem is DicProvince)
            {
                DicCity c = city.SelectedItem as DicCity;
                if (c != null)
                {
                    Bro = c.BoroughList;
                    ClientPub.ImService.GetBoroughList(out Bro, ClientPub.lic, c.CityId);
                    bro.ItemsSource = Bro;
                    bro.SelectedIndex = 0;
                }
            }
        }


        /// <summary>
        /// 设置灰色
        /// </summary>
        private void setEnable()
        {
            // In mode 0 only the grid, add and modify buttons are enabled; modes 1 and 2 enable
            // the form, save, cancel and status box. Only mode 1 enables the region grid and the
            // number box, so neither can change while modifying.
            SSQGRID.IsEnabled = (czlx == 1);
            grid_UserInfo.IsEnabled = (czlx != 0);
            txt_Number.IsEnabled = (czlx == 1);
            dg_UserList.IsEnabled = (czlx == 0);
            btn_save.IsEnabled = (czlx != 0);
            btn_add.IsEnabled = czlx == 0;
            btn_mod.IsEnabled = czlx == 0;
            btn_ab.IsEnabled = (czlx != 0);
            cb_Yxbz.IsEnabled = czlx != 0;
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            // ismod makes the next grid selection event return early. For a stopped user the form
            // and save button stay locked and only the status box is enabled, so the user has to
            // be re-enabled before editing.
            czlx = 2;
            ismod = true;
            if (Convert.ToBoolean(cb_Yxbz.IsChecked))
            {
                grid_UserInfo.IsEnabled = false;
                btn_save.IsEnabled = false;
                cb_Yxbz.IsEnabled = true;
            }
            else
                setEnable();
            cb_sel.IsEnabled = false;
            txt_Conditions.IsEnabled = false;
        }
        /// <summary>
        /// 修改取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_ab_Click_1(object sender, RoutedEventArgs e)
        {
            // Returns to browse mode and rebinds the form to Currentuserinfo, which drops the
            // object an add had bound. The region combos, password box and status box are then
            // restored from that working copy.
            czlx = 0;
            setEnable();
            #region 将操作前的用户信息传回来 覆盖掉本用户的信息
            czlx = 0;
            grid_UserInfo.DataContext = Currentuserinfo;
            hospitalSelect();
            txt_Password.Password = Currentuserinfo.Password;
            cb_Yxbz.IsChecked = !Currentuserinfo.Yxbz;
            #endregion
            cb_sel.IsEnabled = true;
            txt_Conditions.IsEnabled = true;
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            // Invoked without a null check; a handler must already be attached.
            exitEvent(sender, e);
        }
        /// <summary>
        /// 搜索框文本改变后执行
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_Conditions_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (!this.loaded) return;
            // The placeholder text means there is no search, so the current status filter is left
            // in place.
            if (txt_Conditions.Text.Trim() == "输入编码\\名称\\拼音码\\部门")
                return;
            if (txt_Conditions.Text.Trim() == "" || txt_Conditions.Text.Trim() == "输入编码\\名称\\拼音码\\部门")
            {
                this.ConditionsUser = this.UserList;
                this.user = this.ConditionsUser;
                dg_UserList.ItemsSource = user;
                if (user != null && user.Count > 0)
                {
                    dg_UserList.SelectedIndex = 0;
                }
            }
            else
            {
                // A search always runs over the full UserList, so all status checkboxes are
                // cleared to match.
                cb_all.IsChecked = false;
                cb_notstop.IsChecked = false;
                cb_stop.IsChecked = false;
                string Conditions = txt_Conditions.Text.Trim();
                if (Conditions == "")
                {
                    this.ConditionsUser = this.UserList;
                }
                else
                {
                    List<UserInfo> list = new List<UserInfo>();
                    // Matches are gathered in this order: exact Number, then case-insensitive
                    // substring on Name, Pym and HospitalName. FindAll returns a new list, so
                    // AddRange leaves UserList unchanged.
                    this.ConditionsUser = this.UserList.FindAll(delegate(UserInfo n) { return n.Number == Conditions; });
                    list = this.UserList.FindAll(delegate(UserInfo n) { return n.Name.ToLower().IndexOf(Conditions.ToLower()) > -1; });
                    if (list != null)
                    {
                        this.ConditionsUser.AddRange(list);
                    }
                    list = this.UserList.FindAll(delegate(UserInfo n) { return !string.IsNullOrEmpty(n.Pym) && n.Pym.ToLower().IndexOf(Conditions.ToLower()) > -1; });
                    if (list != null) { this.ConditionsUser.AddRange(list); }
                    list = this.UserList.FindAll(delegate(UserInfo n) { return !string.IsNullOrEmpty(n.HospitalName) && n.HospitalName.ToLower().IndexOf(Conditions.ToLower()) > -1; });
                    if (list != null) { this.ConditionsUser.AddRange(list); }
                }
                // A user found by several rules appears more than once; Distinct keeps the first
                // occurrence, so exact number matches stay at the top.
                this.ConditionsUser = ConditionsUser.Distinct().ToList<UserInfo>();
                this.user = this.ConditionsUser;
                dg_UserList.ItemsSource = user;
                if (user != null && user.Count > 0)
                {
                    dg_UserList.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// 用户选择列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dg_UserList_Selected_1(object sender, RoutedEventArgs e)
        {
            // Consumes the flag set by the modify button, skipping this one selection so the form
            // is not reloaded.
            if (ismod)
            {
                ismod = false;
                return;
            }

            #region 从选中的列表中获取值传到Grid中
            // A negative index (nothing selected) clears the form's context and the password box,
            // then returns.
            index = dg_UserList.SelectedIndex;
            if (index < 0)
            {
                grid_user.DataContext = null;
                txt_Password.Password = "";
                return;
            }
            // Values are copied into the existing working copy rather than pointing it at the row,
            // so the row object is not the one bound to the form.
            NewUser(Currentuserinfo, user[index]);
            grid_user.DataContext = Currentuserinfo;
            // The checkbox is the inverse of Yxbz: checked means the user is stopped.
            cb_Yxbz.IsChecked = !Currentuserinfo.Yxbz;//区分已停用与未停用两种状态
            hospitalSelect();
            //显示已停用字样
            if (Convert.ToBoolean(cb_Yxbz.IsChecked))
                lbl_news.Visibility = Visibility.Visible;
            else
                lbl_news.Visibility = Visibility.Hidden;
            #endregion
            txt_Password.Password = Currentuserinfo.Password;
            // The see-area control receives the same working copy.
            UC_SeeArea.User = Currentuserinfo;
        }
        private void hospitalSelect()
        {
            // Finds the user's hospital by trimmed ID, then selects its province, city, borough
            // and hospital, each only when found in the shared lists. If the hospital is not
            // found, the combos keep their previous selections.
            DictHospitalInfo dhi = ClientPub.dicHsopitalInfolist.Find(n => n.HospitalID.Trim() == Currentuserinfo.HospitalID.Trim());
            if (dhi != null)
            {
                DicProvince dp = ClientPub.dicProvincelist.Find(n => n.ProvId.Trim() == dhi.Province.Trim());
                if (dp != null)
                {
                    province.SelectedItem = dp;
                }
                DicCity dc = ClientPub.DicCitylist.Find(n => n.CityId.Trim() == dhi.City.Trim());
                if (dc != null)
                {
                    city.SelectedItem = dc;
                }
                DicBorough dr = ClientPub.DicBroList.Find(n => n.BoroId.Trim() == dhi.Bro.Trim());
                if (dr != null)
                {
                    bro.SelectedItem = dr;
                }
                hospitalname.SelectedItem = dhi;
            }
        }
        private void NewUser(UserInfo u1, UserInfo u)
        {
            // Copies field by field so u1 keeps its identity and any bindings on it; HospitalName
            // is not among the copied fields.
            u1.Department = u.Department;
            u1.Number = u.Number;
            u1.Name = u.Name;
            u1.Pym = u.Pym;
            u1.Sex = u.Sex;
            u1.Yxbz = u.Yxbz;

            u1.Password = u.Password;
            u1.Phone = u.Phone;
            u1.Post = u.Post;
            u1.Employer = u.Employer;
            u1.Email = u.Email;
            u1.Address = u.Address;
            u1.AdministrativeDivisions = u.AdministrativeDivisions;
            u1.Age = u.Age;
            u1.Birthday = u.Birthday;
            u1.Yhlx = u.Yhlx;
            u1.SeeAreas = u.SeeAreas;
            u1.HospitalID = u.HospitalID;
        }

        /// <summary>
        /// 将新增的用户加入列表
        /// </summary>
        /// <param name="toList"></param>
        /// <param name="aList"></param>
        /// <param name="fromList"></param>
        private void AddFindList(out List<UserInfo> toList, List<UserInfo> aList, List<UserInfo> fromList)
        {
            // Appends to aList in place and returns that same instance through toList. When aList
            // is UserList, the master list grows as well.
            aList.AddRange(fromList);
            toList = aList;
        }

    }
}
