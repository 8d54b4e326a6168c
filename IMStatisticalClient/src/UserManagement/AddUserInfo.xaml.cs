/*
 * A form that creates a user account through ClientPub.ImService, passing ClientPub.lic on every
 * call. Init loads the provinces and selects the first one. The province, city and borough
 * selection handlers then cascade, each loading the next list from the service, until hospitalname
 * holds the hospitals of the chosen borough. AddUserInfo_Click copies the form fields into a
 * UserInfo, asks the service about the number, checks the required fields locally, submits the
 * record and shows the service's reply. The form also filters input to digits, moves focus on
 * Enter and relays one button click through myEvent.
 */
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using IMSsjcClient.PubControls;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace IMStatisticalClient.UserManagement
{
    /// <summary>
    /// AddUserInfo.xaml 的交互逻辑
    /// </summary>
    public partial class AddUserInfo : UserControl
    {
        /// <summary>
        /// Button_Click_1 invokes this directly, so a subscriber must be attached before that
        /// button is used.
        /// </summary>
        public event RoutedEventHandler myEvent;                     //声明自定义事件类型的变量
        public AddUserInfo()
        {
            InitializeComponent();
            Init();
        }
        public void Init()
        {
            List<DicProvince> proinfo = new List<DicProvince>();
            ClientPub.ImService.GetProvinceList(out proinfo, ClientPub.lic,"");
            province.ItemsSource = proinfo;
            // Selecting index 0 defaults the form to the first province returned by the service.
            province.SelectedIndex = 0;
        }
        private void AddUserInfo_Click(object sender, RoutedEventArgs e)
        {
            UserInfo dc = new UserInfo();
            // Only the number is trimmed; the password and the other fields are sent exactly as
            // typed.
            dc.Number = number.Text.ToString().Trim();
            dc.Password = password.Password.ToString();
            dc.Name = name.Text.ToString();
            // If neither radio button is checked, Sex keeps whatever value a new UserInfo starts
            // with.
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
            // The user-type code comes from the DataContext of the selected ComboBoxItem, not its
            // displayed Content. The cast requires the combo box's items to be ComboBoxItem
            // elements, and one of them must be selected.
            dc.Yhlx = ((ComboBoxItem)yhlxcb.SelectedItem).DataContext.ToString();
            dc.Phone = phone.Text.ToString();
            dc.Address = address.Text.ToString();
            dc.Age = age.Text.ToString();
            dc.Post = post.Text.ToString();
            dc.Employer = employer.Text.ToString();
            dc.Department = department.Text.ToString();

            // This service round trip happens before any local validation. A reply of "0" shows
            // the message and aborts the click.
            if (ClientPub.ImService.ExitUserNumber(dc.Number, ClientPub.lic) == "0")
            {
                MessageBoxEx.ShowMsg("用户编号已经存在！", System.Windows.MessageBoxImage.Asterisk);
                return;
            }
            // Each check below shows a message and returns, so only the first failing rule is
            // reported.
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
            // The earlier check guarantees that a hospital is selected here, and its HospitalID
            // ties the new user to that hospital. Yxbz is set to true on every user added this
            // way.
            DictHospitalInfo selected = hospitalname.SelectedItem as DictHospitalInfo;
            dc.HospitalID = selected.HospitalID;
            dc.Yxbz = true;
            // The service answers "0" on success; any other string is shown to the user as the
            // reply text.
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
        /// Reloads the cities for the chosen province by its ProvId. The direct cast requires
        /// SelectedItem to be a non-null DicProvince.
        /// </summary>
        private void province_Changed(object sender, RoutedEventArgs e)
        {
            DicProvince type = (DicProvince)province.SelectedItem;
            List<DicCity> cityinfo = new List<DicCity>();
            ClientPub.ImService.GetCityList(out cityinfo, ClientPub.lic, type.ProvId);
            city.ItemsSource = null;
            city.ItemsSource = cityinfo;
            // Index 0 defaults the city to the first entry of the new list.
            city.SelectedIndex = 0;
        }

        /// <summary>
        /// Loads boroughs by the selected city's CityId, but only while both a province and a city
        /// are selected.
        /// </summary>
        private void city_Changed(object sender, RoutedEventArgs e)
        {
            List<DictHospitalInfo> hosinfo = new List<DictHospitalInfo>();
            if (province.SelectedItem is DicProvince)
            {
                DicCity type2 = city.SelectedItem as DicCity;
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
        /// Hospitals are queried with all three ids (province, city and borough) and only when
        /// every level has a selection. Otherwise hospitalname keeps its previous list.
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
        /// Typed text is accepted only if every character is a digit. Setting e.Handled to true
        /// keeps any other text out of the box.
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
        /// Returns false for null or empty text, and true only when every char passes char.IsDigit,
        /// which also accepts Unicode decimal digits from other scripts. For example, "12" passes,
        /// while "1a" and "" fail.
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
        /// Pressing Enter inside the form moves focus to the next element, as Tab would. Marking
        /// the key handled stops it from bubbling further up to parent elements.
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

        /// <summary>
        /// Relays the button click to myEvent's subscribers with the same sender and arguments.
        /// </summary>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            myEvent(sender, e);   
        }
    }
}
