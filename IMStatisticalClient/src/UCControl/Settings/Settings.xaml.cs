/*
 * Lets an operator pick one of the hospital's users and edit which areas that user may see, using
 * a check-box tree of one province, its cities and each city's boroughs built from the ClientPub
 * dictionaries. The constructor builds the tree first and then fills the user combo box. Selecting
 * a user clears the tree and re-checks it from that user's SeeAreas string. On the button click
 * the checked nodes are collected depth-first, written back as a string of the form
 * "p:<id>,c:<ids>,b:<ids>," and sent to the service for the selected user's Number.
 * ItemsSourceData, the tree view's item source, is the state every step reads and writes.
 */
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IMSsjcClient.PubControls;

namespace IMStatisticalClient.UCControl.Settings
{
    /// <summary>
    /// Settings.xaml 的交互逻辑
    /// </summary>
    public partial class Settings : Window
    {
        /// <summary>
        /// Users returned by GetUserInfoList for the current hospital; bound to cb_userList and
        /// searched by Number when the selection changes.
        /// </summary>
        private List<UserInfo> ModelList;
        public Settings()
        {
            InitializeComponent();
            // true builds the full province, city and borough tree, which must exist before any
            // SetCheckedById call walks ItemsSourceData.
            LoadTreeList(true);
            // The current user's areas are applied first. Selecting the first user in
            // LoadUserList then clears the tree and checks only that user's areas.
            SetCheckedBySeeAreas(ClientPub.curUserInfo.SeeAreas);
            LoadUserList();
        }
        private IList<TreeModel> _itemsSourceData;
        /// <summary>
        /// Setting this replaces the tree view's ItemsSource, so the bound tree always shows the
        /// list held here.
        /// </summary>
        public IList<TreeModel> ItemsSourceData
        {
            get { return _itemsSourceData; }
            set
            {
                _itemsSourceData = value;
                tvLeftAres.ItemsSource = _itemsSourceData;
            }
        }

