namespace IMServiceModel.VALVOZOService1 {
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class InvestigateThePRServiceClient : System.ServiceModel.ClientBase<IInvestigateThePRService>, IInvestigateThePRService {
        public InvestigateThePRServiceClient() {
        }
        
        public InvestigateThePRServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public InvestigateThePRServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InvestigateThePRServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public InvestigateThePRServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadALLResponse IInvestigateThePRService.UploadALL(UploadALLRequest request) {
            return base.Channel.UploadALL(request);
        }
        
        public void UploadALL(string hospitalNumber) {
            UploadALLRequest inValue = new UploadALLRequest();
            inValue.hospitalNumber = hospitalNumber;
            UploadALLResponse retVal = ((IInvestigateThePRService)(this)).UploadALL(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GenBedSideTableResponse IInvestigateThePRService.GenBedSideTable(GenBedSideTableRequest request) {
            return base.Channel.GenBedSideTable(request);
        }
        
        public void GenBedSideTable(string hospitalNumber) {
            GenBedSideTableRequest inValue = new GenBedSideTableRequest();
            inValue.hospitalNumber = hospitalNumber;
            GenBedSideTableResponse retVal = ((IInvestigateThePRService)(this)).GenBedSideTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBedSideTableInfoResponse IInvestigateThePRService.GetBedSideTableInfo(GetBedSideTableInfoRequest request) {
            return base.Channel.GetBedSideTableInfo(request);
        }
        
        public System.Data.DataTable GetBedSideTableInfo(string hospitalNumber, string standardOffice) {
            GetBedSideTableInfoRequest inValue = new GetBedSideTableInfoRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.standardOffice = standardOffice;
            GetBedSideTableInfoResponse retVal = ((IInvestigateThePRService)(this)).GetBedSideTableInfo(inValue);
            return retVal.GetBedSideTableInfoResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInfectPartALLResponse IInvestigateThePRService.GetInfectPartALL(GetInfectPartALLRequest request) {
            return base.Channel.GetInfectPartALL(request);
        }
        
        public InfectPart[] GetInfectPartALL() {
            GetInfectPartALLRequest inValue = new GetInfectPartALLRequest();
            GetInfectPartALLResponse retVal = ((IInvestigateThePRService)(this)).GetInfectPartALL(inValue);
            return retVal.GetInfectPartALLResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetInfectPathoALLResponse IInvestigateThePRService.GetInfectPathoALL(GetInfectPathoALLRequest request) {
            return base.Channel.GetInfectPathoALL(request);
        }
        
        public InfectPatho[] GetInfectPathoALL() {
            GetInfectPathoALLRequest inValue = new GetInfectPathoALLRequest();
            GetInfectPathoALLResponse retVal = ((IInvestigateThePRService)(this)).GetInfectPathoALL(inValue);
            return retVal.GetInfectPathoALLResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetStandardOfficeALLResponse IInvestigateThePRService.GetStandardOfficeALL(GetStandardOfficeALLRequest request) {
            return base.Channel.GetStandardOfficeALL(request);
        }
        
        public StandardOffice[] GetStandardOfficeALL() {
            GetStandardOfficeALLRequest inValue = new GetStandardOfficeALLRequest();
            GetStandardOfficeALLResponse retVal = ((IInvestigateThePRService)(this)).GetStandardOfficeALL(inValue);
            return retVal.GetStandardOfficeALLResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHospitalOfficeResponse IInvestigateThePRService.GetHospitalOffice(GetHospitalOfficeRequest request) {
            return base.Channel.GetHospitalOffice(request);
        }
        
        public HospitalOffice[] GetHospitalOffice(string hosptialNumber) {
            GetHospitalOfficeRequest inValue = new GetHospitalOfficeRequest();
            inValue.hosptialNumber = hosptialNumber;
            GetHospitalOfficeResponse retVal = ((IInvestigateThePRService)(this)).GetHospitalOffice(inValue);
            return retVal.GetHospitalOfficeResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateHospitalOfficeResponse IInvestigateThePRService.UpdateHospitalOffice(UpdateHospitalOfficeRequest request) {
            return base.Channel.UpdateHospitalOffice(request);
        }
        
        public void UpdateHospitalOffice(HospitalOffice office) {
            UpdateHospitalOfficeRequest inValue = new UpdateHospitalOfficeRequest();
            inValue.office = office;
            UpdateHospitalOfficeResponse retVal = ((IInvestigateThePRService)(this)).UpdateHospitalOffice(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InsertHospitalOfficeResponse IInvestigateThePRService.InsertHospitalOffice(InsertHospitalOfficeRequest request) {
            return base.Channel.InsertHospitalOffice(request);
        }
        
        public void InsertHospitalOffice(HospitalOffice office) {
            InsertHospitalOfficeRequest inValue = new InsertHospitalOfficeRequest();
            inValue.office = office;
            InsertHospitalOfficeResponse retVal = ((IInvestigateThePRService)(this)).InsertHospitalOffice(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateBadSideTableResponse IInvestigateThePRService.UpdateBadSideTable(UpdateBadSideTableRequest request) {
            return base.Channel.UpdateBadSideTable(request);
        }
        
        public void UpdateBadSideTable(string GUID, string hospitalNumber, int shouldInvestigateCount) {
            UpdateBadSideTableRequest inValue = new UpdateBadSideTableRequest();
            inValue.GUID = GUID;
            inValue.hospitalNumber = hospitalNumber;
            inValue.shouldInvestigateCount = shouldInvestigateCount;
            UpdateBadSideTableResponse retVal = ((IInvestigateThePRService)(this)).UpdateBadSideTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Get_2012_ReportResponse IInvestigateThePRService.Get_2012_Report(Get_2012_ReportRequest request) {
            return base.Channel.Get_2012_Report(request);
        }
        
        public System.Data.DataSet Get_2012_Report(string hospitalNumber, string year) {
            Get_2012_ReportRequest inValue = new Get_2012_ReportRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            Get_2012_ReportResponse retVal = ((IInvestigateThePRService)(this)).Get_2012_Report(inValue);
            return retVal.Get_2012_ReportResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RecalculateDataResponse IInvestigateThePRService.RecalculateData(RecalculateDataRequest request) {
            return base.Channel.RecalculateData(request);
        }
        
        public void RecalculateData(string hospitalNumber) {
            RecalculateDataRequest inValue = new RecalculateDataRequest();
            inValue.hospitalNumber = hospitalNumber;
            RecalculateDataResponse retVal = ((IInvestigateThePRService)(this)).RecalculateData(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckDataResponse IInvestigateThePRService.CheckData(CheckDataRequest request) {
            return base.Channel.CheckData(request);
        }
        
        public System.Data.DataTable CheckData(string checkType, string hospitalNumber) {
            CheckDataRequest inValue = new CheckDataRequest();
            inValue.checkType = checkType;
            inValue.hospitalNumber = hospitalNumber;
            CheckDataResponse retVal = ((IInvestigateThePRService)(this)).CheckData(inValue);
            return retVal.CheckDataResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadFileResponse IInvestigateThePRService.UploadFile(FileUploadMessage request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(string FileName, int HospitalNumber, System.IO.Stream FileData) {
            FileUploadMessage inValue = new FileUploadMessage();
            inValue.FileName = FileName;
            inValue.HospitalNumber = HospitalNumber;
            inValue.FileData = FileData;
            UploadFileResponse retVal = ((IInvestigateThePRService)(this)).UploadFile(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginResponse IInvestigateThePRService.Login(LoginRequest request) {
            return base.Channel.Login(request);
        }
        
        public bool Login(HospitalInfo info) {
            LoginRequest inValue = new LoginRequest();
            inValue.info = info;
            LoginResponse retVal = ((IInvestigateThePRService)(this)).Login(inValue);
            return retVal.LoginResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LoginInfoResponse IInvestigateThePRService.LoginInfo(LoginInfoRequest request) {
            return base.Channel.LoginInfo(request);
        }
        
        public HospitalInfo LoginInfo(string HospitalNumber, string Password) {
            LoginInfoRequest inValue = new LoginInfoRequest();
            inValue.HospitalNumber = HospitalNumber;
            inValue.Password = Password;
            LoginInfoResponse retVal = ((IInvestigateThePRService)(this)).LoginInfo(inValue);
            return retVal.LoginInfoResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateHospitalInfoResponse IInvestigateThePRService.UpdateHospitalInfo(UpdateHospitalInfoRequest request) {
            return base.Channel.UpdateHospitalInfo(request);
        }
        
        public bool UpdateHospitalInfo(HospitalInfo info) {
            UpdateHospitalInfoRequest inValue = new UpdateHospitalInfoRequest();
            inValue.info = info;
            UpdateHospitalInfoResponse retVal = ((IInvestigateThePRService)(this)).UpdateHospitalInfo(inValue);
            return retVal.UpdateHospitalInfoResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SetHospitalInfoResponse IInvestigateThePRService.SetHospitalInfo(SetHospitalInfoRequest request) {
            return base.Channel.SetHospitalInfo(request);
        }
        
        public bool SetHospitalInfo(HospitalInfo info) {
            SetHospitalInfoRequest inValue = new SetHospitalInfoRequest();
            inValue.info = info;
            SetHospitalInfoResponse retVal = ((IInvestigateThePRService)(this)).SetHospitalInfo(inValue);
            return retVal.SetHospitalInfoResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetHospitalInfoResponse IInvestigateThePRService.GetHospitalInfo(GetHospitalInfoRequest request) {
            return base.Channel.GetHospitalInfo(request);
        }
        
        public HospitalInfo GetHospitalInfo(string number) {
            GetHospitalInfoRequest inValue = new GetHospitalInfoRequest();
            inValue.number = number;
            GetHospitalInfoResponse retVal = ((IInvestigateThePRService)(this)).GetHospitalInfo(inValue);
            return retVal.GetHospitalInfoResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangePasswordResponse IInvestigateThePRService.ChangePassword(ChangePasswordRequest request) {
            return base.Channel.ChangePassword(request);
        }
        
        public bool ChangePassword(HospitalInfo info) {
            ChangePasswordRequest inValue = new ChangePasswordRequest();
            inValue.info = info;
            ChangePasswordResponse retVal = ((IInvestigateThePRService)(this)).ChangePassword(inValue);
            return retVal.ChangePasswordResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAnalyzeByDepartmentResponse IInvestigateThePRService.GetAnalyzeByDepartment(GetAnalyzeByDepartmentRequest request) {
            return base.Channel.GetAnalyzeByDepartment(request);
        }
        
        public System.Data.DataTable GetAnalyzeByDepartment(string hospitalNumber, string year) {
            GetAnalyzeByDepartmentRequest inValue = new GetAnalyzeByDepartmentRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            GetAnalyzeByDepartmentResponse retVal = ((IInvestigateThePRService)(this)).GetAnalyzeByDepartment(inValue);
            return retVal.GetAnalyzeByDepartmentResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UP_YG_GRProfileResponse IInvestigateThePRService.UP_YG_GRProfile(UP_YG_GRProfileRequest request) {
            return base.Channel.UP_YG_GRProfile(request);
        }
        
        public System.Data.DataTable UP_YG_GRProfile(string hospitalNumber) {
            UP_YG_GRProfileRequest inValue = new UP_YG_GRProfileRequest();
            inValue.hospitalNumber = hospitalNumber;
            UP_YG_GRProfileResponse retVal = ((IInvestigateThePRService)(this)).UP_YG_GRProfile(inValue);
            return retVal.UP_YG_GRProfileResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UP_YG_GETPositionDetailResponse IInvestigateThePRService.UP_YG_GETPositionDetail(UP_YG_GETPositionDetailRequest request) {
            return base.Channel.UP_YG_GETPositionDetail(request);
        }
        
        public System.Data.DataTable UP_YG_GETPositionDetail(string hospitalNumber, string year) {
            UP_YG_GETPositionDetailRequest inValue = new UP_YG_GETPositionDetailRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            UP_YG_GETPositionDetailResponse retVal = ((IInvestigateThePRService)(this)).UP_YG_GETPositionDetail(inValue);
            return retVal.UP_YG_GETPositionDetailResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UP_YG_GETGRByInfectionResponse IInvestigateThePRService.UP_YG_GETGRByInfection(UP_YG_GETGRByInfectionRequest request) {
            return base.Channel.UP_YG_GETGRByInfection(request);
        }
        
        public System.Data.DataTable UP_YG_GETGRByInfection(string hospitalNumber, string year) {
            UP_YG_GETGRByInfectionRequest inValue = new UP_YG_GETGRByInfectionRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            UP_YG_GETGRByInfectionResponse retVal = ((IInvestigateThePRService)(this)).UP_YG_GETGRByInfection(inValue);
            return retVal.UP_YG_GETGRByInfectionResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPersonCaseTableListResponse IInvestigateThePRService.GetPersonCaseTableList(GetPersonCaseTableListRequest request) {
            return base.Channel.GetPersonCaseTableList(request);
        }
        
        public System.Data.DataTable GetPersonCaseTableList(string hospitalNumber, string year) {
            GetPersonCaseTableListRequest inValue = new GetPersonCaseTableListRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            GetPersonCaseTableListResponse retVal = ((IInvestigateThePRService)(this)).GetPersonCaseTableList(inValue);
            return retVal.GetPersonCaseTableListResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPersonCaseDataListResponse IInvestigateThePRService.GetPersonCaseDataList(GetPersonCaseDataListRequest request) {
            return base.Channel.GetPersonCaseDataList(request);
        }
        
        public System.Data.DataTable GetPersonCaseDataList(string hospitalNumber, string year) {
            GetPersonCaseDataListRequest inValue = new GetPersonCaseDataListRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            GetPersonCaseDataListResponse retVal = ((IInvestigateThePRService)(this)).GetPersonCaseDataList(inValue);
            return retVal.GetPersonCaseDataListResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetALLPersonCaseDataListResponse IInvestigateThePRService.GetALLPersonCaseDataList(GetALLPersonCaseDataListRequest request) {
            return base.Channel.GetALLPersonCaseDataList(request);
        }
        
        public System.Data.DataTable GetALLPersonCaseDataList() {
            GetALLPersonCaseDataListRequest inValue = new GetALLPersonCaseDataListRequest();
            GetALLPersonCaseDataListResponse retVal = ((IInvestigateThePRService)(this)).GetALLPersonCaseDataList(inValue);
            return retVal.GetALLPersonCaseDataListResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SavePersonCaseTableResponse IInvestigateThePRService.SavePersonCaseTable(SavePersonCaseTableRequest request) {
            return base.Channel.SavePersonCaseTable(request);
        }
        
        public void SavePersonCaseTable(PersonCaseTable data) {
            SavePersonCaseTableRequest inValue = new SavePersonCaseTableRequest();
            inValue.data = data;
            SavePersonCaseTableResponse retVal = ((IInvestigateThePRService)(this)).SavePersonCaseTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetPersonCaseTableResponse IInvestigateThePRService.GetPersonCaseTable(GetPersonCaseTableRequest request) {
            return base.Channel.GetPersonCaseTable(request);
        }
        
        public PersonCaseTable GetPersonCaseTable(string GUID) {
            GetPersonCaseTableRequest inValue = new GetPersonCaseTableRequest();
            inValue.GUID = GUID;
            GetPersonCaseTableResponse retVal = ((IInvestigateThePRService)(this)).GetPersonCaseTable(inValue);
            return retVal.GetPersonCaseTableResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeletePersonCaseTableResponse IInvestigateThePRService.DeletePersonCaseTable(DeletePersonCaseTableRequest request) {
            return base.Channel.DeletePersonCaseTable(request);
        }
        
        public void DeletePersonCaseTable(string GUID) {
            DeletePersonCaseTableRequest inValue = new DeletePersonCaseTableRequest();
            inValue.GUID = GUID;
            DeletePersonCaseTableResponse retVal = ((IInvestigateThePRService)(this)).DeletePersonCaseTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMethodRegistrationTableListResponse IInvestigateThePRService.GetMethodRegistrationTableList(GetMethodRegistrationTableListRequest request) {
            return base.Channel.GetMethodRegistrationTableList(request);
        }
        
        public System.Data.DataTable GetMethodRegistrationTableList(string hospitalNumber) {
            GetMethodRegistrationTableListRequest inValue = new GetMethodRegistrationTableListRequest();
            inValue.hospitalNumber = hospitalNumber;
            GetMethodRegistrationTableListResponse retVal = ((IInvestigateThePRService)(this)).GetMethodRegistrationTableList(inValue);
            return retVal.GetMethodRegistrationTableListResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveMethodRegistrationTableResponse IInvestigateThePRService.SaveMethodRegistrationTable(SaveMethodRegistrationTableRequest request) {
            return base.Channel.SaveMethodRegistrationTable(request);
        }
        
        public void SaveMethodRegistrationTable(MethodRegistrationTable data) {
            SaveMethodRegistrationTableRequest inValue = new SaveMethodRegistrationTableRequest();
            inValue.data = data;
            SaveMethodRegistrationTableResponse retVal = ((IInvestigateThePRService)(this)).SaveMethodRegistrationTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetMethodRegistrationTableResponse IInvestigateThePRService.GetMethodRegistrationTable(GetMethodRegistrationTableRequest request) {
            return base.Channel.GetMethodRegistrationTable(request);
        }
        
        public MethodRegistrationTable GetMethodRegistrationTable(string GUID) {
            GetMethodRegistrationTableRequest inValue = new GetMethodRegistrationTableRequest();
            inValue.GUID = GUID;
            GetMethodRegistrationTableResponse retVal = ((IInvestigateThePRService)(this)).GetMethodRegistrationTable(inValue);
            return retVal.GetMethodRegistrationTableResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteMethodRegistrationTableResponse IInvestigateThePRService.DeleteMethodRegistrationTable(DeleteMethodRegistrationTableRequest request) {
            return base.Channel.DeleteMethodRegistrationTable(request);
        }
        
        public void DeleteMethodRegistrationTable(string GUID) {
            DeleteMethodRegistrationTableRequest inValue = new DeleteMethodRegistrationTableRequest();
            inValue.GUID = GUID;
            DeleteMethodRegistrationTableResponse retVal = ((IInvestigateThePRService)(this)).DeleteMethodRegistrationTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBadSideTableListResponse IInvestigateThePRService.GetBadSideTableList(GetBadSideTableListRequest request) {
            return base.Channel.GetBadSideTableList(request);
        }
        
        public System.Data.DataTable GetBadSideTableList(string hospitalNumber, string year) {
            GetBadSideTableListRequest inValue = new GetBadSideTableListRequest();
            inValue.hospitalNumber = hospitalNumber;
            inValue.year = year;
            GetBadSideTableListResponse retVal = ((IInvestigateThePRService)(this)).GetBadSideTableList(inValue);
            return retVal.GetBadSideTableListResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SaveBadSideTableResponse IInvestigateThePRService.SaveBadSideTable(SaveBadSideTableRequest request) {
            return base.Channel.SaveBadSideTable(request);
        }
        
        public void SaveBadSideTable(BadSideTable data) {
            SaveBadSideTableRequest inValue = new SaveBadSideTableRequest();
            inValue.data = data;
            SaveBadSideTableResponse retVal = ((IInvestigateThePRService)(this)).SaveBadSideTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetBadSideTableResponse IInvestigateThePRService.GetBadSideTable(GetBadSideTableRequest request) {
            return base.Channel.GetBadSideTable(request);
        }
        
        public BadSideTable GetBadSideTable(string GUID) {
            GetBadSideTableRequest inValue = new GetBadSideTableRequest();
            inValue.GUID = GUID;
            GetBadSideTableResponse retVal = ((IInvestigateThePRService)(this)).GetBadSideTable(inValue);
            return retVal.GetBadSideTableResult;
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteBadSideTableResponse IInvestigateThePRService.DeleteBadSideTable(DeleteBadSideTableRequest request) {
            return base.Channel.DeleteBadSideTable(request);
        }
        
        public void DeleteBadSideTable(string GUID) {
            DeleteBadSideTableRequest inValue = new DeleteBadSideTableRequest();
            inValue.GUID = GUID;
            DeleteBadSideTableResponse retVal = ((IInvestigateThePRService)(this)).DeleteBadSideTable(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeBadSideTableUplaodFlagResponse IInvestigateThePRService.ChangeBadSideTableUplaodFlag(ChangeBadSideTableUplaodFlagRequest request) {
            return base.Channel.ChangeBadSideTableUplaodFlag(request);
        }
        
        public void ChangeBadSideTableUplaodFlag(string GUID) {
            ChangeBadSideTableUplaodFlagRequest inValue = new ChangeBadSideTableUplaodFlagRequest();
            inValue.GUID = GUID;
            ChangeBadSideTableUplaodFlagResponse retVal = ((IInvestigateThePRService)(this)).ChangeBadSideTableUplaodFlag(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangeMethodRegistrationUplaodFlagResponse IInvestigateThePRService.ChangeMethodRegistrationUplaodFlag(ChangeMethodRegistrationUplaodFlagRequest request) {
            return base.Channel.ChangeMethodRegistrationUplaodFlag(request);
        }
        
        public void ChangeMethodRegistrationUplaodFlag(string GUID) {
            ChangeMethodRegistrationUplaodFlagRequest inValue = new ChangeMethodRegistrationUplaodFlagRequest();
            inValue.GUID = GUID;
            ChangeMethodRegistrationUplaodFlagResponse retVal = ((IInvestigateThePRService)(this)).ChangeMethodRegistrationUplaodFlag(inValue);
        }
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ChangePersonCaseUplaodFlagResponse IInvestigateThePRService.ChangePersonCaseUplaodFlag(ChangePersonCaseUplaodFlagRequest request) {
            return base.Channel.ChangePersonCaseUplaodFlag(request);
        }
        
        public void ChangePersonCaseUplaodFlag(string GUID) {
            ChangePersonCaseUplaodFlagRequest inValue = new ChangePersonCaseUplaodFlagRequest();
            inValue.GUID = GUID;
            ChangePersonCaseUplaodFlagResponse retVal = ((IInvestigateThePRService)(this)).ChangePersonCaseUplaodFlag(inValue);
        }
    }
}
