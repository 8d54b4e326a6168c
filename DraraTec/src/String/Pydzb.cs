/*
 * Maps a character to a lowercase initial by finding which range of the start-code table its
 * two-byte GB2312 code falls in.
 */
using System;
using System.Text;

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

        /// <summary>
        /// GB2312 一级汉字按拼音排序，各首字母区段的起始区位码
        /// </summary>
        private static readonly int[] areaStart = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614, 48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387, 51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481, 55290 };
        private static readonly Encoding gb2312 = Encoding.GetEncoding("gb2312");

        /// <summary>
        /// 汉字的拼音首字母（小写）；GB2312 一级汉字以外的字符原样返回
        /// </summary>
        public char GetFirstLetter(char c)
        {
            byte[] bytes = gb2312.GetBytes(c.ToString());
            // One-byte encodings, such as ASCII, come back unchanged.
            if (bytes.Length < 2)
                return c;
            // Bytes 0xB0, 0xA1 give 176*256+161 = 45217, which yields 'a'.
            int code = bytes[0] * 256 + bytes[1];
            for (int i = 0; i < 26; i++)
            {
                // Letter i owns entries i to i+1, half-open; repeated entries leave 'i', 'u' and
                // 'v' unreachable.
                if (code >= areaStart[i] && code < areaStart[i + 1])
                    return (char)('a' + i);
            }
            // Codes below 45217 or from 55290 up match nothing.
            return c;
        }
    }
}
