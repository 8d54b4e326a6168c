/*
 * Serves canned data through the ISsjcService contract without contacting any service, so the
 * client can run against fixed values. Most methods follow one pattern: the out value is created
 * first, the string lic is checked for null or empty, and the method returns "0" with generated
 * records or a login-again message with an empty result. GetWkssjckzcsqkList and
 * SaveWkssjckzcsqkList skip the lic check and always return "0", ImportWkssjcList checks incoming
 * records against a fixed pattern, and six members throw NotSupportedException. No state is kept
 * between calls, so call order does not matter.
 */
using IMSsjcContract;
using SZXSBDTO;
using IMSsjcContract.DTO;
using System;
using System.Collections.Generic;
namespace IMSsjcClient.Test
{
    /// <summary>
    /// Implements every member of the contract, so it can stand in wherever an ISsjcService is
    /// expected.
    /// </summary>
    class IMSsjcRealize : IMSsjcContract.ISsjcService
    {
        public string GetDicBytList(string lic, out List<IMSsjcContract.DDicByt> _modelList)
        {
            // "0" marks success; the only other value these lookups return is the login-again
            // message set below.
            string res = "0";
            // Assigned before the lic check, so the caller gets an empty, non-null list even when
            // the login message is returned.
            _modelList = new List<IMSsjcContract.DDicByt>();
            if (!string.IsNullOrEmpty(lic))
            {
                // Five entries, i = 0 to 4; for i = 2 the entry has ID 2, Code and PYM "1232",
                // Name "3212".
                for (int i = 0; i < 5; i++)
                {
                    IMSsjcContract.DDicByt mode = new IMSsjcContract.DDicByt();
                    mode.ID = i;
                    mode.Code = "123" + i;
                    mode.Name = "321" + i;
                    mode.PYM = "123" + i;
                    _modelList.Add(mode);
                }
            }
            else
            {
                res = "请重新登录!";
            }
            return res;
        }

        /// <summary>
        /// Same shape as GetDicBytList but for DDicKjyw entries: five items with Code and PYM "123"
        /// + i and Name "321" + i, or an empty list plus the login message.
        /// </summary>
        public string GetDicKjywList(string lic, out List<IMSsjcContract.DDicKjyw> _modelList)
        {
            string res = "0";
            _modelList = new List<IMSsjcContract.DDicKjyw>();
            if (!string.IsNullOrEmpty(lic))
            {
                for (int i = 0; i < 5; i++)
                {
                    IMSsjcContract.DDicKjyw mode = new IMSsjcContract.DDicKjyw();
                    mode.ID = i;
                    mode.Code = "123" + i;
                    mode.Name = "321" + i;
                    mode.PYM = "123" + i;
                    _modelList.Add(mode);
                }
            }
            else
            {
                res = "请重新登录!";
            }
            return res;
        }

