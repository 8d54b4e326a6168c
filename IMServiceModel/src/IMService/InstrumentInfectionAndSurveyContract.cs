namespace IMServiceModel.IMService {
    /// <remarks/>
    [System.Runtime.Serialization.DataContractAttribute(Name = "InstrumentInfection", Namespace = "http://schemas.datacontract.org/2004/07/InfectionMonitorDataAccess.Model")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum InstrumentInfection {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mndgr = 1,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Xlgr = 2,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hxjxgfy = 3,
        
        /// <summary>No instrument infection recorded; travels as None.</summary>
        NoDataMark = None,
    }
}

namespace IMServiceModel.VALVOZOService1 {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="VALVOZOService1.IInvestigateThePRService")]
    public interface IInvestigateThePRService {
        
        // CODEGEN: Generating message contract since the wrapper name (UploadALLRequest) of message UploadALLRequest
        // does not match the default value (UploadALL)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UploadALL", ReplyAction="http://tempuri.org/IInvestigateThePRService/UploadALLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadALLResponse UploadALL(UploadALLRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenBedSideTableRequest) of message GenBedSideTableRequest
        // does not match the default value (GenBedSideTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GenBedSideTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/GenBedSideTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenBedSideTableResponse GenBedSideTable(GenBedSideTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetBedSideTableInfoRequest) of message GetBedSideTableInfoRequest
        // does not match the default value (GetBedSideTableInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetBedSideTableInfo", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetBedSideTableInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBedSideTableInfoResponse GetBedSideTableInfo(GetBedSideTableInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetInfectPartALLRequest) of message GetInfectPartALLRequest
        // does not match the default value (GetInfectPartALL)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetInfectPartALL", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetInfectPartALLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetInfectPartALLResponse GetInfectPartALL(GetInfectPartALLRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetInfectPathoALLRequest) of message GetInfectPathoALLRequest
        // does not match the default value (GetInfectPathoALL)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetInfectPathoALL", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetInfectPathoALLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetInfectPathoALLResponse GetInfectPathoALL(GetInfectPathoALLRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetStandardOfficeALLRequest) of message GetStandardOfficeALLRequest
        // does not match the default value (GetStandardOfficeALL)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetStandardOfficeALL", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetStandardOfficeALLResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetStandardOfficeALLResponse GetStandardOfficeALL(GetStandardOfficeALLRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetHospitalOfficeRequest) of message GetHospitalOfficeRequest
        // does not match the default value (GetHospitalOffice)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetHospitalOffice", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetHospitalOfficeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetHospitalOfficeResponse GetHospitalOffice(GetHospitalOfficeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateHospitalOfficeRequest) of message UpdateHospitalOfficeRequest
        // does not match the default value (UpdateHospitalOffice)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UpdateHospitalOffice", ReplyAction="http://tempuri.org/IInvestigateThePRService/UpdateHospitalOfficeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UpdateHospitalOfficeResponse UpdateHospitalOffice(UpdateHospitalOfficeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (InsertHospitalOfficeRequest) of message InsertHospitalOfficeRequest
        // does not match the default value (InsertHospitalOffice)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/InsertHospitalOffice", ReplyAction="http://tempuri.org/IInvestigateThePRService/InsertHospitalOfficeResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        InsertHospitalOfficeResponse InsertHospitalOffice(InsertHospitalOfficeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateBadSideTableRequest) of message UpdateBadSideTableRequest
        // does not match the default value (UpdateBadSideTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UpdateBadSideTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/UpdateBadSideTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UpdateBadSideTableResponse UpdateBadSideTable(UpdateBadSideTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (Get_2012_ReportRequest) of message Get_2012_ReportRequest
        // does not match the default value (Get_2012_Report)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/Get_2012_Report", ReplyAction="http://tempuri.org/IInvestigateThePRService/Get_2012_ReportResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        Get_2012_ReportResponse Get_2012_Report(Get_2012_ReportRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (RecalculateDataRequest) of message RecalculateDataRequest
        // does not match the default value (RecalculateData)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/RecalculateData", ReplyAction="http://tempuri.org/IInvestigateThePRService/RecalculateDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        RecalculateDataResponse RecalculateData(RecalculateDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckDataRequest) of message CheckDataRequest
        // does not match the default value (CheckData)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/CheckData", ReplyAction="http://tempuri.org/IInvestigateThePRService/CheckDataResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        CheckDataResponse CheckData(CheckDataRequest request);
        
        // CODEGEN: Generating message contract since the operation UploadFile is neither RPC nor document wrapped.
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UploadFile", ReplyAction="http://tempuri.org/IInvestigateThePRService/UploadFileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UploadFileResponse UploadFile(FileUploadMessage request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginRequest) of message LoginRequest
        // does not match the default value (Login)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/Login", ReplyAction="http://tempuri.org/IInvestigateThePRService/LoginResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        LoginResponse Login(LoginRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LoginInfoRequest) of message LoginInfoRequest
        // does not match the default value (LoginInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/LoginInfo", ReplyAction="http://tempuri.org/IInvestigateThePRService/LoginInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        LoginInfoResponse LoginInfo(LoginInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateHospitalInfoRequest) of message UpdateHospitalInfoRequest
        // does not match the default value (UpdateHospitalInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UpdateHospitalInfo", ReplyAction="http://tempuri.org/IInvestigateThePRService/UpdateHospitalInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UpdateHospitalInfoResponse UpdateHospitalInfo(UpdateHospitalInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SetHospitalInfoRequest) of message SetHospitalInfoRequest
        // does not match the default value (SetHospitalInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/SetHospitalInfo", ReplyAction="http://tempuri.org/IInvestigateThePRService/SetHospitalInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        SetHospitalInfoResponse SetHospitalInfo(SetHospitalInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetHospitalInfoRequest) of message GetHospitalInfoRequest
        // does not match the default value (GetHospitalInfo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetHospitalInfo", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetHospitalInfoResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetHospitalInfoResponse GetHospitalInfo(GetHospitalInfoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangePasswordRequest) of message ChangePasswordRequest
        // does not match the default value (ChangePassword)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/ChangePassword", ReplyAction="http://tempuri.org/IInvestigateThePRService/ChangePasswordResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        ChangePasswordResponse ChangePassword(ChangePasswordRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAnalyzeByDepartmentRequest) of message GetAnalyzeByDepartmentRequest
        // does not match the default value (GetAnalyzeByDepartment)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetAnalyzeByDepartment", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetAnalyzeByDepartmentResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetAnalyzeByDepartmentResponse GetAnalyzeByDepartment(GetAnalyzeByDepartmentRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UP_YG_GRProfileRequest) of message UP_YG_GRProfileRequest
        // does not match the default value (UP_YG_GRProfile)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UP_YG_GRProfile", ReplyAction="http://tempuri.org/IInvestigateThePRService/UP_YG_GRProfileResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UP_YG_GRProfileResponse UP_YG_GRProfile(UP_YG_GRProfileRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UP_YG_GETPositionDetailRequest) of message UP_YG_GETPositionDetailRequest
        // does not match the default value (UP_YG_GETPositionDetail)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UP_YG_GETPositionDetail", ReplyAction="http://tempuri.org/IInvestigateThePRService/UP_YG_GETPositionDetailResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UP_YG_GETPositionDetailResponse UP_YG_GETPositionDetail(UP_YG_GETPositionDetailRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UP_YG_GETGRByInfectionRequest) of message UP_YG_GETGRByInfectionRequest
        // does not match the default value (UP_YG_GETGRByInfection)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/UP_YG_GETGRByInfection", ReplyAction="http://tempuri.org/IInvestigateThePRService/UP_YG_GETGRByInfectionResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        UP_YG_GETGRByInfectionResponse UP_YG_GETGRByInfection(UP_YG_GETGRByInfectionRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPersonCaseTableListRequest) of message GetPersonCaseTableListRequest
        // does not match the default value (GetPersonCaseTableList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetPersonCaseTableList", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetPersonCaseTableListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetPersonCaseTableListResponse GetPersonCaseTableList(GetPersonCaseTableListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPersonCaseDataListRequest) of message GetPersonCaseDataListRequest
        // does not match the default value (GetPersonCaseDataList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetPersonCaseDataList", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetPersonCaseDataListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetPersonCaseDataListResponse GetPersonCaseDataList(GetPersonCaseDataListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetALLPersonCaseDataListRequest) of message GetALLPersonCaseDataListRequest
        // does not match the default value (GetALLPersonCaseDataList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetALLPersonCaseDataList", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetALLPersonCaseDataListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetALLPersonCaseDataListResponse GetALLPersonCaseDataList(GetALLPersonCaseDataListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SavePersonCaseTableRequest) of message SavePersonCaseTableRequest
        // does not match the default value (SavePersonCaseTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/SavePersonCaseTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/SavePersonCaseTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        SavePersonCaseTableResponse SavePersonCaseTable(SavePersonCaseTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPersonCaseTableRequest) of message GetPersonCaseTableRequest
        // does not match the default value (GetPersonCaseTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetPersonCaseTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetPersonCaseTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetPersonCaseTableResponse GetPersonCaseTable(GetPersonCaseTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeletePersonCaseTableRequest) of message DeletePersonCaseTableRequest
        // does not match the default value (DeletePersonCaseTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/DeletePersonCaseTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/DeletePersonCaseTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        DeletePersonCaseTableResponse DeletePersonCaseTable(DeletePersonCaseTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetMethodRegistrationTableListRequest) of message GetMethodRegistrationTableListRequest
        // does not match the default value (GetMethodRegistrationTableList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetMethodRegistrationTableList", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetMethodRegistrationTableListRespon" +
            "se")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetMethodRegistrationTableListResponse GetMethodRegistrationTableList(GetMethodRegistrationTableListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveMethodRegistrationTableRequest) of message SaveMethodRegistrationTableRequest
        // does not match the default value (SaveMethodRegistrationTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/SaveMethodRegistrationTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/SaveMethodRegistrationTableRespons" +
            "e")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        SaveMethodRegistrationTableResponse SaveMethodRegistrationTable(SaveMethodRegistrationTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetMethodRegistrationTableRequest) of message GetMethodRegistrationTableRequest
        // does not match the default value (GetMethodRegistrationTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetMethodRegistrationTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetMethodRegistrationTableResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetMethodRegistrationTableResponse GetMethodRegistrationTable(GetMethodRegistrationTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteMethodRegistrationTableRequest) of message DeleteMethodRegistrationTableRequest
        // does not match the default value (DeleteMethodRegistrationTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/DeleteMethodRegistrationTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/DeleteMethodRegistrationTableRespo" +
            "nse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        DeleteMethodRegistrationTableResponse DeleteMethodRegistrationTable(DeleteMethodRegistrationTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetBadSideTableListRequest) of message GetBadSideTableListRequest
        // does not match the default value (GetBadSideTableList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetBadSideTableList", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetBadSideTableListResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetBadSideTableListResponse GetBadSideTableList(GetBadSideTableListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SaveBadSideTableRequest) of message SaveBadSideTableRequest
        // does not match the default value (SaveBadSideTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/SaveBadSideTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/SaveBadSideTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        SaveBadSideTableResponse SaveBadSideTable(SaveBadSideTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetBadSideTableRequest) of message GetBadSideTableRequest
        // does not match the default value (GetBadSideTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/GetBadSideTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/GetBadSideTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        GetBadSideTableResponse GetBadSideTable(GetBadSideTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteBadSideTableRequest) of message DeleteBadSideTableRequest
        // does not match the default value (DeleteBadSideTable)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/DeleteBadSideTable", ReplyAction="http://tempuri.org/IInvestigateThePRService/DeleteBadSideTableResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        DeleteBadSideTableResponse DeleteBadSideTable(DeleteBadSideTableRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangeBadSideTableUplaodFlagRequest) of message ChangeBadSideTableUplaodFlagRequest
        // does not match the default value (ChangeBadSideTableUplaodFlag)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/ChangeBadSideTableUplaodFlag", ReplyAction="http://tempuri.org/IInvestigateThePRService/ChangeBadSideTableUplaodFlagRespon" +
            "se")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        ChangeBadSideTableUplaodFlagResponse ChangeBadSideTableUplaodFlag(ChangeBadSideTableUplaodFlagRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangeMethodRegistrationUplaodFlagRequest) of message ChangeMethodRegistrationUplaodFlagRequest
        // does not match the default value (ChangeMethodRegistrationUplaodFlag)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/ChangeMethodRegistrationUplaodFlag", ReplyAction="http://tempuri.org/IInvestigateThePRService/ChangeMethodRegistrationUplaodFla" +
            "gResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        ChangeMethodRegistrationUplaodFlagResponse ChangeMethodRegistrationUplaodFlag(ChangeMethodRegistrationUplaodFlagRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ChangePersonCaseUplaodFlagRequest) of message ChangePersonCaseUplaodFlagRequest
        // does not match the default value (ChangePersonCaseUplaodFlag)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IInvestigateThePRService/ChangePersonCaseUplaodFlag", ReplyAction="http://tempuri.org/IInvestigateThePRService/ChangePersonCaseUplaodFlagResponse" +
            "")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TableBase))]
        ChangePersonCaseUplaodFlagResponse ChangePersonCaseUplaodFlag(ChangePersonCaseUplaodFlagRequest request);
    }
}
