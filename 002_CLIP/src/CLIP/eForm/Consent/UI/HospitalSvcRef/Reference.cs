namespace CLIP.eForm.Consent.UI.HospitalSvcRef {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserVO", Namespace="http://tempuri.org/")]
    public partial class UserVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDeptCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userDeptNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptEngAbbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jobKindCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jobKindNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userTelNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ioFlagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string supportDeptCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string supportBaseCdField;
        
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
        public string userId {
            get {
                return this.userIdField;
            }
            set {
                if ((object.ReferenceEquals(this.userIdField, value) != true)) {
                    this.userIdField = value;
                    this.RaisePropertyChanged("userId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string userName {
            get {
                return this.userNameField;
            }
            set {
                if ((object.ReferenceEquals(this.userNameField, value) != true)) {
                    this.userNameField = value;
                    this.RaisePropertyChanged("userName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string userDeptCode {
            get {
                return this.userDeptCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.userDeptCodeField, value) != true)) {
                    this.userDeptCodeField = value;
                    this.RaisePropertyChanged("userDeptCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string userDeptName {
            get {
                return this.userDeptNameField;
            }
            set {
                if ((object.ReferenceEquals(this.userDeptNameField, value) != true)) {
                    this.userDeptNameField = value;
                    this.RaisePropertyChanged("userDeptName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string deptEngAbbr {
            get {
                return this.deptEngAbbrField;
            }
            set {
                if ((object.ReferenceEquals(this.deptEngAbbrField, value) != true)) {
                    this.deptEngAbbrField = value;
                    this.RaisePropertyChanged("deptEngAbbr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string jobKindCd {
            get {
                return this.jobKindCdField;
            }
            set {
                if ((object.ReferenceEquals(this.jobKindCdField, value) != true)) {
                    this.jobKindCdField = value;
                    this.RaisePropertyChanged("jobKindCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string jobKindNm {
            get {
                return this.jobKindNmField;
            }
            set {
                if ((object.ReferenceEquals(this.jobKindNmField, value) != true)) {
                    this.jobKindNmField = value;
                    this.RaisePropertyChanged("jobKindNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string instCd {
            get {
                return this.instCdField;
            }
            set {
                if ((object.ReferenceEquals(this.instCdField, value) != true)) {
                    this.instCdField = value;
                    this.RaisePropertyChanged("instCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string userTelNo {
            get {
                return this.userTelNoField;
            }
            set {
                if ((object.ReferenceEquals(this.userTelNoField, value) != true)) {
                    this.userTelNoField = value;
                    this.RaisePropertyChanged("userTelNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string ioFlag {
            get {
                return this.ioFlagField;
            }
            set {
                if ((object.ReferenceEquals(this.ioFlagField, value) != true)) {
                    this.ioFlagField = value;
                    this.RaisePropertyChanged("ioFlag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string supportDeptCd {
            get {
                return this.supportDeptCdField;
            }
            set {
                if ((object.ReferenceEquals(this.supportDeptCdField, value) != true)) {
                    this.supportDeptCdField = value;
                    this.RaisePropertyChanged("supportDeptCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string supportBaseCd {
            get {
                return this.supportBaseCdField;
            }
            set {
                if ((object.ReferenceEquals(this.supportBaseCdField, value) != true)) {
                    this.supportBaseCdField = value;
                    this.RaisePropertyChanged("supportBaseCd");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ClnDateForDropdownVO", Namespace="http://tempuri.org/")]
    public partial class ClnDateForDropdownVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClnDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClnFormatDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitTypeNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClnDeptCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ClnDeptNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DeptCdField;
        
        private int CretNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orddridField;
        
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
        public string ClnDate {
            get {
                return this.ClnDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ClnDateField, value) != true)) {
                    this.ClnDateField = value;
                    this.RaisePropertyChanged("ClnDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string ClnFormatDate {
            get {
                return this.ClnFormatDateField;
            }
            set {
                if ((object.ReferenceEquals(this.ClnFormatDateField, value) != true)) {
                    this.ClnFormatDateField = value;
                    this.RaisePropertyChanged("ClnFormatDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string VisitType {
            get {
                return this.VisitTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitTypeField, value) != true)) {
                    this.VisitTypeField = value;
                    this.RaisePropertyChanged("VisitType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string VisitTypeName {
            get {
                return this.VisitTypeNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitTypeNameField, value) != true)) {
                    this.VisitTypeNameField = value;
                    this.RaisePropertyChanged("VisitTypeName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string ClnDeptCode {
            get {
                return this.ClnDeptCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.ClnDeptCodeField, value) != true)) {
                    this.ClnDeptCodeField = value;
                    this.RaisePropertyChanged("ClnDeptCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string ClnDeptName {
            get {
                return this.ClnDeptNameField;
            }
            set {
                if ((object.ReferenceEquals(this.ClnDeptNameField, value) != true)) {
                    this.ClnDeptNameField = value;
                    this.RaisePropertyChanged("ClnDeptName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string DeptCd {
            get {
                return this.DeptCdField;
            }
            set {
                if ((object.ReferenceEquals(this.DeptCdField, value) != true)) {
                    this.DeptCdField = value;
                    this.RaisePropertyChanged("DeptCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
        public int CretNo {
            get {
                return this.CretNoField;
            }
            set {
                if ((this.CretNoField.Equals(value) != true)) {
                    this.CretNoField = value;
                    this.RaisePropertyChanged("CretNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string orddrid {
            get {
                return this.orddridField;
            }
            set {
                if ((object.ReferenceEquals(this.orddridField, value) != true)) {
                    this.orddridField = value;
                    this.RaisePropertyChanged("orddrid");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatListVO", Namespace="http://tempuri.org/")]
    public partial class PatListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string inDdField;
        
        private int cretNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hngNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordDeptCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string saField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctorNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string roomCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string opRoomNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string oprsRvNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string erOrdDeptNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string erMediSpclNmField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string instCd {
            get {
                return this.instCdField;
            }
            set {
                if ((object.ReferenceEquals(this.instCdField, value) != true)) {
                    this.instCdField = value;
                    this.RaisePropertyChanged("instCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string hngNm {
            get {
                return this.hngNmField;
            }
            set {
                if ((object.ReferenceEquals(this.hngNmField, value) != true)) {
                    this.hngNmField = value;
                    this.RaisePropertyChanged("hngNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string doctorId {
            get {
                return this.doctorIdField;
            }
            set {
                if ((object.ReferenceEquals(this.doctorIdField, value) != true)) {
                    this.doctorIdField = value;
                    this.RaisePropertyChanged("doctorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string sa {
            get {
                return this.saField;
            }
            set {
                if ((object.ReferenceEquals(this.saField, value) != true)) {
                    this.saField = value;
                    this.RaisePropertyChanged("sa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string deptNm {
            get {
                return this.deptNmField;
            }
            set {
                if ((object.ReferenceEquals(this.deptNmField, value) != true)) {
                    this.deptNmField = value;
                    this.RaisePropertyChanged("deptNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string doctorNm {
            get {
                return this.doctorNmField;
            }
            set {
                if ((object.ReferenceEquals(this.doctorNmField, value) != true)) {
                    this.doctorNmField = value;
                    this.RaisePropertyChanged("doctorNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
        public string roomCd {
            get {
                return this.roomCdField;
            }
            set {
                if ((object.ReferenceEquals(this.roomCdField, value) != true)) {
                    this.roomCdField = value;
                    this.RaisePropertyChanged("roomCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        public string opRoomNm {
            get {
                return this.opRoomNmField;
            }
            set {
                if ((object.ReferenceEquals(this.opRoomNmField, value) != true)) {
                    this.opRoomNmField = value;
                    this.RaisePropertyChanged("opRoomNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        public string oprsRvNo {
            get {
                return this.oprsRvNoField;
            }
            set {
                if ((object.ReferenceEquals(this.oprsRvNoField, value) != true)) {
                    this.oprsRvNoField = value;
                    this.RaisePropertyChanged("oprsRvNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        public string erOrdDeptNm {
            get {
                return this.erOrdDeptNmField;
            }
            set {
                if ((object.ReferenceEquals(this.erOrdDeptNmField, value) != true)) {
                    this.erOrdDeptNmField = value;
                    this.RaisePropertyChanged("erOrdDeptNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        public string erMediSpclNm {
            get {
                return this.erMediSpclNmField;
            }
            set {
                if ((object.ReferenceEquals(this.erMediSpclNmField, value) != true)) {
                    this.erMediSpclNmField = value;
                    this.RaisePropertyChanged("erMediSpclNm");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeptListVO", Namespace="http://tempuri.org/")]
    public partial class DeptListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptAbbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int sortField;
        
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
        public string deptCd {
            get {
                return this.deptCdField;
            }
            set {
                if ((object.ReferenceEquals(this.deptCdField, value) != true)) {
                    this.deptCdField = value;
                    this.RaisePropertyChanged("deptCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string deptNm {
            get {
                return this.deptNmField;
            }
            set {
                if ((object.ReferenceEquals(this.deptNmField, value) != true)) {
                    this.deptNmField = value;
                    this.RaisePropertyChanged("deptNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string deptAbbr {
            get {
                return this.deptAbbrField;
            }
            set {
                if ((object.ReferenceEquals(this.deptAbbrField, value) != true)) {
                    this.deptAbbrField = value;
                    this.RaisePropertyChanged("deptAbbr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
        public int sort {
            get {
                return this.sortField;
            }
            set {
                if ((this.sortField.Equals(value) != true)) {
                    this.sortField = value;
                    this.RaisePropertyChanged("sort");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DocListVO", Namespace="http://tempuri.org/")]
    public partial class DocListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctorIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctorNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctorKindField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string drKindField;
        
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
        public string doctorId {
            get {
                return this.doctorIdField;
            }
            set {
                if ((object.ReferenceEquals(this.doctorIdField, value) != true)) {
                    this.doctorIdField = value;
                    this.RaisePropertyChanged("doctorId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string doctorNm {
            get {
                return this.doctorNmField;
            }
            set {
                if ((object.ReferenceEquals(this.doctorNmField, value) != true)) {
                    this.doctorNmField = value;
                    this.RaisePropertyChanged("doctorNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string doctorKind {
            get {
                return this.doctorKindField;
            }
            set {
                if ((object.ReferenceEquals(this.doctorKindField, value) != true)) {
                    this.doctorKindField = value;
                    this.RaisePropertyChanged("doctorKind");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string drKind {
            get {
                return this.drKindField;
            }
            set {
                if ((object.ReferenceEquals(this.drKindField, value) != true)) {
                    this.drKindField = value;
                    this.RaisePropertyChanged("drKind");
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatInfoListVO", Namespace="http://tempuri.org/")]
    public partial class PatInfoListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hngnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rrgstno1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string rrgstno2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mpphontelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string addrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastordddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastorddeptField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string lastinsukindField;
        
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string hngnm {
            get {
                return this.hngnmField;
            }
            set {
                if ((object.ReferenceEquals(this.hngnmField, value) != true)) {
                    this.hngnmField = value;
                    this.RaisePropertyChanged("hngnm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string rrgstno1 {
            get {
                return this.rrgstno1Field;
            }
            set {
                if ((object.ReferenceEquals(this.rrgstno1Field, value) != true)) {
                    this.rrgstno1Field = value;
                    this.RaisePropertyChanged("rrgstno1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string rrgstno2 {
            get {
                return this.rrgstno2Field;
            }
            set {
                if ((object.ReferenceEquals(this.rrgstno2Field, value) != true)) {
                    this.rrgstno2Field = value;
                    this.RaisePropertyChanged("rrgstno2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string age {
            get {
                return this.ageField;
            }
            set {
                if ((object.ReferenceEquals(this.ageField, value) != true)) {
                    this.ageField = value;
                    this.RaisePropertyChanged("age");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string mpphontel {
            get {
                return this.mpphontelField;
            }
            set {
                if ((object.ReferenceEquals(this.mpphontelField, value) != true)) {
                    this.mpphontelField = value;
                    this.RaisePropertyChanged("mpphontel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string addr {
            get {
                return this.addrField;
            }
            set {
                if ((object.ReferenceEquals(this.addrField, value) != true)) {
                    this.addrField = value;
                    this.RaisePropertyChanged("addr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string lastorddd {
            get {
                return this.lastordddField;
            }
            set {
                if ((object.ReferenceEquals(this.lastordddField, value) != true)) {
                    this.lastordddField = value;
                    this.RaisePropertyChanged("lastorddd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string lastorddept {
            get {
                return this.lastorddeptField;
            }
            set {
                if ((object.ReferenceEquals(this.lastorddeptField, value) != true)) {
                    this.lastorddeptField = value;
                    this.RaisePropertyChanged("lastorddept");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string lastinsukind {
            get {
                return this.lastinsukindField;
            }
            set {
                if ((object.ReferenceEquals(this.lastinsukindField, value) != true)) {
                    this.lastinsukindField = value;
                    this.RaisePropertyChanged("lastinsukind");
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
