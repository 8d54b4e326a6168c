/*
 * Saves monthly case and hygiene records, ICU day logs, ratings, patients and infections through
 * ClientPub.ImService, then checks the statistics the server derives from them against figures
 * worked out by hand from the saved rows. Every call passes one of the fixture's tokens, LicA or
 * LicB, and each read shows saved rows kept apart by the token's hospital. Each test saves first,
 * reads or aggregates next and deletes last, because the later asserts count what the earlier
 * steps left in the shared database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IMServiceModel.IMService;
using InfectionMonitor.UCControlLibrary;
using SysPub.Enums;
using Xunit;

namespace IMServer.Tests
{
    /// <summary>
    /// 012's monthly report and ICU pages and 009's statistics over them, through ClientPub.ImService.
    /// </summary>
    [Collection("server")]
    public class ReportsTests
    {
        /// <summary>
        /// The collection fixture xUnit hands to every class in the "server" collection; LicA logs
        /// in as a user of hospital A and LicB as one of hospital B.
        /// </summary>
        private readonly ServerFixture server;

        public ReportsTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Builds the query for the statistics calls: the level decides what a row stands for
        /// (province, city, hospital or hospital level), and the dates bound the months. The
        /// hospital class and level lists start empty, and a caller that needs the level filter
        /// adds codes to SelectParmsHospitalLeve afterwards.
        /// </summary>
        private static HospitalStatisticalParamatters Parms(StatisticalLevel level, DateTime from, DateTime to, params string[] areas)
        {
            return new HospitalStatisticalParamatters { TJLevel = level, StartDate = from, EndDate = to, SelectParmsArea = areas.ToList(), SelectParmsHospitalClass = new List<string>(), SelectParmsHospitalLeve = new List<string>() };
        }

        [Fact]
        public void CaseAndHygieneMonitoringAreStoredAndSummedByArea()
        {
            var jan = new DateTime(2020, 1, 1);
            // A saves January and February and B only January, all under year "2020"; these rows
            // feed every aggregate below, e.g. January sums to 200+300 discharges and 4+3
            // infections.
            Assert.Equal("0", ClientPub.ImService.SaveCaseMonitor(new List<CaseMonitor> {
                new CaseMonitor { MDate = jan, LeaveCount = 200, InfectionCount = 4, CasesCount = 5, URespireCount = 2, SkinCount = 1 },
                new CaseMonitor { MDate = jan.AddMonths(1), LeaveCount = 100, InfectionCount = 3, CasesCount = 3 } }, server.LicA, "2020"));
            Assert.Equal("0", ClientPub.ImService.SaveCaseMonitor(new List<CaseMonitor> { new CaseMonitor { MDate = jan, LeaveCount = 300, InfectionCount = 3, CasesCount = 6, URespireCount = 1 } }, server.LicB, "2020"));
            List<CaseMonitor> year;
            Assert.Equal("0", ClientPub.ImService.GetCaseMonitorList(out year, server.LicA, "2020"));
            // The year list has twelve rows, one per month; a month with nothing saved comes back
            // with null counts, as March does here.
            Assert.Equal(12, year.Count);
            // Rates are per hundred discharges, rounded to two places: 4 infections / 200 ×100 =
            // 2.00, and 5 cases / 200 ×100 = 2.50.
            Assert.Equal(2.00m, year[0].InfectionRate);
            Assert.Equal(2.50m, year[0].CasesInfectionRate);
            Assert.Null(year[2].LeaveCount);

            List<HospitalInfectionRateStatistical> rates;
            Assert.Equal("0", ClientPub.ImService.GetHospitalInfectionRateStatisticalList(out rates, Parms(StatisticalLevel.Province, jan, new DateTime(2020, 2, 29), "23"), server.LicB));
            // At province level both hospitals merge per month: January has 500 discharges and 7
            // infections, 7/500 ×100 = 1.40, while February holds A's row alone, 3/100 ×100 =
            // 3.00.
            Assert.Equal(new int?[] { 500, 100 }, rates.Select(r => r.OutCount));
            Assert.Equal(new decimal?[] { 1.40m, 3.00m }, rates.Select(r => r.InfectionRate));
            // Cases merge the same way: (5+6)/500 ×100 = 2.20.
            Assert.Equal(2.20m, rates[0].CasesInfectionRate);
            Assert.Equal("四川省", rates[0].Area);
            // The narrower area code and the January-only range leave a single row, which carries
            // the hospital's name.
            Assert.Equal("0", ClientPub.ImService.GetHospitalInfectionRateStatisticalList(out rates, Parms(StatisticalLevel.Hospital, jan, jan, "230244"), server.LicB));
            Assert.Equal("锦江区人民医院", rates.Single().HospitalName);
            List<HospitalInfectionTotalStatistical> sites;
            Assert.Equal("0", ClientPub.ImService.GetHospitalInfectionTotalStatisticalList(out sites, Parms(StatisticalLevel.City, jan, jan, "23"), server.LicB));
            Assert.Equal(new[] { "成都市", "自贡市" }, sites.Select(r => r.Area));
            // SHXDInfection equals the URespireCount each hospital saved for January, 2 for A and
            // 1 for B; A's SkinCount of 1 is not added in.
            Assert.Equal(new int?[] { 2, 1 }, sites.Select(r => r.SHXDInfection));
            // Only hospital B's level (三级, saved in its settings) is asked for.
            Assert.Equal("0", ClientPub.ImService.SaveSystemSettings(new SystemSettings { HospitalName = "自贡市第一人民医院", Province = "23", City = "0245", Borough = "4501", HPLeve = "6" }, server.LicB));
            // Filtering on level "6" keeps B alone, so OutCount is B's 300 January discharges, and
            // the row is labelled with the level's name.
            HospitalStatisticalParamatters third = Parms(StatisticalLevel.HospitalLeve, jan, jan, "23");
            third.SelectParmsHospitalLeve.Add("6");
            List<HospitalOutStatistical> outs;
            Assert.Equal("0", ClientPub.ImService.GetHospitalOutStatisticalList(out outs, third, server.LicB));
            Assert.Equal(300, outs.Single().OutCount);
            Assert.Equal("三级", outs.Single().Area);
            // Only the months A has data for come back, January 2.00 and February 3.00; this runs
            // before February is deleted.
            Assert.Equal("0", ClientPub.ImService.GetDeptInfectionRate(out rates, server.LicA, "2020"));
            Assert.Equal(new decimal?[] { 2.00m, 3.00m }, rates.Select(r => r.InfectionRate));

            // The row passed carries only MDate, which picks the month; a second delete of the
            // same month finds nothing and returns a message instead of "0".
            Assert.Equal("0", ClientPub.ImService.DeleteCaseMonitor(server.LicA, new CaseMonitor { MDate = jan.AddMonths(1) }));
            Assert.Equal("该月没有数据", ClientPub.ImService.DeleteCaseMonitor(server.LicA, new CaseMonitor { MDate = jan.AddMonths(1) }));
            Assert.Equal("0", ClientPub.ImService.GetCaseMonitorList(out year, server.LicA, "2020"));
            // February now reads as an empty month, with a null LeaveCount.
            Assert.Null(year[1].LeaveCount);

            var march = new DateTime(2020, 3, 1);
            // A saves both sample pairs for March; B saves only the W pair.
            Assert.Equal("0", ClientPub.ImService.SaveHygieneMonitor(new List<HygieneMonitor> { new HygieneMonitor { MDate = march, WSamplesCount = 10, WPassCount = 9, KSamplesCount = 4, KPassCount = 3 } }, server.LicA, "2020"));
            Assert.Equal("0", ClientPub.ImService.SaveHygieneMonitor(new List<HygieneMonitor> { new HygieneMonitor { MDate = march, WSamplesCount = 10, WPassCount = 7 } }, server.LicB, "2020"));
            List<HygieneMonitor> hygiene;
            Assert.Equal("0", ClientPub.ImService.GetHygieneMonitorList(out hygiene, server.LicA, "2020"));
            // Pass rates are passes over samples ×100: 9/10 = 90.00 and 3/4 = 75.00.
            Assert.Equal(90.00m, hygiene[2].WPassRate);
            Assert.Equal(75.00m, hygiene[2].KPassRate);
            List<HospitalHygieneMonitorStatistical> hygieneStats;
            // The range runs from March 1 to March 31. Both hospitals merge: W passes
            // (9+7)/(10+10) ×100 = 80.00, and SamplesCombined adds every sample, 10+4+10 = 24.
            Assert.Equal("0", ClientPub.ImService.GetHospitalHygieneMonitorStatisticalList(out hygieneStats, Parms(StatisticalLevel.Province, march, march.AddMonths(1).AddDays(-1), "23"), server.LicA));
            Assert.Equal(80.00m, hygieneStats.Single().WPassRate);
            Assert.Equal(24, hygieneStats.Single().SamplesCombined);
            // A token the server does not know is refused with the login message.
            Assert.Equal("未正确登录,请重新登录!", ClientPub.ImService.GetHygieneMonitorList(out hygiene, "unknown", "2020"));
        }

        [Fact]
        public void IcuLogsRatingsPatientsAndInfectionsGiveTheIcuRates()
        {
            // A department without CName is refused before anything is stored.
            Assert.Equal("科室名称不能为空", ClientPub.ImService.AddDictDept(new DictDept { DeptID = "X" }, server.LicA));
            Assert.Equal("0", ClientPub.ImService.AddDictDept(new DictDept { DeptID = "ICU1", CName = "综合ICU", isICU = true }, server.LicA));
            Assert.Equal("0", ClientPub.ImService.AddDictDept(new DictDept { DeptID = "NK", CName = "内科" }, server.LicA));
            Assert.Equal("0", ClientPub.ImService.AddDictDept(new DictDept { DeptID = "XSE", CName = "新生儿科", isXSE = true }, server.LicA));
            List<DictDept> depts;
            Assert.Equal("0", ClientPub.ImService.GetICUDictDept(out depts, server.LicA));
            // Only the departments flagged isICU or isXSE come back, so NK is left out.
            Assert.Equal(new[] { "ICU1", "XSE" }, depts.Select(d => d.DeptID));

            var april = new DateTime(2020, 4, 1);
            // Two April days for ICU1 plus the month's figures. The sums drive the rates checked
            // further down: patients 10+12 = 22, RUT 5+6 = 11, BM 3+3 = 6, new in 2+1 = 3.
            Assert.Equal("0", ClientPub.ImService.SaveICULogSum(new List<ICULogSum> {
                new ICULogSum { MDate = april, DeptID = "ICU1", NewInCount = 2, PatientCount = 10, RUTCount = 5, CVCCount = 4, BMCount = 3, BHCount = 1 },
                new ICULogSum { MDate = april.AddDays(1), DeptID = "ICU1", NewInCount = 1, PatientCount = 12, RUTCount = 6, CVCCount = 4, BMCount = 3, BHCount = 1 } },
                server.LicA, "202004", new ICUPatientLogParas { LogYear = "2020", LogMonth = "04", DeptID = "ICU1", GRLCS = 2, CAUTI = 1, CRBSI = 1, VAP = 1, CRRT = 0 }));
            // A May day saved with no month figures; April's morbidity row reads its patient count
            // of 8 back.
            Assert.Equal("0", ClientPub.ImService.SaveICULogSum(new List<ICULogSum> { new ICULogSum { MDate = april.AddMonths(1), DeptID = "ICU1", PatientCount = 8 } }, server.LicA, "202005", null));
            List<ICULogSum> days;
            ICUPatientLogParas figures;
            Assert.Equal("0", ClientPub.ImService.GetICULogSumList(out days, out figures, server.LicA, "202004", "ICU1"));
            // The month comes back as one row per day, 30 for April, with the saved days in place
            // and the month's figures in the second out value.
            Assert.Equal(30, days.Count);
            Assert.Equal(12, days[1].PatientCount);
            Assert.Equal(2, figures.GRLCS);
            List<ICURating> ratings;
            Assert.Equal("0", ClientPub.ImService.GetICURatingList(out ratings, server.LicA, "202004", "ICU1"));
            // The rating sheet has five rows with scores 1 to 5.
            Assert.Equal(new int?[] { 1, 2, 3, 4, 5 }, ratings.Select(r => r.LevelScore));
            // WeekOneCount 2 on scores 1 and 3 gives (2×1 + 2×3)/(2+2) = 2.00, the Pjbqyzcd
            // checked below.
            ratings[0].WeekOneCount = 2;
            ratings[2].WeekOneCount = 2;
            Assert.Equal("0", ClientPub.ImService.SaveICURating(ratings, server.LicA, "202004"));

            List<InfectionMorbidity> months;
            Assert.Equal("0", ClientPub.ImService.GetInfectionMorbidityByYearList(out months, server.LicA, "2020", "ICU1"));
            // months[3] is April: 10 patients on April's first day, 8 on May's saved day, 2+1 = 3
            // new, 10+3 = 13 in all, and 10+12 = 22 patient-days.
            InfectionMorbidity m = months[3];
            Assert.Equal(new int?[] { 10, 8, 3, 13, 22 }, new[] { m.Dydytbrs, m.Xydytbrs, m.DqxjICUbrs, m.TqrzICUbrs, m.TqrzICUbrrs });
            // Yygrlcfbl is per hundred patients, GRLCS 2/13 ×100 = 15.38; Brryygrlcfbl and Ndcgyyl
            // are per thousand patient-days, 2/22 ×1000 = 90.91 and RUT 11/22 ×1000 = 500.00.
            Assert.Equal(15.38m, m.Yygrlcfbl);
            Assert.Equal(90.91m, m.Brryygrlcfbl);
            Assert.Equal(500.00m, m.Ndcgyyl);
            Assert.Equal(2.00m, m.Pjbqyzcd);
            List<HospitalInstrumentUsageStatistical> devices;
            // The empty area at hospital level over April 1 to 30 gives one row. NDCGInfectionRate
            // is CAUTI 1 over 11 RUT days ×1000 = 90.91, and HXJUseRate takes the BM days, 6/22
            // ×1000 = 272.73.
            Assert.Equal("0", ClientPub.ImService.GetHospitalInstrumentUsageStatisticalList(out devices, Parms(StatisticalLevel.Hospital, april, april.AddDays(29), ""), server.LicA));
            Assert.Equal(500.00m, devices.Single().NDCGUseRate);
            Assert.Equal(90.91m, devices.Single().NDCGInfectionRate);
            Assert.Equal(272.73m, devices.Single().HXJUseRate);

            PatientInf patient;
            // A patient without a name or in date is refused; on success the out value carries the
            // PatientNo that the later calls use.
            Assert.Equal("病人姓名和入ICU日期不能为空", ClientPub.ImService.AddPatientInf1(out patient, server.LicA, new PatientInf(), "ICU1"));
            // In on April 1 and out on May 5, so the stay spans two months; the other patient has
            // no out date.
            Assert.Equal("0", ClientPub.ImService.AddPatientInf1(out patient, server.LicA, new PatientInf { PatientName = "张三", InDate = april, OutDate = april.AddDays(34) }, "ICU1"));
            PatientInf other;
            Assert.Equal("0", ClientPub.ImService.AddPatientInf1(out other, server.LicA, new PatientInf { PatientName = "李四", InDate = april }, "ICU1"));
            List<PatientInf> patients;
            Assert.Equal("0", ClientPub.ImService.GetAllPatientInfListByDept(out patients, server.LicA, "ICU1"));
            Assert.Equal(2, patients.Count);
            // Only a patient whose out date falls between May 1 and June 1 comes back, which
            // leaves out the one with no out date.
            Assert.Equal("0", ClientPub.ImService.GetPatientInfoListByOutDate(out patients, april.AddMonths(1), april.AddMonths(2), server.LicA));
            Assert.Equal(patient.PatientNo, patients.Single().PatientNo);

            ICUPatientLogView view;
            Assert.Equal("0", ClientPub.ImService.GetICUPatientLogView(out view, server.LicA, patient.PatientNo));
            // The 35 days from April 1 to May 5 take two pages; row 1 holds the dates, with April
            // 1 in the first column.
            Assert.Equal(2, view.PageCount);
            Assert.Equal("2020-04-01", view.LogViewVList[1].A1);
            // Row 2's cells are "True"/"False" flags. Setting one, saving, and reading page 1
            // again shows that only that cell changed.
            view.LogViewVList[2].A1 = "True";
            Assert.Equal("0", ClientPub.ImService.SaveICUPatientLogView(server.LicA, view));
            Assert.Equal("0", ClientPub.ImService.GetICUPatientLogViewByPage(out view, server.LicA, patient.PatientNo, 1));
            Assert.Equal(new[] { "True", "False" }, new[] { view.LogViewVList[2].A1, view.LogViewVList[2].A2 });
            Assert.Equal("0", ClientPub.ImService.GetICUPatientLogViewByPage(out view, server.LicA, patient.PatientNo, 2));
            // On page 2 the out date sits in the fourth column, and the column after it is empty
            // because the stay ends there.
            Assert.Equal(new[] { "2020-05-05", "" }, new[] { view.LogViewVList[1].A4, view.LogViewVList[1].A5 });

            // An infection with no date is refused even though PatientNo is set.
            Assert.Equal("病人和感染日期不能为空", ClientPub.ImService.SaveHospitalInfection(server.LicA, new List<HospitalInfection> { new HospitalInfection { PatientNo = patient.PatientNo } }));
            // Two infections numbered by InfrctionXh, on April 3 and April 20, both inside the
            // queried range of April 1 to May 1.
            Assert.Equal("0", ClientPub.ImService.SaveHospitalInfection(server.LicA, new List<HospitalInfection> {
                new HospitalInfection { PatientNo = patient.PatientNo, InDeptID = "ICU1", InfrctionXh = 1, InfectionDateTime = april.AddDays(2), SitesID = "0201" },
                new HospitalInfection { PatientNo = patient.PatientNo, InDeptID = "ICU1", InfrctionXh = 2, InfectionDateTime = april.AddDays(19) } }));
            List<HospitalInfection> infections;
            Assert.Equal("0", ClientPub.ImService.GetHospitalInfectionByPatentIDANDBetweenDate(out infections, server.LicA, patient.PatientNo, april, april.AddDays(30), "ICU1"));
            Assert.Equal(2, infections.Count);
            // Saving a read-back row marked DEL deletes it. The one left is number 2, so the list
            // had number 1 first.
            infections[0].MDSTATE = ModelState.DEL;
            Assert.Equal("0", ClientPub.ImService.SaveHospitalInfection(server.LicA, new List<HospitalInfection> { infections[0] }));
            Assert.Equal("0", ClientPub.ImService.GetHospitalInfectionByPatentIDANDBetweenDate(out infections, server.LicA, patient.PatientNo, april, april.AddDays(30), "ICU1"));
            Assert.Equal(2, infections.Single().InfrctionXh);

            // 012's 删除个案 removes the patient with its infections.
            Assert.Equal("0", ClientPub.ImService.DeleteICUPatientLogView(server.LicA, patient.PatientNo));
            // The other ICU1 patient stays, and the deleted patient's infections are gone from the
            // same query that found one before.
            Assert.Equal("0", ClientPub.ImService.GetAllPatientInfListByDept(out patients, server.LicA, "ICU1"));
            Assert.Equal(other.PatientNo, patients.Single().PatientNo);
            Assert.Equal("0", ClientPub.ImService.GetHospitalInfectionByPatentIDANDBetweenDate(out infections, server.LicA, patient.PatientNo, april, april.AddDays(30), "ICU1"));
            Assert.Empty(infections);
        }
    }
}
