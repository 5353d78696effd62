namespace CLIP.eForm.Consent.UI.HospitalSvcRef {
    using System.Runtime.Serialization;
    using System.ComponentModel;

    [System.Runtime.Serialization.DataContractAttribute(Name="UserLoginDeptList", Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class UserLoginDeptList : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dutplceInstCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dutplceInstNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dutplceCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptHngNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fromDdField;
        
        private int sortNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jobKindCdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string jobKindNmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string indexPageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string userNameField;
        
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
        public string dutplceInstCd {
            get {
                return this.dutplceInstCdField;
            }
            set {
                if ((object.ReferenceEquals(this.dutplceInstCdField, value) != true)) {
                    this.dutplceInstCdField = value;
                    this.RaisePropertyChanged("dutplceInstCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string dutplceInstNm {
            get {
                return this.dutplceInstNmField;
            }
            set {
                if ((object.ReferenceEquals(this.dutplceInstNmField, value) != true)) {
                    this.dutplceInstNmField = value;
                    this.RaisePropertyChanged("dutplceInstNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string dutplceCd {
            get {
                return this.dutplceCdField;
            }
            set {
                if ((object.ReferenceEquals(this.dutplceCdField, value) != true)) {
                    this.dutplceCdField = value;
                    this.RaisePropertyChanged("dutplceCd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string deptHngNm {
            get {
                return this.deptHngNmField;
            }
            set {
                if ((object.ReferenceEquals(this.deptHngNmField, value) != true)) {
                    this.deptHngNmField = value;
                    this.RaisePropertyChanged("deptHngNm");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string fromDd {
            get {
                return this.fromDdField;
            }
            set {
                if ((object.ReferenceEquals(this.fromDdField, value) != true)) {
                    this.fromDdField = value;
                    this.RaisePropertyChanged("fromDd");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=5)]
        public int sortNo {
            get {
                return this.sortNoField;
            }
            set {
                if ((this.sortNoField.Equals(value) != true)) {
                    this.sortNoField = value;
                    this.RaisePropertyChanged("sortNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string indexPage {
            get {
                return this.indexPageField;
            }
            set {
                if ((object.ReferenceEquals(this.indexPageField, value) != true)) {
                    this.indexPageField = value;
                    this.RaisePropertyChanged("indexPage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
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
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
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
}
