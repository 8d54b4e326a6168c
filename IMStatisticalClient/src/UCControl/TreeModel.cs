/*
 * Represents one node of a checkable, expandable tree for a WPF view. Callers build the tree by
 * setting Parent and Children themselves. The IsChecked setter does most of the work: checking a
 * node marks its parent fully or half checked, and unchecking clears every descendant and marks
 * nodes above as half checked. Only Visibility, IsChecked and IsExpanded raise PropertyChanged.
 * The helper methods push checked, expanded or visible states down to the children.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Linq;

namespace IMStatisticalClient.UCControl
{
    public class TreeModel : INotifyPropertyChanged
    {
        private string _id;
        private string _name;
        private string _icon;
        private bool? _isChecked;
        private bool _isExpanded;
        private IList<TreeModel> _children;
        private TreeModel _parent;
        private Visibility _Visibility;
        private string _ProID;
        private string _CityID;
        /// <summary>
        /// Node read by the IsChecked setter's false branch, so it has to be set before any node is
        /// unchecked through that setter.
        /// </summary>
        private TreeModel _curItem;

        public TreeModel()
        {
            this.Children = new List<TreeModel>();
            // Writes the field instead of using the setter, because the setter's false branch
            // reads CurItem.Children and CurItem is still null here.
            this._isChecked = false;
            this.IsExpanded = false;

            _Visibility = Visibility.Visible;
            _icon = "Images/16_16/folder_go.png";
            _ProID = "";
            _CityID = "";
        }

        public TreeModel CurItem
        {
            set { this._curItem = value; }
            get { return this._curItem; }
        }
        public string ProID
        {
            set { this._ProID = value; }
            get { return this._ProID; }
        }
        public string CityID
        {
            set { this._CityID = value; }
            get { return this._CityID; }
        }
        public string Id
        {
            set { this._id = value; }
            get { return this._id; }
        }

        public string Name
        {
            set { this._name = value; }
            get { return this._name; }
        }

        public string Icon
        {
            set { this._icon = value; }
            get { return this._icon; }
        }
        public Visibility Visibility
        {
            get
            {
                return _Visibility;
            }
            set
            {
                _Visibility = value;
                NotifyPropertyChanged("Visibility");
            }
        }

        /// <summary>
        /// Joins the parent's name and this node's name, e.g. parent "A" and node "B" give "A-B";
        /// it reads Parent.Name, so the node needs a parent.
        /// </summary>
        public string ToolTip
        {
            get
            {
                return String.Format("{0}-{1}", Parent.Name, Name);
            }
        }

        public bool? IsChecked
        {
            set
            {
                // The field is stored before the branches run, so the sibling scan below already
                // sees this node's new value.
                _isChecked = value;
                if (_isChecked == true)
                {
                    // Checking works upward. The parent is first set to checked, which recurses to
                    // its own ancestors. It then drops to half-checked (null) if any sibling is
                    // still unchecked. Example: parent P has children A and B, both false;
                    // checking A sets P to true, the scan finds B false, and P ends as null.
                    if (Parent != null)
                    {
                        Parent.IsChecked = true;
                        if (Parent.Children.ToList().Find(l => l.IsChecked == false) != null)
                        {
                            // Setting null runs neither branch, so this half state is not pushed
                            // further up.
                            Parent.IsChecked = null;
                        }
                    }
                }
                else if (_isChecked == false)
                {
                    // Unchecking works downward: each child is unchecked, and that recurses
                    // through its own children.
                    foreach (TreeModel item in this.Children)
                    {
                        item.IsChecked = false;

                        // For a leaf child, the node two levels above it becomes half-checked
                        // unless it is already unchecked.
                        if (item.Children.Count == 0 && item.Parent.Parent != null)
                        {
                            if (item.Parent.Parent.IsChecked != false)//父节点不是未选择，设为半选
                            {
                                item.Parent.Parent.IsChecked = null;
                            }
                        }
                    }
                    // Then, if CurItem is a leaf whose parent is not unchecked, that parent
                    // becomes half-checked.
                    if (this.CurItem.Children.Count == 0 && this.CurItem.Parent != null)
                    {
                        if (this.CurItem.Parent.IsChecked != false)//父节点不是未选择，设为半选
                        {
                            this.CurItem.Parent.IsChecked = null;
                        }
                    }
                }

                NotifyPropertyChanged("IsChecked");
            }
            get
            {
                return this._isChecked;
            }
        }

        public bool IsExpanded
        {
            set
            {
                // Raises PropertyChanged only when the value really changes, while Visibility
                // notifies on every set.
                if (value != this._isExpanded)
                {
                    this._isExpanded = value;

                    this.NotifyPropertyChanged("IsExpanded");
                }
            }
            get
            {
                return this._isExpanded;
            }
        }

        public TreeModel Parent
        {
            set { this._parent = value; }
            get { return this._parent; }
        }

        public IList<TreeModel> Children
        {
            set { this._children = value; }
            get { return this._children; }
        }

        /// <summary>
        /// Reaches direct children and grandchildren only; a false value still reaches deeper
        /// levels through the setter's own downward cascade.
        /// </summary>
        public void SetChildrenChecked(bool? isChecked)
        {
            foreach (TreeModel child in this.Children)
            {
                child.IsChecked = isChecked;
                foreach (TreeModel child2 in child.Children)
                {
                    child2.IsChecked = isChecked;
                }
            }
        }
        /// <summary>
        /// 递归设置该节点下所有子节点 为不显示
        /// </summary>
        public void SetVisibilityDefaultStatus()
        {
            // The node itself keeps its visibility; only its descendants are collapsed.
            foreach (TreeModel child in this.Children)
            {
                child.Visibility = Visibility.Collapsed;
                child.SetVisibilityDefaultStatus();
            }
        }
        /// <summary>
        /// Toggles direct children only; any state other than Visible, such as Hidden, becomes
        /// Visible.
        /// </summary>
        public void SetChildrenVisibility()
        {
            foreach (TreeModel child in this.Children)
            {
                if (child.Visibility == Visibility.Visible)
                {
                    child.Visibility = Visibility.Collapsed;
                }
                else
                {
                    child.Visibility = Visibility.Visible;
                }
            }
        }
        public void SetChildrenExpanded(bool isExpanded)
        {
            foreach (TreeModel child in this.Children)
            {
                child.IsExpanded = isExpanded;
                child.SetChildrenExpanded(isExpanded);
            }
        }


        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        /// <summary>
        /// 删除该节点下的所有子节点
        /// </summary>
        public void RemoveOtherClindren()
        {
            // Only empties the list; the removed nodes keep their Parent reference.
            Children.Clear();
        }
    }
}
