/*
 * Divides the first nullable number by the second and returns the quotient rounded to a given
 * number of decimal places. It returns null when either operand is null or the second is zero.
 * Both overloads round with decimal.Round, format with a "0.00…" pattern built from the place
 * count, and parse the text back through WelvaraConvert.CDecimalNull. Library exceptions from
 * these steps are rethrown as WelvaraException with a short message.
 */
using System;

namespace DraraTec
{
    /// <summary>
    /// 常用计算
    /// </summary>
    public class WelvaraCalc
    {
        /// <summary>
        /// 除法运算
        /// </summary>
        /// <param name="Divisor"></param>
        /// <param name="Dividend"></param>
        /// <param name="decimals">结果保留小数位数</param>
        /// <returns></returns>
        public static decimal? Division(decimal? Divisor, decimal? Dividend, int decimals)
        {
            try
            {
                // A zero second argument returns null rather than throwing a divide-by-zero error.
                if (Divisor != null && Dividend != null &&
                    Dividend != 0)
                {
                    string tmp = ".";
                    decimal cal = Convert.ToDecimal(Divisor) / Convert.ToDecimal(Dividend);
                    // Builds the format pattern: decimals = 2 gives "0.00", so 10 / 3 becomes
                    // 3.33, while decimals = 0 leaves just "0". decimal.Round uses banker's
                    // rounding by default, so 2.5 at zero places becomes 2.
                    for (int i = 0; i < decimals; i++)
                        tmp += "0";
                    string tostr = "0";
                    if (decimals > 0) tostr += tmp;

                    return WelvaraConvert.CDecimalNull(
                        decimal.Round(cal, decimals).ToString(tostr), null);
                }
            }
            catch (InvalidCastException)
            {
                throw new WelvaraException("无效类型转换");
            }
            catch (ArgumentOutOfRangeException)
            {
                // decimal.Round throws this when decimals is negative or greater than 28.
                throw new WelvaraException("参数值超出范围");
            }
            catch (FormatException)
            {
                throw new WelvaraException("参数格式不符合规范");
            }
            return null;
        }
        /// <summary>
        /// 除法运算
        /// </summary>
        /// <param name="Divisor">除数</param>
        /// <param name="Dividend">被除数</param>
        /// <param name="decimals">小数位数</param>
        /// <returns></returns>
        public static decimal? Division(int? Divisor, int? Dividend, int decimals)
        {
            // Both ints are converted to decimal before dividing, so 7 and 2 give 3.5 rather than
            // the integer quotient 3.
            if (Divisor != null && Dividend != null &&
                Dividend != 0)
            {
                string tmp = ".";
                decimal cal = Convert.ToDecimal(Divisor) / Convert.ToDecimal(Dividend);
                for (int i = 0; i < decimals; i++)
                    tmp += "0";
                string tostr = "0";
                if (decimals > 0) tostr += tmp;
                try
                {
                    return WelvaraConvert.CDecimalNull(
                        decimal.Round(cal, decimals).ToString(tostr), null);
                }
                catch (ArgumentOutOfRangeException e)
                {
                    // The message adds the library's own exception text and the method signature
                    // to the fixed text.
                    throw new WelvaraException("小数位数超过允许范围。\n" + e.Message +
                        "\n(来源:DraraTec.WelvaraCalc.Division(int? Divisor, int? Dividend, int decimals))");
                }
                catch (InvalidCastException)
                {
                    throw new WelvaraException("无效类型转换");
                }
                catch (FormatException)
                {
                    throw new WelvaraException("参数格式不符合规范");
                }
            }
            return null;
        }
    }
}
