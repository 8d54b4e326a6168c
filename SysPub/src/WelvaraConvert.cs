/*
 * Converts loosely typed values, often from ADO.NET rows, into booleans, numbers, dates and
 * strings, treating DBNull.Value like null. Most converters return a caller-supplied default
 * instead of throwing. The numeric ones expand strings containing a capital "E" through a double
 * before parsing, and the nullable ones map the text "null" (any case) to null. The nullable
 * converters differ in what null input gives: some force null, others return the default.
 */
using System;
using System.Data;
using System.Linq;

namespace SysPub
{
    /// <summary>
    /// 转换公共单元
    /// </summary>
    public static class WelvaraConvert
    {
        /// <summary>
        /// 如果obj为null或者为空返回res，否则返回obj
        /// </summary>
        /// <param name="obj">传入对象</param>
        /// <param name="res">如果obj为null或者为空，则返回该值</param>
        /// <returns></returns>
        public static object IsNull(object obj, object res)
        {
            // Only null and DBNull fall back; an empty string is returned as is.
            if((obj == null) || Convert.IsDBNull(obj))
            {
                return res;
            }

            return obj;
        }

        /// <summary>
        ///  如果obj为null或者为空返回res，否则返回obj
        /// </summary>
        public static object IsNullOrEmpty(object obj,object res)
        {
            if ((obj != null) && !Convert.IsDBNull(obj))
            {
                // Whitespace-only text also falls back, so "  " returns res while " a " returns
                // the original object.
                if(obj.ToString().Trim() == string.Empty)
                {
                    return res;
                }

                return obj;
            }

            return res;
        }

        /// <summary>
        /// 转换为布尔值
        /// </summary>
        public static bool CBool(this object obj)
        {
            bool res = false;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                // Only "1" or "true" in any case gives true. "0", "yes", " true" and unrecognized
                // text all give false.
                if (obj.ToString() == "1"||obj.ToString().ToLower() == "true")
                {
                    res =  true;
                }
            }
            
            return res;
        }

        /// <summary>
        /// 转换为可空布尔值
        /// </summary>
        public static bool? CBoolNull(object obj)
        {
            // The result starts as false, so unrecognized text such as "abc" gives false rather
            // than null. Only null, DBNull or the text "null" give null.
            bool? res = false;

            if (obj != null && !Convert.IsDBNull(obj))
            {
                if (obj.ToString() == "1" || obj.ToString().ToLower() == "true")
                {
                    res = true;
                }

                if (obj.ToString().ToLower() == "null")
                {
                    res = null;
                }
            }
            else
            {
                res = null;
            }

            return res;
        }

        /// <summary>
        /// 转换为可空布尔值
        /// </summary>
        /// <param name="obj">原对象</param>
        /// <param name="defalutValue">无法识别时的默认值</param>
        public static bool? CBoolNull(object obj, bool? defalutValue)
        {
            // For null or DBNull this overload returns null whatever defalutValue is.
            bool? res = null;

            if (obj != null && !Convert.IsDBNull(obj))
            {
                // The string is lowercased once, so "TRUE" and "False" match. "0" and "false" give
                // an explicit false, and anything unrecognized gives defalutValue.
                switch (obj.ToString().ToLower())
                {
                    case "1":
                    case "true":
                        res = true;
                        break;
                    case "0":
                    case "false":
                        res = false;
                        break;
                    case "null":
                        res = null;
                        break;
                    default:
                        res = defalutValue;
                        break;
                }
            }

            return res;
        }

        /// <summary>
        /// 转换为整数类型 
        /// </summary>
        /// <param name="obj">原对象</param>
        /// <param name="defaultVallue">默认值</param>
        public static int CInt(this object obj, int defaultVallue = 0)
        {
            int res = defaultVallue;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                try
                {
                    string str = obj.ToString();
                    if (str.Contains("E"))
                    {
                        str = System.Convert.ToDouble(str).ToString();
                    }

                    if (!string.IsNullOrEmpty(str))
                    {
                        // When parsing fails, text such as "abc" or "1.5" returns defaultVallue.
                        int parsed;
                        if (int.TryParse(str, out parsed))
                        {
                            res = parsed;
                        }
                    }
                }
                catch(Exception)
                {
                    res = defaultVallue;
                }
            }

