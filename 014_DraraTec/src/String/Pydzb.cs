using System;

namespace DraraTec.String
{
   /// <summary> 
     /// 一个处理字符串的工具类  
     /// </summary> 
  partial class Pydzb
    {
        #region 构造方法

        /// <summary>
        /// Declared explicitly so construction without arguments survives any added constructors.
        /// </summary>
        public Pydzb()
        {
            
           
        }
        #endregion
    }
}
