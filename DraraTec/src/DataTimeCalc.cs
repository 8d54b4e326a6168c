/*
 * Breaks the span between two dates into whole years, months and days and formats it as an age
 * text. The constructor stores both dates and computes every result at once in CalcAge. Changing
 * BeginDate or EndDate later through the setters does not recompute anything. The static
 * CalcBirthday overloads go the other way and subtract whole years from now or from a given
 * moment.
 */
using System;

namespace DraraTec
{
    /// <summary>
    /// 计算两个时间的段之时间间隔年月日值等
    /// </summary>
    public class DataTimeCalc
    {
        #region 属性
        private DateTime beginDate;

        public DateTime BeginDate
        {
            get { return beginDate; }
            set { beginDate = value; }
        }

        private DateTime endDate;

        public DateTime EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        private int _intervalYear;

        /// <summary>
        /// 年龄
        /// </summary>
        public int IntervalYear
        {
            get { return _intervalYear; }
            set { _intervalYear = value; }
        }

        private int _intervalMonth;
        public int IntervalMonth
        {
            get { return _intervalMonth; }
            set { _intervalMonth = value; }
        }

        private int _intervalDays;
        public int IntervalDays
        {
            get { return _intervalDays; }
            set { _intervalDays = value; }
        }

        private string _age;

        /// <summary>
        /// 年龄字符串
        /// </summary>
        public string Age
        {
            get { return _age; }
            set { _age = value; }
        }

        private int _ageYear;
        /// <summary>
        /// 年龄
        /// </summary>
        public int AgeYear
        {
            get { return _ageYear; }
            set { _ageYear = value; }
        }

        private int _ageMonth;
        public int AgeMonth
        {
            get { return _ageMonth; }
            set { _ageMonth = value; }
        }

        private int _ageDays;
        public int AgeDays
        {
            get { return _ageDays; }
            set { _ageDays = value; }
        }

        private int _ageWeek;
        public int AgeWeek
        {
            get { return _ageWeek; }
            set { _ageWeek = value; }
        }

        private int _ageHours;
        public int AgeHours
        {
            get { return _ageHours; }
            set { _ageHours = value; }
        }
        #endregion

        public DataTimeCalc(DateTime beginDate, DateTime endDate)
        {
            this.beginDate = beginDate;
            this.endDate = endDate;
            CalcAge();
        }

        /// <summary>
        /// 计算年龄
        /// </summary>
        private void CalcAge()
        {
            // IntervalDays is the total number of whole days in the span. AgeDays below is only
            // the remainder after years and months.
            TimeSpan ts = endDate - beginDate;
            IntervalDays = ts.Days;

            IntervalYear = endDate.Year - beginDate.Year;
            int months = 0;
            // An earlier end month borrows a year. Example: begin month 5 day 20, end month 3 day
            // 10 five years on gives years 4, months 10, then the day borrow gives months 9 and
            // counts days from day 20 of month 2.
            if (endDate.Month >= beginDate.Month)
            {
                months = endDate.Month - beginDate.Month;
            }
            else
            {
                IntervalYear -= 1;
                months = endDate.Month - beginDate.Month + 12;
            }
            int days = endDate.Day - beginDate.Day;
            // When a day borrow is needed and the begin day is missing from the target month, such
            // as day 31 against a 30-day month, AddMonths clamps to that month's last day, and the
            // count starts there.
            if (days < 0)
            {
                // When months is already 0, the day borrow takes a year instead. Example: begin
                // month 5 day 20, end month 5 day 10 ten years on. This gives years 10, months 0
                // and days -10, which become years 9 and months 11, and days then run from day 20
                // of month 4 to day 10 of month 5, which is 20.
                if (months == 0)
                {
                    _intervalYear -= 1;
                    months = 11;
                }
                else
                {
                    months -= 1;
                }
                // A day borrow counts the days from beginDate moved forward by the whole years and
                // months, so the length of the borrowed month is respected.
                days = (endDate.Date - beginDate.Date.AddMonths(IntervalYear * 12 + months)).Days;
            }
            // The text depends on size: under a month it gives days and hours, as "3天5小时"; under a
            // year it gives "2月3天"; otherwise "1岁2月3天". The hours come from ts.Hours, the hour
            // part of the full span. An end before the begin is not checked.
            AgeYear = IntervalYear;
            AgeMonth = months;
            AgeDays = days;
            if (AgeYear == 0 && AgeMonth == 0)
                _age = days + "天" + ts.Hours + "小时";
            else if (AgeYear == 0)
                _age = months + "月" + days + "天";
            else
                _age = IntervalYear + "岁" + months + "月" + days + "天";
        }

        /// <summary>
        /// Returns now minus the given whole years, keeping the current time of day. A negative age
        /// moves forward. AddYears throws when the result leaves the DateTime range, for example at
        /// age 10000, and that becomes WelvaraException.
        /// </summary>
        public static DateTime CalcBirthday(int age)
        {
            try
            {
                return DateTime.Now.AddYears(-1 * age);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new WelvaraException("输入年龄值超过允许范围。\n");
            }
        }

        /// <summary>
        /// Same calculation against curDateTime, so the result is repeatable. A 29 February start
        /// minus a number of years that lands in a non-leap year gives 28 February.
        /// </summary>
        public static DateTime CalcBirthday(int age, DateTime curDateTime)
        {
            try
            {
                return curDateTime.AddYears(-1 * age);
            }
            catch (ArgumentOutOfRangeException)
            {
                throw new WelvaraException("输入年龄值超过允许范围。");
            }
        }

    }
}
