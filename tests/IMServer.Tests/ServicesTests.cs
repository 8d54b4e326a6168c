/*
 * Calls the server's other services through the client objects the programs build: the VAC view
 * models, the surgical-site service and its upload client, an updater client and the survey
 * client. It shares the "server" collection's fixture and uses LicA throughout, so saved rows
 * belong to hospital A, and a token the server does not know checks each service's refusal. The
 * VAC view models read their token from static state that ClientPub.Init fills, so the test sets
 * ClientPub.lic before calling it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IMServiceModel.VALVOZOService1;
using IMSsjcClient;
using IMSsjcContract;
using IMSsjcContract.DTO;
using DataTransfer.Surgery;
using InfectionMonitor.UCControlLibrary;
using SysPub.Enums;
using SZXSBDTO;
using UCVACClient.ViewModel;
using Update.PlatformUpdateService;
using Xunit;

namespace IMServer.Tests
{
    /// <summary>
    /// The other services of the server through the clients the programs use: 018's VAC screens,
    /// 007's surgical-site client (and 001's upload), 008's updater client, 012's survey upload.
    /// </summary>
    [Collection("server")]
    public class ServicesTests
    {
        /// <summary>
        /// The shared collection fixture; only its LicA token is used here.
        /// </summary>
        private readonly ServerFixture server;

        public ServicesTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void VacSheetsOfTheLoggedInUsersHospitalAreSavedAndListed()
        {
            // The login hands the token on to the VAC screens; the VAC service finds the user's
            // hospital in what the IM service stored when the user was added.
            ClientPub.lic = server.LicA;
            // Init runs after lic is set, because it is what passes the token on to
            // UCVACClient.Pub.Lic.
            ClientPub.Init();
            VacReportViewModel vm = new VacReportViewModel();
            // AddVAC appends an empty sheet to VacList; AddTop10jCMX then creates the detail rows
            // that the loop fills before saving.
            vm.AddVAC();
            VacViewModel sheet = vm.VacList[0];
            sheet.VACJcZb.DeptName = "ICU";
            sheet.VACJcZb.CardNO = "ZY-9";
            sheet.VACJcZb.HxjBH = "HXJ-9";
            sheet.VACJcZb.Sjsj = DateTime.Today.AddDays(-12);
            sheet.AddTop10jCMX();
            foreach (VacDetailViewModel day in sheet.VACJcMxList) { day.MinFio2 = 40; day.MinPeep = 5; }
            string msg = "";
            Assert.Equal("0", vm.SaveData(ref msg));
            VacReportViewModel reloaded = new VacReportViewModel();
            // A fresh view model reads back from the server. The sheet is found by CardNO and
            // carries hospital A's id even though the test never set it.
            Assert.Equal("0", reloaded.GetData());
            VacViewModel saved = reloaded.VacList.Single(n => n.VACJcZb.CardNO == "ZY-9");
            Assert.Equal(ServerFixture.A, saved.VACJcZb.HospitalID);
            // The static VAC token stays "unknown" after this test until the next Init overwrites
            // it.
            UCVACClient.Pub.Lic = "unknown";
            Assert.Equal("未正确登录,请重新登录!", new VacReportViewModel().GetData());
        }

        [Fact]
        public void SurgicalSiteRecordsAreSavedImportedAndReported()
        {
            // Each call on the proxy returns "0" or a message and hands data back through out
            // parameters.
            ISsjcService ssjc = PublicHelper.SsjcService;
            List<DWkssjc> records;
            Assert.Equal("未正确登录,请重新登录!", ssjc.GetWkssjcList("unknown", DateTime.Today, DateTime.Today, "全部", out records));
            // A record without Xm or Ssrq is refused.
            Assert.Equal("姓名和手术日期不能为空", ssjc.SaveWkssjcList(server.LicA, new List<DWkssjc> { new DWkssjc { Ssmc = "2" } }));
            var day = new DateTime(2020, 8, 1);
            // Two operations of type "2" on August 1 and 2: the first has Ssbwgr set and one drug
            // added with ADD, and the second has neither.
            Assert.Equal("0", ssjc.SaveWkssjcList(server.LicA, new List<DWkssjc> {
                new DWkssjc { Xm = "甲", Ssmc = "2", Ssrq = day, Asa = 3, Qklx = 3, Sscxsj = 120, Ssbwgr = true, Sykjyw = true,
                    KjywList = new List<DWkssjckjywbyt> { new DWkssjckjywbyt { Code = "01", Name = "头孢唑林", MDSTATE = ModelState.ADD } } },
                new DWkssjc { Xm = "乙", Ssmc = "2", Ssrq = day.AddDays(1), Asa = 1, Qklx = 1, Sscxsj = 60, Ssbwgr = false, Sykjyw = false } }));
            Assert.Equal("0", ssjc.GetWkssjcList(server.LicA, day, day.AddDays(30), "全部", out records));
            Assert.Equal(new[] { "甲", "乙" }, records.Select(r => r.Xm));
            DWkssjc first;
            // GetWkssjcByBh reads one record by the Bh the server assigned, with its drug list
            // attached.
            Assert.Equal("0", ssjc.GetWkssjcByBh(server.LicA, records[0].Bh, out first));
            Assert.Equal("头孢唑林", first.KjywList.Single().Name);

            // 001's upload: the item list maps its names, and unknown operations are refused.
            bool mayUpload;
            Assert.Equal("0", IXRIMEX.Pub.SurgeryMonitorClient.GetWkssjcQx(server.LicA, out mayUpload));
            Assert.True(mayUpload);
            Assert.Equal("阑尾切除不在监测范围", IXRIMEX.Pub.SurgeryMonitorClient.ImportWkssjcList(server.LicA, new List<DWkssjcDr> { new DWkssjcDr { Ssmc = "9", SssbName = "阑尾切除" } }));
            // The accepted import turns its KeyDrugDetail items into the record's KjywList, which
            // is read back by filtering on Ssmc "1" for August 1.
            Assert.Equal("0", IXRIMEX.Pub.SurgeryMonitorClient.ImportWkssjcList(server.LicA, new List<DWkssjcDr> {
                new DWkssjcDr { Xm = "丙", Ssmc = "1", SssbName = "胆囊切除", Ssrq = day, Ssbwgr = true, KjywList = new List<KeyDrugDetail> { new KeyDrugDetail { Code = "02", Name = "头孢呋辛" } } } }));
            Assert.Equal("0", ssjc.GetWkssjcList(server.LicA, day, day, "1", out records));
            Assert.Equal("头孢呋辛", records.Single().KjywList.Single().Name);

            DWkssjcTj report;
            Assert.Equal("0", ssjc.GetRepSsjc(server.LicA, day, day.AddDays(30), out report));
            // Type "2" appears in the report as "剖宫产": 2 records, 1 with Ssbwgr, 1/2 ×100 = 50.00.
            DWkssjcTjMx caesarean = report.InfectList.Single(r => r.Ssmc == "剖宫产");
            Assert.Equal(new int?[] { 2, 1 }, new[] { caesarean.Zs, caesarean.Ls });
            Assert.Equal(50.00m, caesarean.Bl);
            // One record lands under "0分" and the other under "2分". The 2-point row holds only the
            // record with Ssbwgr set, so its rate is 1/1 ×100 = 100.00.
            Assert.Equal(new[] { "0分", "2分" }, report.NNISList.Where(r => r.Ssmc == "剖宫产").Select(r => r.Xm));
            Assert.Equal(100.00m, report.JzhgrlList.Single(r => r.Ssmc == "剖宫产" && r.Xm == "2分").Bl);
            // Drug rows count the records per drug within an operation; "头孢唑林" was on one.
            Assert.Equal(1, report.KjywList.Single(r => r.Ssmc == "剖宫产" && r.Xm == "头孢唑林").Ls);

            Assert.Equal("0", ssjc.SaveWkssjckzcsqkList(server.LicA, new List<InfectionControlDto> { new InfectionControlDto { Dcsjn = 2020, Dcsjjd = 3, Dnqc = 5, MDSTATE = ModelState.ADD } }));
            // A second ADD for the same year and quarter is refused with a message, and the list
            // keeps the first entry's Dnqc.
            Assert.Equal("2020年第3季度已经存在", ssjc.SaveWkssjckzcsqkList(server.LicA, new List<InfectionControlDto> { new InfectionControlDto { Dcsjn = 2020, Dcsjjd = 3, MDSTATE = ModelState.ADD } }));
            List<InfectionControlDto> measures;
            Assert.Equal("0", ssjc.GetWkssjckzcsqkList(server.LicA, out measures));
            Assert.Equal(5, measures.Single().Dnqc);
        }

        [Fact]
        public void UpdaterKeyIsRefusedAndSurveyCasesAreStored()
        {
            // The updater's client; Mono can't find its configured contract in an exe holding WPF
            // types, so the endpoint of 008's App.config is given here, on this test's ip and port.
            UpdateServiceClient updates = new UpdateServiceClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://" + DraraTec.ConfigHelper.GetConfig("ip") + ":" + DraraTec.ConfigHelper.GetConfig("port") + "/UpdateService"));
            List<string> programs;
            // Both calls refuse the key passed, and GetProgram leaves its out list null.
            Assert.Equal("升级许可无效", updates.GetProgram(out programs, "UPDATE_LICENSE_KEY"));
            Assert.Null(programs);
            List<ProgramVersion> newer;
            string info;
            Assert.Equal("升级许可无效", updates.CheckVersion(out newer, out info, "UPDATE_LICENSE_KEY", "IMStatisticalClient", "", new List<ProgramVersion>()));

            InvestigateThePRServiceClient survey = null;
            // The survey client is read from ClientPub.ValvozoService inside ServerFixture.Retry.
            ServerFixture.Retry(() => survey = ClientPub.ValvozoService);
            survey.SavePersonCaseTable(new PersonCaseTable { GUID = "g1", HospitalNumber = ServerFixture.A, PatientName = "甲", InDate = new DateTime(2020, 5, 1), IsInfection = "1", Data = "<DomainBase />" });
            // A second save with the same GUID replaces the first, so the stored IsInfection is
            // the later "0"; an unknown GUID reads back as null.
            survey.SavePersonCaseTable(new PersonCaseTable { GUID = "g1", HospitalNumber = ServerFixture.A, PatientName = "甲", InDate = new DateTime(2020, 5, 1), IsInfection = "0", Data = "<DomainBase />" });
            Assert.Equal("0", survey.GetPersonCaseTable("g1").IsInfection);
            Assert.Null(survey.GetPersonCaseTable("g2"));
        }
    }
}
