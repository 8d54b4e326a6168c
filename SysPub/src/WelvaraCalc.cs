/*
 * Divides the first argument by the second and rounds to a fixed number of decimals. It returns
 * null when either value is missing or the second is zero. The rounded value is formatted with a
 * "0.00"-style pattern and parsed back through WelvaraConvert.CDecimalNull. Argument, cast and
 * format errors are rethrown as WelvaraException.
 */
using System;

namespace SysPub
{
    public static class WelvaraCalc
    {
        /// <summary>
        /// 相除
        /// </summary>
        /// <param name="Divisor">除数</param>
        /// <param name="Dividend">被除数</param>
        /// <param name="decimals">小数位数</param>
        /// <returns></returns>
        public static decimal? Division(decimal? Divisor, decimal? Dividend, int decimals)
        {
            try
            {
                // A null operand or a zero second argument returns null, so the division itself
                // never divides by zero.
                if (Divisor.HasValue && Dividend.HasValue && Dividend != 0)
                {
                    // Builds the fraction pattern. For decimals = 2 the loop gives ".00" and
                    // formatstr becomes "0.00"; for decimals = 0 it stays "0".
                    string decFormat = ".";
                    for (int i = 0; i < decimals; i++)
                    {
                        decFormat += "0";
                    }
                    string formatstr = "0";
                    if (decimals > 0)
                        formatstr += decFormat;

                    // The first argument is the numerator, whatever the parameter names suggest.
                    var result = Convert.ToDecimal(Divisor) / Convert.ToDecimal(Dividend);
                    // decimal.Round uses banker's rounding by default. The tiny offset pushes an
                    // exact midpoint up, so 1/8 = 0.125 with 2 decimals becomes 0.125000001 and
                    // rounds to 0.13 instead of 0.12. A decimals value outside 0 to 28 throws
                    // ArgumentOutOfRangeException, which is mapped below.
                    decimal c = decimal.Round((result + 0.000000001M), decimals);
                    string value = c.ToString(formatstr);
                    decimal? res = null;
                    // A null default means an unparseable string gives null. For example, 10/4
                    // with 2 decimals gives 2.50, formatted as "2.50" and parsed back to 2.50m.
                    res = SysPub.WelvaraConvert.CDecimalNull((value), res);
                    return res;
                }
                else
                {
                    return null;
                }
            }
            catch (InvalidCastException)
            {
                // Only these three exception types are mapped; any other type, such as
                // OverflowException from dividing a very large value by a small one, propagates
                // unchanged.
                throw new WelvaraException("无效类型转换");
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new WelvaraException("参数值超出范围");
            }
            catch (FormatException)
            {
                throw new WelvaraException("参数格式不符合规范");
            }
        }

        /// <summary>
        /// 相除
        /// </summary>
        /// <param name="Divisor">除数</param>
        /// <param name="Dividend">被除数</param>
        /// <param name="decimals">小数位数</param>
        /// <returns></returns>
        public static decimal? Division(int? Divisor, int? Dividend, int decimals)
        {
            // Same rules as the decimal overload. The ints are converted to decimal before
            // dividing, so 1/3 with 2 decimals gives 0.33 rather than 0 from integer division.
            if (Divisor.HasValue && Dividend.HasValue && Dividend != 0)
            {
                string decFormat = ".";
                for (int i = 0; i < decimals; i++)
                {
                    decFormat += "0";
                }
                string formatstr = "0";
                if (decimals > 0)
                    formatstr += decFormat;

                var result = Convert.ToDecimal(Divisor) / Convert.ToDecimal(Dividend);
                decimal c  ;
                string value;
                try
                {
                    // Only the rounding and formatting are wrapped. An out-of-range decimals value
                    // gets a message that includes the original text and this method's signature.
                    c = decimal.Round((result + 0.000000001M), decimals);
                    value = c.ToString(formatstr);
                }
                catch (ArgumentOutOfRangeException e)
                {
                    throw new WelvaraException("小数位数超过允许范围。\n" + e.Message+ "\n(来源:SysPub.WelvaraCalc.Division(int? Divisor, int? Dividend, int decimals))");
                }
                catch (InvalidCastException)
                {
                    throw new WelvaraException("无效类型转换");
                }
                catch (FormatException)
                {
                    throw new WelvaraException("参数格式不符合规范");
                }

                decimal? res = null;
                // The string is parsed back with a null default, the same way as in the decimal
                // overload.
                res = WelvaraConvert.CDecimalNull((value), res);

                return res;
            }
            else
            {
                return null;
            }
        }
    }
}
