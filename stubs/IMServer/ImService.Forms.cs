// Part of the IM server stand-in (see Program.cs): the IM service's forms. Lab requests for CRE
// testing with their results, the quarterly quality indicators and their report, inspections,
// status surveys, the burden survey and the monthly quality-control indicators.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Script.Serialization;
using IMServiceModel.IMService;
using InfectionMonitorDTO;
using SysPub.Enums;

namespace IMServer
{
    public partial class ImService
    {
        #region lab requests (CRE testing)
        public string GetVYJysqdDataList(out List<DJysqd> model, string lic, string yynumber, DateTime sDate, DateTime eDate)
        {
            return Session.Read(lic, out model, s => Store.Rows<DJysqd>(s.Hospital).Where(r => r.YyNumber == yynumber && r.Sjrq.HasValue
                    && r.Sjrq.Value.Date >= sDate.Date && r.Sjrq.Value.Date <= eDate.Date).ToList());
        }

        public string GetVYJysqdData(out DJysqd model, string lic, string number)
        {
            Session s = Session.Of(lic);
            model = s.Ok ? Store.Rows<DJysqd>(s.Hospital).Find(r => r.SjNumber == number) : null;
            return !s.Ok || model != null ? s.Result : "检验申请单不存在";
        }

        /// <summary>
        /// Adds (a new number "IM..." is handed back), changes or (MDSTATE DEL) removes a request.
        /// </summary>
        public string SaveVYJysqdData(out string number, string lic, DJysqd model)
        {
            Session s = Session.Of(lic);
            number = model.SjNumber;
            if (!s.Ok) return s.Result;
            if (model.MDSTATE == ModelState.DEL)
            {
                return Store.Remove<DJysqd>(s.Hospital, r => r.SjNumber == model.SjNumber) > 0 ? "0" : "检验申请单不存在";
            }
            if (string.IsNullOrEmpty(model.HzName)) return "患者姓名不能为空";
            if (model.MDSTATE == ModelState.ADD || string.IsNullOrEmpty(model.SjNumber))
            {
                int id = Store.NewId();
                model.Id = id;
                model.SjNumber = number = "IM" + DateTime.Now.ToString("yyyyMMdd") + id.ToString("D4");
            }
            else if (!Store.Rows<DJysqd>(s.Hospital).Exists(r => r.SjNumber == model.SjNumber)) return "检验申请单不存在";
            if (string.IsNullOrEmpty(model.YyNumber)) model.YyNumber = s.Hospital;
            model.Tbsj = model.Tbsj ?? DateTime.Now;
            model.MDSTATE = ModelState.NONE;
            // Rows without a test code (the screen's "add" row) are no results.
            model.ResultList = (model.ResultList ?? new List<SusceptibilityResultDto>()).Where(r => !string.IsNullOrEmpty(r.ResutCode)).ToList();
            foreach (SusceptibilityResultDto result in model.ResultList)
            {
                result.SjNumber = model.SjNumber;
                if (result.Id == 0) result.Id = Store.NewId();
            }
            Store.Put(s.Hospital, model, r => r.SjNumber == model.SjNumber);
            return "0";
        }

        /// <summary>
        /// The request's susceptibility results; for a request without any, one empty row for each
        /// drug test of the dictionary.
        /// </summary>
        public string GetJysjsqdZj(out List<SusceptibilityResultDto> modelist, string lic, string number)
        {
            Session s = Session.Of(lic);
            DJysqd request = s.Ok ? Store.Rows<DJysqd>(s.Hospital).Find(r => r.SjNumber == number) : null;
            modelist = !s.Ok ? null : request != null && request.ResultList != null && request.ResultList.Count > 0 ? request.ResultList
                : Dict<DrugResultDto>().Select(d => new SusceptibilityResultDto { ResutCode = d.Code, ResultName = d.Name, SjNumber = number }).ToList();
            return s.Result;
        }

        public string GetJysqdYmResult(out List<DrugResultDto> modList, string lic)
        {
            return Session.Read(lic, out modList, s => Dict<DrugResultDto>());
        }

        public string GetYmTestResult(out DYmTestResult model, string lic, string testno)
        {
            return Session.Read(lic, out model, s => Store.Rows<DYmTestResult>(s.Hospital).Find(r => r.TestNO == testno) ?? new DYmTestResult { TestNO = testno });
        }

