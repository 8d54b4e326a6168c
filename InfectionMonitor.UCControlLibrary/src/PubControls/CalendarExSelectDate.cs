/*
 * Opens a CalendarEx seeded with dt, blocks in ShowDialog until it closes, then returns what the
 * window left in the shared SelectDate. That is the chosen date, or DateTime.MinValue on cancel.
 */
using System;

namespace InfectionMonitor.UCControlLibrary.PubControls
{
    public static class CalendarExSelectDate
    {
        internal static DateTime SelectDate = new DateTime();

        public static void GetDate(DateTime dt, out DateTime result)
        {   
            CalendarEx c= new CalendarEx(dt);
            c.ShowDialog();
            result = SelectDate;
        }
    }
}
