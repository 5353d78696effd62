namespace CLIP.eForm.Consent.UI.ConsentSvcRef {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SavePrintOutRequestBody {
        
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
        public int reissueConsentMstRid;
        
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

        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue = false, Order = 28)]
        public string opRsrvNo;

        public SavePrintOutRequestBody() {
        }    
        
        public SavePrintOutRequestBody(string userId, string patientCode, string clnDeptCode, int formRid, string formCd, int consentMstRid, int reissueConsentMstRid, string formXml, string dataXml, string deviceType, string deviceIdentNo, string vistType, string hosType, string clnDate, string ward, string roomcd, int orderNo, string orderName, string orderCd, string ocrCode, int cretno, string createUserName, string modifyUserName, string mainDrId, string userDeptCd, string pageCnt, string actKind, string clientType, string opRsrvNo) {
            this.userId = userId;
            this.patientCode = patientCode;
            this.clnDeptCode = clnDeptCode;
            this.formRid = formRid;
            this.formCd = formCd;
            this.consentMstRid = consentMstRid;
            this.reissueConsentMstRid = reissueConsentMstRid;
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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class SaveMedicalHistoryRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string patientCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string clnDate;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string bp;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string dm;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string heart;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string kidney;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string respiration;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string hx;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string allergy;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string drug;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string smoking;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string idio;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string nacrotics;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string airway;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string hemorrhage;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string status_etc;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string userId;
        
        public SaveMedicalHistoryRequestBody() {
        }
        
        public SaveMedicalHistoryRequestBody(string patientCode, string clnDate, string bp, string dm, string heart, string kidney, string respiration, string hx, string allergy, string drug, string smoking, string idio, string nacrotics, string airway, string hemorrhage, string status_etc, string userId) {
            this.patientCode = patientCode;
            this.clnDate = clnDate;
            this.bp = bp;
            this.dm = dm;
            this.heart = heart;
            this.kidney = kidney;
            this.respiration = respiration;
            this.hx = hx;
            this.allergy = allergy;
            this.drug = drug;
            this.smoking = smoking;
            this.idio = idio;
            this.nacrotics = nacrotics;
            this.airway = airway;
            this.hemorrhage = hemorrhage;
            this.status_etc = status_etc;
            this.userId = userId;
        }
    }
}
