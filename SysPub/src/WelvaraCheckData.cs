/*
 * Static validation helpers. The string-returning checks give WelvaraConst.SUCC ("0") on success
 * and readable Chinese message text on failure, so callers compare the result with SUCC instead of
 * testing for a boolean. The void checks throw WelvaraException with the caller's description.
 */
using System;

namespace SysPub
{
    /// <summary>
    /// 检查数据是否符合规范
    /// </summary>
    public static class WelvaraCheckData
    {
        /// <summary>
        /// 检查正整数类型
        /// </summary>
        /// <param name="checkInt">需要检查的整数</param>
        /// <param name="negative">是否包含负数</param>
        /// <param name="nullAble">能否为null空</param>
        /// <returns>一致返回0</returns>
        private static string CheckInt(int? checkInt, bool negative, bool nullAble)
        {
            // One of the branches below always replaces this initial FAIL, so FAIL itself is never
            // returned.
            string res = WelvaraConst.FAIL;
            
            // The null-allowed case is tested first. A null that is not allowed falls to the next
            // branch and gets its own message.
            if (nullAble && !checkInt.HasValue)
            {
                res = WelvaraConst.SUCC;
            }
            else if(!checkInt.HasValue)
            {
                res = "值为Null";
            }
            else if(checkInt >=0 || negative)
            {
                res = WelvaraConst.SUCC;
            }
            else
            {
                res = "值不符合规范";
            }

            return res;
        }

        /// <summary>
        /// 检查包含负数的整数类型
        /// </summary>
        /// <param name="checkInt">需要检查的整数</param>
        /// <param name="nullAble">能否为null空</param>
        public static string CheckIntNegative(int? checkInt, bool nullAble)
        {
            // Passes negative = true, so only the null rule can fail.
            return CheckInt(checkInt, true, nullAble);
        }

        /// <summary>
        /// 检查不包含负数的正整数类型
        /// </summary>
        /// <param name="checkInt">需要检查的整数</param>
        /// <param name="nullAble">能否为null空</param>
        public static string CheckIntNotNegative(int? checkInt, bool nullAble)
        {
            // Passes negative = false, so 0 and positive values pass.
            return CheckInt(checkInt, false, nullAble);
        }

        /// <summary>
        /// 整数比较大小
        /// </summary>
        public static string CompareInt(int? bigInt, int? smallInt)
        {
            string res = WelvaraConst.FAIL;
            // A lifted comparison involving null is false, so a null on either side fails. Equal
            // values pass: (5, 5) returns SUCC.
            if (bigInt >= smallInt && bigInt.HasValue && smallInt.HasValue)
            {
                res = WelvaraConst.SUCC;
            }
            else
            {
                res = "值不符合规范";
            }
            
            return res;
        }

        /// <summary>
        /// 检查日期时间
        /// </summary>
        /// <param name="checkDateTime">需要检查的时间</param>
        /// <param name="minDateTime">最小要求时间</param>
        /// <param name="maxDateTime">最大要求时间</param>
        /// <returns>一致返回 0</returns>
        public static string CheckDateTime(DateTime? checkDateTime, DateTime? minDateTime, DateTime? maxDateTime)
        {
            // Both bounds are inclusive. A null in any of the three values fails, and a min later
            // than max can never pass.
            if ((checkDateTime >= minDateTime) && checkDateTime.HasValue && minDateTime.HasValue)
            {
                if ((checkDateTime <= maxDateTime) && checkDateTime.HasValue && maxDateTime.HasValue)
                {
                    return WelvaraConst.SUCC;
                }
            }

            return "日期不符合规范";
        }

        /// <summary>
        /// 字符串检查
        /// </summary>
        /// <param name="checkString">需要检查的字符串</param>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public static string CheckStringFixedLength(string checkString, int length)
        {
            string res = WelvaraConst.FAIL;
            // checkString must not be null. Only an exact length passes: "abc" with 3 returns
            // SUCC, while with 4 it returns the message ending in 应该是4位.
            if (checkString.Length == length)
            {
                res = WelvaraConst.SUCC;
            }
            else
            {
                res = "长度不符合规范,应该是" + length + "位";
            }

            return res;
        }

        /// <summary>
        /// 字符串检查
        /// </summary>
        /// <param name="checkString">需要检查的字符串</param>
        /// <param name="length">长度</param>
        /// <returns></returns>
        public static string CheckStringLength(string checkString, int length)
        {
            string res = WelvaraConst.FAIL;
            // An upper limit only, so an empty string passes for any length of 0 or more.
            if (checkString.Length <= length)
            {
                res = WelvaraConst.SUCC;
            }
            else
            {
                res = "长度不符合规范,应该是" + length + "位以内";
            }

            return res;
        }

        /// <summary>
        /// 检查不能为空
        /// </summary>
        /// <param name="obj">不能为空的对象</param>
        /// <param name="descreption">描述</param>
        public static void CheckNull(object obj, string descreption)
        {
            // The description becomes the exception message, so it should read as a user-facing
            // error.
            if (obj == null)
            {
                throw new WelvaraException(descreption);
            }
        }

        /// <summary>
        /// 检查字符串不能为 空或空格
        /// </summary>
        /// <param name="str">被检查的字符串</param>
        /// <param name="descreption">描述</param>
        public static void CheckStringIsNullOrWhiteSpace(string str, string descreption)
        {
            // The Trim comparison also rejects whitespace-only text, so null, "" and "   " all
            // throw.
            if (string.IsNullOrEmpty(str) || str.Trim() == string.Empty)
            {
                throw new WelvaraException(descreption);
            }
        }

        /// <summary>
        /// 检查日期时间类型是否符合sqlserver的DateTime类型
        /// </summary>
        /// <param name="dateTime">被检查的日期时间类型</param>
        public static void CheckDateTimeForSQLServer(DateTime? dateTime)
        {
            // Null passes. 1753-01-01 is the lowest value SQL Server's datetime type accepts, and
            // the comparison is strict, so that day itself passes.
            if (dateTime.HasValue)
            {
                if (dateTime < DateTime.Parse("1753-01-01"))
                {
                    throw new WelvaraException("日期不能小于 1753-01-01");
                }
            }
        }
    }
}
