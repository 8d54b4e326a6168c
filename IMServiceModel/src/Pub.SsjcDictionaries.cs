/*
 * Keeps two shared static dictionary objects, Kjyw and Byt, and loads each one only when its
 * property is read while its list is still empty.
 */
namespace IMServiceModel
{
    /// <summary>
    /// The dictionaries of the surgical-site service (antibiotics, specimens), read through 007's
    /// IMSsjcClient.DicKjyw_V / DicByt_V.
    /// </summary>
    public partial class Pub
    {
        #region 科室预防数据

        static ViewModel.VDicKjyw _kjyw = new ViewModel.VDicKjyw();
        /// <summary>
        /// 科室预防数据
        /// </summary>
        public static ViewModel.VDicKjyw Kjyw
        {
            get
            {
                    // GetData runs whenever KjywList is empty, so if a load leaves it empty, every
                    // later read calls GetData again.
                    if (_kjyw.KjywList.Count == 0)
                    {
                        _kjyw.GetData();
                    }
                return _kjyw;
            }
            set
            {
                // Replaces the shared instance; if the new instance has an empty list, the next
                // read loads it.
                _kjyw = value;
            }
        }

        #endregion

        #region 标本数据

        static ViewModel.VDicByt _byt = new ViewModel.VDicByt();
        /// <summary>
        /// 标本数据
        /// </summary>
        public static ViewModel.VDicByt Byt
        {
            get
            {
                    // Same rule as Kjyw: GetData is called again for as long as BytList stays
                    // empty.
                    if (_byt.BytList.Count == 0)
                    {
                        _byt.GetData();
                    }
                return _byt;
            }
            set
            {
                _byt = value;
            }
        }
        #endregion
    }
}
