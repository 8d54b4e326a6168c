/*
 * Exercises the VAC service end to end through the WCF client VacPub.VACService. An xUnit class
 * fixture starts the host once for the whole class and stops it on disposal, and each test calls
 * the service with the static token of user vac1 of hospital H1. Sheets are built by NewSheet,
 * saved with SaveVAC, found again by card number through Listed and fetched by code through Load.
 * Each service reply is a string in which "0" means success, so the helpers assert it before using
 * any data. The tests share one hosted database, so each one uses a card number of its own to pick
 * out its rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using DraraTec;
using DraraTec.Enums;
using VACServiceInterface;
using VACServiceInterface.DTO;
using VACServiceInterfaceDTO;
using Xunit;

namespace Server.Tests
{
    /// <summary>
    /// The VAC service hosted as its host does (VacPub.Start on the config's ip and port) and
    /// reached through VacPub.VACService, a WCF client of IVACInterface.
    /// </summary>
    public class VacServiceTests : IClassFixture<VacServiceTests.Host>
    {
        /// <summary>
        /// xUnit builds this once before the first test of the class and disposes it after the
        /// last, so the service is started and stopped once per class rather than once per test.
        /// </summary>
        public sealed class Host : IDisposable
        {
            public Host()
            {
                // Runs before the host is opened, so the database is prepared before any service
                // call can arrive.
                TestDatabase.Ensure();
                // Mono's ServiceHost.Open leaves an ambient transaction on the thread that opens
                // it, so the host is opened on a thread of its own, as a host's main thread would.
                Thread starter = new Thread(() => new VacPub().Start());
                starter.Start();
                // Join blocks until Start returns, so the host is open before the constructor ends
                // and before the first test runs.
                starter.Join();
            }

            public void Dispose()
            {
                new VacPub().Stop();
            }
        }

        // The token a login of user vac1 (hospital H1 in UserInfoEx) hands out.
        private static readonly string lic = Lic.CreateLic("vac1", "H1", "");

        /// <summary>
        /// Builds an unsaved sheet for one card number with two daily rows, today at PEEP 5 and
        /// tomorrow at PEEP 8, and one antibiotic block dated tomorrow that holds a single new drug
        /// in use; SaveListAndLoadSheet checks these values after the round trip.
        /// </summary>
        private static VacBatch NewSheet(string cardNo)
        {
            VacBatch sheet = new VacBatch();
            sheet.Header.DeptName = "ICU";
            sheet.Header.CardNO = cardNo;
            sheet.Header.ActualTime = DateTime.Today;
            sheet.JcmxList.Add(new VacMeasurement { InDate = DateTime.Today, MinPeep = 5, MinFio2 = 40 });
            sheet.JcmxList.Add(new VacMeasurement { InDate = DateTime.Today.AddDays(1), MinPeep = 8, MinFio2 = 60 });
            VacRecord drugs = new VacRecord();
            drugs.Summary.VACDate = DateTime.Today.AddDays(1);
            drugs.Items.Add(new VacKjywRecord { ItemName = "头孢曲松", IsNew = true, VacInUse = true });
            sheet.JckjywList.Add(drugs);
            return sheet;
        }

        /// <summary>
        /// The sheet comes back through the out parameter, and the test fails here unless the
        /// service answers "0".
        /// </summary>
        private static VacBatch Load(string code)
        {
            VacBatch sheet;
            Assert.Equal("0", VacPub.VACService.GetVACBYCode(lic, code, out sheet));
            return sheet;
        }

        /// <summary>
        /// Lists the caller's sheets in the date range, fails if any belongs to another hospital,
        /// and returns the code of the sheet with the given card number, or null if there is none;
        /// SingleOrDefault throws if two sheets share that card number.
        /// </summary>
        private static string Listed(string cardNo, DateTime from, DateTime to)
        {
            List<VacBatch> sheets;
            Assert.Equal("0", VacPub.VACService.GetVACZBBYHospitalID(lic, from, to, out sheets));
            Assert.All(sheets, sheet => Assert.Equal("H1", sheet.Header.HospitalID));
            return sheets.Where(sheet => sheet.Header.CardNO == cardNo).Select(sheet => sheet.Header.Code).SingleOrDefault();
        }

        [Fact]
        public void KeepAliveAndServerDateTime()
        {
            VacPub.VACService.KeepAlive();
            // The server clock must lie within a minute of the local one.
            Assert.InRange(VacPub.VACService.ServerDateTime(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            DateTime first = VacPub.ServerDateTime;
            Thread.Sleep(20);
            // Two reads 20 ms apart must differ, so the property cannot hand back a value fixed at
            // its first read.
            Assert.True(VacPub.ServerDateTime > first);
        }

        [Fact]
        public void DrugRecordDatedBeforeTheStartTimeIsEntered()
        {
            VacBatch sheet = new VacBatch();
            sheet.ADDVAC();
            sheet.AddKjyw(DateTime.Today);
            VacKjywZbDto summary = sheet.JckjywList.Single().Summary;
            summary.VACDate = DateTime.Today.AddDays(1);
            // The start time is moved to three days before today after the block was added with
            // today's date; the summary's CollectionDate must follow the header to the new time.
            sheet.Header.ActualTime = DateTime.Today.AddDays(-3);
            Assert.Equal(DateTime.Today.AddDays(-3), summary.CollectionDate);
        }

        [Fact]
        public void SaveListAndLoadSheet()
        {
            Assert.Equal("0", VacPub.VACService.SaveVAC(lic, new List<VacBatch> { NewSheet("ZY1") }));

            // The sheet saved today must be listed for the range yesterday to today, and not for
            // the range nine days ago to yesterday.
            string code = Listed("ZY1", DateTime.Today.AddDays(-1), DateTime.Today);
            Assert.NotNull(code);
            Assert.Null(Listed("ZY1", DateTime.Today.AddDays(-9), DateTime.Today.AddDays(-1)));

            VacBatch sheet = Load(code);
            Assert.Equal("ICU", sheet.Header.DeptName);
            // The daily rows come back in their saved order, PEEP 5 and then 8.
            Assert.Equal(new int?[] { 5, 8 }, sheet.JcmxList.Select(day => day.MinPeep));
            VacKjywRecord drug = sheet.JckjywList.Single().Items.Single();
            Assert.Equal("头孢曲松", drug.ItemName);
            Assert.True(drug.VacInUse);
        }

        [Fact]
        public void UnknownTokenIsRefused()
        {
            VacBatch sheet;
            // A token the server never handed out gets the login message instead of a result code.
            Assert.Equal("未正确登录,请重新登录!", VacPub.VACService.GetVACBYCode("vac1" + "00000000000000000000", "13", out sheet));
        }

        [Fact]
        public void CodesCountOnFromTheLargestNumericCode()
        {
            // Each read of NewVACCode hands out a new code: the first must be above the largest
            // code already stored, and the next one is exactly one higher.
            int first = int.Parse(VacPub.NewVACCode);
            Assert.True(first > 12, "seeded below the stored codes 9 and 12: " + first);
            Assert.Equal((first + 1).ToString(), VacPub.NewVACCode);
        }

        [Fact]
        public void SaveVacFollowsModelState()
        {
            Assert.Equal("0", VacPub.VACService.SaveVAC(lic, new List<VacBatch> { NewSheet("ZY2"), NewSheet("ZY3") }));
            string kept = Listed("ZY2", DateTime.Today, DateTime.Today), dropped = Listed("ZY3", DateTime.Today, DateTime.Today);
            // Two sheets saved in one call get consecutive codes in list order, ZY2 first.
            Assert.Equal(int.Parse(kept) + 1, int.Parse(dropped));

            VacBatch sheet = Load(kept);
            sheet.Header.DeptName = "RICU";
            // Only parts marked MOD or DEL are written: the header is updated, the first day
            // deleted, the second day updated, and the drug block removed through DelKjyw.
            sheet.Header.MDSTATE = ModelState.MOD;
            sheet.JcmxList[0].MDSTATE = ModelState.DEL;
            sheet.JcmxList[1].MinPeep = 9;
            sheet.JcmxList[1].MDSTATE = ModelState.MOD;
            sheet.DelKjyw(sheet.JckjywList[0]);
            VacBatch whole = Load(dropped);
            // A DEL header removes the whole second sheet, so afterwards it is missing from the
            // listing and loading its code yields no days and no drug blocks.
            whole.Header.MDSTATE = ModelState.DEL;
            Assert.Equal("0", VacPub.VACService.SaveVAC(lic, new List<VacBatch> { sheet, whole }));

            sheet = Load(kept);
            Assert.Equal("RICU", sheet.Header.DeptName);
            Assert.Equal(9, sheet.JcmxList.Single().MinPeep);
            Assert.Empty(sheet.JckjywList);
            Assert.Null(Listed("ZY3", DateTime.Today, DateTime.Today));
            whole = Load(dropped);
            Assert.Empty(whole.JcmxList);
            Assert.Empty(whole.JckjywList);

            // Another hospital's sheet is left alone.
            VacBatch other = new VacBatch();
            other.Header.ID = 1;
            other.Header.MDSTATE = ModelState.DEL;
            // The header ID names a row that does not belong to H1, so SaveVAC answers with a
            // message naming that ID instead of "0".
            Assert.Equal("VACJcZb记录不属于当前医院！ID：1", VacPub.VACService.SaveVAC(lic, new List<VacBatch> { other }));
        }

        [Fact]
        public void SavedRowsStayWithTheCallersHospital()
        {
            Assert.Equal("0", VacPub.VACService.SaveVAC(lic, new List<VacBatch> { NewSheet("ZY4") }));
            VacBatch sheet = Load(Listed("ZY4", DateTime.Today, DateTime.Today));
            // A day row and a drug row are given another hospital and marked modified, yet after
            // the save both still load for H1: two days and one drug.
            sheet.JcmxList[0].HospitalID = sheet.JckjywList[0].Items[0].HospitalID = "H2";
            sheet.JcmxList[0].MDSTATE = sheet.JckjywList[0].Items[0].MDSTATE = ModelState.MOD;
            Assert.Equal("0", VacPub.VACService.SaveVAC(lic, new List<VacBatch> { sheet }));
            sheet = Load(sheet.Header.Code);
            Assert.Equal(2, sheet.JcmxList.Count);
            Assert.Single(sheet.JckjywList.Single().Items);
        }
    }
}
