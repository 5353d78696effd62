namespace CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef {
    using System;
    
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
        private string UserNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserPasswordField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserDeptCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserDeptNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserGroupCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserGroupNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServerTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HosTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UserRidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UseExternalYnField;
        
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
        public string UserNo {
            get {
                return this.UserNoField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNoField, value) != true)) {
                    this.UserNoField = value;
                    this.RaisePropertyChanged("UserNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string UserPassword {
            get {
                return this.UserPasswordField;
            }
            set {
                if ((object.ReferenceEquals(this.UserPasswordField, value) != true)) {
                    this.UserPasswordField = value;
                    this.RaisePropertyChanged("UserPassword");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string UserName {
            get {
                return this.UserNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserNameField, value) != true)) {
                    this.UserNameField = value;
                    this.RaisePropertyChanged("UserName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        public string UserDeptCode {
            get {
                return this.UserDeptCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UserDeptCodeField, value) != true)) {
                    this.UserDeptCodeField = value;
                    this.RaisePropertyChanged("UserDeptCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string UserDeptName {
            get {
                return this.UserDeptNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserDeptNameField, value) != true)) {
                    this.UserDeptNameField = value;
                    this.RaisePropertyChanged("UserDeptName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string UserGroupCode {
            get {
                return this.UserGroupCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.UserGroupCodeField, value) != true)) {
                    this.UserGroupCodeField = value;
                    this.RaisePropertyChanged("UserGroupCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        public string UserGroupName {
            get {
                return this.UserGroupNameField;
            }
            set {
                if ((object.ReferenceEquals(this.UserGroupNameField, value) != true)) {
                    this.UserGroupNameField = value;
                    this.RaisePropertyChanged("UserGroupName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        public string ServerTime {
            get {
                return this.ServerTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.ServerTimeField, value) != true)) {
                    this.ServerTimeField = value;
                    this.RaisePropertyChanged("ServerTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        public string HosType {
            get {
                return this.HosTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.HosTypeField, value) != true)) {
                    this.HosTypeField = value;
                    this.RaisePropertyChanged("HosType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        public string UserRid {
            get {
                return this.UserRidField;
            }
            set {
                if ((object.ReferenceEquals(this.UserRidField, value) != true)) {
                    this.UserRidField = value;
                    this.RaisePropertyChanged("UserRid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
        public string UseExternalYn {
            get {
                return this.UseExternalYnField;
            }
            set {
                if ((object.ReferenceEquals(this.UseExternalYnField, value) != true)) {
                    this.UseExternalYnField = value;
                    this.RaisePropertyChanged("UseExternalYn");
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
