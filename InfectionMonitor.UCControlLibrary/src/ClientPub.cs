/*
 * Holds the logged-in session, the service connections and the dictionaries that every client
 * screen reads, all as static state. After login fills lic, curUserInfo and curHospitalInfo, Init
 * copies them into the shared state of the other client libraries and then loads settings and
 * dictionaries through the IM service. Init_TJXT loads only hospitals and areas. Both end in
 * LoadArea, which builds a province → city → borough tree, flat lists of all three, and the
 * subsets for ProvinceId. The two focus helpers move keyboard focus for Enter-key navigation.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using IMServiceModel.IMService;
using IMServiceModel.VALVOZOService1;

namespace InfectionMonitor.UCControlLibrary
{
    /// <summary>
    /// 客户端共用的登录信息、服务连接和字典数据
    /// </summary>
    public static class ClientPub
    {
        #region 登录信息（登录时由服务的 Login 填写）
        /// <summary>
        /// Passed as the licence argument to every service call in this class and copied to the
        /// other libraries by Init, so it must be set before Init or Init_TJXT runs.
        /// </summary>
        public static string lic;
        public static UserInfo curUserInfo;
        public static DictHospitalInfo curHospitalInfo;
        /// <summary>
        /// Filled only by Init; screens such as HygieneMonitorPanel treat null as "hospital not
        /// configured".
        /// </summary>
        public static SystemSettings Settings;
        #endregion

        /// <summary>
        /// 主窗体：与 PubControls.Pub.mainWindow 同一个（不另设字段，非界面的调用不必载入 WPF）
        /// </summary>
        public static Window mainWindow
        {
            // The setter writes through, so only one main window value is ever stored.
            get { return PubControls.Pub.mainWindow; }
            set { PubControls.Pub.mainWindow = value; }
        }

        #region 字典
        public static List<DictInfectionDiagnose> dictInfectionDiagnose;
        public static List<DictInfectionDiagnoseKind> listKind;
        public static List<DictDept> dicDeptList;
        public static List<DictSpecimen> dictSopecimenlist;
        public static List<DictPathogen> DictPathogenlist;
        /// <summary>
        /// 全部医院
        /// </summary>
        public static List<DictHospitalInfo> dicHsopitalInfolist;
        /// <summary>
        /// 省（各带其市），全部市，全部区县
        /// </summary>
        public static List<DicProvince> dicProvincelist;
        public static List<DicCity> DicCitylist;
        public static List<DicBorough> DicBroList;
        /// <summary>
        /// 本省编码（与各界面筛选所用的 "23" 相同）；_DicProvince、_DicCityList、_BorList 为本省的省、市、区县
        /// </summary>
        public static string ProvinceId = "23";
        /// <summary>
        /// Recomputed at the end of every LoadArea; stays null when no loaded province has ProvId
        /// equal to ProvinceId.
        /// </summary>
        public static DicProvince _DicProvince;
        public static List<DicCity> _DicCityList;
        public static List<DicBorough> _BorList;
        #endregion

        /// <summary>
        /// IM 服务连接：与 IMServiceModel.Pub 同一个
        /// </summary>
        public static Service1Client ImService
        {
            get { return IMServiceModel.Pub.ImService; }
        }

        /// <summary>
        /// Created lazily by ValvozoService and replaced there; read it only through that property.
        /// </summary>
        private static InvestigateThePRServiceClient valvozoService;
        /// <summary>
        /// 院感调查服务连接；Abort 之后再取得的是新连接
        /// </summary>
        public static InvestigateThePRServiceClient ValvozoService
        {
            get
            {
                // A WCF client that is Closed or Faulted cannot make further calls, so a new one
                // is built. In any other state (Created, Opening, Opened, Closing) the same
                // instance is returned.
                if (valvozoService == null || valvozoService.State == CommunicationState.Closed || valvozoService.State == CommunicationState.Faulted)
                {
                    valvozoService = new InvestigateThePRServiceClient();
                }
                return valvozoService;
            }
        }

        /// <summary>
        /// 登录之后调用：把令牌和用户交给 IMServiceModel.Pub 与 UCVACClient.Pub，
        /// 再读取系统设置和各字典。
        /// </summary>
        public static void Init()
        {
            // These copies are made before any service call, so the other libraries send the same
            // token and user that this class uses.
            IMServiceModel.Pub.lic = lic;
            IMServiceModel.Pub.curUserInfo = curUserInfo;
            IMServiceModel.Pub.curHospitalInfo = curHospitalInfo;
            // The VAC screens (018) and the surgical-site screens (007) that UCMainPage opens send
            // this token.
            UCVACClient.Pub.Lic = lic;
            IMSsjcClient.PublicHelper.LicenseKey = lic;

            // Each call writes its reply straight into the static field through the out parameter,
            // replacing whatever an earlier Init loaded.
            ImService.GetSystemSettings(out Settings, lic);
            ImService.GetAllDictInfectionDiagnose(out dictInfectionDiagnose, lic);
            ImService.GetDictPathogenKind(out listKind, lic);
            ImService.GetAllDictDept(out dicDeptList, lic);
            ImService.GetAllDictSpecimen(out dictSopecimenlist, lic);
            ImService.GetAllDictPathogen(out DictPathogenlist, lic);
            LoadArea();
        }

        /// <summary>
        /// 统计系统启动时读取：医院和省市区县
        /// </summary>
        public static void Init_TJXT()
        {
            // This path loads neither Settings nor the diagnosis, department, specimen and
            // pathogen lists, and it does not copy lic to the other libraries.
            ImService.GetAllDictHospitalInfo(out dicHsopitalInfolist, lic);
            LoadArea();
        }

        /// <summary>
        /// 读取省、市、区县，市挂在省下，区县挂在市下
        /// </summary>
        private static void LoadArea()
        {
            List<DicProvince> provinces;
            // The province list is requested with ProvinceId as a filter argument.
            ImService.GetProvinceList(out provinces, lic, ProvinceId);
            List<DicCity> cities = new List<DicCity>();
            List<DicBorough> boroughs = new List<DicBorough>();
            // A null reply is treated as empty at every level, so the fields end up as empty lists
            // rather than null.
            foreach (DicProvince province in provinces ?? new List<DicProvince>())
            {
                List<DicCity> provinceCities;
                // Each province costs one city call and each city costs one borough call. For
                // example, 1 province with 13 cities makes 1 + 1 + 13 = 15 round trips.
                ImService.GetCityList(out provinceCities, lic, province.ProvId);
                // The list is attached to the province so the tree can be walked from
                // dicProvincelist, while cities and boroughs also collect the same objects in flat
                // lists.
                province.CityList = provinceCities ?? new List<DicCity>();
                foreach (DicCity city in province.CityList)
                {
                    List<DicBorough> cityBoroughs;
                    ImService.GetBoroughList(out cityBoroughs, lic, city.CityId);
                    city.BoroughList = cityBoroughs ?? new List<DicBorough>();
                    boroughs.AddRange(city.BoroughList);
                }
                cities.AddRange(province.CityList);
            }
            // The static fields are replaced only after the whole tree is built, so readers during
            // loading still see the previous lists.
            dicProvincelist = provinces ?? new List<DicProvince>();
            DicCitylist = cities;
            DicBroList = boroughs;
            _DicProvince = dicProvincelist.Find(n => n.ProvId == ProvinceId);
            // Filtering relies on each city and borough carrying its own ProvId. With ProvinceId
            // "23", only boroughs whose ProvId is "23" end up in _BorList.
            _DicCityList = DicCitylist.FindAll(n => n.ProvId == ProvinceId);
            _BorList = DicBroList.FindAll(n => n.ProvId == ProvinceId);
        }

        /// <summary>
        /// 焦点移到下一个控件（回车切换）
        /// </summary>
        public static void NextUIFocus()
        {
            // FocusedElement may be null or an element that is not a UIElement; in both cases
            // nothing moves.
            UIElement element = Keyboard.FocusedElement as UIElement;
            if (element != null)
            {
                element.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }

        /// <summary>
        /// 列表中焦点移到下一项，最后一项之后移到下一个控件
        /// </summary>
        public static void NextListBoxItemFocus(object sender, KeyEventArgs e)
        {
            ListBox listBox = sender as ListBox;
            // With 3 items and index 1 selected, selection moves to 2; with index 2 (the last)
            // selected, focus leaves the list. Index -1 becomes 0. A sender that is not a ListBox
            // goes straight to NextUIFocus.
            if (listBox != null && listBox.SelectedIndex < listBox.Items.Count - 1)
            {
                listBox.SelectedIndex++;
                listBox.ScrollIntoView(listBox.SelectedItem);
            }
            else
            {
                NextUIFocus();
            }
            // Always marked handled, so the key does not bubble on to parent handlers after focus
            // or selection has already moved.
            e.Handled = true;
        }
    }
}
