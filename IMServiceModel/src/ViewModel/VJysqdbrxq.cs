/*
 * Holds the inpatient details of one application form as a bindable view model, where each public
 * property stores a private field and raises a change notification when set. The constructor fills
 * department, prior-bacteriology, pathogen and antibacterial pick lists, and GetXzxByLx and
 * GetIcuks filter those lists for the screen. GetData reads one record by SjNumber and copies it
 * in through DTOToViewModel. Save builds a DTO with ViewModelToDTO, sends it to the service, and
 * reloads through GetData when the service answers "0". Several yes/no switches disable and clear
 * their dependent fields, so the order in which values are assigned decides what ends up stored.
 */
using InfectionMonitorDTO;
using SysPub;
using SysPub.Enums;
using System;
using System.Collections.Generic;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// 申请单住院信息
    /// </summary>
    public class VJysqdbrxq : NotifyPropertyChangedBase
    {
        /// <summary>
        /// The dictionaries load as soon as the object is built, so each new instance makes its own
        /// service and helper calls. No form record is read here. The properties stay at their
        /// defaults (null, false, 0) and every enable flag stays true until GetData succeeds or the
        /// caller sets values.
        /// </summary>
        public VJysqdbrxq()
        {
            InitData();
        }

        #region VM初始化部分

        /// <summary>
        /// 初始化VM字典部分
        /// </summary>
        private void InitData()
        {
            // The empty list only satisfies the out argument, because the callee must assign it
            // before returning. The success check on the next line decides whether its contents
            // are used.
            List<DDicCreKsZd> creKsZdServiceList = new List<DDicCreKsZd>();
            // Success is the string "0". Any other return skips the block and leaves
            // DicCreKszdList as it was, which on a new instance means empty. GetIcuks then returns
            // an empty list.
            if (Pub.ImService.GetDicCreKsZd(out creKsZdServiceList, Pub.lic) == "0")
            {
                // Clear runs only on success, so a good load replaces the list instead of
                // appending to it.
                DicCreKszdList.Clear();
                // Each DTO is wrapped in its own VDicCreKsZd and added in service order. GetIcuks
                // later walks the list in that same order.
                creKsZdServiceList.ForEach(n => {
                    VDicCreKsZd _model = new VDicCreKsZd();
                    _model.DTOToViewModel(n);
                    DicCreKszdList.Add(_model);
                });
            }
            // This repeats the department pattern for the prior-bacteriology dictionary, with the
            // same "0" success rule and the same out-argument placeholder.
            List<DDicCreXzx> creXzxServiceList = new List<DDicCreXzx>();
            // If this call does not return "0", DicCreXzxList stays empty and GetXzxByLx returns
            // an empty list for every type value.
            if (Pub.ImService.GetDicCreXzx(out creXzxServiceList, Pub.lic) == "0")
            {
                // As above, the list is cleared only when fresh data arrived, so earlier entries
                // are never mixed with new ones.
                DicCreXzxList.Clear();
                creXzxServiceList.ForEach(n =>
                {
                    // One VDicCreXzx is created for each DTO and filled by its own DTOToViewModel.
                    // These objects are what GetXzxByLx later filters.
                    VDicCreXzx _model = new VDicCreXzx();
                    _model.DTOToViewModel(n);
                    DicCreXzxList.Add(_model);
                });
            }
            // Pathogen choices come from the VDicByt helper and are appended without a success
            // check or a Clear. They rely on bytList starting empty on a new instance.
            VDicByt vBytClass = new VDicByt();
            vBytClass.GetDicByt().ForEach(n => { bytList.Add(n); });

            // Antibacterial choices are filled the same way from VDicKjyw, appended to kjywList
            // with no status check.
            VDicKjyw vKjywClass = new VDicKjyw();
            vKjywClass.GetkjywList().ForEach(n => { kjywList.Add(n); });
        }

        /// <summary>
        /// 科室字典表
        /// </summary>
        public List<VDicCreKsZd> DicCreKszdList = new List<VDicCreKsZd>();

        /// <summary>
        /// 既往细菌学字典表
        /// </summary>
        public List<VDicCreXzx> DicCreXzxList = new List<VDicCreXzx>();


        /// <summary>
        /// 可选抗菌药物
        /// </summary>
        public List<DicSelect> kjywList = new List<DicSelect>();

        /// <summary>
        /// 可选病原体
        /// </summary>
        public List<DicSelect> bytList = new List<DicSelect>();

        /// <summary>
        /// 根据类型获取既往细菌学信息
        /// </summary>
        public List<DicSelect> GetXzxByLx(string Lx)
        {
            // A new list is built on every call, so a caller can add to it or remove from it
            // without changing DicCreXzxList.
            List<DicSelect> _modelList = new List<DicSelect>();

            // FindAll keeps the entries whose Lx equals the argument, in dictionary order.
            // Example: entries with Lx values A, B, A give, for argument A, the first and third
            // entries.
            DicCreXzxList.FindAll(n => n.Lx == Lx).ForEach(k =>
            {
                // Each matching dictionary item is added under the DicSelect type, so callers see
                // only what DicSelect exposes.
                _modelList.Add(k);
            });

            return _modelList;
        }

        /// <summary>
        /// 获取ICU科室
        /// </summary>
        public List<DicSelect> GetIcuks()
        {
            // The result list is rebuilt on each call. If the department dictionary failed to
            // load, it comes back empty instead of null.
            List<DicSelect> _modelList = new List<DicSelect>();

            // The loop walks the whole department list in its stored order, so the ICU choices
            // keep the service order.
            DicCreKszdList.ForEach(k =>
            {
                // Only entries whose IsICU compares equal to true are kept. Every other entry is
                // skipped. Example: departments flagged true, false, true give a two-item list.
                if (k.IsICU == true)
                {
                    _modelList.Add(k);
                }
            });

            // The caller gets a new list each time. Changing it does not affect DicCreKszdList.
            return _modelList;
        }
        #endregion

        #region 数据传输部分

        /// <summary>
        /// 申请单数据
        /// </summary>
        public VYJysqdData VYJysqd { get; set; }
        /// <summary>
        /// DTO转VM
        /// </summary>
        private void DTOToViewModel(DJysqdbrxq model)
        {
            // GetData calls this after a "0" result. Every value goes through its property setter,
            // so each one raises a change notification and the switch setters below still run
            // their disabling and clearing logic.
            this.ID = model.ID;
            this.YyNumber = model.YyNumber;
            this.SjNumber = model.SjNumber;
            this.Mz = model.Mz;
            this.Blh = model.Blh;
            this.Jwbs = model.Jwbs;
            this.Jcks = model.Jcks;
            this.Rysj = model.Rysj;
            this.Rytj = model.Rytj;
            this.Icuks = model.Icuks;
            this.Jcsj = model.Jcsj;
            this.Sjsj = model.Sjsj;
            // Flag values from the DTO are turned into bool by WelvaraConvert.CBool before they
            // reach the bool properties. ViewModelToDTO writes the bools back without a conversion
            // step.
            this.IsInfected = SysPub.WelvaraConvert.CBool(model.Wgr);
            this.Grzd = model.Grzd;
            this.Qtbyt = model.Qtbyt;
            // HasCreTest is assigned before the twenty CreTest values. When it is true, its setter
            // disables the group and nulls those values, and the assignments that follow then put
            // the stored DTO values back. So after a load the values are present even though
            // IsCreKjywEnable is false.
            this.HasCreTest = SysPub.WelvaraConvert.CBool(model.Wsycrejcqkjyw);
            this.CreTestName1 = model.Crejcqkjywmc1;
            this.CreTestAmount1 = model.Crejcqkjywjl1;
            this.CreTestUnit1 = model.Crejcqkjywjldw1;
            this.CreTestBatch1 = model.Crejcqkjywpc1;
            this.CreTestDays1 = model.Crejcqkjywts1;
            this.CreTestName2 = model.Crejcqkjywmc2;
            this.CreTestAmount2 = model.Crejcqkjywjl2;
            this.CreTestUnit2 = model.Crejcqkjywjldw2;
            this.CreTestBatch2 = model.Crejcqkjywpc2;
            this.CreTestDays2 = model.Crejcqkjywts2;
            this.CreTestName3 = model.Crejcqkjywmc3;
            this.CreTestAmount3 = model.Crejcqkjywjl3;
            this.CreTestUnit3 = model.Crejcqkjywjldw3;
            this.CreTestBatch3 = model.Crejcqkjywpc3;
            this.CreTestDays3 = model.Crejcqkjywts3;
            this.CreTestName4 = model.Crejcqkjywmc4;
            this.CreTestAmount4 = model.Crejcqkjywjl4;
            this.CreTestUnit4 = model.Crejcqkjywjldw4;
            this.CreTestBatch4 = model.Crejcqkjywpc4;
            this.CreTestDays4 = model.Crejcqkjywts4;
            // The same order holds for the MRSA group. If HasMrsaTest came after the twenty
            // MrsaTest assignments, a true flag would wipe every value just loaded.
            this.HasMrsaTest = SysPub.WelvaraConvert.CBool(model.Wsymqkjyw);
            this.MrsaTestName1 = model.Mqkjywmc1;
            this.MrsaTestAmount1 = model.Mqkjywjl1;
            this.MrsaTestUnit1 = model.Mqkjywjldw1;
            this.MrsaTestBatch1 = model.Mqkjywjlpc1;
            this.MrsaTestDays1 = model.Mqkjywjlts1;
            this.MrsaTestName2 = model.Mqkjywmc2;
            this.MrsaTestAmount2 = model.Mqkjywjl2;
            this.MrsaTestUnit2 = model.Mqkjywjldw2;
            this.MrsaTestBatch2 = model.Mqkjywjlpc2;
            this.MrsaTestDays2 = model.Mqkjywjlts2;
            this.MrsaTestName3 = model.Mqkjywmc3;
            this.MrsaTestAmount3 = model.Mqkjywjl3;
            this.MrsaTestUnit3 = model.Mqkjywjldw3;
            this.MrsaTestBatch3 = model.Mqkjywjlpc3;
            this.MrsaTestDays3 = model.Mqkjywjlts3;
            this.MrsaTestName4 = model.Mqkjywmc4;
            this.MrsaTestAmount4 = model.Mqkjywjl4;
            this.MrsaTestUnit4 = model.Mqkjywjldw4;
            this.MrsaTestBatch4 = model.Mqkjywjlpc4;
            this.MrsaTestDays4 = model.Mqkjywjlts4;
            // HasSickDays precedes the two day counts for the same reason. If it came after them,
            // a true flag would null both counts right after they were read.
            this.HasSickDays = SysPub.WelvaraConvert.CBool(model.Wjxjxtq);
            this.CuredSickDays = model.Wcjxtqts;
            this.InfectedSickDays = model.Ycjxtqts;
            // The switch comes before Azzxjmzgqk, which its setter clears when it is
            // true.
            this.HasCorrectionMeasure = SysPub.WelvaraConvert.CBool(model.Wazzxjmzg);
            this.Azzxjmzgqk = model.Azzxjmzgqk;
            // HasNegativeResult comes before IsPositive and Azng. When it is true, its setter
            // forces both to false, and the next two lines then replace those falses with the
            // stored values.
            this.HasNegativeResult = SysPub.WelvaraConvert.CBool(model.Wazngwg);
            this.IsPositive = SysPub.WelvaraConvert.CBool(model.Azwg);
            this.Azng = SysPub.WelvaraConvert.CBool(model.Azng);
            // The switch comes before Qtyccz, which its setter clears when it is true.
            this.HasOtherMeasure = SysPub.WelvaraConvert.CBool(model.Wqtyccz);
            this.Qtyccz = model.Qtyccz;
            // The report, follow-up, common and structure time and price values have no governing
            // switch, so they are copied straight across with no ordering rule.
            this.ReportResultTime = model.Bxbjsryssjrq;
            this.ReportResultPrice = model.Bxbjsrysjg;
            this.ReportReexamTime = model.Bxbjsjccreqhsjrq;
            this.ReportReexamPrice = model.Bxbjsjccreqhjg;
            this.ReportExpiryTime = model.Bxbjsdqzjycsjrq;
            this.ReportExpiryPrice = model.Bxbjsdqzjycjg;
            this.FollowUpResultTime = model.Zxjlxbryssjrq;
            this.FollowUpResultPrice = model.Zxjlxbrysjg;
            this.FollowUpReexamTime = model.Zxjlxbjccreqhsjrq;
            this.FollowUpReexamPrice = model.Zxjlxbjccreqhjg;
            this.FollowUpExpiryTime = model.Zxjlxbdqzjycsjrq;
            this.FollowUpExpiryPrice = model.Zxjlxbdqzjycjg;
            this.CommonResultTime = model.Cmcfydbryssjrq;
            this.CommonResultPrice = model.Cmcfydbrysjg;
            this.CommonReexamTime = model.Cmcfydbjccreqhsjrq;
            this.CommonReexamPrice = model.Cmcfydbjccreqhjg;
            this.CommonExpiryTime = model.Cmcfydbdqzjycsjrq;
            this.CommonExpiryPrice = model.Cmcfydbdqzjycjg;
            this.StructureResultTime = model.Jgsyryssjrq;
            this.StructureResultPrice = model.Jgsyrysjg;
            this.StructureReexamTime = model.Jgsyjccreqhsjrq;
            this.StructureReexamPrice = model.Jgsyjccreqhjg;
            this.StructureExpiryTime = model.Jgsydqzjycsjrq;
            this.StructureExpiryPrice = model.Jgsydqzjycjg;
            this.Gsy = model.Gsy;
            this.Gmsy = model.Gmsy;
            // These three flags have no side effects in their setters, so their position in the
            // sequence does not matter.
            this.IsPatientIsolated = SysPub.WelvaraConvert.CBool(model.Hzzzjs);
            this.HasUnknownCause = SysPub.WelvaraConvert.CBool(model.Gscnyy);
            this.HasOtherCause = SysPub.WelvaraConvert.CBool(model.Jmcwyy);
            // The switch comes before Myzczl, which its setter clears when it is
            // true.
            this.HasDrugTreatment = SysPub.WelvaraConvert.CBool(model.Wgymyzczl);
            this.Myzczl = model.Myzczl;
            this.PPI = model.PPI;
            // MDSTATE is derived here and nowhere else in this class. Example: a record returned
            // with ID 12 is marked MOD, and one with ID 0 or a negative ID is marked ADD.
            // ViewModelToDTO sends this marker back on save.
            this.MDSTATE = model.ID > 0 ? ModelState.MOD : ModelState.ADD;
        }

        /// <summary>
        /// 从VM转DTO
        /// </summary>
        private DJysqdbrxq ViewModelToDTO()
        {
            // A new DTO is built on each call. YyNumber comes from Pub.curUserInfo.HospitalID
            // instead of this.YyNumber, so the value loaded by DTOToViewModel is replaced by the
            // current user's hospital. Values a switch has cleared go out as null or false, and
            // MDSTATE is passed through unchanged.
            return new DJysqdbrxq()
            {
                ID = this.ID,
                YyNumber = Pub.curUserInfo.HospitalID,
                SjNumber = this.SjNumber,
                Mz = this.Mz,
                Blh = this.Blh,
                Jwbs = this.Jwbs,
                Jcks = this.Jcks,
                Rysj = this.Rysj,
                Rytj = this.Rytj,
                Icuks = this.Icuks,
                Jcsj = this.Jcsj,
                Sjsj = this.Sjsj,
                Wgr = this.IsInfected,
                Grzd = this.Grzd,
                Qtbyt = this.Qtbyt,
                Wsycrejcqkjyw = this.HasCreTest,
                Crejcqkjywmc1 = this.CreTestName1,
                Crejcqkjywjl1 = this.CreTestAmount1,
                Crejcqkjywjldw1 = this.CreTestUnit1,
                Crejcqkjywpc1 = this.CreTestBatch1,
                Crejcqkjywts1 = this.CreTestDays1,
                Crejcqkjywmc2 = this.CreTestName2,
                Crejcqkjywjl2 = this.CreTestAmount2,
                Crejcqkjywjldw2 = this.CreTestUnit2,
                Crejcqkjywpc2 = this.CreTestBatch2,
                Crejcqkjywts2 = this.CreTestDays2,
                Crejcqkjywmc3 = this.CreTestName3,
                Crejcqkjywjl3 = this.CreTestAmount3,
                Crejcqkjywjldw3 = this.CreTestUnit3,
                Crejcqkjywpc3 = this.CreTestBatch3,
                Crejcqkjywts3 = this.CreTestDays3,
                Crejcqkjywmc4 = this.CreTestName4,
                Crejcqkjywjl4 = this.CreTestAmount4,
                Crejcqkjywjldw4 = this.CreTestUnit4,
                Crejcqkjywpc4 = this.CreTestBatch4,
                Crejcqkjywts4 = this.CreTestDays4,
                Wsymqkjyw = this.HasMrsaTest,
                Mqkjywmc1 = this.MrsaTestName1,
                Mqkjywjl1 = this.MrsaTestAmount1,
                Mqkjywjldw1 = this.MrsaTestUnit1,
                Mqkjywjlpc1 = this.MrsaTestBatch1,
                Mqkjywjlts1 = this.MrsaTestDays1,
                Mqkjywmc2 = this.MrsaTestName2,
                Mqkjywjl2 = this.MrsaTestAmount2,
                Mqkjywjldw2 = this.MrsaTestUnit2,
                Mqkjywjlpc2 = this.MrsaTestBatch2,
                Mqkjywjlts2 = this.MrsaTestDays2,
                Mqkjywmc3 = this.MrsaTestName3,
                Mqkjywjl3 = this.MrsaTestAmount3,
                Mqkjywjldw3 = this.MrsaTestUnit3,
                Mqkjywjlpc3 = this.MrsaTestBatch3,
                Mqkjywjlts3 = this.MrsaTestDays3,
                Mqkjywmc4 = this.MrsaTestName4,
                Mqkjywjl4 = this.MrsaTestAmount4,
                Mqkjywjldw4 = this.MrsaTestUnit4,
                Mqkjywjlpc4 = this.MrsaTestBatch4,
                Mqkjywjlts4 = this.MrsaTestDays4,
                Wjxjxtq = this.HasSickDays,
                Wcjxtqts = this.CuredSickDays,
                Ycjxtqts = this.InfectedSickDays,
                Wazzxjmzg = this.HasCorrectionMeasure,
                Azzxjmzgqk = this.Azzxjmzgqk,
                Wazngwg = this.HasNegativeResult,
                Azwg = this.IsPositive,
                Azng = this.Azng,
                Wqtyccz = this.HasOtherMeasure,
                Qtyccz = this.Qtyccz,
                Bxbjsryssjrq = this.ReportResultTime,
                Bxbjsrysjg = this.ReportResultPrice,
                Bxbjsjccreqhsjrq = this.ReportReexamTime,
                Bxbjsjccreqhjg = this.ReportReexamPrice,
                Bxbjsdqzjycsjrq = this.ReportExpiryTime,
                Bxbjsdqzjycjg = this.ReportExpiryPrice,
                Zxjlxbryssjrq = this.FollowUpResultTime,
                Zxjlxbrysjg = this.FollowUpResultPrice,
                Zxjlxbjccreqhsjrq = this.FollowUpReexamTime,
                Zxjlxbjccreqhjg = this.FollowUpReexamPrice,
                Zxjlxbdqzjycsjrq = this.FollowUpExpiryTime,
                Zxjlxbdqzjycjg = this.FollowUpExpiryPrice,
                Cmcfydbryssjrq = this.CommonResultTime,
                Cmcfydbrysjg = this.CommonResultPrice,
                Cmcfydbjccreqhsjrq = this.CommonReexamTime,
                Cmcfydbjccreqhjg = this.CommonReexamPrice,
                Cmcfydbdqzjycsjrq = this.CommonExpiryTime,
                Cmcfydbdqzjycjg = this.CommonExpiryPrice,
                Jgsyryssjrq = this.StructureResultTime,
                Jgsyrysjg = this.StructureResultPrice,
                Jgsyjccreqhsjrq = this.StructureReexamTime,
                Jgsyjccreqhjg = this.StructureReexamPrice,
                Jgsydqzjycsjrq = this.StructureExpiryTime,
                Jgsydqzjycjg = this.StructureExpiryPrice,
                Gsy = this.Gsy,
                Gmsy = this.Gmsy,
                Hzzzjs = this.IsPatientIsolated,
                Gscnyy = this.HasUnknownCause,
                Jmcwyy = this.HasOtherCause,
                Wgymyzczl = this.HasDrugTreatment,
                Myzczl = this.Myzczl,
                PPI = this.PPI,
                MDSTATE = this.MDSTATE
            };
        }
        #endregion

        #region 私有字段
        /// <summary>
        /// These are the backing stores for the properties below. Several properties read a field
        /// with a different name (IsInfected reads wgr, HasCreTest reads wsycrejcqkjyw), so match a
        /// property to its field by the getter, not by the name.
        /// </summary>
        private int	 iD;
        private string yyNumber;
        private string sjNumber;
        private string mz;
        private string blh;
        private string jwbs;
        private string jcks;
        private DateTime? rysj;
        private string rytj;
        private string icuks;
        private DateTime? jcsj;
        private DateTime? sjsj;
        private bool wgr;
        private string grzd;
        private string qtbyt;
        /// <summary>
        /// This is the switch field behind HasCreTest. It governs the twenty crejcqkjyw fields that
        /// follow, four slots of five values each.
        /// </summary>
        private bool wsycrejcqkjyw;
        private string crejcqkjywmc1;
        private decimal? crejcqkjywjl1;
        private string crejcqkjywjldw1;
        private string crejcqkjywpc1;
        private int? crejcqkjywts1;
        private string crejcqkjywmc2;
        private decimal? crejcqkjywjl2;
        private string crejcqkjywjldw2;
        private string crejcqkjywpc2;
        private int? crejcqkjywts2;
        private string crejcqkjywmc3;
        private decimal? crejcqkjywjl3;
        private string crejcqkjywjldw3;
        private string crejcqkjywpc3;
        private int? crejcqkjywts3;
        private string crejcqkjywmc4;
        private decimal? crejcqkjywjl4;
        private string crejcqkjywjldw4;
        private string crejcqkjywpc4;
        private int? crejcqkjywts4;
        /// <summary>
        /// This is the switch field behind HasMrsaTest. It governs the twenty mqkjyw fields that
        /// follow, laid out in the same four slots of five.
        /// </summary>
        private bool wsymqkjyw;
        private string mqkjywmc1;
        private decimal? mqkjywjl1;
        private string mqkjywjldw1;
        private string mqkjywjlpc1;
        private int? mqkjywjlts1;
        private string mqkjywmc2;
        private decimal? mqkjywjl2;
        private string mqkjywjldw2;
        private string mqkjywjlpc2;
        private int? mqkjywjlts2;
        private string mqkjywmc3;
        private decimal? mqkjywjl3;
        private string mqkjywjldw3;
        private string mqkjywjlpc3;
        private int? mqkjywjlts3;
        private string mqkjywmc4;
        private decimal? mqkjywjl4;
        private string mqkjywjldw4;
        private string mqkjywjlpc4;
        private int? mqkjywjlts4;
        private bool wjxjxtq;
        private int? wcjxtqts;
        private int? ycjxtqts;
        /// <summary>
        /// The bool fields in this stretch (wazzxjmzg, wazngwg, wqtyccz) each back a switch whose
        /// setter clears other fields. The text or bool fields that sit next to them are what gets
        /// cleared.
        /// </summary>
        private bool wazzxjmzg;
        private string azzxjmzgqk;
        private bool wazngwg;
        private bool azwg;
        private bool azng;
        private bool wqtyccz;
        private string qtyccz;
        private DateTime? bxbjsryssjrq;
        private decimal? bxbjsrysjg;
        private DateTime? bxbjsjccreqhsjrq;
        private decimal? bxbjsjccreqhjg;
        private DateTime? bxbjsdqzjycsjrq;
        private decimal? bxbjsdqzjycjg;
        private DateTime? zxjlxbryssjrq;
        private decimal? zxjlxbrysjg;
        private DateTime? zxjlxbjccreqhsjrq;
        private decimal? zxjlxbjccreqhjg;
        private DateTime? zxjlxbdqzjycsjrq;
        private decimal? zxjlxbdqzjycjg;
        private DateTime? cmcfydbryssjrq;
        private decimal? cmcfydbrysjg;
        private DateTime? cmcfydbjccreqhsjrq;
        private decimal? cmcfydbjccreqhjg;
        private DateTime? cmcfydbdqzjycsjrq;
        private decimal? cmcfydbdqzjycjg;
        private DateTime? jgsyryssjrq;
        private decimal? jgsyrysjg;
        private DateTime? jgsyjccreqhsjrq;
        private decimal? jgsyjccreqhjg;
        private DateTime? jgsydqzjycsjrq;
        private decimal? jgsydqzjycjg;
        private decimal? gsy;
        private decimal? gmsy;
        private bool hzzzjs;
        private bool gscnyy;
        private bool jmcwyy;
        private bool wgymyzczl;
        private string myzczl;
        private string pPI;
        /// <summary>
        /// The seven enable flags start true, so on a new instance every dependent input is
        /// editable. Only a switch setter turns one off.
        /// </summary>
        private bool isCreKjywEnable = true;
        private bool isMqkjywEnable = true;
        private bool isJxtqEnable = true;
        private bool isJmzgEnable = true;
        private bool isWgNgEnable = true;
        private bool isQtycczEnable = true;
        private bool isMyzczlEnable = true;

        #endregion
        #region 字段属性
        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            // Setting ID does not recompute MDSTATE. Only DTOToViewModel derives the state from
            // ID, so changing ID by hand leaves the state as it was.
            get { return this.iD; }
            set { this.iD = value; this.OnPropertyChanged("ID"); }
        }

        /// <summary>
        /// 医院统一编号
        /// </summary>
        public string YyNumber
        {
            // Loaded from the DTO, but saving does not read it. ViewModelToDTO takes the hospital
            // number from the current user instead.
            get { return this.yyNumber; }
            set
            {
                this.yyNumber = value;
                this.OnPropertyChanged("YyNumber");
            }
        }

        /// <summary>
        /// 申请单号
        /// </summary>
        public string SjNumber
        {
            // GetData looks the record up by this value, so it must be set before GetData and
            // before the reload that Save performs. A null or stale value is passed to the service
            // as it is.
            get { return this.sjNumber; }
            set
            {
                this.sjNumber = value;
                this.OnPropertyChanged("SjNumber");
            }
        }

        public string Mz
        {
            get { return this.mz; }
            set
            {
                this.mz = value;
                this.OnPropertyChanged("Mz");
            }
        }

        public string Blh
        {
            get { return this.blh; }
            set
            {
                this.blh = value;
                this.OnPropertyChanged("Blh");
            }
        }

        public string Jwbs
        {
            get { return this.jwbs; }
            set
            {
                this.jwbs = value;
                this.OnPropertyChanged("Jwbs");
            }
        }

        public string Jcks
        {
            get { return this.jcks; }
            set
            {
                this.jcks = value;
                this.OnPropertyChanged("Jcks");
            }
        }

        /// <summary>
        /// Nullable, so a missing admission time stays null instead of becoming DateTime.MinValue.
        /// The same holds for Jcsj and Sjsj.
        /// </summary>
        public DateTime? Rysj
        {
            get { return this.rysj; }
            set
            {
                this.rysj = value;
                this.OnPropertyChanged("Rysj");
            }
        }

        public string Rytj
        {
            get { return this.rytj; }
            set
            {
                this.rytj = value;
                this.OnPropertyChanged("Rytj");
            }
        }

        /// <summary>
        /// ICU科室
        /// </summary>
        public string Icuks
        {
            // Nothing here checks this value against the list that GetIcuks returns. Any string is
            // stored.
            get { return this.icuks; }
            set
            {
                this.icuks = value;
                this.OnPropertyChanged("Icuks");
            }
        }

        public DateTime? Jcsj
        {
            get { return this.jcsj; }
            set
            {
                this.jcsj = value;
                this.OnPropertyChanged("Jcsj");
            }
        }

        public DateTime? Sjsj
        {
            get { return this.sjsj; }
            set
            {
                this.sjsj = value;
                this.OnPropertyChanged("Sjsj");
            }
        }

        /// <summary>
        /// Backed by wgr. DTOToViewModel fills it from the DTO's Wgr through CBool, and
        /// ViewModelToDTO writes it back to Wgr.
        /// </summary>
        public bool IsInfected
        {
            get { return this.wgr; }
            set
            {
                this.wgr = value;
                this.OnPropertyChanged("IsInfected");
            }
        }

        public string Grzd
        {
            get { return this.grzd; }
            set
            {
                this.grzd = value;
                this.OnPropertyChanged("Grzd");
            }
        }

        /// <summary>
        /// 其他病原体
        /// </summary>
        public string Qtbyt
        {
            // Free text stored as given. No setter logic links it to bytList or checks it against
            // that list.
            get { return this.qtbyt; }
            set
            {
                this.qtbyt = value;
                this.OnPropertyChanged("Qtbyt");
            }
        }

        /// <summary>
        /// Raises its own change first, then drives IsCreKjywEnable. True disables the group and
        /// nulls all twenty CreTest values. False only re-enables the group, so values cleared
        /// earlier stay null. Example: setting true and then false leaves CreTestName1 null with
        /// the input editable.
        /// </summary>
        public bool HasCreTest
        {
            get { return this.wsycrejcqkjyw; }
            set
            {
                this.wsycrejcqkjyw = value;
                this.OnPropertyChanged("HasCreTest");
                // Tests the field that was just assigned, so the branch always follows the new
                // value, even when the new value equals the old one.
                if (wsycrejcqkjyw)
                {
                    IsCreKjywEnable = false;
                    SetCreKjywNull();
                }
                else
                {
                    IsCreKjywEnable = true;
                }
            }
        }

        /// <summary>
        /// Clears through the properties instead of the fields, so each of the twenty bindings
        /// receives a change notification and the screen empties.
        /// </summary>
        private void SetCreKjywNull()
        {
            CreTestName1 = null;
            CreTestAmount1 = null;
            CreTestUnit1 = null;
            CreTestBatch1 = null;
            CreTestDays1 = null;
            CreTestName2 = null;
            CreTestAmount2 = null;
            CreTestUnit2 = null;
            CreTestBatch2 = null;
            CreTestDays2 = null;
            CreTestName3 = null;
            CreTestAmount3 = null;
            CreTestUnit3 = null;
            CreTestBatch3 = null;
            CreTestDays3 = null;
            CreTestName4 = null;
            CreTestAmount4 = null;
            CreTestUnit4 = null;
            CreTestBatch4 = null;
            CreTestDays4 = null;
        }

        /// <summary>
        /// Only HasCreTest's setter writes this in this class. Setting it directly neither clears
        /// nor restores any CreTest value.
        /// </summary>
        public bool IsCreKjywEnable
        {
            get { return this.isCreKjywEnable; }
            set
            {
                this.isCreKjywEnable = value;
                this.OnPropertyChanged("IsCreKjywEnable");
            }
        }

        /// <summary>
        /// Slot 1 of four parallel drug entries. Each slot holds a name, amount, unit, batch and
        /// days. Amount is decimal? and days is int?, so an empty input can be null.
        /// </summary>
        public string CreTestName1
        {
            get { return this.crejcqkjywmc1; }
            set
            {
                this.crejcqkjywmc1 = value;
                this.OnPropertyChanged("CreTestName1");
            }
        }

        public decimal? CreTestAmount1
        {
            get { return this.crejcqkjywjl1; }
            set
            {
                this.crejcqkjywjl1 = value;
                this.OnPropertyChanged("CreTestAmount1");
            }
        }

        public string CreTestUnit1
        {
            get { return this.crejcqkjywjldw1; }
            set
            {
                this.crejcqkjywjldw1 = value;
                this.OnPropertyChanged("CreTestUnit1");
            }
        }

        public string CreTestBatch1
        {
            get { return this.crejcqkjywpc1; }
            set
            {
                this.crejcqkjywpc1 = value;
                this.OnPropertyChanged("CreTestBatch1");
            }
        }

        public int? CreTestDays1
        {
            get { return this.crejcqkjywts1; }
            set
            {
                this.crejcqkjywts1 = value;
                this.OnPropertyChanged("CreTestDays1");
            }
        }

        /// <summary>
        /// Slot 2 mirrors slot 1 field for field. All four slots are cleared together by
        /// SetCreKjywNull, never one at a time.
        /// </summary>
        public string CreTestName2
        {
            get { return this.crejcqkjywmc2; }
            set
            {
                this.crejcqkjywmc2 = value;
                this.OnPropertyChanged("CreTestName2");
            }
        }

        public decimal? CreTestAmount2
        {
            get { return this.crejcqkjywjl2; }
            set
            {
                this.crejcqkjywjl2 = value;
                this.OnPropertyChanged("CreTestAmount2");
            }
        }

        public string CreTestUnit2
        {
            get { return this.crejcqkjywjldw2; }
            set
            {
                this.crejcqkjywjldw2 = value;
                this.OnPropertyChanged("CreTestUnit2");
            }
        }

        public string CreTestBatch2
        {
            get { return this.crejcqkjywpc2; }
            set
            {
                this.crejcqkjywpc2 = value;
                this.OnPropertyChanged("CreTestBatch2");
            }
        }

        public int? CreTestDays2
        {
            get { return this.crejcqkjywts2; }
            set
            {
                this.crejcqkjywts2 = value;
                this.OnPropertyChanged("CreTestDays2");
            }
        }

        /// <summary>
        /// Slot 3 follows the same five-value layout, and HasCreTest clears it along with the
        /// others.
        /// </summary>
        public string CreTestName3
        {
            get { return this.crejcqkjywmc3; }
            set
            {
                this.crejcqkjywmc3 = value;
                this.OnPropertyChanged("CreTestName3");
            }
        }

        public decimal? CreTestAmount3
        {
            get { return this.crejcqkjywjl3; }
            set
            {
                this.crejcqkjywjl3 = value;
                this.OnPropertyChanged("CreTestAmount3");
            }
        }

        public string CreTestUnit3
        {
            get { return this.crejcqkjywjldw3; }
            set
            {
                this.crejcqkjywjldw3 = value;
                this.OnPropertyChanged("CreTestUnit3");
            }
        }

        public string CreTestBatch3
        {
            get { return this.crejcqkjywpc3; }
            set
            {
                this.crejcqkjywpc3 = value;
                this.OnPropertyChanged("CreTestBatch3");
            }
        }

        public int? CreTestDays3
        {
            get { return this.crejcqkjywts3; }
            set
            {
                this.crejcqkjywts3 = value;
                this.OnPropertyChanged("CreTestDays3");
            }
        }

        /// <summary>
        /// Slot 4 is the last slot. There is no fifth, so a fifth drug has nowhere to go in this
        /// model.
        /// </summary>
        public string CreTestName4
        {
            get { return this.crejcqkjywmc4; }
            set
            {
                this.crejcqkjywmc4 = value;
                this.OnPropertyChanged("CreTestName4");
            }
        }

        public decimal? CreTestAmount4
        {
            get { return this.crejcqkjywjl4; }
            set
            {
                this.crejcqkjywjl4 = value;
                this.OnPropertyChanged("CreTestAmount4");
            }
        }

        public string CreTestUnit4
        {
            get { return this.crejcqkjywjldw4; }
            set
            {
                this.crejcqkjywjldw4 = value;
                this.OnPropertyChanged("CreTestUnit4");
            }
        }

        public string CreTestBatch4
        {
            get { return this.crejcqkjywpc4; }
            set
            {
                this.crejcqkjywpc4 = value;
                this.OnPropertyChanged("CreTestBatch4");
            }
        }

        public int? CreTestDays4
        {
            get { return this.crejcqkjywts4; }
            set
            {
                this.crejcqkjywts4 = value;
                this.OnPropertyChanged("CreTestDays4");
            }
        }

        /// <summary>
        /// Same pattern as HasCreTest for the MRSA group. True disables IsMqkjywEnable and nulls
        /// twenty values, while false re-enables the group without restoring anything.
        /// </summary>
        public bool HasMrsaTest
        {
            get { return this.wsymqkjyw; }
            set
            {
                this.wsymqkjyw = value;
                this.OnPropertyChanged("HasMrsaTest");

                if (wsymqkjyw)
                {
                    IsMqkjywEnable = false;
                    SetMqkjywNull();
                }
                else
                {
                    IsMqkjywEnable = true;
                }
            }
        }

        /// <summary>
        /// Each assignment goes through a property, so all twenty MRSA bindings are notified as
        /// they are nulled.
        /// </summary>
        private void SetMqkjywNull()
        {
            MrsaTestName1 = null;
            MrsaTestAmount1 = null;
            MrsaTestUnit1 = null;
            MrsaTestBatch1 = null;
            MrsaTestDays1 = null;
            MrsaTestName2 = null;
            MrsaTestAmount2 = null;
            MrsaTestUnit2 = null;
            MrsaTestBatch2 = null;
            MrsaTestDays2 = null;
            MrsaTestName3 = null;
            MrsaTestAmount3 = null;
            MrsaTestUnit3 = null;
            MrsaTestBatch3 = null;
            MrsaTestDays3 = null;
            MrsaTestName4 = null;
            MrsaTestAmount4 = null;
            MrsaTestUnit4 = null;
            MrsaTestBatch4 = null;
            MrsaTestDays4 = null;
        }

        /// <summary>
        /// Only HasMrsaTest's setter changes this flag in this class. It does not touch any stored
        /// values itself.
        /// </summary>
        public bool IsMqkjywEnable
        {
            get { return this.isMqkjywEnable; }
            set
            {
                this.isMqkjywEnable = value;
                this.OnPropertyChanged("IsMqkjywEnable");
            }
        }

        /// <summary>
        /// The MRSA slots mirror the CreTest slots. The batch and days fields use the mqkjywjlpc
        /// and mqkjywjlts names, and the DTO members match those field names.
        /// </summary>
        public string MrsaTestName1
        {
            get { return this.mqkjywmc1; }
            set
            {
                this.mqkjywmc1 = value;
                this.OnPropertyChanged("MrsaTestName1");
            }
        }

        public decimal? MrsaTestAmount1
        {
            get { return this.mqkjywjl1; }
            set
            {
                this.mqkjywjl1 = value;
                this.OnPropertyChanged("MrsaTestAmount1");
            }
        }

        public string MrsaTestUnit1
        {
            get { return this.mqkjywjldw1; }
            set
            {
                this.mqkjywjldw1 = value;
                this.OnPropertyChanged("MrsaTestUnit1");
            }
        }

        public string MrsaTestBatch1
        {
            get { return this.mqkjywjlpc1; }
            set
            {
                this.mqkjywjlpc1 = value;
                this.OnPropertyChanged("MrsaTestBatch1");
            }
        }

        public int? MrsaTestDays1
        {
            get { return this.mqkjywjlts1; }
            set
            {
                this.mqkjywjlts1 = value;
                this.OnPropertyChanged("MrsaTestDays1");
            }
        }

        /// <summary>
        /// Slot 2 of the MRSA group, with the same layout as slot 1.
        /// </summary>
        public string MrsaTestName2
        {
            get { return this.mqkjywmc2; }
            set
            {
                this.mqkjywmc2 = value;
                this.OnPropertyChanged("MrsaTestName2");
            }
        }

        public decimal? MrsaTestAmount2
        {
            get { return this.mqkjywjl2; }
            set
            {
                this.mqkjywjl2 = value;
                this.OnPropertyChanged("MrsaTestAmount2");
            }
        }

        public string MrsaTestUnit2
        {
            get { return this.mqkjywjldw2; }
            set
            {
                this.mqkjywjldw2 = value;
                this.OnPropertyChanged("MrsaTestUnit2");
            }
        }

        public string MrsaTestBatch2
        {
            get { return this.mqkjywjlpc2; }
            set
            {
                this.mqkjywjlpc2 = value;
                this.OnPropertyChanged("MrsaTestBatch2");
            }
        }

        public int? MrsaTestDays2
        {
            get { return this.mqkjywjlts2; }
            set
            {
                this.mqkjywjlts2 = value;
                this.OnPropertyChanged("MrsaTestDays2");
            }
        }

        /// <summary>
        /// Slot 3 of the MRSA group, cleared together with the others by SetMqkjywNull.
        /// </summary>
        public string MrsaTestName3
        {
            get { return this.mqkjywmc3; }
            set
            {
                this.mqkjywmc3 = value;
                this.OnPropertyChanged("MrsaTestName3");
            }
        }

        public decimal? MrsaTestAmount3
        {
            get { return this.mqkjywjl3; }
            set
            {
                this.mqkjywjl3 = value;
                this.OnPropertyChanged("MrsaTestAmount3");
            }
        }

        public string MrsaTestUnit3
        {
            get { return this.mqkjywjldw3; }
            set
            {
                this.mqkjywjldw3 = value;
                this.OnPropertyChanged("MrsaTestUnit3");
            }
        }

        public string MrsaTestBatch3
        {
            get { return this.mqkjywjlpc3; }
            set
            {
                this.mqkjywjlpc3 = value;
                this.OnPropertyChanged("MrsaTestBatch3");
            }
        }

        public int? MrsaTestDays3
        {
            get { return this.mqkjywjlts3; }
            set
            {
                this.mqkjywjlts3 = value;
                this.OnPropertyChanged("MrsaTestDays3");
            }
        }

        /// <summary>
        /// Slot 4 is the last MRSA slot. Its values map to the DTO members ending in 4.
        /// </summary>
        public string MrsaTestName4
        {
            get { return this.mqkjywmc4; }
            set
            {
                this.mqkjywmc4 = value;
                this.OnPropertyChanged("MrsaTestName4");
            }
        }

        public decimal? MrsaTestAmount4
        {
            get { return this.mqkjywjl4; }
            set
            {
                this.mqkjywjl4 = value;
                this.OnPropertyChanged("MrsaTestAmount4");
            }
        }

        public string MrsaTestUnit4
        {
            get { return this.mqkjywjldw4; }
            set
            {
                this.mqkjywjldw4 = value;
                this.OnPropertyChanged("MrsaTestUnit4");
            }
        }

        public string MrsaTestBatch4
        {
            get { return this.mqkjywjlpc4; }
            set
            {
                this.mqkjywjlpc4 = value;
                this.OnPropertyChanged("MrsaTestBatch4");
            }
        }

        public int? MrsaTestDays4
        {
            get { return this.mqkjywjlts4; }
            set
            {
                this.mqkjywjlts4 = value;
                this.OnPropertyChanged("MrsaTestDays4");
            }
        }

        /// <summary>
        /// True disables both day counts and nulls them. False re-enables them but leaves them
        /// null. Example: CuredSickDays 5 becomes null once this is set to true.
        /// </summary>
        public bool HasSickDays
        {
            get { return this.wjxjxtq; }
            set
            {
                this.wjxjxtq = value;
                this.OnPropertyChanged("HasSickDays");
                if (wjxjxtq)
                {
                    IsJxtqEnable = false;
                    SetJxtqNull();
                }
                else
                {
                    IsJxtqEnable = true;
                }
            }
        }
        /// <summary>
        /// Goes through both properties so that each binding is notified.
        /// </summary>
        private void SetJxtqNull()
        { 
            CuredSickDays = null;
            InfectedSickDays = null;
        }

        /// <summary>
        /// Only HasSickDays's setter writes this in this class.
        /// </summary>
        public bool IsJxtqEnable
        {
            get { return this.isJxtqEnable; }
            set
            {
                this.isJxtqEnable = value;
                this.OnPropertyChanged("IsJxtqEnable");
            }
        }

        /// <summary>
        /// Nullable, so "no value" is distinct from 0. Nothing here checks that the count is
        /// non-negative or that it relates to InfectedSickDays.
        /// </summary>
        public int? CuredSickDays
        {
            get { return this.wcjxtqts; }
            set
            {
                this.wcjxtqts = value;
                this.OnPropertyChanged("CuredSickDays");
            }
        }

        public int? InfectedSickDays
        {
            get { return this.ycjxtqts; }
            set
            {
                this.ycjxtqts = value;
                this.OnPropertyChanged("InfectedSickDays");
            }
        }

        /// <summary>
        /// True disables and clears Azzxjmzgqk. False re-enables it with the text left
        /// empty.
        /// </summary>
        public bool HasCorrectionMeasure
        {
            get { return this.wazzxjmzg; }
            set
            {
                this.wazzxjmzg = value;
                this.OnPropertyChanged("HasCorrectionMeasure");
                if (wazzxjmzg)
                {
                    IsJmzgEnable = false;
                    SetJmzgNull();
                }
                else
                { 
                    IsJmzgEnable = true;
                }
            }
        }

        /// <summary>
        /// Only HasCorrectionMeasure's setter writes this in this class. Setting it directly leaves
        /// Azzxjmzgqk untouched.
        /// </summary>
        public bool IsJmzgEnable
        {
            get { return this.isJmzgEnable; }
            set
            {
                this.isJmzgEnable = value;
                this.OnPropertyChanged("IsJmzgEnable");
            }
        }

        /// <summary>
        /// Goes through the property so that the bound text box empties.
        /// </summary>
        private void SetJmzgNull()
        {
            Azzxjmzgqk = null;
        }

        /// <summary>
        /// A plain store with no check of the switch. A value assigned while HasCorrectionMeasure
        /// is true is kept, which is how DTOToViewModel still loads the stored text.
        /// </summary>
        public string Azzxjmzgqk
        {
            get { return this.azzxjmzgqk; }
            set
            {
                this.azzxjmzgqk = value;
                this.OnPropertyChanged("Azzxjmzgqk");
            }
        }

        /// <summary>
        /// Unlike the other switches, this one resets two bools to false instead of nulling values.
        /// False re-enables them but leaves them false. Example: with IsPositive true, setting this
        /// to true gives IsPositive false and IsWgNgEnable false.
        /// </summary>
        public bool HasNegativeResult
        {
            get { return this.wazngwg; }
            set
            {
                this.wazngwg = value;
                this.OnPropertyChanged("HasNegativeResult");
                if (wazngwg)
                {
                    IsWgNgEnable = false;
                    SetWgNgFalse();
                }
                else
                {
                    IsWgNgEnable = true;
                }
            }
        }

        /// <summary>
        /// Only HasNegativeResult's setter writes this in this class.
        /// </summary>
        public bool IsWgNgEnable
        {
            get { return this.isWgNgEnable; }
            set
            {
                this.isWgNgEnable = value;
                this.OnPropertyChanged("IsWgNgEnable");
            }
        }

        /// <summary>
        /// Goes through both properties so that both checkboxes are notified when they are reset.
        /// </summary>
        private void SetWgNgFalse()
        {
            IsPositive = false;
            Azng = false;
        }

        /// <summary>
        /// Nothing here makes IsPositive and Azng exclusive. Both can be true while
        /// HasNegativeResult is false.
        /// </summary>
        public bool IsPositive
        {
            get { return this.azwg; }
            set
            {
                this.azwg = value;
                this.OnPropertyChanged("IsPositive");
            }
        }

        /// <summary>
        /// A plain flag with no side effects. HasNegativeResult is the only code here that changes
        /// it indirectly.
        /// </summary>
        public bool Azng
        {
            get { return this.azng; }
            set
            {
                this.azng = value;
                this.OnPropertyChanged("Azng");
            }
        }

        /// <summary>
        /// True disables and clears Qtyccz. False re-enables it with the text left
        /// empty.
        /// </summary>
        public bool HasOtherMeasure
        {
            get { return this.wqtyccz; }
            set
            {
                this.wqtyccz = value;
                this.OnPropertyChanged("HasOtherMeasure");
                if (wqtyccz)
                {
                    IsQtycczEnable = false;
                    SetQtycczNull();
                }
                else
                {
                    IsQtycczEnable = true;
                }
            }
        }

        /// <summary>
        /// Only HasOtherMeasure's setter writes this in this class.
        /// </summary>
        public bool IsQtycczEnable
        {
            get { return this.isQtycczEnable; }
            set
            {
                this.isQtycczEnable = value;
                this.OnPropertyChanged("IsQtycczEnable");
            }
        }

        /// <summary>
        /// Goes through the property so that the bound text is notified as it is nulled.
        /// </summary>
        private void SetQtycczNull()
        {
            Qtyccz = null;
        }

        /// <summary>
        /// Like Azzxjmzgqk, this accepts any value whatever the switch state, so a later assignment
        /// overrides an earlier clear.
        /// </summary>
        public string Qtyccz
        {
            get { return this.qtyccz; }
            set
            {
                this.qtyccz = value;
                this.OnPropertyChanged("Qtyccz");
            }
        }

        /// <summary>
        /// Time and price values come in pairs for four groups (Report, FollowUp, Common,
        /// Structure), each with Result, Reexam and Expiry. None is tied to a switch, and nothing
        /// checks the order of the dates or the sign of the prices.
        /// </summary>
        public DateTime? ReportResultTime
        {
            get { return this.bxbjsryssjrq; }
            set
            {
                this.bxbjsryssjrq = value;
                this.OnPropertyChanged("ReportResultTime");
            }
        }

        public decimal? ReportResultPrice
        {
            get { return this.bxbjsrysjg; }
            set
            {
                this.bxbjsrysjg = value;
                this.OnPropertyChanged("ReportResultPrice");
            }
        }

        public DateTime? ReportReexamTime
        {
            get { return this.bxbjsjccreqhsjrq; }
            set
            {
                this.bxbjsjccreqhsjrq = value;
                this.OnPropertyChanged("ReportReexamTime");
            }
        }

        public decimal? ReportReexamPrice
        {
            get { return this.bxbjsjccreqhjg; }
            set
            {
                this.bxbjsjccreqhjg = value;
                this.OnPropertyChanged("ReportReexamPrice");
            }
        }

        public DateTime? ReportExpiryTime
        {
            get { return this.bxbjsdqzjycsjrq; }
            set
            {
                this.bxbjsdqzjycsjrq = value;
                this.OnPropertyChanged("ReportExpiryTime");
            }
        }

        public decimal? ReportExpiryPrice
        {
            get { return this.bxbjsdqzjycjg; }
            set
            {
                this.bxbjsdqzjycjg = value;
                this.OnPropertyChanged("ReportExpiryPrice");
            }
        }

        /// <summary>
        /// The FollowUp group has the same three time and price pairs, mapped to the DTO members
        /// starting with Zxjlxb.
        /// </summary>
        public DateTime? FollowUpResultTime
        {
            get { return this.zxjlxbryssjrq; }
            set
            {
                this.zxjlxbryssjrq = value;
                this.OnPropertyChanged("FollowUpResultTime");
            }
        }

        public decimal? FollowUpResultPrice
        {
            get { return this.zxjlxbrysjg; }
            set
            {
                this.zxjlxbrysjg = value;
                this.OnPropertyChanged("FollowUpResultPrice");
            }
        }

        public DateTime? FollowUpReexamTime
        {
            get { return this.zxjlxbjccreqhsjrq; }
            set
            {
                this.zxjlxbjccreqhsjrq = value;
                this.OnPropertyChanged("FollowUpReexamTime");
            }
        }

        public decimal? FollowUpReexamPrice
        {
            get { return this.zxjlxbjccreqhjg; }
            set
            {
                this.zxjlxbjccreqhjg = value;
                this.OnPropertyChanged("FollowUpReexamPrice");
            }
        }

        public DateTime? FollowUpExpiryTime
        {
            get { return this.zxjlxbdqzjycsjrq; }
            set
            {
                this.zxjlxbdqzjycsjrq = value;
                this.OnPropertyChanged("FollowUpExpiryTime");
            }
        }

        public decimal? FollowUpExpiryPrice
        {
            get { return this.zxjlxbdqzjycjg; }
            set
            {
                this.zxjlxbdqzjycjg = value;
                this.OnPropertyChanged("FollowUpExpiryPrice");
            }
        }

        /// <summary>
        /// The Common group has the same three pairs, mapped to the DTO members starting with
        /// Cmcfydb.
        /// </summary>
        public DateTime? CommonResultTime
        {
            get { return this.cmcfydbryssjrq; }
            set
            {
                this.cmcfydbryssjrq = value;
                this.OnPropertyChanged("CommonResultTime");
            }
        }

        public decimal? CommonResultPrice
        {
            get { return this.cmcfydbrysjg; }
            set
            {
                this.cmcfydbrysjg = value;
                this.OnPropertyChanged("CommonResultPrice");
            }
        }

        public DateTime? CommonReexamTime
        {
            get { return this.cmcfydbjccreqhsjrq; }
            set
            {
                this.cmcfydbjccreqhsjrq = value;
                this.OnPropertyChanged("CommonReexamTime");
            }
        }

        public decimal? CommonReexamPrice
        {
            get { return this.cmcfydbjccreqhjg; }
            set
            {
                this.cmcfydbjccreqhjg = value;
                this.OnPropertyChanged("CommonReexamPrice");
            }
        }

        public DateTime? CommonExpiryTime
        {
            get { return this.cmcfydbdqzjycsjrq; }
            set
            {
                this.cmcfydbdqzjycsjrq = value;
                this.OnPropertyChanged("CommonExpiryTime");
            }
        }

        public decimal? CommonExpiryPrice
        {
            get { return this.cmcfydbdqzjycjg; }
            set
            {
                this.cmcfydbdqzjycjg = value;
                this.OnPropertyChanged("CommonExpiryPrice");
            }
        }

        /// <summary>
        /// The Structure group has the same three pairs, mapped to the DTO members starting with
        /// Jgsy.
        /// </summary>
        public DateTime? StructureResultTime
        {
            get { return this.jgsyryssjrq; }
            set
            {
                this.jgsyryssjrq = value;
                this.OnPropertyChanged("StructureResultTime");
            }
        }

        public decimal? StructureResultPrice
        {
            get { return this.jgsyrysjg; }
            set
            {
                this.jgsyrysjg = value;
                this.OnPropertyChanged("StructureResultPrice");
            }
        }

        public DateTime? StructureReexamTime
        {
            get { return this.jgsyjccreqhsjrq; }
            set
            {
                this.jgsyjccreqhsjrq = value;
                this.OnPropertyChanged("StructureReexamTime");
            }
        }

        public decimal? StructureReexamPrice
        {
            get { return this.jgsyjccreqhjg; }
            set
            {
                this.jgsyjccreqhjg = value;
                this.OnPropertyChanged("StructureReexamPrice");
            }
        }

        public DateTime? StructureExpiryTime
        {
            get { return this.jgsydqzjycsjrq; }
            set
            {
                this.jgsydqzjycsjrq = value;
                this.OnPropertyChanged("StructureExpiryTime");
            }
        }

        public decimal? StructureExpiryPrice
        {
            get { return this.jgsydqzjycjg; }
            set
            {
                this.jgsydqzjycjg = value;
                this.OnPropertyChanged("StructureExpiryPrice");
            }
        }

        /// <summary>
        /// Nullable decimal stored as given, with no range or rounding applied. The same holds for
        /// Gmsy.
        /// </summary>
        public decimal? Gsy
        {
            get { return this.gsy; }
            set
            {
                this.gsy = value;
                this.OnPropertyChanged("Gsy");
            }
        }

        public decimal? Gmsy
        {
            get { return this.gmsy; }
            set
            {
                this.gmsy = value;
                this.OnPropertyChanged("Gmsy");
            }
        }

        /// <summary>
        /// Filled on load through CBool from the DTO's Hzzzjs. Its setter has no side effects.
        /// </summary>
        public bool IsPatientIsolated
        {
            get { return this.hzzzjs; }
            set
            {
                this.hzzzjs = value;
                this.OnPropertyChanged("IsPatientIsolated");
            }
        }

        /// <summary>
        /// HasUnknownCause and HasOtherCause are independent, so both can be true at once.
        /// </summary>
        public bool HasUnknownCause
        {
            get { return this.gscnyy; }
            set
            {
                this.gscnyy = value;
                this.OnPropertyChanged("HasUnknownCause");
            }
        }

        public bool HasOtherCause
        {
            get { return this.jmcwyy; }
            set
            {
                this.jmcwyy = value;
                this.OnPropertyChanged("HasOtherCause");
            }
        }

        /// <summary>
        /// True disables and clears Myzczl. False re-enables it with the text left
        /// empty.
        /// </summary>
        public bool HasDrugTreatment
        {
            get { return this.wgymyzczl; }
            set
            {
                this.wgymyzczl = value;
                this.OnPropertyChanged("HasDrugTreatment");
                if (wgymyzczl)
                {
                    IsMyzczlEnable = false;
                    SetMyzczlNull();
                }
                else
                {
                    IsMyzczlEnable = true;
                }
            }
        }

        /// <summary>
        /// Only HasDrugTreatment's setter writes this in this class.
        /// </summary>
        public bool IsMyzczlEnable
        {
            get { return this.isMyzczlEnable; }
            set
            {
                this.isMyzczlEnable = value;
                this.OnPropertyChanged("IsMyzczlEnable");
            }
        }

        /// <summary>
        /// Goes through the property so that the bound text is notified as it is cleared.
        /// </summary>
        private void SetMyzczlNull()
        {
            Myzczl = null;
        }

        /// <summary>
        /// Accepts any value whatever HasDrugTreatment's state. DTOToViewModel relies on this when
        /// it assigns the stored text after the switch.
        /// </summary>
        public string Myzczl
        {
            get { return this.myzczl; }
            set
            {
                this.myzczl = value;
                this.OnPropertyChanged("Myzczl");
            }
        }

        /// <summary>
        /// PPI建议
        /// </summary>
        public string PPI
        {
            // Plain text copied to and from the DTO's PPI member without any conversion.
            get { return this.pPI; }
            set
            {
                this.pPI = value;
                this.OnPropertyChanged("PPI");
            }
        }
        #endregion

        #region 数据保存

        /// <summary>
        /// 保存数据
        /// </summary>
        public string Save()
        {
            // CheckData returns an empty string, so every call goes on to the service. A non-empty
            // string would be returned as the message and nothing would be saved.
            string _checkInfo = CheckData();
            if (string.IsNullOrEmpty(_checkInfo))
            {
                // The DTO is built at save time, so it carries the current property values and the
                // MDSTATE set by the last load.
                DJysqdbrxq _model = ViewModelToDTO();
                // The service's status string replaces the check result. "0" means success, and
                // any other text is handed back to the caller.
                _checkInfo = Pub.ImService.SaveJysqdBrxx(Pub.lic, _model);

                if (_checkInfo == "0")
                {
                    // Reloads by SjNumber so that the view model shows what the service stored. If
                    // the stored record comes back with an ID above 0, MDSTATE becomes MOD. The
                    // reload's own status is discarded, so Save returns "0" even when GetData
                    // leaves the old values in place.
                    GetData();
                }

                // Returns the save status, not the reload status.
                return _checkInfo;
            }
            else
            {
                // Returns the validation message unchanged, with no service call made.
                return _checkInfo;
            }
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        private string CheckData()
        {
            // An empty string means valid. Save treats any other text as a message and skips the
            // service call.
            return "";
        }

        public string GetData()
        {
            // Assigned by the out argument. It is used only when the call returns "0".
            DJysqdbrxq _model;
            // The lookup key is SjNumber alone, and the licence value comes from Pub.lic.
            string _result = Pub.ImService.GetJysqdBrxx(out _model, Pub.lic, this.SjNumber);
            // The DTO is copied in only on "0". On any other status the current values, enable
            // flags and MDSTATE stay as they were.
            if (_result == "0")
            {
                DTOToViewModel(_model);
            }
            // Returns the service status so that the caller can tell whether the view model was
            // refreshed.
            return _result;
        }

        #endregion
    }
}
