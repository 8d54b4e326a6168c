/*
 * Holds one dated summary of ICU log counts for a department and hospital: a count of new entries,
 * a patient count, four counters named by abbreviation, a total stay in hours, and reporting
 * state. Each property only reads or writes its backing field or is an auto-property. There is no
 * validation and no derived value, so callers must fill in and check every value themselves.
 */
using System;

namespace InfectionMonitor.UCControlLibrary.Model
{
    public class SICULogSum
    {
        private int _ID;
        private int? _NewInCount;
        private int? _PatientCount;
        private int? _RUTCount;
        private int? _CVCCount;
        private int? _BMCount;
        private int? _BHCount;
        private DateTime? _MDate;

        public int ID
        {
          get { return _ID; }
          set { _ID = value; }
        }

        public int? NewInCount
        {
          get { return _NewInCount; }
          set { _NewInCount = value; }
        }

        public int? PatientCount
        {
          get { return _PatientCount; }
          set { _PatientCount = value; }
        }
        public int? RUTCount
        {
          get { return _RUTCount; }
          set { _RUTCount = value; }
        }
        public int? CVCCount
        {
          get { return _CVCCount; }
          set { _CVCCount = value; }
        }

        public int? BMCount
        {
          get { return _BMCount; }
          set { _BMCount = value; }
        }

        public int? BHCount
        {
          get { return _BHCount; }
          set { _BHCount = value; }
        }

        public DateTime? MDate
        {
          get { return _MDate; }
          set { _MDate = value; }
        }

        /// <summary>
        /// Backs BHHours like the fields above. It is nullable, so a total that was never set stays
        /// null rather than 0.
        /// </summary>
        private int? _BHHours;

        /// <summary>
        /// 病患留存总时间(小时)
        /// </summary>
        public int? BHHours
        {
          get { return _BHHours; }
          set { _BHHours = value; }
        }

        /// <summary>
        /// A plain bool, so a new summary reads as not reported (false) rather than null, unlike
        /// the nullable flag in SHygieneMonitor.
        /// </summary>
        private bool _IsReported;

        public bool IsReported
        {
          get { return _IsReported; }
          set { _IsReported = value; }
        }

        private DateTime? _ReportDate;

        /// <summary>
        /// 上报日期
        /// </summary>
        public DateTime? ReportDate
        {
          get { return _ReportDate; }
          set { _ReportDate = value; }
        }

        private string _DeptID;
        /// <summary>
        /// dept编号
        /// </summary>
        public string DeptID
        {
            get { return _DeptID; }
            set { _DeptID = value; }
        }

        /// <summary>
        /// 医院编码
        /// </summary>
        public string HospitalID { set; get; }
    }
}
