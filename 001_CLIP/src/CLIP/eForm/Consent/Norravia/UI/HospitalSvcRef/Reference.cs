namespace CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=7)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="PatListVO", Namespace="http://tempuri.org/")]
    public partial class PatListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string inddField;
        
        private int cretnoField;
        
        private int seqnoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string instcdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string hngnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string fsexamflagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orddeptcdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctoridField;
        
        private int hdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string saField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptengabbrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctornmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string diagnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string dschnotiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string roomcdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string cnstField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordtypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string bostyleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string elbulbodstatField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordtmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orddridField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string orddrnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ordddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string oproomnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string anstreqflagField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string anstdrnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string erorddeptnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ermedispclnmField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string opcnfmddField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string badcdField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
		public string indd {
            get {
                return this.inddField;
            }
            set {
                if ((object.ReferenceEquals(this.inddField, value) != true)) {
                    this.inddField = value;
                    this.RaisePropertyChanged("indd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=2)]
		public int cretno {
            get {
                return this.cretnoField;
            }
            set {
                if ((this.cretnoField.Equals(value) != true)) {
                    this.cretnoField = value;
                    this.RaisePropertyChanged("cretno");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=3)]
		public int seqno {
            get {
                return this.seqnoField;
            }
            set {
                if ((this.seqnoField.Equals(value) != true)) {
                    this.seqnoField = value;
                    this.RaisePropertyChanged("seqno");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
		public string instcd {
            get {
                return this.instcdField;
            }
            set {
                if ((object.ReferenceEquals(this.instcdField, value) != true)) {
                    this.instcdField = value;
                    this.RaisePropertyChanged("instcd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
		public string fsexamflag {
            get {
                return this.fsexamflagField;
            }
            set {
                if ((object.ReferenceEquals(this.fsexamflagField, value) != true)) {
                    this.fsexamflagField = value;
                    this.RaisePropertyChanged("fsexamflag");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
		public string orddeptcd {
            get {
                return this.orddeptcdField;
            }
            set {
                if ((object.ReferenceEquals(this.orddeptcdField, value) != true)) {
                    this.orddeptcdField = value;
                    this.RaisePropertyChanged("orddeptcd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
		public string doctorid {
            get {
                return this.doctoridField;
            }
            set {
                if ((object.ReferenceEquals(this.doctoridField, value) != true)) {
                    this.doctoridField = value;
                    this.RaisePropertyChanged("doctorid");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
		public int hd {
            get {
                return this.hdField;
            }
            set {
                if ((this.hdField.Equals(value) != true)) {
                    this.hdField = value;
                    this.RaisePropertyChanged("hd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=10)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=11)]
		public string deptnm {
            get {
                return this.deptnmField;
            }
            set {
                if ((object.ReferenceEquals(this.deptnmField, value) != true)) {
                    this.deptnmField = value;
                    this.RaisePropertyChanged("deptnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
		public string deptengabbr {
            get {
                return this.deptengabbrField;
            }
            set {
                if ((object.ReferenceEquals(this.deptengabbrField, value) != true)) {
                    this.deptengabbrField = value;
                    this.RaisePropertyChanged("deptengabbr");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
		public string doctornm {
            get {
                return this.doctornmField;
            }
            set {
                if ((object.ReferenceEquals(this.doctornmField, value) != true)) {
                    this.doctornmField = value;
                    this.RaisePropertyChanged("doctornm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
		public string diagnm {
            get {
                return this.diagnmField;
            }
            set {
                if ((object.ReferenceEquals(this.diagnmField, value) != true)) {
                    this.diagnmField = value;
                    this.RaisePropertyChanged("diagnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
		public string dschnoti {
            get {
                return this.dschnotiField;
            }
            set {
                if ((object.ReferenceEquals(this.dschnotiField, value) != true)) {
                    this.dschnotiField = value;
                    this.RaisePropertyChanged("dschnoti");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
		public string roomcd {
            get {
                return this.roomcdField;
            }
            set {
                if ((object.ReferenceEquals(this.roomcdField, value) != true)) {
                    this.roomcdField = value;
                    this.RaisePropertyChanged("roomcd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
		public string cnst {
            get {
                return this.cnstField;
            }
            set {
                if ((object.ReferenceEquals(this.cnstField, value) != true)) {
                    this.cnstField = value;
                    this.RaisePropertyChanged("cnst");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
		public string ordtype {
            get {
                return this.ordtypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ordtypeField, value) != true)) {
                    this.ordtypeField = value;
                    this.RaisePropertyChanged("ordtype");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
		public string bostyle {
            get {
                return this.bostyleField;
            }
            set {
                if ((object.ReferenceEquals(this.bostyleField, value) != true)) {
                    this.bostyleField = value;
                    this.RaisePropertyChanged("bostyle");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=20)]
		public string elbulbodstat {
            get {
                return this.elbulbodstatField;
            }
            set {
                if ((object.ReferenceEquals(this.elbulbodstatField, value) != true)) {
                    this.elbulbodstatField = value;
                    this.RaisePropertyChanged("elbulbodstat");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=21)]
		public string ordtm {
            get {
                return this.ordtmField;
            }
            set {
                if ((object.ReferenceEquals(this.ordtmField, value) != true)) {
                    this.ordtmField = value;
                    this.RaisePropertyChanged("ordtm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=22)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
		public string orddrnm {
            get {
                return this.orddrnmField;
            }
            set {
                if ((object.ReferenceEquals(this.orddrnmField, value) != true)) {
                    this.orddrnmField = value;
                    this.RaisePropertyChanged("orddrnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=24)]
		public string orddd {
            get {
                return this.ordddField;
            }
            set {
                if ((object.ReferenceEquals(this.ordddField, value) != true)) {
                    this.ordddField = value;
                    this.RaisePropertyChanged("orddd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=25)]
		public string oproomnm {
            get {
                return this.oproomnmField;
            }
            set {
                if ((object.ReferenceEquals(this.oproomnmField, value) != true)) {
                    this.oproomnmField = value;
                    this.RaisePropertyChanged("oproomnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=26)]
		public string anstreqflag {
            get {
                return this.anstreqflagField;
            }
            set {
                if ((object.ReferenceEquals(this.anstreqflagField, value) != true)) {
                    this.anstreqflagField = value;
                    this.RaisePropertyChanged("anstreqflag");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=27)]
		public string anstdrnm {
            get {
                return this.anstdrnmField;
            }
            set {
                if ((object.ReferenceEquals(this.anstdrnmField, value) != true)) {
                    this.anstdrnmField = value;
                    this.RaisePropertyChanged("anstdrnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=28)]
		public string erorddeptnm {
            get {
                return this.erorddeptnmField;
            }
            set {
                if ((object.ReferenceEquals(this.erorddeptnmField, value) != true)) {
                    this.erorddeptnmField = value;
                    this.RaisePropertyChanged("erorddeptnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=29)]
		public string ermedispclnm {
            get {
                return this.ermedispclnmField;
            }
            set {
                if ((object.ReferenceEquals(this.ermedispclnmField, value) != true)) {
                    this.ermedispclnmField = value;
                    this.RaisePropertyChanged("ermedispclnm");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=30)]
		public string opcnfmdd {
            get {
                return this.opcnfmddField;
            }
            set {
                if ((object.ReferenceEquals(this.opcnfmddField, value) != true)) {
                    this.opcnfmddField = value;
                    this.RaisePropertyChanged("opcnfmdd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=31)]
		public string badcd {
            get {
                return this.badcdField;
            }
            set {
                if ((object.ReferenceEquals(this.badcdField, value) != true)) {
                    this.badcdField = value;
                    this.RaisePropertyChanged("badcd");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DeptListVO", Namespace="http://tempuri.org/")]
    public partial class DeptListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptcdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string deptnmField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public string deptcd {
            get {
                return this.deptcdField;
            }
            set {
                if ((object.ReferenceEquals(this.deptcdField, value) != true)) {
                    this.deptcdField = value;
                    this.RaisePropertyChanged("deptcd");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public string deptnm {
            get {
                return this.deptnmField;
            }
            set {
                if ((object.ReferenceEquals(this.deptnmField, value) != true)) {
                    this.deptnmField = value;
                    this.RaisePropertyChanged("deptnm");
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
    [System.Runtime.Serialization.DataContractAttribute(Name="DocListVO", Namespace="http://tempuri.org/")]
    public partial class DocListVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctoridField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string doctornmField;

		[global::System.ComponentModel.BrowsableAttribute(false)]
		public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public string doctorid {
            get {
                return this.doctoridField;
            }
            set {
                if ((object.ReferenceEquals(this.doctoridField, value) != true)) {
                    this.doctoridField = value;
                    this.RaisePropertyChanged("doctorid");
                }
            }
        }

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
		public string doctornm {
            get {
                return this.doctornmField;
            }
            set {
                if ((object.ReferenceEquals(this.doctornmField, value) != true)) {
                    this.doctornmField = value;
                    this.RaisePropertyChanged("doctornm");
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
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

		[global::System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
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
