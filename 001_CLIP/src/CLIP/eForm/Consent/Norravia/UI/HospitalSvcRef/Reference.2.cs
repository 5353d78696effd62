namespace CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatientVO", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class PatientVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_Pt_IDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_sex_age_y_mField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_Pt_NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_JuminNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_HosTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_CretNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_WardField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_RoomNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_ADdateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_DschddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_VisitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_DeptCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_DeptNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_Dept2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_OPdeptCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_OPdeptNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_OPdrIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_OPdrNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_DxCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_DxNmField;
        
        private int IO_OrderNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_PrintTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_MaindrIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_MaindrNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_OcrCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_InputIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_InputNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_SignImgField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_bpField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_dmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_heartField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_kidneyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_respirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_hxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_allergyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_drugField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_smokingField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_idioField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_nacroticsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_airwayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_hemorrhageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_status_etcField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_ZipcdaddrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_TelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_InsukindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IO_ErdrNmField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IO_Pt_ID {
            get {
                return this.IO_Pt_IDField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_Pt_IDField, value) != true)) {
                    this.IO_Pt_IDField = value;
                    this.RaisePropertyChanged("IO_Pt_ID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string IO_sex_age_y_m {
            get {
                return this.IO_sex_age_y_mField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_sex_age_y_mField, value) != true)) {
                    this.IO_sex_age_y_mField = value;
                    this.RaisePropertyChanged("IO_sex_age_y_m");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string IO_Pt_Name {
            get {
                return this.IO_Pt_NameField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_Pt_NameField, value) != true)) {
                    this.IO_Pt_NameField = value;
                    this.RaisePropertyChanged("IO_Pt_Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string IO_JuminNo {
            get {
                return this.IO_JuminNoField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_JuminNoField, value) != true)) {
                    this.IO_JuminNoField = value;
                    this.RaisePropertyChanged("IO_JuminNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string IO_HosType {
            get {
                return this.IO_HosTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_HosTypeField, value) != true)) {
                    this.IO_HosTypeField = value;
                    this.RaisePropertyChanged("IO_HosType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string IO_CretNo {
            get {
                return this.IO_CretNoField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_CretNoField, value) != true)) {
                    this.IO_CretNoField = value;
                    this.RaisePropertyChanged("IO_CretNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string IO_Ward {
            get {
                return this.IO_WardField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_WardField, value) != true)) {
                    this.IO_WardField = value;
                    this.RaisePropertyChanged("IO_Ward");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string IO_RoomNo {
            get {
                return this.IO_RoomNoField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_RoomNoField, value) != true)) {
                    this.IO_RoomNoField = value;
                    this.RaisePropertyChanged("IO_RoomNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string IO_ADdate {
            get {
                return this.IO_ADdateField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_ADdateField, value) != true)) {
                    this.IO_ADdateField = value;
                    this.RaisePropertyChanged("IO_ADdate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string IO_Dschdd {
            get {
                return this.IO_DschddField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_DschddField, value) != true)) {
                    this.IO_DschddField = value;
                    this.RaisePropertyChanged("IO_Dschdd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string IO_VisitType {
            get {
                return this.IO_VisitTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_VisitTypeField, value) != true)) {
                    this.IO_VisitTypeField = value;
                    this.RaisePropertyChanged("IO_VisitType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string IO_DeptCd {
            get {
                return this.IO_DeptCdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_DeptCdField, value) != true)) {
                    this.IO_DeptCdField = value;
                    this.RaisePropertyChanged("IO_DeptCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string IO_DeptNm {
            get {
                return this.IO_DeptNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_DeptNmField, value) != true)) {
                    this.IO_DeptNmField = value;
                    this.RaisePropertyChanged("IO_DeptNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string IO_Dept2 {
            get {
                return this.IO_Dept2Field;
            }
            set {
                if ((object.ReferenceEquals(this.IO_Dept2Field, value) != true)) {
                    this.IO_Dept2Field = value;
                    this.RaisePropertyChanged("IO_Dept2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string IO_OPdeptCd {
            get {
                return this.IO_OPdeptCdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_OPdeptCdField, value) != true)) {
                    this.IO_OPdeptCdField = value;
                    this.RaisePropertyChanged("IO_OPdeptCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string IO_OPdeptNm {
            get {
                return this.IO_OPdeptNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_OPdeptNmField, value) != true)) {
                    this.IO_OPdeptNmField = value;
                    this.RaisePropertyChanged("IO_OPdeptNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        public string IO_OPdrId {
            get {
                return this.IO_OPdrIdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_OPdrIdField, value) != true)) {
                    this.IO_OPdrIdField = value;
                    this.RaisePropertyChanged("IO_OPdrId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        public string IO_OPdrNm {
            get {
                return this.IO_OPdrNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_OPdrNmField, value) != true)) {
                    this.IO_OPdrNmField = value;
                    this.RaisePropertyChanged("IO_OPdrNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        public string IO_DxCd {
            get {
                return this.IO_DxCdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_DxCdField, value) != true)) {
                    this.IO_DxCdField = value;
                    this.RaisePropertyChanged("IO_DxCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        public string IO_DxNm {
            get {
                return this.IO_DxNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_DxNmField, value) != true)) {
                    this.IO_DxNmField = value;
                    this.RaisePropertyChanged("IO_DxNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        public int IO_OrderNo {
            get {
                return this.IO_OrderNoField;
            }
            set {
                if ((this.IO_OrderNoField.Equals(value) != true)) {
                    this.IO_OrderNoField = value;
                    this.RaisePropertyChanged("IO_OrderNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
        public string IO_PrintTime {
            get {
                return this.IO_PrintTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_PrintTimeField, value) != true)) {
                    this.IO_PrintTimeField = value;
                    this.RaisePropertyChanged("IO_PrintTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
        public string IO_MaindrId {
            get {
                return this.IO_MaindrIdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_MaindrIdField, value) != true)) {
                    this.IO_MaindrIdField = value;
                    this.RaisePropertyChanged("IO_MaindrId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        public string IO_MaindrNm {
            get {
                return this.IO_MaindrNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_MaindrNmField, value) != true)) {
                    this.IO_MaindrNmField = value;
                    this.RaisePropertyChanged("IO_MaindrNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
        public string IO_OcrCd {
            get {
                return this.IO_OcrCdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_OcrCdField, value) != true)) {
                    this.IO_OcrCdField = value;
                    this.RaisePropertyChanged("IO_OcrCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
        public string IO_InputId {
            get {
                return this.IO_InputIdField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_InputIdField, value) != true)) {
                    this.IO_InputIdField = value;
                    this.RaisePropertyChanged("IO_InputId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
        public string IO_InputNm {
            get {
                return this.IO_InputNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_InputNmField, value) != true)) {
                    this.IO_InputNmField = value;
                    this.RaisePropertyChanged("IO_InputNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
        public string IO_SignImg {
            get {
                return this.IO_SignImgField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_SignImgField, value) != true)) {
                    this.IO_SignImgField = value;
                    this.RaisePropertyChanged("IO_SignImg");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
        public string IO_bp {
            get {
                return this.IO_bpField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_bpField, value) != true)) {
                    this.IO_bpField = value;
                    this.RaisePropertyChanged("IO_bp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
        public string IO_dm {
            get {
                return this.IO_dmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_dmField, value) != true)) {
                    this.IO_dmField = value;
                    this.RaisePropertyChanged("IO_dm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
        public string IO_heart {
            get {
                return this.IO_heartField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_heartField, value) != true)) {
                    this.IO_heartField = value;
                    this.RaisePropertyChanged("IO_heart");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
        public string IO_kidney {
            get {
                return this.IO_kidneyField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_kidneyField, value) != true)) {
                    this.IO_kidneyField = value;
                    this.RaisePropertyChanged("IO_kidney");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=32)]
        public string IO_respiration {
            get {
                return this.IO_respirationField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_respirationField, value) != true)) {
                    this.IO_respirationField = value;
                    this.RaisePropertyChanged("IO_respiration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=33)]
        public string IO_hx {
            get {
                return this.IO_hxField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_hxField, value) != true)) {
                    this.IO_hxField = value;
                    this.RaisePropertyChanged("IO_hx");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=34)]
        public string IO_allergy {
            get {
                return this.IO_allergyField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_allergyField, value) != true)) {
                    this.IO_allergyField = value;
                    this.RaisePropertyChanged("IO_allergy");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=35)]
        public string IO_drug {
            get {
                return this.IO_drugField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_drugField, value) != true)) {
                    this.IO_drugField = value;
                    this.RaisePropertyChanged("IO_drug");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=36)]
        public string IO_smoking {
            get {
                return this.IO_smokingField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_smokingField, value) != true)) {
                    this.IO_smokingField = value;
                    this.RaisePropertyChanged("IO_smoking");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=37)]
        public string IO_idio {
            get {
                return this.IO_idioField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_idioField, value) != true)) {
                    this.IO_idioField = value;
                    this.RaisePropertyChanged("IO_idio");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=38)]
        public string IO_nacrotics {
            get {
                return this.IO_nacroticsField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_nacroticsField, value) != true)) {
                    this.IO_nacroticsField = value;
                    this.RaisePropertyChanged("IO_nacrotics");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=39)]
        public string IO_airway {
            get {
                return this.IO_airwayField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_airwayField, value) != true)) {
                    this.IO_airwayField = value;
                    this.RaisePropertyChanged("IO_airway");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=40)]
        public string IO_hemorrhage {
            get {
                return this.IO_hemorrhageField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_hemorrhageField, value) != true)) {
                    this.IO_hemorrhageField = value;
                    this.RaisePropertyChanged("IO_hemorrhage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=41)]
        public string IO_status_etc {
            get {
                return this.IO_status_etcField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_status_etcField, value) != true)) {
                    this.IO_status_etcField = value;
                    this.RaisePropertyChanged("IO_status_etc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=42)]
        public string IO_Zipcdaddr {
            get {
                return this.IO_ZipcdaddrField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_ZipcdaddrField, value) != true)) {
                    this.IO_ZipcdaddrField = value;
                    this.RaisePropertyChanged("IO_Zipcdaddr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=43)]
        public string IO_Tel {
            get {
                return this.IO_TelField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_TelField, value) != true)) {
                    this.IO_TelField = value;
                    this.RaisePropertyChanged("IO_Tel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=44)]
        public string IO_Insukind {
            get {
                return this.IO_InsukindField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_InsukindField, value) != true)) {
                    this.IO_InsukindField = value;
                    this.RaisePropertyChanged("IO_Insukind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=45)]
        public string IO_ErdrNm {
            get {
                return this.IO_ErdrNmField;
            }
            set {
                if ((object.ReferenceEquals(this.IO_ErdrNmField, value) != true)) {
                    this.IO_ErdrNmField = value;
                    this.RaisePropertyChanged("IO_ErdrNm");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConsentSetVO", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class ConsentSetVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int FormRidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FormNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SetAuthField;
        
        private int PrntCntField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrintOnlyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OcrTagYNField;
        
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
        public int FormRid {
            get {
                return this.FormRidField;
            }
            set {
                if ((this.FormRidField.Equals(value) != true)) {
                    this.FormRidField = value;
                    this.RaisePropertyChanged("FormRid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string FormGuid {
            get {
                return this.FormGuidField;
            }
            set {
                if ((object.ReferenceEquals(this.FormGuidField, value) != true)) {
                    this.FormGuidField = value;
                    this.RaisePropertyChanged("FormGuid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string FormCd {
            get {
                return this.FormCdField;
            }
            set {
                if ((object.ReferenceEquals(this.FormCdField, value) != true)) {
                    this.FormCdField = value;
                    this.RaisePropertyChanged("FormCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string FormName {
            get {
                return this.FormNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FormNameField, value) != true)) {
                    this.FormNameField = value;
                    this.RaisePropertyChanged("FormName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string SetAuth {
            get {
                return this.SetAuthField;
            }
            set {
                if ((object.ReferenceEquals(this.SetAuthField, value) != true)) {
                    this.SetAuthField = value;
                    this.RaisePropertyChanged("SetAuth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int PrntCnt {
            get {
                return this.PrntCntField;
            }
            set {
                if ((this.PrntCntField.Equals(value) != true)) {
                    this.PrntCntField = value;
                    this.RaisePropertyChanged("PrntCnt");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string PrintOnly {
            get {
                return this.PrintOnlyField;
            }
            set {
                if ((object.ReferenceEquals(this.PrintOnlyField, value) != true)) {
                    this.PrintOnlyField = value;
                    this.RaisePropertyChanged("PrintOnly");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string OcrTagYN {
            get {
                return this.OcrTagYNField;
            }
            set {
                if ((object.ReferenceEquals(this.OcrTagYNField, value) != true)) {
                    this.OcrTagYNField = value;
                    this.RaisePropertyChanged("OcrTagYN");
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSignImageVO", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public partial class UserSignImageVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private byte[] SignImageField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public byte[] SignImage {
            get {
                return this.SignImageField;
            }
            set {
                if ((object.ReferenceEquals(this.SignImageField, value) != true)) {
                    this.SignImageField = value;
                    this.RaisePropertyChanged("SignImage");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="ArrayOfString", Namespace="http://tempuri.org/", ItemName="string")]
    public class ArrayOfString : System.Collections.Generic.List<string> {
    }
}