        /// <summary>
        /// 根据TREE数据集里的value来设置选中项
        /// </summary>
        /// <param name="id"></param>
        /// <param name="treeList"></param>
        /// <returns></returns>
        public int SetCheckedById(string id, IList<TreeModel> treeList)
        {
            // Depth-first search in which each node is compared before its children; the first
            // node whose Id equals id is checked and the walk stops with 1, while 0 means nothing
            // in this subtree matched. Only that node's IsChecked is set.
            foreach (TreeModel node in treeList)
            {
                if (node.Id.Equals(id))
                {
                    node.IsChecked = true;
                    return 1;
                }
                else
                {
                    if (SetCheckedById(id, node.Children) == 1)
                        return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// Same search started from the roots in ItemsSourceData; Equals is called on node.Id, so
        /// every Id met along the way must be non-null.
        /// </summary>
        public int SetCheckedById(string id)
        {
            foreach (TreeModel node in ItemsSourceData)
            {
                if (node.Id.Equals(id))
                {
                    node.IsChecked = true;
                    return 1;
                }
                else
                {
                    if (SetCheckedById(id, node.Children) == 1)
                        return 1;
                }
            }

            return 0;
        }

        /// <summary>
        /// 根据 SeeAreas值设置选中项
        /// </summary>
        /// <param name="SeeAreas"></param>
        private void SetCheckedBySeeAreas(string SeeAreas)
        {
            //提出省id并设置选中
            if (SeeAreas.IndexOf('p') > -1 && SeeAreas.IndexOf('c') > -1)
            {
                // Each part is found by the first 'p', 'c' or 'b' character in the string, so the
                // province part must come first. The province id starts two characters after 'p'
                // (skipping "p:") with length IndexOf('c') - 3: for "p:11,c:..." 'c' is at index
                // 5, giving Substring(2, 2) = "11".
                string proId = SeeAreas.Substring(SeeAreas.IndexOf('p') + 2, SeeAreas.IndexOf('c') - 3);
                SetCheckedById(proId);
            }
            //提出市id并设置选中
            if (SeeAreas.IndexOf('c') > -1 && SeeAreas.IndexOf('b') > -1)
            {
                // City ids start two characters after 'c' and the text is split on commas; each
                // piece is looked up, and a piece that matches no Id leaves the tree unchanged
                // because SetCheckedById just returns 0.
                string[] _s = SeeAreas.Substring(SeeAreas.IndexOf('c') + 2, SeeAreas.IndexOf('b') - SeeAreas.IndexOf('c')).Split(',');
                for (int i = 0; i < _s.Length; i++)
                {
                    SetCheckedById(_s[i]);
                }
            }
            //提出区id并设置选中
            if (SeeAreas.IndexOf('b') > -1)
            {
                // Borough ids run from after "b:" to the end of the string; the trailing comma
                // written by JoinStr produces a last, empty piece.
                string[] _s = SeeAreas.Substring(SeeAreas.IndexOf('b') + 2, SeeAreas.Length - SeeAreas.IndexOf('b') - 2).Split(',');
                for (int i = 0; i < _s.Length; i++)
                {
                    SetCheckedById(_s[i]);
                }
            }
        }

        /// <summary>
        /// With isDefault false the tree holds only the province node; either way the result is a
        /// one-root List assigned through ItemsSourceData.
        /// </summary>
        private void LoadTreeList(bool isDefault)
        {
            IList<TreeModel> _tmcollection = new List<TreeModel>();
            TreeModel tr = LoadProvince();
            if (isDefault)
            {
                LoadCity(tr);
            }
            _tmcollection.Add(tr);
            ItemsSourceData = _tmcollection;
        }

        private TreeModel LoadProvince()
        {
            // The single root comes from ClientPub._DicProvince. CurItem points the node at
            // itself, and Parent is not set here, which GetSelectAreas uses to recognise the root.
            TreeModel tr = new TreeModel() { IsExpanded = true, Name = ClientPub._DicProvince.Province, Id = ClientPub._DicProvince.ProvId };
            tr.CurItem = tr;
            return tr;
        }

        private TreeModel LoadCity(TreeModel tree)
        {
            TreeModel tm = null;
            // One child is added per entry of ClientPub._DicCityList. Each gets the province Id as
            // ProID but no CityID, and that difference is how GetSelectAreas tells cities from
            // boroughs. Returns the last city built, or null when the list is empty.
            foreach (DicCity dc in ClientPub._DicCityList)
            {
                tm = new TreeModel();
                tm.Name = dc.City;
                tm.Id = dc.CityId;
                tm.Parent = tree;
                tm.ProID = tree.Id;
                tm.CurItem = tm;
                tree.Children.Add(tm);
                LoadBor(tm);
            }
            return tm;
        }

        private TreeModel LoadBor(TreeModel tree)
        {
            TreeModel tm = null;
            // Boroughs are those whose CityId equals this city's Id. Each records CityID and,
            // through tree.Parent, ProID, so the city must already be attached to the province.
            // Returns the last one built, or null when the city has none.
            foreach (DicBorough db in ClientPub._BorList.FindAll(l => l.CityId == tree.Id))
            {
                tm = new TreeModel();
                tm.Name = db.Borough;
                tm.Id = db.BoroId;
                tm.Parent = tree;
                tm.CityID = tree.Id;
                tm.ProID = tree.Parent.Id;
                tm.CurItem = tm;
                tree.Children.Add(tm);
            }
            return tm;
        }

        private void ScrollViewer_LayoutUpdated(object sender, EventArgs e)
        {
            // Runs on every layout pass, keeping the tree view as tall as Down_Panel currently is.
            tvLeftAres.Height = Down_Panel.ActualHeight;
        }

        private void LoadUserList()
        {
            // ModelList is filled through out. Any result other than "0" is a failure and leaves the
            // combo box empty.
            string res = ClientPub.ImService.GetUserInfoList(out ModelList, ClientPub.lic, ClientPub.curUserInfo.HospitalID);
            if (res != "0")
            {
                MessageBoxEx.ShowMsg("加载用户列表出错！", MessageBoxImage.Exclamation);
                return;
            }
            cb_userList.ItemsSource = ModelList;
            // Name is shown, while SelectedValue yields the user's Number, which Button_Click
            // sends as UserNumber and the selection handler matches against ModelList.
            cb_userList.DisplayMemberPath = "Name";
            cb_userList.SelectedValuePath = "Number";
            cb_userList.SelectedIndex = 0;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string _SeeAreas = GetCurSelectAreas();
            UserInfoEx user_info = new UserInfoEx();
            user_info.HospitalID = ClientPub.curUserInfo.HospitalID;
            // With no user selected the click does nothing and no request is sent.
            if (cb_userList.SelectedValue == null)
            {
                return;
            }
            user_info.UserNumber = cb_userList.SelectedValue.ToString();
            user_info.SeeAreas = _SeeAreas;
            // The service returns "0" on success; any other string is shown to the operator as the
            // error message.
            string _reStr = ClientPub.ImService.ModUserInfoExSeeAreasByuserNumber(user_info, ClientPub.lic);

            if (_reStr == "0")
            {
                MessageBoxEx.ShowMsg("授权成功！", MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBoxEx.ShowMsg(_reStr, MessageBoxImage.Hand);
            }
        }

        private string GetCurSelectAreas()
        {
            string _SeeAreas = "";
            IList<TreeModel> cnodes = GetCheckedItemsIgnoreRelation(_itemsSourceData);
            if (cnodes != null)
            {
                GetSelectAreas(cnodes, out _SeeAreas);
            }
            return _SeeAreas;
        }

        private void GetSelectAreas(IList<TreeModel> list, out string res)
        {
            StringBuilder stb = new StringBuilder();
            List<string> slist = new List<string>();
            List<string> s2list = new List<string>();

            // Each collected node is sorted by its ids: the root (no Parent) gives the "p:" part,
            // a node with both ProID and CityID non-empty counts as a borough, and a node with
            // only ProID counts as a city. Example: root "11" and city "1101" checked, no borough,
            // gives "p:11,c:1101,b:".
            foreach (TreeModel item in list)
            {
                if (item.Parent == null)// 说明是最外层 那么省一定是选中的，不需要单独判断
                {
                    // list[0] is the root here because the pre-order collection puts a checked
                    // root first; the province part is written only when the root itself is
                    // checked.
                    stb.Append("p:" + list[0].Id + ",");
                }
                else if (item.ProID != "" && item.CityID != "")
                {
                    s2list.Add(item.Id);
                }
                else if (item.ProID != "")
                {
                    slist.Add(item.Id);
                }
            }
            //市
            stb.Append(JoinStr("c", slist));
            //区
            stb.Append(JoinStr("b", s2list));

            res = stb.ToString();
        }

        /// <summary>
        /// Writes Title and a colon, then every item followed by a comma, so an empty list gives
        /// just "c:" or "b:".
        /// </summary>
        private string JoinStr(string Title, List<string> list)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(Title + ":");
            for (int i = 0; i < list.Count; i++)
            {
                sb.Append(list[i] + ",");
            }
            return sb.ToString();
        }

        private IList<TreeModel> GetCheckedItemsIgnoreRelation(IList<TreeModel> list)
        {
            // Pre-order walk into a new list of nodes whose IsChecked is exactly true; false and
            // null (partly checked) nodes are skipped, but their children are still visited. An
            // empty input gives an empty list.
            IList<TreeModel> temp = new List<TreeModel>();
            foreach (TreeModel node in list)
            {
                if (node.IsChecked == true)
                {
                    temp.Add(node);
                }
                foreach (TreeModel item in GetCheckedItemsIgnoreRelation(node.Children))
                {
                    temp.Add(item);
                }
            }
            return temp;
        }

        private void cb_userList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Runs on every selection change, including the one made by LoadUserList, and replaces
            // whatever was checked with this user's saved areas.
            UserInfo user = ModelList.Find(l => l.Number == (sender as ComboBox).SelectedValue);
            // user is null when no Number matches the selected value.
            // Unchecking a root clears its whole subtree (TreeModel.IsChecked).
            foreach (TreeModel node in ItemsSourceData)
            {
                node.IsChecked = false;
            }
            // The chosen user's string is read in the same "p:/c:/b:" form that GetSelectAreas
            // writes.
            SetCheckedBySeeAreas(user.SeeAreas);
        }

    }
}
