/*
 * Bindable dictionary row with ID, Code, Name, PYM, Qt and a selection flag. Each setter stores
 * the value and then calls OnPropertyChanged with the property name as a string literal. Renaming
 * a property without changing its string stops change notices for it.
 */
using SysPub;

namespace IMServiceModel.ViewModel
{
    public class VBase : NotifyPropertyChangedBase
    {
        #region public
        private int id;
        public int ID
        {
            get { return id; }
            set { id = value; OnPropertyChanged("ID"); }
        }

        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; OnPropertyChanged("Code"); }
        }

        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; OnPropertyChanged("Name"); }
        }

        private string pym;
        public string PYM
        {
            get { return pym; }
            set { pym = value; OnPropertyChanged("PYM"); }
        }

        private string qt;
        public string Qt
        {
            get { return qt; }
            set { qt = value; OnPropertyChanged("Qt"); }
        }

        private bool isSelect;

        public bool IsSelect
        {
            get { return isSelect; }
            set { isSelect = value; OnPropertyChanged("IsSelect"); }
        }
        #endregion
    }
}
