// Part of the IM server stand-in (see Program.cs): the IM service's monthly reports (case and
// hygiene monitoring), ICU logs, patients and infections, and the statistics computed from them.
using System;
using System.Collections.Generic;
using System.Linq;
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;

namespace IMServer
{
    public partial class ImService
    {
        #region helpers
        private static DateTime MonthOf(DateTime date)
        {
            return new DateTime(date.Year, date.Month, 1);
        }

        private static bool SameMonth(DateTime? a, DateTime? b)
        {
            return a.HasValue && b.HasValue && MonthOf(a.Value) == MonthOf(b.Value);
        }

        /// <summary>
        /// "yyyyMM" as the first day of that month.
        /// </summary>
        private static DateTime YearMonth(string yearmonth)
        {
            return new DateTime(int.Parse(yearmonth.Substring(0, 4)), int.Parse(yearmonth.Substring(4, 2)), 1);
        }

        /// <summary>
        /// The twelve months of a year: what is stored for each, or a new empty row.
        /// </summary>
        private static List<T> TwelveMonths<T>(Session s, string year, Func<T, DateTime?> date, Func<DateTime, T> blank) where T : class
        {
            List<T> stored = Store.Rows<T>(s.Hospital);
            return Enumerable.Range(1, 12).Select(m => new DateTime(int.Parse(year), m, 1))
                .Select(month => stored.Find(r => SameMonth(date(r), month)) ?? blank(month)).ToList();
        }
        #endregion

        #region case and hygiene monitoring (one row a month)
        public string GetCaseMonitorList(out List<CaseMonitor> ModleList, string lic, string year)
        {
            return Session.Read(lic, out ModleList, s => TwelveMonths(s, year, r => r.MDate, m => new CaseMonitor { MDate = m, HospitalID = s.Hospital }));
        }

        /// <summary>
        /// Stores the year's rows with their rates (infections and cases per 100 discharged).
        /// </summary>
        public string SaveCaseMonitor(List<CaseMonitor> ModleList, string lic, string year)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (CaseMonitor row in ModleList.Where(r => r.MDate.HasValue && r.MDate.Value.Year.ToString() == year))
            {
                row.HospitalID = s.Hospital;
                row.HospitalName = SettingsOf(s.Hospital) == null ? null : SettingsOf(s.Hospital).HospitalName;
                row.InfectionRate = Store.Rate(row.InfectionCount, row.LeaveCount);
                row.CasesInfectionRate = Store.Rate(row.CasesCount, row.LeaveCount);
                row.RecordDate = DateTime.Now;
                if (row.Id == 0) row.Id = Store.NewId();
                Store.Put(s.Hospital, row, r => SameMonth(r.MDate, row.MDate));
            }
            return "0";
        }

