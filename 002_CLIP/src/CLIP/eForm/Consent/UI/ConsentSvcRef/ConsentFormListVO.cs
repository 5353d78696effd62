namespace CLIP.eForm.Consent.UI.ConsentSvcRef {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsentFormListVO", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ConsentFormListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int consentMstRidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string createUserIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string createUserNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string modifyUserIdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string modifyUserNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string createDatetimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ocrTagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string inDdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordTypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordDeptCdField;

        private int cretNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string opRsrvNoField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string patientNameField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string consentStateField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string consentStateEngField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formCdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formGuidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formNameField;

        private int formRidField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string printOnlyField;

        private int printCntField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ocrTagPrntYnField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string formPrntNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string certUseYnField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string opDiagNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string opNmField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDrFlagField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string linkFormCdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jinjeongCdField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DrOnlyField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int consentMstRid {
            get {
                return this.consentMstRidField;
            }
            set {
                if ((this.consentMstRidField.Equals(value) != true)) {
                    this.consentMstRidField = value;
                    this.RaisePropertyChanged("consentMstRid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string createUserId {
            get {
                return this.createUserIdField;
            }
            set {
                if ((object.ReferenceEquals(this.createUserIdField, value) != true)) {
                    this.createUserIdField = value;
                    this.RaisePropertyChanged("createUserId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string createUserName {
            get {
                return this.createUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.createUserNameField, value) != true)) {
                    this.createUserNameField = value;
                    this.RaisePropertyChanged("createUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string modifyUserId {
            get {
                return this.modifyUserIdField;
            }
            set {
                if ((object.ReferenceEquals(this.modifyUserIdField, value) != true)) {
                    this.modifyUserIdField = value;
                    this.RaisePropertyChanged("modifyUserId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string modifyUserName {
            get {
                return this.modifyUserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.modifyUserNameField, value) != true)) {
                    this.modifyUserNameField = value;
                    this.RaisePropertyChanged("modifyUserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string createDatetime {
            get {
                return this.createDatetimeField;
            }
            set {
                if ((object.ReferenceEquals(this.createDatetimeField, value) != true)) {
                    this.createDatetimeField = value;
                    this.RaisePropertyChanged("createDatetime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string ocrTag {
            get {
                return this.ocrTagField;
            }
            set {
                if ((object.ReferenceEquals(this.ocrTagField, value) != true)) {
                    this.ocrTagField = value;
                    this.RaisePropertyChanged("ocrTag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string pid {
            get {
                return this.pidField;
            }
            set {
                if ((object.ReferenceEquals(this.pidField, value) != true)) {
                    this.pidField = value;
                    this.RaisePropertyChanged("pid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string inDd {
            get {
                return this.inDdField;
            }
            set {
                if ((object.ReferenceEquals(this.inDdField, value) != true)) {
                    this.inDdField = value;
                    this.RaisePropertyChanged("inDd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ordType {
            get {
                return this.ordTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ordTypeField, value) != true)) {
                    this.ordTypeField = value;
                    this.RaisePropertyChanged("ordType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string ordDeptCd {
            get {
                return this.ordDeptCdField;
            }
            set {
                if ((object.ReferenceEquals(this.ordDeptCdField, value) != true)) {
                    this.ordDeptCdField = value;
                    this.RaisePropertyChanged("ordDeptCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        public int cretNo {
            get {
                return this.cretNoField;
            }
            set {
                if ((this.cretNoField.Equals(value) != true)) {
                    this.cretNoField = value;
                    this.RaisePropertyChanged("cretNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string opRsrvNo {
            get {
                return this.opRsrvNoField;
            }
            set {
                if ((object.ReferenceEquals(this.opRsrvNoField, value) != true)) {
                    this.opRsrvNoField = value;
                    this.RaisePropertyChanged("opRsrvNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string patientName {
            get {
                return this.patientNameField;
            }
            set {
                if ((object.ReferenceEquals(this.patientNameField, value) != true)) {
                    this.patientNameField = value;
                    this.RaisePropertyChanged("patientName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string consentState {
            get {
                return this.consentStateField;
            }
            set {
                if ((object.ReferenceEquals(this.consentStateField, value) != true)) {
                    this.consentStateField = value;
                    this.RaisePropertyChanged("consentState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string consentStateEng {
            get {
                return this.consentStateEngField;
            }
            set {
                if ((object.ReferenceEquals(this.consentStateEngField, value) != true)) {
                    this.consentStateEngField = value;
                    this.RaisePropertyChanged("consentStateEng");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string formCd {
            get {
                return this.formCdField;
            }
            set {
                if ((object.ReferenceEquals(this.formCdField, value) != true)) {
                    this.formCdField = value;
                    this.RaisePropertyChanged("formCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string formGuid {
            get {
                return this.formGuidField;
            }
            set {
                if ((object.ReferenceEquals(this.formGuidField, value) != true)) {
                    this.formGuidField = value;
                    this.RaisePropertyChanged("formGuid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string formName {
            get {
                return this.formNameField;
            }
            set {
                if ((object.ReferenceEquals(this.formNameField, value) != true)) {
                    this.formNameField = value;
                    this.RaisePropertyChanged("formName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=19)]
        public int formRid {
            get {
                return this.formRidField;
            }
            set {
                if ((this.formRidField.Equals(value) != true)) {
                    this.formRidField = value;
                    this.RaisePropertyChanged("formRid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
        public string printOnly {
            get {
                return this.printOnlyField;
            }
            set {
                if ((object.ReferenceEquals(this.printOnlyField, value) != true)) {
                    this.printOnlyField = value;
                    this.RaisePropertyChanged("printOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        public int printCnt {
            get {
                return this.printCntField;
            }
            set {
                if ((this.printCntField.Equals(value) != true)) {
                    this.printCntField = value;
                    this.RaisePropertyChanged("printCnt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string ocrTagPrntYn {
            get {
                return this.ocrTagPrntYnField;
            }
            set {
                if ((object.ReferenceEquals(this.ocrTagPrntYnField, value) != true)) {
                    this.ocrTagPrntYnField = value;
                    this.RaisePropertyChanged("ocrTagPrntYn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string formPrntNm {
            get {
                return this.formPrntNmField;
            }
            set {
                if ((object.ReferenceEquals(this.formPrntNmField, value) != true)) {
                    this.formPrntNmField = value;
                    this.RaisePropertyChanged("formPrntNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string certUseYn {
            get {
                return this.certUseYnField;
            }
            set {
                if ((object.ReferenceEquals(this.certUseYnField, value) != true)) {
                    this.certUseYnField = value;
                    this.RaisePropertyChanged("certUseYn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string opDiagNm {
            get {
                return this.opDiagNmField;
            }
            set {
                if ((object.ReferenceEquals(this.opDiagNmField, value) != true)) {
                    this.opDiagNmField = value;
                    this.RaisePropertyChanged("opDiagNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string opNm {
            get {
                return this.opNmField;
            }
            set {
                if ((object.ReferenceEquals(this.opNmField, value) != true)) {
                    this.opNmField = value;
                    this.RaisePropertyChanged("opNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string userDrFlag {
            get {
                return this.userDrFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.userDrFlagField, value) != true)) {
                    this.userDrFlagField = value;
                    this.RaisePropertyChanged("userDrFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string linkFormCd {
            get {
                return this.linkFormCdField;
            }
            set {
                if ((object.ReferenceEquals(this.linkFormCdField, value) != true)) {
                    this.linkFormCdField = value;
                    this.RaisePropertyChanged("linkFormCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string jinjeongCd {
            get {
                return this.jinjeongCdField;
            }
            set {
                if ((object.ReferenceEquals(this.jinjeongCdField, value) != true)) {
                    this.jinjeongCdField = value;
                    this.RaisePropertyChanged("jinjeongCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string DrOnly {
            get {
                return this.DrOnlyField;
            }
            set {
                if ((object.ReferenceEquals(this.DrOnlyField, value) != true)) {
                    this.DrOnlyField = value;
                    this.RaisePropertyChanged("DrOnly");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
