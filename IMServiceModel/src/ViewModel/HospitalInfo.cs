/*
 * Holds the answers of a hospital infection-management baseline survey as a bindable view model
 * and converts them to and from InfectionSurveyDto. Most setters turn a plain assignment into a
 * form click. Assigning the current value of a single-choice field clears it. Multi-choice fields
 * keep comma-terminated code lists such as "1,4,", and each assignment toggles one code in or out.
 * Linked fields keep each other in step: "Other" text and dependent counts are cleared when their
 * choice goes away, and typing them sets that choice. CheckData runs before saving and returns an
 * empty string on success, or a headed list of messages.
 */
using System;

namespace IMServiceModel.ViewModel
{
    ///<summary>
    ///医疗机构医院感染管理本底调查表
    ///</summary>
    public class HospitalInfo : SysPub.NotifyPropertyChangedBase
    {
        public HospitalInfo()
        {
           
            // Starts with an empty list so CheckData's loop and ViewModelToDTO have a list to walk
            // before any DTO is loaded.
            this.RyjgList = new System.Collections.Generic.List<RyItem>();
        }

        /// <summary>
        /// Values go through the public setters, not the backing fields, so the toggle and linking
        /// rules below also run while loading. The order of assignments therefore matters. On a new
        /// instance, a null single-choice code is stored as an empty string, because the toggle
        /// compares null with null and clears.
        /// </summary>
        public void DTOToViewModel(InfectionMonitorDTO.InfectionSurveyDto model)
        {
            this.ID = model.ID;
            this.Code = model.Code;
            // The choice is assigned before its Other text because a choice other than "5" empties
            // the Other field. In the reverse order the loaded text would be wiped.
            this.InfectionDeptSetting = model.Sz;
            this.InfectionDeptSettingOther = model.SzQt;
            this.DirectSuperior = model.Zjsj;
            this.DirectSuperiorOther = model.ZjsjQt;
            this.ResponsibleTitle = model.Zrzc;
            // On a fresh instance the nullable flags start as null, so a loaded true or false is
            // stored, and a loaded null stays null.
            this.IsZzry = model.IsZzry;
            this.IsCommittee = model.IsWyh;
            this.CommitteeMeetingFrequency = model.Wyhhypc;
            this.IsPartTimeStaff = model.Xzsz;
            this.PartTimeMeetingFrequency = model.Xzhypc;
            this.WorkFunding = model.Gzjf;
            this.IsResearchActivity = model.IsKyhd;
            this.ResearchActivityCount = model.KyhdNum;
            // The flag is loaded before the four counts. A flag that is not true nulls the counts,
            // so they must come after it to survive. A loaded count also pushes the flag to true.
            this.IsPublished = model.IsFbwz;
            this.PublishedArticles1 = model.Fbwz1;
            this.PublishedArticles2 = model.Fbwz2;
            this.PublishedArticles3 = model.Fbwz3;
            this.PublishedArticles4 = model.Fbwz4;
            // Same ordering as IsPublished: the flag first, because a non-true flag clears both
            // counts, then the counts, either of which sets the flag to true.
            this.IsFullSurveillance = model.IsKzqk;
            this.SurveillanceInfected = model.Kzqk1;
            this.SurveillanceDischarged = model.Kzqk2;
            this.ReportingMethods = model.Bgfs;
            this.ReportingMethodsOther = model.BgfsQt;
            this.SurveyMethods = model.Dcff;
            this.MonitoringFrequency =model.Jcnx;
            this.SurveyItems = model.Xmbk;
            // Flag before counts, for the same clearing reason as the two blocks above.
            this.IsUnderreportingSurvey=model.IsLbdcqk;
            this.UnderreportingReportable=model.Lbdcqk1;
            this.UnderreportingUnreported=model.Lbdcqk2;
            // The exposure counts are nullable integers in the DTO but free text here, so the form
            // can hold input that CheckData later rejects. Null becomes an empty string, and 12
            // becomes "12".
            this.OccupationalExposure2013 = model.Zyblrs1.HasValue ? model.Zyblrs1.Value.ToString() : "";
            this.OccupationalExposure2014 = model.Zyblrs2.HasValue ? model.Zyblrs2.Value.ToString() : "";
            this.OccupationalExposure2015 = model.Zyblrs3.HasValue ? model.Zyblrs3.Value.ToString() : "";
            this.HivExposure2013 = model.HIVZyblrs1.HasValue ? model.HIVZyblrs1.Value.ToString() : "";
            this.HivExposure2014 = model.HIVZyblrs2.HasValue ? model.HIVZyblrs2.Value.ToString() : "";
            this.HivExposure2015 = model.HIVZyblrs3.HasValue ? model.HIVZyblrs3.Value.ToString() : "";
            this.SyphilisExposure2013 = model.MDZyblrs1.HasValue ? model.MDZyblrs1.Value.ToString() : "";
            this.SyphilisExposure2014 = model.MDZyblrs2.HasValue ? model.MDZyblrs2.Value.ToString() : "";
            this.SyphilisExposure2015 = model.MDZyblrs3.HasValue ? model.MDZyblrs3.Value.ToString() : "";
            this.HepatitisBExposure2013 = model.YGZyblrs1.HasValue ? model.YGZyblrs1.Value.ToString() : "";
            this.HepatitisBExposure2014 = model.YGZyblrs2.HasValue ? model.YGZyblrs2.Value.ToString() : "";
            this.HepatitisBExposure2015 = model.YGZyblrs3.HasValue ? model.YGZyblrs3.Value.ToString() : "";
            this.HepatitisCExposure2013 = model.BGZyblrs1.HasValue ? model.BGZyblrs1.Value.ToString() : "";
            this.HepatitisCExposure2014 = model.BGZyblrs2.HasValue ? model.BGZyblrs2.Value.ToString() : "";
            this.HepatitisCExposure2015 = model.BGZyblrs3.HasValue ? model.BGZyblrs3.Value.ToString() : "";
            this.SharpsUsageStatus = model.Rqhsyqk;
            this.SharpsBoxMaterial = model.Rqhcz;
            this.SharpsBoxMaterialOther = model.RqhczQt;
            this.SupervisionStatus = model.Szgzkzqk;
            this.HandHygieneScope = model.Shfw;
            this.HandHygieneContent = model.Shnr;
            // Hand-hygiene numbers follow the same int-to-text rule as the exposure counts: null
            // becomes "".
            this.HandHygieneOpportunities = model.Swssjzs.HasValue ? model.Swssjzs.Value.ToString() : "";
            this.HandHygieneExecutions = model.Swszxcs.HasValue ? model.Swszxcs.Value.ToString() : "";
            this.HandHygieneComplianceFactors = model.YxSwsycxYs;
            this.HandHygieneComplianceFactorsOther = model.YxSwsycxYsQt;
            this.HandHygieneSurveyTotal = model.SwsDczs.HasValue ? model.SwsDczs.Value.ToString() : "";
            this.HandHygieneCorrectCount = model.Swszxzqcs.HasValue ? model.Swszxzqcs.Value.ToString() : "";
            this.HandHygieneAccuracyFactors = model.YxSwszqxYs;
            this.HandHygieneAccuracyFactorsOther = model.YxSwszqxYsQt;
            this.SterilizationIndicators = model.Fscskglsxszb;
            this.DisinfectantProducts = model.Xsyp;
            this.ImprovementSuggestions = model.Gsyj;
            this.DisinfectionEquipmentLevel = model.Ispbsgsxdj;
            this.GeneralUseStatus = model.Ptsyqk;
            // The daily-clearance codes are loaded before the reason, since any value other than
            // "5" passed to that setter empties the reason.
            this.MedicalWasteDailyClearance = model.Ylfwrcrq;
            this.MedicalWasteClearanceReason = model.YlfwrcrqYy;
            this.EnvironmentalTestItems = model.Hjwsxjcxs;
            this.EnvironmentalTestContent = model.Hjwsxnr;
            this.IsHivSurveillance = model.IsHI;
            this.IsDirectReporting = model.IsZb;
            this.PhysicalDisinfectionMethods = model.Xdmjffhqx;
            this.PhysicalDisinfectionMethodsOther = model.XdmjffhqxQt;
            this.ChemicalDisinfectionLevel = model.XdffhXdj;
            this.ChemicalDisinfectionLevelOther = model.XdffhXdjQt;
            // Each disinfection type is loaded before its two code lists, because the type setter
            // empties whichever list does not match the type.
            this.ClinicalDisinfectionType = model.Ldcxz;
            this.ClinicalDisinfectionMethods = model.LdcxzMjfs;
            this.ClinicalPhysicalDisinfection = model.LdcxzXdfs;
            this.SurgicalDisinfectionType = model.Ssqx;
            this.SurgicalDisinfectionMethods = model.SsqxMjfs;
            this.SurgicalPhysicalDisinfection = model.SsqxXdfs;
            this.SterilizationType = model.Cz;
            this.SterilizationMethods = model.CzMjfs;
            this.SterilizationPhysicalMethods = model.CzXdfs;
            // The list is rebuilt rather than reused, so items from an earlier load do not linger.
            // A null DTO list leaves it empty, not null, which CheckData's loop relies on.
            this.RyjgList = new System.Collections.Generic.List<RyItem>();
            if (model.RyjgList != null)
            {
                model.RyjgList.ForEach(n =>
                {
                    // Each staff-structure item converts itself with its own DTOToViewModel,
                    // keeping the DTO's order.
                    RyItem _viewModel = new RyItem();
                    _viewModel.DTOToViewModel(n);
                    this.RyjgList.Add(_viewModel);
                });
            }
            this.MDSTATE = model.MDSTATE;
        }

