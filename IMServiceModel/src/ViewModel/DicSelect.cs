/*
 * Bindable dropdown item with a display name and a selection flag; each setter raises
 * OnPropertyChanged with its property name so bound controls refresh.
 */
using SysPub;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 下拉框用
    /// </summary>
    public class DicSelect : NotifyPropertyChangedBase
    {
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }

        private bool isSel;
        public bool IsSel
        {
            get { return isSel; }
            set { isSel = value; OnPropertyChanged("IsSel"); }
        }
    }
}
