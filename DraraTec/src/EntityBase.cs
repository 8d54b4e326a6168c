/*
 * Base for data-contract entities that adds validation on top of NotifyPropertyChangedBase's
 * change tracking. Subclasses override Check to yield error messages, and CheckEntity joins them,
 * returning "0" when there are none.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
namespace DraraTec
{
    [DataContract]
    public class EntityBase : NotifyPropertyChangedBase
    {
        #region ChkModel
        /// <summary>
        /// 检测需要验证的控件信息（字段，提示信息）
        /// </summary>
        /// <returns>错误信息列表</returns>
        protected virtual IEnumerable<string> Check()
        {
            // Null means no errors; CheckEntity treats it as an empty list.
            return null;
        }

        /// <summary>
        /// 实体字段检测
        /// </summary>
        /// <returns>返回错误信息,"0"为正常值</returns>
        public virtual string CheckEntity()
        {
            string chkRet = "0";
            List<string> ChkList = (Check() ?? Enumerable.Empty<string>()).ToList();
            if (ChkList.Count > 0)
            {
                chkRet = "";
                // Each message ends with a newline, including the last. Example: errors "a" and
                // "b" give "a\nb\n".
                foreach (var item in ChkList)
                {
                    chkRet = chkRet + item + "\n";
                }
            }
            return chkRet;
        }

        #endregion
    }
}
