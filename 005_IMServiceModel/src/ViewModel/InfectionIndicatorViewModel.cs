using InfectionMonitorDTO;
using SysPub;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IMServiceModel.ViewModel
{
    /// <summary>
    /// Bindable state for one hospital's half-yearly infection-control report. It holds the report
    /// list, the raw counts with their upper-bound checks, and the derived rates. Counts are
    /// nullable so that an empty field stays distinct from zero.
    /// </summary>
    public class InfectionIndicatorViewModel : NotifyPropertyChangedBase
    {
        /// <summary>
        /// Loads the report list for one hospital code into YyList. The service signals success
        /// with the string "0"; any other string is returned to the caller as the error.
        /// </summary>
        public string GetData(string yycode)
        {
            List<InfectionIndicatorListDTO> models = new List<InfectionIndicatorListDTO>();
            string error = Pub.ImService.GetSsxYygrzlzbData(out models, Pub.lic, yycode);
            if (error == "0")
            {

                // The list is cleared only after a successful call. On failure the earlier
                // contents stay in place. On success the list holds only this hospital's reports,
                // not an accumulation from earlier calls.
                YyList.Clear();

                models.ToList().ForEach(m =>
                {
                    // Each DTO is wrapped in a list item, keeping the service's order.
                    YyList.Add(new InfectionIndicatorListItem(m));
                });
            }
            return error;
        }

        /// <summary>
        /// Validates first, so the service is only called with data that passes every check in
        /// CheckData. The returned string is one of three things: the newline-separated validation
        /// messages, the service's own result, or the result of reloading the report. "0" means the
        /// save and the reload both succeeded.
        /// </summary>
        public string Save()
        {
            string error = CheckData();
            if (String.IsNullOrEmpty(error))
            {
                error = Pub.ImService.SaveSsxYygrzlzb(Pub.lic, ViewModelToDTO());
            }
            // A non-empty validation message is never "0", so a failed check skips the reload and
            // returns the messages unchanged.
            if (error == "0")
            {
                // Reloads the saved report by hospital code, year and IsReported. Every mapped
                // field is then replaced with what the service now holds, which keeps the view
                // model in step with the stored record. The keys are read before the reload
                // overwrites them.
                error = GetZbMxData(this.YyCode, this.Year.CInt(), this.IsReported.CInt());
            }

            return error;
        }

        /// <summary>
        /// Fetches one report's figures. The hospital code, year and the third key together pick
        /// the report. On any result other than "0" the view model keeps its current values.
        /// </summary>
        public string GetZbMxData(string yycode, int year, int sxbn)
        {
            string error = string.Empty;
            InfectionIndicatorDetailDTO model;
            error = Pub.ImService.GetZbMxData(out model, Pub.lic, yycode, year, sxbn);
            if (error == "0")
            {
                this.DTOToViewModel(model);
            }

            return error;
        }


        /// <summary>
        /// Copies every figure from the DTO into the bound properties. Each setter raises its own
        /// PropertyChanged, so a load produces one notification per field. Rates are not recomputed
        /// here.
        /// </summary>
        public void DTOToViewModel(InfectionIndicatorDetailDTO model)
        {
            this.Id = model.ID;
            this.YyCode = model.YyCode;
            this.Year = model.Year;
            this.IsReported = model.IsSbn;
            this.NewInfectionPatientCount = model.XfsGrZrs;
            this.NewInfectionEpisodeCount = model.XfsGrZlcs;
            this.PeriodInpatientTotal = model.TqZyhzZs;
            this.PointInfectedPatientCount = model.QdsdGrhzrs;
            this.PointInfectedEpisodeCount = model.QdsdGrhzLcs;
            this.PointInpatientCount = model.QdsdZyHzrs;
            this.UnreportedInfectionCount = model.LbGrbls;
            this.MrsaInfectedPatientCount = model.NjGrrs;
            this.MrsaInfectionEpisodeCount = model.NjGrLcs;
            this.VreEfaecaliumPatientCount = model.NwFcGrrs;
            this.VreEfaecaliumEpisodeCount = model.NwFcGrLcs;
            this.VreFaeciumPatientCount = model.NwScGrrs;
            this.VreFaeciumEpisodeCount = model.NwScGrLcs;
            this.CrEcoliPatientCount = model.NtDcGrrs;
            this.CrEcoliEpisodeCount = model.NtDcGrLcs;
            this.CrKlebsiellaPatientCount = model.NtFyGrrs;
            this.CrKlebsiellaEpisodeCount = model.NtFyGrLcs;
            this.CrAbaumanniiPatientCount = model.NtBmGrrs;
            this.CrAbaumanniiEpisodeCount = model.NtBmGrLcs;
            this.CrPaeruginosaPatientCount = model.NtTlGrrs;
            this.CrPaeruginosaEpisodeCount = model.NtTlGrLcs;
            this.MrsaIsolateCount = model.JcNjLcs;
            this.StaphAureusIsolateCount = model.JcJhptqLcs;
            this.VreEfaecaliumIsolateCount = model.JcNwgFcLcs;
            this.EnterococcusIsolateCount = model.JcFcLcs;
            this.VreFaeciumIsolateCount = model.JcNwgScLcs;
            this.FaeciumIsolateCount = model.JcScLcs;
            this.CrEcoliIsolateCount = model.JcNtDcLcs;
            this.EcoliIsolateCount = model.JcDcLcs;
            this.CrKlebsiellaIsolateCount = model.JcNtFyLcs;
            this.KlebsiellaIsolateCount = model.JcFyLcs;
            this.CrAbaumanniiIsolateCount = model.JcNtBmLcs;
            this.AbaumanniiIsolateCount = model.JcBmLcs;
            this.CrPaeruginosaIsolateCount = model.JcNtTlLcs;
            this.PaeruginosaIsolateCount = model.JcTlLcs;
            this.HandHygieneActualCount = model.SdcSjSwscs;
            this.HandHygieneRequiredCount = model.TqDczYswscs;
            this.AntibioticUserCount = model.ZyhzSyKjywrs;
            this.TherapeuticSpecimenSentCount = model.ZyhzKjywBbSjs;
            this.TherapeuticAntibioticUserCount = model.TqZyhzKjywrs;
            this.CleanSurgeryProphylaxisCount = model.IlqkYfkjywLcs;
            this.CleanSurgeryPatientCount = model.TqIlqkHzLcs;
            this.CleanSurgerySiteInfectionCount = model.IlqkGrLcs;
            this.CrbsiEpisodeCount = model.ZyxgdgGrLcs;
            this.CentralCatheterDays = model.TqhzXgndgZts;
            this.CatheterSurveillanceRemarks = model.XdgJcks;
            this.VapEpisodeCount = model.ZyhzVapLcs;
            this.VentilatorDays = model.TqzygzHxjZts;
            this.VentilatorRemarks = model.HxjJcks;
            this.CautiEpisodeCount = model.XfsDngGrLcs;
            this.CatheterDays = model.TqzyhzDngZts;
            this.CatheterRemarks = model.DngJcks;
            this.NewInfectionSurveyData = model.XfsJcsj;
            this.PointSurveyData = model.QdsdJcsj;
            // IsReadOnly, Name and MDSTATE come from the service on load. Of these, only MDSTATE
            // is sent back by ViewModelToDTO.
            this.IsReadOnly = model.IsReadOnly;
            this.Name = model.Name;
            this.MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// Builds the DTO sent by Save from the current property values. IsReadOnly and Name are
        /// not part of it, and the computed rates are never sent.
        /// </summary>
        public InfectionIndicatorDetailDTO ViewModelToDTO()
        {
            return new InfectionIndicatorDetailDTO
            {
                ID = this.Id,
                YyCode = this.YyCode,
                Year = this.Year,
                IsSbn = this.IsReported,
                XfsGrZrs = this.NewInfectionPatientCount,
                XfsGrZlcs = this.NewInfectionEpisodeCount,
                TqZyhzZs = this.PeriodInpatientTotal,
                QdsdGrhzrs = this.PointInfectedPatientCount,
                QdsdGrhzLcs = this.PointInfectedEpisodeCount,
                QdsdZyHzrs = this.PointInpatientCount,
                LbGrbls = this.UnreportedInfectionCount,
                NjGrrs = this.MrsaInfectedPatientCount,
                NjGrLcs = this.MrsaInfectionEpisodeCount,
                NwFcGrrs = this.VreEfaecaliumPatientCount,
                NwFcGrLcs = this.VreEfaecaliumEpisodeCount,
                NwScGrrs = this.VreFaeciumPatientCount,
                NwScGrLcs = this.VreFaeciumEpisodeCount,
                NtDcGrrs = this.CrEcoliPatientCount,
                NtDcGrLcs = this.CrEcoliEpisodeCount,
                NtFyGrrs = this.CrKlebsiellaPatientCount,
                NtFyGrLcs = this.CrKlebsiellaEpisodeCount,
                NtBmGrrs = this.CrAbaumanniiPatientCount,
                NtBmGrLcs = this.CrAbaumanniiEpisodeCount,
                NtTlGrrs = this.CrPaeruginosaPatientCount,
                NtTlGrLcs = this.CrPaeruginosaEpisodeCount,
                JcNjLcs = this.MrsaIsolateCount,
                JcJhptqLcs = this.StaphAureusIsolateCount,
                JcNwgFcLcs = this.VreEfaecaliumIsolateCount,
                JcFcLcs = this.EnterococcusIsolateCount,
                JcNwgScLcs = this.VreFaeciumIsolateCount,
                JcScLcs = this.FaeciumIsolateCount,
                JcNtDcLcs = this.CrEcoliIsolateCount,
                JcDcLcs = this.EcoliIsolateCount,
                JcNtFyLcs = this.CrKlebsiellaIsolateCount,
                JcFyLcs = this.KlebsiellaIsolateCount,
                JcNtBmLcs = this.CrAbaumanniiIsolateCount,
                JcBmLcs = this.AbaumanniiIsolateCount,
                JcNtTlLcs = this.CrPaeruginosaIsolateCount,
                JcTlLcs = this.PaeruginosaIsolateCount,
                SdcSjSwscs = this.HandHygieneActualCount,
                TqDczYswscs = this.HandHygieneRequiredCount,
                ZyhzSyKjywrs = this.AntibioticUserCount,
                ZyhzKjywBbSjs = this.TherapeuticSpecimenSentCount,
                TqZyhzKjywrs = this.TherapeuticAntibioticUserCount,
                IlqkYfkjywLcs = this.CleanSurgeryProphylaxisCount,
                TqIlqkHzLcs = this.CleanSurgeryPatientCount,
                IlqkGrLcs = this.CleanSurgerySiteInfectionCount,
                ZyxgdgGrLcs = this.CrbsiEpisodeCount,
                TqhzXgndgZts = this.CentralCatheterDays,
                XdgJcks = this.CatheterSurveillanceRemarks,
                ZyhzVapLcs = this.VapEpisodeCount,
                TqzygzHxjZts = this.VentilatorDays,
                HxjJcks = this.VentilatorRemarks,
                XfsDngGrLcs = this.CautiEpisodeCount,
                TqzyhzDngZts = this.CatheterDays,
                XfsJcsj = this.NewInfectionSurveyData,
                QdsdJcsj = this.PointSurveyData,
                DngJcks = this.CatheterRemarks,
                MDSTATE = this.MDSTATE,

            };
        }

        /// <summary>
        /// Collects every violated rule rather than stopping at the first one, with one message per
        /// line. An empty string means all rules hold. Each rule uses a strict greater-than, so a
        /// count equal to its base is accepted. Nothing here checks for negative values.
        /// </summary>
        private string CheckData()
        {

            StringBuilder sb = new StringBuilder();

            // Both the patient count and the episode count of new infections are bounded by the
            // inpatient total for the period. An episode count may exceed the patient count of
            // infected patients, as long as it stays within the inpatient total.
            if (this.NewInfectionPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("新发生医院感染的总人数不能大于同期住院患者总数");
            }
            if (this.NewInfectionEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("新发生医院感染的总例次数不能大于同期住院患者总数");
            }
            if (this.PointInfectedPatientCount.CInt() > this.PointInpatientCount.CInt())
            {
                sb.AppendLine("确定时点住院患者中，医院感染患者人数不能大于确定时点住院患者人数");
            }
            if (this.PointInfectedEpisodeCount.CInt() > this.PointInpatientCount.CInt())
            {
                sb.AppendLine("确定时点住院患者中，医院感染患者例次数不能大于确定时点住院患者人数");
            }
            // Unreported cases are bounded by the new-infection patient count, not by the episode
            // count that Calculation uses as the rate base.
            if (this.UnreportedInfectionCount.CInt() > this.NewInfectionPatientCount.CInt())
            {
                sb.AppendLine("应当报告而未报告的医院感染病例数不能大于新发生医院感染的总人数");
            }
            // Every resistant-organism infection count, by patients and by episodes, is bounded
            // only by the period inpatient total. The bound does not use the isolate counts below.
            if (this.MrsaInfectedPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐甲氧西林的金黄色葡萄球菌导致医院感染的人数不能大于同期住院患者总数");
            }
            if (this.MrsaInfectionEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐甲氧西林的金黄色葡萄球菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.VreEfaecaliumPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐万古霉素的粪肠球菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.VreEfaecaliumEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐万古霉素的粪肠球菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.VreFaeciumPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐万古霉素的屎肠球菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.VreFaeciumEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐万古霉素的屎肠球菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.CrEcoliPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的大肠埃希菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.CrEcoliEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的大肠埃希菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.CrKlebsiellaPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的肺炎克雷伯菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.CrKlebsiellaEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的肺炎克雷伯菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.CrAbaumanniiPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的鲍曼不动杆菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.CrAbaumanniiEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的鲍曼不动杆菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            if (this.CrPaeruginosaPatientCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的铜绿假单胞菌导致医院感染的人数不能大于同期住院患者总数");

            }
            if (this.CrPaeruginosaEpisodeCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("耐碳青霉烯类的铜绿假单胞菌导致医院感染的例次数不能大于同期住院患者总数");

            }
            // Resistant isolates of each species must not outnumber all isolates of that species.
            // This keeps each resistance share at or below 100.
            if (this.MrsaIsolateCount.CInt() > this.StaphAureusIsolateCount.CInt())
            {
                sb.AppendLine("检出耐甲氧西林的金黄色葡萄球菌的例次数不能大于检出金黄色葡萄球菌的例次数");

            }
            if (this.VreEfaecaliumIsolateCount.CInt() > this.EnterococcusIsolateCount.CInt())
            {
                sb.AppendLine("检出耐万古霉素的粪肠球菌的例次数不能大于检出粪肠球菌的例次数");

            }
            if (this.VreFaeciumIsolateCount.CInt() > this.FaeciumIsolateCount.CInt())
            {
                sb.AppendLine("检出耐万古霉素的屎肠球菌的例次数不能大于检出屎肠球菌的例次数");

            }
            if (this.CrEcoliIsolateCount.CInt() > this.EcoliIsolateCount.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的大肠埃希菌的例次数不能大于检出大肠埃希菌的例次数");

            }
            if (this.CrKlebsiellaIsolateCount.CInt() > this.KlebsiellaIsolateCount.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的肺炎克雷伯菌的例次数不能大于检出肺炎克雷伯菌的例次数");

            }
            if (this.CrAbaumanniiIsolateCount.CInt() > this.AbaumanniiIsolateCount.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的鲍曼不动杆菌的例次数不能大于检出鲍曼不动杆菌的例次数");

            }
            if (this.CrPaeruginosaIsolateCount.CInt() > this.PaeruginosaIsolateCount.CInt())
            {
                sb.AppendLine("检出耐碳青霉烯类的铜绿假单胞菌的例次数不能大于检出铜绿假单胞菌的例次数");

            }
            if (this.HandHygieneActualCount.CInt() > this.HandHygieneRequiredCount.CInt())
            {
                sb.AppendLine("受调查的医务人员实际实施手卫生次数不能大于同期调查中应实施手卫生次数");

            }
            if (this.AntibioticUserCount.CInt() > this.PeriodInpatientTotal.CInt())
            {
                sb.AppendLine("住院患者中使用抗菌药物（全身给药）人数不能大于同期住院患者总数");

            }
            // Specimens sent before therapeutic use are bounded by therapeutic antibiotic users,
            // not by all antibiotic users.
            if (this.TherapeuticSpecimenSentCount.CInt() > this.TherapeuticAntibioticUserCount.CInt())
            {
                sb.AppendLine("住院患者中治疗性应用抗菌药物前指向特定病原体的病原学检验标本送检数不能大于同期住院患者中治疗性应用使用抗菌药物人数");

            }
            // Both prophylaxis and surgical-site infection counts share the clean-surgery patient
            // count as their base.
            if (this.CleanSurgeryProphylaxisCount.CInt() > this.CleanSurgeryPatientCount.CInt())
            {
                sb.AppendLine("I类切口手术中预防应用抗菌药物的例次数不能大于同期I类切口手术患者例次数");

            }
            if (this.CleanSurgerySiteInfectionCount.CInt() > this.CleanSurgeryPatientCount.CInt())
            {
                sb.AppendLine("I类切口手术发生手术部位感染的例次数不能大于同期I类切口手术患者例次数");

            }
            // Device-associated episodes are bounded by device-days, so a day count of zero with
            // any episode fails the check.
            if (this.CrbsiEpisodeCount.CInt() > this.CentralCatheterDays.CInt())
            {
                sb.AppendLine("中央血管导管相关血流感染（CRBSI）发生例次数不能大于同期患者使用血管内导管留置总天数");

            }
            if (this.VapEpisodeCount.CInt() > this.VentilatorDays.CInt())
            {
                sb.AppendLine("住院患者发生VAP发生例次数不能大于同期住院患者使用呼吸机总天数");

            }
            if (this.CautiEpisodeCount.CInt() > this.CatheterDays.CInt())
            {
                sb.AppendLine("新发生导尿管相关泌尿系统感染（CAUTI）例次数不能大于同期住院患者使用导尿管总天数");

            }

            return sb.ToString();
        }

        /// <summary>
        /// Derives every percentage and density from the counts currently held. Save does not call
        /// this method, and neither does DTOToViewModel. The rate properties are plain
        /// auto-properties and raise no PropertyChanged, so a bound view sees new rates only when
        /// it reads them again.
        /// </summary>
        public void Calculation()
        {
            // Rates are not set by loading or saving; they only change when this method runs. Each
            // numerator is scaled by 100 before it is divided by its base, so 12 new infections
            // among 800 inpatients give 1200 / 800 = 1.5. A null count stays null through the
            // lifted multiplication. Counts above 21,474,836 exceed int range once multiplied by
            // 100.
            this.XfsGrRate = WelvaraCalc.Division(this.NewInfectionPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.XfsGrlcRate = WelvaraCalc.Division(this.NewInfectionEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.QdsdGrhzrsRate = WelvaraCalc.Division(this.PointInfectedPatientCount * 100, this.PointInpatientCount, 2).CDecimal(0);
            this.QdsdGrhzLcsRate = WelvaraCalc.Division(this.PointInfectedEpisodeCount * 100, this.PointInpatientCount, 2).CDecimal(0);
            // The unreported rate uses the new-infection episode count as its base, not the
            // patient count. For example, 2 unreported of 40 episodes gives 200 / 40 = 5.
            this.LbGrblsRate = WelvaraCalc.Division(this.UnreportedInfectionCount * 100, this.NewInfectionEpisodeCount, 2).CDecimal(0);

            this.NjGrrsRate = WelvaraCalc.Division(this.MrsaInfectedPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NjGrLcsRate = WelvaraCalc.Division(this.MrsaInfectionEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NwFcGrrsRate = WelvaraCalc.Division(this.VreEfaecaliumPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NwFcGrLcsRate = WelvaraCalc.Division(this.VreEfaecaliumEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NwScGrrsRate = WelvaraCalc.Division(this.VreFaeciumPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NwScGrLcsRate = WelvaraCalc.Division(this.VreFaeciumEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtDcGrrsRate = WelvaraCalc.Division(this.CrEcoliPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtDcGrLcsRate = WelvaraCalc.Division(this.CrEcoliEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtFyGrrsRate = WelvaraCalc.Division(this.CrKlebsiellaPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtFyGrLcsRate = WelvaraCalc.Division(this.CrKlebsiellaEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtBmGrrsRate = WelvaraCalc.Division(this.CrAbaumanniiPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtBmGrLcsRate = WelvaraCalc.Division(this.CrAbaumanniiEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtTlGrrsRate = WelvaraCalc.Division(this.CrPaeruginosaPatientCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            this.NtTlGrLcsRate = WelvaraCalc.Division(this.CrPaeruginosaEpisodeCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            // Resistance share among isolates uses the resistant isolates as numerator and all
            // isolates of that species as base. For example, 15 MRSA of 60 S. aureus isolates give
            // 1500 / 60 = 25. CheckData keeps the numerator no larger than the base, so a saved
            // report yields at most 100 here.
            this.JcJhptqLcsRate = WelvaraCalc.Division(this.MrsaIsolateCount * 100, this.StaphAureusIsolateCount, 2).CDecimal(0);
            this.JcFcLcsRate = WelvaraCalc.Division(this.VreEfaecaliumIsolateCount * 100, this.EnterococcusIsolateCount, 2).CDecimal(0);
            this.JcScLcsRate = WelvaraCalc.Division(this.VreFaeciumIsolateCount * 100, this.FaeciumIsolateCount, 2).CDecimal(0);
            this.JcDcLcsRate = WelvaraCalc.Division(this.CrEcoliIsolateCount * 100, this.EcoliIsolateCount, 2).CDecimal(0);
            this.JcFyLcsRate = WelvaraCalc.Division(this.CrKlebsiellaIsolateCount * 100, this.KlebsiellaIsolateCount, 2).CDecimal(0);
            this.JcBmLcsRate = WelvaraCalc.Division(this.CrAbaumanniiIsolateCount * 100, this.AbaumanniiIsolateCount, 2).CDecimal(0);
            this.JcTlLcsRate = WelvaraCalc.Division(this.CrPaeruginosaIsolateCount * 100, this.PaeruginosaIsolateCount, 2).CDecimal(0);
            // Hand-hygiene compliance is actual over required. For example, 450 performed of 600
            // required gives 45000 / 600 = 75.
            this.TqDczYswscsRate = WelvaraCalc.Division(this.HandHygieneActualCount * 100, this.HandHygieneRequiredCount, 2).CDecimal(0);
            this.ZyhzSyKjywrsRate = WelvaraCalc.Division(this.AntibioticUserCount * 100, this.PeriodInpatientTotal, 2).CDecimal(0);
            // This is the share of therapeutic antibiotic users who had a specimen sent first. For
            // example, 30 specimens for 50 users gives 60.
            this.TqZyhzKjywrsRate = WelvaraCalc.Division(this.TherapeuticSpecimenSentCount * 100, this.TherapeuticAntibioticUserCount, 2).CDecimal(0);
            this.TqIlqkHzLcsRate = WelvaraCalc.Division(this.CleanSurgeryProphylaxisCount * 100, this.CleanSurgeryPatientCount, 2).CDecimal(0);
            this.IlqkGrLcsRate = WelvaraCalc.Division(this.CleanSurgerySiteInfectionCount * 100, this.CleanSurgeryPatientCount, 2).CDecimal(0);
            // Device densities use the same scale of 100 over device-days. For example, 3
            // catheter-related bloodstream episodes over 1500 central-catheter days give 300 /
            // 1500 = 0.2 per 100 catheter days.
            this.TqhzXgndgZtsRate = WelvaraCalc.Division(this.CrbsiEpisodeCount * 100, this.CentralCatheterDays, 2).CDecimal(0);
            // Ventilator days are the base here. For example, 4 VAP episodes over 800 ventilator
            // days give 400 / 800 = 0.5.
            this.TqzygzHxjZtsRate = WelvaraCalc.Division(this.VapEpisodeCount * 100, this.VentilatorDays, 2).CDecimal(0);
            // Urinary catheter days are the base here. For example, 2 CAUTI episodes over 1000
            // catheter days give 200 / 1000 = 0.2.
            this.TqzyhzDngZtsRate = WelvaraCalc.Division(this.CautiEpisodeCount * 100, this.CatheterDays, 2).CDecimal(0);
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
        /// Starts false, so a new view model is editable until a loaded report sets it.
        /// </summary>
        private bool isReadOnly = false;//表示是否只读，不允许更新
        /// <summary>
        /// 表示是否只读，不允许更新
        /// </summary>
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            // Like every setter in this class, this raises PropertyChanged even when the value is
            // unchanged.
            set
            {
                isReadOnly = value;
                OnPropertyChanged("IsReadOnly");
            }
        }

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
        /// Sent back to the service as ID on save and replaced by the reloaded value afterwards.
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
        /// Read through CInt when reloading after Save.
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
        /// Passed to GetZbMxData as the third key together with YyCode and Year, so changing it
        /// selects a different report on reload.
        /// </summary>
        private int? isReported;//是否上半年数据
        /// <summary>
        /// 是否上半年数据
        /// </summary>
        public int? IsReported
        {
            get { return isReported; }
            set
            {
                isReported = value;
                OnPropertyChanged("IsReported");
            }
        }

        private int? newInfectionPatientCount;//新发生感染总人数
        /// <summary>
        /// 新发生感染总人数
        /// </summary>
        public int? NewInfectionPatientCount
        {
            get { return newInfectionPatientCount; }
            set
            {
                newInfectionPatientCount = value;
                OnPropertyChanged("NewInfectionPatientCount");
            }
        }

        private int? newInfectionEpisodeCount;//新发生感染总例次数
        /// <summary>
        /// 新发生感染总例次数
        /// </summary>
        public int? NewInfectionEpisodeCount
        {
            get { return newInfectionEpisodeCount; }
            set
            {
                newInfectionEpisodeCount = value;
                OnPropertyChanged("NewInfectionEpisodeCount");
            }
        }

        private int? periodInpatientTotal;//同期住院患者总数
        /// <summary>
        /// 同期住院患者总数
        /// </summary>
        public int? PeriodInpatientTotal
        {
            get { return periodInpatientTotal; }
            set
            {
                periodInpatientTotal = value;
                OnPropertyChanged("PeriodInpatientTotal");
            }
        }

        private int? pointInfectedPatientCount;//确定时点感染患者人数
        /// <summary>
        /// 确定时点感染患者人数
        /// </summary>
        public int? PointInfectedPatientCount
        {
            get { return pointInfectedPatientCount; }
            set
            {
                pointInfectedPatientCount = value;
                OnPropertyChanged("PointInfectedPatientCount");
            }
        }

        private int? pointInfectedEpisodeCount;//确定时点感染患者例次数
        /// <summary>
        /// 确定时点感染患者例次数
        /// </summary>
        public int? PointInfectedEpisodeCount
        {
            get { return pointInfectedEpisodeCount; }
            set
            {
                pointInfectedEpisodeCount = value;
                OnPropertyChanged("PointInfectedEpisodeCount");
            }
        }

        private int? pointInpatientCount;//确定时点住院患者人数	
        /// <summary>
        /// 确定时点住院患者人数	
        /// </summary>
        public int? PointInpatientCount
        {
            get { return pointInpatientCount; }
            set
            {
                pointInpatientCount = value;
                OnPropertyChanged("PointInpatientCount");
            }
        }

        private int? unreportedInfectionCount;//漏报感染例数
        /// <summary>
        /// 漏报感染例数
        /// </summary>
        public int? UnreportedInfectionCount
        {
            get { return unreportedInfectionCount; }
            set
            {
                unreportedInfectionCount = value;
                OnPropertyChanged("UnreportedInfectionCount");
            }
        }

        private int? mrsaInfectedPatientCount;//耐甲氧西林金葡菌感染人数
        /// <summary>
        /// 耐甲氧西林金葡菌感染人数
        /// </summary>
        public int? MrsaInfectedPatientCount
        {
            get { return mrsaInfectedPatientCount; }
            set
            {
                mrsaInfectedPatientCount = value;
                OnPropertyChanged("MrsaInfectedPatientCount");
            }
        }

        private int? mrsaInfectionEpisodeCount;//耐甲氧西林金葡菌感染例次数
        /// <summary>
        /// 耐甲氧西林金葡菌感染例次数
        /// </summary>
        public int? MrsaInfectionEpisodeCount
        {
            get { return mrsaInfectionEpisodeCount; }
            set
            {
                mrsaInfectionEpisodeCount = value;
                OnPropertyChanged("MrsaInfectionEpisodeCount");
            }
        }

        private int? vreEfaecaliumPatientCount;//院内耐药粪肠球菌感染人数
        /// <summary>
        /// 院内耐药粪肠球菌感染人数
        /// </summary>
        public int? VreEfaecaliumPatientCount
        {
            get { return vreEfaecaliumPatientCount; }
            set
            {
                vreEfaecaliumPatientCount = value;
                OnPropertyChanged("VreEfaecaliumPatientCount");
            }
        }

        private int? vreEfaecaliumEpisodeCount;//院内耐药粪肠球菌感染例次数
        /// <summary>
        /// 院内耐药粪肠球菌感染例次数
        /// </summary>
        public int? VreEfaecaliumEpisodeCount
        {
            get { return vreEfaecaliumEpisodeCount; }
            set
            {
                vreEfaecaliumEpisodeCount = value;
                OnPropertyChanged("VreEfaecaliumEpisodeCount");
            }
        }

        private int? vreFaeciumPatientCount;//院内耐药屎肠球菌感染人数
        /// <summary>
        /// 院内耐药屎肠球菌感染人数
        /// </summary>
        public int? VreFaeciumPatientCount
        {
            get { return vreFaeciumPatientCount; }
            set
            {
                vreFaeciumPatientCount = value;
                OnPropertyChanged("VreFaeciumPatientCount");
            }
        }

        private int? vreFaeciumEpisodeCount;//院内耐药屎肠球菌感染例次数
        /// <summary>
        /// 院内耐药屎肠球菌感染例次数
        /// </summary>
        public int? VreFaeciumEpisodeCount
        {
            get { return vreFaeciumEpisodeCount; }
            set
            {
                vreFaeciumEpisodeCount = value;
                OnPropertyChanged("VreFaeciumEpisodeCount");
            }
        }

        private int? crEcoliPatientCount;//院内耐药大肠埃希菌感染人数
        /// <summary>
        /// 院内耐药大肠埃希菌感染人数
        /// </summary>
        public int? CrEcoliPatientCount
        {
            get { return crEcoliPatientCount; }
            set
            {
                crEcoliPatientCount = value;
                OnPropertyChanged("CrEcoliPatientCount");
            }
        }

        private int? crEcoliEpisodeCount;//院内耐药大肠埃希菌感染例次数
        /// <summary>
        /// 院内耐药大肠埃希菌感染例次数
        /// </summary>
        public int? CrEcoliEpisodeCount
        {
            get { return crEcoliEpisodeCount; }
            set
            {
                crEcoliEpisodeCount = value;
                OnPropertyChanged("CrEcoliEpisodeCount");
            }
        }

        private int? crKlebsiellaPatientCount;//院内耐药肺炎克雷伯菌感染人数
        /// <summary>
        /// 院内耐药肺炎克雷伯菌感染人数
        /// </summary>
        public int? CrKlebsiellaPatientCount
        {
            get { return crKlebsiellaPatientCount; }
            set
            {
                crKlebsiellaPatientCount = value;
                OnPropertyChanged("CrKlebsiellaPatientCount");
            }
        }

        private int? crKlebsiellaEpisodeCount;//院内耐药肺炎克雷伯菌感染例次数
        /// <summary>
        /// 院内耐药肺炎克雷伯菌感染例次数
        /// </summary>
        public int? CrKlebsiellaEpisodeCount
        {
            get { return crKlebsiellaEpisodeCount; }
            set
            {
                crKlebsiellaEpisodeCount = value;
                OnPropertyChanged("CrKlebsiellaEpisodeCount");
            }
        }

        private int? crAbaumanniiPatientCount;//院内耐药鲍曼不动杆菌感染人数
        /// <summary>
        /// 院内耐药鲍曼不动杆菌感染人数
        /// </summary>
        public int? CrAbaumanniiPatientCount
        {
            get { return crAbaumanniiPatientCount; }
            set
            {
                crAbaumanniiPatientCount = value;
                OnPropertyChanged("CrAbaumanniiPatientCount");
            }
        }

        private int? crAbaumanniiEpisodeCount;//院内耐药鲍曼不动杆菌感染例次数
        /// <summary>
        /// 院内耐药鲍曼不动杆菌感染例次数
        /// </summary>
        public int? CrAbaumanniiEpisodeCount
        {
            get { return crAbaumanniiEpisodeCount; }
            set
            {
                crAbaumanniiEpisodeCount = value;
                OnPropertyChanged("CrAbaumanniiEpisodeCount");
            }
        }

        private int? crPaeruginosaPatientCount;//院内耐药铜绿假单胞菌感染人数
        /// <summary>
        /// 院内耐药铜绿假单胞菌感染人数
        /// </summary>
        public int? CrPaeruginosaPatientCount
        {
            get { return crPaeruginosaPatientCount; }
            set
            {
                crPaeruginosaPatientCount = value;
                OnPropertyChanged("CrPaeruginosaPatientCount");
            }
        }

        private int? crPaeruginosaEpisodeCount;//院内耐药铜绿假单胞菌感染例次数	
        /// <summary>
        /// 院内耐药铜绿假单胞菌感染例次数	
        /// </summary>
        public int? CrPaeruginosaEpisodeCount
        {
            get { return crPaeruginosaEpisodeCount; }
            set
            {
                crPaeruginosaEpisodeCount = value;
                OnPropertyChanged("CrPaeruginosaEpisodeCount");
            }
        }

        private int? mrsaIsolateCount;//检出耐药金葡菌例次数
        /// <summary>
        /// 检出耐药金葡菌例次数
        /// </summary>
        public int? MrsaIsolateCount
        {
            get { return mrsaIsolateCount; }
            set
            {
                mrsaIsolateCount = value;
                OnPropertyChanged("MrsaIsolateCount");
            }
        }

        private int? staphAureusIsolateCount;//检出金葡菌例次数	
        /// <summary>
        /// 检出金葡菌例次数	
        /// </summary>
        public int? StaphAureusIsolateCount
        {
            get { return staphAureusIsolateCount; }
            set
            {
                staphAureusIsolateCount = value;
                OnPropertyChanged("StaphAureusIsolateCount");
            }
        }

        private int? vreEfaecaliumIsolateCount;//检出耐药粪肠球菌例次数	
        /// <summary>
        /// 检出耐药粪肠球菌例次数	
        /// </summary>
        public int? VreEfaecaliumIsolateCount
        {
            get { return vreEfaecaliumIsolateCount; }
            set
            {
                vreEfaecaliumIsolateCount = value;
                OnPropertyChanged("VreEfaecaliumIsolateCount");
            }
        }

        private int? enterococcusIsolateCount;//检出粪肠球菌例次数
        /// <summary>
        /// 检出粪肠球菌例次数
        /// </summary>
        public int? EnterococcusIsolateCount
        {
            get { return enterococcusIsolateCount; }
            set
            {
                enterococcusIsolateCount = value;
                OnPropertyChanged("EnterococcusIsolateCount");
            }
        }

        private int? vreFaeciumIsolateCount;//检出耐药屎肠球菌例次数	
        /// <summary>
        /// 检出耐药屎肠球菌例次数	
        /// </summary>
        public int? VreFaeciumIsolateCount
        {
            get { return vreFaeciumIsolateCount; }
            set
            {
                vreFaeciumIsolateCount = value;
                OnPropertyChanged("VreFaeciumIsolateCount");
            }
        }

        private int? faeciumIsolateCount;//检出屎肠球菌例次数	
        /// <summary>
        /// 检出屎肠球菌例次数	
        /// </summary>
        public int? FaeciumIsolateCount
        {
            get { return faeciumIsolateCount; }
            set
            {
                faeciumIsolateCount = value;
                OnPropertyChanged("FaeciumIsolateCount");
            }
        }

        private int? crEcoliIsolateCount;//检出耐药大肠埃希菌例次数	
        /// <summary>
        /// 检出耐药大肠埃希菌例次数	
        /// </summary>
        public int? CrEcoliIsolateCount
        {
            get { return crEcoliIsolateCount; }
            set
            {
                crEcoliIsolateCount = value;
                OnPropertyChanged("CrEcoliIsolateCount");
            }
        }

        private int? ecoliIsolateCount;//检出大肠埃希菌例次数	
        /// <summary>
        /// 检出大肠埃希菌例次数	
        /// </summary>
        public int? EcoliIsolateCount
        {
            get { return ecoliIsolateCount; }
            set
            {
                ecoliIsolateCount = value;
                OnPropertyChanged("EcoliIsolateCount");
            }
        }

        private int? crKlebsiellaIsolateCount;//检出耐药肺炎克雷伯菌例次数
        /// <summary>
        /// 检出耐药肺炎克雷伯菌例次数
        /// </summary>
        public int? CrKlebsiellaIsolateCount
        {
            get { return crKlebsiellaIsolateCount; }
            set
            {
                crKlebsiellaIsolateCount = value;
                OnPropertyChanged("CrKlebsiellaIsolateCount");
            }
        }

        private int? klebsiellaIsolateCount;//检出肺炎克雷伯菌例次数	
        /// <summary>
        /// 检出肺炎克雷伯菌例次数	
        /// </summary>
        public int? KlebsiellaIsolateCount
        {
            get { return klebsiellaIsolateCount; }
            set
            {
                klebsiellaIsolateCount = value;
                OnPropertyChanged("KlebsiellaIsolateCount");
            }
        }

        private int? crAbaumanniiIsolateCount;//检出耐药鲍曼不动杆菌例次数	
        /// <summary>
        /// 检出耐药鲍曼不动杆菌例次数	
        /// </summary>
        public int? CrAbaumanniiIsolateCount
        {
            get { return crAbaumanniiIsolateCount; }
            set
            {
                crAbaumanniiIsolateCount = value;
                OnPropertyChanged("CrAbaumanniiIsolateCount");
            }
        }

        private int? abaumanniiIsolateCount;//检出鲍曼不动杆菌例次数
        /// <summary>
        /// 检出鲍曼不动杆菌例次数
        /// </summary>
        public int? AbaumanniiIsolateCount
        {
            get { return abaumanniiIsolateCount; }
            set
            {
                abaumanniiIsolateCount = value;
                OnPropertyChanged("AbaumanniiIsolateCount");
            }
        }

        private int? crPaeruginosaIsolateCount;//检出耐药铜绿假单胞菌例次数
        /// <summary>
        /// 检出耐药铜绿假单胞菌例次数
        /// </summary>
        public int? CrPaeruginosaIsolateCount
        {
            get { return crPaeruginosaIsolateCount; }
            set
            {
                crPaeruginosaIsolateCount = value;
                OnPropertyChanged("CrPaeruginosaIsolateCount");
            }
        }

        private int? paeruginosaIsolateCount;//检出铜绿假单胞菌例次数
        /// <summary>
        /// 检出铜绿假单胞菌例次数
        /// </summary>
        public int? PaeruginosaIsolateCount
        {
            get { return paeruginosaIsolateCount; }
            set
            {
                paeruginosaIsolateCount = value;
                OnPropertyChanged("PaeruginosaIsolateCount");
            }
        }

        private int? handHygieneActualCount;//受调查实施手卫生次数
        /// <summary>
        /// 受调查实施手卫生次数
        /// </summary>
        public int? HandHygieneActualCount
        {
            get { return handHygieneActualCount; }
            set
            {
                handHygieneActualCount = value;
                OnPropertyChanged("HandHygieneActualCount");
            }
        }

        private int? handHygieneRequiredCount;//同期调查中应实施手卫生次数
        /// <summary>
        /// 同期调查中应实施手卫生次数
        /// </summary>
        public int? HandHygieneRequiredCount
        {
            get { return handHygieneRequiredCount; }
            set
            {
                handHygieneRequiredCount = value;
                OnPropertyChanged("HandHygieneRequiredCount");
            }
        }

        private int? antibioticUserCount;//住院患者使用抗菌药物人数
        /// <summary>
        /// 住院患者使用抗菌药物人数
        /// </summary>
        public int? AntibioticUserCount
        {
            get { return antibioticUserCount; }
            set
            {
                antibioticUserCount = value;
                OnPropertyChanged("AntibioticUserCount");
            }
        }

        private int? therapeuticSpecimenSentCount;//住院患者治疗性应用抗菌药物标本送检数
        /// <summary>
        /// 住院患者治疗性应用抗菌药物标本送检数
        /// </summary>
        public int? TherapeuticSpecimenSentCount
        {
            get { return therapeuticSpecimenSentCount; }
            set
            {
                therapeuticSpecimenSentCount = value;
                OnPropertyChanged("TherapeuticSpecimenSentCount");
            }
        }

        private int? therapeuticAntibioticUserCount;//同期住院患者中应用使用抗菌药物人数
        /// <summary>
        /// 同期住院患者中应用使用抗菌药物人数
        /// </summary>
        public int? TherapeuticAntibioticUserCount
        {
            get { return therapeuticAntibioticUserCount; }
            set
            {
                therapeuticAntibioticUserCount = value;
                OnPropertyChanged("TherapeuticAntibioticUserCount");
            }
        }

        private int? cleanSurgeryProphylaxisCount;//I类切口手术预防应用抗菌药物例次数
        /// <summary>
        /// I类切口手术预防应用抗菌药物例次数
        /// </summary>
        public int? CleanSurgeryProphylaxisCount
        {
            get { return cleanSurgeryProphylaxisCount; }
            set
            {
                cleanSurgeryProphylaxisCount = value;
                OnPropertyChanged("CleanSurgeryProphylaxisCount");
            }
        }

        private int? cleanSurgeryPatientCount;//同期I类切口手术患者例次数
        /// <summary>
        /// 同期I类切口手术患者例次数
        /// </summary>
        public int? CleanSurgeryPatientCount
        {
            get { return cleanSurgeryPatientCount; }
            set
            {
                cleanSurgeryPatientCount = value;
                OnPropertyChanged("CleanSurgeryPatientCount");
            }
        }

        private int? cleanSurgerySiteInfectionCount;//I类切口手术感染例次数
        /// <summary>
        /// I类切口手术感染例次数
        /// </summary>
        public int? CleanSurgerySiteInfectionCount
        {
            get { return cleanSurgerySiteInfectionCount; }
            set
            {
                cleanSurgerySiteInfectionCount = value;
                OnPropertyChanged("CleanSurgerySiteInfectionCount");
            }
        }

        private int? crbsiEpisodeCount;//中央血管导管感染例次数
        /// <summary>
        /// 中央血管导管感染例次数
        /// </summary>
        public int? CrbsiEpisodeCount
        {
            get { return crbsiEpisodeCount; }
            set
            {
                crbsiEpisodeCount = value;
                OnPropertyChanged("CrbsiEpisodeCount");
            }
        }

        private int? centralCatheterDays;//同期患者血管内导管置总天数	
        /// <summary>
        /// 同期患者血管内导管置总天数	
        /// </summary>
        public int? CentralCatheterDays
        {
            get { return centralCatheterDays; }
            set
            {
                centralCatheterDays = value;
                OnPropertyChanged("CentralCatheterDays");
            }
        }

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

        private int? vapEpisodeCount;//住院患者发生VAP例次数
        /// <summary>
        /// 住院患者发生VAP例次数
        /// </summary>
        public int? VapEpisodeCount
        {
            get { return vapEpisodeCount; }
            set
            {
                vapEpisodeCount = value;
                OnPropertyChanged("VapEpisodeCount");
            }
        }

        private int? ventilatorDays;//同期住院患者使用呼吸机总天数
        /// <summary>
        /// 同期住院患者使用呼吸机总天数
        /// </summary>
        public int? VentilatorDays
        {
            get { return ventilatorDays; }
            set
            {
                ventilatorDays = value;
                OnPropertyChanged("VentilatorDays");
            }
        }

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

        private int? cautiEpisodeCount;//新发生导尿管相关泌尿系统感染例次数
        /// <summary>
        /// 新发生导尿管相关泌尿系统感染例次数
        /// </summary>
        public int? CautiEpisodeCount
        {
            get { return cautiEpisodeCount; }
            set
            {
                cautiEpisodeCount = value;
                OnPropertyChanged("CautiEpisodeCount");
            }
        }

        private int? catheterDays;//同期住院患者导尿管总天数
        /// <summary>
        /// 同期住院患者导尿管总天数
        /// </summary>
        public int? CatheterDays
        {
            get { return catheterDays; }
            set
            {
                catheterDays = value;
                OnPropertyChanged("CatheterDays");
            }
        }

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

        private string newInfectionSurveyData;//新发生调查数据
        /// <summary>
        /// 新发生调查数据
        /// </summary>
        public string NewInfectionSurveyData
        {
            get { return newInfectionSurveyData; }
            set
            {
                newInfectionSurveyData = value;
                OnPropertyChanged("NewInfectionSurveyData");
            }
        }

        private string pointSurveyData;//确定时点调查数据
        /// <summary>
        /// 确定时点调查数据
        /// </summary>
        public string PointSurveyData
        {
            get { return pointSurveyData; }
            set
            {
                pointSurveyData = value;
                OnPropertyChanged("PointSurveyData");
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

            // Builds five sample list items with IDs 0 to 4, years from the current year to four
            // years ahead, and IsSbn always 1.
            for (int i = 0; i < 5; i++)
            {
                InfectionIndicatorListItem vo = new InfectionIndicatorListItem();
                vo.ID = i;
                vo.IsSbn = 1;
                vo.Year = DateTime.Now.Year + i;
                // 10 + i is added as integers before the empty string turns it into text, giving
                // "10" to "14" rather than "100" to "104".
                vo.YyCode = 10 + i + "";
                // Items are appended without clearing, so each call adds five more.
                this.YyList.Add(vo);
            }
            return "0";
        }

        /// <summary>
        /// 医院类别名录
        /// </summary>
        public List<InfectionIndicatorListItem> YyList { get; set; }

        /// <summary>
        /// YyList starts as an empty list so that GetData and GetDataTest can clear it or add to it
        /// without a null check.
        /// </summary>
        public InfectionIndicatorViewModel()
        {
            YyList = new List<InfectionIndicatorListItem>();
        }

        #endregion
    }

}
