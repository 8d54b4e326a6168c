/*
 * Holds one hospital's infection-control indicator report for a year and half-year as bindable
 * properties, and moves it to and from the Pub.ImService service. GetData fills YyList with
 * summary rows. GetZbMxData loads one detail record through DTOToViewModel. Save runs CheckData,
 * sends ViewModelToDTO to the service, then reloads through GetZbMxData. Service calls return a
 * string in which "0" marks success, and any other text, including CheckData's messages, passes
 * back to the caller unchanged. Calculation derives the percentage properties from the count
 * properties; nothing in the class calls it, so callers must run it again after counts change.
 */
using InfectionMonitorDTO;
using SysPub;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// Every count and text property raises change notification through OnPropertyChanged with its
    /// own name as a string literal, so renaming a property means updating that literal as well.
    /// The decimal rate properties are plain auto-properties and raise no notification.
    /// </summary>
    public class VSsxYygrzlzb : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Fetches the summary rows for hospital code yycode and rebuilds YyList from them, one
        /// VSsxzbYyLbData per DTO in the order the service returns them. Returns the service status
        /// unchanged; on any status other than "0", YyList keeps its previous rows.
        /// </summary>
        public string GetData(string yycode)
        {
            // The out argument of the service call always replaces this empty list, because an out
            // parameter must be assigned by the callee.
            List<InfectionIndicatorListDTO> models = new List<InfectionIndicatorListDTO>();
            string error = Pub.ImService.GetSsxYygrzlzbData(out models, Pub.lic, yycode);
            if (error == "0")
            {

                // Clearing only after a success keeps the old rows when the call fails. The
                // constructor creates YyList, which is what keeps this Clear from meeting null.
                YyList.Clear();

                // ToList copies the sequence into a new list so that List.ForEach can be used. The
                // copy relies on the service handing back a list, not null, whenever it reports
                // "0".
                models.ToList().ForEach(m =>
                {
                    // Each DTO is wrapped through the VSsxzbYyLbData constructor that takes it,
                    // while GetDataTest uses the parameterless constructor instead.
                    YyList.Add(new VSsxzbYyLbData(m));
                });
            }
            return error;
        }

        /// <summary>
        /// Validates, saves and reloads in that order, and returns the first non-success result:
        /// CheckData's joined messages if any rule fails, otherwise the save status, otherwise the
        /// reload status. Example: with XfsGrZrs 12 and TqZyhzZs 10 the service is never called,
        /// and the returned text is the single line saying new infection totals exceed the
        /// inpatient total.
        /// </summary>
        public string Save()
        {
            string error = CheckData();
            // An empty string from CheckData means every rule passed; only then is the DTO built
            // and sent.
            if (String.IsNullOrEmpty(error))
            {
                // The DTO is built only here, after validation, so it reflects the properties as
                // they are at the moment Save runs.
                error = Pub.ImService.SaveSsxYygrzlzb(Pub.lic, ViewModelToDTO());
            }
            // When validation failed, error holds message text, so it cannot equal "0" and the
            // reload is skipped.
            if (error == "0")
            {
                // Reloads the saved report by hospital code, year and IsSbn. Every mapped
                // field is then replaced with what the service now holds, which keeps the view
                // model in step with the stored record. The keys are read before the reload
                // overwrites them.
                error = GetZbMxData(this.YyCode, this.Year.CInt(), this.IsSbn.CInt());
            }

            // The caller gets a single string and has to test it for "0" itself to tell success
            // from messages or a service error.
            return error;
        }

        /// <summary>
        /// Loads the single detail record for hospital, year and sxbn, and on status "0" overwrites
        /// every mapped property with it. On other statuses the properties keep their current
        /// values and the status goes back to the caller.
        /// </summary>
        public string GetZbMxData(string yycode, int year, int sxbn)
        {
            string error = string.Empty;
            InfectionIndicatorDetailDTO model;
            // The out model is read only when the status is "0"; its content on other statuses is
            // never used.
            error = Pub.ImService.GetZbMxData(out model, Pub.lic, yycode, year, sxbn);
            if (error == "0")
            {
                // Mapping happens only on success, so a failed reload after a successful save
                // leaves the edited values in place while Save returns the failing status.
                this.DTOToViewModel(model);
            }

            return error;
        }


        /// <summary>
        /// Copies each field of the detail DTO into the matching property, which raises one change
        /// notification per property. Three remarks fields change names on the way in: XdgJcks
        /// becomes CatheterSurveillanceRemarks, HxjJcks becomes VentilatorRemarks, and DngJcks
        /// becomes CatheterRemarks. The rate properties are left as they were, so Calculation has
        /// to run afterwards for them to match the loaded counts.
        /// </summary>
        public void DTOToViewModel(InfectionIndicatorDetailDTO model)
        {
            // Id and the keys YyCode, Year and IsSbn are taken from the returned record, so after
            // a reload they hold what the service sent back rather than the arguments passed in.
            this.Id = model.ID;
            this.YyCode = model.YyCode;
            this.Year = model.Year;
            this.IsSbn = model.IsSbn;
            this.XfsGrZrs = model.XfsGrZrs;
            this.XfsGrZlcs = model.XfsGrZlcs;
            this.TqZyhzZs = model.TqZyhzZs;
            this.QdsdGrhzrs = model.QdsdGrhzrs;
            this.QdsdGrhzLcs = model.QdsdGrhzLcs;
            this.QdsdZyHzrs = model.QdsdZyHzrs;
            this.LbGrbls = model.LbGrbls;
            this.NjGrrs = model.NjGrrs;
            this.NjGrLcs = model.NjGrLcs;
            this.NwFcGrrs = model.NwFcGrrs;
            this.NwFcGrLcs = model.NwFcGrLcs;
            this.NwScGrrs = model.NwScGrrs;
            this.NwScGrLcs = model.NwScGrLcs;
            this.NtDcGrrs = model.NtDcGrrs;
            this.NtDcGrLcs = model.NtDcGrLcs;
            this.NtFyGrrs = model.NtFyGrrs;
            this.NtFyGrLcs = model.NtFyGrLcs;
            this.NtBmGrrs = model.NtBmGrrs;
            this.NtBmGrLcs = model.NtBmGrLcs;
            this.NtTlGrrs = model.NtTlGrrs;
            this.NtTlGrLcs = model.NtTlGrLcs;
            this.JcNjLcs = model.JcNjLcs;
            this.JcJhptqLcs = model.JcJhptqLcs;
            this.JcNwgFcLcs = model.JcNwgFcLcs;
            this.JcFcLcs = model.JcFcLcs;
            this.JcNwgScLcs = model.JcNwgScLcs;
            this.JcScLcs = model.JcScLcs;
            this.JcNtDcLcs = model.JcNtDcLcs;
            this.JcDcLcs = model.JcDcLcs;
            this.JcNtFyLcs = model.JcNtFyLcs;
            this.JcFyLcs = model.JcFyLcs;
            this.JcNtBmLcs = model.JcNtBmLcs;
            this.JcBmLcs = model.JcBmLcs;
            this.JcNtTlLcs = model.JcNtTlLcs;
            this.JcTlLcs = model.JcTlLcs;
            this.SdcSjSwscs = model.SdcSjSwscs;
            this.TqDczYswscs = model.TqDczYswscs;
            this.ZyhzSyKjywrs = model.ZyhzSyKjywrs;
            this.ZyhzKjywBbSjs = model.ZyhzKjywBbSjs;
            this.TqZyhzKjywrs = model.TqZyhzKjywrs;
            this.IlqkYfkjywLcs = model.IlqkYfkjywLcs;
            this.TqIlqkHzLcs = model.TqIlqkHzLcs;
            this.IlqkGrLcs = model.IlqkGrLcs;
            this.ZyxgdgGrLcs = model.ZyxgdgGrLcs;
            this.TqhzXgndgZts = model.TqhzXgndgZts;
            this.CatheterSurveillanceRemarks = model.XdgJcks;
            this.ZyhzVapLcs = model.ZyhzVapLcs;
            this.TqzygzHxjZts = model.TqzygzHxjZts;
            this.VentilatorRemarks = model.HxjJcks;
            this.XfsDngGrLcs = model.XfsDngGrLcs;
            this.TqzyhzDngZts = model.TqzyhzDngZts;
            this.CatheterRemarks = model.DngJcks;
            this.XfsJcsj = model.XfsJcsj;
            this.QdsdJcsj = model.QdsdJcsj;
            // IsReadOnly and Name flow only in this direction. ViewModelToDTO does not send them
            // back, so client edits to them never reach the service through Save.
            this.IsReadOnly = model.IsReadOnly;
            this.Name = model.Name;
            // MDSTATE, unlike IsReadOnly and Name, is copied in both directions.
            this.MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// Builds a fresh DTO from the current properties for saving. It carries Id, the record
        /// keys, every count, the three remarks under their DTO names, XfsJcsj, QdsdJcsj and
        /// MDSTATE. IsReadOnly, Name and all rate properties are left out, so the DTO holds only
        /// inputs, not derived percentages.
        /// </summary>
        public InfectionIndicatorDetailDTO ViewModelToDTO()
        {
            return new InfectionIndicatorDetailDTO
            {
                ID = this.Id,
                YyCode = this.YyCode,
                Year = this.Year,
                IsSbn = this.IsSbn,
                XfsGrZrs = this.XfsGrZrs,
                XfsGrZlcs = this.XfsGrZlcs,
                TqZyhzZs = this.TqZyhzZs,
                QdsdGrhzrs = this.QdsdGrhzrs,
                QdsdGrhzLcs = this.QdsdGrhzLcs,
                QdsdZyHzrs = this.QdsdZyHzrs,
                LbGrbls = this.LbGrbls,
                NjGrrs = this.NjGrrs,
                NjGrLcs = this.NjGrLcs,
                NwFcGrrs = this.NwFcGrrs,
                NwFcGrLcs = this.NwFcGrLcs,
                NwScGrrs = this.NwScGrrs,
                NwScGrLcs = this.NwScGrLcs,
                NtDcGrrs = this.NtDcGrrs,
                NtDcGrLcs = this.NtDcGrLcs,
                NtFyGrrs = this.NtFyGrrs,
                NtFyGrLcs = this.NtFyGrLcs,
                NtBmGrrs = this.NtBmGrrs,
                NtBmGrLcs = this.NtBmGrLcs,
                NtTlGrrs = this.NtTlGrrs,
                NtTlGrLcs = this.NtTlGrLcs,
                JcNjLcs = this.JcNjLcs,
                JcJhptqLcs = this.JcJhptqLcs,
                JcNwgFcLcs = this.JcNwgFcLcs,
                JcFcLcs = this.JcFcLcs,
                JcNwgScLcs = this.JcNwgScLcs,
                JcScLcs = this.JcScLcs,
                JcNtDcLcs = this.JcNtDcLcs,
                JcDcLcs = this.JcDcLcs,
                JcNtFyLcs = this.JcNtFyLcs,
                JcFyLcs = this.JcFyLcs,
                JcNtBmLcs = this.JcNtBmLcs,
                JcBmLcs = this.JcBmLcs,
                JcNtTlLcs = this.JcNtTlLcs,
                JcTlLcs = this.JcTlLcs,
                SdcSjSwscs = this.SdcSjSwscs,
                TqDczYswscs = this.TqDczYswscs,
                ZyhzSyKjywrs = this.ZyhzSyKjywrs,
                ZyhzKjywBbSjs = this.ZyhzKjywBbSjs,
                TqZyhzKjywrs = this.TqZyhzKjywrs,
                IlqkYfkjywLcs = this.IlqkYfkjywLcs,
                TqIlqkHzLcs = this.TqIlqkHzLcs,
                IlqkGrLcs = this.IlqkGrLcs,
                ZyxgdgGrLcs = this.ZyxgdgGrLcs,
                TqhzXgndgZts = this.TqhzXgndgZts,
                XdgJcks = this.CatheterSurveillanceRemarks,
                ZyhzVapLcs = this.ZyhzVapLcs,
                TqzygzHxjZts = this.TqzygzHxjZts,
                HxjJcks = this.VentilatorRemarks,
                XfsDngGrLcs = this.XfsDngGrLcs,
                TqzyhzDngZts = this.TqzyhzDngZts,
                XfsJcsj = this.XfsJcsj,
                QdsdJcsj = this.QdsdJcsj,
                DngJcks = this.CatheterRemarks,
                MDSTATE = this.MDSTATE,

            };
        }

        /// <summary>
        /// Applies every cross-field rule and returns all failures at once, one message per line,
        /// or an empty string when none fails. Each rule rejects only a left value strictly greater
        /// than its right value, so equal values pass: 10 infected of 10 inpatients is accepted,
        /// while 11 of 10 is not. Both sides go through CInt before comparing. The fixed order of
        /// the rules sets the order of lines in the returned text.
        /// </summary>
        private string CheckData()
        {

            // The StringBuilder collects the messages so that one call can report every failing
            // rule instead of stopping at the first.
            StringBuilder sb = new StringBuilder();

            // The first two rules compare both the new-infection person count and the episode
            // count against TqZyhzZs, the inpatient total for the period.
            if (this.XfsGrZrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("新发生医院感染的总人数不能大于同期住院患者总数");
            }
            if (this.XfsGrZlcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("新发生医院感染的总例次数不能大于同期住院患者总数");
            }
            // Point-prevalence persons and episodes are both bounded by the point inpatient count
            // QdsdZyHzrs.
            if (this.QdsdGrhzrs.CInt() > this.QdsdZyHzrs.CInt())
            {
                sb.AppendLine("确定时点住院患者中，医院感染患者人数不能大于确定时点住院患者人数");
            }
            if (this.QdsdGrhzLcs.CInt() > this.QdsdZyHzrs.CInt())
            {
                sb.AppendLine("确定时点住院患者中，医院感染患者例次数不能大于确定时点住院患者人数");
            }
            // Unreported cases are bounded by XfsGrZrs, the new-infection person count.
            if (this.LbGrbls.CInt() > this.XfsGrZrs.CInt())
            {
                sb.AppendLine("应当报告而未报告的医院感染病例数不能大于新发生医院感染的总人数");
            }
            // The next fourteen rules cover seven organisms, each with a person count and an
            // episode count. Every one of these counts is bounded by the period inpatient total
            // TqZyhzZs.
            if (this.NjGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐甲氧西林的金黄色葡萄球菌导致医院感染的人数不能大于同期住院患者总数");
            }
            if (this.NjGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐甲氧西林的金黄色葡萄球菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.NwFcGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐万古霉素的粪肠球菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.NwFcGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐万古霉素的粪肠球菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.NwScGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐万古霉素的屎肠球菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.NwScGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐万古霉素的屎肠球菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.NtDcGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的大肠埃希菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.NtDcGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的大肠埃希菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.NtFyGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的肺炎克雷伯菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.NtFyGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的肺炎克雷伯菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.NtBmGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的鲍曼不动杆菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.NtBmGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的鲍曼不动杆菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.NtTlGrrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的铜绿假单胞菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.NtTlGrLcs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的铜绿假单胞菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            // From here, each resistant isolate count is checked against the total isolate count
            // of the same organism, seven pairs in all, matching the pairs divided in Calculation.
            if (this.JcNjLcs.CInt() > this.JcJhptqLcs.CInt())
            {
                sb.AppendLine("检出耐甲氧西林的金黄色葡萄球菌的例次数不能大于检出金黄色葡萄球菌的例次数");

            }
            if (this.JcNwgFcLcs.CInt() > this.JcFcLcs.CInt())
            {
                sb.AppendLine("检出耐万古霉素的粪肠球菌的例次数不能大于检出粪肠球菌的例次数");

            }
            if (this.JcNwgScLcs.CInt() > this.JcScLcs.CInt())
            {
                sb.AppendLine("检出耐万古霉素的屎肠球菌的例次数不能大于检出屎肠球菌的例次数");

            }
            if (this.JcNtDcLcs.CInt() > this.JcDcLcs.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的大肠埃希菌的例次数不能大于检出大肠埃希菌的例次数");

            }
            if (this.JcNtFyLcs.CInt() > this.JcFyLcs.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的肺炎克雷伯菌的例次数不能大于检出肺炎克雷伯菌的例次数");

            }
            if (this.JcNtBmLcs.CInt() > this.JcBmLcs.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的鲍曼不动杆菌的例次数不能大于检出鲍曼不动杆菌的例次数");

            }
            if (this.JcNtTlLcs.CInt() > this.JcTlLcs.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的铜绿假单胞菌的例次数不能大于检出铜绿假单胞菌的例次数");

            }
            // Actual hand hygiene acts may not exceed the acts required in the same survey.
            if (this.SdcSjSwscs.CInt() > this.TqDczYswscs.CInt())
            {
                sb.AppendLine("受调查的医务人员实际实施手卫生次数不能大于同期调查中应实施手卫生次数");

            }
            // Three antibiotic rules follow: users against the inpatient total, specimens sent
            // against therapeutic antibiotic users, and clean-incision prophylaxis against those
            // operations.
            if (this.ZyhzSyKjywrs.CInt() > this.TqZyhzZs.CInt())
            {
                sb.AppendLine("住院患者中使用抗菌药物（全身给药）人数不能大于同期住院患者总数");

            }
            if (this.ZyhzKjywBbSjs.CInt() > this.TqZyhzKjywrs.CInt())
            {
                sb.AppendLine("住院患者中治疗性应用抗菌药物前指向特定病原体的病原学检验标本送检数不能大于同期住院患者中治疗性应用使用抗菌药物人数");

            }
            if (this.IlqkYfkjywLcs.CInt() > this.TqIlqkHzLcs.CInt())
            {
                sb.AppendLine("I类切口手术中预防应用抗菌药物的例次数不能大于同期I类切口手术患者例次数");

            }
            // Clean-incision infections share the same bound as prophylaxis, TqIlqkHzLcs.
            if (this.IlqkGrLcs.CInt() > this.TqIlqkHzLcs.CInt())
            {
                sb.AppendLine("I类切口手术发生手术部位感染的例次数不能大于同期I类切口手术患者例次数");

            }
            // The last three rules compare infection episodes with device days for central lines,
            // ventilators and urinary catheters. They pass whenever episodes do not exceed days,
            // so 5 episodes against 3 catheter days is rejected while 5 against 400 is accepted.
            if (this.ZyxgdgGrLcs.CInt() > this.TqhzXgndgZts.CInt())
            {
                sb.AppendLine("中央血管导管相关血流感染（CRBSI）发生例次数不能大于同期患者使用血管内导管留置总天数");

            }
            if (this.ZyhzVapLcs.CInt() > this.TqzygzHxjZts.CInt())
            {
                sb.AppendLine("住院患者发生VAP发生例次数不能大于同期住院患者使用呼吸机总天数");

            }
            if (this.XfsDngGrLcs.CInt() > this.TqzyhzDngZts.CInt())
            {
                sb.AppendLine("新发生导尿管相关泌尿系统感染（CAUTI）例次数不能大于同期住院患者使用导尿管总天数");

            }

            // AppendLine ends every message with a newline, including the last one, so any
            // non-empty result ends in a line break.
            return sb.ToString();
        }

        /// <summary>
        /// Derives every percentage property as numerator × 100 ÷ denominator through
        /// WelvaraCalc.Division with 2 as its third argument, then converts the result with
        /// CDecimal(0). Example: XfsGrZrs 3 and TqZyhzZs 200 give Division(300, 200, 2), a quotient
        /// of 1.5. The multiplication is done on int? before the division, so a null count stays
        /// null going into Division, and a count above 21,474,836 no longer fits in int once
        /// multiplied by 100.
        /// </summary>
        public void Calculation()
        {
            // These are the general figures: incidence per inpatients, point prevalence per point
            // inpatients, and unreported cases over the new-infection episode count XfsGrZlcs.
            this.XfsGrRate = WelvaraCalc.Division(this.XfsGrZrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.XfsGrlcRate = WelvaraCalc.Division(this.XfsGrZlcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.QdsdGrhzrsRate = WelvaraCalc.Division(this.QdsdGrhzrs * 100, this.QdsdZyHzrs, 2).CDecimal(0);
            this.QdsdGrhzLcsRate = WelvaraCalc.Division(this.QdsdGrhzLcs * 100, this.QdsdZyHzrs, 2).CDecimal(0);
            this.LbGrblsRate = WelvaraCalc.Division(this.LbGrbls * 100, this.XfsGrZlcs, 2).CDecimal(0);

            // All fourteen resistant-organism rates share TqZyhzZs as denominator, with the person
            // and episode variants side by side and each stored under its count's name plus Rate.
            this.NjGrrsRate = WelvaraCalc.Division(this.NjGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NjGrLcsRate = WelvaraCalc.Division(this.NjGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NwFcGrrsRate = WelvaraCalc.Division(this.NwFcGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NwFcGrLcsRate = WelvaraCalc.Division(this.NwFcGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NwScGrrsRate = WelvaraCalc.Division(this.NwScGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NwScGrLcsRate = WelvaraCalc.Division(this.NwScGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtDcGrrsRate = WelvaraCalc.Division(this.NtDcGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtDcGrLcsRate = WelvaraCalc.Division(this.NtDcGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtFyGrrsRate = WelvaraCalc.Division(this.NtFyGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtFyGrLcsRate = WelvaraCalc.Division(this.NtFyGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtBmGrrsRate = WelvaraCalc.Division(this.NtBmGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtBmGrLcsRate = WelvaraCalc.Division(this.NtBmGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtTlGrrsRate = WelvaraCalc.Division(this.NtTlGrrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.NtTlGrLcsRate = WelvaraCalc.Division(this.NtTlGrLcs * 100, this.TqZyhzZs, 2).CDecimal(0);
            // Composition ratios are stored under the name of the denominator property:
            // JcJhptqLcsRate holds JcNjLcs over JcJhptqLcs, and the next six follow the same
            // pattern.
            this.JcJhptqLcsRate = WelvaraCalc.Division(this.JcNjLcs * 100, this.JcJhptqLcs, 2).CDecimal(0);
            this.JcFcLcsRate = WelvaraCalc.Division(this.JcNwgFcLcs * 100, this.JcFcLcs, 2).CDecimal(0);
            this.JcScLcsRate = WelvaraCalc.Division(this.JcNwgScLcs * 100, this.JcScLcs, 2).CDecimal(0);
            this.JcDcLcsRate = WelvaraCalc.Division(this.JcNtDcLcs * 100, this.JcDcLcs, 2).CDecimal(0);
            this.JcFyLcsRate = WelvaraCalc.Division(this.JcNtFyLcs * 100, this.JcFyLcs, 2).CDecimal(0);
            this.JcBmLcsRate = WelvaraCalc.Division(this.JcNtBmLcs * 100, this.JcBmLcs, 2).CDecimal(0);
            this.JcTlLcsRate = WelvaraCalc.Division(this.JcNtTlLcs * 100, this.JcTlLcs, 2).CDecimal(0);
            // The remaining rates are also named after their denominators: hand hygiene
            // compliance, antibiotic use, specimen submission, clean-incision prophylaxis and
            // infection, and the three device-associated densities.
            this.TqDczYswscsRate = WelvaraCalc.Division(this.SdcSjSwscs * 100, this.TqDczYswscs, 2).CDecimal(0);
            this.ZyhzSyKjywrsRate = WelvaraCalc.Division(this.ZyhzSyKjywrs * 100, this.TqZyhzZs, 2).CDecimal(0);
            this.TqZyhzKjywrsRate = WelvaraCalc.Division(this.ZyhzKjywBbSjs * 100, this.TqZyhzKjywrs, 2).CDecimal(0);
            this.TqIlqkHzLcsRate = WelvaraCalc.Division(this.IlqkYfkjywLcs * 100, this.TqIlqkHzLcs, 2).CDecimal(0);
            this.IlqkGrLcsRate = WelvaraCalc.Division(this.IlqkGrLcs * 100, this.TqIlqkHzLcs, 2).CDecimal(0);
            // Device densities use the same ×100 scaling as the percentages: 2 central-line
            // episodes over 400 catheter days give Division(200, 400, 2), a quotient of 0.5.
            this.TqhzXgndgZtsRate = WelvaraCalc.Division(this.ZyxgdgGrLcs * 100, this.TqhzXgndgZts, 2).CDecimal(0);
            this.TqzygzHxjZtsRate = WelvaraCalc.Division(this.ZyhzVapLcs * 100, this.TqzygzHxjZts, 2).CDecimal(0);
            this.TqzyhzDngZtsRate = WelvaraCalc.Division(this.XfsDngGrLcs * 100, this.TqzyhzDngZts, 2).CDecimal(0);
        }

        #region 新版指标填报页面要用到的字段
        /// <summary>
        /// 发病率
        /// </summary>
        public decimal? XfsGrRate { get; set; }
        /// <summary>
        /// 例次发病率
        /// </summary>
        public decimal? XfsGrlcRate { get; set; }
        /// <summary>
        /// 患者现患率
        /// </summary>
        public decimal? QdsdGrhzrsRate { get; set; }
        /// <summary>
        /// 例次现患率
        /// </summary>
        public decimal? QdsdGrhzLcsRate { get; set; }
        /// <summary>
        /// 漏报率
        /// </summary>
        public decimal? LbGrblsRate { get; set; }


        //重点感染病原率
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NjGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NjGrLcsRate { get; set; }
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NwFcGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NwFcGrLcsRate { get; set; }
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NwScGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NwScGrLcsRate { get; set; }
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NtDcGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NtDcGrLcsRate { get; set; }
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NtFyGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NtFyGrLcsRate { get; set; }
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NtBmGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NtBmGrLcsRate { get; set; }
        /// <summary>
        /// 耐药率
        /// </summary>
        public decimal? NtTlGrrsRate { get; set; }
        /// <summary>
        /// 例次耐药率
        /// </summary>
        public decimal? NtTlGrLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcJhptqLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcFcLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcScLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcDcLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcFyLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcBmLcsRate { get; set; }
        /// <summary>
        /// 构成比
        /// </summary>
        public decimal? JcTlLcsRate { get; set; }

        //重点部位医院感染知识及依从性

        /// <summary>
        /// 依从率
        /// </summary>
        public decimal? TqDczYswscsRate { get; set; }

        /// <summary>
        /// 抗菌药物使用率	
        /// </summary>
        public decimal? ZyhzSyKjywrsRate { get; set; }

        /// <summary>
        /// 抗菌药物治疗前病原学送检标本率	
        /// </summary>
        public decimal? TqZyhzKjywrsRate { get; set; }

        //手术部位感染
        /// <summary>
        /// 预防使用抗菌药物
        /// </summary>
        public decimal? TqIlqkHzLcsRate { get; set; }
        /// <summary>
        /// 手术部位感染发生率
        /// </summary>
        public decimal? IlqkGrLcsRate { get; set; }

        //血流感染
        /// <summary>
        /// 血管导管感染密度
        /// </summary>
        public decimal? TqhzXgndgZtsRate { get; set; }

        /// <summary>
        /// 呼吸机相关性肺炎感染密度
        /// </summary>
        public decimal? TqzygzHxjZtsRate { get; set; }

        //泌尿系感染
        /// <summary>
        ///导尿管相关尿路感染发生密度
        /// </summary>
        public decimal? TqzyhzDngZtsRate { get; set; }

        #endregion

        #region 旧版指标填报页面要用到的字段
        /// <summary>
        /// Defaults to false, so a locally built view model is editable until a loaded record says
        /// otherwise. Within this class only DTOToViewModel assigns it.
        /// </summary>
        private bool isReadOnly = false;//表示是否只读，不允许更新
        /// <summary>
        /// 表示是否只读，不允许更新
        /// </summary>
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set
            {
                isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

        /// <summary>
        /// Name is filled from the loaded record and is not sent back by ViewModelToDTO.
        /// </summary>
        private string name;//指标名称
        /// <summary>
        /// 指标名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                name = value;
                OnPropertyChanged("Name");
            }
        }

        /// <summary>
        /// Id goes out in the DTO's ID field on save and is replaced by the reloaded record's ID
        /// afterwards.
        /// </summary>
        private int id;//流水号
        /// <summary>
        /// 流水号
        /// </summary>
        public int Id
        {
            get { return id; }
            set
            {
                id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// YyCode, Year and IsSbn together are the keys Save passes to GetZbMxData for the reload.
        /// </summary>
        private string yyCode;//医院编码
        /// <summary>
        /// 医院编码
        /// </summary>
        public string YyCode
        {
            get { return yyCode; }
            set
            {
                yyCode = value;
                OnPropertyChanged("YyCode");
            }
        }

        /// <summary>
        /// Year is nullable, and Save converts it with CInt before the reload call.
        /// </summary>
        private int? year;//年份
        /// <summary>
        /// 年份
        /// </summary>
        public int? Year
        {
            get { return year; }
            set
            {
                year = value;
                OnPropertyChanged("Year");
            }
        }

        /// <summary>
        /// IsSbn keeps its value in the field isReported. The property name, not the field name, is
        /// what the DTO mapping and the change notification use.
        /// </summary>
        private int? isReported;//是否上半年数据
        /// <summary>
        /// 是否上半年数据
        /// </summary>
        public int? IsSbn
        {
            get { return isReported; }
            set
            {
                isReported = value;
                OnPropertyChanged("IsSbn");
            }
        }

        /// <summary>
        /// This is the left side of the first rule in CheckData, the numerator of XfsGrRate, and
        /// the bound for LbGrbls.
        /// </summary>
        private int? newInfectionPatientCount;//新发生感染总人数
        /// <summary>
        /// 新发生感染总人数
        /// </summary>
        public int? XfsGrZrs
        {
            get { return newInfectionPatientCount; }
            set
            {
                newInfectionPatientCount = value;
                OnPropertyChanged("XfsGrZrs");
            }
        }

        /// <summary>
        /// This is the numerator of XfsGrlcRate and also the denominator of LbGrblsRate, so its
        /// value moves two rates at once.
        /// </summary>
        private int? newInfectionEpisodeCount;//新发生感染总例次数
        /// <summary>
        /// 新发生感染总例次数
        /// </summary>
        public int? XfsGrZlcs
        {
            get { return newInfectionEpisodeCount; }
            set
            {
                newInfectionEpisodeCount = value;
                OnPropertyChanged("XfsGrZlcs");
            }
        }

        /// <summary>
        /// This is the shared upper bound for seventeen rules in CheckData and the denominator of
        /// seventeen rates in Calculation; changing it alters all of them.
        /// </summary>
        private int? periodInpatientTotal;//同期住院患者总数
        /// <summary>
        /// 同期住院患者总数
        /// </summary>
        public int? TqZyhzZs
        {
            get { return periodInpatientTotal; }
            set
            {
                periodInpatientTotal = value;
                OnPropertyChanged("TqZyhzZs");
            }
        }

        /// <summary>
        /// Point-prevalence infected persons are bounded by and divided by QdsdZyHzrs.
        /// </summary>
        private int? pointInfectedPatientCount;//确定时点感染患者人数
        /// <summary>
        /// 确定时点感染患者人数
        /// </summary>
        public int? QdsdGrhzrs
        {
            get { return pointInfectedPatientCount; }
            set
            {
                pointInfectedPatientCount = value;
                OnPropertyChanged("QdsdGrhzrs");
            }
        }

        private int? pointInfectedEpisodeCount;//确定时点感染患者例次数
        /// <summary>
        /// 确定时点感染患者例次数
        /// </summary>
        public int? QdsdGrhzLcs
        {
            get { return pointInfectedEpisodeCount; }
            set
            {
                pointInfectedEpisodeCount = value;
                OnPropertyChanged("QdsdGrhzLcs");
            }
        }

        /// <summary>
        /// This is the denominator of both point-prevalence rates and their upper bound in
        /// CheckData.
        /// </summary>
        private int? pointInpatientCount;//确定时点住院患者人数	
        /// <summary>
        /// 确定时点住院患者人数	
        /// </summary>
        public int? QdsdZyHzrs
        {
            get { return pointInpatientCount; }
            set
            {
                pointInpatientCount = value;
                OnPropertyChanged("QdsdZyHzrs");
            }
        }

        private int? unreportedInfectionCount;//漏报感染例数
        /// <summary>
        /// 漏报感染例数
        /// </summary>
        public int? LbGrbls
        {
            get { return unreportedInfectionCount; }
            set
            {
                unreportedInfectionCount = value;
                OnPropertyChanged("LbGrbls");
            }
        }

        /// <summary>
        /// This is the first of seven person and episode pairs. Each member is bounded by TqZyhzZs
        /// and feeds the rate property named after it plus Rate.
        /// </summary>
        private int? mrsaInfectedPatientCount;//耐甲氧西林金葡菌感染人数
        /// <summary>
        /// 耐甲氧西林金葡菌感染人数
        /// </summary>
        public int? NjGrrs
        {
            get { return mrsaInfectedPatientCount; }
            set
            {
                mrsaInfectedPatientCount = value;
                OnPropertyChanged("NjGrrs");
            }
        }

        private int? mrsaInfectionEpisodeCount;//耐甲氧西林金葡菌感染例次数
        /// <summary>
        /// 耐甲氧西林金葡菌感染例次数
        /// </summary>
        public int? NjGrLcs
        {
            get { return mrsaInfectionEpisodeCount; }
            set
            {
                mrsaInfectionEpisodeCount = value;
                OnPropertyChanged("NjGrLcs");
            }
        }

        private int? vreEfaecaliumPatientCount;//院内耐药粪肠球菌感染人数
        /// <summary>
        /// 院内耐药粪肠球菌感染人数
        /// </summary>
        public int? NwFcGrrs
        {
            get { return vreEfaecaliumPatientCount; }
            set
            {
                vreEfaecaliumPatientCount = value;
                OnPropertyChanged("NwFcGrrs");
            }
        }

        private int? vreEfaecaliumEpisodeCount;//院内耐药粪肠球菌感染例次数
        /// <summary>
        /// 院内耐药粪肠球菌感染例次数
        /// </summary>
        public int? NwFcGrLcs
        {
            get { return vreEfaecaliumEpisodeCount; }
            set
            {
                vreEfaecaliumEpisodeCount = value;
                OnPropertyChanged("NwFcGrLcs");
            }
        }

        private int? vreFaeciumPatientCount;//院内耐药屎肠球菌感染人数
        /// <summary>
        /// 院内耐药屎肠球菌感染人数
        /// </summary>
        public int? NwScGrrs
        {
            get { return vreFaeciumPatientCount; }
            set
            {
                vreFaeciumPatientCount = value;
                OnPropertyChanged("NwScGrrs");
            }
        }

        private int? vreFaeciumEpisodeCount;//院内耐药屎肠球菌感染例次数
        /// <summary>
        /// 院内耐药屎肠球菌感染例次数
        /// </summary>
        public int? NwScGrLcs
        {
            get { return vreFaeciumEpisodeCount; }
            set
            {
                vreFaeciumEpisodeCount = value;
                OnPropertyChanged("NwScGrLcs");
            }
        }

        private int? crEcoliPatientCount;//院内耐药大肠埃希菌感染人数
        /// <summary>
        /// 院内耐药大肠埃希菌感染人数
        /// </summary>
        public int? NtDcGrrs
        {
            get { return crEcoliPatientCount; }
            set
            {
                crEcoliPatientCount = value;
                OnPropertyChanged("NtDcGrrs");
            }
        }

        private int? crEcoliEpisodeCount;//院内耐药大肠埃希菌感染例次数
        /// <summary>
        /// 院内耐药大肠埃希菌感染例次数
        /// </summary>
        public int? NtDcGrLcs
        {
            get { return crEcoliEpisodeCount; }
            set
            {
                crEcoliEpisodeCount = value;
                OnPropertyChanged("NtDcGrLcs");
            }
        }

        private int? crKlebsiellaPatientCount;//院内耐药肺炎克雷伯菌感染人数
        /// <summary>
        /// 院内耐药肺炎克雷伯菌感染人数
        /// </summary>
        public int? NtFyGrrs
        {
            get { return crKlebsiellaPatientCount; }
            set
            {
                crKlebsiellaPatientCount = value;
                OnPropertyChanged("NtFyGrrs");
            }
        }

        private int? crKlebsiellaEpisodeCount;//院内耐药肺炎克雷伯菌感染例次数
        /// <summary>
        /// 院内耐药肺炎克雷伯菌感染例次数
        /// </summary>
        public int? NtFyGrLcs
        {
            get { return crKlebsiellaEpisodeCount; }
            set
            {
                crKlebsiellaEpisodeCount = value;
                OnPropertyChanged("NtFyGrLcs");
            }
        }

        private int? crAbaumanniiPatientCount;//院内耐药鲍曼不动杆菌感染人数
        /// <summary>
        /// 院内耐药鲍曼不动杆菌感染人数
        /// </summary>
        public int? NtBmGrrs
        {
            get { return crAbaumanniiPatientCount; }
            set
            {
                crAbaumanniiPatientCount = value;
                OnPropertyChanged("NtBmGrrs");
            }
        }

        private int? crAbaumanniiEpisodeCount;//院内耐药鲍曼不动杆菌感染例次数
        /// <summary>
        /// 院内耐药鲍曼不动杆菌感染例次数
        /// </summary>
        public int? NtBmGrLcs
        {
            get { return crAbaumanniiEpisodeCount; }
            set
            {
                crAbaumanniiEpisodeCount = value;
                OnPropertyChanged("NtBmGrLcs");
            }
        }

        private int? crPaeruginosaPatientCount;//院内耐药铜绿假单胞菌感染人数
        /// <summary>
        /// 院内耐药铜绿假单胞菌感染人数
        /// </summary>
        public int? NtTlGrrs
        {
            get { return crPaeruginosaPatientCount; }
            set
            {
                crPaeruginosaPatientCount = value;
                OnPropertyChanged("NtTlGrrs");
            }
        }

        private int? crPaeruginosaEpisodeCount;//院内耐药铜绿假单胞菌感染例次数	
        /// <summary>
        /// 院内耐药铜绿假单胞菌感染例次数	
        /// </summary>
        public int? NtTlGrLcs
        {
            get { return crPaeruginosaEpisodeCount; }
            set
            {
                crPaeruginosaEpisodeCount = value;
                OnPropertyChanged("NtTlGrLcs");
            }
        }

        /// <summary>
        /// This is the first of seven resistant and total isolate pairs. The resistant count,
        /// JcNjLcs here, must not exceed the total, JcJhptqLcs, and their ratio lands in the
        /// total's Rate property.
        /// </summary>
        private int? mrsaIsolateCount;//检出耐药金葡菌例次数
        /// <summary>
        /// 检出耐药金葡菌例次数
        /// </summary>
        public int? JcNjLcs
        {
            get { return mrsaIsolateCount; }
            set
            {
                mrsaIsolateCount = value;
                OnPropertyChanged("JcNjLcs");
            }
        }

        private int? staphAureusIsolateCount;//检出金葡菌例次数	
        /// <summary>
        /// 检出金葡菌例次数	
        /// </summary>
        public int? JcJhptqLcs
        {
            get { return staphAureusIsolateCount; }
            set
            {
                staphAureusIsolateCount = value;
                OnPropertyChanged("JcJhptqLcs");
            }
        }

        private int? vreEfaecaliumIsolateCount;//检出耐药粪肠球菌例次数	
        /// <summary>
        /// 检出耐药粪肠球菌例次数	
        /// </summary>
        public int? JcNwgFcLcs
        {
            get { return vreEfaecaliumIsolateCount; }
            set
            {
                vreEfaecaliumIsolateCount = value;
                OnPropertyChanged("JcNwgFcLcs");
            }
        }

        private int? enterococcusIsolateCount;//检出粪肠球菌例次数
        /// <summary>
        /// 检出粪肠球菌例次数
        /// </summary>
        public int? JcFcLcs
        {
            get { return enterococcusIsolateCount; }
            set
            {
                enterococcusIsolateCount = value;
                OnPropertyChanged("JcFcLcs");
            }
        }

        private int? vreFaeciumIsolateCount;//检出耐药屎肠球菌例次数	
        /// <summary>
        /// 检出耐药屎肠球菌例次数	
        /// </summary>
        public int? JcNwgScLcs
        {
            get { return vreFaeciumIsolateCount; }
            set
            {
                vreFaeciumIsolateCount = value;
                OnPropertyChanged("JcNwgScLcs");
            }
        }

        private int? faeciumIsolateCount;//检出屎肠球菌例次数	
        /// <summary>
        /// 检出屎肠球菌例次数	
        /// </summary>
        public int? JcScLcs
        {
            get { return faeciumIsolateCount; }
            set
            {
                faeciumIsolateCount = value;
                OnPropertyChanged("JcScLcs");
            }
        }

        private int? crEcoliIsolateCount;//检出耐药大肠埃希菌例次数	
        /// <summary>
        /// 检出耐药大肠埃希菌例次数	
        /// </summary>
        public int? JcNtDcLcs
        {
            get { return crEcoliIsolateCount; }
            set
            {
                crEcoliIsolateCount = value;
                OnPropertyChanged("JcNtDcLcs");
            }
        }

        private int? ecoliIsolateCount;//检出大肠埃希菌例次数	
        /// <summary>
        /// 检出大肠埃希菌例次数	
        /// </summary>
        public int? JcDcLcs
        {
            get { return ecoliIsolateCount; }
            set
            {
                ecoliIsolateCount = value;
                OnPropertyChanged("JcDcLcs");
            }
        }

        private int? crKlebsiellaIsolateCount;//检出耐药肺炎克雷伯菌例次数
        /// <summary>
        /// 检出耐药肺炎克雷伯菌例次数
        /// </summary>
        public int? JcNtFyLcs
        {
            get { return crKlebsiellaIsolateCount; }
            set
            {
                crKlebsiellaIsolateCount = value;
                OnPropertyChanged("JcNtFyLcs");
            }
        }

        private int? klebsiellaIsolateCount;//检出肺炎克雷伯菌例次数	
        /// <summary>
        /// 检出肺炎克雷伯菌例次数	
        /// </summary>
        public int? JcFyLcs
        {
            get { return klebsiellaIsolateCount; }
            set
            {
                klebsiellaIsolateCount = value;
                OnPropertyChanged("JcFyLcs");
            }
        }

        private int? crAbaumanniiIsolateCount;//检出耐药鲍曼不动杆菌例次数	
        /// <summary>
        /// 检出耐药鲍曼不动杆菌例次数	
        /// </summary>
        public int? JcNtBmLcs
        {
            get { return crAbaumanniiIsolateCount; }
            set
            {
                crAbaumanniiIsolateCount = value;
                OnPropertyChanged("JcNtBmLcs");
            }
        }

        private int? abaumanniiIsolateCount;//检出鲍曼不动杆菌例次数
        /// <summary>
        /// 检出鲍曼不动杆菌例次数
        /// </summary>
        public int? JcBmLcs
        {
            get { return abaumanniiIsolateCount; }
            set
            {
                abaumanniiIsolateCount = value;
                OnPropertyChanged("JcBmLcs");
            }
        }

        private int? crPaeruginosaIsolateCount;//检出耐药铜绿假单胞菌例次数
        /// <summary>
        /// 检出耐药铜绿假单胞菌例次数
        /// </summary>
        public int? JcNtTlLcs
        {
            get { return crPaeruginosaIsolateCount; }
            set
            {
                crPaeruginosaIsolateCount = value;
                OnPropertyChanged("JcNtTlLcs");
            }
        }

        private int? paeruginosaIsolateCount;//检出铜绿假单胞菌例次数
        /// <summary>
        /// 检出铜绿假单胞菌例次数
        /// </summary>
        public int? JcTlLcs
        {
            get { return paeruginosaIsolateCount; }
            set
            {
                paeruginosaIsolateCount = value;
                OnPropertyChanged("JcTlLcs");
            }
        }

        /// <summary>
        /// This is the numerator of TqDczYswscsRate. TqDczYswscs is both its bound in CheckData and
        /// its denominator.
        /// </summary>
        private int? handHygieneActualCount;//受调查实施手卫生次数
        /// <summary>
        /// 受调查实施手卫生次数
        /// </summary>
        public int? SdcSjSwscs
        {
            get { return handHygieneActualCount; }
            set
            {
                handHygieneActualCount = value;
                OnPropertyChanged("SdcSjSwscs");
            }
        }

        private int? handHygieneRequiredCount;//同期调查中应实施手卫生次数
        /// <summary>
        /// 同期调查中应实施手卫生次数
        /// </summary>
        public int? TqDczYswscs
        {
            get { return handHygieneRequiredCount; }
            set
            {
                handHygieneRequiredCount = value;
                OnPropertyChanged("TqDczYswscs");
            }
        }

        /// <summary>
        /// It is bounded by TqZyhzZs, and its share of that total is written to ZyhzSyKjywrsRate.
        /// </summary>
        private int? antibioticUserCount;//住院患者使用抗菌药物人数
        /// <summary>
        /// 住院患者使用抗菌药物人数
        /// </summary>
        public int? ZyhzSyKjywrs
        {
            get { return antibioticUserCount; }
            set
            {
                antibioticUserCount = value;
                OnPropertyChanged("ZyhzSyKjywrs");
            }
        }

        /// <summary>
        /// This is the numerator of TqZyhzKjywrsRate and is bounded by TqZyhzKjywrs.
        /// </summary>
        private int? therapeuticSpecimenSentCount;//住院患者治疗性应用抗菌药物标本送检数
        /// <summary>
        /// 住院患者治疗性应用抗菌药物标本送检数
        /// </summary>
        public int? ZyhzKjywBbSjs
        {
            get { return therapeuticSpecimenSentCount; }
            set
            {
                therapeuticSpecimenSentCount = value;
                OnPropertyChanged("ZyhzKjywBbSjs");
            }
        }

        private int? therapeuticAntibioticUserCount;//同期住院患者中应用使用抗菌药物人数
        /// <summary>
        /// 同期住院患者中应用使用抗菌药物人数
        /// </summary>
        public int? TqZyhzKjywrs
        {
            get { return therapeuticAntibioticUserCount; }
            set
            {
                therapeuticAntibioticUserCount = value;
                OnPropertyChanged("TqZyhzKjywrs");
            }
        }

        /// <summary>
        /// Both clean-incision counts, prophylaxis and infection, are bounded by and divided by
        /// TqIlqkHzLcs.
        /// </summary>
        private int? cleanSurgeryProphylaxisCount;//I类切口手术预防应用抗菌药物例次数
        /// <summary>
        /// I类切口手术预防应用抗菌药物例次数
        /// </summary>
        public int? IlqkYfkjywLcs
        {
            get { return cleanSurgeryProphylaxisCount; }
            set
            {
                cleanSurgeryProphylaxisCount = value;
                OnPropertyChanged("IlqkYfkjywLcs");
            }
        }

        private int? cleanSurgeryPatientCount;//同期I类切口手术患者例次数
        /// <summary>
        /// 同期I类切口手术患者例次数
        /// </summary>
        public int? TqIlqkHzLcs
        {
            get { return cleanSurgeryPatientCount; }
            set
            {
                cleanSurgeryPatientCount = value;
                OnPropertyChanged("TqIlqkHzLcs");
            }
        }

        private int? cleanSurgerySiteInfectionCount;//I类切口手术感染例次数
        /// <summary>
        /// I类切口手术感染例次数
        /// </summary>
        public int? IlqkGrLcs
        {
            get { return cleanSurgerySiteInfectionCount; }
            set
            {
                cleanSurgerySiteInfectionCount = value;
                OnPropertyChanged("IlqkGrLcs");
            }
        }

        /// <summary>
        /// Central-line episodes over TqhzXgndgZts days give TqhzXgndgZtsRate.
        /// </summary>
        private int? crbsiEpisodeCount;//中央血管导管感染例次数
        /// <summary>
        /// 中央血管导管感染例次数
        /// </summary>
        public int? ZyxgdgGrLcs
        {
            get { return crbsiEpisodeCount; }
            set
            {
                crbsiEpisodeCount = value;
                OnPropertyChanged("ZyxgdgGrLcs");
            }
        }

        private int? centralCatheterDays;//同期患者血管内导管置总天数	
        /// <summary>
        /// 同期患者血管内导管置总天数	
        /// </summary>
        public int? TqhzXgndgZts
        {
            get { return centralCatheterDays; }
            set
            {
                centralCatheterDays = value;
                OnPropertyChanged("TqhzXgndgZts");
            }
        }

        /// <summary>
        /// This free text is mapped to the DTO's XdgJcks field in both directions, and no rule in
        /// CheckData reads it.
        /// </summary>
        private string catheterSurveillanceRemarks;//导管感染患者的微生物检测结果	
        /// <summary>
        /// 导管感染患者的微生物检测结果
        /// </summary>
        public string CatheterSurveillanceRemarks
        {
            get { return catheterSurveillanceRemarks; }
            set
            {
                catheterSurveillanceRemarks = value;
                OnPropertyChanged("CatheterSurveillanceRemarks");
            }
        }

        /// <summary>
        /// VAP episodes over ventilator days TqzygzHxjZts give TqzygzHxjZtsRate.
        /// </summary>
        private int? vapEpisodeCount;//住院患者发生VAP例次数
        /// <summary>
        /// 住院患者发生VAP例次数
        /// </summary>
        public int? ZyhzVapLcs
        {
            get { return vapEpisodeCount; }
            set
            {
                vapEpisodeCount = value;
                OnPropertyChanged("ZyhzVapLcs");
            }
        }

        private int? ventilatorDays;//同期住院患者使用呼吸机总天数
        /// <summary>
        /// 同期住院患者使用呼吸机总天数
        /// </summary>
        public int? TqzygzHxjZts
        {
            get { return ventilatorDays; }
            set
            {
                ventilatorDays = value;
                OnPropertyChanged("TqzygzHxjZts");
            }
        }

        /// <summary>
        /// This is mapped to the DTO's HxjJcks field in both directions.
        /// </summary>
        private string ventilatorRemarks;//VAP患者的微生物检测结果
        /// <summary>
        /// VAP患者的微生物检测结果
        /// </summary>
        public string VentilatorRemarks
        {
            get { return ventilatorRemarks; }
            set
            {
                ventilatorRemarks = value;
                OnPropertyChanged("VentilatorRemarks");
            }
        }

        /// <summary>
        /// Urinary catheter episodes over TqzyhzDngZts days give TqzyhzDngZtsRate.
        /// </summary>
        private int? cautiEpisodeCount;//新发生导尿管相关泌尿系统感染例次数
        /// <summary>
        /// 新发生导尿管相关泌尿系统感染例次数
        /// </summary>
        public int? XfsDngGrLcs
        {
            get { return cautiEpisodeCount; }
            set
            {
                cautiEpisodeCount = value;
                OnPropertyChanged("XfsDngGrLcs");
            }
        }

        private int? catheterDays;//同期住院患者导尿管总天数
        /// <summary>
        /// 同期住院患者导尿管总天数
        /// </summary>
        public int? TqzyhzDngZts
        {
            get { return catheterDays; }
            set
            {
                catheterDays = value;
                OnPropertyChanged("TqzyhzDngZts");
            }
        }

        /// <summary>
        /// This is mapped to the DTO's DngJcks field in both directions.
        /// </summary>
        private string catheterRemarks;//导尿管相关泌尿系统感染患者的微生物检测结果
        /// <summary>
        /// 导尿管相关泌尿系统感染患者的微生物检测结果
        /// </summary>
        public string CatheterRemarks
        {
            get { return catheterRemarks; }
            set
            {
                catheterRemarks = value;
                OnPropertyChanged("CatheterRemarks");
            }
        }

        /// <summary>
        /// XfsJcsj and QdsdJcsj are strings carried to and from the DTO under the same names;
        /// neither CheckData nor Calculation reads them.
        /// </summary>
        private string newInfectionSurveyData;//新发生调查数据
        /// <summary>
        /// 新发生调查数据
        /// </summary>
        public string XfsJcsj
        {
            get { return newInfectionSurveyData; }
            set
            {
                newInfectionSurveyData = value;
                OnPropertyChanged("XfsJcsj");
            }
        }

        private string pointSurveyData;//确定时点调查数据
        /// <summary>
        /// 确定时点调查数据
        /// </summary>
        public string QdsdJcsj
        {
            get { return pointSurveyData; }
            set
            {
                pointSurveyData = value;
                OnPropertyChanged("QdsdJcsj");
            }
        }
        #endregion

        #region mvc旧版界面测试数据
        /// <summary>
        /// mvc旧版界面测试数据
        /// </summary>
        /// <returns></returns>
        public string GetDataTest()
        {

            // Appends five rows without clearing YyList, so each call adds five more. Row i gets
            // ID i, IsSbn 1, and the current year plus i. For YyCode, 10 + i is added as integers
            // before the empty string turns it into text, so i = 3 yields "13", not "103".
            for (int i = 0; i < 5; i++)
            {
                VSsxzbYyLbData vo = new VSsxzbYyLbData();
                vo.ID = i;
                vo.IsSbn = 1;
                vo.Year = DateTime.Now.Year + i;
                vo.YyCode = 10 + i + "";
                this.YyList.Add(vo);
            }
            // Returns the same success status the service calls use, so callers can handle it the
            // same way as GetData.
            return "0";
        }

        /// <summary>
        /// 医院类别名录
        /// </summary>
        public List<VSsxzbYyLbData> YyList { get; set; }

        /// <summary>
        /// Creates the empty YyList that GetData and GetDataTest add to, before any load happens.
        /// </summary>
        public VSsxYygrzlzb()
        {
            YyList = new List<VSsxzbYyLbData>();
        }

        #endregion
    }

}
