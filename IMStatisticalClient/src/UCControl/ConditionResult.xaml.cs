/*
 * Shows a check-box tree of the areas the current user may see and reports which nodes are
 * checked. FillTreeList parses the user's comma-separated SeeAreas codes into at most one province
 * with its cities and boroughs. It builds TreeModel nodes from them, checks the whole tree and
 * assigns it to ItemsSourceData, which binds it to tvAres. Condition reads the selection through
 * CheckedItemsIgnoreRelation and turns it into area codes. Context-menu handlers check, uncheck,
 * expand or collapse nodes in bulk, and a right-click first focuses the node under the pointer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using InfectionMonitor.UCControlLibrary;
using IMServiceModel.IMService;

namespace IMStatisticalClient.UCControl
{
    public partial class ConditionResult : UserControl
    {
        private IList<TreeModel> treeList;
        private IList<TreeModel> _itemsSourceData;
        /// <summary>
        /// Dictionary entries collected from the SeeAreas codes. They build up across codes and are
        /// read only by FillTreeList.
        /// </summary>
        private List<DicBorough> _borlist = new List<DicBorough>();
        private List<DicCity> _citylist = new List<DicCity>();
        private List<DicProvince> _provlist = new List<DicProvince>();

        public ConditionResult()
        {
            InitializeComponent();
            FillTreeList();
        }

        /// <summary>
        /// Setting this also rebinds the tree view, so replacing the list replaces what is shown.
        /// </summary>
        public IList<TreeModel> ItemsSourceData
        {
            get { return _itemsSourceData; }
            set
            {
                _itemsSourceData = value;
                tvAres.ItemsSource = _itemsSourceData;
            }
        }

        public IList<TreeModel> CheckedItemsIgnoreRelation()
        {
            return GetCheckedItemsIgnoreRelation(_itemsSourceData);
        }

        /// <summary>
        /// Walks the tree depth-first and lists each node before its descendants. A node is
        /// included when it is checked or indeterminate (null), which is why callers still test
        /// IsChecked == true. A null list gives an empty result, so an unfilled tree yields no
        /// nodes.
        /// </summary>
        private IList<TreeModel> GetCheckedItemsIgnoreRelation(IList<TreeModel> list)
        {
            IList<TreeModel> result = new List<TreeModel>();
            if (list == null)
            {
                return result;
            }
            foreach (TreeModel item in list)
            {
                if (item.IsChecked == true || !item.IsChecked.HasValue)
                {
                    result.Add(item);
                }
                foreach (TreeModel child in GetCheckedItemsIgnoreRelation(item.Children))
                {
                    result.Add(child);
                }
            }
            return result;
        }

        /// <summary>
        /// Acts on tvAres.SelectedItem, which the right-click handler below moves to the node under
        /// the pointer.
        /// </summary>
        private void menuSelectAllChild_Click(object sender, RoutedEventArgs e)
        {
            if (tvAres.SelectedItem != null)
            {
                TreeModel item = (TreeModel)tvAres.SelectedItem;
                item.IsChecked = true;
                item.SetChildrenChecked(true);
            }
        }

        private void menuExpandAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (TreeModel item in tvAres.ItemsSource)
            {
                item.IsExpanded = true;
                item.SetChildrenExpanded(true);
            }
        }

        private void menuUnExpandAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (TreeModel item in tvAres.ItemsSource)
            {
                item.IsExpanded = false;
                item.SetChildrenExpanded(false);
            }
        }

        private void menuSelectAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (TreeModel item in tvAres.ItemsSource)
            {
                item.IsChecked = true;
                item.SetChildrenChecked(true);
            }
        }

        private void menuUnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            foreach (TreeModel item in tvAres.ItemsSource)
            {
                item.IsChecked = false;
                item.SetChildrenChecked(false);
            }
        }

        /// <summary>
        /// Focusing the TreeViewItem selects it, so the context menu acts on the node that was
        /// right-clicked. The event is marked handled once a TreeViewItem is found.
        /// </summary>
        private void TreeViewItem_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            TreeViewItem treeViewItem = VisualUpwardSearch<TreeViewItem>(e.OriginalSource as DependencyObject) as TreeViewItem;
            if (treeViewItem != null)
            {
                treeViewItem.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Walks visual parents until one has exactly type T; a subclass does not count. Returns
        /// null if none is found.
        /// </summary>
        private static DependencyObject VisualUpwardSearch<T>(DependencyObject source)
        {
            while (source != null && source.GetType() != typeof(T))
            {
                source = VisualTreeHelper.GetParent(source);
            }
            return source;
        }

        /// <summary>
        /// Each SeeAreas code feeds up to three lookups, based on its length. After parsing, the
        /// cities hang under the single province node and the boroughs under their cities.
        /// </summary>
        private void FillTreeList()
        {
            string seeAreas = ClientPub.curUserInfo.SeeAreas;
            if (!string.IsNullOrEmpty(seeAreas))
            {
                IList<TreeModel> items = new List<TreeModel>();
                TreeModel province = null;
                string[] areas = seeAreas.Split(new char[] { ',' });
                for (int p = 0; p < areas.Length; p++)
                {
                    if (areas[p].Trim() != "")
                    {
                        string s = areas[p];
                        // A 10-character code also names a borough through its last four
                        // characters. Any code of 6 or more characters names a city through the
                        // four characters starting at index 2.
                        if (s.Length == 10)
                        {
                            GetBor(s);
                        }
                        if (s.Length >= 6)
                        {
                            getCity(s);
                        }
                        getProvnice(s);
                    }
                }
                if (_provlist.Count > 0)
                {
                    // getProvnice adds at most one province, so this loop makes at most one node,
                    // and `province` refers to it below.
                    foreach (DicProvince prov in _provlist)
                    {
                        province = new TreeModel();
                        province.Id = prov.ProvId;
                        province.Name = prov.Province;
                        province.IsExpanded = true;
                        province.CurItem = province;
                        items.Add(province);
                    }
                }
                if (_citylist.Count > 0)
                {
                    foreach (DicCity city in _citylist)
                    {
                        TreeModel cityNode = new TreeModel();
                        cityNode.Id = city.CityId;
                        cityNode.Name = city.City;
                        cityNode.ProID = city.ProvId;
                        cityNode.Parent = province;
                        cityNode.CurItem = cityNode;
                        province.Children.Add(cityNode);
                    }
                }
                TreeModel parentCity = null;
                // Boroughs named in SeeAreas are attached to the city node whose Id matches the
                // borough's CityId.
                for (int k = 0; k < _borlist.Count; k++)
                {
                    string boroId = _borlist[k].BoroId;
                    DicBorough bor = ClientPub._BorList.Find(b => b.BoroId == boroId);
                    if (bor != null)
                    {
                        parentCity = province.Children.ToList().Find(t => t.Id == bor.CityId);
                        TreeModel borNode = new TreeModel();
                        borNode.Id = bor.BoroId;
                        borNode.Name = bor.Borough;
                        borNode.ProID = bor.ProvId;
                        borNode.Parent = parentCity;
                        borNode.CityID = bor.CityId;
                        borNode.CurItem = borNode;
                        parentCity.Children.Add(borNode);
                    }
                }
                if (province != null)
                {
                    // A city with no borough listed in SeeAreas gets every one of its boroughs
                    // from ClientPub._BorList. So a code with no borough part grants the whole
                    // city.
                    List<TreeModel> emptyCities = province.Children.ToList().FindAll(t => t.Children.Count == 0);
                    for (int k = 0; k < emptyCities.Count; k++)
                    {
                        string cityId = emptyCities[k].Id;
                        List<DicBorough> boroughs = ClientPub._BorList.FindAll(b => b.CityId == cityId);
                        for (int m = 0; m < boroughs.Count; m++)
                        {
                            TreeModel borNode = new TreeModel();
                            borNode.Id = boroughs[m].BoroId;
                            borNode.Name = boroughs[m].Borough;
                            borNode.ProID = boroughs[m].ProvId;
                            borNode.CityID = boroughs[m].CityId;
                            borNode.Parent = emptyCities[k];
                            borNode.CurItem = borNode;
                            emptyCities[k].Children.Add(borNode);
                        }
                    }
                    // The whole tree starts checked, so the first query from Condition covers
                    // every visible area.
                    province.IsChecked = true;
                    SetChecked(province);
                }
                ItemsSourceData = items;
                return;
            }
            // Without SeeAreas, the tree is disabled and ItemsSourceData stays null. Condition
            // then gets no area codes and shows its warning.
            tvAres.IsEnabled = false;
        }

        /// <summary>
        /// Adds ClientPub._DicProvince only when the code contains ClientPub.ProvinceId, that
        /// dictionary entry has the same ProvId, and no province has been added yet.
        /// </summary>
        private void getProvnice(string s)
        {
            if (s.IndexOf(ClientPub.ProvinceId) > -1 && _provlist.Count == 0)
            {
                DicProvince province = ClientPub._DicProvince.ProvId == ClientPub.ProvinceId ? ClientPub._DicProvince : null;
                if (province != null)
                {
                    _provlist.Add(province);
                }
            }
        }

        /// <summary>
        /// Takes four characters from index 2 as the city id. A city already in the list is not
        /// added again.
        /// </summary>
        private void getCity(string s)
        {
            if (_citylist != null)
            {
                string _s = s.Substring(2, 4);
                if (_citylist.Find(l => l.CityId == _s) == null)
                {
                    DicCity city = ClientPub._DicCityList.Find(l1 => l1.CityId == _s);
                    if (city != null)
                    {
                        _citylist.Add(city);
                    }
                }
            }
        }

        /// <summary>
        /// Takes the last four characters as the borough id. Repeated codes are not filtered out
        /// here.
        /// </summary>
        private void GetBor(string s)
        {
            string _s = s.Substring(s.Length - 4, 4);
            DicBorough bor = ClientPub._BorList.Find(l => l.BoroId == _s);
            if (bor != null)
            {
                _borlist.Add(bor);
            }
        }

        /// <summary>
        /// Keeps the tree's height equal to the panel's actual height after each layout pass.
        /// </summary>
        private void ScrollViewer_LayoutUpdated(object sender, EventArgs e)
        {
            tvAres.Height = Down_Panel.ActualHeight;
        }

        /// <summary>
        /// Pushes the node's current check state down to all of its children.
        /// </summary>
        private void SetChecked(TreeModel tree)
        {
            tree.IsChecked = tree.IsChecked;
            tree.SetChildrenChecked(tree.IsChecked);
        }

        /// <summary>
        /// The node comes from the check box's Tag. Its state, as the click left it, is passed on
        /// to its children.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            TreeModel tree = (sender as CheckBox).Tag as TreeModel;
            SetChecked(tree);
        }
    }
}
