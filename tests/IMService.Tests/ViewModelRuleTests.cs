/*
 * Drives the view models against shared static state and checks their results. ImServiceAnswers
 * holds the rows the IM service calls give back, a Result text, a server clock Now and a Calls
 * log. Pub.curUserInfo holds the current user. Each test fills the answers, calls GetData, Save,
 * AddData or DelData on a view model, and checks the returned text ("0" or the messages), the rows
 * the view model kept, and the argument arrays it sent. Every test starts from a reset, so answers
 * and the call log never leak between tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IMServiceModel;
using IMServiceModel.IMService;
using IMServiceModel.ViewModel;
using InfectionMonitorDTO;
using SysPub.Enums;
using Xunit;

namespace IMService.Tests
{
    /// <summary>
    /// The rules 005's view models hold themselves: what they ask the IM service through
    /// IMServiceModel.Pub.ImService, and the rows, totals and rates they build from its answers.
    /// </summary>
    [Collection("IM service")]
    public class ViewModelRuleTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this reset runs before every test. Tests
        /// in the same collection do not run in parallel, which keeps the shared static answers and
        /// log to one test at a time.
        /// </summary>
        public ViewModelRuleTests()
        {
            ImServiceAnswers.Reset();
            // The date rules compare against this clock to the hour, so 14:05 makes any time up to
            // 14:59 on this day acceptable and 15:00 too late.
            ImServiceAnswers.Now = new DateTime(2020, 6, 15, 14, 5, 0);
            // Queries send this user's HospitalID to the service, which is why the surgical report
            // call carries H01 at index 8.
            Pub.curUserInfo = new UserInfo { HospitalID = "H01", Name = "tester" };
        }

        /// <summary>
        /// Each logged call is an object array whose item 0 is the operation name, and whose later
        /// items are the arguments in call order. The filter keeps the log's order, so Single, Last
        /// and index positions in the tests follow the order the view model made its calls.
        /// </summary>
        private static List<object[]> CallsTo(string operation)
        {
            return ImServiceAnswers.Calls.Where(c => (string)c[0] == operation).ToList();
        }

        /// <summary>
        /// One answer row becomes one report row, with the rates worked out from that row's counts.
        /// </summary>
        [Fact]
        public void SurgicalInfectionReport_builds_one_row_per_answer_with_its_rates()
        {
            // The expected rates match a per-hundred ratio of these counts: 12/800×100 = 1.5,
            // 40/800×100 = 5 and 15/60×100 = 25.
            ImServiceAnswers.Details.Add(new InfectionIndicatorDetailDTO { YyCode = "H01", XfsGrZrs = 12, XfsGrZlcs = 40, TqZyhzZs = 800, LbGrbls = 2, JcNjLcs = 15, JcJhptqLcs = 60 });
            ImServiceAnswers.Details.Add(new InfectionIndicatorDetailDTO { YyCode = "H02", TqZyhzZs = 0 });
            var vm = new VRepSsxzb
            {
                SDate = new DateTime(2020, 1, 1),
                // Same hour as the server clock (14:05), so it is not "later than now".
                EDate = new DateTime(2020, 6, 15, 14, 59, 0),
                Yydj = "三级"
            };

            // "0" is the success text: no date or choice message was produced.
            Assert.Equal("0", vm.GetData());

            // Single also proves the report asked the service exactly once.
            var call = CallsTo("GetRepStaticSsxDataList").Single();
            Assert.Equal("LIC-1", call[1]);
            Assert.Equal("三级", call[5]);
            Assert.Equal("H01", call[8]);
            Assert.Equal(2, vm.RepStaticList.Count);
            var first = vm.RepStaticList[0];
            Assert.Equal(12, first.XfsGrZrs);
            Assert.Equal(1.5m, first.XfsGrRate);
            Assert.Equal(5m, first.XfsGrlcRate);
            Assert.Equal(5m, first.LbGrblsRate);
            Assert.Equal(25m, first.JcJhptqLcsRate);
            // No base (0 inpatients): the rate shows 0 rather than failing.
            Assert.Equal(0m, vm.RepStaticList[1].XfsGrRate);
        }

        /// <summary>
        /// An end time in the hour after the clock fails, and an empty view model fails on both the
        /// dates and the choice boxes. Neither case reaches the service.
        /// </summary>
        [Fact]
        public void SurgicalInfectionReport_checks_dates_against_the_server_clock_and_asks_nothing_when_they_fail()
        {
            var vm = new VRepSsxzb
            {
                SDate = new DateTime(2020, 1, 1),
                EDate = new DateTime(2020, 6, 15, 15, 0, 0),
                Tjfw = "全省"
            };
            // 15:00 is in the next hour after the 14:05 clock, so only the end-time message comes
            // back. The filled Tjfw satisfies the choice rule.
            Assert.Equal("结束时间不能大于当前时间、\n", vm.GetData());

            vm = new VRepSsxzb();
            // Every message found is returned together, each ending in a newline, rather than
            // stopping at the first.
            Assert.Equal("时间不能为空！\n范围、等级、性质、方位，请确认至少勾选一个！\n", vm.GetData());
            Assert.Empty(CallsTo("GetRepStaticSsxDataList"));
        }

        /// <summary>
        /// A count above its base blocks the save before any call. An equal count is accepted, and
        /// a save is followed by a reload whose ID becomes the view model's Id.
        /// </summary>
        [Fact]
        public void InfectionIndicator_save_refuses_counts_above_their_base_and_reloads_after_a_save()
        {
            var vm = new VSsxYygrzlzb { YyCode = "H01", Year = 2019, IsSbn = 1, TqZyhzZs = 100, XfsGrZrs = 101, XfsGrZlcs = 100 };
            // 101 new infections against 100 inpatients is refused. This message ends with
            // Environment.NewLine, unlike the "\n" of the date messages.
            Assert.Equal("新发生医院感染的总人数不能大于同期住院患者总数" + Environment.NewLine, vm.Save());
            Assert.Empty(CallsTo("SaveSsxYygrzlzb"));

            // Equal to the base is allowed: the rule only refuses a count greater than it.
            vm.XfsGrZrs = 100;
            // This row is what the reload after the save reads back, and its ID 7 ends up in
            // vm.Id.
            ImServiceAnswers.Details.Add(new InfectionIndicatorDetailDTO { ID = 7, YyCode = "H01", Year = 2019, IsSbn = 1, TqZyhzZs = 100, XfsGrZrs = 100 });
            Assert.Equal("0", vm.Save());

            var saved = (InfectionIndicatorDetailDTO)CallsTo("SaveSsxYygrzlzb").Single()[2];
            Assert.Equal(100, saved.XfsGrZrs);
            Assert.Equal(100, saved.TqZyhzZs);
            // The last call is the reload: licence, hospital code, year and IsSbn taken from the
            // view model.
            Assert.Equal(new object[] { "GetZbMxData", "LIC-1", "H01", 2019, 1 }, ImServiceAnswers.Calls.Last());
            Assert.Equal(7, vm.Id);
        }

        /// <summary>
        /// 120 edited rows go to the service in slices of 50. The first row of each slice carries
        /// the survey header, and any code the service returns is stamped on the rows of the slices
        /// after it.
        /// </summary>
        [Fact]
        public void InspectionList_save_sends_rows_in_batches_of_fifty_with_the_header_on_the_first_of_each()
        {
            var vm = new InspectionListViewModel();
            // 120 rows give 50 + 50 + 20, so the last slice is a short one.
            for (int i = 0; i < 120; i++)
            {
                vm.EditItems.Add(new InspectionItemViewModel { HospitalName = "医院", HospitalCode = "H01", Reviewer = "审查人", ReviewTime = new DateTime(2020, 5, 1), Investigator = "调查人", Issue = "问题", OrderID = i });
            }

            Assert.Equal("0", vm.Save("LIC-1"));

            var batches = CallsTo("FKSaveYygrglxzdcb").Select(c => (List<InspectionItemDto>)c[2]).ToList();
            Assert.Equal(new[] { 50, 50, 20 }, batches.Select(b => b.Count));
            foreach (var batch in batches)
            {
                Assert.Equal("医院", batch[0].Yymc);
                // The survey time sent is the server clock, not the ReviewTime set on the rows.
                Assert.Equal(ImServiceAnswers.Now, batch[0].Dcsj);
                // Rows after the first of a slice go with empty Yymc and Wt and no Dcsj, so the
                // header appears once per slice.
                Assert.All(batch.Skip(1), row => { Assert.Equal("", row.Yymc); Assert.Null(row.Dcsj); Assert.Equal("", row.Wt); });
                Assert.All(batch, row => Assert.Equal(ModelState.ADD, row.MDSTATE));
            }
            // A new survey starts without a code; the code the service gives back goes on the rows
            // of the following batches.
            Assert.Equal("", batches[0][0].Code);
            Assert.Equal("C1", batches[1][0].Code);
            Assert.Equal("C2", batches[2][19].Code);
        }

        /// <summary>
        /// A row that fails its check returns that message and sends no slice at all. Here the
        /// hospital name is the first thing found missing.
        /// </summary>
        [Fact]
        public void InspectionList_save_stops_at_the_first_row_check()
        {
            var vm = new InspectionListViewModel();
            vm.EditItems.Add(new InspectionItemViewModel { Reviewer = "审查人" });
            Assert.Equal("医院名称不能为空！", vm.Save("LIC-1"));
            Assert.Empty(CallsTo("FKSaveYygrglxzdcb"));
        }

        /// <summary>
        /// A refused slice ends the save: its text is returned and the remaining 70 rows are never
        /// sent.
        /// </summary>
        [Fact]
        public void InspectionList_save_stops_at_the_first_batch_the_service_refuses()
        {
            var vm = new InspectionListViewModel();
            for (int i = 0; i < 120; i++)
            {
                vm.EditItems.Add(new InspectionItemViewModel { HospitalName = "医院", Reviewer = "审查人", ReviewTime = new DateTime(2020, 5, 1), OrderID = i });
            }
            ImServiceAnswers.Result = "保存失败";

            Assert.Equal("保存失败", vm.Save("LIC-1"));
            Assert.Single(CallsTo("FKSaveYygrglxzdcb"));
        }

        /// <summary>
        /// The codes are stored as a comma-ended list. Setting the "other" text adds code 4 to the
        /// chosen ones, while assigning the list replaces it.
        /// </summary>
        [Fact]
        public void Survey_code_lists_keep_each_code_once_with_its_comma()
        {
            var survey = new HospitalInfo { ReportingMethods = "1" };
            survey.ReportingMethodsOther = "电话";
            // "1" becomes "1," and the non-empty "other" text adds "4,".
            Assert.Equal("1,4,", survey.ReportingMethods);
            survey.EnvironmentalTestItems = "3";
            survey.EnvironmentalTestItems = "1";
            // The second assignment replaces "3," rather than adding to it.
            Assert.Equal("1,", survey.EnvironmentalTestItems);
        }

        /// <summary>
        /// An empty gene list leaves no findings behind, since each finding belongs to one of the
        /// listed genes.
        /// </summary>
        [Fact]
        public void Clearing_the_genes_drops_the_findings_of_each()
        {
            var result = new VYmTestResult { TestItem = "KPC,NDM", TestFindings = "KPC阳性,NDM阳性" };
            result.TestItem = "";
            Assert.Equal("", result.TestFindings);
        }

        /// <summary>
        /// The list query sends "" as the name for area 510000 and the given name for 510100. The
        /// detail query sends "ABCD" for AB00CD and the code unchanged for ABCDEF. Each answer row
        /// is then wrapped in an item view model.
        /// </summary>
        [Fact]
        public void Survey_queries_by_date_send_the_name_or_the_short_code_the_rules_give()
        {
            var from = new DateTime(2020, 1, 1);
            var to = new DateTime(2020, 2, 1);
            ImServiceAnswers.Items.Add(new InspectionItemDto { ID = 1, Code = "X1", Yymc = "甲医院", Zf = 90 });
            ImServiceAnswers.Queries.Add(new DDcbQuery { Code = "Q1" });
            var list = new InspectionListViewModel();
            var detail = new InspectionDetailViewModel();

            Assert.Equal("0", list.GetData(from, to, "LIC-1", "甲", "510000"));
            Assert.Equal("0", list.GetData(from, to, "LIC-1", "甲", "510100"));
            Assert.Equal("0", detail.GetData(from, to, "LIC-1", "AB00CD"));
            Assert.Equal("0", detail.GetData(from, to, "LIC-1", "ABCDEF"));

            // Argument 4 of each query call holds the name or code the view model chose, in call
            // order.
            Assert.Equal(new[] { "", "甲" }, CallsTo("GetYygrglxzdcbListByDate").Select(c => (string)c[4]));
            Assert.Equal(new[] { "ABCD", "ABCDEF" }, CallsTo("GetYygrglxzdcb_cdListByDate").Select(c => (string)c[4]));
            Assert.Equal("甲医院", list.Items.Single().HospitalName);
            Assert.Equal(90, list.Items.Single().TotalScore);
            Assert.Equal("Q1", detail.DetailItems.Single().Model.Code);
        }

        /// <summary>
        /// Statistics rows are copied field by field, including the member spelled Nmae. A failed
        /// query returns its text and leaves the rows already loaded in CacheList.
        /// </summary>
        [Fact]
        public void TestStatistics_rows_come_from_the_answer_and_a_failed_answer_keeps_them()
        {
            ImServiceAnswers.Statistics.Add(new TestStatisticsDto { Sjbh = "S1", Hzxm = "张三", Nmae = "肺炎克雷伯菌", KPC = "阳性", wjc = "未检出" });
            var vm = new VJysqdTj();

            Assert.Equal("0", vm.GetData());
            var row = vm.CacheList.Single();
            Assert.Equal("S1", row.Sjbh);
            Assert.Equal("张三", row.Hzxm);
            Assert.Equal("肺炎克雷伯菌", row.Nmae);
            Assert.Equal("阳性", row.KPC);
            Assert.Equal("未检出", row.wjc);

            ImServiceAnswers.Result = "查询失败";
            // Any Result other than success comes back as the return text.
            Assert.Equal("查询失败", vm.GetData());
            Assert.Single(vm.CacheList);
        }

        /// <summary>
        /// New ICU rows are checked against the rows GetData loaded. A name already used in the
        /// same year, or a cleaning method differing from that year's, is refused. Missing fields
        /// give one message each, all in one text.
        /// </summary>
        [Fact]
        public void IcuDepartments_are_checked_against_the_loaded_ones_before_a_save()
        {
            ImServiceAnswers.IcuDepartments.Add(new DICUKsxx { ID = 1, Year = 2019, Ksmc = "综合ICU", Hjqjglfs = "自管", Lx = "ICU科室", Cjrq = new DateTime(2019, 3, 4) });
            var vm = new VICUKsxx();
            Assert.Equal("0", vm.GetData("LIC-1"));

            // Same year and name as the loaded row, but "外包" instead of its "自管", so both the
            // method rule and the duplicate rule fail.
            string res = vm.AddData("综合ICU", 2019, 3, 5, 10, "外包", "ICU科室", "LIC-1");
            Assert.Contains("同一年的环境清洁管理方式必须一致", res);
            Assert.Contains("2019年已经存在综合ICU的信息", res);
            res = vm.AddData("", 0, 0, 0, 0, "", "ICU科室", "LIC-1");
            Assert.Contains("ICU科室名称不能为空", res);
            Assert.Contains("年份不正确", res);
            Assert.Contains("环境清洁管理方式不能为空", res);
            Assert.Empty(CallsTo("SaveICUKsxxList"));
            // Id 99 is not among the loaded rows, so there is nothing to delete and no call is
            // made.
            Assert.Equal("没有可删除的数据", vm.DelData(99, "LIC-1"));

            // A new name with the year's own cleaning method passes. The third number argument, 5,
            // becomes Hsrs.
            Assert.Equal("0", vm.AddData("外科ICU", 2019, 3, 5, 10, "自管", "ICU科室", "LIC-1"));
            var sent = (DICUKsxx)CallsTo("SaveICUKsxxList").Single()[2];
            Assert.Equal("外科ICU", sent.Ksmc);
            Assert.Equal(5, sent.Hsrs);
            Assert.Equal(ModelState.ADD, sent.MDSTATE);

            // Deleting a loaded row sends it back with MDSTATE DEL rather than using a separate
            // delete call.
            Assert.Equal("0", vm.DelData(1, "LIC-1"));
            Assert.Equal(ModelState.DEL, ((DICUKsxx)CallsTo("SaveICUKsxxList").Last()[2]).MDSTATE);
            // The page reads dates as yyyy-MM-dd.
            Assert.Contains("\"Cjrq\":\"2019-03-04\"", vm.ZhJson("0"));
        }

        /// <summary>
        /// The hour rule shared by the views: the same hour as the clock passes, the next hour
        /// fails, and an empty date is not checked.
        /// </summary>
        [Fact]
        public void Dates_are_checked_to_the_hour_of_the_server_clock()
        {
            Assert.Equal("", Pub.CheckDataTimeIsAble("时间", new DateTime(2020, 6, 15, 14, 59, 0)));
            Assert.Equal("时间不能大于当前时间、\n", Pub.CheckDataTimeIsAble("时间", new DateTime(2020, 6, 15, 15, 0, 0)));
            Assert.Equal("", Pub.CheckDataTimeIsAble("时间", null));
        }
    }
}