        public string SaveYmTestResult(string lic, List<DYmTestResult> modelList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (DYmTestResult result in modelList)
            {
                if (string.IsNullOrEmpty(result.TestNO)) return "检验编号不能为空";
                if (result.ID == 0) result.ID = Store.NewId();
                result.MDSTATE = ModelState.NONE;
                Store.Put(s.Hospital, result, r => r.TestNO == result.TestNO);
            }
            return "0";
        }

        public string GetJysqdBrxx(out DJysqdbrxq model, string lic, string sjNumber)
        {
            return Session.Read(lic, out model, s => Store.Rows<DJysqdbrxq>(s.Hospital).Find(r => r.SjNumber == sjNumber) ?? new DJysqdbrxq { SjNumber = sjNumber, YyNumber = s.Hospital });
        }

        public string SaveJysqdBrxx(string lic, DJysqdbrxq model)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (!Store.Rows<DJysqd>(s.Hospital).Exists(r => r.SjNumber == model.SjNumber)) return "检验申请单不存在";
            if (model.ID == 0) model.ID = Store.NewId();
            model.YyNumber = model.YyNumber ?? s.Hospital;
            model.MDSTATE = ModelState.NONE;
            Store.Put(s.Hospital, model, r => r.SjNumber == model.SjNumber);
            return "0";
        }

        /// <summary>
        /// One row for each susceptibility result of each of the hospital's requests (one row for
        /// a request without results), with the request's test result and gene findings.
        /// </summary>
        public string GetJysqdTj(out List<TestStatisticsDto> modelList, string lic)
        {
            Session s = Session.Of(lic);
            modelList = null;
            if (!s.Ok) return s.Result;
            List<DYmTestResult> tests = Store.Rows<DYmTestResult>(s.Hospital);
            string[] genes = { "KPC", "NDM", "VIM", "IMP", "OXA" };
            modelList = Store.Rows<DJysqd>(s.Hospital).OrderBy(r => r.SjNumber).SelectMany(r =>
            {
                DYmTestResult test = tests.Find(t => t.TestNO == r.SjNumber) ?? new DYmTestResult();
                List<string> findings = (test.JymYyx ?? "").Split(',').ToList();
                Func<string, string> gene = g => findings.FirstOrDefault(f => f.StartsWith(g)) ?? ((test.Jym ?? "").Contains(g) ? "阴性" : "");
                List<SusceptibilityResultDto> results = r.ResultList != null && r.ResultList.Count > 0 ? r.ResultList : new List<SusceptibilityResultDto> { new SusceptibilityResultDto() };
                return results.Select(x => new TestStatisticsDto
                {
                    Sjyymc = r.YyName, Sjbh = r.SjNumber, Sjzt = r.Status, Sz = r.Dwsz, Xq = r.Dwxq, Hzxm = r.HzName, Xb = r.Sex,
                    Nl = (r.AgeS.HasValue ? r.AgeS + "岁" : "") + (r.AgeY.HasValue ? r.AgeY + "月" : "") + (r.AgeT.HasValue ? r.AgeT + "天" : ""),
                    Sjjm = r.Sjjm, Qtsjjm = r.SjjmQt, Bbbw = r.Bbbw, Qtbbbw = r.BbbwQt, Sjrq = r.Sjrq.HasValue ? r.Sjrq.Value.ToString("yyyy-MM-dd") : "",
                    Sjxjpd = r.Sjxjpd, Bblx = test.Bblx, Bblxqt = test.BblxQt, Jyxjg = r.Pyjg, Nmae = x.ResultName, Ff = x.Ff, Jg = x.Result, Pd = x.SIR,
                    KPC = gene(genes[0]), NDM = gene(genes[1]), VIM = gene(genes[2]), IMP = gene(genes[3]), OXA = gene(genes[4]),
                    wjc = (test.Jym ?? "").Contains("未检出5种主要碳青霉烯酶") ? "是" : ""
                });
            }).ToList();
            return "0";
        }
        #endregion

        #region quarterly quality indicators (IsSbn is the quarter)
        private static DateTime QuarterStart(InfectionIndicatorDetailDTO report)
        {
            return new DateTime(report.Year ?? 1, (report.IsSbn ?? 1) * 3 - 2, 1);
        }

