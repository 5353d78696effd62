// Stand-in HospitalSvc and ConsentSvc endpoints: each operation the consent UI calls is answered from the Store;
// the reference's other operations are not served (they fault).
using System;
using System.ServiceModel;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using CLIP.eForm.Consent.UI.ConsentSvcRef;

namespace HospitalServer
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class HospitalService : HospitalSvcSoap
    {
        readonly Store store;
        public HospitalService(Store store) { this.store = store; }
        static Exception NotServed() { return new NotSupportedException("not served by the stand-in"); }

        public bool CheckWebService() { throw NotServed(); }
        public checkCendbServiceResponse checkCendbService(checkCendbServiceRequest r) { throw NotServed(); }
        public bool CheckDatabaseConnection() { throw NotServed(); }
        public GetUserInfoResponse GetUserInfo(GetUserInfoRequest r) { var b = r.Body; return new GetUserInfoResponse(new GetUserInfoResponseBody(store.GetUserInfo(b.userId, b.instCd, b.deptCd))); }
        public GetTrmtDateListResponse GetTrmtDateList(GetTrmtDateListRequest r) { var b = r.Body; return new GetTrmtDateListResponse(new GetTrmtDateListResponseBody(store.GetTrmtDateList(b.patientNo, b.searchClnDate, b.searchType, b.orddeptcd, b.dutinstcd, b.ordType))); }
        public GetPatientListResponse GetPatientList(GetPatientListRequest r) { var b = r.Body; return new GetPatientListResponse(new GetPatientListResponseBody(store.GetPatientList(b.srchDd, b.ordDeptCd, b.doctorId, b.pid, b.patientState, b.instCd, b.wardCd, b.userId, b.myPatient, b.jobKindCd, b.drKind, b.selectFlag, b.srchYN))); }
        public GetDeptListResponse GetDeptList(GetDeptListRequest r) { var b = r.Body; return new GetDeptListResponse(new GetDeptListResponseBody(store.GetDeptList(b.ordType, b.instCd))); }
        public GetWardListResponse GetWardList(GetWardListRequest r) { var b = r.Body; return new GetWardListResponse(new GetWardListResponseBody(store.GetWardList(b.instCd))); }
        public GetDoctorListResponse GetDoctorList(GetDoctorListRequest r) { var b = r.Body; return new GetDoctorListResponse(new GetDoctorListResponseBody(store.GetDoctorList(b.srchDd, b.ordDeptCd, b.instCd))); }
        public checkPatientSafetyMessageResponse checkPatientSafetyMessage(checkPatientSafetyMessageRequest r) { var b = r.Body; return new checkPatientSafetyMessageResponse(new checkPatientSafetyMessageResponseBody(store.checkPatientSafetyMessage(b.type, b.instCd, b.pid, b.orddd, b.cretNo))); }
        public GetSrchPatInfoResponse GetSrchPatInfo(GetSrchPatInfoRequest r) { var b = r.Body; return new GetSrchPatInfoResponse(new GetSrchPatInfoResponseBody(store.GetSrchPatInfo(b.srchcond, b.pid, b.hngnm, b.rrgstno1, b.rrgstno2, b.dutinstcd))); }
        public GetPatientInfoResponse GetPatientInfo(GetPatientInfoRequest r) { var b = r.Body; return new GetPatientInfoResponse(new GetPatientInfoResponseBody(store.GetPatientInfo(b.pid, b.inDd, b.ordType, b.ordDeptCd, b.cretNo, b.instCd, b.opRsrvNo))); }
        public GetConsentSetListResponse GetConsentSetList(GetConsentSetListRequest r) { var b = r.Body; return new GetConsentSetListResponse(new GetConsentSetListResponseBody(store.GetConsentSetList(b.userId, b.instCd))); }
        public SetUserFormSetListResponse SetUserFormSetList(SetUserFormSetListRequest r) { var b = r.Body; return new SetUserFormSetListResponse(new SetUserFormSetListResponseBody(store.SetUserFormSetList(b.userId, b.formCd, b.instCd, true))); }
        public DelUserFormSetListResponse DelUserFormSetList(DelUserFormSetListRequest r) { var b = r.Body; return new DelUserFormSetListResponse(new DelUserFormSetListResponseBody(store.SetUserFormSetList(b.userId, b.formCd, b.instCd, false))); }
        public checkOcrDupResponse checkOcrDup(checkOcrDupRequest r) { var b = r.Body; return new checkOcrDupResponse(new checkOcrDupResponseBody(store.checkOcrDup(b.instCd, b.ocrtag))); }
        public GetOcrTagResponse GetOcrTag(GetOcrTagRequest r) { var b = r.Body; return new GetOcrTagResponse(new GetOcrTagResponseBody(store.GetOcrTag(b.instCd))); }
        public GetSignImageResponse GetSignImage(GetSignImageRequest r) { var b = r.Body; return new GetSignImageResponse(new GetSignImageResponseBody(store.GetSignImage(b.userId, b.instCd))); }
        public GetDiagNameListResponse GetDiagNameList(GetDiagNameListRequest r) { throw NotServed(); }
        public GetFileNameResponse GetFileName(GetFileNameRequest r) { throw NotServed(); }
        public delEformDataResponse delEformData(delEformDataRequest r) { throw NotServed(); }
        public UpdateUserSetupResponse UpdateUserSetup(UpdateUserSetupRequest r) { throw NotServed(); }
        public GetUnfinishedListPerDoctorResponse GetUnfinishedListPerDoctor(GetUnfinishedListPerDoctorRequest r) { throw NotServed(); }
        public doLoginResponse doLogin(doLoginRequest r) { throw NotServed(); }
        public GetMobileUserInfoResponse GetMobileUserInfo(GetMobileUserInfoRequest r) { throw NotServed(); }
        public checkPrintablePatientResponse checkPrintablePatient(checkPrintablePatientRequest r) { var b = r.Body; return new checkPrintablePatientResponse(new checkPrintablePatientResponseBody(store.checkPrintablePatient(b.instcd, b.pid, b.orddd, b.cretno))); }
        public getPenOptionsResponse getPenOptions(getPenOptionsRequest r) { var b = r.Body; return new getPenOptionsResponse(new getPenOptionsResponseBody(store.InstSetting(b.instcd, "penOptions"))); }
        public getZoomRateResponse getZoomRate(getZoomRateRequest r) { var b = r.Body; return new getZoomRateResponse(new getZoomRateResponseBody(store.InstSetting(b.instcd, "zoomRate"))); }
        public getPrintControlMsgResponse getPrintControlMsg(getPrintControlMsgRequest r) { var b = r.Body; return new getPrintControlMsgResponse(new getPrintControlMsgResponseBody(store.getPrintControlMsg(b.instcd, b.ordtype))); }
        public getPrintOnlyResponse getPrintOnly(getPrintOnlyRequest r) { var b = r.Body; return new getPrintOnlyResponse(new getPrintOnlyResponseBody(store.FormSetting(b.instcd, b.formcd, "printOnly"))); }
        public getMultiprintableResponse getMultiprintable(getMultiprintableRequest r) { var b = r.Body; return new getMultiprintableResponse(new getMultiprintableResponseBody(store.FormSetting(b.instcd, b.formcd, "multiPrint") == "Y" ? 1 : 0)); }
        public checkHardcdResponse checkHardcd(checkHardcdRequest r) { var b = r.Body; return new checkHardcdResponse(new checkHardcdResponseBody(store.checkHardcd(b.instcd, b.hardcdno, b.trgtcd))); }
        public GetBaseDataResponse GetBaseData(GetBaseDataRequest r) { var b = r.Body; return new GetBaseDataResponse(new GetBaseDataResponseBody(store.GetBaseData(b.instCd))); }
        public setSignImageResponse setSignImage(setSignImageRequest r) { throw NotServed(); }
        public getUserSignDataInfoResponse getUserSignDataInfo(getUserSignDataInfoRequest r) { throw NotServed(); }
        public getEmrDataStringResponse getEmrDataString(getEmrDataStringRequest r) { var b = r.Body; return new getEmrDataStringResponse(new getEmrDataStringResponseBody(store.getEmrDataString(b.flag, b.instcd, b.pid, b.indd, b.cretno, b.formCd))); }
        public GetErPatListResponse GetErPatList(GetErPatListRequest r) { var b = r.Body; return new GetErPatListResponse(new GetErPatListResponseBody(store.GetErPatList(b.srchDd, b.ordDeptCd, b.doctorId, b.pid, b.patientState, b.instCd))); }
        public GetPatientExListPCResponse GetPatientExListPC(GetPatientExListPCRequest r) { var b = r.Body; return new GetPatientExListPCResponse(new GetPatientExListPCResponseBody(store.GetPatientExListPC(b.ordType, b.toDd, b.fromDd, b.supportBaseCd, b.supportDeptCd, b.pid, b.patientState, b.mainDrYN, b.mainDrId))); }
        public GetSupportDeptListResponse GetSupportDeptList(GetSupportDeptListRequest r) { var b = r.Body; return new GetSupportDeptListResponse(new GetSupportDeptListResponseBody(store.GetSupportDeptList())); }
        public GetInspectingRoomNameResponse GetInspectingRoomName(GetInspectingRoomNameRequest r) { var b = r.Body; return new GetInspectingRoomNameResponse(new GetInspectingRoomNameResponseBody(store.GetInspectingRoomName(b.deptCd))); }
        public SetSupportUserDataResponse SetSupportUserData(SetSupportUserDataRequest r) { var b = r.Body; return new SetSupportUserDataResponse(new SetSupportUserDataResponseBody(store.SetSupportUserData(b.userId, b.baseCd, b.supportDeptCd, b.supportBaseCd, b.macAddr))); }
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class ConsentService : ConsentSvcSoap
    {
        readonly Store store;
        public ConsentService(Store store) { this.store = store; }
        static Exception NotServed() { return new NotSupportedException("not served by the stand-in"); }

        public bool CheckWebService() { throw NotServed(); }
        public getOcrType6FormsResponse getOcrType6Forms(getOcrType6FormsRequest r) { throw NotServed(); }
        public bool CheckDatabaseConnection() { throw NotServed(); }
        public GetCategoryForDropdownResponse GetCategoryForDropdown(GetCategoryForDropdownRequest r) { var b = r.Body; return new GetCategoryForDropdownResponse(new GetCategoryForDropdownResponseBody(store.GetCategoryForDropdown(b.instCd))); }
        public GetConsentListByUserNameResponse GetConsentListByUserName(GetConsentListByUserNameRequest r) { throw NotServed(); }
        public GetConsentListResponse GetConsentList(GetConsentListRequest r) { var b = r.Body; return new GetConsentListResponse(new GetConsentListResponseBody(store.GetConsentList(b.patientCode, b.startDt, b.endDt, b.consentState, b.instCd, b.userId))); }
        public GetConsentBySearchResponse GetConsentBySearch(GetConsentBySearchRequest r) { var b = r.Body; return new GetConsentBySearchResponse(new GetConsentBySearchResponseBody(store.GetConsentBySearch(b.categoryId, b.keyWord, b.instCd))); }
        public GetConsentByFormcdResponse GetConsentByFormcd(GetConsentByFormcdRequest r) { var b = r.Body; return new GetConsentByFormcdResponse(new GetConsentByFormcdResponseBody(store.GetConsentByFormcd(b.formCd, b.instCd))); }
        public GetConsentImageResponse GetConsentImage(GetConsentImageRequest r) { var b = r.Body; return new GetConsentImageResponse(new GetConsentImageResponseBody(store.GetConsentImage(b.consentMstRid))); }
        public SaveTempDataNewResponse SaveTempDataNew(SaveTempDataNewRequest r) { throw NotServed(); }
        public SaveTempDataResponse SaveTempData(SaveTempDataRequest r) { var b = r.Body; return new SaveTempDataResponse(new SaveTempDataResponseBody(store.SaveTempData(b))); }
        public SaveCompleteResponse SaveComplete(SaveCompleteRequest r) { throw NotServed(); }
        public SaveCompleteAllNewResponse SaveCompleteAllNew(SaveCompleteAllNewRequest r) { throw NotServed(); }
        public SaveCompleteAllResponse SaveCompleteAll(SaveCompleteAllRequest r) { var b = r.Body; return new SaveCompleteAllResponse(new SaveCompleteAllResponseBody(store.SaveCompleteAll(b))); }
        public SaveDeleteResponse SaveDelete(SaveDeleteRequest r) { var b = r.Body; return new SaveDeleteResponse(new SaveDeleteResponseBody(store.SaveDelete(b))); }
        public SavePrintOutResponse SavePrintOut(SavePrintOutRequest r) { var b = r.Body; return new SavePrintOutResponse(new SavePrintOutResponseBody(store.SavePrintOut(b))); }
        public SaveMedicalHistoryResponse SaveMedicalHistory(SaveMedicalHistoryRequest r) { throw NotServed(); }
        public SaveImageUploadInfoResponse SaveImageUploadInfo(SaveImageUploadInfoRequest r) { throw NotServed(); }
        public SaveImageSignInfoResponse SaveImageSignInfo(SaveImageSignInfoRequest r) { throw NotServed(); }
        public CheckConsentStateResponse CheckConsentState(CheckConsentStateRequest r) { var b = r.Body; return new CheckConsentStateResponse(new CheckConsentStateResponseBody(store.CheckConsentState(b.consentmstrid, b.consent_state))); }
        public getAgmtConsentDataResponse getAgmtConsentData(getAgmtConsentDataRequest r) { throw NotServed(); }
        public getOcrStringResponse getOcrString(getOcrStringRequest r) { var b = r.Body; return new getOcrStringResponse(new getOcrStringResponseBody(store.FormSetting(b.dutinstcd, b.formCd, "ocrString"))); }
        public getCertUseYnResponse getCertUseYn(getCertUseYnRequest r) { var b = r.Body; return new getCertUseYnResponse(new getCertUseYnResponseBody(store.FormSetting(b.dutinstcd, b.formCd, "certUseYn"))); }
        public getCertUseYnDataResponse getCertUseYnData(getCertUseYnDataRequest r) { throw NotServed(); }
        public getDualViewModeResponse getDualViewMode(getDualViewModeRequest r) { var b = r.Body; return new getDualViewModeResponse(new getDualViewModeResponseBody(store.getDualViewMode(b.dutinstcd, b.ipaddr))); }
        public updateCertifyCompleteResponse updateCertifyComplete(updateCertifyCompleteRequest r) { var b = r.Body; return new updateCertifyCompleteResponse(new updateCertifyCompleteResponseBody(store.updateCertifyComplete(b.consent_rids, b.ocrtags, b.instcd))); }
        public updatePrintHistoryResponse updatePrintHistory(updatePrintHistoryRequest r) { var b = r.Body; store.updatePrintHistory(b.pid, b.ocrtag, b.instcd); return new updatePrintHistoryResponse(new updatePrintHistoryResponseBody()); }
        public duplicateCertConsentResponse duplicateCertConsent(duplicateCertConsentRequest r) { throw NotServed(); }
        public checkJinJeongDocumentResponse checkJinJeongDocument(checkJinJeongDocumentRequest r) { var b = r.Body; return new checkJinJeongDocumentResponse(new checkJinJeongDocumentResponseBody(store.FormSetting(b.instcd, b.formcd, "jinjeong") == "Y" ? 1 : 0)); }
        public getLinkedAnstDocumentResponse getLinkedAnstDocument(getLinkedAnstDocumentRequest r) { var b = r.Body; return new getLinkedAnstDocumentResponse(new getLinkedAnstDocumentResponseBody(store.getLinkedAnstDocument(b.instcd))); }
        public checkOperationDocumentResponse checkOperationDocument(checkOperationDocumentRequest r) { var b = r.Body; return new checkOperationDocumentResponse(new checkOperationDocumentResponseBody(store.FormSetting(b.instcd, b.formCd, "opDoc") == "Y" ? "Y" : "N")); }
        public GetConsentFormXmlResponse GetConsentFormXml(GetConsentFormXmlRequest r) { throw NotServed(); }
        public GetConsentDateListResponse GetConsentDateList(GetConsentDateListRequest r) { var b = r.Body; return new GetConsentDateListResponse(new GetConsentDateListResponseBody(store.GetConsentDateList(b))); }
        public getSaveAllFlagResponse getSaveAllFlag(getSaveAllFlagRequest r) { var b = r.Body; return new getSaveAllFlagResponse(new getSaveAllFlagResponseBody(store.getSaveAllFlag(b.flagCd, b.userId))); }
        public SaveAutoCompleteAllResponse SaveAutoCompleteAll(SaveAutoCompleteAllRequest r) { var b = r.Body; return new SaveAutoCompleteAllResponse(new SaveAutoCompleteAllResponseBody(store.SaveAutoCompleteAll(b.userId, b.userName, b.macAddr, b.consentList))); }
    }
}