        /// <summary>
        /// Builds a new DTO from the backing values through the getters, so no toggle or linking
        /// logic runs in this direction. It is the field-by-field reverse of DTOToViewModel.
        /// </summary>
        public InfectionMonitorDTO.InfectionSurveyDto ViewModelToDTO()
        {
            InfectionMonitorDTO.InfectionSurveyDto _model = new InfectionMonitorDTO.InfectionSurveyDto();
            _model.ID = this.ID;
            _model.Code = this.Code;
            _model.Sz = this.InfectionDeptSetting;
            _model.SzQt = this.InfectionDeptSettingOther;
            _model.Zjsj = this.DirectSuperior;
            _model.ZjsjQt = this.DirectSuperiorOther;
            _model.Zrzc = this.ResponsibleTitle;
            _model.IsZzry = this.IsZzry;
            _model.IsWyh = this.IsCommittee;
            _model.Wyhhypc = this.CommitteeMeetingFrequency;
            _model.Xzsz = this.IsPartTimeStaff;
            _model.Xzhypc = this.PartTimeMeetingFrequency;
            _model.Gzjf = this.WorkFunding;
            _model.IsKyhd = this.IsResearchActivity;
            _model.KyhdNum = this.ResearchActivityCount;
            _model.IsFbwz = this.IsPublished;
            _model.Fbwz1 = this.PublishedArticles1;
            _model.Fbwz2 = this.PublishedArticles2;
            _model.Fbwz3 = this.PublishedArticles3;
            _model.Fbwz4 = this.PublishedArticles4;
            _model.IsKzqk = this.IsFullSurveillance;
            _model.Kzqk1 = this.SurveillanceInfected;
            _model.Kzqk2 = this.SurveillanceDischarged;
            _model.Bgfs = this.ReportingMethods;
            _model.BgfsQt = this.ReportingMethodsOther;
            _model.Dcff = this.SurveyMethods;
            _model.Jcnx = this.MonitoringFrequency;
            _model.Xmbk = this.SurveyItems;
            _model.IsLbdcqk= this.IsUnderreportingSurvey;
            _model.Lbdcqk1= this.UnderreportingReportable;
            _model.Lbdcqk2= this.UnderreportingUnreported;
            // Text counts go back to nullable integers through SysPub.WelvaraConvert.CIntNull.
            // CheckData is where non-numeric text is reported, so it runs before conversion on
            // save.
            _model.Zyblrs1 = SysPub.WelvaraConvert.CIntNull(this.OccupationalExposure2013);
            _model.Zyblrs2 = SysPub.WelvaraConvert.CIntNull(this.OccupationalExposure2014);
            _model.Zyblrs3 = SysPub.WelvaraConvert.CIntNull(this.OccupationalExposure2015);
            _model.HIVZyblrs1 = SysPub.WelvaraConvert.CIntNull(this.HivExposure2013);
            _model.HIVZyblrs2 = SysPub.WelvaraConvert.CIntNull(this.HivExposure2014);
            _model.HIVZyblrs3 = SysPub.WelvaraConvert.CIntNull(this.HivExposure2015);
            _model.MDZyblrs1 = SysPub.WelvaraConvert.CIntNull(this.SyphilisExposure2013);
            _model.MDZyblrs2 = SysPub.WelvaraConvert.CIntNull(this.SyphilisExposure2014);
            _model.MDZyblrs3 = SysPub.WelvaraConvert.CIntNull(this.SyphilisExposure2015);
            _model.YGZyblrs1 = SysPub.WelvaraConvert.CIntNull(this.HepatitisBExposure2013);
            _model.YGZyblrs2 = SysPub.WelvaraConvert.CIntNull(this.HepatitisBExposure2014);
            _model.YGZyblrs3 = SysPub.WelvaraConvert.CIntNull(this.HepatitisBExposure2015);
            _model.BGZyblrs1 = SysPub.WelvaraConvert.CIntNull(this.HepatitisCExposure2013);
            _model.BGZyblrs2 = SysPub.WelvaraConvert.CIntNull(this.HepatitisCExposure2014);
            _model.BGZyblrs3 = SysPub.WelvaraConvert.CIntNull(this.HepatitisCExposure2015);
            _model.Rqhsyqk = this.SharpsUsageStatus;
            _model.Rqhcz = this.SharpsBoxMaterial;
            _model.RqhczQt = this.SharpsBoxMaterialOther;
            _model.Szgzkzqk = this.SupervisionStatus;
            _model.Shfw = this.HandHygieneScope;
            _model.Shnr = this.HandHygieneContent;
            // Same text-to-integer conversion as the exposure counts, for the four hand-hygiene
            // numbers.
            _model.Swssjzs = SysPub.WelvaraConvert.CIntNull(this.HandHygieneOpportunities);
            _model.Swszxcs = SysPub.WelvaraConvert.CIntNull(this.HandHygieneExecutions);
            _model.YxSwsycxYs = this.HandHygieneComplianceFactors;
            _model.YxSwsycxYsQt = this.HandHygieneComplianceFactorsOther;
            _model.SwsDczs = SysPub.WelvaraConvert.CIntNull(this.HandHygieneSurveyTotal);
            _model.Swszxzqcs = SysPub.WelvaraConvert.CIntNull(this.HandHygieneCorrectCount);
            _model.YxSwszqxYs = this.HandHygieneAccuracyFactors;
            _model.YxSwszqxYsQt = this.HandHygieneAccuracyFactorsOther;
            _model.Fscskglsxszb = this.SterilizationIndicators;
            _model.Xsyp = this.DisinfectantProducts;
            _model.Gsyj = this.ImprovementSuggestions;
            _model.Ispbsgsxdj = this.DisinfectionEquipmentLevel;
            _model.Ptsyqk = this.GeneralUseStatus;
            _model.Ylfwrcrq = this.MedicalWasteDailyClearance;
            _model.YlfwrcrqYy = this.MedicalWasteClearanceReason;
            _model.Hjwsxjcxs = this.EnvironmentalTestItems;
            _model.Hjwsxnr = this.EnvironmentalTestContent;
            _model.IsHI = this.IsHivSurveillance;
            _model.IsZb = this.IsDirectReporting;
            _model.Xdmjffhqx = this.PhysicalDisinfectionMethods;
            _model.XdmjffhqxQt = this.PhysicalDisinfectionMethodsOther;
            _model.XdffhXdj = this.ChemicalDisinfectionLevel;
            _model.XdffhXdjQt = this.ChemicalDisinfectionLevelOther;
            _model.Ldcxz = this.ClinicalDisinfectionType;
            _model.LdcxzMjfs = this.ClinicalDisinfectionMethods;
            _model.LdcxzXdfs = this.ClinicalPhysicalDisinfection;
            _model.Ssqx = this.SurgicalDisinfectionType;
            _model.SsqxMjfs = this.SurgicalDisinfectionMethods;
            _model.SsqxXdfs = this.SurgicalPhysicalDisinfection;
            _model.Cz = this.SterilizationType;
            _model.CzMjfs = this.SterilizationMethods;
            _model.CzXdfs = this.SterilizationPhysicalMethods;
            // Items are converted one by one with their own ViewModelToDTO and appended to the
            // DTO's list. A null list is skipped, which leaves the DTO's list as it was created.
            if (this.RyjgList != null)
            {
                this.RyjgList.ForEach(n =>
                {
                    _model.RyjgList.Add(n.ViewModelToDTO());
                });
            }
            _model.MDSTATE = this.MDSTATE;
            return _model;
        }

