/*
 * Static checks for ints, int comparisons, date ranges and string lengths. Each returns the string
 * "0" when the value passes and a Chinese error text otherwise, so callers test the result against
 * WelvaraConst.SUCC rather than a bool. The two public int checks share one private routine and
 * differ only in whether negatives pass.
 */
using System;

namespace DraraTec
{
    /// <summary>
    /// 常用数据验证方法
    /// </summary>
    public class WelvaraCheckData
    {
        #region 私有成员
        /// <summary>
        /// Returns "0" on success and an error text otherwise, the same "0" as WelvaraConst.SUCC.
        /// Null passes only when nullAble is true.
        /// </summary>
        private static string CheckInt(int? checkInt,bool negative, bool nullAble)
        {
            // The initial "1" is overwritten on every path before the method returns.
            string RetumCode = "1";
            if (nullAble && checkInt == null)
            {
                RetumCode = "0";//允许是空值
                return RetumCode;
            }
            if (checkInt == null)
            {
                RetumCode = "值为Null";
                return RetumCode;
            }
            // With negative true, every non-null value passes, e.g. -5. With negative false, 0
            // passes and -1 fails.
            if (checkInt>=0 || negative)  //验证数字，可以为0
            {
                RetumCode = "0";
            }
            else
                RetumCode = "值不符合规范";
            return RetumCode;
        }
        #endregion

        #region 公共方法
        /// <summary>
        /// 数据验证（单一变量）
        /// </summary>
        /// <param name="checkInt">目标数据</param>
        /// <param name="nullAble">是否允许null</param>
        /// <returns>返回代码：0-成功；否则为错误说明</returns>
        public static string CheckIntNegative(int? checkInt, bool nullAble)
        {
            return CheckInt(checkInt, true, nullAble);
        }
        public static string CheckIntNotNegative(int? checkInt, bool nullAble)
        {
            return CheckInt(checkInt, false, nullAble);
        }
        /// <summary>
        /// 比较数据大小
        /// </summary>
        /// <param name="bigInt">大的一方</param>
        /// <param name="smallInt">小的一方</param>
        /// <returns>返回代码：0-成功；否则为错误说明</returns>
        public static string CompareInt(int? bigInt, int? smallInt)
        {
            string RetumCode = "1";
            // In C# a comparison with a null operand is false, so the null checks only restate
            // that. Equal values pass: 5 and 5 return "0", while 3 and 5 fail.
            if (bigInt >= smallInt && bigInt != null && smallInt != null)
            {
                RetumCode = "0";
            }
            else
                RetumCode = "值不符合规范";
            return RetumCode;
        }

        public static string CheckDateTime(DateTime? checkDateTime, DateTime? minDateTime, DateTime? maxDateTime)
        {
            
            // Both bounds are inclusive. A null checked value or a null bound makes its half
            // false, so the whole check fails.
            bool first = checkDateTime >= minDateTime && checkDateTime!=null && minDateTime!=null;//是否大于等于最小
            bool second = checkDateTime <= maxDateTime && checkDateTime!=null && maxDateTime!=null;//是否小于等于最大
            if (first && second)
                return "0";
            else 
                return "日期不符合规范";
        }
        /// <summary>
        /// 检验字符串长度
        /// </summary>
        /// <param name="checkString">目标字符串</param>
        /// <param name="length">固定长度</param>
        /// <returns></returns>
        public static string CheckStringFixedLength(string checkString, int length)
        {
            string RetumCode = "1";
            // A null checkString throws NullReferenceException instead of returning an error text.
            if (checkString.Length == length)
            {
                RetumCode = "0";
            }
            else 
                RetumCode = "长度不符合规范,应该是" + length.ToString() + "位";
            return RetumCode;
        }
        /// <summary>
        /// 检验字符串长度
        /// </summary>
        /// <param name="checkString"></param>
        /// <param name="length">最长长度</param>
        /// <returns></returns>
        public static string CheckStringLength(string checkString, int length)
        {
            string RetumCode = "1";
            // Length counts UTF-16 chars, so each Chinese character counts as one. An empty string
            // passes any non-negative limit.
            if (checkString.Length <= length)
            {
                RetumCode = "0";
            }
            else
                RetumCode = "长度不符合规范,应该是" + length.ToString() + "位以内";
            return RetumCode;
        }
        #endregion
    }
}
