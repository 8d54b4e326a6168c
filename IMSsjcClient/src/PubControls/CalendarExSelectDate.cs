/*
 * Shows a CalendarEx seeded with a date and returns the static SelectDate once ShowDialog returns.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using SysPub;

namespace IMSsjcClient.PubControls
{
    public static class CalendarExSelectDate
    {
        /// <summary>
        /// 选中的日期
        /// </summary>
        internal static DateTime SelectDate;
        /// <summary>
        /// 选择指定格式的日期
        /// </summary>
        /// <param name="dt">当前选中的日期</param>
        /// <param name="result">返回选中的日期</param>
        public static void GetDate(DateTime dt,out DateTime result)
        {
            CalendarEx date = new CalendarEx(dt);
            date.ShowDialog();
            // If nothing wrote SelectDate during the dialog, the last stored value comes back, or
            // DateTime.MinValue on first use.
            result = SelectDate;
        }
    }
}
