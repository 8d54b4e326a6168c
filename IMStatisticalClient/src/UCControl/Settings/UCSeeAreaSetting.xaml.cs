/*
 * A user control with the same province, city and borough check-box tree, used to edit the visible
 * areas of one user supplied through the User property. Assigning User clears the tree and
 * re-checks it from a comma-separated SeeAreas string, and checking a node also checks its
 * children. On the button click the checked and partly checked nodes are turned back into such a
 * string and saved for that user. After a successful save the full user list is reloaded, so later
 * assignments of User read the saved value rather than the one on the object passed in.
 */
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IMSsjcClient.PubControls;

namespace IMStatisticalClient.UCControl.Settings
{
    /// <summary>
    /// UCSeeAreaSetting.xaml 的交互逻辑
    /// </summary>
    public partial class UCSeeAreaSetting : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// The user whose areas are edited; Button_Click reads its HospitalID and Number, so it
        /// must be set before saving.
        /// </summary>
        private UserInfo _User;
        /// <summary>
        /// Null until a save succeeds; afterwards filled by GetAllUserInfoList and used by the User
        /// setter to look up the latest SeeAreas by Number.
        /// </summary>
        private List<UserInfo> UserList;

        public UserInfo User
        {
            get { return _User; }
            set
            {
                _User = value;
                if (UserList != null)
                {
                    // Once the list exists, the user's record is looked up in it by Number, so a
                    // user object carrying an older SeeAreas still shows what was last saved.
                    SetCheckedBySeeAreas(UserList.Find(l => l.Number == this._User.Number).SeeAreas);
                }
                else
                {
                    SetCheckedBySeeAreas(_User.SeeAreas);
                }
                NotifyPropertyChanged("User");
            }
        }