        /// <summary>
        /// bh is not read: any non-empty lic yields the same single record, ID 1 and Bh "2018",
        /// with every date field parsed from one fixed string.
        /// </summary>
        public string GetWkssjcByBh(string lic, string bh, out IMSsjcContract.DWkssjc _mode)
        {
            string res = "0";
            // On failure the caller still receives this fresh, unpopulated DWkssjc rather than
            // null.
            _mode = new IMSsjcContract.DWkssjc();

            if (!string.IsNullOrEmpty(lic))
            {
                _mode.ID = 1;
                _mode.Bh = "2018";
                _mode.Cyrq = DateTime.Parse("2018-08-01");
                _mode.Grbw = "22";
                _mode.Grrq = DateTime.Parse("2018-08-01");
                _mode.Nls = 20;
                _mode.Nlt = 3;
                _mode.Nly = 6;
                _mode.Qjss = true;
                _mode.Qklx = 1;
                _mode.Ryrq = DateTime.Parse("2018-08-01");
                _mode.Sjrq = DateTime.Parse("2018-08-01");
                _mode.Ssbwgr = true;
                _mode.Sscxsj = 120;
                _mode.Sslx = 2;
                _mode.Ssmc = "55";
                _mode.Ssrq = DateTime.Parse("2018-08-01");
                _mode.Sxjpy = true;
                _mode.Sykjyw = true;
                _mode.Szyy = false;
                _mode.Shyy = true;
                _mode.Tbr = "333";
                _mode.Wssq = false;
                _mode.Xb = "3";
                _mode.Xm = "122";
                _mode.Zdys = "654";
                _mode.Zrw = false;
                _mode.Zyh = "111111";
                _mode.Asa = 1;
                _mode.BytList = new List<IMSsjcContract.DWkssjckjywbyt>();
                IMSsjcContract.DWkssjckjywbyt bytitem = new IMSsjcContract.DWkssjckjywbyt();
                bytitem.Bh = "123";
                bytitem.Code = "3211";
                bytitem.Name = "5555";
                bytitem.PYM = "6666";
                _mode.KjywList = new List<IMSsjcContract.DWkssjckjywbyt>();
                IMSsjcContract.DWkssjckjywbyt kjywtem = new IMSsjcContract.DWkssjckjywbyt();
                kjywtem.Bh = "12";
                kjywtem.Code = "31";
                kjywtem.Name = "55";
                kjywtem.PYM = "66";
            }
            else res = "请重新登录!";
            return res;
        }

        /// <summary>
        /// The date range and ssmc are not used as filters; every successful call returns the same
        /// three records.
        /// </summary>
        public string GetWkssjcList(string lic, DateTime sskssj, DateTime ssjssj, string ssmc, out List<IMSsjcContract.DWkssjc> _modelList)
        {
            string res = "0";
            _modelList = new List<IMSsjcContract.DWkssjc>();

            if (!string.IsNullOrEmpty(lic))
            {
                // Record i has numeric fields raised by i and string fields suffixed with i; for i
                // = 1: ID 2, Bh "20181", Nls 21, Qklx 2, Sscxsj 121, Zyh "1111111".
                for (int i = 0; i < 3; i++)
                {
                    IMSsjcContract.DWkssjc tem = new IMSsjcContract.DWkssjc();

                    tem.ID = 1 + i;
                    tem.Bh = "2018" + i;
                    tem.Cyrq = DateTime.Parse("2018-08-01");
                    tem.Grbw = "22" + i;
                    tem.Grrq = DateTime.Parse("2018-08-01");
                    tem.Nls = 20 + i;
                    tem.Nlt = 3 + i;
                    tem.Nly = 6 + i;
                    tem.Qjss = true;
                    tem.Qklx = 1 + i;
                    tem.Ryrq = DateTime.Parse("2018-08-01");
                    tem.Sjrq = DateTime.Parse("2018-08-01");
                    tem.Ssbwgr = true;
                    tem.Sscxsj = 120 + i;
                    tem.Sslx = 2 + i;
                    tem.Ssmc = "55" + i;
                    tem.Ssrq = DateTime.Parse("2018-08-01");
                    tem.Sxjpy = true;
                    tem.Sykjyw = true;
                    tem.Szyy = false;
                    tem.Shyy = true;
                    tem.Tbr = "333" + i;
                    tem.Wssq = false;
                    tem.Xb = "3" + i;
                    tem.Xm = "122" + i;
                    tem.Zdys = "654" + i;
                    tem.Zrw = false;
                    tem.Zyh = "111111" + i;
                    tem.Asa = 1 + i;


                    tem.BytList = new List<IMSsjcContract.DWkssjckjywbyt>();
                    for (int j = 0; j < 3; j++)
                    {
                        IMSsjcContract.DWkssjckjywbyt bytitem = new IMSsjcContract.DWkssjckjywbyt();
                        bytitem.Bh = "123" + j;
                        bytitem.Code = "3211" + j;
                        bytitem.Name = "5555" + j;
                        bytitem.PYM = "6666" + j;
                    }
                    tem.KjywList = new List<IMSsjcContract.DWkssjckjywbyt>();
                    // Each record gets three KjywList entries built from j; for j = 2: Bh "122",
                    // Code "312", Name "552", PYM "662".
                    for (int j = 0; j < 3; j++)
                    {
                        IMSsjcContract.DWkssjckjywbyt kjywtem = new IMSsjcContract.DWkssjckjywbyt();
                        kjywtem.Bh = "12" + j;
                        kjywtem.Code = "31" + j;
                        kjywtem.Name = "55" + j;
                        kjywtem.PYM = "66" + j;
                        tem.KjywList.Add(kjywtem);
                    }
                    _modelList.Add(tem);
                }
            }
            else
            {
                res = "请重新登录!";
            }
            return res;
        }

