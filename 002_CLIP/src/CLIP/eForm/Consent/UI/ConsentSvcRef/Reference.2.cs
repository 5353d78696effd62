namespace CLIP.eForm.Consent.UI.ConsentSvcRef {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SaveTempDataNewRequestBody {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string consentState;
        
        public SaveTempDataNewRequestBody() {
        }
        
        public SaveTempDataNewRequestBody(string userId, string patientCode, string clnDeptCode, int formRid, string formCd, int consentMstRid, int rewriteConsentMstRid, string formXml, string dataXml, string deviceType, string deviceIdentNo, string vistType, string hosType, string clnDate, string ward, string roomCd, int orderNo, string orderName, string orderCd, string ocrCode, int cretNo, string createUserName, string modifyUserName, string mainDrId, string userDeptCd, string pageCnt, string actKind, string clientType, string opRsrvNo, string consentState) {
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
            this.mainDrId = mainDrId;
            this.userDeptCd = userDeptCd;
            this.pageCnt = pageCnt;
            this.actKind = actKind;
            this.clientType = clientType;
            this.opRsrvNo = opRsrvNo;
            this.consentState = consentState;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SaveTempDataRequestBody {
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string consentState;
        
        public SaveTempDataRequestBody() {
        }
        
        public SaveTempDataRequestBody(string userId, string patientCode, string clnDeptCode, int formRid, string formCd, int consentMstRid, int rewriteConsentMstRid, string formXml, string dataXml, string deviceType, string deviceIdentNo, string vistType, string hosType, string clnDate, string ward, string roomCd, int orderNo, string orderName, string orderCd, string ocrCode, int cretNo, string createUserName, string modifyUserName, string mainDrId, string userDeptCd, string pageCnt, string actKind, string clientType, string opRsrvNo, string consentState) {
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
            this.mainDrId = mainDrId;
            this.userDeptCd = userDeptCd;
            this.pageCnt = pageCnt;
            this.actKind = actKind;
            this.clientType = clientType;
            this.opRsrvNo = opRsrvNo;
            this.consentState = consentState;
        }
    }
}
