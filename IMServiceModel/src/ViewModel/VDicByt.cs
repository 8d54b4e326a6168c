using System.Collections.Generic;
using IMServiceModel.IMService;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 标本
    /// </summary>
    public class VDicByt 
    {
        /// <summary>
        /// 标本集合
        /// </summary>
        public List<VBase> BytList { get; set; }
        /// <summary>
        /// Starts empty so that Pub.Byt sees Count 0 and triggers a load.
        /// </summary>
        public VDicByt()
        {
            BytList = new List<VBase>();
        }

        #region public method
        #region GetData
        /// <summary>
        /// Fills BytList from the service for Pub. The list is replaced only when the result code is
        /// "0"; the code is returned either way.
        /// </summary>
        public string GetData()
        {
            IMSsjcClient.DicByt_V ssj = new IMSsjcClient.DicByt_V();
            string rt = ssj.GetData();
            if (rt == "0")
            {
                BytList = ssj.DicBytList.ConvertAll(n => new VBase { ID = n.ID, Code = n.Code, Name = n.Name, PYM = n.PYM });
            }
            return rt;
        }

        /// <summary>
        /// Builds a new list on each call and leaves BytList untouched. Only Name is copied. A
        /// result code other than "0" yields an empty list.
        /// </summary>
        public List<DicSelect> GetDicByt()
        {


            List<DicSelect> _bytList = new List<DicSelect>();
            IMSsjcClient.DicByt_V ssj =
                new IMSsjcClient.DicByt_V();
            if (ssj.GetData() == "0")
            {
                ssj.DicBytList.ForEach(n =>
                {
                    DicSelect o = new DicSelect()
                    {
                        Name = n.Name
                    };
                    _bytList.Add(o);
                });
            }

            return _bytList;

        }
        #endregion
        #endregion
    }
}
