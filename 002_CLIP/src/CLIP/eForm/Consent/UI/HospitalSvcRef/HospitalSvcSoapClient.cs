namespace CLIP.eForm.Consent.UI.HospitalSvcRef {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class HospitalSvcSoapClient : System.ServiceModel.ClientBase<CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap>, CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap {
        
        public HospitalSvcSoapClient() {
        }
        
        public HospitalSvcSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public HospitalSvcSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HospitalSvcSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public HospitalSvcSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool CheckWebService() {
            return base.Channel.CheckWebService();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        checkCendbServiceResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.checkCendbService(checkCendbServiceRequest request) {
            return base.Channel.checkCendbService(request);
        }
        
        public string checkCendbService() {
            checkCendbServiceRequest inValue = new checkCendbServiceRequest();
            inValue.Body = new checkCendbServiceRequestBody();
            checkCendbServiceResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).checkCendbService(inValue);
            return retVal.Body.checkCendbServiceResult;
        }
        
        public bool CheckDatabaseConnection() {
            return base.Channel.CheckDatabaseConnection();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetUserInfoResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetUserInfo(CLIP.eForm.Consent.UI.HospitalSvcRef.GetUserInfoRequest request) {
            return base.Channel.GetUserInfo(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.UserVO GetUserInfo(string userId, string instCd, string deptCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetUserInfoRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetUserInfoRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetUserInfoRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.instCd = instCd;
            inValue.Body.deptCd = deptCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetUserInfoResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetUserInfo(inValue);
            return retVal.Body.GetUserInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetTrmtDateListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetTrmtDateList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetTrmtDateListRequest request) {
            return base.Channel.GetTrmtDateList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.ClnDateForDropdownVO[] GetTrmtDateList(string patientNo, string searchClnDate, string searchType, string orddeptcd, string dutinstcd, string ordType) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetTrmtDateListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetTrmtDateListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetTrmtDateListRequestBody();
            inValue.Body.patientNo = patientNo;
            inValue.Body.searchClnDate = searchClnDate;
            inValue.Body.searchType = searchType;
            inValue.Body.orddeptcd = orddeptcd;
            inValue.Body.dutinstcd = dutinstcd;
            inValue.Body.ordType = ordType;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetTrmtDateListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetTrmtDateList(inValue);
            return retVal.Body.GetTrmtDateListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetPatientList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientListRequest request) {
            return base.Channel.GetPatientList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.PatListVO[] GetPatientList(string srchDd, string ordDeptCd, string doctorId, string pid, string patientState, string instCd, string wardCd, string userId, string myPatient, string jobKindCd, string drKind, string selectFlag, string srchYN) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientListRequestBody();
            inValue.Body.srchDd = srchDd;
            inValue.Body.ordDeptCd = ordDeptCd;
            inValue.Body.doctorId = doctorId;
            inValue.Body.pid = pid;
            inValue.Body.patientState = patientState;
            inValue.Body.instCd = instCd;
            inValue.Body.wardCd = wardCd;
            inValue.Body.userId = userId;
            inValue.Body.myPatient = myPatient;
            inValue.Body.jobKindCd = jobKindCd;
            inValue.Body.drKind = drKind;
            inValue.Body.selectFlag = selectFlag;
            inValue.Body.srchYN = srchYN;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetPatientList(inValue);
            return retVal.Body.GetPatientListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetDeptListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetDeptList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetDeptListRequest request) {
            return base.Channel.GetDeptList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.DeptListVO[] GetDeptList(string ordType, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetDeptListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetDeptListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetDeptListRequestBody();
            inValue.Body.ordType = ordType;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetDeptListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetDeptList(inValue);
            return retVal.Body.GetDeptListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetWardListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetWardList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetWardListRequest request) {
            return base.Channel.GetWardList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.DeptListVO[] GetWardList(string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetWardListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetWardListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetWardListRequestBody();
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetWardListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetWardList(inValue);
            return retVal.Body.GetWardListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetDoctorListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetDoctorList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetDoctorListRequest request) {
            return base.Channel.GetDoctorList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.DocListVO[] GetDoctorList(string srchDd, string ordDeptCd, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetDoctorListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetDoctorListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetDoctorListRequestBody();
            inValue.Body.srchDd = srchDd;
            inValue.Body.ordDeptCd = ordDeptCd;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetDoctorListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetDoctorList(inValue);
            return retVal.Body.GetDoctorListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.checkPatientSafetyMessageResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.checkPatientSafetyMessage(CLIP.eForm.Consent.UI.HospitalSvcRef.checkPatientSafetyMessageRequest request) {
            return base.Channel.checkPatientSafetyMessage(request);
        }
        
        public string checkPatientSafetyMessage(string type, string instCd, string pid, string orddd, int cretNo) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkPatientSafetyMessageRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkPatientSafetyMessageRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkPatientSafetyMessageRequestBody();
            inValue.Body.type = type;
            inValue.Body.instCd = instCd;
            inValue.Body.pid = pid;
            inValue.Body.orddd = orddd;
            inValue.Body.cretNo = cretNo;
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkPatientSafetyMessageResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).checkPatientSafetyMessage(inValue);
            return retVal.Body.checkPatientSafetyMessageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetSrchPatInfoResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetSrchPatInfo(CLIP.eForm.Consent.UI.HospitalSvcRef.GetSrchPatInfoRequest request) {
            return base.Channel.GetSrchPatInfo(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.PatInfoListVO[] GetSrchPatInfo(string srchcond, string pid, string hngnm, string rrgstno1, string rrgstno2, string dutinstcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetSrchPatInfoRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetSrchPatInfoRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetSrchPatInfoRequestBody();
            inValue.Body.srchcond = srchcond;
            inValue.Body.pid = pid;
            inValue.Body.hngnm = hngnm;
            inValue.Body.rrgstno1 = rrgstno1;
            inValue.Body.rrgstno2 = rrgstno2;
            inValue.Body.dutinstcd = dutinstcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetSrchPatInfoResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetSrchPatInfo(inValue);
            return retVal.Body.GetSrchPatInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientInfoResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetPatientInfo(CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientInfoRequest request) {
            return base.Channel.GetPatientInfo(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.PatientVO[] GetPatientInfo(string pid, string inDd, string ordType, string ordDeptCd, string cretNo, string instCd, string opRsrvNo) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientInfoRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientInfoRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientInfoRequestBody();
            inValue.Body.pid = pid;
            inValue.Body.inDd = inDd;
            inValue.Body.ordType = ordType;
            inValue.Body.ordDeptCd = ordDeptCd;
            inValue.Body.cretNo = cretNo;
            inValue.Body.instCd = instCd;
            inValue.Body.opRsrvNo = opRsrvNo;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientInfoResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetPatientInfo(inValue);
            return retVal.Body.GetPatientInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetConsentSetListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetConsentSetList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetConsentSetListRequest request) {
            return base.Channel.GetConsentSetList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.ConsentFormListVO[] GetConsentSetList(string userId, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetConsentSetListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetConsentSetListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetConsentSetListRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetConsentSetListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetConsentSetList(inValue);
            return retVal.Body.GetConsentSetListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.SetUserFormSetListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.SetUserFormSetList(CLIP.eForm.Consent.UI.HospitalSvcRef.SetUserFormSetListRequest request) {
            return base.Channel.SetUserFormSetList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData SetUserFormSetList(string userId, string formCd, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.SetUserFormSetListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.SetUserFormSetListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.SetUserFormSetListRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.formCd = formCd;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.SetUserFormSetListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).SetUserFormSetList(inValue);
            return retVal.Body.SetUserFormSetListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.DelUserFormSetListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.DelUserFormSetList(CLIP.eForm.Consent.UI.HospitalSvcRef.DelUserFormSetListRequest request) {
            return base.Channel.DelUserFormSetList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData DelUserFormSetList(string userId, string formCd, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.DelUserFormSetListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.DelUserFormSetListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.DelUserFormSetListRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.formCd = formCd;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.DelUserFormSetListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).DelUserFormSetList(inValue);
            return retVal.Body.DelUserFormSetListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.checkOcrDupResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.checkOcrDup(CLIP.eForm.Consent.UI.HospitalSvcRef.checkOcrDupRequest request) {
            return base.Channel.checkOcrDup(request);
        }
        
        public int checkOcrDup(string instCd, string ocrtag) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkOcrDupRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkOcrDupRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkOcrDupRequestBody();
            inValue.Body.instCd = instCd;
            inValue.Body.ocrtag = ocrtag;
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkOcrDupResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).checkOcrDup(inValue);
            return retVal.Body.checkOcrDupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetOcrTagResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetOcrTag(CLIP.eForm.Consent.UI.HospitalSvcRef.GetOcrTagRequest request) {
            return base.Channel.GetOcrTag(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData GetOcrTag(string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetOcrTagRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetOcrTagRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetOcrTagRequestBody();
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetOcrTagResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetOcrTag(inValue);
            return retVal.Body.GetOcrTagResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetSignImageResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetSignImage(CLIP.eForm.Consent.UI.HospitalSvcRef.GetSignImageRequest request) {
            return base.Channel.GetSignImage(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.UserSignImageVO GetSignImage(string userId, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetSignImageRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetSignImageRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetSignImageRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetSignImageResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetSignImage(inValue);
            return retVal.Body.GetSignImageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetDiagNameListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetDiagNameList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetDiagNameListRequest request) {
            return base.Channel.GetDiagNameList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.ArrayOfString GetDiagNameList(string pid, string orddd, string dutinstcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetDiagNameListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetDiagNameListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetDiagNameListRequestBody();
            inValue.Body.pid = pid;
            inValue.Body.orddd = orddd;
            inValue.Body.dutinstcd = dutinstcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetDiagNameListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetDiagNameList(inValue);
            return retVal.Body.GetDiagNameListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetFileNameResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetFileName(CLIP.eForm.Consent.UI.HospitalSvcRef.GetFileNameRequest request) {
            return base.Channel.GetFileName(request);
        }
        
        public string GetFileName(string pid, string ordtype, string orddd, string dschdd, string cretno, string filesize, string formcd, string pageno, string ocrtag, string userid, string orddeptcd, string dutinstcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetFileNameRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetFileNameRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetFileNameRequestBody();
            inValue.Body.pid = pid;
            inValue.Body.ordtype = ordtype;
            inValue.Body.orddd = orddd;
            inValue.Body.dschdd = dschdd;
            inValue.Body.cretno = cretno;
            inValue.Body.filesize = filesize;
            inValue.Body.formcd = formcd;
            inValue.Body.pageno = pageno;
            inValue.Body.ocrtag = ocrtag;
            inValue.Body.userid = userid;
            inValue.Body.orddeptcd = orddeptcd;
            inValue.Body.dutinstcd = dutinstcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetFileNameResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetFileName(inValue);
            return retVal.Body.GetFileNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.delEformDataResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.delEformData(CLIP.eForm.Consent.UI.HospitalSvcRef.delEformDataRequest request) {
            return base.Channel.delEformData(request);
        }
        
        public void delEformData(string pid, string ordtype, string orddd, string dschdd, string cretno, string formcd, string ocrtag, string userid, string username, string consentmstrid, string hostype, string orddeptcd, string dutinstcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.delEformDataRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.delEformDataRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.delEformDataRequestBody();
            inValue.Body.pid = pid;
            inValue.Body.ordtype = ordtype;
            inValue.Body.orddd = orddd;
            inValue.Body.dschdd = dschdd;
            inValue.Body.cretno = cretno;
            inValue.Body.formcd = formcd;
            inValue.Body.ocrtag = ocrtag;
            inValue.Body.userid = userid;
            inValue.Body.username = username;
            inValue.Body.consentmstrid = consentmstrid;
            inValue.Body.hostype = hostype;
            inValue.Body.orddeptcd = orddeptcd;
            inValue.Body.dutinstcd = dutinstcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.delEformDataResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).delEformData(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.UpdateUserSetupResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.UpdateUserSetup(CLIP.eForm.Consent.UI.HospitalSvcRef.UpdateUserSetupRequest request) {
            return base.Channel.UpdateUserSetup(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData UpdateUserSetup(string userId, string status, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.UpdateUserSetupRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.UpdateUserSetupRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.UpdateUserSetupRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.status = status;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.UpdateUserSetupResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).UpdateUserSetup(inValue);
            return retVal.Body.UpdateUserSetupResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetUnfinishedListPerDoctorResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetUnfinishedListPerDoctor(CLIP.eForm.Consent.UI.HospitalSvcRef.GetUnfinishedListPerDoctorRequest request) {
            return base.Channel.GetUnfinishedListPerDoctor(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.UnFinishedListVO[] GetUnfinishedListPerDoctor(string userid, string status, string fromdd, string todd, string dutinstcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetUnfinishedListPerDoctorRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetUnfinishedListPerDoctorRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetUnfinishedListPerDoctorRequestBody();
            inValue.Body.userid = userid;
            inValue.Body.status = status;
            inValue.Body.fromdd = fromdd;
            inValue.Body.todd = todd;
            inValue.Body.dutinstcd = dutinstcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetUnfinishedListPerDoctorResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetUnfinishedListPerDoctor(inValue);
            return retVal.Body.GetUnfinishedListPerDoctorResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.doLoginResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.doLogin(CLIP.eForm.Consent.UI.HospitalSvcRef.doLoginRequest request) {
            return base.Channel.doLogin(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.UserLoginDeptList[] doLogin(string userid, string pwd, string dutinstcd, string certSucc) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.doLoginRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.doLoginRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.doLoginRequestBody();
            inValue.Body.userid = userid;
            inValue.Body.pwd = pwd;
            inValue.Body.dutinstcd = dutinstcd;
            inValue.Body.certSucc = certSucc;
            CLIP.eForm.Consent.UI.HospitalSvcRef.doLoginResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).doLogin(inValue);
            return retVal.Body.doLoginResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetMobileUserInfoResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetMobileUserInfo(CLIP.eForm.Consent.UI.HospitalSvcRef.GetMobileUserInfoRequest request) {
            return base.Channel.GetMobileUserInfo(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.MobileUserInfo GetMobileUserInfo(string userid, string dutplceinstcd, string dutplcecd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetMobileUserInfoRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetMobileUserInfoRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetMobileUserInfoRequestBody();
            inValue.Body.userid = userid;
            inValue.Body.dutplceinstcd = dutplceinstcd;
            inValue.Body.dutplcecd = dutplcecd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetMobileUserInfoResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetMobileUserInfo(inValue);
            return retVal.Body.GetMobileUserInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.checkPrintablePatientResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.checkPrintablePatient(CLIP.eForm.Consent.UI.HospitalSvcRef.checkPrintablePatientRequest request) {
            return base.Channel.checkPrintablePatient(request);
        }
        
        public int checkPrintablePatient(string instcd, string pid, string orddd, string cretno) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkPrintablePatientRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkPrintablePatientRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkPrintablePatientRequestBody();
            inValue.Body.instcd = instcd;
            inValue.Body.pid = pid;
            inValue.Body.orddd = orddd;
            inValue.Body.cretno = cretno;
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkPrintablePatientResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).checkPrintablePatient(inValue);
            return retVal.Body.checkPrintablePatientResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getPenOptionsResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getPenOptions(CLIP.eForm.Consent.UI.HospitalSvcRef.getPenOptionsRequest request) {
            return base.Channel.getPenOptions(request);
        }
        
        public string getPenOptions(string instcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getPenOptionsRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getPenOptionsRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getPenOptionsRequestBody();
            inValue.Body.instcd = instcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getPenOptionsResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getPenOptions(inValue);
            return retVal.Body.getPenOptionsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getZoomRateResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getZoomRate(CLIP.eForm.Consent.UI.HospitalSvcRef.getZoomRateRequest request) {
            return base.Channel.getZoomRate(request);
        }
        
        public string getZoomRate(string instcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getZoomRateRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getZoomRateRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getZoomRateRequestBody();
            inValue.Body.instcd = instcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getZoomRateResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getZoomRate(inValue);
            return retVal.Body.getZoomRateResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintControlMsgResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getPrintControlMsg(CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintControlMsgRequest request) {
            return base.Channel.getPrintControlMsg(request);
        }
        
        public string getPrintControlMsg(string instcd, string ordtype) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintControlMsgRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintControlMsgRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintControlMsgRequestBody();
            inValue.Body.instcd = instcd;
            inValue.Body.ordtype = ordtype;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintControlMsgResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getPrintControlMsg(inValue);
            return retVal.Body.getPrintControlMsgResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintOnlyResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getPrintOnly(CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintOnlyRequest request) {
            return base.Channel.getPrintOnly(request);
        }
        
        public string getPrintOnly(string instcd, string formcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintOnlyRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintOnlyRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintOnlyRequestBody();
            inValue.Body.instcd = instcd;
            inValue.Body.formcd = formcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getPrintOnlyResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getPrintOnly(inValue);
            return retVal.Body.getPrintOnlyResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getMultiprintableResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getMultiprintable(CLIP.eForm.Consent.UI.HospitalSvcRef.getMultiprintableRequest request) {
            return base.Channel.getMultiprintable(request);
        }
        
        public int getMultiprintable(string instcd, string formcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getMultiprintableRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getMultiprintableRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getMultiprintableRequestBody();
            inValue.Body.instcd = instcd;
            inValue.Body.formcd = formcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getMultiprintableResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getMultiprintable(inValue);
            return retVal.Body.getMultiprintableResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.checkHardcdResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.checkHardcd(CLIP.eForm.Consent.UI.HospitalSvcRef.checkHardcdRequest request) {
            return base.Channel.checkHardcd(request);
        }
        
        public int checkHardcd(string instcd, string hardcdno, string trgtcd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkHardcdRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkHardcdRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.checkHardcdRequestBody();
            inValue.Body.instcd = instcd;
            inValue.Body.hardcdno = hardcdno;
            inValue.Body.trgtcd = trgtcd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.checkHardcdResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).checkHardcd(inValue);
            return retVal.Body.checkHardcdResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetBaseDataResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetBaseData(CLIP.eForm.Consent.UI.HospitalSvcRef.GetBaseDataRequest request) {
            return base.Channel.GetBaseData(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData GetBaseData(string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetBaseDataRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetBaseDataRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetBaseDataRequestBody();
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetBaseDataResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetBaseData(inValue);
            return retVal.Body.GetBaseDataResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.setSignImageResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.setSignImage(CLIP.eForm.Consent.UI.HospitalSvcRef.setSignImageRequest request) {
            return base.Channel.setSignImage(request);
        }
        
        public string setSignImage(string instCd, string userId, string signSeq, string inptId, string signImage) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.setSignImageRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.setSignImageRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.setSignImageRequestBody();
            inValue.Body.instCd = instCd;
            inValue.Body.userId = userId;
            inValue.Body.signSeq = signSeq;
            inValue.Body.inptId = inptId;
            inValue.Body.signImage = signImage;
            CLIP.eForm.Consent.UI.HospitalSvcRef.setSignImageResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).setSignImage(inValue);
            return retVal.Body.setSignImageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getUserSignDataInfoResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getUserSignDataInfo(CLIP.eForm.Consent.UI.HospitalSvcRef.getUserSignDataInfoRequest request) {
            return base.Channel.getUserSignDataInfo(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.UserSignDataVo getUserSignDataInfo(string instCd, string userId) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getUserSignDataInfoRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getUserSignDataInfoRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getUserSignDataInfoRequestBody();
            inValue.Body.instCd = instCd;
            inValue.Body.userId = userId;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getUserSignDataInfoResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getUserSignDataInfo(inValue);
            return retVal.Body.getUserSignDataInfoResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.getEmrDataStringResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.getEmrDataString(CLIP.eForm.Consent.UI.HospitalSvcRef.getEmrDataStringRequest request) {
            return base.Channel.getEmrDataString(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData getEmrDataString(string flag, string instcd, string pid, string indd, string cretno, string formCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.getEmrDataStringRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.getEmrDataStringRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.getEmrDataStringRequestBody();
            inValue.Body.flag = flag;
            inValue.Body.instcd = instcd;
            inValue.Body.pid = pid;
            inValue.Body.indd = indd;
            inValue.Body.cretno = cretno;
            inValue.Body.formCd = formCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.getEmrDataStringResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).getEmrDataString(inValue);
            return retVal.Body.getEmrDataStringResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetErPatListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetErPatList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetErPatListRequest request) {
            return base.Channel.GetErPatList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.PatListVO[] GetErPatList(string srchDd, string ordDeptCd, string doctorId, string pid, string patientState, string instCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetErPatListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetErPatListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetErPatListRequestBody();
            inValue.Body.srchDd = srchDd;
            inValue.Body.ordDeptCd = ordDeptCd;
            inValue.Body.doctorId = doctorId;
            inValue.Body.pid = pid;
            inValue.Body.patientState = patientState;
            inValue.Body.instCd = instCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetErPatListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetErPatList(inValue);
            return retVal.Body.GetErPatListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientExListPCResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetPatientExListPC(CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientExListPCRequest request) {
            return base.Channel.GetPatientExListPC(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.PatListVO[] GetPatientExListPC(string ordType, string toDd, string fromDd, string supportBaseCd, string supportDeptCd, string pid, string patientState, string mainDrYN, string mainDrId) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientExListPCRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientExListPCRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientExListPCRequestBody();
            inValue.Body.ordType = ordType;
            inValue.Body.toDd = toDd;
            inValue.Body.fromDd = fromDd;
            inValue.Body.supportBaseCd = supportBaseCd;
            inValue.Body.supportDeptCd = supportDeptCd;
            inValue.Body.pid = pid;
            inValue.Body.patientState = patientState;
            inValue.Body.mainDrYN = mainDrYN;
            inValue.Body.mainDrId = mainDrId;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetPatientExListPCResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetPatientExListPC(inValue);
            return retVal.Body.GetPatientExListPCResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetSupportDeptListResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetSupportDeptList(CLIP.eForm.Consent.UI.HospitalSvcRef.GetSupportDeptListRequest request) {
            return base.Channel.GetSupportDeptList(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.DeptListVO[] GetSupportDeptList() {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetSupportDeptListRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetSupportDeptListRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetSupportDeptListRequestBody();
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetSupportDeptListResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetSupportDeptList(inValue);
            return retVal.Body.GetSupportDeptListResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.GetInspectingRoomNameResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.GetInspectingRoomName(CLIP.eForm.Consent.UI.HospitalSvcRef.GetInspectingRoomNameRequest request) {
            return base.Channel.GetInspectingRoomName(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.InspectionVO[] GetInspectingRoomName(string deptCd) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetInspectingRoomNameRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetInspectingRoomNameRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.GetInspectingRoomNameRequestBody();
            inValue.Body.deptCd = deptCd;
            CLIP.eForm.Consent.UI.HospitalSvcRef.GetInspectingRoomNameResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).GetInspectingRoomName(inValue);
            return retVal.Body.GetInspectingRoomNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CLIP.eForm.Consent.UI.HospitalSvcRef.SetSupportUserDataResponse CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap.SetSupportUserData(CLIP.eForm.Consent.UI.HospitalSvcRef.SetSupportUserDataRequest request) {
            return base.Channel.SetSupportUserData(request);
        }
        
        public CLIP.eForm.Consent.UI.HospitalSvcRef.SingleReturnData SetSupportUserData(string userId, string baseCd, string supportDeptCd, string supportBaseCd, string macAddr) {
            CLIP.eForm.Consent.UI.HospitalSvcRef.SetSupportUserDataRequest inValue = new CLIP.eForm.Consent.UI.HospitalSvcRef.SetSupportUserDataRequest();
            inValue.Body = new CLIP.eForm.Consent.UI.HospitalSvcRef.SetSupportUserDataRequestBody();
            inValue.Body.userId = userId;
            inValue.Body.baseCd = baseCd;
            inValue.Body.supportDeptCd = supportDeptCd;
            inValue.Body.supportBaseCd = supportBaseCd;
            inValue.Body.macAddr = macAddr;
            CLIP.eForm.Consent.UI.HospitalSvcRef.SetSupportUserDataResponse retVal = ((CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoap)(this)).SetSupportUserData(inValue);
            return retVal.Body.SetSupportUserDataResult;
        }
    }
}