        /// <summary>
        /// Returns "0" for a non-empty lic and the login-again message otherwise.
        /// </summary>
        public string SaveWkssjcList(string lic, List<IMSsjcContract.DWkssjc> _modelList)
        {
            string res = "0";
            _modelList = new List<IMSsjcContract.DWkssjc>();

            if (!string.IsNullOrEmpty(lic))
            {
                for (int i = 0; i < 3; i++)
                {
                    IMSsjcContract.DWkssjc tem = new IMSsjcContract.DWkssjc();

                    tem.ID = 1 + i;
                    tem.Bh = "2018" + i;
                    tem.Cyrq = DateTime.Parse("2018-08-01");
                    tem.Grbw = "22" + i;
                    tem.Grrq = DateTime.Parse("2018-08-01");
                    tem.Nls = 20 + i;
                    tem.Nlt = 3 + i;
                    tem.Nly = 6 + i;
                    tem.Qjss = true;
                    tem.Qklx = 1 + i;
                    tem.Ryrq = DateTime.Parse("2018-08-01");
                    tem.Sjrq = DateTime.Parse("2018-08-01");
                    tem.Ssbwgr = true;
                    tem.Sscxsj = 120 + i;
                    tem.Sslx = 2 + i;
                    tem.Ssmc = "55" + i;
                    tem.Ssrq = DateTime.Parse("2018-08-01");
                    tem.Sxjpy = true;
                    // Here Sykjyw is false and Shyy is left unset, unlike the records built in
                    // GetWkssjcList.
                    tem.Sykjyw = false;
                    tem.Szyy = false;
                    tem.Tbr = "333" + i;
                    tem.Wssq = false;
                    tem.Xb = "3" + i;
                    tem.Xm = "122" + i;
                    tem.Zdys = "654" + i;
                    tem.Zrw = false;
                    tem.Zyh = "111111" + i;
                    tem.Asa = 1 + i;

                    tem.BytList = new List<IMSsjcContract.DWkssjckjywbyt>();
                    for (int j = 0; j < 3; j++)
                    {
                        IMSsjcContract.DWkssjckjywbyt bytitem = new IMSsjcContract.DWkssjckjywbyt();
                        bytitem.Bh = "123" + j;
                        bytitem.Code = "3211" + j;
                        bytitem.Name = "5555" + j;
                        bytitem.PYM = "6666" + j;
                    }
                    tem.KjywList = new List<IMSsjcContract.DWkssjckjywbyt>();
                    for (int j = 0; j < 3; j++)
                    {
                        IMSsjcContract.DWkssjckjywbyt kjywtem = new IMSsjcContract.DWkssjckjywbyt();

                        kjywtem.Bh = "12" + j;
                        kjywtem.Code = "31" + j;
                        kjywtem.Name = "55" + j;
                        kjywtem.PYM = "66" + j;
                    }
                    _modelList.Add(tem);
                }
            }
            else
            {
                res = "请重新登录!";
            }
            return res;
        }

        /// <summary>
        /// Throws on every call, as do KeepAlive and the InfectionControlDto overload of
        /// SaveWkssjcList below, so a client routed to this class must not reach them.
        /// </summary>
        public string GetWkssjckzcsqkByBh(string lic, string bh, out InfectionControlDto model)
        {
            throw new NotSupportedException();
        }

