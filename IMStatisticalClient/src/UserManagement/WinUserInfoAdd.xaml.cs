/*
 * A window form that creates a user account. It fills the province, city, borough and hospital
 * lists from ClientPub.ImService in a cascade, where each selection handler loads the next level
 * using the ids chosen above it. AddUserInfo_Click gathers the fields into a UserInfo and checks
 * that a hospital is chosen and that number, password and name are non-blank. It then submits the
 * record with ClientPub.lic and shows the service's reply. Unlike the user-control form, this
 * window sends the number untrimmed and does not ask the service whether the number already
 * exists.
 */
using IMServiceModel.IMService;
using IMSsjcClient.PubControls;
using InfectionMonitor.UCControlLibrary;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace IMStatisticalClient.UserManagement
{
    /// <summary>
    /// WinUserInfoAdd.xaml 的交互逻辑
    /// </summary>
    public partial class WinUserInfoAdd : Window
    {
        public WinUserInfoAdd()
        {
            InitializeComponent();
            // Init runs after InitializeComponent because it fills the province combo box, which
            // exists only once the XAML is loaded.
            this.Init();
        }
        public void Init()
        {
            List<DicProvince> proinfo = new List<DicProvince>();
            ClientPub.ImService.GetProvinceList(out proinfo, ClientPub.lic, "");
            province.ItemsSource = proinfo;
            // The first province returned by the service becomes the default selection.
            province.SelectedIndex = 0;
            
        }
        private void AddUserInfo_Click(object sender, RoutedEventArgs e)
        {
            UserInfo dc = new UserInfo();
            // The number is not trimmed here, so leading or trailing spaces reach the service;
            // only the blank check below trims it.
            dc.Number = number.Text.ToString();
            dc.Password = password.Password.ToString();
            dc.Name = name.Text.ToString();
            // With neither radio button checked, Sex is left at the default of a new UserInfo.
            if (sex1.IsChecked == true)
            {
                dc.Sex = "男";
            }
            else
            {
                if (sex2.IsChecked == true)
                {
                    dc.Sex = "女";
                }
            }
            // The user-type value is read from the selected ComboBoxItem's DataContext. The cast
            // needs ComboBoxItem entries and a current selection.
            dc.Yhlx = ((ComboBoxItem)yhlxcb.SelectedItem).DataContext.ToString();
            dc.Phone = phone.Text.ToString();
            dc.Address = address.Text.ToString();
            dc.Age = age.Text.ToString();
            dc.Post = post.Text.ToString();
            dc.Employer = employer.Text.ToString();
            dc.Department = department.Text.ToString();
            // All validation here is local. The first failing rule shows its message and ends the
            // click without calling the service.
            if (hospitalname.SelectedItem == null)
            {
                MessageBoxEx.ShowMsg("请选择省，市，医院！", System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            if (dc.Number.Trim() == "" || dc.Number == null)
            {
                MessageBoxEx.ShowMsg("医院编号不能为空！", System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            if (dc.Password.Trim() == "" || dc.Password == null)
            {
                MessageBoxEx.ShowMsg("密码不能为空！", System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            if (dc.Name.Trim() == "" || dc.Name == null)
            {
                MessageBoxEx.ShowMsg("姓名不能为空！", System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            // The hospital check above guarantees selected is set. Every user added here gets Yxbz
            // set to true.
            DictHospitalInfo selected = hospitalname.SelectedItem as DictHospitalInfo;
            dc.HospitalID = selected.HospitalID;
            dc.Yxbz = true;
            // A reply of "0" means success; any other reply string is displayed as the message.
            string res = ClientPub.ImService.AddUserInfo(dc, ClientPub.lic);
            if (res == "0")
            {
                MessageBoxEx.ShowMsg("添加成功！", System.Windows.MessageBoxImage.None);
            }
            else
            {
                MessageBoxEx.ShowMsg(res, System.Windows.MessageBoxImage.Asterisk);
            }
        }

        /// <summary>
        /// Reloads the cities by the selected province's ProvId. The direct cast requires a
        /// DicProvince to be selected.
        /// </summary>
        private void province_Changed(object sender, RoutedEventArgs e)
        {
            DicProvince type = (DicProvince)province.SelectedItem;
            List<DicCity> cityinfo = new List<DicCity>();
            ClientPub.ImService.GetCityList(out cityinfo, ClientPub.lic, type.ProvId);
            city.ItemsSource = null;
            city.ItemsSource = cityinfo;
            // Index 0 makes the first city of the new list the default.
            city.SelectedIndex = 0;
        }

        /// <summary>
        /// Boroughs are fetched by CityId only when a province and a DicCity are both selected.
        /// </summary>
        private void city_Changed(object sender, RoutedEventArgs e)
        {
            List<DictHospitalInfo> hosinfo = new List<DictHospitalInfo>();
            if (province.SelectedItem is DicProvince)
            {
                DicCity type2 =city.SelectedItem as DicCity;
                if (type2 != null)
                {
                    List<DicBorough> bro1 = new List<DicBorough>();
                    ClientPub.ImService.GetBoroughList(out bro1, ClientPub.lic, type2.CityId);
                    bro.ItemsSource = bro1;
                    bro.SelectedIndex = 0;
                }
                
            }
        }

        /// <summary>
        /// Requests hospitals with the province, city and borough ids together. If any level lacks
        /// a selection, the current hospital list stays as it is.
        /// </summary>
        private void bro_Changed(object sender, RoutedEventArgs e)
        {
            List<DictHospitalInfo> hosinfo = new List<DictHospitalInfo>();
            DicProvince type1 = province.SelectedItem as DicProvince;
            if (type1 != null)
            {
                DicCity type2 = city.SelectedItem as DicCity;
                if (type2 != null)
                {
                    DicBorough type3 = bro.SelectedItem as DicBorough;
                    if (type3 != null)
                    {
                        ClientPub.ImService.GetHospitalList(out hosinfo, ClientPub.lic, type1.ProvId, type2.CityId, type3.BoroId);
                        hospitalname.ItemsSource = hosinfo;
                    }
                }
            }
        }
        /// <summary>
        /// Rejects typed text unless isNumberic accepts it, by marking the input event handled.
        /// </summary>
        private void textBox_PreviewTextInput(object sender, TextCompositionEventArgs e) 
        {
            if (!isNumberic(e.Text))
            {
                e.Handled = true;   //标记该文本输入事件已经被处理 
                return;
            }
            e.Handled = false;
        }
        /// <summary>
        /// Empty or null text is rejected. Otherwise every character must satisfy char.IsDigit, so
        /// "2024" passes and "20a" fails.
        /// </summary>
        public static bool isNumberic(string _string)
        {
            if (string.IsNullOrEmpty(_string))
            {
                return false;
            }
            foreach (char c in _string)
            {
                if (!char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Enter moves keyboard focus to the next element in tab order. The key is marked handled
        /// so that it does not bubble further.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var elementWithFocus = Keyboard.FocusedElement as UIElement;
                if (elementWithFocus != null)
                {
                    TraversalRequest tRequest = new TraversalRequest(FocusNavigationDirection.Next);
                    // 把焦点设置到下一个元素
                    elementWithFocus.MoveFocus(tRequest);
                }
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
