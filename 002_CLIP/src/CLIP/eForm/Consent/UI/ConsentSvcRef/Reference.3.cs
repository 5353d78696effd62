namespace CLIP.eForm.Consent.UI.ConsentSvcRef {

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SaveCompleteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string patientCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string clnDeptCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int formRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string formCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int consentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int rewriteConsentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string formXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string dataXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string deviceType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string deviceIdentNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string vistType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string hosType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string clnDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ward;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string roomcd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int orderNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string orderName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string orderCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string ocrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public int cretno;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string createUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string modifyUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string mainDrId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string userDeptCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string pageCnt;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string actKind;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string clientType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string opRsrvNo;
        
        public SaveCompleteRequestBody() {
        }
        
        public SaveCompleteRequestBody(string userId, string patientCode, string clnDeptCode, int formRid, string formCd, int consentMstRid, int rewriteConsentMstRid, string formXml, string dataXml, string deviceType, string deviceIdentNo, string vistType, string hosType, string clnDate, string ward, string roomcd, int orderNo, string orderName, string orderCd, string ocrCode, int cretno, string createUserName, string modifyUserName, string mainDrId, string userDeptCd, string pageCnt, string actKind, string clientType, string opRsrvNo) {
            this.userId = userId;
            this.patientCode = patientCode;
            this.clnDeptCode = clnDeptCode;
            this.formRid = formRid;
            this.formCd = formCd;
            this.consentMstRid = consentMstRid;
            this.rewriteConsentMstRid = rewriteConsentMstRid;
            this.formXml = formXml;
            this.dataXml = dataXml;
            this.deviceType = deviceType;
            this.deviceIdentNo = deviceIdentNo;
            this.vistType = vistType;
            this.hosType = hosType;
            this.clnDate = clnDate;
            this.ward = ward;
            this.roomcd = roomcd;
            this.orderNo = orderNo;
            this.orderName = orderName;
            this.orderCd = orderCd;
            this.ocrCode = ocrCode;
            this.cretno = cretno;
            this.createUserName = createUserName;
            this.modifyUserName = modifyUserName;
            this.mainDrId = mainDrId;
            this.userDeptCd = userDeptCd;
            this.pageCnt = pageCnt;
            this.actKind = actKind;
            this.clientType = clientType;
            this.opRsrvNo = opRsrvNo;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SaveCompleteAllNewRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string patientCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string clnDeptCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int formRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string formCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int consentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int rewriteConsentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string formXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string dataXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string deviceType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string deviceIdentNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string vistType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string hosType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string clnDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ward;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string roomCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int orderNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string orderName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string orderCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string ocrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public int cretNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string createUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string modifyUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string imageFileJson;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string certTarget;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string certResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string dschDd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string consentState;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string mainDrId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string userDeptCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string pageCnt;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string actKind;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string clientType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string opRsrvNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string fileSize;
        
        public SaveCompleteAllNewRequestBody() {
        }
        
        public SaveCompleteAllNewRequestBody(string userId, string patientCode, string clnDeptCode, int formRid, string formCd, int consentMstRid, int rewriteConsentMstRid, string formXml, string dataXml, string deviceType, string deviceIdentNo, string vistType, string hosType, string clnDate, string ward, string roomCd, int orderNo, string orderName, string orderCd, string ocrCode, int cretNo, string createUserName, string modifyUserName, string imageFileJson, string certTarget, string certResult, string dschDd, string consentState, string mainDrId, string userDeptCd, string pageCnt, string actKind, string clientType, string opRsrvNo, string fileSize) {
            this.userId = userId;
            this.patientCode = patientCode;
            this.clnDeptCode = clnDeptCode;
            this.formRid = formRid;
            this.formCd = formCd;
            this.consentMstRid = consentMstRid;
            this.rewriteConsentMstRid = rewriteConsentMstRid;
            this.formXml = formXml;
            this.dataXml = dataXml;
            this.deviceType = deviceType;
            this.deviceIdentNo = deviceIdentNo;
            this.vistType = vistType;
            this.hosType = hosType;
            this.clnDate = clnDate;
            this.ward = ward;
            this.roomCd = roomCd;
            this.orderNo = orderNo;
            this.orderName = orderName;
            this.orderCd = orderCd;
            this.ocrCode = ocrCode;
            this.cretNo = cretNo;
            this.createUserName = createUserName;
            this.modifyUserName = modifyUserName;
            this.imageFileJson = imageFileJson;
            this.certTarget = certTarget;
            this.certResult = certResult;
            this.dschDd = dschDd;
            this.consentState = consentState;
            this.mainDrId = mainDrId;
            this.userDeptCd = userDeptCd;
            this.pageCnt = pageCnt;
            this.actKind = actKind;
            this.clientType = clientType;
            this.opRsrvNo = opRsrvNo;
            this.fileSize = fileSize;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SaveCompleteAllRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string patientCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string clnDeptCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int formRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string formCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=5)]
        public int consentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=6)]
        public int rewriteConsentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string formXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string dataXml;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string deviceType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string deviceIdentNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string vistType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string hosType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string clnDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string ward;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string roomCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=16)]
        public int orderNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string orderName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string orderCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string ocrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=20)]
        public int cretNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string createUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string modifyUserName;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string imageFileJson;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string certTarget;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string certResult;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string dschDd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string consentState;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string mainDrId;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string userDeptCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string pageCnt;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string actKind;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string clientType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string opRsrvNo;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string fileSize;
        
        public SaveCompleteAllRequestBody() {
        }
        
        public SaveCompleteAllRequestBody(string userId, string patientCode, string clnDeptCode, int formRid, string formCd, int consentMstRid, int rewriteConsentMstRid, string formXml, string dataXml, string deviceType, string deviceIdentNo, string vistType, string hosType, string clnDate, string ward, string roomCd, int orderNo, string orderName, string orderCd, string ocrCode, int cretNo, string createUserName, string modifyUserName, string imageFileJson, string certTarget, string certResult, string dschDd, string consentState, string mainDrId, string userDeptCd, string pageCnt, string actKind, string clientType, string opRsrvNo, string fileSize) {
            this.userId = userId;
            this.patientCode = patientCode;
            this.clnDeptCode = clnDeptCode;
            this.formRid = formRid;
            this.formCd = formCd;
            this.consentMstRid = consentMstRid;
            this.rewriteConsentMstRid = rewriteConsentMstRid;
            this.formXml = formXml;
            this.dataXml = dataXml;
            this.deviceType = deviceType;
            this.deviceIdentNo = deviceIdentNo;
            this.vistType = vistType;
            this.hosType = hosType;
            this.clnDate = clnDate;
            this.ward = ward;
            this.roomCd = roomCd;
            this.orderNo = orderNo;
            this.orderName = orderName;
            this.orderCd = orderCd;
            this.ocrCode = ocrCode;
            this.cretNo = cretNo;
            this.createUserName = createUserName;
            this.modifyUserName = modifyUserName;
            this.imageFileJson = imageFileJson;
            this.certTarget = certTarget;
            this.certResult = certResult;
            this.dschDd = dschDd;
            this.consentState = consentState;
            this.mainDrId = mainDrId;
            this.userDeptCd = userDeptCd;
            this.pageCnt = pageCnt;
            this.actKind = actKind;
            this.clientType = clientType;
            this.opRsrvNo = opRsrvNo;
            this.fileSize = fileSize;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SaveDeleteRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string userId;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int consentMstRid;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string patientCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string clnDeptCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string formCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string vistType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string hosType;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string clnDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string reasonForUseN;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ocrCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=10)]
        public int cretno;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string userDeptCd;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string pageCnt;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string actKind;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string clientType;
        
        public SaveDeleteRequestBody() {
        }
        
        public SaveDeleteRequestBody(string userId, int consentMstRid, string patientCode, string clnDeptCode, string formCd, string vistType, string hosType, string clnDate, string reasonForUseN, string ocrCode, int cretno, string userDeptCd, string pageCnt, string actKind, string clientType) {
            this.userId = userId;
            this.consentMstRid = consentMstRid;
            this.patientCode = patientCode;
            this.clnDeptCode = clnDeptCode;
            this.formCd = formCd;
            this.vistType = vistType;
            this.hosType = hosType;
            this.clnDate = clnDate;
            this.reasonForUseN = reasonForUseN;
            this.ocrCode = ocrCode;
            this.cretno = cretno;
            this.userDeptCd = userDeptCd;
            this.pageCnt = pageCnt;
            this.actKind = actKind;
            this.clientType = clientType;
        }
    }
}
