/*
 * Lenient converters from object to bool, int, DateTime and decimal. They go through ToString and
 * TryParse, so bad input yields a default instead of an exception. The nullable variants also map
 * the text "null" (any case) to null. GetValue and GetDateTime instead use Convert and turn its
 * exceptions into WelvaraException. WelvaraCalc relies on CDecimalNull to parse its formatted
 * quotient.
 */
using System;

namespace DraraTec
{
    /// <summary>
    /// 数据类型转换
    /// </summary>
    public class WelvaraConvert
    {
        /// <summary>
        /// 判断是否空对象
        /// </summary>
        /// <param name="mb">目标对象</param>
        /// <param name="res">为空时返回的值</param>
        /// <returns>如果mb为空返回res的值，否则返回mb</returns>
        public static object IsNull(object mb, object res)
        {
            if (mb == null)
                return res;

            return mb;
        }
        public static object IsNullOrEmpty(object mb, object res)
        {
            if (mb == null)
                return res;
            // Whitespace-only text also counts as empty, so "  " returns res. A non-empty mb is
            // returned unchanged, not trimmed.
            if(mb.ToString().Trim() == "")
                return res;
            return mb;
        }
        public static bool CBool(object obj)
        {
            bool result = false;
            if (obj != null)
            {
                // Only "1" and "true" in any letter case give true. "yes", "2" and " true" with a
                // leading space all give false.
                if (obj.ToString() == "1" || obj.ToString().ToLower() == "true")//如果输入1或者True则成True
                {
                    result = true;
                }
            }
            return result;
        }
        public static bool? CBoolNull(object obj)
        {
            // Unrecognized text such as "abc" or even "0" gives false, not null. Only null input
            // and the text "null" give null.
            bool? result = false;
            if (obj != null)
            {
                if (obj.ToString() == "1" || obj.ToString().ToLower() == "true")//如果输入1或者True则成True
                {
                    result = true;
                }
                if (obj.ToString().ToLower() == "null")
                {
                    result = null;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }
        public static bool? CBoolNull(object obj, bool? defalutValue)
        {
            bool? result = null;
            if (obj != null)
            {
                // Unlike the one-argument overload, text outside the five recognized values gives
                // defalutValue. A null obj gives null whatever the default is.
                switch (obj.ToString().ToLower())
                {
                    case "1":
                        result = true;
                        break;
                    case "true":
                        result = true;
                        break;
                    case "0":
                        result = false;
                        break;
                    case "false":
                        result = false;
                        break;
                    case "null":
                        result = null;
                        break;
                    default:
                        result = defalutValue;
                        break;
                }
            }
            else
            {
                result = null;
            }
            return result;
        }
        /// <summary>
        /// 安全的整数转换
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="defaultVallue"></param>
        /// <returns></returns>
        public static int CInt(object obj, int defaultVallue = 0)
        {
            int tmp = defaultVallue;

            // Only whole-number text within int range parses. "12.5", "abc" and "3000000000" all
            // return the default.
            if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
            {
                if (!int.TryParse(obj.ToString(), out tmp))
                    tmp = defaultVallue;
            }
            return tmp;
        }
        public static int? CIntNull(object obj, int? defaultVallue = null)
        {
            int? tmp = defaultVallue;
            if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
            {
                int tmpR = 0;
                // Order matters: a parsed number is stored first, then the text "null" overrides
                // it. A failed parse keeps defaultVallue, and null or empty input also returns the
                // default rather than null.
                if (int.TryParse(obj.ToString(), out tmpR))
                {
                    tmp = tmpR;
                }
                if (obj.ToString().ToLower() == "null")
                {
                    tmp = null;
                }
            }
            return tmp;
        }
        public static DateTime CDateTime(object obj, DateTime defaultValue)
        {
            DateTime tmp = defaultValue;
            if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
            {
                // TryParse uses the current culture, so the same date text can parse differently
                // under other regional settings.
                if (!DateTime.TryParse(obj.ToString(), out tmp))
                    tmp = defaultValue;
            }
            return tmp;
        }
        public static DateTime? CDateTimeNull(object obj, DateTime? defaultValue = null)
        {
            // Unlike CIntNull, null input returns null even when a default is given. Empty text
            // and unparseable text return the default.
            DateTime? tmp = defaultValue;
            if (obj != null)
            {
                if (!string.IsNullOrEmpty(obj.ToString()))
                {
                    DateTime tmpDate = new DateTime();
                    if (DateTime.TryParse(obj.ToString(), out tmpDate))
                    {
                        tmp = tmpDate;
                    }
                    if (obj.ToString().ToLower() == "null")
                    {
                        tmp = null;
                    }
                }
            }
            else
            {
                tmp = null;
            }
            return tmp;
        }
        public static decimal CDecimal(object obj, decimal defaultValue)
        {
            decimal tmp = defaultValue;
            // Same pattern as CInt: null, empty or unparseable text returns defaultValue, and
            // parsing follows the current culture's number format.
            if (obj != null && !string.IsNullOrEmpty(obj.ToString()))
            {
                if (!decimal.TryParse(obj.ToString(), out tmp))
                    tmp = defaultValue;
            }
            return tmp;
        }
        /// <summary>
        /// Same rules as CDateTimeNull. WelvaraCalc uses it to turn its formatted quotient back
        /// into a number; both steps use the current culture.
        /// </summary>
        public static decimal? CDecimalNull(object obj, decimal? defaultValue)
        {
            decimal? tmp = defaultValue;
            if (obj != null)
            {
                if (!string.IsNullOrEmpty(obj.ToString()))
                {
                    decimal tmpR = 0;
                    if (decimal.TryParse(obj.ToString(), out tmpR))
                    {
                        tmp = tmpR;
                    }
                    if (obj.ToString().ToLower() == "null")
                    {
                        tmp = null;
                    }
                }
            }
            else
            {
                tmp = null;
            }
            return tmp;
        }

        /// <summary>
        /// 得到一个指定类型的值
        /// </summary>
        /// <typeparam name="T">类型</typeparam>
        /// <param name="source"></param>
        /// <returns></returns>
        public static T GetValue<T>(object source)
        {
            try
            {
                // Convert.ChangeType needs a source that implements IConvertible. A null source
                // with a value-type T ends in InvalidCastException. FormatException or
                // OverflowException from bad text pass through uncaught.
                return (T)Convert.ChangeType(source, typeof(T));
            }
            catch (ArgumentNullException)
            {
                throw new WelvaraException("参数无效");

            }
            catch (InvalidCastException)
            {
                throw new WelvaraException("无效类型转换");
            }
        }
        /// <summary>
        /// 得到日期值
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static DateTime GetDateTime(object source)
        {
            try
            {
                // Convert.ToDateTime returns DateTime.MinValue for null, so null input does not
                // throw. String input is parsed with the current culture.
                return Convert.ToDateTime(source);
            }
            catch (FormatException)
            {
                throw new WelvaraException("参数格式不正确");
            }
            catch (InvalidCastException)
            {
                throw new WelvaraException("无效类型转换");
            }
        }
    }
}
