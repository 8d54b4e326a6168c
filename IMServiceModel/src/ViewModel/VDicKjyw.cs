using System.Collections.Generic;
using IMServiceModel.IMService;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 科室预防
    /// </summary>
    public class VDicKjyw
    {
        /// <summary>
        /// 科室预防集合
        /// </summary>
        public List<VBase> KjywList { get; set; }
        /// <summary>
        /// The list starts empty so that Pub.Kjyw sees Count 0 and triggers a load.
        /// </summary>
        public VDicKjyw()
        {
            KjywList = new List<VBase>();
        }

          #region public method
        #region GetData
        /// <summary>
        /// Fills KjywList from the service for Pub. The list is replaced only when the result code is
        /// "0"; the code is returned either way.
        /// </summary>
        public string GetData()
        {
            IMSsjcClient.DicKjyw_V ssj = new IMSsjcClient.DicKjyw_V();
            string rt = ssj.GetData();
            if (rt == "0")
            {
                KjywList = ssj.DicKjywList.ConvertAll(n => new VBase { ID = n.ID, Code = n.Code, Name = n.Name, PYM = n.PYM });
            }
            return rt;
        }

        /// <summary>
        /// Each call fetches from the service and builds a new list. It does not fill KjywList.
        /// Only Name is copied, so IsSel is false on every item. A result code other than "0" gives
        /// an empty list.
        /// </summary>
        public List<DicSelect> GetkjywList()
        {


            List<DicSelect> _kjywList = new List<DicSelect>();
            IMSsjcClient.DicKjyw_V ssj =
                new IMSsjcClient.DicKjyw_V();
            if (ssj.GetData() == "0")
            {
                ssj.DicKjywList.ForEach(n =>
                {
                    DicSelect o = new DicSelect()
                    {
                        Name = n.Name
                    };
                    _kjywList.Add(o);
                });
            }

            return _kjywList;

        }
        #endregion
        #endregion

    }
}
