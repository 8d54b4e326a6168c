/*
 * Drives the VAC client's report view model against the running VAC service. The constructor
 * starts the shared hosts, NewSheet fills a sheet the way the screen does, and SaveData sends the
 * list. Reload calls GetData to read the list back and selects the sheet with a given card number.
 * The tests check what survives the round trip, that edited and added days are saved, and that
 * deleted days and sheets are gone afterwards.
 */
using System;
using System.Linq;
using UCVACClient.ViewModel;
using Xunit;

namespace VacSsjc.Tests
{
    /// <summary>
    /// VAC sheets entered in 018's VacReportViewModel, saved through UCVACClient.Pub.VACService
    /// to the VAC service (003) and read back.
    /// </summary>
    public class VacSheetTests
    {
        public VacSheetTests()
        {
            // Hosts.Start does its setup only on the first call, so building this class for every
            // test starts the servers only once.
            Hosts.Start();
        }

        /// <summary>
        /// A new sheet as the screen fills it: header, start time confirmed (ten days), PEEP
        /// 5, 5, 8, 8... so that day 2 is a VAC day with an antibiotic given on it.
        /// </summary>
        private static VacViewModel NewSheet(VacReportViewModel vm, string cardNo)
        {
            // AddVAC puts the new sheet at the head of VacList, which the next line and the delete
            // at the end of the second test rely on.
            vm.AddVAC();
            VacViewModel sheet = vm.VacList[0];
            sheet.VACJcZb.DeptName = "ICU";
            sheet.VACJcZb.CardNO = cardNo;
            sheet.VACJcZb.HxjBH = "HXJ-1";
            // A start twelve days back with ten rows covers days -12 to -3, so the row added later
            // falls on day -2.
            sheet.VACJcZb.Sjsj = DateTime.Today.AddDays(-12);
            sheet.AddTop10jCMX();
            for (int i = 0; i < 10; i++)
            {
                sheet.VACJcMxList[i].MinFio2 = 40;
                // PEEP 5, 5 and then 8 makes day 2 the VAC day, and only that day carries the
                // antibiotic block used below.
                sheet.VACJcMxList[i].MinPeep = i < 2 ? 5 : 8;
            }
            VVACKjywmxData drug = sheet.VACJcMxList[2].Antibiotic.VACKjywMxList[0];
            drug.KjywName = "头孢曲松";
            drug.VACIsSy = true;
            return sheet;
        }

        private static VacViewModel Reload(VacReportViewModel vm, string cardNo)
        {
            // Returns null when no sheet has the card number, which is how the deletions are
            // checked.
            Assert.Equal("0", vm.GetData());
            VacViewModel found = vm.VacList.SingleOrDefault(n => n.VACJcZb.CardNO == cardNo);
            if (found != null)
            {
                vm.SelectVAC = found;
                Assert.Same(found, vm.SelectVAC);
            }
            return found;
        }

        [Fact]
        public void SheetIsSavedAndReadBack()
        {
            VacReportViewModel vm = new VacReportViewModel();
            NewSheet(vm, "ZY-1");
            string msg = "";
            Assert.Equal("0", vm.SaveData(ref msg));
            Assert.Equal("", msg);

            VacViewModel sheet = Reload(new VacReportViewModel(), "ZY-1");
            Assert.Equal("HXJ-1", sheet.VACJcZb.HxjBH);
            Assert.Equal(DateTime.Today.AddDays(-12), sheet.VACJcZb.Sjsj);
            Assert.Equal(Enumerable.Range(1, 10).Select(i => (int?)i), sheet.VACJcMxList.Select(n => n.VentilatorDays));
            Assert.Equal(new int?[] { 5, 5, 8, 8, 8, 8, 8, 8, 8, 8 }, sheet.VACJcMxList.Select(n => n.MinPeep));
            Assert.Equal("VAC", sheet.VACJcMxList[2].VacType);
            VacAntibioticViewModel drugs = sheet.VACJcMxList[2].Antibiotic;
            Assert.Equal(sheet.VACJcMxList[2].InDate, drugs.VACKjywZb.VACDate);
            Assert.Equal(true, drugs.VACKjywZb.IsXsy);
            Assert.Equal("头孢曲松", drugs.VACKjywMxList.Single(n => n.VACIsSy).KjywName);
            // Only the VAC day has an antibiotic block, so the next day reloads without one.
            Assert.Null(sheet.VACJcMxList[3].Antibiotic);
            // Rows that have just been loaded are not flagged as changed.
            Assert.All(sheet.VACJcMxList, n => Assert.False(n.isSave));

            // The server's time is asked again on each read.
            DateTime first = UCVACClient.Pub.ServerDateTime;
            System.Threading.Thread.Sleep(20);
            Assert.True(UCVACClient.Pub.ServerDateTime > first);
        }

        [Fact]
        public void EditedRowsAreUpdatedAndDeletedSheetsRemoved()
        {
            VacReportViewModel vm = new VacReportViewModel();
            NewSheet(vm, "ZY-2");
            string msg = "";
            Assert.Equal("0", vm.SaveData(ref msg));

            VacViewModel sheet = Reload(vm, "ZY-2");
            sheet.VACJcMxList[9].MinFio2 = 50;
            // Editing a loaded row flags it, so the next save sends it.
            Assert.True(sheet.VACJcMxList[9].isSave);
            sheet.ADDVACMx();
            sheet.VACJcMxList[10].MinPeep = 8;
            Assert.Equal("0", vm.SaveData(ref msg));
            sheet = Reload(vm, "ZY-2");
            Assert.Equal(50, sheet.VACJcMxList[9].MinFio2);
            Assert.Equal(DateTime.Today.AddDays(-2), sheet.VACJcMxList[10].InDate);

            // A stored day with neither antibiotic nor VAP record is deleted on the next save.
            Assert.Null(sheet.VACJcMxList[10].Antibiotic);
            sheet.DELVACMx(sheet.VACJcMxList[10]);
            Assert.Equal("0", vm.SaveData(ref msg));
            Assert.Equal(10, Reload(vm, "ZY-2").VACJcMxList.Count);

            // A sheet never saved only leaves the list.
            NewSheet(vm, "ZY-3");
            // A sheet that was never saved still answers "0" and only leaves the list.
            Assert.Equal("0", vm.DelVAC(vm.VacList[0], ref msg));
            Assert.DoesNotContain(vm.VacList, n => n.VACJcZb.CardNO == "ZY-3");

            Assert.Equal("0", vm.DelVAC(Reload(vm, "ZY-2"), ref msg));
            Assert.Null(Reload(vm, "ZY-2"));
        }
    }
}
