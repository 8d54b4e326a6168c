/*
 * Drives the forms end to end against the server that ServerFixture starts in this process. Each
 * test first sets the client's static session (licence, user, hospital) with As. It then calls the
 * view models, or IMServiceModel.Pub.ImService, the way the screens do, so every call goes through
 * the real service and its database. The collection shares one server and database between the
 * tests, and Pub's session is static, so every test sets the session again before use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using InfectionMonitorDTO;
using SysPub.Enums;
using Xunit;
using Pub = IMServiceModel.Pub;

namespace IMServer.Tests
{
    /// <summary>
    /// 005's view models (lab requests, quality indicators, monthly indicators) and the forms
    /// they save, through IMServiceModel.Pub.ImService as the screens call it.
    /// </summary>
    [Collection("server")]
    public class FormsTests
    {
        /// <summary>
        /// The fixture of the server collection, holding the two licences created at start-up.
        /// </summary>
        private readonly ServerFixture server;

        public FormsTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// Every call below reads the session from these static fields, so this must run first;
        /// switching hospitals means calling it again with that hospital's licence.
        /// </summary>
        private void As(string lic, string hospital)
        {
            Pub.lic = lic;
            Pub.curUserInfo = new UserInfo { Number = "admin", Name = "管理员", HospitalID = hospital };
            Pub.curHospitalInfo = new DictHospitalInfo { HospitalID = hospital, City = "0244", Bro = "4401" };
        }

        /// <summary>
        /// Asking for results with a null request number returns the blank result rows of a new
        /// request; only the first is filled in, as a resistant result of 8.
        /// </summary>
        private static DJysqd NewRequest(string name)
        {
            List<SusceptibilityResultDto> results;
            Assert.Equal("0", Pub.ImService.GetJysjsqdZj(out results, Pub.lic, null));
            results[0].Ff = "1";
            results[0].Result = "8";
            results[0].SIR = "R";
            return new DJysqd { HzName = name, YyNumber = Pub.curUserInfo.HospitalID, Sex = "男", AgeS = 60, Sjjm = "肺炎克雷伯菌", Sjrq = new DateTime(2020, 7, 1), MDSTATE = ModelState.ADD, ResultList = results };
        }

        [Fact]
        public void LabRequestsAreNumberedStoredAndCounted()
        {
            As(server.LicA, ServerFixture.A);
            string number;
            DJysqd first = NewRequest("王五");
            // The blank set has four result rows.
            Assert.Equal(4, first.ResultList.Count);
            first.HzName = "";
            // The name is checked before anything is stored, and the message comes back as the
            // result instead of "0".
            Assert.Equal("患者姓名不能为空", Pub.ImService.SaveVYJysqdData(out number, Pub.lic, first));
            first.HzName = "王五";
            Assert.Equal("0", Pub.ImService.SaveVYJysqdData(out number, Pub.lic, first));
            // On success the new request number comes back through the out parameter, starting
            // with IM.
            Assert.StartsWith("IM", number);
            string second;
            Assert.Equal("0", Pub.ImService.SaveVYJysqdData(out second, Pub.lic, NewRequest("赵六")));
            List<DJysqd> requests;
            // Requests are listed by hospital and by Sjrq, which must fall in the range; both
            // requests are dated 1 July 2020.
            Assert.Equal("0", Pub.ImService.GetVYJysqdDataList(out requests, Pub.lic, ServerFixture.A, new DateTime(2020, 7, 1), new DateTime(2020, 7, 31)));
            Assert.Equal(new[] { "王五", "赵六" }, requests.Select(r => r.HzName).OrderBy(n => n));
            List<SusceptibilityResultDto> results;
            Assert.Equal("0", Pub.ImService.GetJysjsqdZj(out results, Pub.lic, number));
            // Reloading by number returns the stored rows, and the row with result 8 keeps its R.
            Assert.Equal("R", results.Single(r => r.Result == "8").SIR);

            // The genotype result lists the genes tested in Jym and the positive ones in JymYyx.
            Assert.Equal("0", Pub.ImService.SaveYmTestResult(Pub.lic, new List<DYmTestResult> { new DYmTestResult { TestNO = number, Jym = "KPC,NDM", JymYyx = "KPC阳性", Bblx = "菌株" } }));
            VJysqdTj statistics = new VJysqdTj();
            Assert.Equal("0", statistics.GetData());
            // Eight rows: the two requests with four result rows each.
            Assert.Equal(8, statistics.CacheList.Count);
            VJysqdTjData row = statistics.CacheList.Single(r => r.Sjbh == number && r.Jg == "8");
            // Pd is the SIR and Nl is the age with 岁 added. KPC shows the positive text; NDM,
            // tested but not positive, shows 阴性; VIM, never tested, stays empty.
            Assert.Equal(new[] { "R", "60岁", "KPC阳性", "阴性", "" }, new[] { row.Pd, row.Nl, row.KPC, row.NDM, row.VIM });
            second = null;
            DJysqd gone = requests.Single(r => r.HzName == "赵六");
            gone.MDSTATE = ModelState.DEL;
            // A DEL state turns the save into a delete; sending the same request again finds
            // nothing to delete and says so.
            Assert.Equal("0", Pub.ImService.SaveVYJysqdData(out second, Pub.lic, gone));
            Assert.Equal("检验申请单不存在", Pub.ImService.SaveVYJysqdData(out second, Pub.lic, gone));
        }

        [Fact]
        public void QualityIndicatorsAreSavedByQuarterAndSummedInTheReport()
        {
            // Hospital A has 12 infections among 800 patients and B has 8 among 200; each
            // hospital's indicators are saved under its own licence.
            foreach (var (lic, hospital, patients, infected) in new[] { (server.LicA, ServerFixture.A, 800, 12), (server.LicB, ServerFixture.B, 200, 8) })
            {
                As(lic, hospital);
                VSsxYygrzlzb indicators = new VSsxYygrzlzb { YyCode = hospital, Year = 2020, IsSbn = 2, TqZyhzZs = patients, XfsGrZrs = patients + 1 };
                // One more infected person than there are patients is refused before saving, and
                // the message starts with the rule that was broken.
                Assert.StartsWith("新发生医院感染的总人数不能大于同期住院患者总数", indicators.Save());
                indicators.XfsGrZrs = infected;
                Assert.Equal("0", indicators.Save());
                // A successful save writes the new row's Id back into the view model.
                Assert.True(indicators.Id > 0);
            }
            // After the loop the session belongs to B, so asking to fill in A's data is refused.
            Assert.Equal("只能填报本院的数据！", Pub.ImService.Sfxytcsj(Pub.lic, ServerFixture.A));
            VSsxYygrzlzb own = new VSsxYygrzlzb();
            Assert.Equal("0", own.GetData(ServerFixture.B));
            Assert.Contains(own.YyList, q => q.Year == 2020 && q.IsSbn == 2);

            // With an empty Tjfw the report sums all hospitals: 800 + 200 = 1000 patients, and (12
            // + 8) / 1000 gives 2.00 percent.
            VRepSsxzb report = new VRepSsxzb { SDate = new DateTime(2020, 1, 1), EDate = new DateTime(2020, 10, 1), Tjfw = "", Isxq = false };
            Assert.Equal("0", report.GetData());
            Assert.Equal(1000, report.RepStaticList.Single().TqZyhzZs);
            Assert.Equal(2.00m, report.RepStaticList.Single().XfsGrRate);
            // With AYY the report gives one row per hospital: 12 / 800 = 1.50 and 8 / 200 = 4.00
            // percent.
            report.Tjfw = "AYY";
            Assert.Equal("0", report.GetData());
            Assert.Equal(new decimal?[] { 1.50m, 4.00m }, report.RepStaticList.OrderBy(r => r.XfsGrRate).Select(r => r.XfsGrRate));
        }

        [Fact]
        public void InspectionsSurveysAndMonthlyIndicatorsAreStoredAndListed()
        {
            As(server.LicA, ServerFixture.A);
            List<InspectionItemDto> items;
            // An empty code returns the three blank items of a new inspection.
            Assert.Equal("0", Pub.ImService.GetYygrglxzdcbList(out items, Pub.lic, ""));
            Assert.Equal(3, items.Count);
            items[0].Yymc = "锦江区人民医院";
            items[0].Dcsj = new DateTime(2020, 6, 1);
            items.ForEach(i => i.MDSTATE = ModelState.ADD);
            string code;
            // The first save creates the code; saving the third item with that code adds it to the
            // same inspection, which then lists all three.
            Assert.Equal("0", Pub.ImService.FKSaveYygrglxzdcb(out code, Pub.lic, items.Take(2).ToList()));
            Assert.Equal("0", Pub.ImService.FKSaveYygrglxzdcb(out code, Pub.lic, items.Skip(2).Select(i => { i.Code = code; return i; }).ToList()));
            Assert.Equal("0", Pub.ImService.GetYygrglxzdcbList(out items, Pub.lic, code));
            Assert.Equal(3, items.Count);
            // The date and name filters find the inspection by its Dcsj and by part of the Yymc
            // set on its first item.
            Assert.Equal("0", Pub.ImService.GetYygrglxzdcbListByDate(out items, Pub.lic, new DateTime(2020, 5, 1), new DateTime(2020, 6, 30), "锦江"));
            Assert.Equal(code, Assert.Single(items).Code);

            // A MOD for a survey that does not exist is refused; ADD creates the survey from the
            // JSON cells, each a Uid with its Value.
            Assert.Equal("调查表不存在", Pub.ImService.FKSaveYygrglxzdcb_cd(Pub.lic, "[]", "XZ1", ModelState.MOD));
            Assert.Equal("0", Pub.ImService.FKSaveYygrglxzdcb_cd(Pub.lic, "[{\"Uid\":\"cws\",\"Value\":\"120\"}]", "XZ1", ModelState.ADD));
            List<InspectionDetailDto> cells;
            Assert.Equal("0", Pub.ImService.GetYygrglxzdcb_cdList(out cells, Pub.lic, "XZ1"));
            // Three cells come back, and only the one that was given a value has one.
            Assert.Equal(new[] { "120", null, null }, cells.Select(c => c.Value));
            List<DDcbQuery> surveys;
            Assert.Equal("0", Pub.ImService.GetYygrglxzdcb_cdListByDate(out surveys, Pub.lic, DateTime.Today, DateTime.Today, "230244"));
            Assert.Equal("锦江区", Assert.Single(surveys).Region);
            // The export has one column per Uid; the code 230245 matches no survey, while 23 finds
            // the one just saved.
            DataTable export = Pub.ImService.GetYygrglxzdcb_cdListByDateToImport(DateTime.Today, DateTime.Today, "230245");
            Assert.Equal(0, export.Rows.Count);
            Assert.Equal("120", Pub.ImService.GetYygrglxzdcb_cdListByDateToImport(DateTime.Today, DateTime.Today, "23").Rows[0]["cws"]);

            DYygrfdppdcb burden = new DYygrfdppdcb { Tbyy = ServerFixture.A, Tbsj = new DateTime(2020, 3, 1), MDSTATE = ModelState.ADD };
            burden.YygrfdppdcbMxList.Add(new InfectionMatchCaseDTO { MDSTATE = ModelState.ADD });
            // A burden survey is saved together with its detail rows in one call, and a second
            // survey for the same hospital in the same year is refused.
            Assert.Equal("0", Pub.ImService.SaveYygrfdppdcbList(Pub.lic, new List<DYygrfdppdcb> { burden }));
            Assert.StartsWith("当前年份调查表已经存在", Pub.ImService.SaveYygrfdppdcbList(Pub.lic, new List<DYygrfdppdcb> { new DYygrfdppdcb { Tbyy = ServerFixture.A, Tbsj = new DateTime(2020, 9, 1) } }));
            SurveyViewModel survey = new SurveyViewModel { SDate = new DateTime(2020, 1, 1), EDate = new DateTime(2020, 12, 31) };
            Assert.Equal("0", survey.GetData());
            DYygrfdppdcb stored;
            // Loading by the code shown in the list brings the details back with IDs assigned by
            // the store.
            Assert.Equal("0", Pub.ImService.GetYygrfdppdcbDetailsList(out stored, Pub.lic, new DYygrfdppdcb { Code = Assert.Single(survey.VYygrfdppdcbDataList).Code }));
            Assert.True(Assert.Single(stored.YygrfdppdcbMxList).ID > 0);
            // A new survey is picked from the list like a stored one.
            survey.Add();
            // Selecting an entry loads that survey into Yygrfdppdcb. The new survey sits first and
            // the stored one second, which is the entry the next step loads.
            survey.VYygrfdppdcbDataList[0].IsSelected = true;
            Assert.Equal(ModelState.ADD, survey.Yygrfdppdcb.MDSTATE);
            // A delete the service refuses is reported, not taken for done.
            survey.GetDataByCode(survey.VYygrfdppdcbDataList[1]);
            // With a licence the service refuses, Del returns the service's message. The licence
            // is restored at once because Pub.lic is static and later calls share it.
            Pub.lic = "x";
            Assert.NotEqual("0", survey.Del());
            Pub.lic = server.LicA;

            ReportViewModel monthly = new ReportViewModel();
            // A month with no saved indicators still gives three rows to fill in.
            Assert.Equal("0", monthly.GetData("202005"));
            Assert.Equal(3, monthly.VYyzlglykzzbExDataList.Count);
            monthly.VYyzlglykzzbExDataList[0].Fz = 3;
            monthly.VYyzlglykzzbExDataList[0].Fm = 150;
            Assert.Equal("0", monthly.SaveData());
            Assert.Equal("0", monthly.GetData("202005"));
            // The saved denominator comes back for the same month, while the next month's rows
            // stay empty, so values are kept per month.
            Assert.Equal(150, monthly.VYyzlglykzzbExDataList[0].Fm);
            Assert.Equal("0", monthly.GetData("202006"));
            Assert.Null(monthly.VYyzlglykzzbExDataList[0].Fm);
        }
    }
}
