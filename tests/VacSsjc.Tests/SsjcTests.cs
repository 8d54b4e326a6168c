/*
 * Drives the client's survey and surgery-record view models, the VSJSB import and the statistics
 * view model against SsjcAnswers, and checks what reaches the service. The survey list is loaded,
 * edited, checked and saved with a state on each row. The surgery record turns its booleans into
 * yes/no pairs, and the import maps surgery names to dictionary codes. The embedded report layout
 * is checked against the statistics row type's properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using IMSsjcClient;
using IMSsjcContract;
using IMSsjcContract.DTO;
using SysPub.Enums;
using Xunit;

namespace VacSsjc.Tests
{
    /// <summary>
    /// 007's view models through PublicHelper.SsjcService, and the import through 001's VSJSB:
    /// channels to the IMSsjc service on the config's ip/port.
    /// </summary>
    public class SsjcTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so Hosts.Start runs before every one.
        /// </summary>
        public SsjcTests()
        {
            Hosts.Start();
        }

        private static InfectionControlDto Survey(int id, int year, int quarter)
        {
            // A stored row: Bh is the id as text and all twelve answers are 1, so it passes the
            // empty checks.
            return new InfectionControlDto { ID = id, Bh = id.ToString(), Dcsjn = year, Dcsjjd = quarter, Bpsj = 1, Xtsp = 1, Xdqcwr = 1, Ssbwxdj = 1, Fzdtw = 1, Hylc = 1, Gfzx = 1, Jdjc = 1, Xcjy = 1, Jkxj = 1, Grzx = 1, Lcgj = 1, MDSTATE = ModelState.NONE };
        }

        private static void Answer(InfectionControlItemData row)
        {
            // Fills all twelve answers so the row passes the empty checks.
            row.Bpsj = row.Xtsp = row.Xdqcwr = row.Ssbwxdj = row.Fzdtw = row.Hylc = row.Gfzx = row.Jdjc = row.Xcjy = row.Jkxj = row.Grzx = row.Lcgj = 2;
        }

        [Fact]
        public void ControlMeasuresAreCheckedSavedByStateAndDeleted()
        {
            SsjcAnswers.Surveys = new List<InfectionControlDto> { Survey(1, 2023, 4), Survey(2, 2024, 1) };
            InfectionControlViewModel vm = new InfectionControlViewModel();
            Assert.Equal("0", vm.GetData());
            // Each label is built from the row's year and quarter.
            Assert.Equal(new[] { "2023年第4季度", "2024年第1季度" }, vm.InfectionControlList.Select(n => n.Dcsjhj));
            Assert.All(vm.InfectionControlList, n => Assert.Equal(ModelState.NONE, n.MDSTATE));

            vm.AddData();
            InfectionControlItemData added = vm.InfectionControlList[2];
            Assert.Equal(DateTime.Now.Year, added.Dcsjn);
            // The quarter comes from the month: month 5 gives (5 - 1) / 3 + 1 = 2.
            Assert.Equal((DateTime.Now.Month - 1) / 3 + 1, added.Dcsjjd);
            SsjcAnswers.Saved = null;
            // Only the new row is checked, and it counts as row 1.
            Assert.Contains("第1行:备皮时间不能为空", vm.SaveData());
            Answer(added);
            added.Dcsjn = 2023;
            added.Dcsjjd = 4;
            // The new row repeats the first row's year and quarter, so saving stops with this
            // message and nothing is sent.
            Assert.Equal("调查时间不能重复、\n", vm.SaveData());
            Assert.Null(SsjcAnswers.Saved);

            // Quarter 3 makes the times unique; editing row 0 marks it changed, while row 1 stays
            // untouched.
            added.Dcsjjd = 3;
            vm.InfectionControlList[0].Bpsj = 2;
            Assert.Equal("0", vm.SaveData());
            // All rows are sent in list order, each with its state, not only the changed ones.
            Assert.Equal("MOD NONE ADD", string.Join(" ", SsjcAnswers.Saved.Select(n => n.MDSTATE)));
            Assert.Equal(2, SsjcAnswers.Saved[0].Bpsj);
            // Two rows, because after the save the list is reloaded from Surveys, which saving
            // does not change.
            Assert.Equal(2, vm.InfectionControlList.Count);

            // A stored row is deleted on the service, a new one only from the list.
            Assert.Equal("0", vm.DelData(vm.InfectionControlList[1]));
            // Only the deleted row is sent, marked DEL.
            Assert.Equal(ModelState.DEL, SsjcAnswers.Saved.Single().MDSTATE);
            Assert.Equal("2", SsjcAnswers.Saved.Single().Bh);
            vm.AddData();
            SsjcAnswers.Saved = null;
            Assert.Equal("0", vm.DelData(vm.InfectionControlList.Last()));
            Assert.Null(SsjcAnswers.Saved);
            Assert.Single(vm.InfectionControlList);
        }

        [Fact]
        public void SurgeryRecordLoadsItsAnswersAsYesNoPairs()
        {
            UCWkssjclr_V_Data record = new UCWkssjclr_V_Data { Bh = "B7" };
            Assert.Equal("0", record.GetWkssjcByBh());
            // Code "2" is turned into its name through the dictionary from GetWkssjcZd.
            Assert.Equal("剖宫产", record.SsmcName);
            // Qjss true sets Yes, Zrw false sets No, and the unset Sykjyw sets neither.
            Assert.True(record.QjssYes && !record.QjssNo);
            Assert.True(record.ZrwNo && !record.ZrwYes);
            Assert.False(record.SykjywYes || record.SykjywNo);
            Assert.Equal(ModelState.NONE, record.MDSTATE);
            Assert.Equal("其他", record.KjywList.Single().Name);

            record.SykjywNo = true;
            record.SykjywYes = true;
            // Yes and No exclude each other: setting Yes clears No, sets Sykjyw and marks the
            // record changed.
            Assert.False(record.SykjywNo);
            Assert.Equal(true, record.Sykjyw);
            Assert.Equal(ModelState.MOD, record.MDSTATE);
        }

        [Fact]
        public void ImportedRecordsTakeTheirSurgeryCodeFromTheServiceDictionary()
        {
            // Behind VSJSB's own login: its token is already there.
            IXRIMEX.Pub.Lic = "token";
            SsjcAnswers.Imported = null;
            List<SZXSBDTO.DWkssjcDr> records = new List<SZXSBDTO.DWkssjcDr> { new SZXSBDTO.DWkssjcDr { Drssbh = "D1", SssbName = "剖宫产" } };
            Assert.Equal("0", IXRIMEX.VSJSB.ImportWkssjc(records));
            // The record's surgery name is matched in the dictionary and sent as its code.
            Assert.Equal("2", SsjcAnswers.Imported.Single().Ssmc);

            records.Add(new SZXSBDTO.DWkssjcDr { Drssbh = "D2", SssbName = "阑尾切除" });
            // A name missing from the dictionary stops the import with a message naming it.
            Assert.Equal("阑尾切除,不在监测范围请核实导入数据是否正确!", IXRIMEX.VSJSB.ImportWkssjc(records));
        }

        [Fact]
        public void StatisticsMatchTheEmbeddedReport()
        {
            SsjcAnswers.Report = new DWkssjcTj { InfectList = new List<DWkssjcTjMx> { new DWkssjcTjMx { Ssmc = "剖宫产", Xm = "感染", Zs = 40, Ls = 2, Bl = 5m } } };
            IMSsjcClient.Page.WkssjcTj.StatisticsViewModel vm = new IMSsjcClient.Page.WkssjcTj.StatisticsViewModel();
            Assert.Equal("0", vm.GetRepSsjc(new DateTime(2024, 1, 1), new DateTime(2024, 3, 31)));
            // The view model passes on the report the service returns.
            Assert.Equal(5m, vm.RepWkssjc.InfectList.Single().Bl);

            XDocument report = XDocument.Load(typeof(PublicHelper).Assembly.GetManifestResourceStream("IMSsjcClient.Report.RepWkssjc.rdlc"));
            // The namespace is taken from the root, so the test names no report schema version.
            XNamespace rd = report.Root.Name.Namespace;
            Assert.Equal(new[] { "tjtj" }, report.Descendants(rd + "ReportParameter").Select(p => (string)p.Attribute("Name")));
            string[] fields = typeof(DWkssjcTjMx).GetProperties().Select(p => p.Name).ToArray();
            Assert.Equal(Enumerable.Range(1, 5).Select(i => "DataSet" + i), report.Descendants(rd + "DataSet").Select(d => (string)d.Attribute("Name")));
            // Each of the five data sets declares exactly the row type's property names, in the
            // order GetProperties returns them.
            Assert.All(report.Descendants(rd + "DataSet"), d => Assert.Equal(fields, d.Descendants(rd + "Field").Select(f => (string)f.Attribute("Name"))));
        }
    }
}
