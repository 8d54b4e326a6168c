/*
 * Answers ISsjcService calls with fixed data and keeps what the client sends in static fields. All
 * instances and tests share these fields, so a test sets Surveys or Report before a call and reads
 * Saved or Imported after it.
 */
using System;
using System.Collections.Generic;
using IMSsjcContract;
using IMSsjcContract.DTO;
using SZXSBDTO;

namespace VacSsjc.Tests
{
    /// <summary>
    /// The IMSsjc service's answers, made in the test (its server is not in the tree); it keeps
    /// what it was last asked to save.
    /// </summary>
    public class SsjcAnswers : ISsjcService
    {
        internal static List<InfectionControlDto> Surveys = new List<InfectionControlDto>();
        /// <summary>
        /// Null until a save arrives; tests reset it to null to tell whether a call reached the
        /// service.
        /// </summary>
        internal static List<InfectionControlDto> Saved;
        internal static DWkssjcTj Report;
        internal static List<DWkssjcDr> Imported;

        public void KeepAlive() { }

        public string GetWkssjckzcsqkList(string lic, out List<InfectionControlDto> modelList)
        {
            modelList = Surveys;
            return "0";
        }

        public string SaveWkssjckzcsqkList(string lic, List<InfectionControlDto> modelList)
        {
            Saved = modelList;
            return "0";
        }

        public string GetWkssjcByBh(string lic, string bh, out DWkssjc model)
        {
            // Every number gets the same record: surgery code "2", Qjss true, Zrw false, one
            // antibiotic entry and Sykjyw left unset, all in state NONE.
            model = new DWkssjc { Bh = bh, Ssmc = "2", Qjss = true, Zrw = false, KjywList = new List<DWkssjckjywbyt>(), BytList = new List<DWkssjckjywbyt>() };
            model.KjywList.Add(new DWkssjckjywbyt { Bh = bh, Code = "999", Name = "其他", Lx = 0, MDSTATE = SysPub.Enums.ModelState.NONE });
            model.MDSTATE = SysPub.Enums.ModelState.NONE;
            return "0";
        }

        public string GetRepSsjc(string lic, DateTime start, DateTime end, out DWkssjcTj model)
        {
            model = Report;
            return "0";
        }

        public string GetDicBytList(string lic, out List<DDicByt> modelList) { throw new NotSupportedException(); }
        public string GetDicKjywList(string lic, out List<DDicKjyw> modelList) { throw new NotSupportedException(); }
        public string GetWkssjcList(string lic, DateTime sskssj, DateTime ssjssj, string ssmc, out List<DWkssjc> modelList) { throw new NotSupportedException(); }
        public string SaveWkssjcList(string lic, List<DWkssjc> modelList) { throw new NotSupportedException(); }

        public string GetWkssjcQx(string lic, out bool IsQx)
        {
            // Always grants the permission.
            IsQx = true;
            return "0";
        }

        public string GetWkssjcZd(string lic, out List<DWkssjcMxBase> modelList)
        {
            // The surgery dictionary: view models turn code "2" into its name, and the import
            // rejects any name not listed here.
            modelList = new List<DWkssjcMxBase> { new DWkssjcMxBase { Code = "1", Name = "胆囊切除" }, new DWkssjcMxBase { Code = "2", Name = "剖宫产" } };
            return "0";
        }

        public string ImportWkssjcList(string lic, List<DWkssjcDr> modelList)
        {
            Imported = modelList;
            return "0";
        }
    }
}