        public void KeepAlive()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Overload picked by the list element type: passing InfectionControlDto items lands here
        /// and throws, not in the DWkssjc version above.
        /// </summary>
        public string SaveWkssjcList(string lic, List<InfectionControlDto> modelList)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Unlike the other lookups, lic is not checked, so even a null or empty lic yields five
        /// records and "0".
        /// </summary>
        public string GetWkssjckzcsqkList(string lic, out List<InfectionControlDto> modelList)
        {
            modelList = new List<InfectionControlDto>();
            // For i = 3: Bh "0003", ID 3, Dcsjjd 6, Dcsjn 7, Yybm "2103"; every other numeric
            // field is 1 + i or 2 + i.
            for (int i = 0; i < 5; i++)
            {
                InfectionControlDto mode = new InfectionControlDto();

                mode.Bh = "000" + i;
                // Bpsj runs from 2014 to 2018. Every record is marked ModelState.ADD.
                mode.Bpsj = 2014 + i;
                mode.Dcsjjd = 3 + i;
                mode.Dcsjn = 4 + i;
                mode.Dnqc = 1 + i;
                mode.Fzdtw = 2 + i;
                mode.Gfzx = 1 + i;
                mode.Grzx = 2 + i;
                mode.Hylc = 1 + i;
                mode.ID = i;
                mode.Jdjc = 2 + i;
                mode.Jkxj = 1 + i;
                mode.Lcgj = 2 + i;
                mode.MDSTATE = SysPub.Enums.ModelState.ADD;
                mode.Nmlqs = 1 + i;
                mode.Pgc = 1 + i;
                mode.Ssbwxdj = 2 + i;
                mode.Xcjy = 2 + i;
                mode.Xdqcwr = 2 + i;
                mode.Xtsp = 1 + i;
                mode.Yybm = "210" + i;
                modelList.Add(mode);
            }
            return "0";
        }

        /// <summary>
        /// Reads neither lic nor modelList and always reports success.
        /// </summary>
        public string SaveWkssjckzcsqkList(string lic, List<InfectionControlDto> modelList)
        {
            return "0";
        }

