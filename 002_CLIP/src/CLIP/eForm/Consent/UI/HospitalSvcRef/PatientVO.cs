namespace CLIP.eForm.Consent.UI.HospitalSvcRef {
		[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="PatientVO", Namespace="http://tempuri.org/")]
	[System.SerializableAttribute()]
	public class PatientVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
		
		[System.NonSerializedAttribute()]
		private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ordDeptCdField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string deptEngAbbrField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ordDeptNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string pidField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string cretNoField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string roomCdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string inDdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string dschDdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ordTypeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string instCdField;

		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string mainDrIdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string mainDrNameField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string erDrNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string firstRgstDtField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string saField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string patientNameField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string juminNoField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string orgJuminNoField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string zipCdAddrField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string telNumField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string insuKindField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string wardField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string dxCdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string dxNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string gbnField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opDeptCdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opDeptNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opDrNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opDrIdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opCnfmDdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string perfDrNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string perfDrFlagField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string perfDrDeptField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opDiagNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDrNm1Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDrFlag1Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDeptNm1Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDrNm2Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDrFlag2Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDeptNm2Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDrNm3Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDrFlag3Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string anstDeptNm3Field;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string opRsrvNoField;
		
		private int orderNoField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string printTimeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string ocrCdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string inputIdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string inputNmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string signImgField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string bpField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string dmField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string heartField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string kidneyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string respirationField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string hxField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string allergyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string drugField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string smokingField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string idioField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string nacroticsField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string airwayField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string hemorrhageField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string statusEtcField;
		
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=1, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=2, EmitDefaultValue=false)]
		public string ordDeptNm {
			get {
				return this.ordDeptNmField;
			}
			set {
				if ((object.ReferenceEquals(this.ordDeptNmField, value) != true)) {
					this.ordDeptNmField = value;
					this.RaisePropertyChanged("ordDeptNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=3, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=4, EmitDefaultValue=false)]
		public string cretNo {
			get {
				return this.cretNoField;
			}
			set {
				if ((object.ReferenceEquals(this.cretNoField, value) != true)) {
					this.cretNoField = value;
					this.RaisePropertyChanged("cretNo");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=5, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=6, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=7, EmitDefaultValue=false)]
		public string dschDd {
			get {
				return this.dschDdField;
			}
			set {
				if ((object.ReferenceEquals(this.dschDdField, value) != true)) {
					this.dschDdField = value;
					this.RaisePropertyChanged("dschDd");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=8, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=9, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=10, EmitDefaultValue=false)]
		public string mainDrId {
			get {
				return this.mainDrIdField;
			}
			set {
				if ((object.ReferenceEquals(this.mainDrIdField, value) != true)) {
					this.mainDrIdField = value;
					this.RaisePropertyChanged("mainDrId");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=11, EmitDefaultValue=false)]
		public string mainDrName {
			get {
				return this.mainDrNameField;
			}
			set {
				if ((object.ReferenceEquals(this.mainDrNameField, value) != true)) {
					this.mainDrNameField = value;
					this.RaisePropertyChanged("mainDrName");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=12, EmitDefaultValue=false)]
		public string erDrNm {
			get {
				return this.erDrNmField;
			}
			set {
				if ((object.ReferenceEquals(this.erDrNmField, value) != true)) {
					this.erDrNmField = value;
					this.RaisePropertyChanged("erDrNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=13, EmitDefaultValue=false)]
		public string firstRgstDt {
			get {
				return this.firstRgstDtField;
			}
			set {
				if ((object.ReferenceEquals(this.firstRgstDtField, value) != true)) {
					this.firstRgstDtField = value;
					this.RaisePropertyChanged("firstRgstDt");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=14, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=15, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=16, EmitDefaultValue=false)]
		public string juminNo {
			get {
				return this.juminNoField;
			}
			set {
				if ((object.ReferenceEquals(this.juminNoField, value) != true)) {
					this.juminNoField = value;
					this.RaisePropertyChanged("juminNo");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=17, EmitDefaultValue=false)]
		public string orgJuminNo {
			get {
				return this.orgJuminNoField;
			}
			set {
				if ((object.ReferenceEquals(this.orgJuminNoField, value) != true)) {
					this.orgJuminNoField = value;
					this.RaisePropertyChanged("orgJuminNo");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=18, EmitDefaultValue=false)]
		public string zipCdAddr {
			get {
				return this.zipCdAddrField;
			}
			set {
				if ((object.ReferenceEquals(this.zipCdAddrField, value) != true)) {
					this.zipCdAddrField = value;
					this.RaisePropertyChanged("zipCdAddr");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=19, EmitDefaultValue=false)]
		public string telNum {
			get {
				return this.telNumField;
			}
			set {
				if ((object.ReferenceEquals(this.telNumField, value) != true)) {
					this.telNumField = value;
					this.RaisePropertyChanged("telNum");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=20, EmitDefaultValue=false)]
		public string insuKind {
			get {
				return this.insuKindField;
			}
			set {
				if ((object.ReferenceEquals(this.insuKindField, value) != true)) {
					this.insuKindField = value;
					this.RaisePropertyChanged("insuKind");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=21, EmitDefaultValue=false)]
		public string ward {
			get {
				return this.wardField;
			}
			set {
				if ((object.ReferenceEquals(this.wardField, value) != true)) {
					this.wardField = value;
					this.RaisePropertyChanged("ward");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=22, EmitDefaultValue=false)]
		public string dxCd {
			get {
				return this.dxCdField;
			}
			set {
				if ((object.ReferenceEquals(this.dxCdField, value) != true)) {
					this.dxCdField = value;
					this.RaisePropertyChanged("dxCd");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=23, EmitDefaultValue=false)]
		public string dxNm {
			get {
				return this.dxNmField;
			}
			set {
				if ((object.ReferenceEquals(this.dxNmField, value) != true)) {
					this.dxNmField = value;
					this.RaisePropertyChanged("dxNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=24, EmitDefaultValue=false)]
		public string gbn {
			get {
				return this.gbnField;
			}
			set {
				if ((object.ReferenceEquals(this.gbnField, value) != true)) {
					this.gbnField = value;
					this.RaisePropertyChanged("gbn");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=25, EmitDefaultValue=false)]
		public string opDeptCd {
			get {
				return this.opDeptCdField;
			}
			set {
				if ((object.ReferenceEquals(this.opDeptCdField, value) != true)) {
					this.opDeptCdField = value;
					this.RaisePropertyChanged("opDeptCd");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=26, EmitDefaultValue=false)]
		public string opDeptNm {
			get {
				return this.opDeptNmField;
			}
			set {
				if ((object.ReferenceEquals(this.opDeptNmField, value) != true)) {
					this.opDeptNmField = value;
					this.RaisePropertyChanged("opDeptNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=27, EmitDefaultValue=false)]
		public string opDrNm {
			get {
				return this.opDrNmField;
			}
			set {
				if ((object.ReferenceEquals(this.opDrNmField, value) != true)) {
					this.opDrNmField = value;
					this.RaisePropertyChanged("opDrNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=28, EmitDefaultValue=false)]
		public string opDrId {
			get {
				return this.opDrIdField;
			}
			set {
				if ((object.ReferenceEquals(this.opDrIdField, value) != true)) {
					this.opDrIdField = value;
					this.RaisePropertyChanged("opDrId");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=29, EmitDefaultValue=false)]
		public string opCnfmDd {
			get {
				return this.opCnfmDdField;
			}
			set {
				if ((object.ReferenceEquals(this.opCnfmDdField, value) != true)) {
					this.opCnfmDdField = value;
					this.RaisePropertyChanged("opCnfmDd");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=30, EmitDefaultValue=false)]
		public string perfDrNm {
			get {
				return this.perfDrNmField;
			}
			set {
				if ((object.ReferenceEquals(this.perfDrNmField, value) != true)) {
					this.perfDrNmField = value;
					this.RaisePropertyChanged("perfDrNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=31, EmitDefaultValue=false)]
		public string perfDrFlag {
			get {
				return this.perfDrFlagField;
			}
			set {
				if ((object.ReferenceEquals(this.perfDrFlagField, value) != true)) {
					this.perfDrFlagField = value;
					this.RaisePropertyChanged("perfDrFlag");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=32, EmitDefaultValue=false)]
		public string perfDrDept {
			get {
				return this.perfDrDeptField;
			}
			set {
				if ((object.ReferenceEquals(this.perfDrDeptField, value) != true)) {
					this.perfDrDeptField = value;
					this.RaisePropertyChanged("perfDrDept");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=33, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=34, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=35, EmitDefaultValue=false)]
		public string anstDrNm1 {
			get {
				return this.anstDrNm1Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDrNm1Field, value) != true)) {
					this.anstDrNm1Field = value;
					this.RaisePropertyChanged("anstDrNm1");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=36, EmitDefaultValue=false)]
		public string anstDrFlag1 {
			get {
				return this.anstDrFlag1Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDrFlag1Field, value) != true)) {
					this.anstDrFlag1Field = value;
					this.RaisePropertyChanged("anstDrFlag1");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=37, EmitDefaultValue=false)]
		public string anstDeptNm1 {
			get {
				return this.anstDeptNm1Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDeptNm1Field, value) != true)) {
					this.anstDeptNm1Field = value;
					this.RaisePropertyChanged("anstDeptNm1");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=38, EmitDefaultValue=false)]
		public string anstDrNm2 {
			get {
				return this.anstDrNm2Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDrNm2Field, value) != true)) {
					this.anstDrNm2Field = value;
					this.RaisePropertyChanged("anstDrNm2");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=39, EmitDefaultValue=false)]
		public string anstDrFlag2 {
			get {
				return this.anstDrFlag2Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDrFlag2Field, value) != true)) {
					this.anstDrFlag2Field = value;
					this.RaisePropertyChanged("anstDrFlag2");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=40, EmitDefaultValue=false)]
		public string anstDeptNm2 {
			get {
				return this.anstDeptNm2Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDeptNm2Field, value) != true)) {
					this.anstDeptNm2Field = value;
					this.RaisePropertyChanged("anstDeptNm2");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=41, EmitDefaultValue=false)]
		public string anstDrNm3 {
			get {
				return this.anstDrNm3Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDrNm3Field, value) != true)) {
					this.anstDrNm3Field = value;
					this.RaisePropertyChanged("anstDrNm3");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=42, EmitDefaultValue=false)]
		public string anstDrFlag3 {
			get {
				return this.anstDrFlag3Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDrFlag3Field, value) != true)) {
					this.anstDrFlag3Field = value;
					this.RaisePropertyChanged("anstDrFlag3");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=43, EmitDefaultValue=false)]
		public string anstDeptNm3 {
			get {
				return this.anstDeptNm3Field;
			}
			set {
				if ((object.ReferenceEquals(this.anstDeptNm3Field, value) != true)) {
					this.anstDeptNm3Field = value;
					this.RaisePropertyChanged("anstDeptNm3");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=44, EmitDefaultValue=false)]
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
		
		[System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=45)]
		public int orderNo {
			get {
				return this.orderNoField;
			}
			set {
				if ((this.orderNoField.Equals(value) != true)) {
					this.orderNoField = value;
					this.RaisePropertyChanged("orderNo");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=46, EmitDefaultValue=false)]
		public string printTime {
			get {
				return this.printTimeField;
			}
			set {
				if ((object.ReferenceEquals(this.printTimeField, value) != true)) {
					this.printTimeField = value;
					this.RaisePropertyChanged("printTime");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=47, EmitDefaultValue=false)]
		public string ocrCd {
			get {
				return this.ocrCdField;
			}
			set {
				if ((object.ReferenceEquals(this.ocrCdField, value) != true)) {
					this.ocrCdField = value;
					this.RaisePropertyChanged("ocrCd");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=48, EmitDefaultValue=false)]
		public string inputId {
			get {
				return this.inputIdField;
			}
			set {
				if ((object.ReferenceEquals(this.inputIdField, value) != true)) {
					this.inputIdField = value;
					this.RaisePropertyChanged("inputId");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=49, EmitDefaultValue=false)]
		public string inputNm {
			get {
				return this.inputNmField;
			}
			set {
				if ((object.ReferenceEquals(this.inputNmField, value) != true)) {
					this.inputNmField = value;
					this.RaisePropertyChanged("inputNm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=50, EmitDefaultValue=false)]
		public string signImg {
			get {
				return this.signImgField;
			}
			set {
				if ((object.ReferenceEquals(this.signImgField, value) != true)) {
					this.signImgField = value;
					this.RaisePropertyChanged("signImg");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=51, EmitDefaultValue=false)]
		public string bp {
			get {
				return this.bpField;
			}
			set {
				if ((object.ReferenceEquals(this.bpField, value) != true)) {
					this.bpField = value;
					this.RaisePropertyChanged("bp");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=52, EmitDefaultValue=false)]
		public string dm {
			get {
				return this.dmField;
			}
			set {
				if ((object.ReferenceEquals(this.dmField, value) != true)) {
					this.dmField = value;
					this.RaisePropertyChanged("dm");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=53, EmitDefaultValue=false)]
		public string heart {
			get {
				return this.heartField;
			}
			set {
				if ((object.ReferenceEquals(this.heartField, value) != true)) {
					this.heartField = value;
					this.RaisePropertyChanged("heart");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=54, EmitDefaultValue=false)]
		public string kidney {
			get {
				return this.kidneyField;
			}
			set {
				if ((object.ReferenceEquals(this.kidneyField, value) != true)) {
					this.kidneyField = value;
					this.RaisePropertyChanged("kidney");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=55, EmitDefaultValue=false)]
		public string respiration {
			get {
				return this.respirationField;
			}
			set {
				if ((object.ReferenceEquals(this.respirationField, value) != true)) {
					this.respirationField = value;
					this.RaisePropertyChanged("respiration");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=56, EmitDefaultValue=false)]
		public string hx {
			get {
				return this.hxField;
			}
			set {
				if ((object.ReferenceEquals(this.hxField, value) != true)) {
					this.hxField = value;
					this.RaisePropertyChanged("hx");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=57, EmitDefaultValue=false)]
		public string allergy {
			get {
				return this.allergyField;
			}
			set {
				if ((object.ReferenceEquals(this.allergyField, value) != true)) {
					this.allergyField = value;
					this.RaisePropertyChanged("allergy");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=58, EmitDefaultValue=false)]
		public string drug {
			get {
				return this.drugField;
			}
			set {
				if ((object.ReferenceEquals(this.drugField, value) != true)) {
					this.drugField = value;
					this.RaisePropertyChanged("drug");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=59, EmitDefaultValue=false)]
		public string smoking {
			get {
				return this.smokingField;
			}
			set {
				if ((object.ReferenceEquals(this.smokingField, value) != true)) {
					this.smokingField = value;
					this.RaisePropertyChanged("smoking");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=60, EmitDefaultValue=false)]
		public string idio {
			get {
				return this.idioField;
			}
			set {
				if ((object.ReferenceEquals(this.idioField, value) != true)) {
					this.idioField = value;
					this.RaisePropertyChanged("idio");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=61, EmitDefaultValue=false)]
		public string nacrotics {
			get {
				return this.nacroticsField;
			}
			set {
				if ((object.ReferenceEquals(this.nacroticsField, value) != true)) {
					this.nacroticsField = value;
					this.RaisePropertyChanged("nacrotics");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=62, EmitDefaultValue=false)]
		public string airway {
			get {
				return this.airwayField;
			}
			set {
				if ((object.ReferenceEquals(this.airwayField, value) != true)) {
					this.airwayField = value;
					this.RaisePropertyChanged("airway");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=63, EmitDefaultValue=false)]
		public string hemorrhage {
			get {
				return this.hemorrhageField;
			}
			set {
				if ((object.ReferenceEquals(this.hemorrhageField, value) != true)) {
					this.hemorrhageField = value;
					this.RaisePropertyChanged("hemorrhage");
				}
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute(Order=64, EmitDefaultValue=false)]
		public string statusEtc {
			get {
				return this.statusEtcField;
			}
			set {
				if ((object.ReferenceEquals(this.statusEtcField, value) != true)) {
					this.statusEtcField = value;
					this.RaisePropertyChanged("statusEtc");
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