        /// <summary>
        /// The hospital's quarters: those it has reported, and the last quarter before today.
        /// </summary>
        public string GetSsxYygrzlzbData(out List<InfectionIndicatorListDTO> _modList, string lic, string yycode)
        {
            Session s = Session.Of(lic);
            _modList = null;
            if (!s.Ok) return s.Result;
            List<InfectionIndicatorDetailDTO> reports = Store.Rows<InfectionIndicatorDetailDTO>().FindAll(r => r.YyCode == yycode);
            DateTime last = new DateTime(DateTime.Today.Year, (DateTime.Today.Month - 1) / 3 * 3 + 1, 1).AddMonths(-3);
            _modList = reports.Select(r => new InfectionIndicatorListDTO { ID = r.ID, YyCode = yycode, Year = r.Year, IsSbn = r.IsSbn }).ToList();
            if (!reports.Exists(r => r.Year == last.Year && r.IsSbn == (last.Month + 2) / 3))
                _modList.Add(new InfectionIndicatorListDTO { YyCode = yycode, Year = last.Year, IsSbn = (last.Month + 2) / 3 });
            _modList = _modList.OrderBy(r => r.Year).ThenBy(r => r.IsSbn).ToList();
            return "0";
        }

        public string GetZbMxData(out InfectionIndicatorDetailDTO model, string lic, string yycode, int year, int sxbn)
        {
            return Session.Read(lic, out model, s => Store.Rows<InfectionIndicatorDetailDTO>().Find(r => r.YyCode == yycode && r.Year == year && r.IsSbn == sxbn)
                    ?? new InfectionIndicatorDetailDTO { YyCode = yycode, Year = year, IsSbn = sxbn });
        }