        /// <summary>
        /// Validates rather than stores: items 0 to 3 are checked against a fixed pattern,
        /// returning "0" if all match, otherwise the text naming the first mismatching field, with
        /// items checked in index order and fields in the order below.
        /// </summary>
        public string ImportWkssjcList(string lic, List<DWkssjcDr> modelList)
        {
            string res = "0";
            // Fixed at four: a list shorter than four items throws ArgumentOutOfRangeException
            // from the List indexer, a null list throws NullReferenceException, and items past
            // index 3 are never looked at.
            for (Int32 i = 0; i < 4; i++)
            {
                // Pattern for item i: integers equal i, strings equal the field name plus i, flags
                // are true; for i = 2, Asa and Nls must be 2 and Drssbh must be "Drssbh2".
                if (modelList[i].Asa != i) return " if (modelList[i].Asa";
                if (modelList[i].Drssbh != ("Drssbh" + i)) return "modelList[i].Drssbh";
                if (modelList[i].Ccsj != ("Ccsj" + i)) return "modelList[i].Ccsj";
                // Dates are compared with DateTime.Now.Date at check time, offset by i for Cyrq,
                // rising to i + 4 for Ssrq (for i = 2, Ssrq must be today plus 6 days); values
                // need a zero time of day, and data built before midnight fails after it.
                if (modelList[i].Cyrq != DateTime.Now.Date.AddDays(i)) return "modelList[i].Cyrq";
                if (modelList[i].Grbw != ("Grbw" + i)) return "modelList[i].Grbw";
                if (modelList[i].Grrq != DateTime.Now.Date.AddDays(i + 1)) return "modelList[i].Grrq";
                if (modelList[i].Nls != i) return "modelList[i].Nls";
                if (modelList[i].Nlt != i) return "modelList[i].Nlt";
                if (modelList[i].Nly != i) return "modelList[i].Nly";
                if (modelList[i].Qjss != true) return "modelList[i].Qjss";
                if (modelList[i].Qklx != i) return "modelList[i].Qklx";
                if (modelList[i].Qm != true) return "modelList[i].Qm";
                if (modelList[i].Ryrq != DateTime.Now.Date.AddDays(i + 2)) return "modelList[i].Ryrq";
                if (modelList[i].Sg != ("Sg" + i)) return "modelList[i].Sg";
                if (modelList[i].Sjrq != DateTime.Now.Date.AddDays(i + 3)) return "modelList[i].Sjrq";
                if (modelList[i].Ssbwgr != true) return "modelList[i].Ssbwgr";

                if (modelList[i].Sscxsj != i) return "modelList[i].Sscxsj";
                if (modelList[i].Sslx != i) return "modelList[i].Sslx";
                if (modelList[i].Ssmc != ("Ssmc" + i)) return "modelList[i].Ssmc";
                if (modelList[i].Ssrq != DateTime.Now.Date.AddDays(i + 4)) return "modelList[i].Ssrq";
                if (modelList[i].Sxjpy != true) return "modelList[i].Sxjpy";
                if (modelList[i].Sykjyw != true) return "modelList[i].Sykjyw";
                if (modelList[i].Szyy != true) return "modelList[i].Szyy";
                if (modelList[i].Tbr != ("Tbr" + i)) return "modelList[i].Tbr";
                if (modelList[i].Tnb != true) return "modelList[i].Tnb";
                if (modelList[i].Tz != ("Tz" + i)) return "modelList[i].Tz";
                if (modelList[i].Wssq != true) return "modelList[i].Wssq";
                if (modelList[i].Xb != ("Xb" + i)) return "modelList[i].Xb";
                if (modelList[i].Xm != ("Xm" + i)) return "modelList[i].Xm";
                if (modelList[i].Zdys != ("Zdys" + i)) return "modelList[i].Zdys";
                if (modelList[i].Zrw != true) return "modelList[i].Zrw";
                if (modelList[i].Zyh != ("Zyh" + i)) return "modelList[i].Zyh";
                if (modelList[i].Yybm != ("Yybm" + i)) return "modelList[i].Yybm";
                if (modelList[i].Yxyfsyy != true) return "modelList[i].Yxyfsyy";
                if (modelList[i].Yysjkfcws != ("Yysjkfcws" + i)) return "modelList[i].Yysjkfcws";

                // KjywList and BytList each need at least two entries, and both entries carry the
                // parent's index, not k: for item 1, indexes 0 and 1 must each have Code "Code1"
                // and Name "Name1".
                for (int k = 0; k < 2; k++)
                {
                    if (modelList[i].KjywList[k].Code != "Code" + i) return "modelList[i].KjywList[k].Code";
                    if (modelList[i].KjywList[k].Name != "Name" + i) return "modelList[i].KjywList[k].Name";
                }

                for (int k = 0; k < 2; k++)
                {
                    if (modelList[i].BytList[k].Code != "Code" + i) return "modelList[i].BytList[k].Code";
                    if (modelList[i].BytList[k].Name != "Name" + i) return "modelList[i].BytList[k].Name";
                }
            }
            return res;
        }

        /// <summary>
        /// This and the two methods below throw NotSupportedException on every call, so callers get
        /// an exception instead of a status string.
        /// </summary>
        public string GetWkssjcZd(string lic, out List<DWkssjcMxBase> modelList)
        {
            throw new NotSupportedException();
        }

        public string GetWkssjcQx(string lic, out bool IsQx)
        {
            throw new NotSupportedException();
        }

        public string GetRepSsjc(string lic, DateTime start, DateTime end, out DWkssjcTj model)
        {
            throw new NotSupportedException();
        }
    }
}