        public UCSeeAreaSetting()
        {
            InitializeComponent();
            // The tree must exist before any areas are applied, because SetCheckedBySeeAreas
            // begins by clearing its first root.
            LoadTreeList(true);
            //被调用时加载
            if (User != null)
            {
                SetCheckedBySeeAreas(_User.SeeAreas);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        private void NotifyPropertyChanged(String info)
        {
            // The event is raised only when a handler is attached.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        private IList<TreeModel> _itemsSourceData;
        public IList<TreeModel> ItemsSourceData
        {
            get { return _itemsSourceData; }
            set
            {
                _itemsSourceData = value;
                // Rebinds the tree view; SetCheckFalse expects the assigned value to be a
                // List<TreeModel> with at least one root, as LoadTreeList provides.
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
            // Depth-first, first match wins: the matching node is checked and
            // SetChildrenChecked(true) is called on it, so a city id also selects its boroughs.
            // Returns 1 on a match and 0 otherwise.
            foreach (TreeModel node in treeList)
            {
                if (node.Id.Equals(id))
                {
                    node.IsChecked = true;
                    node.SetChildrenChecked(true);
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

        public int SetCheckedById(string id)
        {
            foreach (TreeModel node in ItemsSourceData)
            {
                // At the root level, nodes with a null Id are skipped, and a matching root is
                // checked without calling SetChildrenChecked; deeper levels use the overload
                // above.
                if (node.Id != null && node.Id.Equals(id))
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
            // Every call starts from a fully cleared tree, so the result shows only the areas in
            // this string; a null or empty string leaves everything unchecked.
            SetCheckFalse();
            if (!string.IsNullOrEmpty(SeeAreas))
            {
                //提出省id并设置选中
                string[] _agrs = SeeAreas.Split(',');
                // Entries are handled by length: longer than two characters go to SetChecked10,
                // exactly two to SetChecked2, and shorter ones, such as the empty pieces from
                // leading and trailing commas, are ignored.
                for (int i = 0; i < _agrs.Length; i++)
                {
                    if (_agrs[i].Length > 2)
                    {
                        SetChecked10(_agrs[i]);
                    }
                    else if (_agrs[i].Length == 2)
                    {
                        SetChecked2(_agrs[i]);
                    }
                }
            }
        }

        private void SetChecked10(string s)
        {
            // Only the last four characters are used as the id, so the entry "AB1234" checks the
            // node with Id "1234"; an entry needs at least four characters for this Substring.
            string _s = s.Substring(s.Length - 4, 4);
            SetCheckedById(_s);
        }

        private void SetChecked2(string s)
        {
            SetCheckedById(s);
        }

        private void LoadTreeList(bool isDefault)
        {
            IList<TreeModel> _tmcollection = new List<TreeModel>();
            // With isDefault false only the province root is built; the result is always a
            // one-root List assigned through ItemsSourceData.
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
            TreeModel tr = new TreeModel() { IsExpanded = true, Name = ClientPub._DicProvince.Province, Id = ClientPub._DicProvince.ProvId };
            tr.CurItem = tr;
            return tr;
        }

        private TreeModel LoadCity(TreeModel tree)
        {
            TreeModel tm = null;
            // Cities get ProID but no CityID, which GetSelectAreas uses to tell them from
            // boroughs; returns the last city built, or null when there are none.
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
            // Boroughs matched by CityId record both CityID and the province Id taken from
            // tree.Parent, so the city must already be attached.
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

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string _SeeAreas = GetCurSelectAreas();
            UserInfoEx user_info = new UserInfoEx();
            // HospitalID and Number come from User, so a user must have been assigned before the
            // click.
            user_info.HospitalID = _User.HospitalID;
            user_info.UserNumber = _User.Number;
            user_info.SeeAreas = _SeeAreas;
            string _reStr = ClientPub.ImService.ModUserInfoExSeeAreasByuserNumber(user_info, ClientPub.lic);

            if (_reStr == "0")
            {
                // UserList is reloaded before the message, so the next User assignment reads the
                // saved SeeAreas.
                GetUserInfoBind();
                MessageBoxEx.ShowMsg("授权成功！", MessageBoxImage.Asterisk);
            }
            else
            {
                MessageBoxEx.ShowMsg(_reStr, MessageBoxImage.Hand);
            }
        }

        private void GetUserInfoBind()
        {
            // Fills UserList with every user through the out parameter.
            string result = ClientPub.ImService.GetAllUserInfoList(out UserList, ClientPub.lic);
        }

        private string GetCurSelectAreas()
        {
            string _SeeAreas = "";
            // The collected list holds partly checked nodes as well as checked ones, in pre-order.
            IList<TreeModel> cnodes = GetCheckedItemsIgnoreRelation(_itemsSourceData);
            if (cnodes != null)
            {
                GetSelectAreas(cnodes, out _SeeAreas);
            }
            return _SeeAreas;
        }

        private void GetSelectAreas(IList<TreeModel> list, out string res)
        {
            StringBuilder stb = null;

            List<string> s2list = new List<string>();

            foreach (TreeModel item in list)
            {
                // A fresh builder per node, so each node yields at most one entry; the root and
                // nodes without a ProID yield nothing.
                stb = new StringBuilder();
                if (item.Parent != null && item.ProID != "")
                {
                    // A checked node with a blank CityID is a city and is written as ProID
                    // followed by Id.
                    if (item.IsChecked == true && item.CityID.Trim() == "")
                    {
                        stb.Append(item.ProID);
                        stb.Append(item.Id);
                    }
                    else if (item.IsChecked == true)
                    {
                        // A checked borough is written as ProID, CityID and Id only when its city
                        // is partly checked; under a fully checked city it adds nothing, since
                        // checking the city on reload also checks its children.
                        if (item.Parent.IsChecked == null)//市内区是第一层
                        {
                            stb.Append(item.ProID);
                            stb.Append(item.CityID);
                            stb.Append(item.Id);
                        }
                    }
                }
                if (stb.ToString() != "")
                {
                    s2list.Add(stb.ToString());
                }
            }

            // With an empty title the text starts with a comma, so one city with ProID "11" and Id
            // "1101" gives ",111101,"; when no entry was produced, the result is just ",".
            res = JoinStr("", s2list);
            if (res.Trim() == ",")
            {
                StringBuilder _s = new StringBuilder();
                // In that case the Ids of every collected node are joined in front of the comma; a
                // lone checked province with Id "11" gives "11,", which SetChecked2 reads back.
                list.ToList().ForEach(l => { _s.Append(l.Id); });
                _s.Append(res);
                res = _s.ToString();
            }
        }

        private string JoinStr(string Title, List<string> list)
        {
            StringBuilder sb = new StringBuilder();
            // Title is followed by a comma, and every item by another comma.
            sb.Append(Title + ",");
            for (int i = 0; i < list.Count; i++)
            {
                sb.Append(list[i] + ",");
            }
            if (sb.ToString().IndexOf(',') <= -1)
            {
                sb.Append(",");
            }
            return sb.ToString();
        }

        private IList<TreeModel> GetCheckedItemsIgnoreRelation(IList<TreeModel> list)
        {
            IList<TreeModel> temp = new List<TreeModel>();
            foreach (TreeModel node in list)
            {
                // Checked and partly checked (null) nodes are kept; unchecked ones are skipped,
                // but their children are still visited.
                if (node.IsChecked == true || node.IsChecked == null)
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

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Each check box's Tag carries its TreeModel; after a click its new state is applied
            // to its children.
            TreeModel _t_m = (sender as CheckBox).Tag as TreeModel;
            SetChecked(_t_m);
        }

        private void SetChecked(TreeModel tree)
        {
            // Assigning IsChecked to itself runs its setter again, and then the same value is
            // passed to SetChildrenChecked.
            tree.IsChecked = tree.IsChecked;
            tree.SetChildrenChecked(tree.IsChecked);
        }

        private void ScrollViewer_LayoutUpdated(object sender, EventArgs e)
        {
            // Runs on every layout pass, keeping the tree view as tall as Down_Panel currently is.
            tvLeftAres.Height = Down_Panel.ActualHeight;
        }

        private void SetCheckFalse()
        {
            // Takes the first root of the List built by LoadTreeList, clears it and passes that
            // state on through SetChecked before new areas are applied.
            TreeModel t = ((List<TreeModel>)ItemsSourceData)[0];
            t.IsChecked = false;
            SetChecked(t);
        }

    }
}
