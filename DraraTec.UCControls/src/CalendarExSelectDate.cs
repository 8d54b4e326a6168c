/*
 * Opens CalendarEx as a modal dialog at dt and returns whatever date it stored in SelectDate.
 */
using System;

namespace DraraTec.UCControls
{

    public static class CalendarExSelectDate
    {
        static internal DateTime SelectDate ;
        public static void GetDate(DateTime dt, out DateTime result)
        {
            CalendarEx ce = new CalendarEx(dt);
            ce.ShowDialog();
            result = SelectDate;

        }
    }
}
