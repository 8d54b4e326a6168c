// Part of the IM server stand-in (see Program.cs): the surgical-site infection monitoring service
// (IMSsjcContract.ISsjcService, service name IMSsjc) that 007 and 001's upload reach.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using IMSsjcContract;
using IMSsjcContract.DTO;
using SysPub.Enums;
using DataTransfer.Surgery;
using SZXSBDTO;

namespace IMServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public class SsjcService : ISsjcService
    {
        /// <summary>
        /// The body is empty in this stub, so a call returns without checking a token or touching
        /// any stored record.
        /// </summary>
        public void KeepAlive()
        {
        }

        public string GetDicBytList(string lic, out List<DDicByt> modelList)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<DDicByt>(""));
        }

        public string GetDicKjywList(string lic, out List<DDicKjyw> modelList)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<DDicKjyw>(""));
        }

        public string GetWkssjcZd(string lic, out List<DWkssjcMxBase> modelList)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<DWkssjcMxBase>(""));
        }

        public string GetWkssjcByBh(string lic, string bh, out DWkssjc model)
        {
            Session s = Session.Of(lic);
            model = s.Ok ? Store.Rows<DWkssjc>(s.Hospital).Find(r => r.Bh == bh) : null;
            return !s.Ok || model != null ? s.Result : "调查表不存在";
        }

        /// <summary>
        /// The hospital's records operated on between the two dates; ssmc "全部" (or empty) or a code.
        /// </summary>
        public string GetWkssjcList(string lic, DateTime sskssj, DateTime ssjssj, string ssmc, out List<DWkssjc> modelList)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<DWkssjc>(s.Hospital).Where(r => r.Ssrq.HasValue && r.Ssrq.Value.Date >= sskssj.Date && r.Ssrq.Value.Date <= ssjssj.Date
                    && (string.IsNullOrEmpty(ssmc) || ssmc == SSMC.全部.ToString() || r.Ssmc == ssmc)).OrderBy(r => r.Ssrq).ToList());
        }

        private static void Keep(Session s, DWkssjc record)
        {
            if (string.IsNullOrEmpty(record.Bh))
            {
                record.ID = Store.NewId();
                record.Bh = "SS" + record.ID;
            }
            record.Yybm = s.Hospital;
            record.MDSTATE = ModelState.NONE;
            foreach (List<DWkssjckjywbyt> list in new[] { record.KjywList, record.BytList }.Where(l => l != null))
            {
                list.RemoveAll(e => e.MDSTATE == ModelState.DEL);
                list.ForEach(e => { e.Bh = record.Bh; e.MDSTATE = ModelState.NONE; if (e.ID == 0) e.ID = Store.NewId(); });
            }
            Store.Put(s.Hospital, record, r => r.Bh == record.Bh);
        }

        /// <summary>
        /// Adds (a new Bh), changes or (MDSTATE DEL) removes each record; list entries marked DEL
        /// are dropped.
        /// </summary>
        public string SaveWkssjcList(string lic, List<DWkssjc> modelList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (DWkssjc record in modelList)
            {
                if (record.MDSTATE == ModelState.DEL)
                {
                    Store.Remove<DWkssjc>(s.Hospital, r => r.Bh == record.Bh);
                    continue;
                }
                if (record.MDSTATE == ModelState.NONE) continue;
                if (string.IsNullOrEmpty(record.Xm) || record.Ssrq == null) return "姓名和手术日期不能为空";
                if (record.MDSTATE == ModelState.ADD) record.Bh = null;
                else if (!Store.Rows<DWkssjc>(s.Hospital).Exists(r => r.Bh == record.Bh)) return "调查表不存在";
                Keep(s, record);
            }
            return "0";
        }

        /// <summary>
        /// The records of an import; each must name a monitored operation (Ssmc, a code of GetWkssjcZd).
        /// </summary>
        public string ImportWkssjcList(string lic, List<DWkssjcDr> modelList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            DWkssjcDr unknown = modelList.Find(r => !Store.Rows<DWkssjcMxBase>("").Exists(z => z.Code == r.Ssmc));
            if (unknown != null) return unknown.SssbName + "不在监测范围";
            foreach (DWkssjcDr imported in modelList)
            {
                DWkssjc record = ImService.Copy<DWkssjc>(imported);
                record.KjywList = (imported.KjywList ?? new List<KeyDrugDetail>()).Select(d => new DWkssjckjywbyt { Code = d.Code, Name = d.Name }).ToList();
                record.BytList = (imported.BytList ?? new List<ComplicationDetail>()).Select(d => new DWkssjckjywbyt { Code = d.Code, Name = d.Name }).ToList();
                Keep(s, record);
            }
            return "0";
        }

        public string GetWkssjckzcsqkList(string lic, out List<InfectionControlDto> modelList)
        {
            return Session.Read(lic, out modelList, s => Store.Rows<InfectionControlDto>(s.Hospital).OrderBy(r => r.Dcsjn).ThenBy(r => r.Dcsjjd).ToList());
        }

        /// <summary>
        /// The control measures of a quarter (year Dcsjn, quarter Dcsjjd): one row a quarter.
        /// </summary>
        public string SaveWkssjckzcsqkList(string lic, List<InfectionControlDto> modelList)
        {
            Session s = Session.Of(lic);
            if (!s.Ok) return s.Result;
            foreach (InfectionControlDto row in modelList)
            {
                if (row.MDSTATE == ModelState.DEL)
                {
                    Store.Remove<InfectionControlDto>(s.Hospital, r => r.ID == row.ID);
                    continue;
                }
                if (row.MDSTATE == ModelState.NONE) continue;
                if (row.Dcsjn == null || row.Dcsjjd == null) return "调查年份和季度不能为空";
                if (Store.Rows<InfectionControlDto>(s.Hospital).Exists(r => r.Dcsjn == row.Dcsjn && r.Dcsjjd == row.Dcsjjd && r.ID != row.ID))
                    return row.Dcsjn + "年第" + row.Dcsjjd + "季度已经存在";
                if (row.ID == 0) row.ID = Store.NewId();
                row.Bh = row.Bh ?? row.ID.ToString();
                row.Yybm = s.Hospital;
                row.MDSTATE = ModelState.NONE;
                Store.Put(s.Hospital, row, r => r.ID == row.ID);
            }
            return "0";
        }

        /// <summary>
        /// Whether the caller may upload (004's authority check).
        /// </summary>
        public string GetWkssjcQx(string lic, out bool IsQx)
        {
            Session s = Session.Of(lic);
            IsQx = s.Ok && Server.Users.CheckAuthority(s.User, "ImportWkssjcList") == "0";
            return s.Result;
        }

        private static DWkssjcTjMx Row(string ssmc, string xm, int total, int count)
        {
            return new DWkssjcTjMx { Ssmc = ssmc, Xm = xm, Zs = total, Ls = count, Bl = Store.Rate(count, total) };
        }

        /// <summary>
        /// The report of the records operated on in the range, by operation: infections, NNIS risk
        /// index (ASA 3 or more, wound class III or IV, a duration above the operation's 75th
        /// percentile), antibiotics, the items of BytList, and infections by risk index.
        /// </summary>
        public string GetRepSsjc(string lic, DateTime start, DateTime end, out DWkssjcTj model)
        {
            Session s = Session.Of(lic);
            model = null;
            if (!s.Ok) return s.Result;
            List<DWkssjcMxBase> names = Store.Rows<DWkssjcMxBase>("");
            model = new DWkssjcTj { InfectList = new List<DWkssjcTjMx>(), NNISList = new List<DWkssjcTjMx>(), KjywList = new List<DWkssjcTjMx>(), BytList = new List<DWkssjcTjMx>(), JzhgrlList = new List<DWkssjcTjMx>() };
            foreach (var operation in Store.Rows<DWkssjc>(s.Hospital).Where(r => r.Ssrq.HasValue && r.Ssrq.Value.Date >= start.Date && r.Ssrq.Value.Date <= end.Date).GroupBy(r => r.Ssmc).OrderBy(g => g.Key))
            {
                string name = names.Where(n => n.Code == operation.Key).Select(n => n.Name).FirstOrDefault() ?? operation.Key;
                List<DWkssjc> records = operation.ToList();
                int total = records.Count;
                model.InfectList.Add(Row(name, "手术部位感染", total, records.Count(r => r.Ssbwgr == true)));
                List<int> durations = records.Where(r => r.Sscxsj.HasValue).Select(r => r.Sscxsj.Value).OrderBy(d => d).ToList();
                int t = durations.Count == 0 ? int.MaxValue : durations[(int)Math.Ceiling(durations.Count * 0.75) - 1];
                Func<DWkssjc, int> risk = r => (r.Asa >= 3 ? 1 : 0) + (r.Qklx >= 3 ? 1 : 0) + (r.Sscxsj > t ? 1 : 0);
                foreach (var level in records.GroupBy(risk).OrderBy(g => g.Key))
                {
                    model.NNISList.Add(Row(name, level.Key + "分", total, level.Count()));
                    model.JzhgrlList.Add(Row(name, level.Key + "分", level.Count(), level.Count(r => r.Ssbwgr == true)));
                }
                model.KjywList.Add(Row(name, "使用抗菌药物", total, records.Count(r => r.Sykjyw == true)));
                foreach (var drug in records.SelectMany(r => (r.KjywList ?? new List<DWkssjckjywbyt>()).Select(k => k.Name).Distinct()).GroupBy(n => n).OrderBy(g => g.Key))
                    model.KjywList.Add(Row(name, drug.Key, total, drug.Count()));
                foreach (var item in records.SelectMany(r => (r.BytList ?? new List<DWkssjckjywbyt>()).Select(k => k.Name).Distinct()).GroupBy(n => n).OrderBy(g => g.Key))
                    model.BytList.Add(Row(name, item.Key, total, item.Count()));
            }
            return "0";
        }
    }
}
