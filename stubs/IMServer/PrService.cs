// Part of the IM server stand-in (see Program.cs): the prevalence-survey service (005's
// VALVOZOService1.IInvestigateThePRService), of which the tree calls SavePersonCaseTable (012's
// survey upload). Its operations carry no token.
using System;
using System.ServiceModel;
using IMServiceModel.VALVOZOService1;

namespace IMServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, IncludeExceptionDetailInFaults = true)]
    public class PrService : IInvestigateThePRService
    {
        /// <summary>
        /// Stores an uploaded case under its GUID (a new one when it has none).
        /// </summary>
        public SavePersonCaseTableResponse SavePersonCaseTable(SavePersonCaseTableRequest request)
        {
            PersonCaseTable data = request.data;
            if (string.IsNullOrEmpty(data.GUID)) data.GUID = Guid.NewGuid().ToString();
            Store.Put(data.HospitalNumber ?? "", data, d => d.GUID == data.GUID);
            return new SavePersonCaseTableResponse();
        }

        public GetPersonCaseTableResponse GetPersonCaseTable(GetPersonCaseTableRequest request)
        {
            return new GetPersonCaseTableResponse { GetPersonCaseTableResult = Store.Rows<PersonCaseTable>().Find(d => d.GUID == request.GUID) };
        }

        /// <summary>
        /// Here and in every operation below, this stub only throws NotSupportedException, so a
        /// client that calls any of them gets a fault back instead of a result.
        /// </summary>
        public UploadALLResponse UploadALL(UploadALLRequest request) { throw new NotSupportedException(); }
        public GenBedSideTableResponse GenBedSideTable(GenBedSideTableRequest request) { throw new NotSupportedException(); }
        public GetBedSideTableInfoResponse GetBedSideTableInfo(GetBedSideTableInfoRequest request) { throw new NotSupportedException(); }
        public GetInfectPartALLResponse GetInfectPartALL(GetInfectPartALLRequest request) { throw new NotSupportedException(); }
        public GetInfectPathoALLResponse GetInfectPathoALL(GetInfectPathoALLRequest request) { throw new NotSupportedException(); }
        public GetStandardOfficeALLResponse GetStandardOfficeALL(GetStandardOfficeALLRequest request) { throw new NotSupportedException(); }
        public GetHospitalOfficeResponse GetHospitalOffice(GetHospitalOfficeRequest request) { throw new NotSupportedException(); }
        public UpdateHospitalOfficeResponse UpdateHospitalOffice(UpdateHospitalOfficeRequest request) { throw new NotSupportedException(); }
        public InsertHospitalOfficeResponse InsertHospitalOffice(InsertHospitalOfficeRequest request) { throw new NotSupportedException(); }
        public UpdateBadSideTableResponse UpdateBadSideTable(UpdateBadSideTableRequest request) { throw new NotSupportedException(); }
        public Get_2012_ReportResponse Get_2012_Report(Get_2012_ReportRequest request) { throw new NotSupportedException(); }
        public RecalculateDataResponse RecalculateData(RecalculateDataRequest request) { throw new NotSupportedException(); }
        public CheckDataResponse CheckData(CheckDataRequest request) { throw new NotSupportedException(); }
        public UploadFileResponse UploadFile(FileUploadMessage request) { throw new NotSupportedException(); }
        public LoginResponse Login(LoginRequest request) { throw new NotSupportedException(); }
        public LoginInfoResponse LoginInfo(LoginInfoRequest request) { throw new NotSupportedException(); }
        public UpdateHospitalInfoResponse UpdateHospitalInfo(UpdateHospitalInfoRequest request) { throw new NotSupportedException(); }
        public SetHospitalInfoResponse SetHospitalInfo(SetHospitalInfoRequest request) { throw new NotSupportedException(); }
        public GetHospitalInfoResponse GetHospitalInfo(GetHospitalInfoRequest request) { throw new NotSupportedException(); }
        public ChangePasswordResponse ChangePassword(ChangePasswordRequest request) { throw new NotSupportedException(); }
        public GetAnalyzeByDepartmentResponse GetAnalyzeByDepartment(GetAnalyzeByDepartmentRequest request) { throw new NotSupportedException(); }
        public UP_YG_GRProfileResponse UP_YG_GRProfile(UP_YG_GRProfileRequest request) { throw new NotSupportedException(); }
        public UP_YG_GETPositionDetailResponse UP_YG_GETPositionDetail(UP_YG_GETPositionDetailRequest request) { throw new NotSupportedException(); }
        public UP_YG_GETGRByInfectionResponse UP_YG_GETGRByInfection(UP_YG_GETGRByInfectionRequest request) { throw new NotSupportedException(); }
        public GetPersonCaseTableListResponse GetPersonCaseTableList(GetPersonCaseTableListRequest request) { throw new NotSupportedException(); }
        public GetPersonCaseDataListResponse GetPersonCaseDataList(GetPersonCaseDataListRequest request) { throw new NotSupportedException(); }
        public GetALLPersonCaseDataListResponse GetALLPersonCaseDataList(GetALLPersonCaseDataListRequest request) { throw new NotSupportedException(); }
        public DeletePersonCaseTableResponse DeletePersonCaseTable(DeletePersonCaseTableRequest request) { throw new NotSupportedException(); }
        public GetMethodRegistrationTableListResponse GetMethodRegistrationTableList(GetMethodRegistrationTableListRequest request) { throw new NotSupportedException(); }
        public SaveMethodRegistrationTableResponse SaveMethodRegistrationTable(SaveMethodRegistrationTableRequest request) { throw new NotSupportedException(); }
        public GetMethodRegistrationTableResponse GetMethodRegistrationTable(GetMethodRegistrationTableRequest request) { throw new NotSupportedException(); }
        public DeleteMethodRegistrationTableResponse DeleteMethodRegistrationTable(DeleteMethodRegistrationTableRequest request) { throw new NotSupportedException(); }
        public GetBadSideTableListResponse GetBadSideTableList(GetBadSideTableListRequest request) { throw new NotSupportedException(); }
        public SaveBadSideTableResponse SaveBadSideTable(SaveBadSideTableRequest request) { throw new NotSupportedException(); }
        public GetBadSideTableResponse GetBadSideTable(GetBadSideTableRequest request) { throw new NotSupportedException(); }
        public DeleteBadSideTableResponse DeleteBadSideTable(DeleteBadSideTableRequest request) { throw new NotSupportedException(); }
        public ChangeBadSideTableUplaodFlagResponse ChangeBadSideTableUplaodFlag(ChangeBadSideTableUplaodFlagRequest request) { throw new NotSupportedException(); }
        public ChangeMethodRegistrationUplaodFlagResponse ChangeMethodRegistrationUplaodFlag(ChangeMethodRegistrationUplaodFlagRequest request) { throw new NotSupportedException(); }
        public ChangePersonCaseUplaodFlagResponse ChangePersonCaseUplaodFlag(ChangePersonCaseUplaodFlagRequest request) { throw new NotSupportedException(); }
    }
}