        public string SaveSsxYygrzlzb(string lic, InfectionIndicatorDetailDTO model)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (model.YyCode != s.Hospital) return "只能填报本院的数据！";
            if (model.Year == null || model.IsSbn == null || model.IsSbn < 1 || model.IsSbn > 4) return "年份和季度不正确";
            if (model.ID == 0) model.ID = Store.NewId();
            model.MDSTATE = ModelState.NONE;
            Store.Put(s.Hospital, model, r => r.Year == model.Year && r.IsSbn == model.IsSbn);
            return "0";
        }

        /// <summary>
        /// The indicator counts of the quarters from sdate to edate, summed by the scope tjfw ("",
        /// 本院, 本市, BSQX by borough, ASZ by city, AYY by hospital, or city codes), of the
        /// hospitals whose level, nature and region are in yydj, yyxz and yyfw (names, comma
        /// separated, empty for all); isxq gives one row for each hospital.
        /// </summary>
        public string GetRepStaticSsxDataList(out List<InfectionIndicatorDetailDTO> _modList, string lic, DateTime sdate, DateTime edate, string tjfw, string yydj, string yyxz, string yyfw, string yydm, bool isxq)
        {
            Session s = Session.Of(lic);
            _modList = null;
            if (!s.Ok) return s.Result;
            SystemSettings own = SettingsOf(yydm) ?? new SystemSettings();
            Func<string, string, bool> among = (list, value) => string.IsNullOrEmpty(list) || list.Split(',').Contains(value);
            string[] scopes = (tjfw ?? "").Split(',');
            var rows = Store.Rows<InfectionIndicatorDetailDTO>().Where(r => QuarterStart(r) >= sdate.Date && QuarterStart(r) <= edate.Date)
                .Select(r => new { Report = r, Hospital = SettingsOf(r.YyCode) ?? new SystemSettings { HospitalID = r.YyCode } })
                .Where(r => among(yydj, NameOf("YYDJ", r.Hospital.HPLeve)) && among(yyxz, NameOf("YYXZ", r.Hospital.HPNature)) && among(yyfw, r.Hospital.Yyfw))
                .Where(r => scopes.Any(scope => scope == "" || scope == "ASZ" || scope == "AYY" || (scope == "本院" && r.Hospital.HospitalID == yydm)
                    || ((scope == "本市" || scope == "BSQX") && r.Hospital.City == own.City) || scope == r.Hospital.City))
                .GroupBy(r => isxq || scopes.Contains("AYY") || scopes.Contains("本院") ? r.Hospital.HospitalName
                    : scopes.Contains("BSQX") ? (Dict<DicBorough>().Where(b => b.BoroId == r.Hospital.Borough).Select(b => b.Borough).FirstOrDefault() ?? "")
                    : scopes.Contains("ASZ") || scopes.Any(c => Dict<DicCity>().Exists(d => d.CityId == c)) ? (Dict<DicCity>().Where(c => c.CityId == r.Hospital.City).Select(c => c.City).FirstOrDefault() ?? "")
                    : scopes.Contains("本市") ? (Dict<DicCity>().Where(c => c.CityId == own.City).Select(c => c.City).FirstOrDefault() ?? "") : "全部");
            var counts = typeof(InfectionIndicatorDetailDTO).GetProperties().Where(p => p.PropertyType == typeof(int?) && p.Name != "Year" && p.Name != "IsSbn").ToList();
            _modList = rows.OrderBy(g => g.Key).Select(g =>
            {
                InfectionIndicatorDetailDTO sum = new InfectionIndicatorDetailDTO { Name = g.Key };
                counts.ForEach(p => p.SetValue(sum, g.Sum(r => (int?)p.GetValue(r.Report) ?? 0)));
                return sum;
            }).ToList();
            return "0";
        }
        #endregion

        #region inspections (督查表: items under one code, the first carrying the header)
        public string GetYygrglxzdcbList(out List<InspectionItemDto> modList, string lic, string code)
        {
            return Session.Read(lic, out modList, s => (string.IsNullOrEmpty(code) ? Dict<InspectionItemDto>() : Store.Rows<InspectionItemDto>(s.Hospital).FindAll(r => r.Code == code))
                    .OrderBy(r => r.OrderID).ToList());
        }

        /// <summary>
        /// The first item (the header) of each inspection surveyed in the range whose hospital
        /// name holds name.
        /// </summary>
        public string GetYygrglxzdcbListByDate(out List<InspectionItemDto> modList, string lic, DateTime sDate, DateTime eDate, string name)
        {
            return Session.Read(lic, out modList, s => Store.Rows<InspectionItemDto>(s.Hospital).GroupBy(r => r.Code).Select(g => g.OrderBy(r => r.OrderID).ThenBy(r => r.ID).First())
                    .Where(r => r.Dcsj.HasValue && r.Dcsj.Value.Date >= sDate.Date && r.Dcsj.Value.Date <= eDate.Date && (string.IsNullOrEmpty(name) || (r.Yymc ?? "").Contains(name)))
                    .OrderBy(r => r.Dcsj).ToList());
        }

        /// <summary>
        /// Saves a batch of items by the first item's MDSTATE: a new inspection gets a code (handed
        /// back; later batches send it), a change replaces the items by ID, DEL removes them all.
        /// </summary>
        public string FKSaveYygrglxzdcb(out string code, string lic, List<InspectionItemDto> modList)
        {
            Session s = Session.Of(lic);
            code = modList.Count > 0 ? modList[0].Code : null;
            if (!s.Ok) return s.Result;
            if (modList.Count == 0) return "没有要保存的数据";
            string key = code;
            if (modList[0].MDSTATE == ModelState.DEL)
            {
                return Store.Remove<InspectionItemDto>(s.Hospital, r => r.Code == key) > 0 ? "0" : "督查表不存在";
            }
            if (string.IsNullOrEmpty(code)) code = "DC" + Store.NewId();
            foreach (InspectionItemDto item in modList)
            {
                item.Code = code;
                if (item.ID == 0) item.ID = Store.NewId();
                item.MDSTATE = ModelState.NONE;
                Store.Put(s.Hospital, item, r => r.ID == item.ID);
            }
            return "0";
        }

        /// <summary>
        /// One status survey (现状调查表): its cells' values by Uid.
        /// </summary>
        private class StatusSurvey
        {
            public string Code, HospitalName, Region, Area, Reporter;
            public DateTime SurveyDate;
            public List<InspectionDetailDto> Cells;
        }

        public string GetYygrglxzdcb_cdList(out List<InspectionDetailDto> modList, string lic, string code)
        {
            Session s = Session.Of(lic);
            modList = null;
            if (!s.Ok) return s.Result;
            StatusSurvey survey = Store.Rows<StatusSurvey>(s.Hospital).Find(r => r.Code == code);
            modList = Dict<InspectionDetailDto>().OrderBy(c => c.OrderID).Select(c =>
            {
                InspectionDetailDto cell = Copy<InspectionDetailDto>(c);
                InspectionDetailDto saved = survey == null ? null : survey.Cells.Find(v => v.Uid == c.Uid);
                cell.Value = saved == null ? c.Value : saved.Value;
                return cell;
            }).ToList();
            return "0";
        }

        /// <summary>
        /// model is the survey's cells as JSON, a list of {Uid, Value}.
        /// </summary>
        public string FKSaveYygrglxzdcb_cd(string lic, string model, string code, ModelState mState)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            if (string.IsNullOrEmpty(code)) return "调查表编码不能为空";
            bool exists = Store.Rows<StatusSurvey>(s.Hospital).Exists(r => r.Code == code);
            if (mState == ModelState.DEL) return Store.Remove<StatusSurvey>(s.Hospital, r => r.Code == code) > 0 ? "0" : "调查表不存在";
            if (mState == ModelState.ADD && exists) return "调查表已存在";
            if (mState == ModelState.MOD && !exists) return "调查表不存在";
            SystemSettings hospital = SettingsOf(s.Hospital) ?? new SystemSettings();
            DicBorough borough = Dict<DicBorough>().Find(b => b.BoroId == hospital.Borough);
            StatusSurvey survey = new StatusSurvey
            {
                Code = code, HospitalName = hospital.HospitalName, Area = hospital.Province + hospital.City + hospital.Borough,
                Region = borough == null ? "" : borough.Borough, Reporter = s.User, SurveyDate = DateTime.Now,
                Cells = new JavaScriptSerializer().Deserialize<List<InspectionDetailDto>>(model ?? "[]") ?? new List<InspectionDetailDto>()
            };
            Store.Put(s.Hospital, survey, r => r.Code == code);
            return "0";
        }

        private static List<StatusSurvey> SurveysIn(DateTime sDate, DateTime eDate, string area)
        {
            return Store.Rows<StatusSurvey>().Where(r => r.SurveyDate.Date >= sDate.Date && r.SurveyDate.Date <= eDate.Date && (r.Area ?? "").StartsWith(area ?? ""))
                .OrderBy(r => r.SurveyDate).ToList();
        }

        /// <summary>
        /// The surveys of the range made by hospitals of the area code name.
        /// </summary>
        public string GetYygrglxzdcb_cdListByDate(out List<DDcbQuery> modList, string lic, DateTime sDate, DateTime eDate, string name)
        {
            return Session.Read(lic, out modList, s => SurveysIn(sDate, eDate, name).Select(r => new DDcbQuery { Code = r.Code, Region = r.Region, HospitalName = r.HospitalName,
                    Reporter = r.Reporter, SurveyDate = r.SurveyDate.ToString("yyyy-MM-dd"), ReportDate = r.SurveyDate.ToString("yyyy-MM-dd HH:mm") }).ToList());
        }

        /// <summary>
        /// The same surveys as a table for export: one column for each cell of the form.
        /// </summary>
        public DataTable GetYygrglxzdcb_cdListByDateToImport(DateTime sDate, DateTime eDate, string name)
        {
            DataTable table = new DataTable("Yygrglxzdcb_cd");
            table.Columns.Add("编码");
            table.Columns.Add("地区");
            table.Columns.Add("医院");
            table.Columns.Add("调查日期");
            List<InspectionDetailDto> cells = Dict<InspectionDetailDto>().Where(c => !string.IsNullOrEmpty(c.Uid)).OrderBy(c => c.OrderID).ToList();
            cells.ForEach(c => table.Columns.Add(c.Uid, typeof(string)).Caption = c.Name);
            foreach (StatusSurvey survey in SurveysIn(sDate, eDate, name))
            {
                DataRow row = table.NewRow();
                row[0] = survey.Code;
                row[1] = survey.Region;
                row[2] = survey.HospitalName;
                row[3] = survey.SurveyDate.ToString("yyyy-MM-dd");
                cells.ForEach(c => row[c.Uid] = survey.Cells.Where(v => v.Uid == c.Uid).Select(v => v.Value).FirstOrDefault() ?? "");
                table.Rows.Add(row);
            }
            return table;
        }
        #endregion

        #region burden survey (one a year) and monthly quality-control indicators
        public string GetYygrfdppdcbList(out List<DYygrfdppdcb> modelList, string lic, string hospitalID, DateTime? sDate, DateTime? eDate)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<DYygrfdppdcb>(s.Hospital).Where(r => r.Tbyy == hospitalID && (sDate == null || (r.Tbsj.HasValue && r.Tbsj.Value.Date >= sDate.Value.Date))
                    && (eDate == null || (r.Tbsj.HasValue && r.Tbsj.Value.Date <= eDate.Value.Date))).OrderByDescending(r => r.Tbsj).ToList());
        }

        public string GetYygrfdppdcbDetailsList(out DYygrfdppdcb resultModel, string lic, DYygrfdppdcb model)
        {
            Session s = Session.Of(lic);
            resultModel = s.Ok ? Store.Rows<DYygrfdppdcb>(s.Hospital).Find(r => r.Code == model.Code) : null;
            return !s.Ok || resultModel != null ? s.Result : "调查表不存在";
        }

        /// <summary>
        /// Adds, changes or (MDSTATE DEL) removes each survey; entries of its lists marked DEL are
        /// dropped, new entries get IDs.
        /// </summary>
        public string SaveYygrfdppdcbList(string lic, List<DYygrfdppdcb> modelList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (DYygrfdppdcb survey in modelList)
            {
                if (survey.MDSTATE == ModelState.DEL)
                {
                    Store.Remove<DYygrfdppdcb>(s.Hospital, r => r.Code == survey.Code);
                    continue;
                }
                if (survey.Tbsj == null || string.IsNullOrEmpty(survey.Tbyy)) return "填报时间和填报医院不能为空";
                if (Store.Rows<DYygrfdppdcb>(s.Hospital).Exists(r => r.Code != survey.Code && r.Tbsj.HasValue && r.Tbsj.Value.Year == survey.Tbsj.Value.Year))
                    return "当前年份调查表已经存在，请重新确认！一年只能添加一份调查表。";
                if (string.IsNullOrEmpty(survey.Code)) survey.Code = "FD" + Store.NewId();
                if (survey.ID == 0) survey.ID = Store.NewId();
                survey.MDSTATE = ModelState.NONE;
                survey.YygrfdppdcbMxList = (survey.YygrfdppdcbMxList ?? new List<InfectionMatchCaseDTO>()).Where(m => m.MDSTATE != ModelState.DEL).ToList();
                survey.YygrfdppdcbMxList.ForEach(m => { if (m.ID == 0) m.ID = Store.NewId(); m.MDSTATE = ModelState.NONE; });
                if (survey.Yygrglbddcb != null)
                {
                    survey.Yygrglbddcb.RyjgList = (survey.Yygrglbddcb.RyjgList ?? new List<InfectionSurveyStaffDto>()).Where(m => m.MDSTATE != ModelState.DEL).ToList();
                    survey.Yygrglbddcb.RyjgList.ForEach(m => { if (m.ID == 0) m.ID = Store.NewId(); m.MDSTATE = ModelState.NONE; });
                    survey.Yygrglbddcb.MDSTATE = ModelState.NONE;
                }
                if (survey.YygrglbddcbSy != null) survey.YygrglbddcbSy.MDSTATE = ModelState.NONE;
                Store.Put(s.Hospital, survey, r => r.Code == survey.Code);
            }
            return "0";
        }

        /// <summary>
        /// Each indicator of the dictionary for the month (yyyyMM): what is stored, or an empty row.
        /// </summary>
        public string GetYyzlglykzzbList(out List<DYyzlglykzzbEx> modelList, string lic, string yearmonth)
        {
            Session s = Session.Of(lic);
            modelList = null;
            if (!s.Ok) return s.Result;
            DateTime month = YearMonth(yearmonth);
            List<DYyzlglykzzbEx> stored = Store.Rows<DYyzlglykzzbEx>(s.Hospital).FindAll(r => SameMonth(r.MDate, month));
            modelList = Dict<ControlItemDictionary>().OrderBy(d => d.OrderID)
                .Select(d => stored.Find(r => r.Code == d.Code) ?? new DYyzlglykzzbEx { Code = d.Code, Name = d.Name, MDate = month, HospitalID = s.Hospital }).ToList();
            return "0";
        }

        public string SaveYyzlglykzzbList(string lic, List<DYyzlglykzzbEx> modelList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (DYyzlglykzzbEx row in modelList)
            {
                if (!Dict<ControlItemDictionary>().Exists(d => d.Code == row.Code)) return "指标不存在";
                row.MDate = MonthOf(row.MDate);
                row.HospitalID = s.Hospital;
                if (row.ID == 0) row.ID = Store.NewId();
                row.MDSTATE = ModelState.NONE;
                Store.Put(s.Hospital, row, r => r.Code == row.Code && SameMonth(r.MDate, row.MDate));
            }
            return "0";
        }
        #endregion
    }
}