        /// <summary>
        /// 检查是否所有必填项都有录入数据
        /// </summary>
        /// 保存时候由本方法进行检查
        /// <returns></returns>
        public string CheckData()
        {
            // Gathers one line per problem in this form's own fields first. It checks the
            // staff-structure items only when none are found. An empty return means the data may
            // be saved. Otherwise the result starts with the form's title line.
            System.Text.StringBuilder _err = new System.Text.StringBuilder();
            // Choosing code 5 does not require text, so the setters allow "5" with an empty Other
            // field. This check catches that state at save time.
            if (this.InfectionDeptSetting == "5" && string.IsNullOrEmpty(this.InfectionDeptSettingOther))
            {
                _err.AppendLine("医院感染管理科设置选择了其它，但是没有录入信息。");
            }
            if (this.DirectSuperior == "5" && string.IsNullOrEmpty(this.DirectSuperiorOther))
            {
                _err.AppendLine("医院感染管理科直接上级选择了其它，但是没有录入信息。");
            }
            // Unlike the article and surveillance counts, ResearchActivityCount's setter does not
            // set its flag, so only the flag-true-but-no-count case is checked here.
            if (this.IsResearchActivity == true
                && !this.ResearchActivityCount.HasValue)
            {
                _err.AppendLine("请录入医院感染管理科结合医院实际需要与自身能力开展适宜的科研活动数量，且为数字。");
            }
            // Any one of the four article counts satisfies the rule. The message fires only when
            // the flag is true and all four are null.
            if (this.IsPublished == true
                && !this.PublishedArticles1.HasValue && !this.PublishedArticles2.HasValue && !this.PublishedArticles3.HasValue && !this.PublishedArticles4.HasValue)
            {
                _err.AppendLine("请录入科室近3年来发表文章情况，且为数字。");
            }
            // Either the infected count or the discharged count is enough. Both missing with the
            // flag set is an error.
            if (this.IsFullSurveillance == true
                && !this.SurveillanceInfected.HasValue && !this.SurveillanceDischarged.HasValue)
            {
                _err.AppendLine("请录入A1:全面综合性监测开展情况的感染人数和出院人数，且为数字。");
            }
            // The list is prefixed with a comma so the first code also has a comma on both sides.
            // For example, "4," becomes ",4," and matches, while "14," becomes ",14," and does
            // not.
            if (("," + this.ReportingMethods).Contains(",4,") && string.IsNullOrEmpty(this.ReportingMethodsOther))
            {
                _err.AppendLine("请录入A2:临床医院感染病例的其它报告方式。");
            }
            if (this.IsUnderreportingSurvey == true
                && !this.UnderreportingReportable.HasValue && !this.UnderreportingUnreported.HasValue)
            {
                _err.AppendLine("请录入A6:漏报率调查情况的应报告例数和应报而未报例数，且为数字。");
            }

            // _v is discarded, because only whether parsing succeeds matters. An empty field is
            // skipped because the counts are optional. "12" passes, and "abc" or "1.5" adds a
            // message.
            Int32 _v = 0;
            if (!string.IsNullOrEmpty(OccupationalExposure2013) && !Int32.TryParse(OccupationalExposure2013, out _v))
            {
                _err.AppendLine("B1:2013职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(OccupationalExposure2014) && !Int32.TryParse(OccupationalExposure2014, out _v))
            {
                _err.AppendLine("B1:2014职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(OccupationalExposure2015) && !Int32.TryParse(OccupationalExposure2015, out _v))
            {
                _err.AppendLine("B1:2015职业暴露人次应为数字。");
            }

            if (!string.IsNullOrEmpty(HivExposure2013) && !Int32.TryParse(HivExposure2013, out _v))
            {
                _err.AppendLine("B2:2013HIV职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(HivExposure2014) && !Int32.TryParse(HivExposure2014, out _v))
            {
                _err.AppendLine("B2:2014HIV职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(HivExposure2015) && !Int32.TryParse(HivExposure2015, out _v))
            {
                _err.AppendLine("B2:2015HIV职业暴露人次应为数字。");
            }

            if (!string.IsNullOrEmpty(SyphilisExposure2013) && !Int32.TryParse(SyphilisExposure2013, out _v))
            {
                _err.AppendLine("B3:2013梅毒职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(SyphilisExposure2014) && !Int32.TryParse(SyphilisExposure2014, out _v))
            {
                _err.AppendLine("B3:2014梅毒职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(SyphilisExposure2015) && !Int32.TryParse(SyphilisExposure2015, out _v))
            {
                _err.AppendLine("B3:2015梅毒职业暴露人次应为数字。");
            }

            if (!string.IsNullOrEmpty(HepatitisBExposure2013) && !Int32.TryParse(HepatitisBExposure2013, out _v))
            {
                _err.AppendLine("B4:2013乙肝职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(HepatitisBExposure2014) && !Int32.TryParse(HepatitisBExposure2014, out _v))
            {
                _err.AppendLine("B4:2014乙肝职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(HepatitisBExposure2015) && !Int32.TryParse(HepatitisBExposure2015, out _v))
            {
                _err.AppendLine("B4:2015乙肝职业暴露人次应为数字。");
            }

            if (!string.IsNullOrEmpty(HepatitisCExposure2013) && !Int32.TryParse(HepatitisCExposure2013, out _v))
            {
                _err.AppendLine("B5:2013丙肝职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(HepatitisCExposure2014) && !Int32.TryParse(HepatitisCExposure2014, out _v))
            {
                _err.AppendLine("B5:2014丙肝职业暴露人次应为数字。");
            }
            if (!string.IsNullOrEmpty(HepatitisCExposure2015) && !Int32.TryParse(HepatitisCExposure2015, out _v))
            {
                _err.AppendLine("B5:2015丙肝职业暴露人次应为数字。");
            }
            // In the sharps-box material list, code 5 is Other. Selecting it without typing the
            // text is reported here.
            if (("," + SharpsBoxMaterial).Contains(",5,") && string.IsNullOrEmpty(SharpsBoxMaterialOther))
            {
                _err.AppendLine("请录入B8:其它锐器盒材质。");
            }

            if (!string.IsNullOrEmpty(HandHygieneOpportunities) && !Int32.TryParse(HandHygieneOpportunities, out _v))
            {
                _err.AppendLine("D1:手卫生时机总数应为数字。");
            }
            if (!string.IsNullOrEmpty(HandHygieneExecutions) && !Int32.TryParse(HandHygieneExecutions, out _v))
            {
                _err.AppendLine("D1:手卫生执行次数应为数字。");
            }
            // In the compliance-factor list, code 6 is the Other code.
            if (("," + HandHygieneComplianceFactors).Contains(",6,") && string.IsNullOrEmpty(HandHygieneComplianceFactorsOther))
            {
                _err.AppendLine("请录入D2:影响手卫生依从性的其它主要因素。");
            }

            if (!string.IsNullOrEmpty(HandHygieneSurveyTotal) && !Int32.TryParse(HandHygieneSurveyTotal, out _v))
            {
                _err.AppendLine("D3:调查总数应为数字。");
            }
            if (!string.IsNullOrEmpty(HandHygieneCorrectCount) && !Int32.TryParse(HandHygieneCorrectCount, out _v))
            {
                _err.AppendLine("D3:手卫生执行正确次数应为数字。");
            }
            // In the accuracy-factor list, code 4 is the Other code.
            if (("," + HandHygieneAccuracyFactors).Contains(",4,") && string.IsNullOrEmpty(HandHygieneAccuracyFactorsOther))
            {
                _err.AppendLine("请录入D4:影响手卫生正确性的其它主要因素。");
            }

            if (("," + PhysicalDisinfectionMethods).Contains(",6,") && string.IsNullOrEmpty(PhysicalDisinfectionMethodsOther))
            {
                _err.AppendLine("请录入E1:目前具备的其它物理消毒灭菌方法或器械。");
            }
            // Code 16 is matched with commas on both sides, so a list holding "1," and "6," does
            // not count as code 16.
            if (("," + ChemicalDisinfectionLevel).Contains(",16,") && string.IsNullOrEmpty(ChemicalDisinfectionLevelOther))
            {
                _err.AppendLine("请录入E2:目前具备的其它化学消毒方法或消毒剂。");
            }
            // Code 5 in the daily-clearance list means clearance is not achieved, and it then
            // requires the reason text.
            if (("," + MedicalWasteDailyClearance).Contains(",5,") && string.IsNullOrEmpty(MedicalWasteClearanceReason))
            {
                _err.AppendLine("请录入F2:医疗废物日产日清做不到原因。");
            }

            // Item checks run only when the form's own fields passed, so the user sees one group
            // of messages at a time.
            if (string.IsNullOrEmpty(_err.ToString()))
            {
                // Assumes RyjgList is not null. The constructor and DTOToViewModel both supply a
                // list, but the public setter accepts any value. The loop stops at the first item
                // that returns a non-empty string, so at most one item's messages are shown.
                for (Int32 i = 0; i < this.RyjgList.Count; i++)
                {
                    _err.Append(this.RyjgList[i].CheckData());
                    if (!string.IsNullOrEmpty(_err.ToString()))
                    {
                        break;
                    }
                }
                // The title line is added only when an item reported something. With no errors the
                // empty string from this builder is returned.
                System.Text.StringBuilder _rerr = new System.Text.StringBuilder();
                if (!string.IsNullOrEmpty(_err.ToString()))
                {
                    _rerr.AppendLine("医疗机构医院感染管理本底调查表：");
                    _rerr.AppendLine(_err.ToString());
                }
                return _rerr.ToString();
            }
            else
            {
                // The form's own errors came first, so the items were not checked. The title line
                // and the collected messages are returned.
                System.Text.StringBuilder _rerr = new System.Text.StringBuilder();
                _rerr.AppendLine("医疗机构医院感染管理本底调查表：");
                _rerr.AppendLine(_err.ToString());
                return _rerr.ToString();
            }

        }

        int iD;
        public int ID
        {
            get { return iD; }
            set
            {
                this.iD = value;
                this.OnPropertyChanged("ID");
            }
        }
        string code;
        public string Code
        {
            get { return code; }
            set
            {
                this.code = value;
                this.OnPropertyChanged("Code");
            }
        }
        /// <summary>
        /// Single-choice code. 1 to 4 are fixed placements, and 5 unlocks the free-text Other
        /// field.
        /// </summary>
        string infectionDeptSetting;
        /// <summary>
        /// 医院感染管理科设置 1独立科室；2药剂科下；3外科下；4内科下；5其它
        ///</summary>
        public string InfectionDeptSetting
        {
            get { return infectionDeptSetting; }
            // Works like a radio button that can be clicked off. Assigning the stored code clears
            // it to "", so "2" then "2" gives "", and any other code replaces it. Any result but
            // "5", including the cleared state, empties the Other text through its setter.
            set
            {
                if (this.infectionDeptSetting == value)
                {
                    this.infectionDeptSetting = "";
                }
                else
                {
                    this.infectionDeptSetting = value;
                }
                if (this.infectionDeptSetting != "5")
                {
                    this.InfectionDeptSettingOther = "";
                }
                this.OnPropertyChanged("InfectionDeptSetting");
            }
        }
        string infectionDeptSettingOther;
        /// <summary>
        /// 医院感染管理科设置 其它
        ///</summary>
        public string InfectionDeptSettingOther
        {
            get { return infectionDeptSettingOther; }
            // Typing non-empty text while the choice is not "5" selects "5". The guard against an
            // existing "5" matters, because assigning "5" again would toggle it off and clear this
            // text.
            set
            {
                this.infectionDeptSettingOther = value;
                if (!string.IsNullOrEmpty(this.infectionDeptSettingOther)
                    && this.InfectionDeptSetting != "5")
                {
                    this.InfectionDeptSetting = "5";
                }
                this.OnPropertyChanged("InfectionDeptSettingOther");
            }
        }
        string directSuperior;
        /// <summary>
        /// 医院感染管理科直接上级 1医务部（处）；2质量管理部（处）；3主任办公室；4直接隶属于分管副院长；5其它
        ///</summary>
        public string DirectSuperior
        {
            get { return directSuperior; }
            // Same toggle-and-clear behaviour as InfectionDeptSetting: re-assigning the current
            // code clears it, and anything but "5" empties DirectSuperiorOther.
            set
            {
                if (this.directSuperior == value)
                {
                    this.directSuperior = "";
                }
                else
                {
                    this.directSuperior = value;
                }
                if (this.directSuperior != "5")
                {
                    this.DirectSuperiorOther = "";
                }
                this.OnPropertyChanged("DirectSuperior");
            }
        }
        string directSuperiorOther;
        /// <summary>
        /// 医院感染管理科直接上级 其它
        ///</summary>
        public string DirectSuperiorOther
        {
            get { return directSuperiorOther; }
            // Non-empty text selects "5" on DirectSuperior, guarded so an existing "5" is not
            // toggled off.
            set
            {
                this.directSuperiorOther = value;
                if (!string.IsNullOrEmpty(this.directSuperiorOther)
                    && this.DirectSuperior != "5")
                {
                    this.DirectSuperior = "5";
                }
                this.OnPropertyChanged("DirectSuperiorOther");
            }
        }
        string responsibleTitle;
        /// <summary>
        /// 感染管理科负责人职称 1正高级职称；2副高级职称；3中级职称；4初级职称
        ///</summary>
        public string ResponsibleTitle
        {
            get { return responsibleTitle; }
            // Plain single-choice toggle with no linked field: assigning the stored code clears it
            // to "".
            set
            {
                if (this.responsibleTitle == value)
                {
                    this.responsibleTitle = "";
                }
                else
                {
                    this.responsibleTitle = value;
                }
                this.OnPropertyChanged("ResponsibleTitle");
            }
        }
        bool? isZzry;
        /// <summary>
        /// 专职人员 是否
        ///</summary>
        public bool? IsZzry
        {
            get { return isZzry; }
            // A nullable yes/no with three states. Assigning the stored value returns it to null,
            // so true then true gives null. This lets a selected yes or no be clicked off.
            set
            {
                if (this.isZzry == value)
                {
                    this.isZzry = null;
                }
                else
                {
                    this.isZzry = value;
                }
                this.OnPropertyChanged("IsZzry");
            }
        }
        bool? isCommittee;
        /// <summary>
        /// 医院感染管理委员会 是否设立
        ///</summary>
        public bool? IsCommittee
        {
            get { return isCommittee; }
            // Same three-state toggle as IsZzry. No other field depends on it here.
            set
            {
                if (this.isCommittee == value)
                {
                    this.isCommittee = null;
                }
                else
                {
                    this.isCommittee = value;
                }
                this.OnPropertyChanged("IsCommittee");
            }
        }
        string committeeMeetingFrequency;
        /// <summary>
        /// 医院感染管理委员会会议频次
        ///</summary>
        public string CommitteeMeetingFrequency
        {
            get { return committeeMeetingFrequency; }
            // Single-choice toggle: re-assigning the stored frequency clears it to "".
            set
            {
                if (this.committeeMeetingFrequency == value)
                {
                    this.committeeMeetingFrequency = "";
                }
                else
                {
                    this.committeeMeetingFrequency = value;
                }
                this.OnPropertyChanged("CommitteeMeetingFrequency");
            }
        }
        bool? isPartTimeStaff;
        /// <summary>
        /// 兼职人员 设置
        ///</summary>
        public bool? IsPartTimeStaff
        {
            get { return isPartTimeStaff; }
            set
            {
                if (this.isPartTimeStaff == value)
                {
                    this.isPartTimeStaff = null;
                }
                else
                {
                    this.isPartTimeStaff = value;
                }
                this.OnPropertyChanged("IsPartTimeStaff");
            }
        }
        string partTimeMeetingFrequency;
        /// <summary>
        /// 兼职人员会议频次
        ///</summary>
        public string PartTimeMeetingFrequency
        {
            get { return partTimeMeetingFrequency; }
            set
            {
                if (this.partTimeMeetingFrequency == value)
                {
                    this.partTimeMeetingFrequency = "";
                }
                else
                {
                    this.partTimeMeetingFrequency = value;
                }
                this.OnPropertyChanged("PartTimeMeetingFrequency");
            }
        }
        /// <summary>
        /// Stored as given, with no toggle, unlike the coded choices around it.
        /// </summary>
        string workFunding;
        /// <summary>
        /// 医院感染管理工作经费
        ///</summary>
        public string WorkFunding
        {
            get { return workFunding; }
            set
            {
                this.workFunding = value;
                this.OnPropertyChanged("WorkFunding");
            }
        }
        bool? isResearchActivity;
        /// <summary>
        /// 是否结合医院实际需要与自身能力开展适宜的科研活动 是否
        ///</summary>
        public bool? IsResearchActivity
        {
            get { return isResearchActivity; }
            set
            {
                if (this.isResearchActivity == value)
                {
                    this.isResearchActivity = null;
                }
                else
                {
                    this.isResearchActivity = value;
                }
                this.OnPropertyChanged("IsResearchActivity");
            }
        }
        /// <summary>
        /// Plain assignment. It is checked in CheckData only when IsResearchActivity is true.
        /// </summary>
        int? researchActivityCount;
        /// <summary>
        /// 结合医院实际需要与自身能力开展适宜的科研活动数量
        ///</summary>
        public int? ResearchActivityCount
        {
            get { return researchActivityCount; }
            set
            {
                this.researchActivityCount = value;
                this.OnPropertyChanged("ResearchActivityCount");
            }
        }
        bool? isPublished;
        /// <summary>
        /// 近三年来发表文章情况 是否
        ///</summary>
        public bool? IsPublished
        {
            get { return isPublished; }
            // Any outcome but true, whether false or toggled back to null, nulls all four article
            // counts. Those setters do not call back here, because a null count has no value.
            set
            {
                if (this.isPublished == value)
                {
                    this.isPublished = null;
                }
                else
                {
                    this.isPublished = value;
                }
                if (this.isPublished != true)
                {
                    this.PublishedArticles1 = null;
                    this.PublishedArticles2 = null;
                    this.PublishedArticles3 = null;
                    this.PublishedArticles4 = null;
                }
                this.OnPropertyChanged("IsPublished");
            }
        }
        int? publishedArticles1;
        /// <summary>
        /// 近三年来发表文章情况
        ///</summary>
        public int? PublishedArticles1
        {
            get { return publishedArticles1; }
            // A count with a value forces IsPublished to true. The guard on an existing true
            // avoids toggling the flag off. Assigning null leaves the flag unchanged.
            set
            {
                this.publishedArticles1 = value;
                if (this.publishedArticles1.HasValue && this.IsPublished != true)
                {
                    this.IsPublished = true;
                }
                this.OnPropertyChanged("PublishedArticles1");
            }
        }
        int? publishedArticles2;
        /// <summary>
        /// 近三年来发表文章情况
        ///</summary>
        public int? PublishedArticles2
        {
            // Same as PublishedArticles1: a value sets IsPublished to true unless it already is.
            get { return publishedArticles2; }
            set
            {
                this.publishedArticles2 = value;
                if (this.publishedArticles2.HasValue && this.IsPublished != true)
                {
                    this.IsPublished = true;
                }
                this.OnPropertyChanged("PublishedArticles2");
            }
        }
        int? publishedArticles3;
        /// <summary>
        /// 近三年来发表文章情况
        ///</summary>
        public int? PublishedArticles3
        {
            get { return publishedArticles3; }
            set
            {
                this.publishedArticles3 = value;
                if (this.publishedArticles3.HasValue && this.IsPublished != true)
                {
                    this.IsPublished = true;
                }
                this.OnPropertyChanged("PublishedArticles3");
            }
        }
        int? publishedArticles4;
        /// <summary>
        /// 近三年来发表文章情况
        ///</summary>
        public int? PublishedArticles4
        {
            get { return publishedArticles4; }
            set
            {
                this.publishedArticles4 = value;
                if (this.publishedArticles4.HasValue && this.IsPublished != true)
                {
                    this.IsPublished = true;
                }
                this.OnPropertyChanged("PublishedArticles4");
            }
        }
        bool? isFullSurveillance;
        /// <summary>
        /// A1:全面综合性监测开展情况 是否
        ///</summary>
        public bool? IsFullSurveillance
        {
            get { return isFullSurveillance; }
            // Toggle like the other flags. Unless the result is true, both surveillance counts are
            // nulled.
            set
            {
                if (this.isFullSurveillance == value)
                {
                    this.isFullSurveillance = null;
                }
                else
                {
                    this.isFullSurveillance = value;
                }
                if (this.isFullSurveillance != true)
                {
                    this.SurveillanceInfected = null;
                    this.SurveillanceDischarged = null;
                }
                this.OnPropertyChanged("IsFullSurveillance");
            }
        }
        int? surveillanceInfected;
        /// <summary>
        /// A1:全面综合性监测开展情况 感染人数
        ///</summary>
        public int? SurveillanceInfected
        {
            get { return surveillanceInfected; }
            // A value forces IsFullSurveillance to true, guarded so an existing true is not
            // toggled to null.
            set
            {
                this.surveillanceInfected = value;
                if (this.surveillanceInfected.HasValue && this.IsFullSurveillance != true)
                {
                    this.IsFullSurveillance = true;
                }
                this.OnPropertyChanged("SurveillanceInfected");
            }
        }
        int? surveillanceDischarged;
        /// <summary>
        /// A1:全面综合性监测开展情况 出院人数
        ///</summary>
        public int? SurveillanceDischarged
        {
            get { return surveillanceDischarged; }
            // Same rule as SurveillanceInfected, for the discharged count.
            set
            {
                this.surveillanceDischarged = value;
                if (this.surveillanceDischarged.HasValue && this.IsFullSurveillance != true)
                {
                    this.IsFullSurveillance = true;
                }
                this.OnPropertyChanged("SurveillanceDischarged");
            }
        }
        string reportingMethods;
        /// <summary>
        /// A、临床医院感染病例监测与报告开展情况 报告方式 1使用医院内信息系统（专门从事监测相关部门主动搜索病历或检验标本等，与常规工作无关）；2住院病人医嘱包括医院感染报告内容；3使用病案统计首页（病案统计首页报告） 4、其他
        ///</summary>
        public string ReportingMethods
        {
            get { return reportingMethods; }
            // Multi-choice list of comma-terminated codes, toggled one code per assignment. From
            // "1,", "4" gives "1,4,", then "1" gives "4,". Matching uses commas on both sides, so
            // "1" never hits "14,". An empty or null value clears the whole list. When code 4 is
            // gone, the Other text is emptied.
            set
            {
                if (("," + this.reportingMethods).Contains("," + value + ","))
                {
                    this.reportingMethods = ("," + this.reportingMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.reportingMethods = this.reportingMethods + value + ",";
                }
                else
                {
                    this.reportingMethods = value;
                }
                if (!("," + this.reportingMethods).Contains(",4,"))
                {
                    this.ReportingMethodsOther = "";
                }
                this.OnPropertyChanged("ReportingMethods");
            }
        }
        string reportingMethodsOther;
        /// <summary>
        /// A、临床医院感染病例监测与报告开展情况 报告方式 其他
        ///</summary>
        public string ReportingMethodsOther
        {
            get { return reportingMethodsOther; }
            // Non-empty text while code 4 is absent adds "4" to the existing list rather than
            // replacing it, so "1," becomes "1,4,". The field is stored first, so the list setter,
            // now seeing 4, keeps it.
            set
            {
                this.reportingMethodsOther = value;
                if (!("," + this.reportingMethods).Contains(",4,")
                    && !string.IsNullOrEmpty(this.reportingMethodsOther))
                {
                    this.ReportingMethods = "4";
                }
                this.OnPropertyChanged("ReportingMethodsOther");
            }
        }
        string surveyMethods;
        /// <summary>
        /// B、医院感染现患率调查开展情况 调查方式 1全面调查；2抽样调查
        ///</summary>
        public string SurveyMethods
        {
            get { return surveyMethods; }
            // Same comma-list toggle as ReportingMethods, with no Other field linked.
            set
            {
                if (("," + this.surveyMethods).Contains("," + value + ","))
                {
                    this.surveyMethods = ("," + this.surveyMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.surveyMethods = this.surveyMethods + value + ",";
                }
                else
                {
                    this.surveyMethods = value;
                }
                this.OnPropertyChanged("SurveyMethods");
            }
        }
        string monitoringFrequency;
        /// <summary>
        /// B、医院感染现患率调查开展情况 调查频次
        ///</summary>
        public string MonitoringFrequency
        {
            get { return monitoringFrequency; }
            // Single-choice toggle: the same value twice clears it to "".
            set
            {
                if (this.monitoringFrequency == value)
                {
                    this.monitoringFrequency = "";
                }
                else
                {
                    this.monitoringFrequency = value;
                }
                this.OnPropertyChanged("MonitoringFrequency");
            }
        }
        string surveyItems;
        /// <summary>
        /// B、医院感染现患率调查开展情况 调查项目  1医院感染现患率调查
        ///</summary>
        public string SurveyItems
        {
            get { return surveyItems; }
            set
            {
                // Comma-list toggle: a present code is removed, a new one is appended, and an
                // empty value clears the list.
                if (("," + this.surveyItems).Contains("," + value + ","))
                {
                    this.surveyItems = ("," + this.surveyItems).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.surveyItems = this.surveyItems + value + ",";
                }
                else
                {
                    this.surveyItems = value;
                }
                this.OnPropertyChanged("SurveyItems");
            }
        }
        /// <summary>
        /// C、漏报率调查情况 是否
        ///</summary>
        bool? isUnderreportingSurvey;
        public bool? IsUnderreportingSurvey
        {
            get { return isUnderreportingSurvey; }
            // Three-state flag toggle. Unless the result is true, both underreporting counts are
            // nulled.
            set
            {
                if (this.isUnderreportingSurvey == value)
                {
                    this.isUnderreportingSurvey = null;
                }
                else
                {
                    this.isUnderreportingSurvey = value;
                }
                if (this.isUnderreportingSurvey != true)
                {
                    this.UnderreportingReportable = null;
                    this.UnderreportingUnreported = null;
                }
                this.OnPropertyChanged("IsUnderreportingSurvey");
            }
        }
        int? underreportingReportable;
        /// <summary>
        /// C、漏报率调查情况 应报告例数
        ///</summary>
        public int? UnderreportingReportable
        {
            get { return underreportingReportable; }
            // A value forces IsUnderreportingSurvey to true, guarded so an existing true is not
            // toggled off.
            set
            {
                this.underreportingReportable = value;
                if (this.underreportingReportable.HasValue && this.IsUnderreportingSurvey != true)
                {
                    this.IsUnderreportingSurvey = true;
                }
                this.OnPropertyChanged("UnderreportingReportable");
            }
        }
        int? underreportingUnreported;
        /// <summary>
        /// C、漏报率调查情况 应报而未报例数
        ///</summary>
        public int? UnderreportingUnreported
        {
            get { return underreportingUnreported; }
            // Same rule as UnderreportingReportable, for the unreported count.
            set
            {
                this.underreportingUnreported = value;
                if (this.underreportingUnreported.HasValue && this.IsUnderreportingSurvey != true)
                {
                    this.IsUnderreportingSurvey = true;
                }
                this.OnPropertyChanged("UnderreportingUnreported");
            }
        }
        string occupationalExposure2013;
        /// <summary>
        /// B1:医务人员锐器伤情况 职业暴露人次2013
        ///</summary>
        public string OccupationalExposure2013
        {
            get { return occupationalExposure2013; }
            // Raw text with no parsing here. CheckData rejects non-numeric input, and
            // ViewModelToDTO converts it to an integer. The other yearly exposure fields below
            // follow the same pattern.
            set
            {
                this.occupationalExposure2013 = value;
                this.OnPropertyChanged("OccupationalExposure2013");
            }
        }
        string occupationalExposure2014;
        /// <summary>
        /// B1:医务人员锐器伤情况 职业暴露人次2014
        ///</summary>
        public string OccupationalExposure2014
        {
            get { return occupationalExposure2014; }
            set
            {
                this.occupationalExposure2014 = value;
                this.OnPropertyChanged("OccupationalExposure2014");
            }
        }
        string occupationalExposure2015;
        /// <summary>
        /// B1:医务人员锐器伤情况 职业暴露人次2015
        ///</summary>
        public string OccupationalExposure2015
        {
            get { return occupationalExposure2015; }
            set
            {
                this.occupationalExposure2015 = value;
                this.OnPropertyChanged("OccupationalExposure2015");
            }
        }
        string hivExposure2013;
        /// <summary>
        /// B2:医务人员HIV锐器伤情况 HIV职业暴露人次2013
        ///</summary>
        public string HivExposure2013
        {
            get { return hivExposure2013; }
            set
            {
                this.hivExposure2013 = value;
                this.OnPropertyChanged("HivExposure2013");
            }
        }
        string hivExposure2014;
        /// <summary>
        /// B2:医务人员HIV锐器伤情况 HIV职业暴露人次2014
        ///</summary>
        public string HivExposure2014
        {
            get { return hivExposure2014; }
            set
            {
                this.hivExposure2014 = value;
                this.OnPropertyChanged("HivExposure2014");
            }
        }
        string hivExposure2015;
        /// <summary>
        /// B2:医务人员HIV锐器伤情况 HIV职业暴露人次2015
        ///</summary>
        public string HivExposure2015
        {
            get { return hivExposure2015; }
            set
            {
                this.hivExposure2015 = value;
                this.OnPropertyChanged("HivExposure2015");
            }
        }
        string syphilisExposure2013;
        /// <summary>
        /// B3:医务人员梅毒锐器伤情况 梅毒职业暴露人次2013
        ///</summary>
        public string SyphilisExposure2013
        {
            get { return syphilisExposure2013; }
            set
            {
                this.syphilisExposure2013 = value;
                this.OnPropertyChanged("SyphilisExposure2013");
            }
        }
        string syphilisExposure2014;
        /// <summary>
        /// B3:医务人员梅毒锐器伤情况 梅毒职业暴露人次2014
        ///</summary>
        public string SyphilisExposure2014
        {
            get { return syphilisExposure2014; }
            set
            {
                this.syphilisExposure2014 = value;
                this.OnPropertyChanged("SyphilisExposure2014");
            }
        }
        string syphilisExposure2015;
        /// <summary>
        /// B3:医务人员梅毒锐器伤情况 梅毒职业暴露人次2015
        ///</summary>
        public string SyphilisExposure2015
        {
            get { return syphilisExposure2015; }
            set
            {
                this.syphilisExposure2015 = value;
                this.OnPropertyChanged("SyphilisExposure2015");
            }
        }
        string hepatitisBExposure2013;
        /// <summary>
        /// B4:医务人员 乙肝 锐器伤情况 乙肝职业暴露人次2013
        ///</summary>
        public string HepatitisBExposure2013
        {
            get { return hepatitisBExposure2013; }
            set { this.hepatitisBExposure2013 = value;
                this.OnPropertyChanged("HepatitisBExposure2013");
            }
        }
        string hepatitisBExposure2014;
        /// <summary>
        /// B4:医务人员乙肝 锐器伤情况 乙肝职业暴露人次2014
        ///</summary>
        public string HepatitisBExposure2014
        {
            get { return hepatitisBExposure2014; }
            set { this.hepatitisBExposure2014 = value;
                this.OnPropertyChanged("HepatitisBExposure2014");
            }
        }
        string hepatitisBExposure2015;
        /// <summary>
        /// B4:医务人员乙肝 锐器伤情况 乙肝职业暴露人次2015
        ///</summary>
        public string HepatitisBExposure2015
        {
            get { return hepatitisBExposure2015; }
            set { this.hepatitisBExposure2015 = value;
                this.OnPropertyChanged("HepatitisBExposure2015");
            }
        }
        string hepatitisCExposure2013;
        /// <summary>
        /// B5:医务人员丙肝 锐器伤情况 丙肝职业暴露人次2013
        ///</summary>
        public string HepatitisCExposure2013
        {
            get { return hepatitisCExposure2013; }
            set { this.hepatitisCExposure2013 = value;
                this.OnPropertyChanged("HepatitisCExposure2013");
            }
        }
        string hepatitisCExposure2014;
        /// <summary>
        /// B5:医务人员丙肝 锐器伤情况 丙肝职业暴露人次2014
        ///</summary>
        public string HepatitisCExposure2014
        {
            get { return hepatitisCExposure2014; }
            set { this.hepatitisCExposure2014 = value;
                this.OnPropertyChanged("HepatitisCExposure2014");
            }
        }
        string hepatitisCExposure2015;
        /// <summary>
        /// B5:医务人员丙肝 锐器伤情况 丙肝职业暴露人次2015
        ///</summary>
        public string HepatitisCExposure2015
        {
            get { return hepatitisCExposure2015; }
            set { this.hepatitisCExposure2015 = value;
                this.OnPropertyChanged("HepatitisCExposure2015");
            }
        }
        string sharpsUsageStatus;
        /// <summary>
        /// B6:锐器盒使用情况 锐器盒使用情况
        ///</summary>
        public string SharpsUsageStatus
        {
            get { return sharpsUsageStatus; }
            // Single-choice toggle: re-assigning the stored value clears it to "".
            set
            {
                if (this.sharpsUsageStatus == value)
                {
                    this.sharpsUsageStatus = "";
                }
                else
                {
                    this.sharpsUsageStatus = value;
                }
                this.OnPropertyChanged("SharpsUsageStatus");
            }
        }
        string sharpsBoxMaterial;
        /// <summary>
        /// B7:锐器盒材质 1一次性纸板锐器盒；2重复使用的塑料锐器盒；3重复使用的金属锐器盒;4未统计;5其他
        ///</summary>
        public string SharpsBoxMaterial
        {
            get { return sharpsBoxMaterial; }
            // Comma-list toggle. Code 5 is Other, and removing it empties SharpsBoxMaterialOther.
            set
            {
                if (("," + this.sharpsBoxMaterial).Contains("," + value + ","))
                {
                    this.sharpsBoxMaterial = ("," + this.sharpsBoxMaterial).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.sharpsBoxMaterial = this.sharpsBoxMaterial + value + ",";
                }
                else
                {
                    this.sharpsBoxMaterial = value;
                }
                if (!("," + this.sharpsBoxMaterial).Contains(",5,"))
                {
                    this.SharpsBoxMaterialOther = "";
                }
                this.OnPropertyChanged("SharpsBoxMaterial");
            }
        }
        string sharpsBoxMaterialOther;
        /// <summary>
        /// B7:锐器盒材质 其他
        ///</summary>
        public string SharpsBoxMaterialOther
        {
            get { return sharpsBoxMaterialOther; }
            // Non-empty text adds code 5 to the material list when it is missing, keeping any
            // codes already chosen.
            set
            {
                this.sharpsBoxMaterialOther = value;
                if (!("," + this.sharpsBoxMaterial).Contains(",5,")
                    && !string.IsNullOrEmpty(this.sharpsBoxMaterialOther))
                {
                    this.SharpsBoxMaterial = "5";
                }
                this.OnPropertyChanged("SharpsBoxMaterialOther");
            }
        }
        string supervisionStatus;
        /// <summary>
        /// B9:工作开展情况
        ///</summary>
        public string SupervisionStatus
        {
            get { return supervisionStatus; }
            // Single-choice toggle that clears on a repeated value.
            set
            {
                if (this.supervisionStatus == value)
                {
                    this.supervisionStatus = "";
                }
                else
                {
                    this.supervisionStatus = value;
                }
                this.OnPropertyChanged("SupervisionStatus");
            }
        }
        string handHygieneScope;
        /// <summary>
        /// C1:手卫生调查范围 1手卫生监测；2手卫生依从性调查；3手卫生正确性调查；4未统计；5其他
        ///</summary>
        public string HandHygieneScope
        {
            get { return handHygieneScope; }
            // Comma-list toggle. No Other text is linked to this list.
            set
            {
                if (("," + this.handHygieneScope).Contains("," + value + ","))
                {
                    this.handHygieneScope = ("," + this.handHygieneScope).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.handHygieneScope = this.handHygieneScope + value + ",";
                }
                else
                {
                    this.handHygieneScope = value;
                }
                this.OnPropertyChanged("HandHygieneScope");
            }
        }
        string handHygieneContent;
        /// <summary>
        /// C1:手卫生调查内容 1诊疗相关的穿刺、注射等侵入性操作前；2侵入性操作后；3诊疗相关手卫生；4保洁、食品等其他活动后的手卫生
        ///</summary>
        public string HandHygieneContent
        {
            get { return handHygieneContent; }
            // Comma-list toggle: adding a present code removes it, and an empty value clears the
            // list.
            set
            {
                if (("," + this.handHygieneContent).Contains("," + value + ","))
                {
                    this.handHygieneContent = ("," + this.handHygieneContent).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.handHygieneContent = this.handHygieneContent + value + ",";
                }
                else
                {
                    this.handHygieneContent = value;
                }
                this.OnPropertyChanged("HandHygieneContent");
            }
        }
        string handHygieneOpportunities;
        /// <summary>
        /// D1:医务人员手卫生时机总数及执行次数 手卫生时机总数
        ///</summary>
        public string HandHygieneOpportunities
        {
            get { return handHygieneOpportunities; }
            // Raw text, validated as an Int32 in CheckData and converted in ViewModelToDTO. The
            // execution, total and correct-count fields below work the same way.
            set
            {
                this.handHygieneOpportunities = value;
                this.OnPropertyChanged("HandHygieneOpportunities");
            }
        }
        string handHygieneExecutions;
        /// <summary>
        /// D1:医务人员手卫生时机总数及执行次数 手卫生执行次数
        ///</summary>
        public string HandHygieneExecutions
        {
            get { return handHygieneExecutions; }
            set
            {
                this.handHygieneExecutions = value;
                this.OnPropertyChanged("HandHygieneExecutions");
            }
        }
        string handHygieneComplianceFactors;
        /// <summary>
        /// D2:影响手卫生依从性的主要因素 1.缺少快速手消剂；2.手卫生设施缺失或不足；3.工作较忙，无暇顾及工作安排；4.不了解手卫生依从率的监测方法；5.穿脱隔离衣（铅衣）等过程中无法清洗双手；6.其他
        ///</summary>
        public string HandHygieneComplianceFactors
        {
            get { return handHygieneComplianceFactors; }
            // Comma-list toggle whose Other code is 6. When 6 is absent after the change, the
            // Other text is emptied.
            set
            {
                if (("," + this.handHygieneComplianceFactors).Contains("," + value + ","))
                {
                    this.handHygieneComplianceFactors = ("," + this.handHygieneComplianceFactors).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.handHygieneComplianceFactors = this.handHygieneComplianceFactors + value + ",";
                }
                else
                {
                    this.handHygieneComplianceFactors = value;
                }
                if (!("," + this.handHygieneComplianceFactors).Contains(",6,"))
                {
                    this.HandHygieneComplianceFactorsOther = "";
                }
                this.OnPropertyChanged("HandHygieneComplianceFactors");
            }
        }
        string handHygieneComplianceFactorsOther;
        /// <summary>
        /// D2:影响手卫生依从性的主要因素 其他
        ///</summary>
        public string HandHygieneComplianceFactorsOther
        {
            get { return handHygieneComplianceFactorsOther; }
            // Non-empty text appends code 6 to the factor list if missing.
            set
            {
                this.handHygieneComplianceFactorsOther = value;
                if (!("," + this.handHygieneComplianceFactors).Contains(",6,")
                    && !string.IsNullOrEmpty(this.handHygieneComplianceFactorsOther))
                {
                    this.HandHygieneComplianceFactors = "6";
                }
                this.OnPropertyChanged("HandHygieneComplianceFactorsOther");
            }
        }
        string handHygieneSurveyTotal;
        /// <summary>
        /// D3：医务人员手卫生正确性调查情况 调查总数
        ///</summary>
        public string HandHygieneSurveyTotal
        {
            get { return handHygieneSurveyTotal; }
            set
            {
                this.handHygieneSurveyTotal = value;
                this.OnPropertyChanged("HandHygieneSurveyTotal");
            }
        }
        string handHygieneCorrectCount;
        /// <summary>
        /// D3：医务人员手卫生正确性调查情况 手卫生执行正确次数
        ///</summary>
        public string HandHygieneCorrectCount
        {
            get { return handHygieneCorrectCount; }
            set
            {
                this.handHygieneCorrectCount = value;
                this.OnPropertyChanged("HandHygieneCorrectCount");
            }
        }
        string handHygieneAccuracyFactors;
        /// <summary>
        /// D4：影响手卫生正确性的主要因素 1.手卫生意识淡薄；2.指甲过长，饰物佩戴或人造甲；3.医生长白大褂等标识物未待在工作区域；4.其他
        ///</summary>
        public string HandHygieneAccuracyFactors
        {
            get { return handHygieneAccuracyFactors; }
            // Comma-list toggle with 4 as the Other code. Dropping 4 empties the Other text.
            set
            {
                if (("," + this.handHygieneAccuracyFactors).Contains("," + value + ","))
                {
                    this.handHygieneAccuracyFactors = ("," + this.handHygieneAccuracyFactors).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.handHygieneAccuracyFactors = this.handHygieneAccuracyFactors + value + ",";
                }
                else
                {
                    this.handHygieneAccuracyFactors = value;
                }
                if (!("," + this.handHygieneAccuracyFactors).Contains(",4,"))
                {
                    this.HandHygieneAccuracyFactorsOther = "";
                }
                this.OnPropertyChanged("HandHygieneAccuracyFactors");
            }
        }
        string handHygieneAccuracyFactorsOther;
        /// <summary>
        /// D4：影响手卫生正确性的主要因素 其他
        ///</summary>
        public string HandHygieneAccuracyFactorsOther
        {
            get { return handHygieneAccuracyFactorsOther; }
            // Non-empty text appends code 4 to the accuracy-factor list if it is not there.
            set
            {
                this.handHygieneAccuracyFactorsOther = value;
                if (!("," + this.handHygieneAccuracyFactors).Contains(",4,")
                    && !string.IsNullOrEmpty(this.handHygieneAccuracyFactorsOther))
                {
                    this.HandHygieneAccuracyFactors = "4";
                }
                this.OnPropertyChanged("HandHygieneAccuracyFactorsOther");
            }
        }
        string sterilizationIndicators;
        /// <summary>
        /// E 消毒灭菌效果监测指标
        ///</summary>
        public string SterilizationIndicators
        {
            get { return sterilizationIndicators; }
            // Single-choice toggle: the stored value assigned again becomes "".
            set
            {
                if (this.sterilizationIndicators == value)
                {
                    this.sterilizationIndicators = "";
                }
                else
                {
                    this.sterilizationIndicators = value;
                }
                this.OnPropertyChanged("SterilizationIndicators");
            }
        }
        string disinfectantProducts;
        /// <summary>
        /// E 现用消毒产品
        ///</summary>
        public string DisinfectantProducts
        {
            get { return disinfectantProducts; }
            // Single-choice toggle, clearing on a repeated value.
            set
            {
                if (this.disinfectantProducts == value)
                {
                    this.disinfectantProducts = "";
                }
                else
                {
                    this.disinfectantProducts = value;
                }
                this.OnPropertyChanged("DisinfectantProducts");
            }
        }
        string improvementSuggestions;
        /// <summary>
        /// E 多选项，选5时为单选
        ///</summary>
        public string ImprovementSuggestions
        {
            get { return improvementSuggestions; }
            // Multi-choice where code 5 excludes the rest. Assigning "5" replaces the list with
            // "5,". Assigning "5" again keeps it selected rather than toggling it off.
            set
            {
                if (value == "5")
                {
                    this.improvementSuggestions = "5,";
                }
                else
                {
                    // Any other value first strips "5," and then toggles normally. From "5,",
                    // assigning "2" strips to "" and appends, giving "2,". An empty value ends
                    // with an empty list.
                    this.improvementSuggestions = ("," + this.improvementSuggestions).Replace(",5,", ",").Substring(1);
                    if (("," + this.improvementSuggestions).Contains("," + value + ","))
                    {
                        this.improvementSuggestions = ("," + this.improvementSuggestions).Replace("," + value + ",", ",").Substring(1);
                    }
                    else if (!string.IsNullOrEmpty(value))
                    {
                        this.improvementSuggestions = this.improvementSuggestions + value + ",";
                    }
                    else
                    {
                        this.improvementSuggestions = value;
                    }
                }
                this.OnPropertyChanged("ImprovementSuggestions");
            }
        }
        string disinfectionEquipmentLevel;
        /// <summary>
        /// E 消毒设备等级
        ///</summary>
        public string DisinfectionEquipmentLevel
        {
            get { return disinfectionEquipmentLevel; }
            set
            {
                // Single-choice toggle that clears to "" when the current value is assigned again.
                if (this.disinfectionEquipmentLevel == value)
                {
                    this.disinfectionEquipmentLevel = "";
                }
                else
                {
                    this.disinfectionEquipmentLevel = value;
                }
                this.OnPropertyChanged("DisinfectionEquipmentLevel");
            }
        }
        string generalUseStatus;
        /// <summary>
        /// E 普通使用情况
        ///</summary>
        public string GeneralUseStatus
        {
            get { return generalUseStatus; }
            set
            {
                // Single-choice toggle, same clearing rule.
                if (this.generalUseStatus == value)
                {
                    this.generalUseStatus = "";
                }
                else
                {
                    this.generalUseStatus = value;
                }
                this.OnPropertyChanged("GeneralUseStatus");
            }
        }
        string medicalWasteDailyClearance;
        /// <summary>
        /// F1:医疗废物日产日清情况 5.做不到（单选）
        ///</summary>
        public string MedicalWasteDailyClearance
        {
            get { return medicalWasteDailyClearance; }
            // Same exclusive-5 scheme as ImprovementSuggestions. Code 5 replaces the list with
            // "5,".
            set
            {
                if (value == "5")
                {
                    this.medicalWasteDailyClearance = "5,";
                }
                else
                {
                    // Any value other than "5" empties the reason first, because the reason only
                    // belongs with code 5. The reason setter does not call back with empty text.
                    this.MedicalWasteClearanceReason = "";
                    this.medicalWasteDailyClearance = ("," + this.medicalWasteDailyClearance).Replace(",5,", ",").Substring(1);
                    if (("," + this.medicalWasteDailyClearance).Contains("," + value + ","))
                    {
                        this.medicalWasteDailyClearance = ("," + this.medicalWasteDailyClearance).Replace("," + value + ",", ",").Substring(1);
                    }
                    else if (!string.IsNullOrEmpty(value))
                    {
                        this.medicalWasteDailyClearance = this.medicalWasteDailyClearance + value + ",";
                    }
                    else
                    {
                        this.medicalWasteDailyClearance = value;
                    }
                }
                this.OnPropertyChanged("MedicalWasteDailyClearance");
            }
        }
        string medicalWasteClearanceReason;
        /// <summary>
        /// F2:医疗废物日产日清做不到原因 医疗废物日产日清做不到原因
        ///</summary>
        public string MedicalWasteClearanceReason
        {
            get { return medicalWasteClearanceReason; }
            // Non-empty text while 5 is absent assigns "5" to MedicalWasteDailyClearance, which
            // replaces the list: "1,2," becomes "5,". That setter's "5" branch does not touch the
            // reason, so there is no loop.
            set
            {
                this.medicalWasteClearanceReason = value;
                if (!string.IsNullOrEmpty(this.medicalWasteClearanceReason)
                    && !("," + this.medicalWasteDailyClearance).Contains(",5,"))
                {
                    this.MedicalWasteDailyClearance = "5";
                }
                this.OnPropertyChanged("MedicalWasteClearanceReason");
            }
        }
        string environmentalTestItems;
        /// <summary>
        /// F3:检测项目，选3时为单选
        ///</summary>
        public string EnvironmentalTestItems
        {
            get { return environmentalTestItems; }
            set
            {
                // Code 3 excludes the other codes. Any other new code first strips "3," from the
                // list. Code 3 itself when absent, or an empty value, falls to the last branch and
                // replaces the whole list, with code 3 stored as "3,".
                if (("," + this.environmentalTestItems).Contains("," + value + ","))
                {
                    // Removing a present code: ",1,3," with "3" becomes ",1," and then "1,".
                    this.environmentalTestItems = ("," + this.environmentalTestItems).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value) && value != "3")
                {
                    // The guard matters because a null list cannot call Replace. A null list skips
                    // stripping, and the append then gives "1," for "1".
                    if (!string.IsNullOrEmpty(this.environmentalTestItems))
                    {
                        this.environmentalTestItems = this.environmentalTestItems.Replace("3,", "");
                    }
                    this.environmentalTestItems = this.environmentalTestItems + value + ",";
                }
                else
                {
                    this.environmentalTestItems = value == "3" ? "3," : value;
                }
                this.OnPropertyChanged("EnvironmentalTestItems");
            }
        }
        string environmentalTestContent;
        /// <summary>
        /// F3:检测内容
        ///</summary>
        public string EnvironmentalTestContent
        {
            get { return environmentalTestContent; }
            // Comma-list toggle: a present code is removed, a new one appended, and an empty value
            // clears the list.
            set
            {
                if (("," + this.environmentalTestContent).Contains("," + value + ","))
                {
                    this.environmentalTestContent = ("," + this.environmentalTestContent).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.environmentalTestContent = this.environmentalTestContent + value + ",";
                }
                else
                {
                    this.environmentalTestContent = value;
                }
                this.OnPropertyChanged("EnvironmentalTestContent");
            }
        }
        /// <summary>
        /// 是否开展HIV监测
        ///</summary>
        bool? isHivSurveillance;
        public bool? IsHivSurveillance
        {
            get { return isHivSurveillance; }
            // Three-state flag: assigning the current value resets it to null.
            set
            {
                if (this.isHivSurveillance == value)
                {
                    this.isHivSurveillance = null;
                }
                else
                {
                    this.isHivSurveillance = value;
                }
                this.OnPropertyChanged("IsHivSurveillance");
            }
        }
        /// <summary>
        /// 是否直报
        ///</summary>
        bool? isDirectReporting;
        public bool? IsDirectReporting
        {
            get { return isDirectReporting; }
            // Three-state flag toggle like IsHivSurveillance.
            set
            {
                if (this.isDirectReporting == value)
                {
                    this.isDirectReporting = null;
                }
                else
                {
                    this.isDirectReporting = value;
                }
                this.OnPropertyChanged("IsDirectReporting");
            }
        }
        string physicalDisinfectionMethods;
        /// <summary>
        /// E1:目前具备的物理消毒灭菌方法或器械 6.其他
        ///</summary>
        public string PhysicalDisinfectionMethods
        {
            get { return physicalDisinfectionMethods; }
            // Comma-list toggle. Code 6 is Other, and losing 6 empties
            // PhysicalDisinfectionMethodsOther.
            set
            {
                if (("," + this.physicalDisinfectionMethods).Contains("," + value + ","))
                {
                    this.physicalDisinfectionMethods = ("," + this.physicalDisinfectionMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.physicalDisinfectionMethods = this.physicalDisinfectionMethods + value + ",";
                }
                else
                {
                    this.physicalDisinfectionMethods = value;
                }
                if (!("," + this.physicalDisinfectionMethods).Contains(",6,"))
                {
                    this.PhysicalDisinfectionMethodsOther = "";
                }
                this.OnPropertyChanged("PhysicalDisinfectionMethods");
            }
        }
        string physicalDisinfectionMethodsOther;
        /// <summary>
        /// E1:目前具备的物理消毒灭菌方法或器械 其他
        ///</summary>
        public string PhysicalDisinfectionMethodsOther
        {
            get { return physicalDisinfectionMethodsOther; }
            // Non-empty text appends code 6 to the method list if missing.
            set
            {
                this.physicalDisinfectionMethodsOther = value;
                if (!("," + this.physicalDisinfectionMethods).Contains(",6,")
                    && !string.IsNullOrEmpty(this.physicalDisinfectionMethodsOther))
                {
                    this.PhysicalDisinfectionMethods = "6";
                }
                this.OnPropertyChanged("PhysicalDisinfectionMethodsOther");
            }
        }
        string chemicalDisinfectionLevel;
        /// <summary>
        /// E2:目前具备的化学消毒方法或消毒剂 16.其他
        ///</summary>
        public string ChemicalDisinfectionLevel
        {
            get { return chemicalDisinfectionLevel; }
            // Comma-list toggle with Other code 16. Matching with commas means "16" is not
            // confused with "1" or "6".
            set
            {
                if (("," + this.chemicalDisinfectionLevel).Contains("," + value + ","))
                {
                    this.chemicalDisinfectionLevel = ("," + this.chemicalDisinfectionLevel).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.chemicalDisinfectionLevel = this.chemicalDisinfectionLevel + value + ",";
                }
                else
                {
                    this.chemicalDisinfectionLevel = value;
                }
                if (!("," + this.chemicalDisinfectionLevel).Contains(",16,"))
                {
                    this.ChemicalDisinfectionLevelOther = "";
                }
                this.OnPropertyChanged("ChemicalDisinfectionLevel");
            }
        }
        string chemicalDisinfectionLevelOther;
        /// <summary>
        /// E2:目前具备的化学消毒方法或消毒剂 其他
        ///</summary>
        public string ChemicalDisinfectionLevelOther
        {
            get { return chemicalDisinfectionLevelOther; }
            // Non-empty text appends code 16 to the chemical list if absent.
            set
            {
                this.chemicalDisinfectionLevelOther = value;
                if (!("," + this.chemicalDisinfectionLevel).Contains(",16,")
                    && !string.IsNullOrEmpty(this.chemicalDisinfectionLevelOther))
                {
                    this.ChemicalDisinfectionLevel = "16";
                }
                this.OnPropertyChanged("ChemicalDisinfectionLevelOther");
            }
        }
        string clinicalDisinfectionType;
        /// <summary>
        /// I 临床科室消毒方式
        ///</summary>
        public string ClinicalDisinfectionType
        {
            get { return clinicalDisinfectionType; }
            // Single-choice toggle that also picks which sub-list survives. "2" keeps
            // ClinicalDisinfectionMethods and empties ClinicalPhysicalDisinfection. "3" does the
            // opposite. Any other result, including the cleared "", empties both.
            set
            {
                if (this.clinicalDisinfectionType == value)
                {
                    this.clinicalDisinfectionType = "";
                }
                else
                {
                    this.clinicalDisinfectionType = value;
                }
                if (this.clinicalDisinfectionType == "2")
                {
                    this.ClinicalPhysicalDisinfection = "";
                }
                else if (this.clinicalDisinfectionType == "3")
                {
                    this.ClinicalDisinfectionMethods = "";
                }
                else
                {
                    this.ClinicalDisinfectionMethods = "";
                    this.ClinicalPhysicalDisinfection = "";
                }
                this.OnPropertyChanged("ClinicalDisinfectionType");
            }
        }
        string clinicalDisinfectionMethods;
        /// <summary>
        /// I 选中时消毒方式为2
        ///</summary>
        public string ClinicalDisinfectionMethods
        {
            get { return clinicalDisinfectionMethods; }
            // Adding a code also forces the type to "2", which empties the physical list. Type "3"
            // with physical "1," plus method "4" gives methods "4,", type "2" and physical "". The
            // guard avoids re-assigning "2", which would toggle the type off and clear both lists.
            // Removing a code leaves the type alone.
            set
            {
                if (("," + this.clinicalDisinfectionMethods).Contains("," + value + ","))
                {
                    this.clinicalDisinfectionMethods = ("," + this.clinicalDisinfectionMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.clinicalDisinfectionMethods = this.clinicalDisinfectionMethods + value + ",";
                    if (this.ClinicalDisinfectionType != "2")
                    {
                        this.ClinicalDisinfectionType = "2";
                    }
                }
                else
                {
                    this.clinicalDisinfectionMethods = value;
                }
                this.OnPropertyChanged("ClinicalDisinfectionMethods");
            }
        }
        string clinicalPhysicalDisinfection;
        /// <summary>
        /// I 选中时消毒方式为3
        ///</summary>
        public string ClinicalPhysicalDisinfection
        {
            get { return clinicalPhysicalDisinfection; }
            // Mirror of ClinicalDisinfectionMethods: adding a code forces type "3", which empties
            // the methods list, and the same toggle-off guard applies.
            set
            {
                if (("," + this.clinicalPhysicalDisinfection).Contains("," + value + ","))
                {
                    this.clinicalPhysicalDisinfection = ("," + this.clinicalPhysicalDisinfection).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.clinicalPhysicalDisinfection = this.clinicalPhysicalDisinfection + value + ",";
                    if (this.ClinicalDisinfectionType != "3")
                    {
                        this.ClinicalDisinfectionType = "3";
                    }
                }
                else
                {
                    this.clinicalPhysicalDisinfection = value;
                }
                this.OnPropertyChanged("ClinicalPhysicalDisinfection");
            }
        }
        string surgicalDisinfectionType;
        /// <summary>
        /// J 手术器械消毒方式
        ///</summary>
        public string SurgicalDisinfectionType
        {
            get { return surgicalDisinfectionType; }
            // Like the clinical type but numbered differently. "1" keeps
            // SurgicalDisinfectionMethods, "2" keeps SurgicalPhysicalDisinfection, and anything
            // else empties both.
            set
            {
                if (this.surgicalDisinfectionType == value)
                {
                    this.surgicalDisinfectionType = "";
                }
                else
                {
                    this.surgicalDisinfectionType = value;
                }
                if (this.surgicalDisinfectionType == "1")
                {
                    this.SurgicalPhysicalDisinfection = "";
                }
                else if (this.surgicalDisinfectionType == "2")
                {
                    this.SurgicalDisinfectionMethods = "";
                }
                else
                {
                    this.SurgicalDisinfectionMethods = "";
                    this.SurgicalPhysicalDisinfection = "";
                }
                this.OnPropertyChanged("SurgicalDisinfectionType");
            }
        }
        string surgicalDisinfectionMethods;
        /// <summary>
        /// J 选中时消毒方式为1
        ///</summary>
        public string SurgicalDisinfectionMethods
        {
            get { return surgicalDisinfectionMethods; }
            // Adding a code forces the surgical type to "1", which empties the physical list. It
            // is guarded so an existing "1" is not toggled off.
            set
            {
                if (("," + this.surgicalDisinfectionMethods).Contains("," + value + ","))
                {
                    this.surgicalDisinfectionMethods = ("," + this.surgicalDisinfectionMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.surgicalDisinfectionMethods = this.surgicalDisinfectionMethods + value + ",";
                    if (this.SurgicalDisinfectionType != "1")
                    {
                        this.SurgicalDisinfectionType = "1";
                    }
                }
                else
                {
                    this.surgicalDisinfectionMethods = value;
                }
                this.OnPropertyChanged("SurgicalDisinfectionMethods");
            }
        }
        string surgicalPhysicalDisinfection;
        /// <summary>
        /// J 选中时消毒方式为2
        ///</summary>
        public string SurgicalPhysicalDisinfection
        {
            get { return surgicalPhysicalDisinfection; }
            // Adding a code forces the surgical type to "2", which empties the methods list. The
            // guard works as in the methods setter.
            set
            {
                if (("," + this.surgicalPhysicalDisinfection).Contains("," + value + ","))
                {
                    this.surgicalPhysicalDisinfection = ("," + this.surgicalPhysicalDisinfection).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.surgicalPhysicalDisinfection = this.surgicalPhysicalDisinfection + value + ",";
                    if (this.SurgicalDisinfectionType != "2")
                    {
                        this.SurgicalDisinfectionType = "2";
                    }
                }
                else
                {
                    this.surgicalPhysicalDisinfection = value;
                }
                this.OnPropertyChanged("SurgicalPhysicalDisinfection");
            }
        }
        string sterilizationType;
        /// <summary>
        /// K 灭菌方式
        ///</summary>
        public string SterilizationType
        {
            get { return sterilizationType; }
            // Same layout as the surgical type. "1" keeps SterilizationMethods, "2" keeps
            // SterilizationPhysicalMethods, and any other result empties both.
            set
            {
                if (this.sterilizationType == value)
                {
                    this.sterilizationType = "";
                }
                else
                {
                    this.sterilizationType = value;
                }
                if (this.sterilizationType == "1")
                {
                    this.SterilizationPhysicalMethods = "";
                }
                else if (this.sterilizationType == "2")
                {
                    this.SterilizationMethods = "";
                }
                else
                {
                    this.SterilizationMethods = "";
                    this.SterilizationPhysicalMethods = "";
                }
                this.OnPropertyChanged("SterilizationType");
            }
        }
        string sterilizationMethods;
        /// <summary>
        /// K 选中时灭菌方式为1
        ///</summary>
        public string SterilizationMethods
        {
            get { return sterilizationMethods; }
            // Adding a code forces SterilizationType to "1", clearing the physical list. The guard
            // stops a repeated "1" from toggling the type off.
            set
            {
                if (("," + this.sterilizationMethods).Contains("," + value + ","))
                {
                    this.sterilizationMethods = ("," + this.sterilizationMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.sterilizationMethods = this.sterilizationMethods + value + ",";
                    if (this.SterilizationType != "1")
                    {
                        this.SterilizationType = "1";
                    }
                }
                else
                {
                    this.sterilizationMethods = value;
                }
                this.OnPropertyChanged("SterilizationMethods");
            }
        }
        string sterilizationPhysicalMethods;
        /// <summary>
        /// K 选中时灭菌方式为2
        ///</summary>
        public string SterilizationPhysicalMethods
        {
            get { return sterilizationPhysicalMethods; }
            // Adding a code forces SterilizationType to "2", which empties the methods list, with
            // the same toggle-off guard.
            set
            {
                if (("," + this.sterilizationPhysicalMethods).Contains("," + value + ","))
                {
                    this.sterilizationPhysicalMethods = ("," + this.sterilizationPhysicalMethods).Replace("," + value + ",", ",").Substring(1);
                }
                else if (!string.IsNullOrEmpty(value))
                {
                    this.sterilizationPhysicalMethods = this.sterilizationPhysicalMethods + value + ",";
                    if (this.SterilizationType != "2")
                    {
                        this.SterilizationType = "2";
                    }
                }
                else
                {
                    this.sterilizationPhysicalMethods = value;
                }
                this.OnPropertyChanged("SterilizationPhysicalMethods");
            }
        }
        System.Collections.Generic.List<RyItem> ryjgList;
        /// <summary>
        /// 人员结构
        ///</summary>
        public System.Collections.Generic.List<RyItem> RyjgList
        {
            get { return ryjgList; }
            // Replacing the list raises a change notification. Adding to or removing from the
            // existing List does not.
            set
            {
                this.ryjgList = value;
                this.OnPropertyChanged("RyjgList");
            }
        }
    }
}