        public string DeleteCaseMonitor(string lic, CaseMonitor model)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            return Store.Remove<CaseMonitor>(s.Hospital, r => SameMonth(r.MDate, model.MDate)) > 0 ? "0" : "该月没有数据";
        }

        public string GetHygieneMonitorList(out List<HygieneMonitor> ModleList, string lic, string year)
        {
            return Session.Read(lic, out ModleList, s => TwelveMonths(s, year, r => r.MDate, m => new HygieneMonitor { MDate = m, HospitalID = s.Hospital }));
        }

        /// <summary>
        /// Stores the year's rows with their pass rates (per 100 samples) and total samples.
        /// </summary>
        public string SaveHygieneMonitor(List<HygieneMonitor> ModleList, string lic, string year)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (HygieneMonitor row in ModleList.Where(r => r.MDate.HasValue && r.MDate.Value.Year.ToString() == year))
            {
                row.HospitalID = s.Hospital;
                row.WPassRate = Store.Rate(row.WPassCount, row.WSamplesCount);
                row.KPassRate = Store.Rate(row.KPassCount, row.KSamplesCount);
                row.SPassRate = Store.Rate(row.SPassCount, row.SSamplesCount);
                row.YPassRate = Store.Rate(row.YPassCount, row.YSamplesCount);
                row.JPassRate = Store.Rate(row.JPassCount, row.JSamplesCount);
                row.PPassRate = Store.Rate(row.PPassCount, row.PSamplesCount);
                row.NPassRate = Store.Rate(row.NPassCount, row.NSamplesCount);
                row.XPassRate = Store.Rate(row.XPassCount, row.XSamplesCount);
                row.SamplesCombined = row.WSamplesCount.GetValueOrDefault() + row.KSamplesCount.GetValueOrDefault() + row.SSamplesCount.GetValueOrDefault()
                    + row.YSamplesCount.GetValueOrDefault() + row.JSamplesCount.GetValueOrDefault() + row.PSamplesCount.GetValueOrDefault()
                    + row.NSamplesCount.GetValueOrDefault() + row.XSamplesCount.GetValueOrDefault();
                if (row.Id == 0) row.Id = Store.NewId();
                Store.Put(s.Hospital, row, r => SameMonth(r.MDate, row.MDate));
            }
            return "0";
        }

        public string DelHygieneMonitorList(string lic, HygieneMonitor model)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            return Store.Remove<HygieneMonitor>(s.Hospital, r => SameMonth(r.MDate, model.MDate)) > 0 ? "0" : "该月没有数据";
        }
        #endregion

        #region ICU daily log, monthly figures and severity rating
        /// <summary>
        /// Every day of the month (yyyyMM) for the department, and the month's infection figures
        /// (null when none are stored).
        /// </summary>
        public string GetICULogSumList(out List<ICULogSum> ModelList, out ICUPatientLogParas model, string lic, string yearmonth, string DeptID)
        {
            Session s = Session.Of(lic);
            ModelList = null;
            model = null;
            if (!s.Ok) return s.Result;
            DateTime month = YearMonth(yearmonth);
            List<ICULogSum> stored = Store.Rows<ICULogSum>(s.Hospital).FindAll(r => r.DeptID == DeptID);
            ModelList = Enumerable.Range(0, DateTime.DaysInMonth(month.Year, month.Month)).Select(d => month.AddDays(d))
                .Select(day => stored.Find(r => r.MDate == day) ?? new ICULogSum { MDate = day, DeptID = DeptID, HospitalID = s.Hospital }).ToList();
            model = Store.Rows<ICUPatientLogParas>(s.Hospital).Find(p => p.DeptID == DeptID && p.LogYear == yearmonth.Substring(0, 4) && p.LogMonth == yearmonth.Substring(4, 2));
            return "0";
        }

        /// <summary>
        /// Stores the days of the month (a day without figures is cleared) and, when given, the
        /// month's infection figures.
        /// </summary>
        public string SaveICULogSum(List<ICULogSum> ModelList, string lic, string yearmonth, ICUPatientLogParas model)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            DateTime month = YearMonth(yearmonth);
            foreach (ICULogSum day in ModelList.Where(d => SameMonth(d.MDate, month)))
            {
                day.MDate = day.MDate.Value.Date;
                day.HospitalID = s.Hospital;
                Store.Remove<ICULogSum>(s.Hospital, r => r.DeptID == day.DeptID && r.MDate == day.MDate);
                if (day.NewInCount != null || day.PatientCount != null || day.RUTCount != null || day.CVCCount != null || day.BMCount != null || day.BHCount != null || day.BHHours != null)
                {
                    if (day.ID == 0) day.ID = Store.NewId();
                    Store.Put(s.Hospital, day, r => false);
                }
            }
            if (model != null)
            {
                model.HospitalID = s.Hospital;
                Store.Put(s.Hospital, model, p => p.DeptID == model.DeptID && p.LogYear == model.LogYear && p.LogMonth == model.LogMonth);
            }
            return "0";
        }

        private static readonly string[] levelNames = { "一级", "二级", "三级", "四级", "五级" };

        /// <summary>
        /// The five severity levels of the month (yyyyMM) for the department.
        /// </summary>
        public string GetICURatingList(out List<ICURating> ModelList, string lic, string yearmonth, string deptid)
        {
            Session s = Session.Of(lic);
            ModelList = null;
            if (!s.Ok) return s.Result;
            DateTime month = YearMonth(yearmonth);
            List<ICURating> stored = Store.Rows<ICURating>(s.Hospital).FindAll(r => r.DeptID == deptid && SameMonth(r.MDate, month));
            ModelList = Enumerable.Range(1, 5).Select(level => stored.Find(r => r.LevelScore == level)
                ?? new ICURating { LevelScore = level, IllnessLevel = levelNames[level - 1], MDate = month, DeptID = deptid, HospitalID = s.Hospital }).ToList();
            return "0";
        }

        public string SaveICURating(List<ICURating> ModelList, string lic, string yearmonth)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            DateTime month = YearMonth(yearmonth);
            foreach (ICURating row in ModelList)
            {
                if (row.LevelScore == null || row.LevelScore < 1 || row.LevelScore > 5) return "病情等级不正确";
                row.MDate = month;
                row.HospitalID = s.Hospital;
                if (row.ID == 0) row.ID = Store.NewId();
                Store.Put(s.Hospital, row, r => r.DeptID == row.DeptID && SameMonth(r.MDate, month) && r.LevelScore == row.LevelScore);
            }
            return "0";
        }

        /// <summary>
        /// One month's ICU rates from the daily log, the month's infection figures and the
        /// severity ratings; the same formulas as the totals of 012's UCInfectionMorbidity.
        /// </summary>
        private static InfectionMorbidity Morbidity(DateTime month, List<ICULogSum> days, List<ICUPatientLogParas> paras, List<ICURating> ratings)
        {
            List<ICULogSum> inMonth = days.FindAll(d => SameMonth(d.MDate, month));
            string year = month.Year.ToString(), monthText = month.ToString("MM");
            List<ICUPatientLogParas> figures = paras.FindAll(p => p.LogYear == year && p.LogMonth == monthText);
            List<ICURating> rated = ratings.FindAll(r => SameMonth(r.MDate, month));
            int patientDays = inMonth.Sum(d => d.PatientCount ?? 0);
            InfectionMorbidity m = new InfectionMorbidity { Month = month.ToString("yyyy-MM") };
            m.Zzyxkyygrbrs = figures.Sum(p => p.GRLCS ?? 0);
            m.DqxjICUbrs = inMonth.Sum(d => d.NewInCount ?? 0);
            m.Dydytbrs = inMonth.Where(d => d.MDate == month).Sum(d => d.PatientCount ?? 0);
            m.Xydytbrs = days.Where(d => d.MDate == month.AddMonths(1)).Sum(d => d.PatientCount ?? 0);
            m.TqrzICUbrs = m.Dydytbrs + m.DqxjICUbrs;
            m.Yygrlcfbl = Store.Rate(m.Zzyxkyygrbrs, m.TqrzICUbrs);
            m.TqrzICUbrrs = m.Ljbrzyrs = patientDays;
            m.Brryygrlcfbl = m.ICUrgrl = Store.Rate(m.Zzyxkyygrbrs, patientDays, 1000);
            m.Ndcgbrzmndgrrs = figures.Sum(p => p.CAUTI ?? 0);
            m.Tqndcgbrrs = inMonth.Sum(d => d.RUTCount ?? 0);
            m.Ymndcgxgdndgrfbl = Store.Rate(m.Ndcgbrzmndgrrs, m.Tqndcgbrrs, 1000);
            m.Ndcgyyl = Store.Rate(m.Tqndcgbrrs, patientDays, 1000);
            m.Djmcgbrzxygrrs = figures.Sum(p => p.CRBSI ?? 0);
            m.Tqdjmcgbrrs = inMonth.Sum(d => d.CVCCount ?? 0);
            m.Ydjmcgxgdxygrfbl = Store.Rate(m.Djmcgbrzxygrrs, m.Tqdjmcgbrrs, 1000);
            m.Djmcgyyl = Store.Rate(m.Tqdjmcgbrrs, patientDays, 1000);
            m.Syhxjbrzfbgrrs = figures.Sum(p => p.VAP ?? 0);
            m.Tqsyhxjbrrs = inMonth.Sum(d => d.BMCount ?? 0);
            m.Yhxjxgfbgrfbl = Store.Rate(m.Syhxjbrzfbgrrs, m.Tqsyhxjbrrs, 1000);
            m.Hxjyyl = Store.Rate(m.Tqsyhxjbrrs, patientDays, 1000);
            m.Zqxyyrs = inMonth.Sum(d => d.BHCount ?? 0);
            m.Zqxyyl = Store.Rate(m.Zqxyyrs, patientDays, 1000);
            // Mean severity: each patient-week weighted by its level.
            int ratedWeeks = rated.Sum(r => (r.WeekOneCount ?? 0) + (r.WeekTwoCount ?? 0) + (r.WeekThreeCount ?? 0) + (r.WeekFourCount ?? 0));
            m.Pjbqyzcd = Store.Rate(rated.Sum(r => (r.LevelScore ?? 0) * ((r.WeekOneCount ?? 0) + (r.WeekTwoCount ?? 0) + (r.WeekThreeCount ?? 0) + (r.WeekFourCount ?? 0))), ratedWeeks, 1);
            m.Tzgrfbl = Store.Rate(m.ICUrgrl, m.Pjbqyzcd, 1);
            m.Hj = (m.Dydytbrs - m.Xydytbrs) / 2m + m.DqxjICUbrs;
            m.Pjzysj = Store.Rate(patientDays, m.Hj, 1);
            return m;
        }

        private static List<InfectionMorbidity> YearOfMorbidity(int year, ICollection<string> hospitals, string deptId)
        {
            Func<string, bool> inScope = h => hospitals.Contains(h);
            List<ICULogSum> days = Store.Entries<ICULogSum>().Where(e => inScope(e.Key) && (string.IsNullOrEmpty(deptId) || e.Value.DeptID == deptId)).Select(e => e.Value).ToList();
            List<ICUPatientLogParas> paras = Store.Entries<ICUPatientLogParas>().Where(e => inScope(e.Key) && (string.IsNullOrEmpty(deptId) || e.Value.DeptID == deptId)).Select(e => e.Value).ToList();
            List<ICURating> ratings = Store.Entries<ICURating>().Where(e => inScope(e.Key) && (string.IsNullOrEmpty(deptId) || e.Value.DeptID == deptId)).Select(e => e.Value).ToList();
            return Enumerable.Range(1, 12).Select(m => Morbidity(new DateTime(year, m, 1), days, paras, ratings)).ToList();
        }

        public string GetInfectionMorbidityByYearList(out List<InfectionMorbidity> IMList, string lic, string year, string DeptID)
        {
            return Session.Read(lic, out IMList, s => YearOfMorbidity(int.Parse(year), new[] { s.Hospital }, DeptID));
        }

        public string GetInfectionMorbidityYearList(out List<InfectionMorbidity> IMList, string lic, HospitalStatisticalParamatters parms)
        {
            return Session.Read(lic, out IMList, s => YearOfMorbidity(int.Parse(parms.Year), Scope(parms, s).Select(p => p.Id).ToList(), null));
        }
        #endregion

        #region patients, the ICU patient log and hospital infections
        /// <summary>
        /// One day of a patient's ICU log.
        /// </summary>
        private class PatientDay
        {
            public string PatientNo;
            public LogView Day;
        }

        public string GetAllPatientInfListByDept(out List<PatientInf> piList, string lic, string deptCode)
        {
            return Session.Read(lic, out piList, s => Store.Rows<PatientInf>(s.Hospital).Where(p => p.InDeptID == deptCode).OrderBy(p => p.InDate).ToList());
        }

        /// <summary>
        /// The patients who left between the two dates (either may be open).
        /// </summary>
        public string GetPatientInfoListByOutDate(out List<PatientInf> modList, DateTime? sDate, DateTime? eDate, string lic)
        {
            return Session.Read(lic, out modList, s => Store.Rows<PatientInf>(s.Hospital).Where(p => p.OutDate.HasValue && (sDate == null || p.OutDate.Value.Date >= sDate.Value.Date)
                    && (eDate == null || p.OutDate.Value.Date <= eDate.Value.Date)).OrderBy(p => p.OutDate).ToList());
        }

        private static string StorePatient(Session s, PatientInf pi, bool mustExist)
        {
            if (string.IsNullOrEmpty(pi.PatientName) || pi.InDate == null) return "病人姓名和入ICU日期不能为空";
            bool exists = !string.IsNullOrEmpty(pi.PatientNo) && Store.Rows<PatientInf>(s.Hospital).Exists(p => p.PatientNo == pi.PatientNo);
            if (mustExist && !exists) return "病人不存在";
            if (string.IsNullOrEmpty(pi.PatientNo)) pi.PatientNo = s.Hospital + "-" + Store.NewId();
            pi.HospitalID = s.Hospital;
            pi.EditDate = DateTime.Now;
            Store.Put(s.Hospital, pi, p => p.PatientNo == pi.PatientNo);
            return "0";
        }

        public string AddPatientInf(string lic, PatientInf pi)
        {
            Session s = Session.Of(lic);
            return s.Ok ? StorePatient(s, pi, false) : s.Result;
        }

        /// <summary>
        /// Adds the patient to the ICU department icuCode and hands back the stored patient with
        /// the number given to it.
        /// </summary>
        public string AddPatientInf1(out PatientInf pi, string lic, PatientInf model, string icuCode)
        {
            Session s = Session.Of(lic);
            pi = null;
            if (!s.Ok) return s.Result;
            model.InDeptID = icuCode;
            model.PatientNo = null;
            string result = StorePatient(s, model, false);
            pi = result == "0" ? model : null;
            return result;
        }

        public string ModPatientInf(string lic, PatientInf pi)
        {
            Session s = Session.Of(lic);
            return s.Ok ? StorePatient(s, pi, true) : s.Result;
        }

        public string SavePatientInf(PatientInf model, string lic)
        {
            Session s = Session.Of(lic);
            return s.Ok ? StorePatient(s, model, false) : s.Result;
        }

        private const int DaysAPage = 31;

        /// <summary>
        /// A page of 31 days of the patient's log, turned on its side as the screen shows it:
        /// the ICU-day row, the date row, then one row for each of the six marks of a day.
        /// </summary>
        private static string LogPage(Session s, string patientId, int page, out ICUPatientLogView view)
        {
            view = null;
            PatientInf patient = Store.Rows<PatientInf>(s.Hospital).Find(p => p.PatientNo == patientId);
            if (patient == null || patient.InDate == null) return "病人不存在";
            DateTime first = patient.InDate.Value.Date, last = (patient.OutDate ?? DateTime.Today).Date;
            int pages = Math.Max(1, ((last - first).Days + DaysAPage) / DaysAPage);
            if (page < 1 || page > pages) return "页码不正确";
            List<LogView> days = Store.Rows<PatientDay>(s.Hospital).Where(d => d.PatientNo == patientId).Select(d => d.Day).ToList();
            List<LogViewVertical> rows = Enumerable.Range(0, 8).Select(i => new LogViewVertical()).ToList();
            for (int i = 0; i < DaysAPage; i++)
            {
                DateTime date = first.AddDays((page - 1) * DaysAPage + i);
                LogView day = days.Find(d => d.Date.Date == date) ?? new LogView { Date = date };
                bool inStay = date <= last;
                string[] cells = { (date - first).Days + 1 + "", date.ToString("yyyy-MM-dd"), day.IsCatheter + "", day.IsArteriovenous + "", day.IsRespirator + "", day.Infection1 + "", day.Infection2 + "", day.Infection3 + "" };
                for (int r = 0; r < rows.Count; r++)
                {
                    typeof(LogViewVertical).GetProperty("A" + (i + 1)).SetValue(rows[r], inStay ? cells[r] : "");
                }
            }
            view = new ICUPatientLogView { PatientNo = patientId, LogID = patient.PatientNo.GetHashCode() & int.MaxValue, PageCount = pages, CurPageCount = page, LogViewVList = rows, LogViewList = days };
            return "0";
        }

        public string GetICUPatientLogView(out ICUPatientLogView iplView, string lic, string patientId)
        {
            Session s = Session.Of(lic);
            iplView = null;
            return s.Ok ? LogPage(s, patientId, 1, out iplView) : s.Result;
        }

        public string GetICUPatientLogViewByPage(out ICUPatientLogView iplView, string lic, string patientId, int page)
        {
            Session s = Session.Of(lic);
            iplView = null;
            return s.Ok ? LogPage(s, patientId, page, out iplView) : s.Result;
        }

        /// <summary>
        /// Stores the days of a page sent back in the form LogPage gives them.
        /// </summary>
        public string SaveICUPatientLogView(string lic, ICUPatientLogView iplView)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (!Store.Rows<PatientInf>(s.Hospital).Exists(p => p.PatientNo == iplView.PatientNo)) return "病人不存在";
            List<LogViewVertical> rows = iplView.LogViewVList;
            if (rows == null || rows.Count < 8) return "病人日志数据不完整";
            for (int i = 1; i <= DaysAPage; i++)
            {
                Func<int, string> cell = r => (string)typeof(LogViewVertical).GetProperty("A" + i).GetValue(rows[r]);
                DateTime date;
                if (!DateTime.TryParse(cell(1), out date)) continue;
                LogView day = new LogView { Date = date.Date, ZyDay = WelvaraConvert.CInt(cell(0), 0), IsCatheter = cell(2) == "True", IsArteriovenous = cell(3) == "True", IsRespirator = cell(4) == "True", Infection1 = cell(5) == "True", Infection2 = cell(6) == "True", Infection3 = cell(7) == "True" };
                Store.Put(s.Hospital, new PatientDay { PatientNo = iplView.PatientNo, Day = day }, d => d.PatientNo == iplView.PatientNo && d.Day.Date == day.Date);
            }
            return "0";
        }

        public string DeleteICUPatientLogView(string lic, string patientId)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            Store.Remove<PatientDay>(s.Hospital, d => d.PatientNo == patientId);
            Store.Remove<HospitalInfection>(s.Hospital, h => h.PatientNo == patientId);
            Store.Remove<PatientInf>(s.Hospital, p => p.PatientNo == patientId);
            return "0";
        }

        public string GetHospitalInfectionByPatentIDANDBetweenDate(out List<HospitalInfection> hiList, string lic, string zyid, DateTime strDate, DateTime endDate, string InDeptID)
        {
            return Session.Read(lic, out hiList, s => Store.Rows<HospitalInfection>(s.Hospital).Where(h => h.PatientNo == zyid && h.InDeptID == InDeptID && h.InfectionDateTime.HasValue
                    && h.InfectionDateTime.Value.Date >= strDate.Date && h.InfectionDateTime.Value.Date <= endDate.Date).OrderBy(h => h.InfrctionXh).ToList());
        }

        /// <summary>
        /// Adds, changes or (MDSTATE DEL) removes each infection, by its InfectionId.
        /// </summary>
        public string SaveHospitalInfection(string lic, List<HospitalInfection> hiList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (HospitalInfection infection in hiList)
            {
                if (infection.MDSTATE == ModelState.DEL)
                {
                    Store.Remove<HospitalInfection>(s.Hospital, h => h.InfectionId == infection.InfectionId);
                    continue;
                }
                if (string.IsNullOrEmpty(infection.PatientNo) || infection.InfectionDateTime == null) return "病人和感染日期不能为空";
                if (string.IsNullOrEmpty(infection.InfectionId)) infection.InfectionId = Store.NewId().ToString();
                infection.MDSTATE = ModelState.NONE;
                Store.Put(s.Hospital, infection, h => h.InfectionId == infection.InfectionId);
            }
            return "0";
        }
        #endregion

        #region statistics over hospitals (009)
        /// <summary>
        /// A hospital as the statistics group it: its settings, or its entry in the dictionary.
        /// </summary>
        private class Place
        {
            public string Id, Name, Province, City, Borough, Level, Class;
        }

        private static string NameOf(string category, string id)
        {
            DictSystemSettings entry = Dict<DictSystemSettings>().Find(d => d.Category == category && d.ID.ToString() == id);
            return entry == null ? "" : entry.Name;
        }

        /// <summary>
        /// The hospitals the parameters select: an area code is a prefix of province, city and
        /// borough codes ("" is the caller's own hospital); empty class and level lists take all.
        /// </summary>
        private static List<Place> Scope(HospitalStatisticalParamatters parms, Session s)
        {
            return Dict<DictHospitalInfo>().Select(h => h.HospitalID).Union(Store.Entries<SystemSettings>().Select(e => e.Key)).Distinct()
                .Select(SettingsOf).Where(st => st != null)
                .Select(st => new Place { Id = st.HospitalID, Name = st.HospitalName, Province = st.Province, City = st.City, Borough = st.Borough, Level = st.HPLeve, Class = st.HPCategory })
                .Where(p => (parms.SelectParmsArea ?? new List<string>()).Any(a => a == "" ? p.Id == s.Hospital : (p.Province + p.City + p.Borough).StartsWith(a))
                    && (parms.SelectParmsHospitalClass == null || parms.SelectParmsHospitalClass.Count == 0 || parms.SelectParmsHospitalClass.Contains(p.Class))
                    && (parms.SelectParmsHospitalLeve == null || parms.SelectParmsHospitalLeve.Count == 0 || parms.SelectParmsHospitalLeve.Contains(p.Level)))
                .ToList();
        }

        /// <summary>
        /// The group of a hospital at the statistics level, and a row labelled with it.
        /// </summary>
        private static string GroupOf(Place p, StatisticalLevel level)
        {
            switch (level)
            {
                case StatisticalLevel.Province: return p.Province;
                case StatisticalLevel.City: return p.Province + p.City;
                case StatisticalLevel.Borough: return p.Province + p.City + p.Borough;
                case StatisticalLevel.HospitalLeve: return p.Level;
                case StatisticalLevel.HospitalClass: return p.Class;
                default: return p.Id;
            }
        }

        private static T Labelled<T>(Place p, StatisticalLevel level) where T : StatisticalBase, new()
        {
            DicProvince province = Dict<DicProvince>().Find(d => d.ProvId == p.Province);
            DicCity city = Dict<DicCity>().Find(d => d.CityId == p.City);
            DicBorough borough = Dict<DicBorough>().Find(d => d.BoroId == p.Borough);
            T row = new T();
            row.City = level >= StatisticalLevel.City && level <= StatisticalLevel.Hospital && city != null ? city.City : "";
            row.Area = level == StatisticalLevel.Province ? (province == null ? "" : province.Province)
                : level == StatisticalLevel.City ? row.City
                : level == StatisticalLevel.HospitalLeve ? NameOf("YYDJ", p.Level)
                : level == StatisticalLevel.HospitalClass ? NameOf("YYLX", p.Class)
                : borough == null ? "" : borough.Borough;
            if (level == StatisticalLevel.Hospital)
            {
                row.HospitalName = p.Name;
                row.HospitalCode = p.Id;
            }
            row.HospitalLevel = level == StatisticalLevel.HospitalLeve || level == StatisticalLevel.Hospital ? NameOf("YYDJ", p.Level) : "";
            row.HospitalClass = level == StatisticalLevel.HospitalClass || level == StatisticalLevel.Hospital ? NameOf("YYLX", p.Class) : "";
            return row;
        }

        /// <summary>
        /// One row for each group of the selected hospitals (and, with byMonth, each month) of the
        /// stored TData dated in the parameters' range; fill computes the row from its data.
        /// </summary>
        private static List<TRow> Statistic<TData, TRow>(HospitalStatisticalParamatters parms, Session s, Func<TData, DateTime?> date, bool byMonth, Action<TRow, DateTime?, List<TData>> fill)
            where TRow : StatisticalBase, new()
        {
            Dictionary<string, Place> places = Scope(parms, s).ToDictionary(p => p.Id);
            DateTime from = typeof(TData) == typeof(ICULogSum) ? parms.StartDate.Date : MonthOf(parms.StartDate), to = parms.EndDate.Date;
            return Store.Entries<TData>()
                .Where(e => places.ContainsKey(e.Key) && date(e.Value).HasValue && date(e.Value).Value.Date >= from && date(e.Value).Value.Date <= to)
                .GroupBy(e => new { Group = GroupOf(places[e.Key], parms.TJLevel), Month = byMonth ? MonthOf(date(e.Value).Value) : (DateTime?)null })
                .OrderBy(g => g.Key.Group).ThenBy(g => g.Key.Month)
                .Select(g =>
                {
                    TRow row = Labelled<TRow>(places[g.First().Key], parms.TJLevel);
                    fill(row, g.Key.Month, g.Select(e => e.Value).ToList());
                    return row;
                }).ToList();
        }

        private static void FillRate(HospitalInfectionRateStatistical row, DateTime? month, List<CaseMonitor> data)
        {
            row.CDate = month;
            row.OutCount = data.Sum(d => d.LeaveCount ?? 0);
            row.InfectionCount = data.Sum(d => d.InfectionCount ?? 0);
            row.Cases = data.Sum(d => d.CasesCount ?? 0);
            row.InfectionRate = Store.Rate(row.InfectionCount, row.OutCount);
            row.CasesInfectionRate = Store.Rate(row.Cases, row.OutCount);
        }

        public string GetHospitalInfectionRateStatisticalList(out List<HospitalInfectionRateStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic)
        {
            return Session.Read(lic, out ModleList, s => Statistic<CaseMonitor, HospitalInfectionRateStatistical>(paramatter, s, d => d.MDate, true, FillRate));
        }

        /// <summary>
        /// The caller's hospital, month by month of the year.
        /// </summary>
        public string GetDeptInfectionRate(out List<HospitalInfectionRateStatistical> isList, string lic, string year)
        {
            Session s = Session.Of(lic);
            HospitalStatisticalParamatters parms = new HospitalStatisticalParamatters { SelectParmsArea = new List<string> { "" }, TJLevel = StatisticalLevel.Hospital,
                StartDate = new DateTime(int.Parse(year), 1, 1), EndDate = new DateTime(int.Parse(year), 12, 31) };
            isList = s.Ok ? Statistic<CaseMonitor, HospitalInfectionRateStatistical>(parms, s, d => d.MDate, true, FillRate) : null;
            return s.Result;
        }

        public string GetHospitalInfectionTotalStatisticalList(out List<HospitalInfectionTotalStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic)
        {
            return Session.Read(lic, out ModleList, s => Statistic<CaseMonitor, HospitalInfectionTotalStatistical>(paramatter, s, d => d.MDate, true, (row, month, data) =>
                {
                    row.CDate = month;
                    row.SHXDInfection = data.Sum(d => d.URespireCount ?? 0);
                    row.XHXDInfection = data.Sum(d => d.LRespireCount ?? 0);
                    row.MNDInfection = data.Sum(d => d.UrinaryCount ?? 0);
                    row.CDInfection = data.Sum(d => d.GutCount ?? 0);
                    row.SSQKInfection = data.Sum(d => d.SurgicalCount ?? 0);
                    row.XNInfection = data.Sum(d => d.BloodCount ?? 0);
                    row.PFRZZInfection = data.Sum(d => d.SkinCount ?? 0);
                    row.QTInfection = data.Sum(d => d.OtherCount ?? 0);
                }));
        }

        public string GetHospitalOutStatisticalList(out List<HospitalOutStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic)
        {
            return Session.Read(lic, out ModleList, s => Statistic<CaseMonitor, HospitalOutStatistical>(paramatter, s, d => d.MDate, true, (row, month, data) =>
                {
                    row.CDate = month;
                    row.OutCount = data.Sum(d => d.LeaveCount ?? 0);
                }));
        }

        /// <summary>
        /// Discharges by month from the case monitoring; the outpatient and waste figures are
        /// kept by no operation of this service, so they stay empty.
        /// </summary>
        public string GetYlfwStatisticalList(out List<DFwdjCity> modleList, HospitalStatisticalParamatters paramatter, string lic)
        {
            return Session.Read(lic, out modleList, s => Statistic<CaseMonitor, DFwdjCity>(paramatter, s, d => d.MDate, true, (row, month, data) =>
                {
                    row.MDate = month;
                    row.Year = month.Value.Year;
                    row.HospitalID = row.HospitalCode;
                    row.Cyrs = data.Sum(d => d.LeaveCount ?? 0);
                }));
        }

        public string GetHospitalHygieneMonitorStatisticalList(out List<HospitalHygieneMonitorStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic)
        {
            return Session.Read(lic, out ModleList, s => Statistic<HygieneMonitor, HospitalHygieneMonitorStatistical>(paramatter, s, d => d.MDate, false, (row, month, data) =>
                {
                    row.WSamplesCount = data.Sum(d => d.WSamplesCount ?? 0); row.WPassCount = data.Sum(d => d.WPassCount ?? 0); row.WPassRate = Store.Rate(row.WPassCount, row.WSamplesCount);
                    row.KSamplesCount = data.Sum(d => d.KSamplesCount ?? 0); row.KPassCount = data.Sum(d => d.KPassCount ?? 0); row.KPassRate = Store.Rate(row.KPassCount, row.KSamplesCount);
                    row.SSamplesCount = data.Sum(d => d.SSamplesCount ?? 0); row.SPassCount = data.Sum(d => d.SPassCount ?? 0); row.SPassRate = Store.Rate(row.SPassCount, row.SSamplesCount);
                    row.YSamplesCount = data.Sum(d => d.YSamplesCount ?? 0); row.YPassCount = data.Sum(d => d.YPassCount ?? 0); row.YPassRate = Store.Rate(row.YPassCount, row.YSamplesCount);
                    row.JSamplesCount = data.Sum(d => d.JSamplesCount ?? 0); row.JPassCount = data.Sum(d => d.JPassCount ?? 0); row.JPassRate = Store.Rate(row.JPassCount, row.JSamplesCount);
                    row.PSamplesCount = data.Sum(d => d.PSamplesCount ?? 0); row.PPassCount = data.Sum(d => d.PPassCount ?? 0); row.PPassRate = Store.Rate(row.PPassCount, row.PSamplesCount);
                    row.NSamplesCount = data.Sum(d => d.NSamplesCount ?? 0); row.NPassCount = data.Sum(d => d.NPassCount ?? 0); row.NPassRate = Store.Rate(row.NPassCount, row.NSamplesCount);
                    row.XSamplesCount = data.Sum(d => d.XSamplesCount ?? 0); row.XPassCount = data.Sum(d => d.XPassCount ?? 0); row.XPassRate = Store.Rate(row.XPassCount, row.XSamplesCount);
                    row.SamplesCombined = data.Sum(d => d.SamplesCombined ?? 0);
                }));
        }

        /// <summary>
        /// Device use (device days per 1000 patient days) and device infections (per 1000 device
        /// days) from the ICU daily logs and monthly figures in the range.
        /// </summary>
        public string GetHospitalInstrumentUsageStatisticalList(out List<HospitalInstrumentUsageStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic)
        {
            Session s = Session.Of(lic);
            ModleList = null;
            if (!s.Ok) return s.Result;
            DateTime from = MonthOf(paramatter.StartDate), to = paramatter.EndDate.Date;
            List<ICUPatientLogParas> figures = Store.Rows<ICUPatientLogParas>().Where(f => new DateTime(int.Parse(f.LogYear), int.Parse(f.LogMonth), 1) >= from
                && new DateTime(int.Parse(f.LogYear), int.Parse(f.LogMonth), 1) <= to).ToList();
            ModleList = Statistic<ICULogSum, HospitalInstrumentUsageStatistical>(paramatter, s, d => d.MDate, false, (row, month, days) =>
            {
                List<ICUPatientLogParas> own = figures.FindAll(f => days.Exists(d => d.HospitalID == f.HospitalID));
                int patientDays = days.Sum(d => d.PatientCount ?? 0), rut = days.Sum(d => d.RUTCount ?? 0), cvc = days.Sum(d => d.CVCCount ?? 0), bm = days.Sum(d => d.BMCount ?? 0), bh = days.Sum(d => d.BHCount ?? 0);
                row.NDCGUseRate = Store.Rate(rut, patientDays, 1000);
                row.NDCGInfectionRate = Store.Rate(own.Sum(f => f.CAUTI ?? 0), rut, 1000);
                row.DJMCGUseRate = Store.Rate(cvc, patientDays, 1000);
                row.DJMCGInfectionRate = Store.Rate(own.Sum(f => f.CRBSI ?? 0), cvc, 1000);
                row.HXJUseRate = Store.Rate(bm, patientDays, 1000);
                row.HXJInfectionRate = Store.Rate(own.Sum(f => f.VAP ?? 0), bm, 1000);
                row.CPXTJUseRate = Store.Rate(bh, patientDays, 1000);
                row.CPXTJInfectionRate = Store.Rate(own.Sum(f => f.CRRT ?? 0), bh, 1000);
            });
            return "0";
        }
        #endregion
    }
}
