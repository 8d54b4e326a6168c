/*
 * Edits the hospital's system settings in a WPF window. These cover the hospital name, contact
 * details, a dictionary-backed category, level and nature, a data-source choice, and a cascading
 * province–city–county selection. The constructor fills every combo first, then LoadSettings
 * replaces those defaults with the values in ClientPub.Settings, turning stored codes and IDs back
 * into display names. The province handler loads cities and attaches the city handler, which loads
 * counties, so choosing a province refills both lists below it. Saving checks the required fields,
 * copies the controls into a SystemSettings object with combo codes taken from SelectedValue, and
 * sends it to the service, where "0" means success.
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

namespace InfectionMonitor.UCControlLibrary.Pages.SysSettings
{
    public partial class UCSettings : Window
    {
        /// <summary>
        /// Filled through the out parameters of the service's list calls and used directly as the
        /// item sources of the county, city and province combos.
        /// </summary>
        List<DicBorough> Borlist;
        List<DicCity> CityList;
        List<DicProvince> ProList;
        /// <summary>
        /// The order of these calls matters: LoadSettings sets Text on combos, so it runs after
        /// InitAllCombox and LoadXzqh have given them items and default selections.
        /// </summary>
        public UCSettings()
        {
            InitializeComponent();
            InitAllCombox();
            LoadXzqh();
            LoadSettings();
            YyfwDate();
            YyjyxzDate();
        }
        /// <summary>
        /// 关闭按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Colse_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Does nothing when ClientPub.Settings is null, which leaves the first-item selections
        /// made by the earlier loading steps.
        /// </summary>
        private void LoadSettings()
        {
            if (ClientPub.Settings != null)
            {
                txt_HospitalName.Text = ClientPub.Settings.HospitalName;
                HPCode.Text = ClientPub.Settings.HPCode;
                txt_Ksfzr.Text = ClientPub.Settings.KSFZR;
                txt_Kslxr.Text = ClientPub.Settings.KSLXR;
                txt_Kslxr_Copy.Text = ClientPub.Settings.Tel;
                txt_Kslxr_Copy1.Text = ClientPub.Settings.QQ;
                txt_Kslxr_Copy2.Text = ClientPub.Settings.Email;
                txt_HospitalAddress.Text = ClientPub.Settings.HPAddress;
                YyJyxz.Text = ClientPub.Settings.YyJyxz;
                Yyfw.Text = ClientPub.Settings.Yyfw;
                // Only the exact code "MX" shows 明细; any other stored value, including null or
                // empty, shows 汇总.
                if (ClientPub.Settings.IMSTDsouce == "MX")
                {
                    IMSDSouce.Text = "明细";
                }
                else
                {
                    IMSDSouce.Text = "汇总";
                }
                UpCenterClientURL.Text = ClientPub.Settings.UpCenterClientURL;

                //省
                DicProvince prostitem = ClientPub.dicProvincelist.Find(n => n.ProvId == ClientPub.Settings.Province);
                //市
                DicCity Citystitem = ClientPub.DicCitylist.Find(n => n.CityId == ClientPub.Settings.City);
                //区
                DicBorough Bortitem = ClientPub.DicBroList.Find(n => n.BoroId == ClientPub.Settings.Borough);
                // The stored province, city and county IDs are looked up in the shared ClientPub
                // dictionaries, and a name is set only when its ID is found. Province is set
                // before city and city before county, the same order in which the cascading
                // handlers refill the lower lists.
                if (prostitem != null)
                {
                    cb_shen.Text = prostitem.Province;
                }
                if (Citystitem != null)
                {
                    cb_shi.Text = Citystitem.City;
                }
                if (Bortitem != null)
                {
                    cb_xian.Text = Bortitem.Borough;
                }

                HPAuthorizationcode.Text = ClientPub.Settings.HPAuthorizationCode;



                // These lists are replaced through the out parameters. Each lookup below touches
                // its combo only when the service returns "0", and an unmatched ID leaves the
                // combo's current text.
                List<DictSystemSettings> lstHPCategory = new List<DictSystemSettings>();
                List<DictSystemSettings> lstHPLeve = new List<DictSystemSettings>();
                List<DictSystemSettings> lstHPNature = new List<DictSystemSettings>();
                //医院类型
                if (ClientPub.ImService.GetDictSystemSettings(out lstHPCategory, ClientPub.lic, "YYLX") == "0")
                {
                    // IDs are compared as strings, so a stored HPCategory of "3" matches the entry
                    // whose ID is 3 and shows that entry's Name.
                    DictSystemSettings cat = lstHPCategory.Find(n => n.ID.ToString() == ClientPub.Settings.HPCategory);
                    if (cat != null) cb_HospitalCategory.Text = cat.Name;
                }
                //医院等级
                if (ClientPub.ImService.GetDictSystemSettings(out lstHPLeve, ClientPub.lic, "YYDJ") == "0")
                {
                    DictSystemSettings Leve = lstHPLeve.Find(n => n.ID.ToString() == ClientPub.Settings.HPLeve);
                    if (Leve != null) cb_HospitalLeve.Text = Leve.Name;
                }
                //医院性质
                if (ClientPub.ImService.GetDictSystemSettings(out lstHPNature, ClientPub.lic, "YYXZ") == "0")
                {
                    DictSystemSettings Nature = lstHPNature.Find(n => n.ID.ToString() == ClientPub.Settings.HPNature);
                    if (Nature != null) cb_HospitalNature.Text = Nature.Name;
                }
                txt_sjkfcws.Text = ClientPub.Settings.Yysjcws;
            }
        }

        //医院方位
        public void YyfwDate()
        { 
        
        }
        //医院经营性质
        public void YyjyxzDate()
        { 
        
        }

        /// <summary>
        /// 加载省市县
        /// </summary>
        private void LoadXzqh()
        {

            // The handler is subscribed before SelectedIndex is set to 0, so selecting the first
            // province fires it at once and fills the city list, which in turn fills the county
            // list.
            if (ClientPub.ImService.GetProvinceList(out ProList, ClientPub.lic,ClientPub.ProvinceId) == "0")
             {
            cb_shen.ItemsSource = ProList;
            cb_shen.DisplayMemberPath = "Province";
            cb_shen.SelectedValuePath = "ProvId";
            cb_shen.SelectionChanged+=new SelectionChangedEventHandler(cb_shen_SelectionChanged);
            cb_shen.SelectedIndex = 0;
             }
           
            
        }

        /// <summary>
        /// Takes the province from the first newly selected item and asks the service for its
        /// cities. On failure the city combo keeps its previous items and a warning is shown.
        /// </summary>
        private void cb_shen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            string ProvId = (e.AddedItems[0] as DicProvince).ProvId;
            CityList = null;

            if (ClientPub.ImService.GetCityList(out CityList, ClientPub.lic, ProvId) == "0")
            {
                cb_shi.ItemsSource = CityList;
                cb_shi.DisplayMemberPath = "City";
                cb_shi.SelectedValuePath = "CityId";
                // Selecting index 0 makes the city handler load the counties of the first city.
                cb_shi.SelectionChanged += new SelectionChangedEventHandler(cb_shi_SelectionChanged);
                cb_shi.SelectedIndex = 0;
            }
            else
            {
                MessageBoxEx.ShowMsg("加载行政省数据时出错，请重新打开页面！", MessageBoxImage.Warning);
            }
           
        }

        private void cb_shi_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Replacing a combo's items can raise SelectionChanged with nothing added. This check
            // skips that case, so only a real city selection loads counties.
            if (e.AddedItems.Count > 0)
            {
                string CityId = (e.AddedItems[0] as DicCity).CityId;
                Borlist = null;

                if(ClientPub.ImService.GetBoroughList(out Borlist, ClientPub.lic, CityId )=="0")
                {

            cb_xian.ItemsSource = Borlist;
            cb_xian.DisplayMemberPath = "Borough";
            cb_xian.SelectedValuePath = "BoroId";
            cb_xian.SelectedIndex = 0;
                }
                else
                {
            MessageBoxEx.ShowMsg("加载行政县数据时出错，请重新打开页面！", MessageBoxImage.Warning);
              }
            }
        }
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, RoutedEventArgs e)
        {
            // Checks run in order, and the first empty required field shows its message and
            // returns, so nothing reaches the service until all of them pass.
            if (string.IsNullOrEmpty(txt_HospitalName.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写医院名称", MessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(cb_HospitalLeve.Text))
            {
                MessageBoxEx.ShowMsg("请选择医院等级", MessageBoxImage.Warning);
                return;
            }

            if (string.IsNullOrEmpty(txt_Kslxr_Copy.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写科室联系电话", MessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(cb_shen.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请选择省", MessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(cb_shi.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请选择市", MessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(cb_xian.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请选择县", MessageBoxImage.Warning);
                return;
            }
            // When no settings were loaded, a new SystemSettings is filled instead, so the save
            // still has an object to send.
            SystemSettings Settings = ClientPub.Settings;
            if (Settings == null) { Settings = new SystemSettings(); }
            if (string.IsNullOrEmpty(YyJyxz.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请选择医院经验性质", MessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(Yyfw.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请选择医院方位", MessageBoxImage.Warning);
                return;
            }
            if (string.IsNullOrEmpty(txt_sjkfcws.Text.Trim()))
            {
                MessageBoxEx.ShowMsg("请填写医院实际床位数", MessageBoxImage.Warning);
                return;
            }
            #region 保存类赋值
            Settings.HospitalName = txt_HospitalName.Text.Trim();
            Settings.HPLeve = cb_HospitalLeve.Text;
            Settings.KSFZR = txt_Ksfzr.Text.Trim();
            Settings.KSLXR = txt_Kslxr.Text.Trim();
            Settings.Tel = txt_Kslxr_Copy.Text.Trim();
            Settings.QQ = txt_Kslxr_Copy1.Text.Trim();
            Settings.Email = txt_Kslxr_Copy2.Text.Trim();
            Settings.HPAddress = txt_HospitalAddress.Text.Trim();
            Settings.UpCenterClientURL = UpCenterClientURL.Text.Trim();

            Settings.HPCode = HPCode.Text.Trim();

            // Combo-backed fields store the selected item's Value rather than its displayed text.
            // The data source saves "MX" or "HZ", the location combos save ProvId, CityId and
            // BoroId, and the dictionary combos save the ID as a string, which is what
            // LoadSettings looks up.
            Settings.IMSTDsouce = IMSDSouce.SelectedValue.ToString();
            Settings.Province = cb_shen.SelectedValue.ToString();
            Settings.City = cb_shi.SelectedValue.ToString();
            Settings.Borough = cb_xian.SelectedValue.ToString();
            Settings.HPCategory = cb_HospitalCategory.SelectedValue.ToString();
            Settings.HPLeve = cb_HospitalLeve.SelectedValue.ToString();
            Settings.HPNature = cb_HospitalNature.SelectedValue.ToString();
            Settings.HPAuthorizationCode = HPAuthorizationcode.Text.Trim();
            // The ownership and orientation combos hold plain strings, so their text is stored as
            // shown.
            Settings.YyJyxz = YyJyxz.Text.Trim();
            Settings.Yyfw = Yyfw.Text.Trim();
            Settings.Yysjcws = txt_sjkfcws.Text.Trim();
            #endregion
            // The service returns "0" on success and otherwise a message, which is shown to the
            // user as it is.
            string strmsg = ClientPub.ImService.SaveSystemSettings(Settings, ClientPub.lic);
            if (strmsg == "0")
            {
                MessageBoxEx.ShowMsg("保存成功！", MessageBoxImage.Asterisk);
                ClientPub.Init();
            }
            else
            {
                MessageBoxEx.ShowMsg(strmsg, MessageBoxImage.Error);
            }
        }

        //初始化combox
        private void InitAllCombox()
        {
            // Fills the fixed and dictionary combos, wrapping each entry in ClassType so that Name
            // is displayed and Value becomes SelectedValue; each of these combos starts on its
            // first entry.
            List<ClassType> lst;
            #region 数据来源
            lst = new List<ClassType>();
            lst.Add(new ClassType("明细", "MX"));
            lst.Add(new ClassType("汇总", "HZ"));
            IMSDSouce.ItemsSource = lst;
            IMSDSouce.DisplayMemberPath = "Name";
            IMSDSouce.SelectedValuePath = "Value";
            IMSDSouce.SelectedIndex = 0;
            #endregion
            #region "医院性质"
            
            List<DictSystemSettings> lstDict = new List<DictSystemSettings>();
            // One list variable is reused, through out, for every dictionary call. A failed call
            // shows the message and returns. That leaves the later combos empty, including the
            // fixed orientation and ownership lists at the end.
            string strmsg = ClientPub.ImService.GetDictSystemSettings(out lstDict, ClientPub.lic, CategoryType.YYXZ.ToString());
            if (strmsg != "0")
            {
                MessageBoxEx.ShowMsg(strmsg, MessageBoxImage.Error);
                return;
            }
            if (lstDict != null)
            {
                lst = new List<ClassType>();
                // Each dictionary row becomes a Name/ID pair, with the numeric ID turned into its
                // string form so it can be compared with the stored setting.
                for (int i = 0; i < lstDict.Count; i++)
                {
                    lst.Add(new ClassType(lstDict[i].Name, lstDict[i].ID.ToString()));
                }
                cb_HospitalNature.ItemsSource = lst;
                cb_HospitalNature.DisplayMemberPath = "Name";
                cb_HospitalNature.SelectedValuePath = "Value";
                cb_HospitalNature.SelectedIndex = 0;
            }
            #endregion
            #region "医院类型"
            strmsg = ClientPub.ImService.GetDictSystemSettings(out lstDict, ClientPub.lic, CategoryType.YYLX.ToString());
            if (strmsg != "0")
            {
                MessageBoxEx.ShowMsg(strmsg, MessageBoxImage.Error);
                return;
            }
            if (lstDict != null)
            {
                lst = new List<ClassType>();
                for (int i = 0; i < lstDict.Count; i++)
                {
                    lst.Add(new ClassType(lstDict[i].Name, lstDict[i].ID.ToString()));
                }
                cb_HospitalCategory.ItemsSource = lst;
                cb_HospitalCategory.DisplayMemberPath = "Name";
                cb_HospitalCategory.SelectedValuePath = "Value";
                cb_HospitalCategory.SelectedIndex = 0;
            }
            #endregion
            #region "医院等级"
            strmsg = ClientPub.ImService.GetDictSystemSettings(out lstDict, ClientPub.lic, CategoryType.YYDJ.ToString());
            if (strmsg != "0")
            {
                MessageBoxEx.ShowMsg(strmsg, MessageBoxImage.Error);
                return;
            }
            if (lstDict != null)
            {
                lst = new List<ClassType>();
                for (int i = 0; i < lstDict.Count; i++)
                {
                    lst.Add(new ClassType(lstDict[i].Name, lstDict[i].ID.ToString()));
                }
                cb_HospitalLeve.ItemsSource = lst;
                cb_HospitalLeve.DisplayMemberPath = "Name";
                cb_HospitalLeve.SelectedValuePath = "Value";
                cb_HospitalLeve.SelectedIndex = 0;
            }
            #endregion
            #region "jingying"
           
            // Orientation and ownership use bare string lists with no SelectedValuePath and no
            // preselected index, so they stay empty until LoadSettings sets their text or the user
            // picks one.
            List<String> lists = new List<string>();
            lists.Add("川东");
            lists.Add("川南");
            lists.Add("川西");
            lists.Add("川北");

            
            Yyfw.ItemsSource = lists;


            List<String> list1 = new List<string>(); 
            list1.Add("民营");
            list1.Add("公立");

            YyJyxz.ItemsSource = list1;
          #endregion
        }

        /// <summary>
        /// Clicking this border closes the window, the same as the close button.
        /// </summary>
        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

       
      
    }

    /// <summary>
    /// Name/value pair used as a combo item: DisplayMemberPath points at Name and SelectedValuePath
    /// at Value, so the value is what Save reads.
    /// </summary>
    public class ClassType
    {
        private string name;
        private string value;

        public ClassType(string name, string value)
        {
            this.name = name;
            this.value = value;
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string Value
        {
            get { return value; }
            set { this.value = value; }
        }
    }
}
