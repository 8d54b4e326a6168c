using System.Data;
namespace IMServiceModel.IMService {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IMService.IService1")]
    public interface IService1 {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYygrfdppdcbList", ReplyAction="http://tempuri.org/IService1/GetYygrfdppdcbListResponse")]
        string GetYygrfdppdcbList(out System.Collections.Generic.List<InfectionMonitorDTO.DYygrfdppdcb> modelList, string lic, string hospitalID, System.Nullable<System.DateTime> sDate, System.Nullable<System.DateTime> eDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYygrfdppdcbDetailsList", ReplyAction="http://tempuri.org/IService1/GetYygrfdppdcbDetailsListResponse")]
        string GetYygrfdppdcbDetailsList(out InfectionMonitorDTO.DYygrfdppdcb resultModel, string lic, InfectionMonitorDTO.DYygrfdppdcb model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetPatientInfoListByOutDate", ReplyAction="http://tempuri.org/IService1/GetPatientInfoListByOutDateResponse")]
        string GetPatientInfoListByOutDate(out System.Collections.Generic.List<PatientInf> modList, System.Nullable<System.DateTime> sDate, System.Nullable<System.DateTime> eDate, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictInfectionDiagnoseClass", ReplyAction="http://tempuri.org/IService1/GetAllDictInfectionDiagnoseClassResponse")]
        string GetAllDictInfectionDiagnoseClass(out System.Collections.Generic.List<DictInfectionDiagnoseClass> didList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYyzlglykzzbList", ReplyAction="http://tempuri.org/IService1/GetYyzlglykzzbListResponse")]
        string GetYyzlglykzzbList(out System.Collections.Generic.List<InfectionMonitorDTO.DYyzlglykzzbEx> modelList, string lic, string yearmonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveYyzlglykzzbList", ReplyAction="http://tempuri.org/IService1/SaveYyzlglykzzbListResponse")]
        string SaveYyzlglykzzbList(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DYyzlglykzzbEx> modelList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ExistsSzxsbyyjlCode", ReplyAction="http://tempuri.org/IService1/ExistsSzxsbyyjlCodeResponse")]
        bool ExistsSzxsbyyjlCode(string code);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/GetYygrglxzdcb_cdListByDateToImport", ReplyAction = "http://tempuri.org/IService1/GetYygrglxzdcb_cdListByDateToImportResponse")]
		DataTable GetYygrglxzdcb_cdListByDateToImport(System.DateTime sDate, System.DateTime eDate, string name);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/GetMainPageButton", ReplyAction = "http://tempuri.org/IService1/GetMainPageButtonResponse")]
        string GetMainPageButton(out System.Collections.Generic.List<MainPageButton> modList, string lic);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/GetJysqdYmResult", ReplyAction = "http://tempuri.org/IService1/GetJysqdYmResultResponse")]
        string GetJysqdYmResult(out System.Collections.Generic.List<InfectionMonitorDTO.DrugResultDto> modList, string lic);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IService1/SaveJysqdYmResult", ReplyAction = "http://tempuri.org/IService1/SaveJysqdYmResultResponse")]
        string SaveJysqdYmResult(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DrugResultDto> modList);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetVYJysqdData", ReplyAction="http://tempuri.org/IService1/GetVYJysqdDataResponse")]
        string GetVYJysqdData(out InfectionMonitorDTO.DJysqd model, string lic, string number);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetVYJysqdDataList", ReplyAction="http://tempuri.org/IService1/GetVYJysqdDataListResponse")]
        string GetVYJysqdDataList(out System.Collections.Generic.List<InfectionMonitorDTO.DJysqd> model, string lic, string yynumber, System.DateTime sDate, System.DateTime eDate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveVYJysqdData", ReplyAction="http://tempuri.org/IService1/SaveVYJysqdDataResponse")]
        string SaveVYJysqdData(out string number, string lic, InfectionMonitorDTO.DJysqd model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetJysjsqdZj", ReplyAction="http://tempuri.org/IService1/GetJysjsqdZjResponse")]
        string GetJysjsqdZj(out System.Collections.Generic.List<InfectionMonitorDTO.SusceptibilityResultDto> modelist, string lic, string number);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetRepJysqdDataList", ReplyAction="http://tempuri.org/IService1/GetRepJysqdDataListResponse")]
        string GetRepJysqdDataList(out System.Collections.Generic.List<InfectionMonitorDTO.DRepJysqdData> _modelList, string lic, string sjnumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYmTestResult", ReplyAction="http://tempuri.org/IService1/GetYmTestResultResponse")]
        string GetYmTestResult(out InfectionMonitorDTO.DYmTestResult model, string lic, string testno);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveYmTestResult", ReplyAction="http://tempuri.org/IService1/SaveYmTestResultResponse")]
        string SaveYmTestResult(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DYmTestResult> modelList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetJysqdBrxx", ReplyAction="http://tempuri.org/IService1/GetJysqdBrxxResponse")]
        string GetJysqdBrxx(out InfectionMonitorDTO.DJysqdbrxq model, string lic, string sjNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveJysqdBrxx", ReplyAction="http://tempuri.org/IService1/SaveJysqdBrxxResponse")]
        string SaveJysqdBrxx(string lic, InfectionMonitorDTO.DJysqdbrxq model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDicCreKsZd", ReplyAction="http://tempuri.org/IService1/GetDicCreKsZdResponse")]
        string GetDicCreKsZd(out System.Collections.Generic.List<InfectionMonitorDTO.DDicCreKsZd> modelList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDicCreXzx", ReplyAction="http://tempuri.org/IService1/GetDicCreXzxResponse")]
        string GetDicCreXzx(out System.Collections.Generic.List<InfectionMonitorDTO.DDicCreXzx> modelList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ExistsSsxyyList", ReplyAction="http://tempuri.org/IService1/ExistsSsxyyListResponse")]
        bool ExistsSsxyyList(string yycode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Yzyyxx", ReplyAction="http://tempuri.org/IService1/YzyyxxResponse")]
        bool Yzyyxx(string lic, string yycode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Sfxytcsj", ReplyAction="http://tempuri.org/IService1/SfxytcsjResponse")]
        string Sfxytcsj(string lic, string yycode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveSsxYygrzlzb", ReplyAction="http://tempuri.org/IService1/SaveSsxYygrzlzbResponse")]
        string SaveSsxYygrzlzb(string lic, InfectionMonitorDTO.InfectionIndicatorDetailDTO model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetSsxYygrzlzbData", ReplyAction="http://tempuri.org/IService1/GetSsxYygrzlzbDataResponse")]
        string GetSsxYygrzlzbData(out System.Collections.Generic.List<InfectionMonitorDTO.InfectionIndicatorListDTO> _modList, string lic, string yycode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetZbMxData", ReplyAction="http://tempuri.org/IService1/GetZbMxDataResponse")]
        string GetZbMxData(out InfectionMonitorDTO.InfectionIndicatorDetailDTO model, string lic, string yycode, int year, int sxbn);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetRepStaticSsxDataList", ReplyAction="http://tempuri.org/IService1/GetRepStaticSsxDataListResponse")]
        string GetRepStaticSsxDataList(out System.Collections.Generic.List<InfectionMonitorDTO.InfectionIndicatorDetailDTO> _modList, string lic, System.DateTime sdate, System.DateTime edate, string tjfw, string yydj, string yyxz, string yyfw, string yydm, bool isxq);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetJysqdTj", ReplyAction="http://tempuri.org/IService1/GetJysqdTjResponse")]
        string GetJysqdTj(out System.Collections.Generic.List<InfectionMonitorDTO.TestStatisticsDto> modelList, string lic);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveICUKsxxList", ReplyAction="http://tempuri.org/IService1/SaveICUKsxxListResponse")]
        string SaveICUKsxxList(string lic, InfectionMonitorDTO.DICUKsxx model);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICUKsxxList", ReplyAction="http://tempuri.org/IService1/GetICUKsxxListResponse")]
        string GetICUKsxxList(out System.Collections.Generic.List<InfectionMonitorDTO.DICUKsxx> modelList, string lic);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYlfwStatisticalList", ReplyAction="http://tempuri.org/IService1/GetYlfwStatisticalListResponse")]
        string GetYlfwStatisticalList(out System.Collections.Generic.List<InfectionMonitorDTO.DFwdjCity> modleList, HospitalStatisticalParamatters paramatter, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetUserPasswordByCode", ReplyAction="http://tempuri.org/IService1/GetUserPasswordByCodeResponse")]
        string GetUserPasswordByCode(out string password, string lic, string code);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetZhxxglList", ReplyAction="http://tempuri.org/IService1/GetZhxxglListResponse")]
        string GetZhxxglList(out System.Collections.Generic.List<InfectionMonitorDTO.DZhxxglData> modellist, string lic, string yymc, string yybh);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveZhxx", ReplyAction="http://tempuri.org/IService1/SaveZhxxResponse")]
        string SaveZhxx(string lic, InfectionMonitorDTO.DZhxxglData model);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetCityAndAreaListByProvienceCode", ReplyAction="http://tempuri.org/IService1/GetCityAndAreaListByProvienceCodeResponse")]
        string GetCityAndAreaListByProvienceCode(out System.Collections.Generic.List<InfectionMonitorDTO.DDicAddress> citylist, out System.Collections.Generic.List<InfectionMonitorDTO.DDicAddress> arealist, string lic, string provinceCode);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ConnectionTest", ReplyAction="http://tempuri.org/IService1/ConnectionTestResponse")]
        void ConnectionTest();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetConstLic", ReplyAction="http://tempuri.org/IService1/GetConstLicResponse")]
        string GetConstLic();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDateTime", ReplyAction="http://tempuri.org/IService1/GetDateTimeResponse")]
        System.DateTime GetDateTime(string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Login", ReplyAction="http://tempuri.org/IService1/LoginResponse")]
        string Login(out string lic, out UserInfo userInfo, out DictHospitalInfo HospitalInfo, string userNumber, string password);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Logout", ReplyAction="http://tempuri.org/IService1/LogoutResponse")]
        string Logout(string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ChangePassWord", ReplyAction="http://tempuri.org/IService1/ChangePassWordResponse")]
        string ChangePassWord(string lic, string userNumber, string oldPassword, string newPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/Charts", ReplyAction="http://tempuri.org/IService1/ChartsResponse")]
        string Charts(StatisticalCharts sc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveCaseMonitor", ReplyAction="http://tempuri.org/IService1/SaveCaseMonitorResponse")]
        string SaveCaseMonitor(System.Collections.Generic.List<CaseMonitor> ModleList, string lic, string year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetCaseMonitorList", ReplyAction="http://tempuri.org/IService1/GetCaseMonitorListResponse")]
        string GetCaseMonitorList(out System.Collections.Generic.List<CaseMonitor> ModleList, string lic, string year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/DeleteCaseMonitor", ReplyAction="http://tempuri.org/IService1/DeleteCaseMonitorResponse")]
        string DeleteCaseMonitor(string lic, CaseMonitor model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveHygieneMonitor", ReplyAction="http://tempuri.org/IService1/SaveHygieneMonitorResponse")]
        string SaveHygieneMonitor(System.Collections.Generic.List<HygieneMonitor> ModleList, string lic, string year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHygieneMonitorList", ReplyAction="http://tempuri.org/IService1/GetHygieneMonitorListResponse")]
        string GetHygieneMonitorList(out System.Collections.Generic.List<HygieneMonitor> ModleList, string lic, string year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/DelHygieneMonitorList", ReplyAction="http://tempuri.org/IService1/DelHygieneMonitorListResponse")]
        string DelHygieneMonitorList(string lic, HygieneMonitor model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveICULogSum", ReplyAction="http://tempuri.org/IService1/SaveICULogSumResponse")]
        string SaveICULogSum(System.Collections.Generic.List<ICULogSum> ModelList, string lic, string yearmonth, ICUPatientLogParas model);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICULogSumList", ReplyAction="http://tempuri.org/IService1/GetICULogSumListResponse")]
        string GetICULogSumList(out System.Collections.Generic.List<ICULogSum> ModelList, out ICUPatientLogParas model, string lic, string yearmonth, string DeptID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveICUPatientLogParasList", ReplyAction="http://tempuri.org/IService1/SaveICUPatientLogParasListResponse")]
        string SaveICUPatientLogParasList(ICUPatientLogParas ModelList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICUPatientLogParasList", ReplyAction="http://tempuri.org/IService1/GetICUPatientLogParasListResponse")]
        string GetICUPatientLogParasList(out ICUPatientLogParas ModelList, string lic, string Year, string Month, string DeptID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveICURating", ReplyAction="http://tempuri.org/IService1/SaveICURatingResponse")]
        string SaveICURating(System.Collections.Generic.List<ICURating> ModelList, string lic, string yearmonth);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICURatingList", ReplyAction="http://tempuri.org/IService1/GetICURatingListResponse")]
        string GetICURatingList(out System.Collections.Generic.List<ICURating> ModelList, string lic, string yearmonth, string deptid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetInfectionMorbidityByYearList", ReplyAction="http://tempuri.org/IService1/GetInfectionMorbidityByYearListResponse")]
        string GetInfectionMorbidityByYearList(out System.Collections.Generic.List<InfectionMorbidity> IMList, string lic, string year, string DeptID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetInfectionMorbidityYearList", ReplyAction="http://tempuri.org/IService1/GetInfectionMorbidityYearListResponse")]
        string GetInfectionMorbidityYearList(out System.Collections.Generic.List<InfectionMorbidity> IMList, string lic, HospitalStatisticalParamatters parms);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveSystemSettings", ReplyAction="http://tempuri.org/IService1/SaveSystemSettingsResponse")]
        string SaveSystemSettings(SystemSettings Model, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetSystemSettings", ReplyAction="http://tempuri.org/IService1/GetSystemSettingsResponse")]
        string GetSystemSettings(out SystemSettings Model, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDictSystemSettings", ReplyAction="http://tempuri.org/IService1/GetDictSystemSettingsResponse")]
        string GetDictSystemSettings(out System.Collections.Generic.List<DictSystemSettings> ModelList, string lic, string Category);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetProvinceList", ReplyAction="http://tempuri.org/IService1/GetProvinceListResponse")]
        string GetProvinceList(out System.Collections.Generic.List<DicProvince> ModelList, string lic, string ProvinceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetCityList", ReplyAction="http://tempuri.org/IService1/GetCityListResponse")]
        string GetCityList(out System.Collections.Generic.List<DicCity> ModelList, string lic, string ProvinceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetBoroughList", ReplyAction="http://tempuri.org/IService1/GetBoroughListResponse")]
        string GetBoroughList(out System.Collections.Generic.List<DicBorough> ModelList, string lic, string CityId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalList", ReplyAction="http://tempuri.org/IService1/GetHospitalListResponse")]
        string GetHospitalList(out System.Collections.Generic.List<DictHospitalInfo> DHIList, string lic, string ProvinceId, string CityId, string BroId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInfo", ReplyAction="http://tempuri.org/IService1/GetHospitalInfoResponse")]
        string GetHospitalInfo(out DictHospitalInfo mod, string lic, string HospitalId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllPatientInfList", ReplyAction="http://tempuri.org/IService1/GetAllPatientInfListResponse")]
        string GetAllPatientInfList(out System.Collections.Generic.List<PatientInf> piList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllPatientInfListByDept", ReplyAction="http://tempuri.org/IService1/GetAllPatientInfListByDeptResponse")]
        string GetAllPatientInfListByDept(out System.Collections.Generic.List<PatientInf> piList, string lic, string deptCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICUPatientLogView", ReplyAction="http://tempuri.org/IService1/GetICUPatientLogViewResponse")]
        string GetICUPatientLogView(out ICUPatientLogView iplView, string lic, string patientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/DeleteICUPatientLogView", ReplyAction="http://tempuri.org/IService1/DeleteICUPatientLogViewResponse")]
        string DeleteICUPatientLogView(string lic, string patientId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICUPatientLogViewByPage", ReplyAction="http://tempuri.org/IService1/GetICUPatientLogViewByPageResponse")]
        string GetICUPatientLogViewByPage(out ICUPatientLogView iplView, string lic, string patientId, int page);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveICUPatientLogView", ReplyAction="http://tempuri.org/IService1/SaveICUPatientLogViewResponse")]
        string SaveICUPatientLogView(string lic, ICUPatientLogView iplView);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictRiskFactor", ReplyAction="http://tempuri.org/IService1/GetAllDictRiskFactorResponse")]
        string GetAllDictRiskFactor(out System.Collections.Generic.List<DictRiskFactor> drfList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictInfectionDiagnose", ReplyAction="http://tempuri.org/IService1/GetAllDictInfectionDiagnoseResponse")]
        string GetAllDictInfectionDiagnose(out System.Collections.Generic.List<DictInfectionDiagnose> didList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictPathogen", ReplyAction="http://tempuri.org/IService1/GetAllDictPathogenResponse")]
        string GetAllDictPathogen(out System.Collections.Generic.List<DictPathogen> dpList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDictPathogenKind", ReplyAction="http://tempuri.org/IService1/GetDictPathogenKindResponse")]
        string GetDictPathogenKind(out System.Collections.Generic.List<DictInfectionDiagnoseKind> dpList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictSpecimen", ReplyAction="http://tempuri.org/IService1/GetAllDictSpecimenResponse")]
        string GetAllDictSpecimen(out System.Collections.Generic.List<DictSpecimen> dsList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInfectionByPatentID", ReplyAction="http://tempuri.org/IService1/GetHospitalInfectionByPatentIDResponse")]
        string GetHospitalInfectionByPatentID(out System.Collections.Generic.List<HospitalInfection> hiList, string lic, string zyid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInfectionByPatentIDANDBetweenDate", ReplyAction="http://tempuri.org/IService1/GetHospitalInfectionByPatentIDANDBetweenDateResponse")]
        string GetHospitalInfectionByPatentIDANDBetweenDate(out System.Collections.Generic.List<HospitalInfection> hiList, string lic, string zyid, System.DateTime strDate, System.DateTime endDate, string InDeptID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveHospitalInfection", ReplyAction="http://tempuri.org/IService1/SaveHospitalInfectionResponse")]
        string SaveHospitalInfection(string lic, System.Collections.Generic.List<HospitalInfection> hiList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictStandardDept", ReplyAction="http://tempuri.org/IService1/GetAllDictStandardDeptResponse")]
        string GetAllDictStandardDept(out System.Collections.Generic.List<DictStandardDept> sdList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictDept", ReplyAction="http://tempuri.org/IService1/GetAllDictDeptResponse")]
        string GetAllDictDept(out System.Collections.Generic.List<DictDept> ddList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetICUDictDept", ReplyAction="http://tempuri.org/IService1/GetICUDictDeptResponse")]
        string GetICUDictDept(out System.Collections.Generic.List<DictDept> ddList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddDictRiskFactor", ReplyAction="http://tempuri.org/IService1/AddDictRiskFactorResponse")]
        string AddDictRiskFactor(string lic, DictRiskFactor drf);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddDictInfectionDiagnose", ReplyAction="http://tempuri.org/IService1/AddDictInfectionDiagnoseResponse")]
        string AddDictInfectionDiagnose(string lic, DictInfectionDiagnose did);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddDictPathogen", ReplyAction="http://tempuri.org/IService1/AddDictPathogenResponse")]
        string AddDictPathogen(string lic, DictPathogen dp);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddDictSpecimen", ReplyAction="http://tempuri.org/IService1/AddDictSpecimenResponse")]
        string AddDictSpecimen(string lic, DictSpecimen ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddPatientInf", ReplyAction="http://tempuri.org/IService1/AddPatientInfResponse")]
        string AddPatientInf(string lic, PatientInf pi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddPatientInf1", ReplyAction="http://tempuri.org/IService1/AddPatientInf1Response")]
        string AddPatientInf1(out PatientInf pi, string lic, PatientInf model, string icuCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ModPatientInf", ReplyAction="http://tempuri.org/IService1/ModPatientInfResponse")]
        string ModPatientInf(string lic, PatientInf pi);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllUserInfoList", ReplyAction="http://tempuri.org/IService1/GetAllUserInfoListResponse")]
        string GetAllUserInfoList(out System.Collections.Generic.List<UserInfo> uiList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ModUserInfo", ReplyAction="http://tempuri.org/IService1/ModUserInfoResponse")]
        string ModUserInfo(UserInfo ui, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDictDept", ReplyAction="http://tempuri.org/IService1/GetDictDeptResponse")]
        string GetDictDept(out DictDept dd, string DeptID, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ModDictDept", ReplyAction="http://tempuri.org/IService1/ModDictDeptResponse")]
        string ModDictDept(DictDept dd, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddDictDept", ReplyAction="http://tempuri.org/IService1/AddDictDeptResponse")]
        string AddDictDept(DictDept dd, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/AddUserInfo", ReplyAction="http://tempuri.org/IService1/AddUserInfoResponse")]
        string AddUserInfo(UserInfo ui, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalHygieneMonitorStatisticalList", ReplyAction="http://tempuri.org/IService1/GetHospitalHygieneMonitorStatisticalListResponse")]
        string GetHospitalHygieneMonitorStatisticalList(out System.Collections.Generic.List<HospitalHygieneMonitorStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInfectionRateStatisticalList", ReplyAction="http://tempuri.org/IService1/GetHospitalInfectionRateStatisticalListResponse")]
        string GetHospitalInfectionRateStatisticalList(out System.Collections.Generic.List<HospitalInfectionRateStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInfectionTotalStatisticalList", ReplyAction="http://tempuri.org/IService1/GetHospitalInfectionTotalStatisticalListResponse")]
        string GetHospitalInfectionTotalStatisticalList(out System.Collections.Generic.List<HospitalInfectionTotalStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInstrumentUsageStatisticalList", ReplyAction="http://tempuri.org/IService1/GetHospitalInstrumentUsageStatisticalListResponse")]
        string GetHospitalInstrumentUsageStatisticalList(out System.Collections.Generic.List<HospitalInstrumentUsageStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalOutStatisticalList", ReplyAction="http://tempuri.org/IService1/GetHospitalOutStatisticalListResponse")]
        string GetHospitalOutStatisticalList(out System.Collections.Generic.List<HospitalOutStatistical> ModleList, HospitalStatisticalParamatters paramatter, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetUserInfoList", ReplyAction="http://tempuri.org/IService1/GetUserInfoListResponse")]
        string GetUserInfoList(out System.Collections.Generic.List<UserInfo> ModelList, string lic, string HospitalID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ModUserInfoExSeeAreasByuserNumber", ReplyAction="http://tempuri.org/IService1/ModUserInfoExSeeAreasByuserNumberResponse")]
        string ModUserInfoExSeeAreasByuserNumber(UserInfoEx model, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ExitUserNumber", ReplyAction="http://tempuri.org/IService1/ExitUserNumberResponse")]
        string ExitUserNumber(string Number, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetAllDictHospitalInfo", ReplyAction="http://tempuri.org/IService1/GetAllDictHospitalInfoResponse")]
        string GetAllDictHospitalInfo(out System.Collections.Generic.List<DictHospitalInfo> ModelList, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetUserInfoEx", ReplyAction="http://tempuri.org/IService1/GetUserInfoExResponse")]
        string GetUserInfoEx(out UserInfoEx model, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetDeptInfectionRate", ReplyAction="http://tempuri.org/IService1/GetDeptInfectionRateResponse")]
        string GetDeptInfectionRate(out System.Collections.Generic.List<HospitalInfectionRateStatistical> isList, string lic, string year);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetPublicVar", ReplyAction="http://tempuri.org/IService1/GetPublicVarResponse")]
        string GetPublicVar(out PublicVar pv, string mLic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/ModDelParFlag", ReplyAction="http://tempuri.org/IService1/ModDelParFlagResponse")]
        string ModDelParFlag(bool delFlag, string mLic);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/InitServer", ReplyAction="http://tempuri.org/IService1/InitServerResponse")]
        string InitServer(string mLic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SavePatientInf", ReplyAction="http://tempuri.org/IService1/SavePatientInfResponse")]
        string SavePatientInf(PatientInf model, string lic);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYygrglxzdcbList", ReplyAction="http://tempuri.org/IService1/GetYygrglxzdcbListResponse")]
        string GetYygrglxzdcbList(out System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList, string lic, string code);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveYygrglxzdcb", ReplyAction="http://tempuri.org/IService1/SaveYygrglxzdcbResponse")]
        string SaveYygrglxzdcb(string lic, System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYygrglxzdcbListByDate", ReplyAction="http://tempuri.org/IService1/GetYygrglxzdcbListByDateResponse")]
        string GetYygrglxzdcbListByDate(out System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList, string lic, System.DateTime sDate, System.DateTime eDate, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/FKSaveYygrglxzdcb", ReplyAction="http://tempuri.org/IService1/FKSaveYygrglxzdcbResponse")]
        string FKSaveYygrglxzdcb(out string code, string lic, System.Collections.Generic.List<InfectionMonitorDTO.InspectionItemDto> modList);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYygrglxzdcb_cdList", ReplyAction="http://tempuri.org/IService1/GetYygrglxzdcb_cdListResponse")]
        string GetYygrglxzdcb_cdList(out System.Collections.Generic.List<InfectionMonitorDTO.InspectionDetailDto> modList, string lic, string code);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetYygrglxzdcb_cdListByDate", ReplyAction="http://tempuri.org/IService1/GetYygrglxzdcb_cdListByDateResponse")]
        string GetYygrglxzdcb_cdListByDate(out System.Collections.Generic.List<InfectionMonitorDTO.DDcbQuery> modList, string lic, System.DateTime sDate, System.DateTime eDate, string name);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/FKSaveYygrglxzdcb_cd", ReplyAction="http://tempuri.org/IService1/FKSaveYygrglxzdcb_cdResponse")]
        string FKSaveYygrglxzdcb_cd(string lic, string model, string code, SysPub.Enums.ModelState mState);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/GetHospitalInfoByCondition", ReplyAction="http://tempuri.org/IService1/GetHospitalInfoByConditionResponse")]
        string GetHospitalInfoByCondition(out System.Collections.Generic.List<DictHospitalInfo> ddList, string lic, string hospitalID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IService1/SaveYygrfdppdcbList", ReplyAction="http://tempuri.org/IService1/SaveYygrfdppdcbListResponse")]
        string SaveYygrfdppdcbList(string lic, System.Collections.Generic.List<InfectionMonitorDTO.DYygrfdppdcb> modelList);
    }
}