            return res;
        }

        /// <summary>
        /// 转换为可空整数类型 
        /// </summary>
        /// <param name="obj">原对象</param>
        /// <param name="defaultVallue">默认值</param>
        public static int? CIntNull(this object obj, int? defaultVallue = null)
        {
            int? res = defaultVallue;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                try
                {
                    // An empty string keeps the default. Null or DBNull also keep the default
                    // here, unlike CDecimalNull and CDateTimeNull, which force null.
                    if (!string.IsNullOrEmpty(obj.ToString()))
                    {
                        int cVal;
                        string set = obj.ToString();
                        if (set.Contains("E"))
                        {
                            set = System.Convert.ToDouble(set).ToString();
                        }
                        if (int.TryParse(set, out cVal))
                        {
                            res = cVal;
                        }
                        // The "null" text check runs after the parse, so it overrides a non-null
                        // default: ("null", 5) returns null.
                        if (set.ToLower() == "null")
                        {
                            res = null;
                        }
                    }
                }
                catch(Exception)
                {
                    // Any exception from the exponent conversion returns the default rather than
                    // the partially computed result.
                    return defaultVallue;
                }
            }
        
            return res;
        }

        /// <summary>
        /// 转换为时间类型
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="defaultValue">默认值</param>
        public static DateTime CDateTime(object obj, DateTime defaultValue)
        {
            DateTime res = defaultValue;
            // The date is parsed with the current culture. A parse failure keeps defaultValue
            // unless the text contains 星期 or 周; then a WelvaraException asks the user to change
            // the date format.
            if (obj != null && !Convert.IsDBNull(obj) && !string.IsNullOrEmpty(obj.ToString()))
            {
                try
                {
                    res = DateTime.Parse(obj.ToString());
                }
                catch(Exception)
                {
                    if((obj.ToString().Contains("星期")||obj.ToString().Contains("周")))
                    {
                        throw new WelvaraException("请修改日期格式，不能有 ddd(周几) 和 dddd(星期几)");
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// 转换为可空时间类型
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="defaultValue">默认值</param>
        public static DateTime? CDateTimeNull(this object obj, DateTime? defaultValue = null)
        {
            DateTime? res = defaultValue;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                if (!string.IsNullOrEmpty(obj.ToString()))
                {
                    DateTime cdt;
                    // TryParse gives the same rules as CDateTime without relying on a catch. Null
                    // or DBNull give null even when a default is supplied.
                    if (DateTime.TryParse(obj.ToString(), out cdt))
                    {
                        res = cdt;
                    }
                    else
                    {
                        if(obj.ToString().Contains("星期") || obj.ToString().Contains("周"))
                        {
                            throw new WelvaraException("请修改日期格式，不能有 ddd(周几) 和 dddd(星期几)");
                        }
                    }
                    // Text "null" in any case gives null, even if a default was passed.
                    if(obj.ToString().ToLower() == "null")
                    {
                        res = null;
                    }
                }
            }
            else
            {
                res = null;
            }

            return res;
        }

        /// <summary>
        /// 转换为指定的小数
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="defaultValue">默认值</param>
        public static decimal CDecimal(this object obj, decimal defaultValue = 0)
        {
            decimal res = defaultValue;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                try
                {
                    string set = obj.ToString();
                    // "1.5E2" is expanded to "150" first and parses to 150. A failure in the
                    // expansion is caught and returns defaultValue.
                    if (set.Contains("E"))
                    {
                        set = System.Convert.ToDouble(set).ToString();
                    }
                    if (!string.IsNullOrEmpty(set))
                    {
                        // A failed parse keeps defaultValue.
                        decimal parsed;
                        if (decimal.TryParse(set, out parsed))
                        {
                            res = parsed;
                        }
                    }
                }
                catch
                {
                    res = defaultValue;
                }
            }

            return res;
        }

        /// <summary>
        /// 转换为可空指定的小数
        /// </summary>
        public static decimal? CDecimalNull(this object obj, decimal? defaultValue = null)
        {
            decimal? res = defaultValue;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                // An empty string keeps the default; null or DBNull give null whatever the
                // default. WelvaraCalc calls this with a null default, so any text that cannot be
                // parsed becomes null there.
                if (!string.IsNullOrEmpty(obj.ToString()))
                {
                    try
                    {
                        decimal val;
                        string set = obj.ToString();
                        if (set.Contains("E"))
                        {
                            set = System.Convert.ToDouble(set).ToString();
                        }
                        if (decimal.TryParse(set, out val))
                        {
                            res = val;
                        }
                        // Checked after parsing, so the text "null" overrides a non-null default.
                        if (set.ToLower() == "null")
                        {
                            res = null;
                        }
                    }
                    catch
                    {
                        res = defaultValue;
                    }
                }
            }
            else
            {
                res = null;
            }

            return res;
        }

        /// <summary>
        /// 小数点转换
        /// </summary>
        public static double Cdouble(Object obj,double defaultValue)
        {
            double res = defaultValue;
            if (obj != null  && !Convert.IsDBNull(obj))
            {
                try
                {
                    string set = obj.ToString();
                    // double.TryParse already accepts exponents; the expansion only changes the
                    // string that gets parsed.
                    if (set.Contains("E"))
                    {
                        set = System.Convert.ToDouble(set).ToString();
                    }
                    if (!string.IsNullOrEmpty(set))
                    {
                        // A failed parse keeps defaultValue.
                        double parsed;
                        if (double.TryParse(set, out parsed))
                        {
                            res = parsed;
                        }
                    }
                }
                catch
                {
                    res = defaultValue;
                }
            }

            return res;   
        }

        /// <summary>
        /// 可空小数点转换
        /// </summary>
        public static double? CdoubleNull(Object obj,double? defaultValue)
        {
            double? res = defaultValue;
            if (obj != null && !Convert.IsDBNull(obj))
            {
                // Follows the CDecimalNull rules: empty text keeps the default, null or DBNull
                // give null, and "null" text gives null.
                if (!string.IsNullOrEmpty(obj.ToString()))
                {
                    try
                    {
                        double val;
                        string set = obj.ToString();
                        if (set.Contains("E"))
                        {
                            set = System.Convert.ToDouble(set).ToString();
                        }
                        if (double.TryParse(set, out val))
                        {
                            res = val;
                        }
                        if (set.ToLower() == "null")
                        {
                            res = null;
                        }
                    }
                    catch
                    {
                        res = defaultValue;
                    }
                }
            }
            else
            {
                res = null;
            }

            return res;
        }

        /// <summary>
        /// 获取转换后的值 
        /// </summary>
        public static T GetValue<T>(object source)
        {
            try
            {
                // Convert.ChangeType with a null source and a value-type T throws
                // InvalidCastException, which maps to "无效类型转换". A FormatException, such as "abc"
                // to int, and an OverflowException are not caught and propagate.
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
        /// 获取转换后的日期类型
        /// </summary>
        /// <param name="source">参数值</param>
        /// <returns></returns>
        public static DateTime GetDateTime(object source)
        {
            try
            {
                // Convert.ToDateTime returns DateTime.MinValue for a null source instead of
                // throwing.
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

        /// <summary>
        /// 转换为字符串
        /// </summary>
        /// <param name="obj">转换之前的对象</param>
        public static string CString(object obj)
        {
            // Null and DBNull both give an empty string; other values use their own ToString
            // without trimming.
            if(obj == null || Convert.IsDBNull(obj))
            {
                return "";
            }
            else
            {
                return obj.ToString();
            }
        }

        /// <summary>
        /// 转换为字符串并去空格
        /// </summary>
        /// <param name="strObj">字符串对象</param>
        public static string CStringAndTrim(this object strObj)
        {
            // Only null is checked. DBNull.Value.ToString() is already "", so DBNull also ends up
            // as "".
            if(strObj == null)
            {
                return "";
            }
            else
            {
                return strObj.ToString().Trim();
            }
        }

        /// <summary>
        /// One instance, created when the class is first initialized, is shared by both HtmlToStr
        /// overloads.
        /// </summary>
        static HtmlToText convert = new HtmlToText();
        /// <summary>
        /// 去除HTML标签
        /// </summary>
        /// <returns></returns>
        public static string HtmlToStr(string htmlStr)
        {   //去除HTML标签
            return convert.Convert(htmlStr);
        }
        /// <summary>
        /// 去除HTML标签
        /// </summary>
        /// <returns></returns>
        public static string HtmlToStr(string htmlStr, bool delBlankLine)
        {   //去除HTML标签
            // delBlankLine is passed straight through to the shared converter.
            return convert.Convert(htmlStr, delBlankLine);
        }
    }
}
