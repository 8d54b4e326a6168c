namespace IMServiceModel.IMService {
    using System.Runtime.Serialization;
    using System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CategoryType", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public enum CategoryType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YYLX = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YYXZ = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YYDJ = 2,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HIRelationship", Namespace="http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    public enum HIRelationship : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="NoEffect")]
        Noeffect = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Serious = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="PromoteDie")]
        Promote = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute(Value="DirectDie")]
        Direct = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 4,
        
        /// <summary>Placeholder of a slot with no data yet; travels as None.</summary>
        NoDataMark = None,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class Service1Client : System.ServiceModel.ClientBase<IMServiceModel.IMService.IService1>, IMServiceModel.IMService.IService1 {
        
        public Service1Client() {
        }
        
        public Service1Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public Service1Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public Service1Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void ConnectionTest() {
            base.Channel.ConnectionTest();
        }
        
        public string GetConstLic() {
            return base.Channel.GetConstLic();
        }
        
        public System.DateTime GetDateTime(string lic) {
            return base.Channel.GetDateTime(lic);
        }
        
        public string Login(out string lic, out IMServiceModel.IMService.UserInfo userInfo, out IMServiceModel.IMService.DictHospitalInfo HospitalInfo, string userNumber, string password) {
            return base.Channel.Login(out lic, out userInfo, out HospitalInfo, userNumber, password);
        }
        
        public string Logout(string lic) {
            return base.Channel.Logout(lic);
        }
        
        public string ChangePassWord(string lic, string userNumber, string oldPassword, string newPassword) {
            return base.Channel.ChangePassWord(lic, userNumber, oldPassword, newPassword);
        }
        
        public string Charts(IMServiceModel.IMService.StatisticalCharts sc) {
            return base.Channel.Charts(sc);
        }
        
        public string SaveCaseMonitor(System.Collections.Generic.List<IMServiceModel.IMService.CaseMonitor> ModleList, string lic, string year) {
            return base.Channel.SaveCaseMonitor(ModleList, lic, year);
        }
        
        public string GetCaseMonitorList(out System.Collections.Generic.List<IMServiceModel.IMService.CaseMonitor> ModleList, string lic, string year) {
            return base.Channel.GetCaseMonitorList(out ModleList, lic, year);
        }
        
        public string DeleteCaseMonitor(string lic, IMServiceModel.IMService.CaseMonitor model) {
            return base.Channel.DeleteCaseMonitor(lic, model);
        }
        
        public string SaveHygieneMonitor(System.Collections.Generic.List<IMServiceModel.IMService.HygieneMonitor> ModleList, string lic, string year) {
            return base.Channel.SaveHygieneMonitor(ModleList, lic, year);
        }
        
        public string GetHygieneMonitorList(out System.Collections.Generic.List<IMServiceModel.IMService.HygieneMonitor> ModleList, string lic, string year) {
            return base.Channel.GetHygieneMonitorList(out ModleList, lic, year);
        }
        
        public string DelHygieneMonitorList(string lic, IMServiceModel.IMService.HygieneMonitor model) {
            return base.Channel.DelHygieneMonitorList(lic, model);
        }
        
        public string SaveICULogSum(System.Collections.Generic.List<IMServiceModel.IMService.ICULogSum> ModelList, string lic, string yearmonth, IMServiceModel.IMService.ICUPatientLogParas model) {
            return base.Channel.SaveICULogSum(ModelList, lic, yearmonth, model);
        }
        
        public string GetICULogSumList(out System.Collections.Generic.List<IMServiceModel.IMService.ICULogSum> ModelList, out IMServiceModel.IMService.ICUPatientLogParas model, string lic, string yearmonth, string DeptID) {
            return base.Channel.GetICULogSumList(out ModelList, out model, lic, yearmonth, DeptID);
        }
        
        public string SaveICUPatientLogParasList(IMServiceModel.IMService.ICUPatientLogParas ModelList, string lic) {
            return base.Channel.SaveICUPatientLogParasList(ModelList, lic);
        }
        
        public string GetICUPatientLogParasList(out IMServiceModel.IMService.ICUPatientLogParas ModelList, string lic, string Year, string Month, string DeptID) {
            return base.Channel.GetICUPatientLogParasList(out ModelList, lic, Year, Month, DeptID);
        }
        
        public string SaveICURating(System.Collections.Generic.List<IMServiceModel.IMService.ICURating> ModelList, string lic, string yearmonth) {
            return base.Channel.SaveICURating(ModelList, lic, yearmonth);
        }
        
        public string GetICURatingList(out System.Collections.Generic.List<IMServiceModel.IMService.ICURating> ModelList, string lic, string yearmonth, string deptid) {
            return base.Channel.GetICURatingList(out ModelList, lic, yearmonth, deptid);
        }
        
        public string GetInfectionMorbidityByYearList(out System.Collections.Generic.List<IMServiceModel.IMService.InfectionMorbidity> IMList, string lic, string year, string DeptID) {
            return base.Channel.GetInfectionMorbidityByYearList(out IMList, lic, year, DeptID);
        }
        
        public string GetInfectionMorbidityYearList(out System.Collections.Generic.List<IMServiceModel.IMService.InfectionMorbidity> IMList, string lic, IMServiceModel.IMService.HospitalStatisticalParamatters parms) {
            return base.Channel.GetInfectionMorbidityYearList(out IMList, lic, parms);
        }
        
        public string SaveSystemSettings(IMServiceModel.IMService.SystemSettings Model, string lic) {
            return base.Channel.SaveSystemSettings(Model, lic);
        }
        
        public string GetSystemSettings(out IMServiceModel.IMService.SystemSettings Model, string lic) {
            return base.Channel.GetSystemSettings(out Model, lic);
        }
        
        public string GetDictSystemSettings(out System.Collections.Generic.List<IMServiceModel.IMService.DictSystemSettings> ModelList, string lic, string Category) {
            return base.Channel.GetDictSystemSettings(out ModelList, lic, Category);
        }
        
        public string GetProvinceList(out System.Collections.Generic.List<IMServiceModel.IMService.DicProvince> ModelList, string lic, string ProvinceId) {
            return base.Channel.GetProvinceList(out ModelList, lic, ProvinceId);
        }
        
        public string GetCityList(out System.Collections.Generic.List<IMServiceModel.IMService.DicCity> ModelList, string lic, string ProvinceId) {
            return base.Channel.GetCityList(out ModelList, lic, ProvinceId);
        }
        
        public string GetBoroughList(out System.Collections.Generic.List<IMServiceModel.IMService.DicBorough> ModelList, string lic, string CityId) {
            return base.Channel.GetBoroughList(out ModelList, lic, CityId);
        }
        
        public string GetHospitalList(out System.Collections.Generic.List<IMServiceModel.IMService.DictHospitalInfo> DHIList, string lic, string ProvinceId, string CityId, string BroId) {
            return base.Channel.GetHospitalList(out DHIList, lic, ProvinceId, CityId, BroId);
        }
        
        public string GetHospitalInfo(out IMServiceModel.IMService.DictHospitalInfo mod, string lic, string HospitalId) {
            return base.Channel.GetHospitalInfo(out mod, lic, HospitalId);
        }
        
        public string GetAllPatientInfList(out System.Collections.Generic.List<IMServiceModel.IMService.PatientInf> piList, string lic) {
            return base.Channel.GetAllPatientInfList(out piList, lic);
        }
        
        public string GetAllPatientInfListByDept(out System.Collections.Generic.List<IMServiceModel.IMService.PatientInf> piList, string lic, string deptCode) {
            return base.Channel.GetAllPatientInfListByDept(out piList, lic, deptCode);
        }
        
        public string GetICUPatientLogView(out IMServiceModel.IMService.ICUPatientLogView iplView, string lic, string patientId) {
            return base.Channel.GetICUPatientLogView(out iplView, lic, patientId);
        }
        
        public string DeleteICUPatientLogView(string lic, string patientId) {
            return base.Channel.DeleteICUPatientLogView(lic, patientId);
        }
        
        public string GetICUPatientLogViewByPage(out IMServiceModel.IMService.ICUPatientLogView iplView, string lic, string patientId, int page) {
            return base.Channel.GetICUPatientLogViewByPage(out iplView, lic, patientId, page);
        }
        
        public string SaveICUPatientLogView(string lic, IMServiceModel.IMService.ICUPatientLogView iplView) {
            return base.Channel.SaveICUPatientLogView(lic, iplView);
        }
        
        public string GetAllDictRiskFactor(out System.Collections.Generic.List<IMServiceModel.IMService.DictRiskFactor> drfList, string lic) {
            return base.Channel.GetAllDictRiskFactor(out drfList, lic);
        }
        
        public string GetAllDictInfectionDiagnose(out System.Collections.Generic.List<IMServiceModel.IMService.DictInfectionDiagnose> didList, string lic) {
            return base.Channel.GetAllDictInfectionDiagnose(out didList, lic);
        }
        
        public string GetAllDictPathogen(out System.Collections.Generic.List<IMServiceModel.IMService.DictPathogen> dpList, string lic) {
            return base.Channel.GetAllDictPathogen(out dpList, lic);
        }
        
        public string GetDictPathogenKind(out System.Collections.Generic.List<IMServiceModel.IMService.DictInfectionDiagnoseKind> dpList, string lic) {
            return base.Channel.GetDictPathogenKind(out dpList, lic);
        }
        
        public string GetAllDictSpecimen(out System.Collections.Generic.List<IMServiceModel.IMService.DictSpecimen> dsList, string lic) {
            return base.Channel.GetAllDictSpecimen(out dsList, lic);
        }
        
        public string GetHospitalInfectionByPatentID(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalInfection> hiList, string lic, string zyid) {
            return base.Channel.GetHospitalInfectionByPatentID(out hiList, lic, zyid);
        }
        
        public string GetHospitalInfectionByPatentIDANDBetweenDate(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalInfection> hiList, string lic, string zyid, System.DateTime strDate, System.DateTime endDate, string InDeptID) {
            return base.Channel.GetHospitalInfectionByPatentIDANDBetweenDate(out hiList, lic, zyid, strDate, endDate, InDeptID);
        }
        
        public string SaveHospitalInfection(string lic, System.Collections.Generic.List<IMServiceModel.IMService.HospitalInfection> hiList) {
            return base.Channel.SaveHospitalInfection(lic, hiList);
        }
        
        public string GetAllDictStandardDept(out System.Collections.Generic.List<IMServiceModel.IMService.DictStandardDept> sdList, string lic) {
            return base.Channel.GetAllDictStandardDept(out sdList, lic);
        }
        
        public string GetAllDictDept(out System.Collections.Generic.List<IMServiceModel.IMService.DictDept> ddList, string lic) {
            return base.Channel.GetAllDictDept(out ddList, lic);
        }
        
        public string GetICUDictDept(out System.Collections.Generic.List<IMServiceModel.IMService.DictDept> ddList, string lic) {
            return base.Channel.GetICUDictDept(out ddList, lic);
        }
        
        public string AddDictRiskFactor(string lic, IMServiceModel.IMService.DictRiskFactor drf) {
            return base.Channel.AddDictRiskFactor(lic, drf);
        }
        
        public string AddDictInfectionDiagnose(string lic, IMServiceModel.IMService.DictInfectionDiagnose did) {
            return base.Channel.AddDictInfectionDiagnose(lic, did);
        }
        
        public string AddDictPathogen(string lic, IMServiceModel.IMService.DictPathogen dp) {
            return base.Channel.AddDictPathogen(lic, dp);
        }
        
        public string AddDictSpecimen(string lic, IMServiceModel.IMService.DictSpecimen ds) {
            return base.Channel.AddDictSpecimen(lic, ds);
        }
        
        public string AddPatientInf(string lic, IMServiceModel.IMService.PatientInf pi) {
            return base.Channel.AddPatientInf(lic, pi);
        }
        
        public string AddPatientInf1(out IMServiceModel.IMService.PatientInf pi, string lic, IMServiceModel.IMService.PatientInf model, string icuCode) {
            return base.Channel.AddPatientInf1(out pi, lic, model, icuCode);
        }
        
        public string ModPatientInf(string lic, IMServiceModel.IMService.PatientInf pi) {
            return base.Channel.ModPatientInf(lic, pi);
        }
        
        public string GetAllUserInfoList(out System.Collections.Generic.List<IMServiceModel.IMService.UserInfo> uiList, string lic) {
            return base.Channel.GetAllUserInfoList(out uiList, lic);
        }
        
        public string ModUserInfo(IMServiceModel.IMService.UserInfo ui, string lic) {
            return base.Channel.ModUserInfo(ui, lic);
        }
        
        public string GetDictDept(out IMServiceModel.IMService.DictDept dd, string DeptID, string lic) {
            return base.Channel.GetDictDept(out dd, DeptID, lic);
        }
        
        public string ModDictDept(IMServiceModel.IMService.DictDept dd, string lic) {
            return base.Channel.ModDictDept(dd, lic);
        }
        
        public string AddDictDept(IMServiceModel.IMService.DictDept dd, string lic) {
            return base.Channel.AddDictDept(dd, lic);
        }
        
        public string AddUserInfo(IMServiceModel.IMService.UserInfo ui, string lic) {
            return base.Channel.AddUserInfo(ui, lic);
        }
        
        public string GetHospitalHygieneMonitorStatisticalList(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalHygieneMonitorStatistical> ModleList, IMServiceModel.IMService.HospitalStatisticalParamatters paramatter, string lic) {
            return base.Channel.GetHospitalHygieneMonitorStatisticalList(out ModleList, paramatter, lic);
        }
        
        public string GetHospitalInfectionRateStatisticalList(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalInfectionRateStatistical> ModleList, IMServiceModel.IMService.HospitalStatisticalParamatters paramatter, string lic) {
            return base.Channel.GetHospitalInfectionRateStatisticalList(out ModleList, paramatter, lic);
        }
        
        public string GetHospitalInfectionTotalStatisticalList(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalInfectionTotalStatistical> ModleList, IMServiceModel.IMService.HospitalStatisticalParamatters paramatter, string lic) {
            return base.Channel.GetHospitalInfectionTotalStatisticalList(out ModleList, paramatter, lic);
        }
        
        public string GetHospitalInstrumentUsageStatisticalList(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalInstrumentUsageStatistical> ModleList, IMServiceModel.IMService.HospitalStatisticalParamatters paramatter, string lic) {
            return base.Channel.GetHospitalInstrumentUsageStatisticalList(out ModleList, paramatter, lic);
        }
        
        public string GetHospitalOutStatisticalList(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalOutStatistical> ModleList, IMServiceModel.IMService.HospitalStatisticalParamatters paramatter, string lic) {
            return base.Channel.GetHospitalOutStatisticalList(out ModleList, paramatter, lic);
        }
        
        public string GetUserInfoList(out System.Collections.Generic.List<IMServiceModel.IMService.UserInfo> ModelList, string lic, string HospitalID) {
            return base.Channel.GetUserInfoList(out ModelList, lic, HospitalID);
        }
        
        public string ModUserInfoExSeeAreasByuserNumber(IMServiceModel.IMService.UserInfoEx model, string lic) {
            return base.Channel.ModUserInfoExSeeAreasByuserNumber(model, lic);
        }
        
        public string ExitUserNumber(string Number, string lic) {
            return base.Channel.ExitUserNumber(Number, lic);
        }
        
        public string GetAllDictHospitalInfo(out System.Collections.Generic.List<IMServiceModel.IMService.DictHospitalInfo> ModelList, string lic) {
            return base.Channel.GetAllDictHospitalInfo(out ModelList, lic);
        }
        
        public string GetUserInfoEx(out IMServiceModel.IMService.UserInfoEx model, string lic) {
            return base.Channel.GetUserInfoEx(out model, lic);
        }
        
        public string GetDeptInfectionRate(out System.Collections.Generic.List<IMServiceModel.IMService.HospitalInfectionRateStatistical> isList, string lic, string year) {
            return base.Channel.GetDeptInfectionRate(out isList, lic, year);
        }
        
        public string GetPublicVar(out IMServiceModel.IMService.PublicVar pv, string mLic) {
            return base.Channel.GetPublicVar(out pv, mLic);
        }
        
        public string ModDelParFlag(bool delFlag, string mLic) {
            return base.Channel.ModDelParFlag(delFlag, mLic);
        }
        
        public string InitServer(string mLic) {
            return base.Channel.InitServer(mLic);
        }
        
        public string SavePatientInf(IMServiceModel.IMService.PatientInf model, string lic) {
            return base.Channel.SavePatientInf(model, lic);
        }
        
        public string GetYygrglxzdcbList(out System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList, string lic, string code) {
            return base.Channel.GetYygrglxzdcbList(out modList, lic, code);
        }
        
        public string SaveYygrglxzdcb(string lic, System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList) {
            return base.Channel.SaveYygrglxzdcb(lic, modList);
        }
        
        public string GetYygrglxzdcbListByDate(out System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList, string lic, System.DateTime sDate, System.DateTime eDate, string name) {
            return base.Channel.GetYygrglxzdcbListByDate(out modList, lic, sDate, eDate, name);
        }
        
        public string FKSaveYygrglxzdcb(out string code, string lic, System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList) {
            return base.Channel.FKSaveYygrglxzdcb(out code, lic, modList);
        }
        
        public string GetYygrglxzdcb_cdList(out System.Collections.Generic.List<InfectionMonitorDTO.InspectionDetailDto> modList, string lic, string code) {
            return base.Channel.GetYygrglxzdcb_cdList(out modList, lic, code);
        }
        
        public string GetYygrglxzdcb_cdListByDate(out System.Collections.Generic.List<InfectionMonitorDTO.DDcbQuery> modList, string lic, System.DateTime sDate, System.DateTime eDate, string name) {
            return base.Channel.GetYygrglxzdcb_cdListByDate(out modList, lic, sDate, eDate, name);
        }
        
        public string FKSaveYygrglxzdcb_cd(string lic, string model, string code, SysPub.Enums.ModelState mState) {
            return base.Channel.FKSaveYygrglxzdcb_cd(lic, model, code, mState);
        }
        
        public string GetHospitalInfoByCondition(out System.Collections.Generic.List<IMServiceModel.IMService.DictHospitalInfo> ddList, string lic, string hospitalID) {
            return base.Channel.GetHospitalInfoByCondition(out ddList, lic, hospitalID);
        }
        
        public string SaveYygrfdppdcbList(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DYygrfdppdcb> modelList) {
            return base.Channel.SaveYygrfdppdcbList(lic, modelList);
        }
        
        public string GetYygrfdppdcbList(out System.Collections.Generic.List<InfectionMonitorDTO.DYygrfdppdcb> modelList, string lic, string hospitalID, System.Nullable<System.DateTime> sDate, System.Nullable<System.DateTime> eDate) {
            return base.Channel.GetYygrfdppdcbList(out modelList, lic, hospitalID, sDate, eDate);
        }
        
        public string GetYygrfdppdcbDetailsList(out InfectionMonitorDTO.DYygrfdppdcb resultModel, string lic, InfectionMonitorDTO.DYygrfdppdcb model) {
            return base.Channel.GetYygrfdppdcbDetailsList(out resultModel, lic, model);
        }
        
        public string GetPatientInfoListByOutDate(out System.Collections.Generic.List<IMServiceModel.IMService.PatientInf> modList, System.Nullable<System.DateTime> sDate, System.Nullable<System.DateTime> eDate, string lic) {
            return base.Channel.GetPatientInfoListByOutDate(out modList, sDate, eDate, lic);
        }
        
        public string GetAllDictInfectionDiagnoseClass(out System.Collections.Generic.List<IMServiceModel.IMService.DictInfectionDiagnoseClass> didList, string lic) {
            return base.Channel.GetAllDictInfectionDiagnoseClass(out didList, lic);
        }
        
        public string GetYyzlglykzzbList(out System.Collections.Generic.List<InfectionMonitorDTO.DYyzlglykzzbEx> modelList, string lic, string yearmonth) {
            return base.Channel.GetYyzlglykzzbList(out modelList, lic, yearmonth);
        }
        
        public string SaveYyzlglykzzbList(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DYyzlglykzzbEx> modelList) {
            return base.Channel.SaveYyzlglykzzbList(lic, modelList);
        }
        
        public bool ExistsSzxsbyyjlCode(string code) {
            return base.Channel.ExistsSzxsbyyjlCode(code);
        }
        
        public System.Data.DataTable GetYygrglxzdcb_cdListByDateToImport(System.DateTime sDate, System.DateTime eDate, string name) {
            return base.Channel.GetYygrglxzdcb_cdListByDateToImport(sDate, eDate, name);
        }
        
        public string GetMainPageButton(out System.Collections.Generic.List<IMServiceModel.IMService.MainPageButton> modList, string lic) {
            return base.Channel.GetMainPageButton(out modList, lic);
        }
        
        public string GetJysqdYmResult(out System.Collections.Generic.List<InfectionMonitorDTO.DrugResultDto> modList, string lic) {
            return base.Channel.GetJysqdYmResult(out modList, lic);
        }
        
        public string SaveJysqdYmResult(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DrugResultDto> modList) {
            return base.Channel.SaveJysqdYmResult(lic, modList);
        }
        
        public string GetVYJysqdData(out InfectionMonitorDTO.DJysqd model, string lic, string number) {
            return base.Channel.GetVYJysqdData(out model, lic, number);
        }
        
        public string GetVYJysqdDataList(out System.Collections.Generic.List<InfectionMonitorDTO.DJysqd> model, string lic, string yynumber, System.DateTime sDate, System.DateTime eDate) {
            return base.Channel.GetVYJysqdDataList(out model, lic, yynumber, sDate, eDate);
        }
        
        public string SaveVYJysqdData(out string number, string lic, InfectionMonitorDTO.DJysqd model) {
            return base.Channel.SaveVYJysqdData(out number, lic, model);
        }
        
        public string GetJysjsqdZj(out System.Collections.Generic.List<InfectionMonitorDTO.SusceptibilityResultDto> modelist, string lic, string number) {
            return base.Channel.GetJysjsqdZj(out modelist, lic, number);
        }
        
        public string GetRepJysqdDataList(out System.Collections.Generic.List<InfectionMonitorDTO.DRepJysqdData> _modelList, string lic, string sjnumber) {
            return base.Channel.GetRepJysqdDataList(out _modelList, lic, sjnumber);
        }
        
        public string GetYmTestResult(out InfectionMonitorDTO.DYmTestResult model, string lic, string testno) {
            return base.Channel.GetYmTestResult(out model, lic, testno);
        }
        
        public string SaveYmTestResult(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DYmTestResult> modelList) {
            return base.Channel.SaveYmTestResult(lic, modelList);
        }
        
        public bool ExistsSsxyyList(string yycode) {
            return base.Channel.ExistsSsxyyList(yycode);
        }
        
        public bool Yzyyxx(string lic, string yycode) {
            return base.Channel.Yzyyxx(lic, yycode);
        }
        
        public string Sfxytcsj(string lic, string yycode) {
            return base.Channel.Sfxytcsj(lic, yycode);
        }
        
        public string SaveSsxYygrzlzb(string lic, InfectionMonitorDTO.InfectionIndicatorDetailDTO model) {
            return base.Channel.SaveSsxYygrzlzb(lic, model);
        }
        
        public string GetSsxYygrzlzbData(out System.Collections.Generic.List<InfectionMonitorDTO.InfectionIndicatorListDTO> _modList, string lic, string yycode) {
            return base.Channel.GetSsxYygrzlzbData(out _modList, lic, yycode);
        }
        
        public string GetZbMxData(out InfectionMonitorDTO.InfectionIndicatorDetailDTO model, string lic, string yycode, int year, int sxbn) {
            return base.Channel.GetZbMxData(out model, lic, yycode, year, sxbn);
        }
        
        public string GetRepStaticSsxDataList(out System.Collections.Generic.List<InfectionMonitorDTO.InfectionIndicatorDetailDTO> _modList, string lic, System.DateTime sdate, System.DateTime edate, string tjfw, string yydj, string yyxz, string yyfw, string yydm, bool isxq) {
            return base.Channel.GetRepStaticSsxDataList(out _modList, lic, sdate, edate, tjfw, yydj, yyxz, yyfw, yydm, isxq);
        }
        
        public string GetJysqdTj(out System.Collections.Generic.List<InfectionMonitorDTO.TestStatisticsDto> modelList, string lic) {
            return base.Channel.GetJysqdTj(out modelList, lic);
        }
        
        public string GetJysqdBrxx(out InfectionMonitorDTO.DJysqdbrxq model, string lic, string sjNumber) {
            return base.Channel.GetJysqdBrxx(out model, lic, sjNumber);
        }
        
        public string SaveJysqdBrxx(string lic, InfectionMonitorDTO.DJysqdbrxq model) {
            return base.Channel.SaveJysqdBrxx(lic, model);
        }
        
        public string GetDicCreKsZd(out System.Collections.Generic.List<InfectionMonitorDTO.DDicCreKsZd> modelList, string lic) {
            return base.Channel.GetDicCreKsZd(out modelList, lic);
        }
        
        public string GetDicCreXzx(out System.Collections.Generic.List<InfectionMonitorDTO.DDicCreXzx> modelList, string lic) {
            return base.Channel.GetDicCreXzx(out modelList, lic);
        }
        
        public string SaveICUKsxxList(string lic, InfectionMonitorDTO.DICUKsxx model) {
            return base.Channel.SaveICUKsxxList(lic, model);
        }
        
        public string GetICUKsxxList(out System.Collections.Generic.List<InfectionMonitorDTO.DICUKsxx> modelList, string lic) {
            return base.Channel.GetICUKsxxList(out modelList, lic);
        }
        
        public string GetYlfwStatisticalList(out System.Collections.Generic.List<InfectionMonitorDTO.DFwdjCity> modleList, IMServiceModel.IMService.HospitalStatisticalParamatters paramatter, string lic) {
            return base.Channel.GetYlfwStatisticalList(out modleList, paramatter, lic);
        }
        
        public string GetUserPasswordByCode(out string password, string lic, string code) {
            return base.Channel.GetUserPasswordByCode(out password, lic, code);
        }
        
        public string GetZhxxglList(out System.Collections.Generic.List<InfectionMonitorDTO.DZhxxglData> modellist, string lic, string yymc, string yybh) {
            return base.Channel.GetZhxxglList(out modellist, lic, yymc, yybh);
        }
        
        public string SaveZhxx(string lic, InfectionMonitorDTO.DZhxxglData model) {
            return base.Channel.SaveZhxx(lic, model);
        }
        
        public string GetCityAndAreaListByProvienceCode(out System.Collections.Generic.List<InfectionMonitorDTO.DDicAddress> citylist, out System.Collections.Generic.List<InfectionMonitorDTO.DDicAddress> arealist, string lic, string provinceCode) {
            return base.Channel.GetCityAndAreaListByProvienceCode(out citylist, out arealist, lic, provinceCode);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IMService.IClientAccessPolicy")]
    public interface IClientAccessPolicy {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IClientAccessPolicy/GetPolicy", ReplyAction="http://tempuri.org/IClientAccessPolicy/GetPolicyResponse")]
        System.IO.Stream GetPolicy();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClientAccessPolicyClient : System.ServiceModel.ClientBase<IMServiceModel.IMService.IClientAccessPolicy>, IMServiceModel.IMService.IClientAccessPolicy {
        
        public ClientAccessPolicyClient() {
        }
        
        public ClientAccessPolicyClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ClientAccessPolicyClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ClientAccessPolicyClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ClientAccessPolicyClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.IO.Stream GetPolicy() {
            return base.Channel.GetPolicy();
        }
    }
}
