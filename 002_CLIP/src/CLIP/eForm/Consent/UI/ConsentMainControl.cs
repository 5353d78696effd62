/*
 * Hosts the consent-form screen as a WinForms user control. It turns the caller's parameter
 * dictionary into the flat ConsentExecuteInfo table, reads per-site service URLs from an XML file
 * next to the assembly, and builds the consent and hospital SOAP clients. On load it sets up the
 * form viewer and copies base settings into the process-wide SETTING_DATA table. It then opens,
 * temp-saves or prints the forms named in the parameters. With version "2.0" parameters it instead
 * walks a list of per-page parameter sets, tracked by a PAGE_COUNT counter kept as the last list
 * entry. Child controls reach the viewer through the IConsentMain members, and viewer events come
 * back through eFormViewerCtrl_OnProcess, which drives saving, temp saving, print completion and
 * moving to the next page.
 */
using ZalraRia.eForm.Base.Dialog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Xml;
using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using ConsentFormListVO = CLIP.eForm.Consent.UI.ConsentSvcRef.ConsentFormListVO;
using CLIP.eForm.Consent.UI.Properties;
using CLIP.eForm.ImageView;
using ZalraRia.eForm.Base;
using CLIP.eForm.Viewer;

namespace CLIP.eForm.Consent.UI {
	/// <summary>
	/// Implements IConsentMainCtrl for the CallParam slot and IConsentMain for the child controls,
	/// which find this control by walking up their parents with GetConsentMainInterface.
	/// </summary>
	public class ConsentMainControl : UserControl, IConsentMainCtrl, IConsentMain {
		/// <summary>
		/// Shared by the whole process: the first instance to load clears stored signatures through
		/// SignatureConfig.SignAllClear and sets this to false, so later instances skip the clear.
		/// </summary>
		private static bool startform = true;
		/// <summary>
		/// Written in OnLoad with the indexer rather than Add, so a key that arrives twice keeps
		/// the last value instead of throwing.
		/// </summary>
		public static Dictionary<string, string> SETTING_DATA = new Dictionary<string, string>();

		/// <summary>
		/// Created by SetWebServiceUrlAndTimeout from the consentSvcUrl setting; it stays null
		/// until the constructor reaches that step.
		/// </summary>
		private ConsentSvcSoapClient consentWebService;
		[Browsable(false)]
		public ConsentSvcSoapClient ConsentWebService {
			get {
				return this.consentWebService;
			}
		}

		/// <summary>
		/// Created from the hospitalSvcUrl setting in the same step as the consent client;
		/// InitEFormControl and OnLoad call it for zoom, pen and base settings.
		/// </summary>
		private HospitalSvcSoapClient hospitalWebService;
		[Browsable(false)]
		public HospitalSvcSoapClient HospitalWebService {
			get {
				return this.hospitalWebService;
			}
		}

		/// <summary>
		/// Read from the UIPluginAssembly app setting; when it is null or empty, OnLoad returns
		/// before it configures anything.
		/// </summary>
		public string PluginModuleName { get; set; }

		//==============================================
		public Dictionary<string, string> ConsentExecuteInfo { get; set; }

		/// <summary>
		/// Holds the service URLs and upload settings copied from the site XML file, plus a fixed
		/// timeOut of "10"; the keys are added with Add, so the table is meant to be filled once.
		/// </summary>
		public Dictionary<string, string> PluginExecuteInfo { get; set; }

		/// <summary>
		/// Results for the external module: OUTPUT_VALUES, the form-data fields of a saved form,
		/// and OTHER_VALUE_1, the extra result of SaveCompleteConsentData; OnWrittenDataXmlFile
		/// writes both.
		/// </summary>
		public Dictionary<string, object> ProcessResultValues {
			get { return this.processResultValues; }
		}

		/// <summary>
		/// One entry per PRINT_LIST item in EXEC_OPT; it stays null when no non-empty list was
		/// given, and then PrintDirectList prints only the current form.
		/// </summary>
		public List<ConsentFormListVO> PrintInfoList { get; set; }

		/// <summary>
		/// Version 2.0 only: one dictionary per PARAMS page, then a final dictionary that holds the
		/// PAGE_COUNT counter. It is null in the single-form path, and several methods use that
		/// null to tell the two modes apart.
		/// </summary>
		public List<Dictionary<string, object>> multiParams { get; set; }

		private string currentFormGuid = string.Empty;

		/// <summary>
		/// Rebuilt on each data-XML save and stored in processResultValues under OUTPUT_VALUES.
		/// </summary>
		private Dictionary<string, string> outputDataDic = null;

		private Dictionary<string, object> processResultValues = new Dictionary<string, object>();

		/// <summary>
		/// Raised once from OnLoad through InvokeDelayedLoadEvent, after the viewer options are set
		/// and the base settings are read.
		/// </summary>
		public event System.EventHandler OnLoadPartControls;

		/// <summary>
		/// Raised from panelReview_Resize, and only while the image review panel is visible.
		/// </summary>
		public event System.EventHandler OnResizeReviewConsent;

		/// <summary>
		/// This event and OnInvisibleEFormControl relay the viewer's VisibleChanged event, picked
		/// by the viewer's new visibility.
		/// </summary>
		public event System.EventHandler OnVisibleEFormControl;

		public event System.EventHandler OnInvisibleEFormControl;

		// UI -> External 모듈 결과값 처리
		public delegate void ProcessResultHandler(string result);

		/// <summary>
		/// Receives "SUCCESS" or "FAIL" after a complete save in OnWrittenDataXmlFile.
		/// </summary>
		public event ProcessResultHandler ProcessResult;

		/// <summary>
		/// Set to true around the print call in PrintConsentDocument and PrintDirect;
		/// PrintConsentDocument sets it back to false once the call returns.
		/// </summary>
		public bool printSaveStatus {
			get;
			set;
		}

		/// <summary>
		/// The planned copy count of the current print job; both print methods set it and reset
		/// multiPrintExecCnt to 0 before printing.
		/// </summary>
		public int multiPrintPlanCnt {
			get;
			set;
		}

		public int multiPrintExecCnt {
			get;
			set;
		}

		public bool saveClickPoint {
			get;
			set;
		}

		/// <summary>
		/// True for PrintDirect and false for PrintConsentDocument. On PRINT_COMPLETE, only a true
		/// value makes the command control record the print.
		/// </summary>
		public bool checkAutoPrint {
			get;
			set;
		}
		#region

		/// <summary>
		/// 대리동의시 출력내역 개수 증감을 위해 추가
		/// </summary>
		public int agentCallPrintCnt {
			get;
			set;
		}

		#endregion

		//==============================================

		public object mCallParm = null;
		/// <summary>
		/// Keeps the caller's parameter object; initParams parses it again with InitParamSetting.
		/// </summary>
		object IConsentMainCtrl.CallParam {
			get {
				return mCallParm;
			}
			set {
				mCallParm = value;
			}
		}

		/// <summary>
		/// Forms still to print in print mode. GetConsentListByFormcd sets it to the number of form
		/// codes and lowers it for each form it prints, and PRINT_COMPLETE closes the host form
		/// once it reaches 0.
		/// </summary>
		public int printConsentCount = 1;
		/// <summary>
		/// Set for each form from getCertUseYn in GetConsentListByFormcd; the answer "Y" gives
		/// true.
		/// </summary>
		public bool shouldPassCertify = false;
		/// <summary>
		/// Set through setOpPatientSelected; while it is false, checkOperationDocument asks for
		/// confirmation before it allows printing.
		/// </summary>
		private bool opPatientSelected = false;
		/// <summary>
		/// The page count handed in through setPageCnt; PrintConsentDocument uses it as the copy
		/// count when the print-button flag is set.
		/// </summary>
		private int pageCnt = 0;
		private bool printButtonClick = false;

		/// <summary>
		/// Builds the child controls, fills the execute table with defaults, picks the parameter
		/// layout and reads the site configuration. A missing parameter object or a configuration
		/// failure throws out of the constructor.
		/// </summary>
		public ConsentMainControl(object callParam) {
			this.InitializeComponent();

			bool isVersion2 = false;

			// The help tooltip appears at once, with no initial or reshow delay, stays for 5
			// seconds, and shows even when the control's window is not active.
			ToolTip t1 = new ToolTip();
			t1.AutoPopDelay = 5000;
			t1.InitialDelay = 0;
			t1.ReshowDelay = 0;
			t1.ShowAlways = true;

			t1.SetToolTip(this.btnHelp, "도움말");

			// Every key the rest of the control reads is created here with an empty value, so
			// reads through the indexer never miss; userIOFlag starts as "O". The parameter
			// parsers add the "ipaddr" key later.
			this.ConsentExecuteInfo = new Dictionary<string, string>() {
				{"dutinstcd",		string.Empty},
				{"userNo", 			string.Empty},
				{"loginUserNo", 	string.Empty},
				{"userName", 		string.Empty},
				{"loginUserName", 	string.Empty},
				{"userDeptCd", 		string.Empty},
				{"userDeptName", 	string.Empty},
				{"patientNo", 		string.Empty},
				{"visitType", 		string.Empty},
				{"clnDept", 		string.Empty},
				{"clnDate", 		string.Empty},
				{"cretno", 			string.Empty},
				{"clnDxNm", 		string.Empty},
				{"opRsrvNo", 		string.Empty},
				{"useListView", 	string.Empty},
				{"patientListView", string.Empty},
				{"startFormCd", 	string.Empty},
				{"printAct", 		string.Empty},
				{"printList", 		string.Empty},
				{"formCd", 			string.Empty},
				{"ocrTag", 			string.Empty},
				{"tempSave", 		string.Empty},
				{"printYN", 		string.Empty},
				{"printCount", 		string.Empty},
				{"printIP", 		string.Empty},
				{"prntCnt"	, 		string.Empty},
				{"userIOFlag", 		"O"},
				{"sysInstNm", 		string.Empty},
                {"readOnly", 		string.Empty},
				{"SpecDoctorYN", 	string.Empty},
				{"ContStartDate", 	string.Empty},
				{"ContEndDate", 	string.Empty},
				{"RoomCapa", 		string.Empty},
				{"ContTelNo", 		string.Empty},
				{"ContStaff1Name", 	string.Empty},
				{"ContStaff2Name", 	string.Empty},
				{"ContStaff3Name", 	string.Empty},
                {"DeviceType", 		string.Empty},
				{"tag1", 			string.Empty},
				{"tag2", 			string.Empty},
				{"tag3", 			string.Empty},
				{"tag4", 	     	string.Empty},
				{"tag5", 			string.Empty},
				{"tag6", 			string.Empty},
				{"tag7", 			string.Empty},
				{"tag8", 			string.Empty},
				{"tag9", 			string.Empty},
				{"tag10", 			string.Empty},
				{"CardNo", 			string.Empty}
			};

			// Starts empty; SetWebServiceUrlAndTimeout fills it.
			this.PluginExecuteInfo = new Dictionary<string, string>();

			if (callParam != null &&
				callParam is Dictionary<string, object>) {
				// Only the exact text "2.0" selects the multi-page path. Any other VERSION, or no
				// VERSION key, uses the single-form parameter layout. A CALL_PARAMS wrapper is looked into.
				Dictionary<string, object> versionParam = (Dictionary<string, object>)callParam;
				// The wrapper is only opened when it is the sole entry. With any sibling key
				// present, the outer dictionary itself must carry VERSION.
				if (versionParam.Count == 1 && versionParam.ContainsKey("CALL_PARAMS") && versionParam["CALL_PARAMS"] is Dictionary<string, object>) {
					versionParam = (Dictionary<string, object>)versionParam["CALL_PARAMS"];
				}
				if (versionParam.ContainsKey("VERSION") &&
					versionParam["VERSION"].ToString().Equals("2.0")) {
					isVersion2 = true;
				}
			}

			// Both paths run in the same order: parse the parameters first, then read the site
			// configuration. The reason is that the parsed SYSINSTNM value becomes sysInstNm, and
			// sysInstNm names the XML file.
			if (isVersion2) {
				// callParam 유효성 검사.. (callParam : eForm.View로 부터 필요한 정보를 수신)
				this.InitMultiParamSetting(callParam);

				// 환경설정 파일에서 Web Service URL 읽는다.
				this.SetWebServiceUrlAndTimeout();

				// External 모듈을 확인한다.
				this.PluginModuleName = System.Configuration.ConfigurationManager.AppSettings["UIPluginAssembly"];

				// The counter entry added by InitMultiParamSetting starts at 0, so this loads page
				// 0's user, patient and PAM values into ConsentExecuteInfo before OnLoad runs; a
				// counter that does not parse skips this step.
				if (multiParams.Count > 0) {
					Dictionary<string, object> obj = multiParams[multiParams.Count - 1];
					int page;
					if (obj.ContainsKey("PAGE_COUNT") &&
						int.TryParse(obj["PAGE_COUNT"].ToString(), out page) == true) {
						this.setConsentViewMultiParams(page);
					}
				}
			}
			else {
				// callParam 유효성 검사.. (callParam : eForm.View로 부터 필요한 정보를 수신)
				this.InitParamSetting(callParam);

				// 환경설정 파일에서 Web Service URL 읽는다.
				this.SetWebServiceUrlAndTimeout();

				// External 모듈을 확인한다.
				this.PluginModuleName = System.Configuration.ConfigurationManager.AppSettings["UIPluginAssembly"];
			}
		}

		/// <summary>
		/// True only with two or more screens where at least one is taller than it is wide, so a
		/// single portrait screen gives false; InitEFormControl uses it to turn on the dual viewer.
		/// </summary>
		public static bool HasVerticalMonitor {
			get {
				if (Screen.AllScreens.Length > 1) {
					foreach (Screen scr in Screen.AllScreens) {
						if (scr.Bounds.Width < scr.Bounds.Height)
							return true;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Asks the consent service whether formCd needs operation data. When the answer is "Y" and
		/// no operation patient is selected, an OK/Cancel prompt decides: Cancel returns false,
		/// while OK or any other service answer returns true.
		/// </summary>
		public bool checkOperationDocument(string formCd) {
			string result; 

			result = this.consentWebService.checkOperationDocument(this.ConsentExecuteInfo["dutinstcd"], formCd);

			bool canPrint = true;

			if (this.opPatientSelected == false &&
				result.Equals("Y") == true) {
				DialogResult dr = MessageBox.Show("수술정보가 없습니다. 수술 동의서는 수술 Tab에서 서식 출력 바랍니다.\n" +
					"수술 정보 없이 계속 진행하시겠습니까?", "확인", MessageBoxButtons.OKCancel);

				if (dr == System.Windows.Forms.DialogResult.OK) {
					// Yes, Otherwise Execute setPatientInfo 
				}
				else {
					canPrint = false;
					return canPrint;
				}
			}
			return canPrint;
		}

		public void setOpPatientSelected(bool value) {
			this.opPatientSelected = value;
		}

		/// <summary>
		/// Loads CLIP.Consent-&lt;server&gt;.xml from the executing assembly's folder and maps each
		/// configuration/settings/add node's key attribute to the text of its first child, which
		/// must be a CDATA section. For example, server "031edu" reads CLIP.Consent-031edu.xml. A
		/// repeated key makes Add throw.
		/// </summary>
		public static Dictionary<string, string> GetConfigDictionary(string pServerName) {
			Dictionary<string, string> dic = new Dictionary<string, string>();
			XmlDocument doc = new XmlDocument();
			// With no resolver, the load does not fetch external entities or DTDs.
			doc.XmlResolver = null;
			// 경로가 EXE파일이 실행되는 경로로 수정.
			doc.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + string.Format("/CLIP.Consent-{0}.xml", pServerName));
			XmlNodeList nodeList = doc.SelectNodes("configuration/settings/add");
			foreach (XmlNode node in nodeList) {
				dic.Add(node.Attributes["key"].InnerText, ((XmlCDataSection)node.ChildNodes[0]).InnerText);

			}
			return dic;
		}

		/// <summary>
		/// Walks up the Parent chain recursively and returns the nearest ancestor that implements
		/// IConsentMain, or null at the top; the control passed in is never checked itself.
		/// </summary>
		public static IConsentMain GetConsentMainInterface(Control childControl) {
			if (childControl.Parent == null) {
				return null;
			}
			else {
				if (childControl.Parent is IConsentMain) {
					return (childControl.Parent as IConsentMain);
				}
				else {
					return GetConsentMainInterface(childControl.Parent);
				}
			}
		}

		/// <summary>
		/// Needs ConsentExecuteInfo["sysInstNm"] to be set first. Every listed key must exist in
		/// the file; otherwise the indexer throws and the exception goes back to the constructor.
		/// The values are added with Add, so a second call on the same instance would throw on the
		/// first repeated key.
		/// </summary>
		private void SetWebServiceUrlAndTimeout() {
			try {
				Dictionary<string, string> config = GetConfigDictionary(this.ConsentExecuteInfo["sysInstNm"]);

				this.PluginExecuteInfo.Add("consentSvcUrl", config["consentSvcUrl"]);
				this.PluginExecuteInfo.Add("hospitalSvcUrl", config["hospitalSvcUrl"]);
				this.PluginExecuteInfo.Add("formServiceUrl", config["formServiceUrl"]);

				this.PluginExecuteInfo.Add("imageUploadServerUrl", config["imageUploadServerUrl"]);
				this.PluginExecuteInfo.Add("signatureServerUrl", config["signatureServerUrl"]);
				this.PluginExecuteInfo.Add("signatureServerPort", config["signatureServerPort"]);
				this.PluginExecuteInfo.Add("imageUploadPath", config["imageUploadPath"]);
				this.PluginExecuteInfo.Add("ConsentSearchStartDate", config["ConsentSearchStartDate"]);
				this.PluginExecuteInfo.Add("timeOut", "10");

				// The SOAP clients are built last, so they stay null when any setting above is
				// missing.
				this.consentWebService = WebMethodCommon.GetConsentWebService(config["consentSvcUrl"]);
				this.hospitalWebService = WebMethodCommon.GetHospitalWebService(config["hospitalSvcUrl"]);
			}
			catch (Exception ex) {
				throw ex;
			}
		}
		public ConsentSvcSoapClient getConsentWebService(){
			return this.consentWebService;
		}
		public HospitalSvcSoapClient getHospitalWebService() {
			return this.hospitalWebService;
		}

		/// <summary>
		/// Parses the stored CallParam into ConsentExecuteInfo again with the single-form parser;
		/// it rebuilds neither multiParams nor the service clients.
		/// </summary>
		public void initParams() {
			this.InitParamSetting(this.mCallParm);
		}

		/// <summary>
		/// 컨트롤이 Load된 이후 수행되는 이벤트
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e) {
			// Mono loads a control again after its host window was closed (and disposed) during its load.
			if (this.IsDisposed) return;

			// The whole load sequence sits inside this try, so any failure, including the
			// exceptions GetConsentListByFormcd rethrows, ends in the catch below: it logs to the
			// console, then cancels and closes a hosting Form.
			try {
				// In agent print mode, disposing the parent also disposes any open
				// ConsentAgentForm.
				if (ConsentExecuteInfo["printAct"].Equals("Y")) {
					this.Parent.Disposed += new EventHandler(Parent_Disposed); //Agent 창이 Window폼일시 클로즈안되는 문제 이벤트 추가
				}

				// Without a plugin module name the load stops here, before base.OnLoad, so Load
				// subscribers are not raised and the viewer is never set up.
				if (string.IsNullOrEmpty(this.PluginModuleName) == true) {
					return;
				}

				// Print mode skips placing the form on a monitor; otherwise the host form moves to
				// the screen chosen in config.ini.
				this.MoniterViewSetting(this.ConsentExecuteInfo["printYN"].Equals("Y"));

				if (ConsentExecuteInfo["printYN"].Equals("Y"))
				{
					// In print mode the host stays hidden while forms are opened and printed.
					this.Parent.Visible = false;
				}

				SignatureConfig signConfig = new SignatureConfig();

				if (startform)
				{
					startform = false;
					signConfig.SignAllClear();
				}

				// The viewer options need hospitalWebService and PluginExecuteInfo, and the
				// constructor sets up both.
				this.InitEFormControl();

				HospitalSvcRef.SingleReturnData result = this.hospitalWebService.GetBaseData(this.ConsentExecuteInfo["dutinstcd"]);

				// responseData is a comma list of key|value pairs. For example, "A|1,B|2" stores
				// A=1 and B=2; an entry "C" with no bar stores C with an empty value; for "D|x|y"
				// the last segment wins and D=y.
				string[] sData = result.responseData.Split(',');

				for (int i = 0; i < sData.Length; i++) {

					string[] sdata = sData[i].Split('|');

					string keyTemp = "";
					string valueTemp = "";

					for (int x = 0; x < sdata.Length; x++)
					{
						if ( x == 0 )
                        {
							keyTemp = sdata[x];
                        }else
                        {
							valueTemp = sdata[x];
						}
					}

					// SETTING_DATA is static, so every instance in the process shares what is
					// set here. executePreviewConsent later reads the ELECTR_CMP key from it.
					SETTING_DATA[keyTemp] = valueTemp;
				}

				// Subscribers run only after the pending window messages have been pumped.
				this.InvokeDelayedLoadEvent();
				// Keeps the undo, redo and clear-all buttons in step with the viewer's stroke
				// counts.
				this.eFormViewerCtrl.GetCurrentViewer().UIUpdateOnDrawing += new UIUpdateOnDrawingHandler(ConsentMainControl_UIUpdateOnDrawing);

				// The Load event is raised here, after setup, so Load subscribers see a viewer
				// that is already configured.
				base.OnLoad(e);

				// Opens, temp-saves or prints the forms in the formCd list, according to printYN;
				// with no form codes it does nothing.
				this.GetConsentListByFormcd();

				// 대리동의 출력은 로드가 끝난 뒤 타이머로 수행한다.
				if (ConsentExecuteInfo["printAct"].Equals("Y")) {
					// The Tick handler stops the timer first, so PrintDirectList runs once, about
					// 500 ms after the load.
					Timer timer = new Timer() { Interval = 500 };
					timer.Tick += (sender, args) => { timer.Stop(); this.PrintDirectList(); };
					timer.Start();
				}



                // 폰트 SETTING

                string sFontName;
				string fontsList = "";
				InstalledFontCollection fontsCol = new InstalledFontCollection();
				FontFamily[] fontFamilies = fontsCol.Families;
				int fcount = fontFamilies.Length;
				// flag counts the needed font families: the regular family, in either spelling,
				// adds 1, and any ExtraBold spelling adds 10. For example, regular plus ExtraBold
				// gives 1 + 10 = 11 and skips the installer; only the regular family gives 1 and
				// only an ExtraBold family gives 10, and both of those run it.
				int flag = 0;

				for (int i = 0; i < fcount; i++)
				{
					sFontName = fontFamilies[i].Name;
					fontsList += sFontName;
					fontsList += ",  ";

					if (flag != 1)
					{
						if (sFontName == "나눔고딕" || sFontName == "NanumGothic")
							flag++;
					}

					if (flag < 100)
					{
						if (sFontName == "나눔고딕 ExtraBold" ||  sFontName == "NanumGothicExtraBold"||sFontName == "나눔고딕 아주 굵게")
							flag += 10;

					}
				}
                    
				// 폰트 선택 씬에서 ExtraBold폰트가 보이지 않음. 따라서
				// 나눔고딕->Bold 상속, 나눔고딕 ExtraBold->ExtraBold상속, 아주 굵은체-> Bold 상속
				if (flag < 11) {
					// Starts the installer from the startup folder through the shell with a hidden
					// window, and does not wait for it to finish.
					Process process = new Process();
					process.StartInfo.UseShellExecute = true;
					process.StartInfo.FileName = "FontInstall.exe";
					process.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.StartupPath + "\\");
					process.StartInfo.CreateNoWindow = true;
					process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					process.Start();
				}
				
				// 폰트 SETTING

				String path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
									+ "\\Zalraria\\ZalraRia.eForm.Viewer\\DataTemp\\";

				// Deletes leftover viewer files from the DataTemp folder under local application
				// data. Only .ept, .jpg and .xml files are deleted, and the comparison is
				// case-sensitive, so other files and upper-case extensions stay.
				if (Directory.Exists(path))
				{
					string[] files = Directory.GetFiles(path);

					foreach (string file in files)
					{
						FileInfo info = new FileInfo(file);
						if (info.Extension.Equals(".ept") || info.Extension.Equals(".jpg") || info.Extension.Equals(".xml"))
						{
							info.Delete();
						}
					}
				}

				// 멀티 출력(프로세스 어드민)일 경우 폼따로 타지 않고 첫페이지 실행후 다음 페이지로
				if (multiParams != null && multiParams.Count > 0) {
					int page, temp;
					// The counter is 0 on the first load, so this opens page 0; a counter that
					// does not parse also falls back to page 0.
					page = (int.TryParse(multiParams[(multiParams.Count - 1)]["PAGE_COUNT"].ToString(), out temp)) ? temp : 0;
					this.showConsentView(page);

					// The dual viewer starts only when the service allows it for this institution
					// and this machine's IPv4 address.
					bool isDualViewAllowed = this.consentWebService.getDualViewMode(ConsentExecuteInfo["dutinstcd"], ConsentExecuteInfo["ipaddr"]) == "Y";
                    if (isDualViewAllowed)
                    {
                        this.consentCommandCtrl.RunConsentDualView();
                    }
                }
			}
			catch (Exception ex) {
				// 오류 발생 시 UI 모듈 종료.
				Console.WriteLine(ex.ToString());
				// UI 모듈이 단일 Form에서 호출된 경우 Form을 종료해준다.
				if (this.Parent is System.Windows.Forms.Form) {
					((System.Windows.Forms.Form)this.Parent).DialogResult = DialogResult.Cancel;
					((System.Windows.Forms.Form)this.Parent).Close();
				}
			}
		}

		/// <summary>
		/// 대리동의 출력: PRINT_LIST 항목마다 환자와 서식을 바꿔 미작성 동의서를 바로 출력하고 창을 닫는다.
		/// </summary>
		private void PrintDirectList() {
			this.Parent.Visible = false;
			if (this.PrintInfoList != null) {
				// For each PRINT_LIST item, the patient fields in ConsentExecuteInfo are
				// overwritten and the patient and list controls refresh for that patient and start
				// form; then the command control prints. prntCnt holds the item's count, and -1
				// when PRINT_CNT was missing, in which case PrintDirect keeps the form's own
				// count.
				foreach (ConsentFormListVO printInfo in this.PrintInfoList) {
					ConsentExecuteInfo["patientNo"] = printInfo.pid;
					ConsentExecuteInfo["clnDate"] = printInfo.inDd;
					ConsentExecuteInfo["clnDept"] = printInfo.ordDeptCd;
					ConsentExecuteInfo["visitType"] = printInfo.ordType;
					ConsentExecuteInfo["cretno"] = printInfo.cretNo.ToString();
					ConsentExecuteInfo["prntCnt"] = printInfo.printCnt.ToString();
					ConsentExecuteInfo["startFormCd"] = printInfo.formCd;
					this.patientInfoCtrl.OnRefeashPartControls("");
					this.consentListCtrl.OnRefeashPartControls();
					this.consentCommandCtrl.PrintDirectConsentDocument();
				}
			}
			else {
				this.consentCommandCtrl.PrintDirectConsentDocument();
			}
			// printAct goes back to "N" before closing, so the agent-print branches in OnLoad are
			// not taken again on this instance.
			ConsentExecuteInfo["printAct"] = "N";
			((Form)this.Parent).Close();
		}

		/// <summary>
		/// Disposes the first open form named ConsentAgentForm. The loop stops right after, because
		/// disposing removes the form from Application.OpenForms while it is being enumerated.
		/// </summary>
		private void Parent_Disposed(object sender, EventArgs e)
		{

			foreach (Form item in Application.OpenForms)
			{
				if (item.Name.Equals("ConsentAgentForm"))
				{
					item.Dispose();
					break;
				}
			}

		}
		/// <summary>
		/// The same search and dispose as the event handler above, callable without event
		/// arguments.
		/// </summary>
		public void Parent_Disposed()
        {
			foreach (Form item in Application.OpenForms)
			{
				if (item.Name.Equals("ConsentAgentForm"))
				{
					item.Dispose();
					break;
				}
			}
		}

		/// <summary>
		/// Single-form parser: reads the USER_INFO, PATIENT_INFO, EXEC_OPT and PAM_INFO sections
		/// into ConsentExecuteInfo. A key that is absent or has a null value keeps its default, and
		/// unknown keys are ignored. It then records this machine's IPv4 address and a device
		/// string. A null parameter throws, and every exception is rethrown to the caller.
		/// </summary>
		private void InitParamSetting(object pCallParm) {
			try {
				if (pCallParm != null) {
					// UI모듈 및 External모듈에서 ICtrl.CallParam을 통해서 직접 객체를 전달 받을 경우
					// CALL_PARAMS 키를 가진 Dictionary 객체가 옴.
					Dictionary<string, object> calledParmValue = pCallParm as Dictionary<string, object>;
					if (calledParmValue != null) {
						// A dictionary with fewer than two entries is treated as a wrapper, and
						// its CALL_PARAMS value is parsed instead; in that case the CALL_PARAMS
						// key must be present, or the lookup throws.
						if (calledParmValue.Count < 2) {
							if (calledParmValue["CALL_PARAMS"] != null) {
								pCallParm = calledParmValue["CALL_PARAMS"];
							}
						}
					}

					// Each section value is cast to Dictionary<string, object>, and sections are
					// matched by exact, case-sensitive key.
					foreach (KeyValuePair<string, object> p in pCallParm as Dictionary<string, object>) {
						if (p.Key != null && string.IsNullOrEmpty(p.Key.ToString()) == false &&
								p.Key.ToString() == "USER_INFO") {
							foreach (KeyValuePair<string, object> p1 in p.Value as Dictionary<string, object>) {
								if (p1.Key != null && string.IsNullOrEmpty(p1.Key.ToString()) == false &&
										p1.Key.ToString() == "USER_ID") {
									if (p1.Value != null) {
										// USER_ID fills both the acting user and the login user;
										// USER_NAME below does the same for the names.
										this.ConsentExecuteInfo["userNo"] = p1.Value.ToString();
										this.ConsentExecuteInfo["loginUserNo"] = p1.Value.ToString();
									}
								}
								else if (p1.Key != null && string.IsNullOrEmpty(p1.Key.ToString()) == false &&
										p1.Key.ToString() == "DUTINSTCD") {
									if (p1.Value != null) {
										this.ConsentExecuteInfo["dutinstcd"] = p1.Value.ToString();
									}
								}
								else if (p1.Key != null && string.IsNullOrEmpty(p1.Key.ToString()) == false &&
										p1.Key.ToString() == "USER_NAME") {
									if (p1.Value != null) {
										this.ConsentExecuteInfo["userName"] = p1.Value.ToString();
										this.ConsentExecuteInfo["loginUserName"] = p1.Value.ToString();
									}
								}
								else if (p1.Key != null && string.IsNullOrEmpty(p1.Key.ToString()) == false &&
										p1.Key.ToString() == "USER_DEPTCD") {
									if (p1.Value != null) {
										this.ConsentExecuteInfo["userDeptCd"] = p1.Value.ToString();
									}
								}
								else if (p1.Key != null && string.IsNullOrEmpty(p1.Key.ToString()) == false &&
										p1.Key.ToString() == "USER_DEPTNM") {
									if (p1.Value != null) {
										this.ConsentExecuteInfo["userDeptName"] = p1.Value.ToString();
									}
								}
							}
						}


						


						if (p.Key != null && string.IsNullOrEmpty(p.Key.ToString()) == false &&
								p.Key.ToString() == "PATIENT_INFO") {
							foreach (KeyValuePair<string, object> p2 in p.Value as Dictionary<string, object>) {
								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "PTNT_NO") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["patientNo"] = p2.Value.ToString();
								}

								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "VISIT_TYPE") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["visitType"] = p2.Value.ToString();
								}

								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "CLN_DEPT") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["clnDept"] = p2.Value.ToString();
								}

								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "CLN_DATE") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["clnDate"] = p2.Value.ToString();
								}

								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "CRETNO") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["cretno"] = p2.Value.ToString();
								}
								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "CLN_DX_NM") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["clnDxNm"] = p2.Value.ToString();
								}
								if (p2.Key != null && string.IsNullOrEmpty(p2.Key.ToString()) == false &&
										p2.Key.ToString() == "OPRSRVNO") {
									if (p2.Value != null)
										this.ConsentExecuteInfo["opRsrvNo"] = p2.Value.ToString();
								}
							}
						}

						if (p.Key != null && string.IsNullOrEmpty(p.Key.ToString()) == false &&
								p.Key.ToString() == "EXEC_OPT") {
							foreach (KeyValuePair<string, object> p3 in p.Value as Dictionary<string, object>) {
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "USE_LIST_VIEW") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["useListView"] = p3.Value.ToString();
								}

								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "PTNT_LIST_VIEW") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["patientListView"] = p3.Value.ToString();
								}

								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "START_FORM_CD") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["startFormCd"] = p3.Value.ToString();
								}

								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "PTNT_ACT") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["printAct"] = p3.Value.ToString();
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "PRINT_LIST") {
									if (p3.Value != null) {
										// PRINT_LIST must be a List<object> of dictionaries; any
										// other type, or an empty list, leaves PrintInfoList as it
										// was.
										List<object> printList = p3.Value as List<object>;
										if (printList != null &&
											printList.Count > 0) {
											this.PrintInfoList = new List<ConsentFormListVO>();
											ConsentFormListVO printListVo = new ConsentFormListVO();

											for (int i = 0; i < printList.Count; i++) {
												// printCnt starts at -1 so an item without PRINT_CNT
												// can be told apart; a PRINT_CNT or CRETNO that does
												// not parse becomes 0 through TryParse.
												printListVo = new ConsentFormListVO { printCnt = -1 };

												foreach (KeyValuePair<string, object> p4 in printList[i] as Dictionary<string, object>) {
													if (p4.Key != null && string.IsNullOrEmpty(p4.Key.ToString()) == false) {
														if (p4.Value != null) {
															if (p4.Key.ToString() == "START_FORM_CD") printListVo.formCd = p4.Value.ToString();
															if (p4.Key.ToString() == "PTNT_NO") printListVo.pid = p4.Value.ToString();
															if (p4.Key.ToString() == "VISIT_TYPE") printListVo.ordType = p4.Value.ToString();
															if (p4.Key.ToString() == "CLN_DATE") printListVo.inDd = p4.Value.ToString();
															if (p4.Key.ToString() == "CLN_DEPT") printListVo.ordDeptCd = p4.Value.ToString();
															if (p4.Key.ToString() == "PRINT_CNT") {
																int temp;
																int.TryParse(p4.Value.ToString(), out temp);
																printListVo.printCnt = temp;
															}
															if (p4.Key.ToString() == "CRETNO") {
																int temp;
																int.TryParse(p4.Value.ToString(), out temp);
																printListVo.cretNo = temp;
															}
														}
													}
												}

												this.PrintInfoList.Add(printListVo);
											}
											// printList holds the item count as text, for example
											// "3"; PrintDirect only checks that it is not empty.
											if (p3.Value != null)
												this.ConsentExecuteInfo["printList"] = this.PrintInfoList.Count.ToString();
										}
									}
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "FORMCD") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["formCd"] = p3.Value.ToString();
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "OCRTAG") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["ocrTag"] = p3.Value.ToString();
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "TEMP_SAVE") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["tempSave"] = p3.Value.ToString();
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "PRINT_YN") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["printYN"] = p3.Value.ToString();
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "PRINT_CNT") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["printCount"] = p3.Value.ToString();
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "SYSINSTNM") {
									if (p3.Value != null) {
										string siteCode = string.Empty;
										// Text containing 본원 gives "031"; otherwise text
										// containing 칠곡 gives "032"; otherwise the code is empty.
										// "edu" is appended when the text contains 교육. For
										// example, a name with both 본원 and 교육 gives "031edu",
										// which later selects CLIP.Consent-031edu.xml.
										siteCode = p3.Value.ToString().Contains("본원") == true ? "031" : p3.Value.ToString().Contains("칠곡") == true ? "032" : string.Empty;
										siteCode += p3.Value.ToString().Contains("교육") == true ? "edu" : string.Empty;
										this.ConsentExecuteInfo["sysInstNm"] = siteCode;
									}
								}
								if (p3.Key != null && string.IsNullOrEmpty(p3.Key.ToString()) == false &&
										p3.Key.ToString() == "READONLY") {
									if (p3.Value != null)
										this.ConsentExecuteInfo["readOnly"] = p3.Value.ToString();
								}
							}
						}
						if (p.Key != null && string.IsNullOrEmpty(p.Key.ToString()) == false &&
								p.Key.ToString() == "PAM_INFO") {
							foreach (KeyValuePair<string, object> p5 in p.Value as Dictionary<string, object>) {
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "SPEC_DR_YN") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["SpecDoctorYN"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CONT_START_DT") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["ContStartDate"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CONT_END_DT") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["ContEndDate"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "ROOM_CAPA") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["RoomCapa"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CONT_TELNO") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["ContTelNo"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CONT_STAFF1") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["ContStaff1Name"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CONT_STAFF2") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["ContStaff2Name"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CONT_STAFF3") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["ContStaff3Name"] = p5.Value.ToString();
								}
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
										p5.Key.ToString() == "CARD_NO") {
									if (p5.Value != null)
										this.ConsentExecuteInfo["CardNo"] = p5.Value.ToString();
								}
								
								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG1")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag1"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG2")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag2"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG3")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag3"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG4")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag4"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG5")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag5"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG6")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag6"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG7")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag7"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG8")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag8"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG9")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag9"] = p5.Value.ToString();
								}

								if (p5.Key != null && string.IsNullOrEmpty(p5.Key.ToString()) == false &&
									p5.Key.ToString() == "TAG10")
								{
									if (p5.Value != null)
										this.ConsentExecuteInfo["tag10"] = p5.Value.ToString();
								}

							}
						}	
                    }
				}
				else {
					throw new Exception("CallParam 미전달");
				}


				// Takes the first IPv4 address of this host, or empty when there is none; the full
				// address goes into ipaddr for the dual-view check.
				string localIP = string.Empty;
				foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName())) {
					if (ip.AddressFamily == AddressFamily.InterNetwork) {
						localIP = ip.ToString();
						break;
					}
				}
                ConsentExecuteInfo["ipaddr"] = localIP;

				// printIP keeps the last two octets, so a.b.c.d becomes "c.d"; an address that
				// does not split into exactly four parts becomes empty.
				if (!localIP.Equals(string.Empty)) {
					string[] ip = localIP.Split(new string[] { "."}, StringSplitOptions.RemoveEmptyEntries);
					if (ip.Length == 4) {
						localIP = string.Format("{0}.{1}", ip[2], ip[3]);
					} else {
						localIP = string.Empty;
					}
				}

				ConsentExecuteInfo["printIP"] = localIP;


				// FullName reads "Name, Version=w.x.y.z, ...". The second comma-separated part,
				// split on dots, gives its last number, so DeviceType becomes "WIN,z,<dutinstcd>".
				string[] cmdarg = Assembly.GetExecutingAssembly().FullName.Split(',');
				string[] Param = cmdarg[1].Split('.');
				string result = Param[Param.Length - 1];

				ConsentExecuteInfo["DeviceType"] = "WIN," + result + "," + ConsentExecuteInfo["dutinstcd"];

			}
			catch (Exception ex) {

				throw ex;
			}
		}

		/// <summary>
		/// Outside print mode, reads MONITER_NUMBER from section NORRAVIA of config.ini, in the
		/// parent folder of the startup path, as a 1-based index into Screen.AllScreens. For
		/// example, 2 moves the host form to the top-left corner of the second screen; 0, a value
		/// that does not parse, or a number beyond the screen count leaves the form where it is.
		/// </summary>
		private void MoniterViewSetting(bool printMode)
		{
			if (printMode) {
			}
			else
			{
				String folder = Path.GetDirectoryName(Application.StartupPath);
				String file = "\\config.ini";
				string inipath = folder + file;

				iniUtil ini = new iniUtil(inipath);
				string monitercheck = ini.GetIniValue("NORRAVIA", "MONITER_NUMBER");

				int monitercnt = 0;

				Int32.TryParse(monitercheck, out monitercnt);

				int cntscreen = 1;

				foreach (Screen item in Screen.AllScreens)
				{
					if (cntscreen == monitercnt)
					{
						Form parent = this.Parent as Form;
						if (parent != null)
						{
							// The form is set to Normal to be moved, and its earlier state, for
							// example Maximized, is restored at the new location.
							FormWindowState previousWindowState = parent.WindowState;
							Size formSize = parent.Bounds.Size;
							parent.WindowState = FormWindowState.Normal;
							parent.StartPosition = FormStartPosition.Manual;

							parent.ClientSize = new Size(formSize.Width, formSize.Height);
							parent.Location = new System.Drawing.Point(item.Bounds.Left, item.Bounds.Top);

							parent.WindowState = previousWindowState;
						}
						break;
					}

					cntscreen++;
				}
			}
		}

		/// <summary>
		/// Sets the viewer's run options before any form opens: zoom, pen, toolbar and image-save
		/// options, plus dual-viewer options when a vertical monitor exists. It calls
		/// hospitalWebService, so the constructor's service setup must come first.
		/// </summary>
		private void InitEFormControl() {
			#region SetViewerOptions
			Screen myScreen = Screen.FromControl(this);
			string viewer_zoomrate = "100";
			var value = this.hospitalWebService.getZoomRate(ConsentExecuteInfo["dutinstcd"]);
			if (!string.IsNullOrEmpty(value)) {
				viewer_zoomrate = value;
			}
			// The service zoom rate, "100" by default, applies only on the primary screen; on any
			// other screen the viewer fits the page width.
			if (myScreen.Primary == true) {
				this.eFormViewerCtrl.SetRunOption("DEFAULT_ZOOM_RATE", viewer_zoomrate);
			}
			else {
				this.eFormViewerCtrl.SetRunOption("DEFAULT_ZOOM_RATE", "pagewidth");
			}

			var penOptions = string.Empty;
			string[] penOption = null;
			string strthickness = "9";
			// The default pen when the service returns nothing: alpha 127, red 255, green 255,
			// blue 1, width 9.
			Color colorFromStr = Color.FromArgb(127, 255, 255, 1);

			if (this.hospitalWebService != null) {
				penOptions = this.hospitalWebService.getPenOptions(ConsentExecuteInfo["dutinstcd"]);

				// penOptions is read as "#RRGGBB,alpha,width". For example, "#FF0000,127,9" gives
				// A=127, R=255, G=0, B=0 and width "9"; the color part needs six hex digits after
				// the optional #.
				if (penOptions.Length > 0) {
					penOption = penOptions.Split(',');

					string colorValue = penOption[0].Replace("#", "");
					colorFromStr = Color.FromArgb(
						Convert.ToInt32(penOption[1]),
						Convert.ToInt32(colorValue.Substring(0, 2), 16),
						Convert.ToInt32(colorValue.Substring(2, 2), 16),
						Convert.ToInt32(colorValue.Substring(4, 2), 16)
						);

					strthickness = penOption[2];
				}
			}

			this.eFormViewerCtrl.SetRunOption("USE_CREDITCARD_SIGNPAD", "false");
			this.eFormViewerCtrl.SetRunOption("DEFAULT_TOOL_BAR_VISIBLE", "false");
			this.eFormViewerCtrl.SetRunOption("SET_EXTERNAL_CONTROL_DEFINED_PATH", this.PluginExecuteInfo["formServiceUrl"]);
			this.eFormViewerCtrl.SetRunOption("USE_EITHER_SIDE_MOVE_BUTTON", "true");
			this.eFormViewerCtrl.SetRunOption("DUALVIEWER_TOOL_BAR_SIZE", "32");

			// The pen goes to the viewer as JSON text, with width and the four color channels
			// written as strings.
			this.eFormViewerCtrl.SetRunOption("DRAWING_PEN", "{ \"width\":\"" + strthickness + "\",\"color\":{ \"a\":\"" + colorFromStr.A + "\", \"r\":\"" + colorFromStr.R + "\", \"g\":\"" + colorFromStr.G + "\", \"b\":\"" + colorFromStr.B + "\"} }");

			this.eFormViewerCtrl.SetRunOption("SET_VISIBLE_BUTTONS", "PAGE_ATTACH=true");
			this.eFormViewerCtrl.SetRunOption("IMAGE_SAVE_OPTION", "{\"dpi\":\"150\",\"gray\":\"false\",\"encode\":\"jpeg\",\"base-index\":\"1\",\"quality\":\"100\"}");
			this.eFormViewerCtrl.SetRunOption("SET_MOUSE_RIGHT_CHANGE_MODE", "Drawing");
			// 세로 모니터가 있을 때만 dual-viewer로 실행
			if (ConsentMainControl.HasVerticalMonitor) {
				this.eFormViewerCtrl.SetRunOption("RUN_AS_DUALVIEWER", "CLIP.eForm.DualViewer.dll");
				this.eFormViewerCtrl.SetRunOption("DUALVIEWER_TO_ACTIVATE_CONTROLS", "true");
				this.eFormViewerCtrl.SetRunOption("SET_VISIBLE_DUALVIEWER_TOOLSTRIP_MENU", "false");
				this.eFormViewerCtrl.SetRunOption("DUALVIEWER_TOOL_BAR_ENABLE", "true");
				this.eFormViewerCtrl.SetRunOption("USE_DUALVIEWER_TOOL_BAR_TOP", "false");
				this.eFormViewerCtrl.SetRunOption("DUALVIEWER_VIRTUAL_KEYBOARD_VISIBLE", "true");
				this.eFormViewerCtrl.SetRunOption("USE_ADMIN_PRIVILEGES_SAVE_EXECUTE", "false");
				this.eFormViewerCtrl.SetRunOption("DUALVIEWER_RESOLUTION", "{\"width\":\"768\",\"height\":\"1024\"}");
			}
			#endregion
		}

		/// <summary>
		/// Runs only when there is a subscriber: Application.DoEvents first handles queued window
		/// messages, and the 1 ms sleep yields the thread before the event is raised synchronously.
		/// </summary>
		private void InvokeDelayedLoadEvent() {
			if (this.OnLoadPartControls != null) {
				Application.DoEvents();
				System.Threading.Thread.Sleep(1);

				// 이벤트 처리가 완료 된 후에 외부 모듈이 있으면, 외부 모듈링크 처리 수행
				this.OnLoadPartControls.Invoke(this, new EventArgs());
			}
		}

		/// <summary>
		/// On message 256 (WM_KEYDOWN), Page Up and Page Down move the viewer back or forward one
		/// page. The key is still passed to the base, so it is not marked as handled here.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if (msg.Msg == 256) {
				if (keyData == Keys.Prior) {
					this.eFormViewerCtrl.MovePrevPage();
				}
				if (keyData == Keys.Next) {
					this.eFormViewerCtrl.MoveNextPage();
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Enables each drawing command only while it has something to act on: undo with a
		/// non-empty undo stack, redo with a non-empty redo stack, and clear-all when
		/// totalStrokeCount is above 0.
		/// </summary>
		private void ConsentMainControl_UIUpdateOnDrawing(object sender, int undoStackCount, int redoStackCount, int totalStrokeCount, int totalAllPageStrokeCoun) {
			if (undoStackCount > 0) {
				this.consentCommandCtrl.EnableUndo = true;
			}
			else {
				this.consentCommandCtrl.EnableUndo = false;
			}

			if (redoStackCount > 0) {
				this.consentCommandCtrl.EnableRedo = true;
			}
			else {
				this.consentCommandCtrl.EnableRedo = false;
			}

			if (totalStrokeCount > 0) {
				this.consentCommandCtrl.EnableRemoveAll = true;
			}
			else {
				this.consentCommandCtrl.EnableRemoveAll = false;
			}
		}

		/// <summary>
		/// The IConsentMain members below give child controls access to the hosted controls and the
		/// shared tables; most of the others forward straight to the viewer.
		/// </summary>
		ConsentListCtrlBase IConsentMain.ConsentListCtrl {
			get {
				return this.consentListCtrl;
			}
		}
		PatientInfoCtrlBase IConsentMain.PatientInfoCtrl {
			get {
				return this.patientInfoCtrl;
			}
		}
		PatientListCtrlBase IConsentMain.PatientListCtrl {
			get {
				return this.patientListCtrl;
			}
		}

		/// <summary>
		/// Setting the table through the interface replaces the object the whole control reads
		/// from, not just its contents.
		/// </summary>
		Dictionary<string, string> IConsentMain.ConsentExecuteInfo {
			get {
				return this.ConsentExecuteInfo;
			}
			set {
				this.ConsentExecuteInfo = value;
			}
		}

		Dictionary<string, string> IConsentMain.PluginExecuteInfo {
			get {
				return this.PluginExecuteInfo;
			}
			set {
				this.PluginExecuteInfo = value;
			}
		}

		ConsentCommandCtrlBase IConsentMain.ConsentCommandCtrl {
			get {
				return this.consentCommandCtrl;
			}
		}

		void IConsentMain.changeInDd(string inDd) {
			this.consentListCtrl.changeInDd(inDd);
		}
		// 외부 모듈에게 기존 결과값을 반환
		public Dictionary<string, object> ProcessResultValue {
			// Returns the same dictionary as ProcessResultValues.
			get { return this.processResultValues; }
		}

		/// <summary>
		/// Refreshes the patient panel for the given visit type, then the consent list.
		/// </summary>
		void IConsentMain.UIControlsRefeash(string visitType) {
			this.patientInfoCtrl.OnRefeashPartControls(visitType);
			this.consentListCtrl.OnRefeashPartControls();
		}

		/// <summary>
		/// The institution and user arguments reach the patient control in the opposite order, user
		/// first; the four-argument overload below does the same.
		/// </summary>
		void IConsentMain.SetConsentUserInfo(string pInstCd, string pUserId, string DutPlceCd) {
			this.patientInfoCtrl.SetConsentUserInfo(pUserId, pInstCd, DutPlceCd);
		}

		void IConsentMain.SetConsentUserInfo(string pInstCd, string pUserId, string DutPlceCd, string temp)
		{
			this.patientInfoCtrl.SetConsentUserInfo(pUserId, pInstCd, DutPlceCd, temp);
		}

		/// <summary>
		/// Always forgets the current consent and clears the document name; with pDoInit it also
		/// hides the viewer, closes the dual viewer and hides the image review.
		/// </summary>
		void IConsentMain.ClearPreviewConsent(bool pDoInit) {
			this.consentCommandCtrl.CurrentPreviewConsent = null;
			this.patientInfoCtrl.SetConsentDocumentName("");

			if (pDoInit == true) {
				this.eFormViewerCtrl.Visible = false;
				this.eFormViewerCtrl.CloseDualViewer();
				this.imageViewCtrl1.Hide();
			}
		}

		/// <summary>
		/// Shows the command bar with the live viewer and hides the image review panel before
		/// opening the form string; ClearConsent below does the same but opens the viewer without a
		/// form string.
		/// </summary>
		void IConsentMain.PreviewConsent(string fos) {
			this.pnlCommand.Visible = true;
			this.pnlViewer.Visible = false;

			this.eFormViewerCtrl.Visible = true;
			this.eFormViewerCtrl.OpenFos(fos);
		}

		void IConsentMain.ClearConsent() {
			this.pnlCommand.Visible = true;
			this.pnlViewer.Visible = false;

			this.eFormViewerCtrl.Visible = true;
			this.eFormViewerCtrl.Open();
		}

		/// <summary>
		/// The reverse layout: the image review panel is shown, and the viewer is hidden and its
		/// dual viewer closed.
		/// </summary>
		void IConsentMain.ReviewConsent() {
			this.pnlCommand.Visible = false;
			this.pnlViewer.Visible = true;

			this.eFormViewerCtrl.Visible = false;
			this.eFormViewerCtrl.CloseDualViewer();
		}

		void IConsentMain.RunConsentDualView() {
			this.eFormViewerCtrl.OpenDualViewer();
		}

		/// <summary>
		/// The copy count comes from the print-button path when setPrintButton(true) was called: it
		/// uses the value from setPageCnt and clears the flag. Otherwise it comes from the current
		/// consent's prntCnt. For example, setPageCnt(2) followed by setPrintButton(true) prints
		/// once with a count of 2. A count of zero or less prints nothing, and printSaveStatus is
		/// true only during the print call.
		/// </summary>
		void IConsentMain.PrintConsentDocument(string fos) {
			if (!string.IsNullOrEmpty(fos)) {
				this.eFormViewerCtrl.OpenFos(fos);
			}
			this.printSaveStatus = false;
			int printCnt = 0;
			if (printButtonClick) {
				printCnt = this.pageCnt;
				printButtonClick = false;
			}
			else {
				printCnt = this.consentCommandCtrl.CurrentPreviewConsent.prntCnt;
			}
			
			this.multiPrintPlanCnt = printCnt;
			this.multiPrintExecCnt = 0;
			this.checkAutoPrint = false;
			if (printCnt > 0) {
				this.printSaveStatus = true;
				this.eFormViewerCtrl.PrintByPrinterName("");
			}
			this.printSaveStatus = false;
		}

		/// <summary>
		/// Used for agent and automatic printing; checkAutoPrint makes PRINT_COMPLETE record the
		/// print. With a PRINT_LIST, a per-item count other than "-1" replaces the form's prntCnt;
		/// a value that does not parse gives 0, and then nothing prints.
		/// </summary>
		void IConsentMain.PrintDirect(string fos)
		{
			if (!string.IsNullOrEmpty(fos))
			{
				this.eFormViewerCtrl.OpenFos(fos);
			}
			int printCnt = 0;
			printCnt = this.consentCommandCtrl.CurrentPreviewConsent.prntCnt;
			this.checkAutoPrint = true;
			if (!string.IsNullOrEmpty(this.ConsentExecuteInfo["printList"]))
			{
				if(!this.ConsentExecuteInfo["prntCnt"].Equals("-1"))
				{
					int.TryParse(this.ConsentExecuteInfo["prntCnt"].ToString(), out printCnt);
				}
			}
			
			this.multiPrintPlanCnt = printCnt;
			this.multiPrintExecCnt = 0;
			if (printCnt > 0)
			{
				this.printSaveStatus = true;
				this.eFormViewerCtrl.PrintByPrinterName("");
			}
		}

		/// <summary>
		/// The navigation, save, drawing, image and attachment members from here on forward to the
		/// viewer unchanged.
		/// </summary>
		void IConsentMain.MoveFirstPage() {
			this.eFormViewerCtrl.MoveFirstPage();
		}

		void IConsentMain.MovePrevPage() {
			this.eFormViewerCtrl.MovePrevPage();
		}

		void IConsentMain.MoveNextPage() {
			this.eFormViewerCtrl.MoveNextPage();
		}

		void IConsentMain.MoveLastPage() {
			this.eFormViewerCtrl.MoveLastPage();
		}

		void IConsentMain.Save() {
			this.eFormViewerCtrl.Save();
		}

		void IConsentMain.TempSave() {
			this.eFormViewerCtrl.TempSave();
		}

		int IConsentMain.GetCurrentPageIndex() {
			return this.eFormViewerCtrl.GetCurrentPageIndex();
		}

		int IConsentMain.GetTotalPageCount() {
			return this.eFormViewerCtrl.GetTotalPageCount();
		}

		void IConsentMain.MoveToPageIndex(int pageIndex) {
			this.eFormViewerCtrl.MoveToPageIndex(pageIndex);
		}

		void IConsentMain.SetZoomRate(string zoomRate) {
			this.eFormViewerCtrl.SetZoomRate(zoomRate);
		}

		void IConsentMain.EnableDrawing(bool enable) {
			this.eFormViewerCtrl.EnableDrawing(enable);
		}

		bool IConsentMain.IsDrawMode() {
			return this.eFormViewerCtrl.IsDrawMode();
		}

		void IConsentMain.RemoveAllDrawing() {
			this.eFormViewerCtrl.RemoveAllDrawing();
		}

		void IConsentMain.UndoDrawing() {
			this.eFormViewerCtrl.UndoDrawing();
		}

		void IConsentMain.RedoDrawing() {
			this.eFormViewerCtrl.RedoDrawing();
		}

		void IConsentMain.ConfigDrawingPen() {
			this.eFormViewerCtrl.ConfigDrawingPen();
		}

		void IConsentMain.SetFingerScanValue(string controlId, string base64Image) {
			this.eFormViewerCtrl.SetFingerPrintImage(controlId, base64Image, true);
		}

		void IConsentMain.SetSignatureImage(string controlId, string base64Image) {
			this.eFormViewerCtrl.SetSignatureImage(controlId, base64Image, true);
		}

		public ImageViewCtrl GetImageViewerCtrl() {
			return this.imageViewCtrl1;
		}

		void IConsentMain.CloseSignaturePopup(string controlId) {
			this.eFormViewerCtrl.CloseSignaturePopup(controlId);
		}

		void IConsentMain.SetRunOption(string optionKey, string optionValue) {
			this.eFormViewerCtrl.SetRunOption(optionKey, optionValue);
		}

		void IConsentMain.TerminateConsentMain() {
			// UI모듈 종료가 필요하는 경우 호출하는 인터페이스
			if (this.Parent is System.Windows.Forms.Form) {
				((System.Windows.Forms.Form)this.Parent).DialogResult = DialogResult.Cancel;
				((System.Windows.Forms.Form)this.Parent).Close();
			}
		}

		void IConsentMain.DeleteAttach() {
			this.eFormViewerCtrl.DeleteAttach();
		}

		void IConsentMain.InsertAttach() {
			this.eFormViewerCtrl.InsertAttach();
		}

		void IConsentMain.SetPatientInfo() {
			this.patientInfoCtrl.SetPatientInfo();
		}

		/// <summary>
		/// Besides closing the dual viewer, enables the consent issue commands again and recomputes
		/// the button states from the current consent.
		/// </summary>
		public void CloseDualViewer() {
			this.eFormViewerCtrl.CloseDualViewer();
			this.consentCommandCtrl.SetEnableConsentIssueCommands(true);
			this.consentCommandCtrl.SetEnableButtonsByCurrentConsent();
		}

		/// <summary>
		/// Hands the path of an image file the viewer wrote to the command control.
		/// </summary>
		private void OnWrittenImageFile(string value) {
			this.consentCommandCtrl.WorkExtraWithSavedImageFiles(value);
		}

		/// <summary>
		/// Handles a completed save: parses the viewer's data XML into OUTPUT_VALUES, then asks the
		/// service whether this consent is already saved; if not, it stores the complete data and
		/// reports SUCCESS or FAIL through ProcessResult.
		/// </summary>
		private void OnWrittenDataXmlFile(string value) {
			string innerXml = string.Empty;

			// outXml 파서
			if (!string.IsNullOrEmpty(value)) {
				// Each child element of form-data becomes a key. Its value is the text of its
				// first child when that child is CDATA, and empty otherwise; a repeated element
				// overwrites the earlier value. For example, A holding CDATA "x" next to an empty
				// B gives A=x and B="".
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.Load(value);
				innerXml = xmlDoc.InnerXml;
				this.outputDataDic = new Dictionary<string, string>();

				XmlNode formDataNode = xmlDoc.SelectSingleNode("form-data");
				foreach (XmlNode xNode in formDataNode.ChildNodes) {
					string key = string.Empty;
					string innerText = string.Empty;

					XmlElement xmlElem = xNode as XmlElement;
					if (xmlElem != null) {
						key = xmlElem.Name;
						if (xmlElem.ChildNodes.Count > 0 &&
							xmlElem.ChildNodes[0] is XmlCDataSection) {
							innerText = ((XmlCDataSection)xmlElem.ChildNodes[0]).InnerText;
						}

						// OUTPUT_VALUES을 반환에 추가
						if (this.outputDataDic.ContainsKey(key)) {
							// 기존에 존재하는 값이면...
							this.outputDataDic[key] = innerText;
						}
						else {
							this.outputDataDic.Add(key, innerText);
						}
					}
				}

				// OUTPUT_VALUES is replaced on every save, so the external module reads the latest
				// form.
				if (this.processResultValues.ContainsKey("OUTPUT_VALUES")) {
					this.processResultValues["OUTPUT_VALUES"] = this.outputDataDic;
				}
				else {
					this.processResultValues.Add("OUTPUT_VALUES", this.outputDataDic);
				}
			}

			try {
				/// 동의서 저장여부 체크하여, 이미 저장된 서식이면 저장 불가.
				ConsentSvcRef.SingleReturnData singleResult = this.consentWebService.CheckConsentState(int.Parse(this.consentCommandCtrl.CurrentPreviewConsent.consentMstRid), this.consentCommandCtrl.CurrentPreviewConsent.consentState);
				int val = int.Parse(singleResult.responseData);
				if (val == 1) {
					/// 이미 저장한 경우에 대한 처리
					MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else {
					// Stores the viewer's temp-save form XML together with the data XML read
					// above; otherResult comes back from the command control and is kept under
					// OTHER_VALUE_1.
					string dataXml = this.eFormViewerCtrl.GetTempSaveForm();
					object otherResult = null;
					bool result = this.consentCommandCtrl.SaveCompleteConsentData(dataXml, innerXml, out otherResult);

					// 계약서, 보호동의서, 수혈동의서 중복입력 방지 개선 때문에.. 수혈동의서 유무 ( otherResult = 1 : 수혈동의서 있다, 그외는 수혈동의서 없다. )
					if (this.processResultValues.ContainsKey("OTHER_VALUE_1")) {
						this.processResultValues["OTHER_VALUE_1"] = otherResult;
					} else {
						this.processResultValues.Add("OTHER_VALUE_1", otherResult);
					}

					if (result) {
						if (this.ProcessResult != null) {
							this.ProcessResult("SUCCESS");
						}
					}
					else {
						this.ProcessResult("FAIL");
					}
				}
			}
			catch (Exception ex) {
				// Any failure, including a response that does not parse, is traced and shown; it
				// then clears the current consent and reports FAIL.
				Trace.WriteLine(string.Format("CLIP.eForm error: {0}", ex.Message));
				MessageBoxDlg.Show(true, string.Format(ex.Message), string.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);

				initConsent();

			    this.ProcessResult("FAIL");
			}
			finally {
				// In single-form mode the dual viewer closes after every save attempt; in
				// multi-page mode it stays open for the next page.
				if (this.multiParams == null) {
					this.eFormViewerCtrl.CloseDualViewer();
				}
			}
		}

		/// <summary>
		/// Loads the temp-save XML the viewer wrote outside the try, so a load error goes back to
		/// the event handler, then stores it with the viewer's data XML; a storage error is shown
		/// and clears the current consent.
		/// </summary>
		private void OnWrittenTempSaveFile(string value) {
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			xmlDoc.Load(value);
			string innerXml = xmlDoc.InnerXml;

			try {
				string dataXml = this.eFormViewerCtrl.GetDataXml();
				this.consentCommandCtrl.SaveTempConsentData(innerXml, dataXml);
			}
			catch (Exception ex) {
				Trace.WriteLine(string.Format("CLIP.eForm error: {0}", ex.Message));
				MessageBoxDlg.Show(true, string.Format(ex.Message), string.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);

				initConsent();

				return;
			}
			finally {
				if (this.multiParams == null) {
					this.eFormViewerCtrl.CloseDualViewer();
				}
			}
		}

		/// <summary>
		/// Only collapses: passing true leaves the panel as it is, so a collapsed consent list is
		/// not expanded again; the patient-list method below works the same way on Panel2.
		/// </summary>
		public void SetConsentListSplitPanelVisibility(bool visibility) {
			if (visibility == false) {
				this.splitConsent.Panel1Collapsed = true;
			}
		}

		public void SetPatientListSplitPanelVisibility(bool visibility) {
			if (visibility == false) {
				this.splitPatient.Panel2Collapsed = true;
			}
		}

		public bool UseFingerScan {
			get;
			set;
		}

		/// <summary>
		/// True after the viewer reports FormViewInitialized; ReInitializeViewer sets it back to
		/// false.
		/// </summary>
		public bool viewStatus {
			get;
			set;
		}

		/// <summary>
		/// An exact, case-sensitive match on ELECTR_CMP; a missing command control or no current
		/// consent gives false.
		/// </summary>
		public bool IsComplete() {
			bool result = false;
			if (this.consentCommandCtrl != null &&
				this.consentCommandCtrl.CurrentPreviewConsent != null) {
				string currentState = this.consentCommandCtrl.CurrentPreviewConsent.consentState ?? string.Empty;
				if (currentState.Equals("ELECTR_CMP") == true) {
					result = true;
				}
			}
			return result;
		}

		private void panelReview_Resize(object sender, EventArgs e) {
			if (this.pnlViewer.Visible) {
				if (this.OnResizeReviewConsent != null)
					this.OnResizeReviewConsent.Invoke(this, new EventArgs());
			}
		}

		private void eFormViewerCtrl_OnError(string errorCode, string errorMessage) {

		}

		/// <summary>
		/// The central handler for viewer events. Each code is tested in turn, so only the matching
		/// blocks run; save and temp-save events arrive with the path of the file the viewer wrote.
		/// </summary>
		private void eFormViewerCtrl_OnProcess(string eventCode, string value) {
			Trace.WriteLine(string.Format("eventCode: {0} - value: {1}", eventCode, value));

			if (eventCode.Equals("PAGING")) {
				this.consentCommandCtrl.OnPaging(this.eFormViewerCtrl.GetCurrentPageIndex());
			}

			// While the dual viewer is open, the list and patient controls are disabled and pen
			// drawing and pen settings are enabled. CLOSE reverses this and turns drawing off in
			// both the command control and the viewer.
			if (eventCode.Equals("DUAL_VIEWER") == true) {
				if (value.Equals("OPEN")) {
					this.consentListCtrl.Enabled = false;
					this.patientInfoCtrl.Enabled = false;
					this.patientListCtrl.Enabled = false;
					this.consentCommandCtrl.EnablePenDrawing = true;
					this.consentCommandCtrl.EnablePenConfig = true;
					// Multi-page mode sets its own dual-viewer toolstrip buttons and does not
					// disable the execute commands.
					if(this.multiParams != null)
                    {				
						this.consentCommandCtrl.setMultiParamsDualViewrStripButton();

					}else
                    {
						this.consentCommandCtrl.SetEnablementExecuteWhenDualViewerActive(false);
					}

				} else if (value.Equals("CLOSE")) {
					this.consentListCtrl.Enabled = true;
					this.patientInfoCtrl.Enabled = true;
					this.patientListCtrl.Enabled = true;
					this.consentCommandCtrl.EnablePenDrawing = false;
					this.consentCommandCtrl.EnablePenConfig = false;
					this.consentCommandCtrl.onEnableDrawing(false);	// 펜 그리기 비활성화
					this.eFormViewerCtrl.EnableDrawing(false);			// OSK 사용안함 처리
					this.consentCommandCtrl.SetEnablementExecuteWhenDualViewerActive(true);
				}
			}

			if (eventCode.Equals("WRITTEN_IMAGE_FILE")) {
				this.OnWrittenImageFile(value);
			}

			if (eventCode.Equals("DATA_XML_PATH")) {
				// The save-button flag guards this block: it is off for the duration of the save,
				// so a repeated DATA_XML_PATH is ignored, and on again afterwards.
				// ConfirmSave(true) then goes back to the viewer whatever the save result was.
				if (this.consentCommandCtrl.getSaveButton())
				{
					this.consentCommandCtrl.setSaveButton(false);
					this.OnWrittenDataXmlFile(value);
                    this.consentCommandCtrl.setSaveButton(true);

                    this.eFormViewerCtrl.ConfirmSave(true, "");

					// UI모듈 처리
					// 프로세서 어드민 연계 시...
					if (this.processResultValues.ContainsKey("OTHER_VALUE_1")) {
						if (this.processResultValues["OTHER_VALUE_1"].ToString().Equals("1")) {
							// 다음 화면에 이어서 출력 처리 합니다
							if (multiParams != null) {
								this.showNextConsent();

							}
						}
					}
				}
			}

			if (eventCode.Equals("TEMP_SAVE_PATH"))
			{
				// Runs when the temp-save button is on, in print mode, or when the consent is
				// complete. The button is enabled again afterwards only if the consent is not
				// complete.
				if (this.consentCommandCtrl.getTempSaveButton() || this.ConsentExecuteInfo["printYN"].Equals("Y") || this.consentCommandCtrl.IsComplete )
				{
					this.consentCommandCtrl.setTempSaveButton(false);
					this.OnWrittenTempSaveFile(value);
					if (!this.consentCommandCtrl.IsComplete)
					{
						this.consentCommandCtrl.setTempSaveButton(true);
					}
					this.eFormViewerCtrl.ConfirmSave(true, "");
				}

				// UI모듈 처리
				// 프로세서 어드민 연계 시...
				if ( multiParams != null )
				{
					this.showNextConsent();

				}
			}

			if (eventCode.Equals("PRINT_COMPLETE")) {
				// 자동출력(PrintDirect)은 출력이 끝난 뒤 출력이력을 남긴다.
				if (this.checkAutoPrint) {
					this.consentCommandCtrl.OnPrint(value);
				}
				// printConsentCount reaches 0 once the last form of the formCd list has been sent
				// to print, so the print-mode host closes on that form's completion event.
				if (this.printConsentCount == 0 &&
					this.ConsentExecuteInfo["printYN"].Equals("Y")) {
					Form parentForm = this.Parent as Form;
					if (parentForm != null) {
						parentForm.Close();
					}
				}
			}

			if (eventCode.Equals("PRINT_FAIL") || eventCode.Equals("PRINT_CANCEL")) {
            }

            if (eventCode.Equals("REQUIRED_INPUT_VIOLATION")) {
				this.consentCommandCtrl.OnRequiredInputViolation(value);
			}

			// Only the exact values "TRUE" and "FALSE" change the drawing state; other values are
			// ignored.
			if (eventCode.Equals("ENABLE_DRAWING"))
			{
				if (value.Equals("TRUE"))
				{
					this.consentCommandCtrl.onEnableDrawing(true);
				}
				else if (value.Equals("FALSE"))
				{
					this.consentCommandCtrl.onEnableDrawing(false);
				}
			}

			if (eventCode.Equals("INITIALIZE_STATE"))
			{
				if (value.Equals("FormViewInitialized")){
					this.viewStatus = true;
				}
			}
		}

		private void eFormViewerCtrl_VisibleChanged(object sender, EventArgs e) {
			if (eFormViewerCtrl.Visible == true) {
				if (this.OnVisibleEFormControl != null) {
					this.OnVisibleEFormControl(this, new EventArgs());
				}
			}
			else {
				if (this.OnInvisibleEFormControl != null) {
					this.OnInvisibleEFormControl(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Clears only startFormCd; every other parameter stays.
		/// </summary>
		public void preParamClean() {
			ConsentExecuteInfo["startFormCd"] = string.Empty;
		}

		/// <summary>
		/// Hides the viewer and closes the dual viewer only when a form is loaded, meaning a page
		/// count above 0. viewStatus is reset either way and stays false until the next
		/// FormViewInitialized event.
		/// </summary>
		void IConsentMain.ReInitializeViewer() {
			if (this.eFormViewerCtrl.GetTotalPageCount() > 0) {
				this.eFormViewerCtrl.Visible = false;
				this.eFormViewerCtrl.CloseDualViewer();
			}
			this.viewStatus = false;
		}


		public void OnProcessCmdKey(Keys keyData) {
		}

		#region GetConsentListByFormcd 폼코드에 따른 동의서가져오기
		/// <summary>
		/// Opens the forms named in the comma list formCd, in order. printYN "N" opens each one for
		/// signing, with an optional temp save; printYN "Y" builds a multi-copy form string for
		/// each and prints it; any other printYN only sets the current consent. A form that is not
		/// found, or any other exception, is shown, clears the consent and is rethrown to OnLoad.
		/// </summary>
		private void GetConsentListByFormcd() {
			try {
				// Empty entries are dropped, so "A,,B" gives two codes. When an ocrTag list is
				// given, form i uses ocrTags[i], so the list needs at least as many entries as
				// formCd.
				string[] formCds = this.ConsentExecuteInfo["formCd"].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
				string[] ocrTags = this.ConsentExecuteInfo["ocrTag"].Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
				this.printConsentCount = formCds.Length;

				for (int i = 0; i < formCds.Length; i++) {
					ConsentFormListVO vo = this.consentWebService.GetConsentByFormcd(formCds[i], this.ConsentExecuteInfo["dutinstcd"]);

					if (vo == null) {
						throw new Exception("지정된 동의서를 찾을 수 없습니다.");
					}

					// Each form gets a new PreviewConsent with consentMstRid "-1" and an empty
					// state; OnWrittenDataXmlFile later sends that id to CheckConsentState. The
					// input user is the command control's current end user.
					this.consentCommandCtrl.CurrentPreviewConsent = new PreviewConsent();
					this.consentCommandCtrl.CurrentPreviewConsent.formRid = vo.formRid.ToString();
					this.consentCommandCtrl.CurrentPreviewConsent.formGuid = vo.formGuid;
					this.consentCommandCtrl.CurrentPreviewConsent.formCd = vo.formCd.ToString();
					this.consentCommandCtrl.CurrentPreviewConsent.FormName = vo.formName;
					this.consentCommandCtrl.CurrentPreviewConsent.formPrintName = vo.formPrntNm;
					this.consentCommandCtrl.CurrentPreviewConsent.prntCnt = vo.printCnt;
					this.consentCommandCtrl.CurrentPreviewConsent.consentMstRid = "-1";
					this.consentCommandCtrl.CurrentPreviewConsent.consentState = string.Empty;
					this.consentCommandCtrl.CurrentPreviewConsent.inputId = this.consentCommandCtrl.CurrentEndUser.UserNo;
					this.consentCommandCtrl.CurrentPreviewConsent.inputNm = this.consentCommandCtrl.CurrentEndUser.UserName;
					this.consentCommandCtrl.CurrentPreviewConsent.ReissueConsentMstRid = 0;
					this.consentCommandCtrl.CurrentPreviewConsent.RewriteConsentMstRid = 0;
					this.consentCommandCtrl.CurrentPreviewConsent.ocrtagPrntyn = vo.ocrTagPrntYn;
					this.consentCommandCtrl.CurrentPreviewConsent.printOnly = vo.printOnly;
					this.consentCommandCtrl.CurrentPreviewConsent.opDiagName = vo.opDiagNm;
					this.consentCommandCtrl.CurrentPreviewConsent.opName = vo.opNm;
					this.consentCommandCtrl.CurrentPreviewConsent.drOnly = vo.DrOnly;
					this.consentCommandCtrl.CurrentPreviewConsent.userDrFlag = vo.userDrFlag;

					#region temp save & print


					if (ConsentExecuteInfo["printYN"].Equals("N")) {
						// The global parameters start from the institution defaults and receive
						// the patient and user values before the OCR code is chosen.
						Dictionary<FOSParameter, string> globalParameter = Common.CreateGlobalParamsDictionary(this.ConsentExecuteInfo["dutinstcd"]);

						List<string> formGuids =  new List<string>(){
							this.consentCommandCtrl.CurrentPreviewConsent.formGuid
						};

						this.consentCommandCtrl.SetPatientAndUser(globalParameter);
                        // Without OCR tags, the command control generates a code; either way the
                        // code is written to both the parameters and the current consent.
                        if (ocrTags.Length > 0)
						{
							globalParameter[FOSParameter.OCRCode] = this.consentCommandCtrl.CurrentPreviewConsent.ocrCode = ocrTags[i];
						}
						else
						{
							globalParameter[FOSParameter.OCRCode] = this.consentCommandCtrl.CurrentPreviewConsent.ocrCode = this.consentCommandCtrl.GetOcrCode();
						}


						int checkOcrDup = this.hospitalWebService.checkOcrDup(ConsentExecuteInfo["dutinstcd"], this.consentCommandCtrl.CurrentPreviewConsent.ocrCode);

						// A duplicate OCR code stops the whole method after the message, so any
						// remaining forms are not opened.
						if (checkOcrDup > 0)
						{
							MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
							return;
						}

						// Device "C" is set on this signing path, while the print path sets "P";
						// the print and sign times use local time in yyyy-MM-dd HH:mm:ss format.
						globalParameter[FOSParameter.Device] = "C";
						globalParameter[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						globalParameter[FOSParameter.SignTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
						globalParameter[FOSParameter.PrintIp] = ConsentExecuteInfo["printIP"];

						// getEmrDataString is called for the patient, date, creation number and
						// form code, and its response is passed into the form as emrinfo.
						HospitalSvcRef.SingleReturnData singleResult = this.hospitalWebService.getEmrDataString("A01", ConsentExecuteInfo["dutinstcd"], ConsentExecuteInfo["patientNo"], ConsentExecuteInfo["clnDate"], ConsentExecuteInfo["cretno"], this.consentCommandCtrl.CurrentPreviewConsent.formCd);
						globalParameter[FOSParameter.emrinfo] = singleResult.responseData;

						string fos = Common.GetFosString(formGuids, this.PluginExecuteInfo["formServiceUrl"], globalParameter, null, this.ConsentExecuteInfo["dutinstcd"]);
						shouldPassCertify = this.consentWebService.getCertUseYn(this.consentCommandCtrl.CurrentPreviewConsent.formCd, this.ConsentExecuteInfo["dutinstcd"]) == "Y";

						this.consentCommandCtrl.SetEnableButtonsByCurrentConsent();
						// The list refresh at load hides the viewer; the form is shown for signing with or without the dual viewer.
						this.eFormViewerCtrl.Visible = true;
						this.eFormViewerCtrl.OpenFos(fos);


						// The viewer is already visible at this point, so the dual viewer starts
						// on a form that is shown.
						bool isDualViewAllowed = this.consentWebService.getDualViewMode(ConsentExecuteInfo["dutinstcd"], ConsentExecuteInfo["ipaddr"]) == "Y";
						if (isDualViewAllowed) {
							if (this.eFormViewerCtrl.Visible == false) {
								this.eFormViewerCtrl.Visible = true;
								// 먼저 보여주고 나서 dualviewer 호출처리
							}
							this.consentCommandCtrl.RunConsentDualView();
						}

						if (shouldPassCertify) {
						}

						// tempSave "N" stops after the first form; "Y" temp-saves each opened form
						// and continues; any other value just moves on, so the last form stays
						// open.
						if (ConsentExecuteInfo["tempSave"].Equals("N")) {
							break;
						}

						if (ConsentExecuteInfo["tempSave"].Equals("Y")) {
							this.eFormViewerCtrl.TempSave();
						}
					}
					#endregion

					#region print direct
					if (ConsentExecuteInfo["printYN"].Equals("Y")) {
						// 프린트타입인 경우 출력됨
						int print_cnt = this.consentCommandCtrl.CurrentPreviewConsent.prntCnt;
						if (!string.IsNullOrEmpty(ConsentExecuteInfo["printCount"])) {
							int temp;
							int.TryParse(ConsentExecuteInfo["printCount"], out temp);
							print_cnt = temp;
						}

						Dictionary<string, Dictionary<FOSParameter, string>> objGlobalParams = new Dictionary<string, Dictionary<FOSParameter, string>>();
						string[] formGuids = new string[print_cnt];
						string dynOcr = string.Empty;

						// Each copy gets its own parameter set, keyed "1", "2" and so on. The
						// first copy carries the OCR code; later copies replace it with the
						// service's label text, or a default label when the service returns null.
						// Copies 2 and 3 get the print-comment resources, so 3 copies give keys
						// "1" to "3" with comments on the last two.
						for (int j = 0; j < print_cnt; j++) {
							Dictionary<FOSParameter, string> globalParameter = Common.CreateGlobalParamsDictionary(this.ConsentExecuteInfo["dutinstcd"]);

							this.consentCommandCtrl.SetPatientAndUser(globalParameter);
                            if (ocrTags.Length > 0)
							{
								globalParameter[FOSParameter.OCRCode] = this.consentCommandCtrl.CurrentPreviewConsent.ocrCode = ocrTags[i];
							}
							else
							{
								globalParameter[FOSParameter.OCRCode] = dynOcr = this.consentCommandCtrl.CurrentPreviewConsent.ocrCode = this.consentCommandCtrl.GetOcrCode();
							}


							// The duplicate check runs for every copy, and checks the same code
							// each time when tags are given.
							int checkOcrDup = this.hospitalWebService.checkOcrDup(ConsentExecuteInfo["dutinstcd"], this.consentCommandCtrl.CurrentPreviewConsent.ocrCode);

							if (checkOcrDup > 0)
							{
								MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
								return;
							}
							if (j > 0) {
								string ocrPring = this.consentWebService.getOcrString(this.consentCommandCtrl.CurrentPreviewConsent.formCd, this.ConsentExecuteInfo["dutinstcd"]);
								if (ocrPring == null) {
									ocrPring = "[환자 보관용]";
								}
								globalParameter[FOSParameter.OCRCode] = ocrPring;
							}
							globalParameter[FOSParameter.Device] = "P";
							globalParameter[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
							globalParameter[FOSParameter.PrintIp] = ConsentExecuteInfo["printIP"];
							if (j == 1)
								globalParameter[FOSParameter.PrintComment] = Resources.msg_print_comment_2;
							else if (j == 2)
								globalParameter[FOSParameter.PrintComment] = Resources.msg_print_comment_3;

							HospitalSvcRef.SingleReturnData singleResult = this.hospitalWebService.getEmrDataString("A01", ConsentExecuteInfo["dutinstcd"], ConsentExecuteInfo["patientNo"], ConsentExecuteInfo["clnDate"], ConsentExecuteInfo["cretno"], this.consentCommandCtrl.CurrentPreviewConsent.formCd);
							globalParameter[FOSParameter.emrinfo] = singleResult.responseData;

							formGuids[j] = this.consentCommandCtrl.CurrentPreviewConsent.formGuid;

							objGlobalParams.Add((j + 1).ToString(), globalParameter);
						}

						// Insert FormGUID
						string fos = Common.GetMultiFosString(formGuids, this.PluginExecuteInfo["formServiceUrl"], null, objGlobalParams, this.ConsentExecuteInfo["dutinstcd"]);
						// The form name is read from copy "1", so this path expects at least one
						// copy.
						string formName = objGlobalParams["1"][FOSParameter.FormName];

						this.eFormViewerCtrl.OpenFos(fos);

						// The print is recorded before the print call, and printConsentCount is
						// lowered so PRINT_COMPLETE can tell when the last form has been sent.
						this.consentCommandCtrl.OnPrint(formName);

						printConsentCount--;
						this.eFormViewerCtrl.PrintByPrinterName("");
					}
					#endregion
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.ToString());

				initConsent();

				throw ex;
			}
		}
		#endregion
		/// <summary>
		/// Forgets the current consent, clears the document name, and hides both the viewer and the
		/// image review; save, temp-save and load failures call it.
		/// </summary>
		public void initConsent() {

			this.consentCommandCtrl.CurrentPreviewConsent = null;
			this.patientInfoCtrl.SetConsentDocumentName("");
			this.eFormViewerCtrl.Visible = false;
			this.imageViewCtrl1.Hide();
		}

		/// <summary>
		/// The button is disabled while pending messages are pumped and the shell opens the help
		/// document, then enabled again.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e) {
			this.btnHelp.Enabled = false;
			Application.DoEvents();
			Process.Start("https://help.example:9091/doc/guide.pdf");
			this.btnHelp.Enabled = true;

		}
		/// <summary>
		/// setPageCnt and setPrintButton prepare the next PrintConsentDocument call, which uses and
		/// clears the flag.
		/// </summary>
		void IConsentMain.setPageCnt(int pageCnt) {
			this.pageCnt = pageCnt;
		}
        int IConsentMain.getPageCnt() {
            return this.pageCnt;
        }
		void IConsentMain.setPrintButton(bool flag) {
			this.printButtonClick = flag;
		}
		bool IConsentMain.getPrintButton() {
			return this.printButtonClick;
		}

		public void SendToMainControlMessage(object obj) {
		}

		public void OnAlreadyExistsConsentForm(ref bool closeForm) {
		}

		#region UI Parameter Checker ( 20150226_Solution_모듈변경포인트 )
		/// <summary>
		/// Version 2.0 parser: EXEC_OPT fills ConsentExecuteInfo directly, each PARAMS item becomes
		/// one page dictionary in multiParams, and a final PAGE_COUNT entry set to 0 is added at
		/// the end. Unlike InitParamSetting, a null value is stored as an empty string.
		/// </summary>
		private void InitMultiParamSetting(object pCallParm) {
			try {
				if (pCallParm != null) {
					// UI모듈 및 External모듈에서 ICtrl.CallParam을 통해서 직접 객체를 전달 받을 경우
					// CALL_PARAMS 키를 가진 Dictionary 객체가 옴.
					Dictionary<string, object> calledParmValue = pCallParm as Dictionary<string, object>;
					if (calledParmValue != null) {
						if (calledParmValue.Count < 2) {
							if (calledParmValue["CALL_PARAMS"] != null) {
								pCallParm = calledParmValue["CALL_PARAMS"];
							}
						}
					}
					// multiParams is created here, and from then on the control uses its non-null
					// value to recognize multi-page mode.
					this.multiParams = new List<Dictionary<string, object>>();

					foreach (KeyValuePair<string, object> p in pCallParm as Dictionary<string, object>) {
						if (p.Key != null && p.Key.ToString() == "EXEC_OPT") {
							// ◆ tagname : EXEC_OPT V2
							// 동의서 출력에 필요한 제어 파라미터를 포함
							foreach (KeyValuePair<string, object> p3 in p.Value as Dictionary<string, object>) {
								string value = p3.Value == null ? string.Empty : p3.Value.ToString();
								switch (p3.Key) {
									// Both list-view options are forced to "N" whatever value is
									// passed.
									case "USE_LIST_VIEW":
										this.ConsentExecuteInfo["useListView"] = "N";
										break;
									case "PTNT_LIST_VIEW":
										this.ConsentExecuteInfo["patientListView"] = "N";
										break;
									case "START_FORM_CD":
										this.ConsentExecuteInfo["startFormCd"] = value;
										break;
									case "PTNT_ACT":
										this.ConsentExecuteInfo["printAct"] = value;
										break;
									case "PRINT_LIST":
										if (p3.Value != null) {
											List<object> printList = p3.Value as List<object>;
											if (printList != null &&
												printList.Count > 0) {
												this.PrintInfoList = new List<ConsentFormListVO>();
												ConsentFormListVO printListVo = new ConsentFormListVO();

												for (int i = 0; i < printList.Count; i++) {
													printListVo = new ConsentFormListVO { printCnt = -1 };

													foreach (KeyValuePair<string, object> p4 in printList[i] as Dictionary<string, object>) {
														if (p4.Key != null && string.IsNullOrEmpty(p4.Key.ToString()) == false) {
															if (p4.Value != null) {
																if (p4.Key.ToString() == "START_FORM_CD") printListVo.formCd = p4.Value.ToString();
																if (p4.Key.ToString() == "PTNT_NO") printListVo.pid = p4.Value.ToString();
																if (p4.Key.ToString() == "VISIT_TYPE") printListVo.ordType = p4.Value.ToString();
																if (p4.Key.ToString() == "CLN_DATE") printListVo.inDd = p4.Value.ToString();
																if (p4.Key.ToString() == "CLN_DEPT") printListVo.ordDeptCd = p4.Value.ToString();
																if (p4.Key.ToString() == "PRINT_CNT") {
																	int temp;
																	int.TryParse(p4.Value.ToString(), out temp);
																	printListVo.printCnt = temp;
																}
																if (p4.Key.ToString() == "CRETNO") {
																	int temp;
																	int.TryParse(p4.Value.ToString(), out temp);
																	printListVo.cretNo = temp;
																}
															}
														}
													}

													this.PrintInfoList.Add(printListVo);
												}
												if (p3.Value != null)
													this.ConsentExecuteInfo["printList"] = this.PrintInfoList.Count.ToString();
											}
										}
										break;
									case "FORMCD":
										this.ConsentExecuteInfo["formCd"] = value;
										break;
									case "OCRTAG":
										this.ConsentExecuteInfo["ocrTag"] = value;
										break;
									case "TEMP_SAVE":
										this.ConsentExecuteInfo["tempSave"] = value;
										break;
									case "PRINT_YN":
										this.ConsentExecuteInfo["printYN"] = value;
										break;
									case "PRINT_CNT":
										this.ConsentExecuteInfo["printCount"] = value;
										break;
									case "SYSINSTNM":
										if (p3.Value != null) {
											string siteCode = string.Empty;
											siteCode = p3.Value.ToString().Contains("본원") == true ? "031" : p3.Value.ToString().Contains("칠곡") == true ? "032" : string.Empty;
											siteCode += p3.Value.ToString().Contains("교육") == true ? "edu" : string.Empty;
											this.ConsentExecuteInfo["sysInstNm"] = siteCode;
										}
										break;
									case "READONLY":
										this.ConsentExecuteInfo["readOnly"] = value;
										break;

								}
							}
						}
						else if (p.Key != null && p.Key.ToString() == "PARAMS") {
							// ◆ tagname : PARAMS
							// purpose : 동의서 출력시 필요한 파라메터 목록
							List<object> list = p.Value as List<object>;
							if (list == null) {
								throw new Exception("InitMultiParamSetting 오류");
							}
							int pageIndex = 0;
							foreach (Dictionary<string, object> dic in list) {
								this.multiParams.Add(new Dictionary<string, object>());

								if (dic != null &&
									dic.ContainsKey("PATIENT_INFO")) {
									// Each section is first filled with every known key set to "",
									// so later readers such as showConsentView find all keys; keys
									// outside that set are dropped. For example, PATIENT_INFO
									// containing only PTNT_NO "1" becomes seven keys with only
									// PTNT_NO set.
									this.multiParams[pageIndex].Add("PATIENT_INFO", new Dictionary<string, object>());
									Dictionary<string, object> patient_info = multiParams[pageIndex]["PATIENT_INFO"] as Dictionary<string, object>;
									patient_info.Add("PTNT_NO", "");
									patient_info.Add("VISIT_TYPE", "");
									patient_info.Add("CLN_DEPT", "");
									patient_info.Add("CLN_DATE", "");
									patient_info.Add("CRETNO", "");
									patient_info.Add("CLN_DX_NM", "");
									patient_info.Add("OPRSRVNO", "");

									foreach (KeyValuePair<string, object> p1 in dic["PATIENT_INFO"] as Dictionary<string, object>) {
										string value = p1.Value == null ? string.Empty : p1.Value.ToString();
										switch (p1.Key) {
											case "PTNT_NO":
												patient_info["PTNT_NO"] = value;
												break;
											case "VISIT_TYPE":
												patient_info["VISIT_TYPE"] = value;
												break;
											case "CLN_DEPT":
												patient_info["CLN_DEPT"] = value;
												break;
											case "CLN_DATE":
												patient_info["CLN_DATE"] = value;
												break;
											case "CRETNO":
												patient_info["CRETNO"] = value;
												break;
											case "CLN_DX_NM":
												patient_info["CLN_DX_NM"] = value;
												break;
											case "OPRSRVNO":
												patient_info["OPRSRVNO"] = value;
												break;
										}
									}
								}

								if (dic.ContainsKey("USER_INFO")) {
									this.multiParams[pageIndex].Add("USER_INFO", new Dictionary<string, object>());
									Dictionary<string, object> user_info = multiParams[pageIndex]["USER_INFO"] as Dictionary<string, object>;
									user_info.Add("USER_ID", "");
									user_info.Add("DUTINSTCD", "");
									user_info.Add("USER_NAME", "");
									user_info.Add("USER_DEPTCD", "");
									user_info.Add("USER_DEPTNM", "");

									foreach (KeyValuePair<string, object> p1 in dic["USER_INFO"] as Dictionary<string, object>) {
										string value = p1.Value == null ? string.Empty : p1.Value.ToString();
										switch (p1.Key) {
											case "USER_ID":
												user_info["USER_ID"] = value;
												break;
											case "DUTINSTCD":
												user_info["DUTINSTCD"] = value;
												break;
											case "USER_NAME":
												user_info["USER_NAME"] = value;
												break;
											case "USER_DEPTCD":
												user_info["USER_DEPTCD"] = value;
												break;
											case "USER_DEPTNM":
												user_info["USER_DEPTNM"] = value;
												break;
										}
									}
								}

								if (dic.ContainsKey("PAM_INFO")) {
									this.multiParams[pageIndex].Add("PAM_INFO", new Dictionary<string, object>());
									Dictionary<string, object> pam_info = multiParams[pageIndex]["PAM_INFO"] as Dictionary<string, object>;
									pam_info.Add("SPEC_DR_YN", "");
									pam_info.Add("CONT_START_DT", "");
									pam_info.Add("CONT_END_DT", "");
									pam_info.Add("ROOM_CAPA", "");
									pam_info.Add("CONT_TELNO", "");
									pam_info.Add("CONT_STAFF1", "");
									pam_info.Add("CONT_STAFF2", "");
									pam_info.Add("CONT_STAFF3", "");
									pam_info.Add("CARD_NO","");
									pam_info.Add("TAG1", "");
									pam_info.Add("TAG2", "");
									pam_info.Add("TAG3", "");
									pam_info.Add("TAG4", "");
									pam_info.Add("TAG5", "");
									pam_info.Add("TAG6", "");
									pam_info.Add("TAG7", "");
									pam_info.Add("TAG8", "");
									pam_info.Add("TAG9", "");
									pam_info.Add("TAG10", "");

									foreach (KeyValuePair<string, object> p1 in dic["PAM_INFO"] as Dictionary<string, object>) {
										string value = p1.Value == null ? string.Empty : p1.Value.ToString();
										switch (p1.Key) {
											case "SPEC_DR_YN":
												pam_info["SPEC_DR_YN"] = value;
												break;
											case "CONT_START_DT":
												pam_info["CONT_START_DT"] = value;
												break;
											case "CONT_END_DT":
												pam_info["CONT_END_DT"] = value;
												break;
											case "ROOM_CAPA":
												pam_info["ROOM_CAPA"] = value;
												break;
											case "CONT_TELNO":
												pam_info["CONT_TELNO"] = value;
												break;
											case "CONT_STAFF1":
												pam_info["CONT_STAFF1"] = value;
												break;
											case "CONT_STAFF2":
												pam_info["CONT_STAFF2"] = value;
												break;
											case "CONT_STAFF3":
												pam_info["CONT_STAFF3"] = value;
												break;
											case "CARD_NO":
												pam_info["CARD_NO"] = value;
												break;
											case "TAG1":
												pam_info["TAG1"] = value;
												break;
											case "TAG2":
												pam_info["TAG2"] = value;
												break;
											case "TAG3":
												pam_info["TAG3"] = value;
												break;
											case "TAG4":
												pam_info["TAG4"] = value;
												break;
											case "TAG5":
												pam_info["TAG5"] = value;
												break;
											case "TAG6":
												pam_info["TAG6"] = value;
												break;
											case "TAG7":
												pam_info["TAG7"] = value;
												break;
											case "TAG8":
												pam_info["TAG8"] = value;
												break;
											case "TAG9":
												pam_info["TAG9"] = value;
												break;
											case "TAG10":
												pam_info["TAG10"] = value;
												break;
										}
									}
								}

								// CONSENT_DATA marks a page that showConsentView can open: formCd
								// picks the form, ocrTag the OCR code, and tempsaveYn the
								// temp-save button state.
								if (dic.ContainsKey("CONSENT_DATA")) {
									this.multiParams[pageIndex].Add("CONSENT_DATA", new Dictionary<string, object>());
									Dictionary<string, object> consent_data = multiParams[pageIndex]["CONSENT_DATA"] as Dictionary<string, object>;
									consent_data.Add("ocrTag", "");
									consent_data.Add("formCd", "");
									consent_data.Add("tempsaveYn", "");

									foreach (KeyValuePair<string, object> p1 in dic["CONSENT_DATA"] as Dictionary<string, object>) {
										string value = p1.Value == null ? string.Empty : p1.Value.ToString();
										switch (p1.Key) {
											case "ocrTag":
												consent_data["ocrTag"] = value;
												break;
											case "formCd":
												consent_data["formCd"] = value;
												break;
											case "tempsaveYn":
												consent_data["tempsaveYn"] = value;
												break;
										}
									}
								}

								pageIndex++;
							}
						}
					}
					// The counter goes last, so page indexes 0 to n-1 follow the PARAMS order and
					// Count - 2 is the last page index.
					this.multiParams.Add(new Dictionary<string, object>() { { "PAGE_COUNT", 0 } });
				}
				else {
					throw new Exception("CallParam 미전달");
				}


				// The IP and DeviceType steps match those in InitParamSetting.
				string localIP = string.Empty;
				foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName())) {
					if (ip.AddressFamily == AddressFamily.InterNetwork) {
						localIP = ip.ToString();
						break;
					}
				}
                ConsentExecuteInfo["ipaddr"] = localIP;

				if (!localIP.Equals(string.Empty)) {
					string[] ip = localIP.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
					if (ip.Length == 4) {
						localIP = string.Format("{0}.{1}", ip[2], ip[3]);
					} else {
						localIP = string.Empty;
					}
				}

				ConsentExecuteInfo["printIP"] = localIP;


				string[] cmdarg = Assembly.GetExecutingAssembly().FullName.Split(',');
				string[] Param = cmdarg[1].Split('.');
				string result = Param[Param.Length - 1];

				ConsentExecuteInfo["DeviceType"] = "WIN," + result + "," + ConsentExecuteInfo["dutinstcd"];

			}
			catch (Exception ex) {

				throw ex;
			}
		}
		/// <summary>
		/// Copies one page's sections into ConsentExecuteInfo; page must be a valid index into
		/// multiParams.
		/// </summary>
		private void setConsentViewMultiParams( int page ) {
			Dictionary<string, object> pageDatas = this.multiParams[page];
			this.setGlobalValueWithMultiParam(pageDatas);
		}

        /// <summary>
        /// Loads USER_INFO, PATIENT_INFO and PAM_INFO from one page into ConsentExecuteInfo,
        /// overwriting the previous page's values and storing null as "". Other sections, such as
        /// CONSENT_DATA, are skipped, and a null argument throws.
        /// </summary>
        private void setGlobalValueWithMultiParam(object pCallParm) {
            if (pCallParm != null) {
                Dictionary<string, object> calledParmValue = pCallParm as Dictionary<string, object>;
                if (calledParmValue != null) {
                    // As in InitParamSetting, a dictionary with fewer than two entries is read as
                    // a CALL_PARAMS wrapper, so the lookup needs that key.
                    if (calledParmValue.Count < 2) {
                        if (calledParmValue["CALL_PARAMS"] != null) {
                            pCallParm = calledParmValue["CALL_PARAMS"];
                        }
                    }
                }

				foreach (KeyValuePair<string, object> p in pCallParm as Dictionary<string, object>) {
                    if (p.Key != null && p.Key.ToString() == "USER_INFO") {
                        foreach (KeyValuePair<string, object> p1 in p.Value as Dictionary<string, object>) {
                            string value = p1.Value == null ? string.Empty : p1.Value.ToString();

                            switch (p1.Key.ToString()) {
                                case "USER_ID":
                                    this.ConsentExecuteInfo["userNo"] = value;
                                    this.ConsentExecuteInfo["loginUserNo"] = value;
                                    break;
                                case "DUTINSTCD":
                                    this.ConsentExecuteInfo["dutinstcd"] = value;
                                    break;
                                case "USER_NAME":
                                    this.ConsentExecuteInfo["userName"] = value;
                                    this.ConsentExecuteInfo["loginUserName"] = value;
                                    break;
                                case "USER_DEPTCD":
                                    this.ConsentExecuteInfo["userDeptCd"] = value;
                                    break;
                                case "USER_DEPTNM":
                                    this.ConsentExecuteInfo["userDeptName"] = value;
                                    break;
							}
                        }
                    }

                    if (p.Key != null && p.Key.ToString() == "PATIENT_INFO") {
                        foreach (KeyValuePair<string, object> p1 in p.Value as Dictionary<string, object>) {
                            string value = p1.Value == null ? string.Empty : p1.Value.ToString();

                            switch (p1.Key.ToString()) {
                                case "PTNT_NO":
                                    this.ConsentExecuteInfo["patientNo"] = value;
                                    break;
                                case "VISIT_TYPE":
                                    this.ConsentExecuteInfo["visitType"] = value;
                                    break;
                                case "CLN_DEPT":
                                    this.ConsentExecuteInfo["clnDept"] = value;
                                    break;
                                case "CLN_DATE":
                                    this.ConsentExecuteInfo["clnDate"] = value;
                                    break;
                                case "CRETNO":
                                    this.ConsentExecuteInfo["cretno"] = value;
                                    break;
                                case "CLN_DX_NM":
                                    this.ConsentExecuteInfo["clnDxNm"] = value;
                                    break;
                                case "OPRSRVNO":
                                    this.ConsentExecuteInfo["opRsrvNo"] = value;
                                    break;
							}
                        }
                    }

                    if (p.Key != null && p.Key.ToString() == "PAM_INFO") {
                        foreach (KeyValuePair<string, object> p1 in p.Value as Dictionary<string, object>) {
                            string value = p1.Value == null ? string.Empty : p1.Value.ToString();

                            switch (p1.Key.ToString()) {
                                case "SPEC_DR_YN":
                                    this.ConsentExecuteInfo["SpecDoctorYN"] = value;
                                    break;
                                case "CONT_START_DT":
                                    this.ConsentExecuteInfo["ContStartDate"] = value;
                                    break;
                                case "CONT_END_DT":
                                    this.ConsentExecuteInfo["ContEndDate"] = value;
                                    break;
                                case "ROOM_CAPA":
                                    this.ConsentExecuteInfo["RoomCapa"] = value;
                                    break;
                                case "CONT_TELNO":
                                    this.ConsentExecuteInfo["ContTelNo"] = value;
                                    break;
                                case "CONT_STAFF1":
                                    this.ConsentExecuteInfo["ContStaff1Name"] = value;
                                    break;
                                case "CONT_STAFF2":
                                    this.ConsentExecuteInfo["ContStaff2Name"] = value;
                                    break;
                                case "CONT_STAFF3":
                                    this.ConsentExecuteInfo["ContStaff3Name"] = value;
                                    break;
                                case "CARD_NO":
                                    this.ConsentExecuteInfo["CardNo"] = value;
                                    break;
                                case "TAG1":
                                    this.ConsentExecuteInfo["tag1"] = value;
                                    break;
                                case "TAG2":
                                    this.ConsentExecuteInfo["tag2"] = value;
                                    break;
                                case "TAG3":
                                    this.ConsentExecuteInfo["tag3"] = value;
                                    break;
                                case "TAG4":
                                    this.ConsentExecuteInfo["tag4"] = value;
                                    break;
                                case "TAG5":
                                    this.ConsentExecuteInfo["tag5"] = value;
                                    break;
                                case "TAG6":
                                    this.ConsentExecuteInfo["tag6"] = value;
                                    break;
                                case "TAG7":
                                    this.ConsentExecuteInfo["tag7"] = value;
                                    break;
                                case "TAG8":
                                    this.ConsentExecuteInfo["tag8"] = value;
                                    break;
                                case "TAG9":
                                    this.ConsentExecuteInfo["tag9"] = value;
                                    break;
                                case "TAG10":
                                    this.ConsentExecuteInfo["tag10"] = value;
                                    break;
                            }
                        }
                    }
                }
            }
            else {
                throw new Exception("CallParam 미전달");
            }
        }

        /// <summary>
        /// Opens one page. A page without CONSENT_DATA returns at once, and that includes the
        /// trailing PAGE_COUNT entry. Otherwise the page's values are copied, the patient panel
        /// refreshes, and the form is looked up by the page's formCd before executePreviewConsent
        /// opens it.
        /// </summary>
        private void showConsentView(int page) {
			Dictionary<string, object> pageDatas = this.multiParams[page];

			if(pageDatas == null || !pageDatas.ContainsKey("CONSENT_DATA")) {
				// data is empty
				return;
			}

			this.setConsentViewMultiParams(page);

			this.patientInfoCtrl.OnRefeashPartControls("");

			
			if(pageDatas["CONSENT_DATA"] is Dictionary<string,object> consentData) {
				ConsentFormListVO vo = this.consentWebService.GetConsentByFormcd(consentData["formCd"].ToString(), this.ConsentExecuteInfo["dutinstcd"].ToString());
				if(vo == null) {
					MessageBox.Show("동의서 정보가 잘못되었습니다.");
					return;
				}
				// The creator is the login user, and the patient fields come from the values just
				// copied; a cretno that does not parse becomes 0.
				vo.createUserId = this.ConsentExecuteInfo["loginUserNo"];
				vo.createUserName = this.ConsentExecuteInfo["loginUserName"]; 
				vo.ocrTag = consentData["ocrTag"] != null ? consentData["ocrTag"].ToString() : ""; ; 
				vo.pid = ConsentExecuteInfo["patientNo"] != null ? ConsentExecuteInfo["patientNo"].ToString() : "";
				vo.inDd = ConsentExecuteInfo["clnDate"] != null ? ConsentExecuteInfo["clnDate"].ToString() : ""; 
				vo.ordType = ConsentExecuteInfo["visitType"] != null ? ConsentExecuteInfo["visitType"].ToString() : ""; 
				vo.ordDeptCd = ConsentExecuteInfo["clnDept"] != null ? ConsentExecuteInfo["clnDept"].ToString() : ""; 
				if(ConsentExecuteInfo["cretno"] != null) {
					int tempInt;
					vo.cretNo = int.TryParse(ConsentExecuteInfo["cretno"], out tempInt) ? tempInt : 0;
				} 
				vo.opRsrvNo = ConsentExecuteInfo["opRsrvNo"] != null ? ConsentExecuteInfo["opRsrvNo"].ToString() : ""; 

				executePreviewConsent(vo);
			}

		}

		/// <summary>
		/// 외부에서 서식을 출력을 시작하는 이벤트
		/// ex: Agent 서식 출력 이벤트등
		/// </summary>
		private void showNextConsent() {
			// Reads the current page from the counter, stores the counter plus one, and opens the
			// next page. With 3 pages there are 4 entries: counter 0 opens page 1 and counter 1
			// opens page 2. At counter 2, which equals Count - 2, the host form closes, and the
			// call for page 3 reaches the counter entry and returns.
			Dictionary<string, object> pageCntData = this.multiParams[this.multiParams.Count -1];
			// get current page
			int temp, count = (int.TryParse(pageCntData["PAGE_COUNT"].ToString(), out temp)) ? temp : -1;
			// page 오른
			pageCntData["PAGE_COUNT"] = int.Parse(pageCntData["PAGE_COUNT"].ToString()) + 1;

			if(count < 0) {
				// not vaild value
				return;
			} else if( this.multiParams.Count - 2 == count ) { // -2 : 파라메터 배열 마지막에 PAGE_COUNT 몰아서 넣었음...
				Form parentForm = this.Parent as Form;
				if (parentForm != null) {
					parentForm.Close();
				}
            }

			count++;
			showConsentView(count);
		}

		/// <summary>
		/// Builds the current PreviewConsent from a form record, sets the save buttons, and passes
		/// this control to the command control's PreviewConsent. A wait cursor shows meanwhile and
		/// the earlier cursor returns in finally. Exceptions after the consent object is built are
		/// swallowed by the empty catch.
		/// </summary>
		private void executePreviewConsent(ConsentFormListVO vo) {
			

			Cursor currentCursor = this.Cursor;
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			// The reissue id is the stored consent id only for PAPER_OUT, and the rewrite id is
			// that id for every state except UNFINISHED; for example, a PAPER_OUT record with id 7
			// gets 7 for both.
			this.consentCommandCtrl.CurrentPreviewConsent = new PreviewConsent {
				formRid = vo.formRid.ToString(),
				formGuid = vo.formGuid,
				formCd = vo.formCd.ToString(),
				FormName = vo.formName,
				formPrintName = vo.formPrntNm,
				prntCnt = vo.printCnt,
				consentMstRid = vo.consentMstRid.ToString(),
				consentStateEngnm = vo.consentStateEng,
				orderNo = 0,
				
					ocrCode = vo.ocrTag,
				
				inputId = vo.createUserId, //동의서를 출력했을 때 동의서 Rolling의 시작자
				inputNm = vo.createUserName, //동의서를 출력했을 때 동의서 Rolling의 시작자
				ReissueConsentMstRid = IsConsentStatePrintOut(vo) == true ? vo.consentMstRid : 0,
				RewriteConsentMstRid = IsConsentStateUnfinished(vo) == false ? vo.consentMstRid : 0,
				ordType = vo.ordType,
				ocrtagPrntyn = vo.ocrTagPrntYn,
				userDrFlag = vo.userDrFlag,
				printOnly = vo.printOnly,
				opDiagName = vo.opDiagNm,
				consentState = vo.consentStateEng,
				drOnly = vo.DrOnly,
				opName = vo.opNm
			};
			try {

				this.patientInfoCtrl.SetConsentDocumentName(vo.formName);

				// Complete save is offered for visit type "O"; for other visit types, only when
				// SETTING_DATA ELECTR_CMP is "Y" and the user's job kind starts with "03". The
				// check after this turns it off for any job kind not starting with "03", whatever
				// the visit type.
				if (this.consentCommandCtrl.CurrentTargetPatient.VisitType.Equals("O"))
				{
					this.consentCommandCtrl.setCompleteSaveButton(true);
				}
				else
				{// 입원일때 동의서 공통 담당자 유무 조회

						if ( SETTING_DATA["ELECTR_CMP"].Equals("Y") && this.consentCommandCtrl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
						{
							this.consentCommandCtrl.setCompleteSaveButton(true);
						}
						else
						{
							this.consentCommandCtrl.setCompleteSaveButton(false);
						}
				}

				if (!this.consentCommandCtrl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
				{
					this.consentCommandCtrl.setCompleteSaveButton(false);
				}

				this.consentCommandCtrl.PreviewConsent(this);

				this.consentCommandCtrl.setToolstripEnabled(true);

				
				// The current page comes from the PAGE_COUNT counter, which already points at this
				// page; tempsaveYn "Y" enables temp save and any other value disables it.
				Dictionary<string, object> nowParam = (this.getParamsWithIndex(this.getCurrentConsentPage()))["CONSENT_DATA"] as Dictionary<string, object>;
				if (nowParam.ContainsKey("tempsaveYn")) {
					if (nowParam["tempsaveYn"].ToString().Equals("Y")) {
						this.consentCommandCtrl.setTempSaveButton(true);
					} else {
						this.consentCommandCtrl.setTempSaveButton(false);
					}
				}
			} catch {
				// some problem opc access
			}finally {
				this.Cursor = currentCursor;
			}

			

		}

		/// <summary>
		/// The state helpers compare the upper-cased consentStateEng, so "temp" and "TEMP" match
		/// alike; this one also accepts VERBAL.
		/// </summary>
		private static bool IsConsentStateTempSave(ConsentFormListVO vo) {
			if(vo.consentStateEng.ToUpper().Equals("TEMP") || vo.consentStateEng.ToUpper().Equals("VERBAL")) {
				return true;
			}
			return false;
		}
		private static bool IsConsentStatePrintOut(ConsentFormListVO vo) {
			return vo.consentStateEng.ToUpper().Equals("PAPER_OUT");
		}
		private static bool IsConsentStateElectronicComplete(ConsentFormListVO vo) {
			return vo.consentStateEng.ToUpper().Equals("ELECTR_CMP");
		}
		private static bool IsConsentStateCertifyComplete(ConsentFormListVO vo) {
			return vo.consentStateEng.ToUpper().Equals("CERTIFY_CMP");
		}
		private static bool IsConsentStateUnfinished(ConsentFormListVO vo) {
			return vo.consentStateEng.ToUpper().Equals("UNFINISHED");
		}
		/// <summary>
		/// Returns the counter value: 0 when multiParams is null, and -1 when the counter does not
		/// parse.
		/// </summary>
		private int getCurrentConsentPage() {
			int page = 0;
			if (this.multiParams != null) {
				Dictionary<string, object> obj = multiParams[multiParams.Count - 1];
				if (obj.ContainsKey("PAGE_COUNT")) {
					page = (int.TryParse(obj["PAGE_COUNT"].ToString(), out page)) ? page : -1;
				}
			}
			return page;
		}
		/// <summary>
		/// Returns null in single-form mode; otherwise the page index must lie within multiParams.
		/// </summary>
		private Dictionary<string, object> getParamsWithIndex(int page) {
			Dictionary<string, object> result = null;
			if (this.multiParams != null) {
				result = multiParams[page];
			}
			return result;
		}
        /// <summary>
        /// Public entry point for moving to the next multi-page form.
        /// </summary>
        public void showNextPreview() {
			this.showNextConsent();
		}

		/// <summary>
		/// Passes the button option text to the viewer's SET_DUALVIEWER_VISIBLE_BUTTONS run option.
		/// </summary>
		public void setDualViewerButtonOtps(string buttonOptions) {
			this.eFormViewerCtrl.SetRunOption("SET_DUALVIEWER_VISIBLE_BUTTONS", buttonOptions);
		}


		#endregion

		#region Component Designer generated code
		private System.Windows.Forms.Panel pnlPatientInfo;
		private System.Windows.Forms.SplitContainer splitConsent;
		private System.Windows.Forms.SplitContainer splitPatient;
		private System.Windows.Forms.Panel pnlViewer;
		private System.Windows.Forms.Panel pnlCommand;
		private PatientInfoCtrl patientInfoCtrl;
		private ConsentCommandCtrl consentCommandCtrl;
		private ConsentListCtrl consentListCtrl;
		private PatientListCtrl patientListCtrl;
		private CLIP.eForm.Viewer.AxViewerCtrl eFormViewerCtrl;
		private CLIP.eForm.ImageView.ImageViewCtrl imageViewCtrl1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnHelp;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The designer pattern: on explicit disposal it disposes the component container, then the
		/// base control.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out a patient strip across the top with the help button docked on the right. Below
		/// it sits a split whose fixed left panel holds the consent list. The right panel splits
		/// again into the viewer area, which holds the command bar, the live viewer and a hidden
		/// image-review panel, and a fixed patient list. It also wires the help click and the
		/// viewer's error, process and visibility events.
		/// </summary>
		private void InitializeComponent() {
			this.pnlPatientInfo = new System.Windows.Forms.Panel();
			this.patientInfoCtrl = new PatientInfoCtrl();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnHelp = new System.Windows.Forms.Button();
			this.splitConsent = new System.Windows.Forms.SplitContainer();
			this.consentListCtrl = new ConsentListCtrl();
			this.splitPatient = new System.Windows.Forms.SplitContainer();
			this.eFormViewerCtrl = new CLIP.eForm.Viewer.AxViewerCtrl();
			this.pnlViewer = new System.Windows.Forms.Panel();
			this.imageViewCtrl1 = new CLIP.eForm.ImageView.ImageViewCtrl();
			this.pnlCommand = new System.Windows.Forms.Panel();
			this.consentCommandCtrl = new ConsentCommandCtrl();
			this.patientListCtrl = new PatientListCtrl();
			this.pnlPatientInfo.SuspendLayout();
			this.panel1.SuspendLayout();
			this.splitConsent.Panel1.SuspendLayout();
			this.splitConsent.Panel2.SuspendLayout();
			this.splitConsent.SuspendLayout();
			this.splitPatient.Panel1.SuspendLayout();
			this.splitPatient.Panel2.SuspendLayout();
			this.splitPatient.SuspendLayout();
			this.pnlViewer.SuspendLayout();
			this.pnlCommand.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlPatientInfo
			// 
			this.pnlPatientInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPatientInfo.Controls.Add(this.patientInfoCtrl);
			this.pnlPatientInfo.Controls.Add(this.panel1);
			this.pnlPatientInfo.Location = new System.Drawing.Point(3, 0);
			this.pnlPatientInfo.Margin = new System.Windows.Forms.Padding(0);
			this.pnlPatientInfo.Name = "pnlPatientInfo";
			this.pnlPatientInfo.Size = new System.Drawing.Size(1244, 51);
			this.pnlPatientInfo.TabIndex = 0;
			// 
			// patientInfoCtrl
			// 
			this.patientInfoCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.patientInfoCtrl.Location = new System.Drawing.Point(0, 0);
			this.patientInfoCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.patientInfoCtrl.Name = "patientInfoCtrl";
			this.patientInfoCtrl.Size = new System.Drawing.Size(1184, 51);
			this.patientInfoCtrl.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnHelp);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(1184, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(60, 51);
			this.panel1.TabIndex = 1;
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnHelp.FlatAppearance.BorderSize = 0;
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnHelp.Image = global::CLIP.eForm.Consent.UI.Properties.Resources.HelpImage32;
			this.btnHelp.Location = new System.Drawing.Point(0, 0);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(60, 51);
			this.btnHelp.TabIndex = 0;
			this.btnHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// splitConsent
			// 
			this.splitConsent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.splitConsent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitConsent.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitConsent.Location = new System.Drawing.Point(6, 53);
			this.splitConsent.Name = "splitConsent";
			// 
			// splitConsent.Panel1
			// 
			this.splitConsent.Panel1.Controls.Add(this.consentListCtrl);
			// 
			// splitConsent.Panel2
			// 
			this.splitConsent.Panel2.Controls.Add(this.splitPatient);
			this.splitConsent.Size = new System.Drawing.Size(1238, 940);
			this.splitConsent.SplitterDistance = 282;
			this.splitConsent.SplitterWidth = 6;
			this.splitConsent.TabIndex = 1;
			// 
			// consentListCtrl
			// 
			this.consentListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.consentListCtrl.Location = new System.Drawing.Point(0, 0);
			this.consentListCtrl.Name = "consentListCtrl";
			this.consentListCtrl.Size = new System.Drawing.Size(280, 938);
			this.consentListCtrl.TabIndex = 0;
			// 
			// splitPatient
			// 
			this.splitPatient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.splitPatient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitPatient.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
			this.splitPatient.Location = new System.Drawing.Point(0, 0);
			this.splitPatient.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.splitPatient.Name = "splitPatient";
			// 
			// splitPatient.Panel1
			// 
			this.splitPatient.Panel1.Controls.Add(this.eFormViewerCtrl);
			this.splitPatient.Panel1.Controls.Add(this.pnlViewer);
			this.splitPatient.Panel1.Controls.Add(this.pnlCommand);
			// 
			// splitPatient.Panel2
			// 
			this.splitPatient.Panel2.Controls.Add(this.patientListCtrl);
			this.splitPatient.Size = new System.Drawing.Size(950, 940);
			this.splitPatient.SplitterDistance = 640;
			this.splitPatient.SplitterWidth = 6;
			this.splitPatient.TabIndex = 0;
			// 
			// eFormViewerCtrl
			// 
			this.eFormViewerCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.eFormViewerCtrl.Location = new System.Drawing.Point(0, 51);
			this.eFormViewerCtrl.Name = "eFormViewerCtrl";
			this.eFormViewerCtrl.RestorePenDrawing = false;
			this.eFormViewerCtrl.RunAsConsole = false;
			this.eFormViewerCtrl.Size = new System.Drawing.Size(638, 885);
			this.eFormViewerCtrl.TabIndex = 2;
			this.eFormViewerCtrl.OnError += new CLIP.eForm.Viewer.ErrorEventHandler(this.eFormViewerCtrl_OnError);
			this.eFormViewerCtrl.OnProcess += new CLIP.eForm.Viewer.ProcessEventHandler(this.eFormViewerCtrl_OnProcess);
			this.eFormViewerCtrl.VisibleChanged += new System.EventHandler(this.eFormViewerCtrl_VisibleChanged);
			// 
			// pnlViewer
			// 
			this.pnlViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlViewer.BackColor = System.Drawing.SystemColors.Control;
			this.pnlViewer.Controls.Add(this.imageViewCtrl1);
			this.pnlViewer.Location = new System.Drawing.Point(0, 1);
			this.pnlViewer.Margin = new System.Windows.Forms.Padding(0);
			this.pnlViewer.Name = "pnlViewer";
			this.pnlViewer.Size = new System.Drawing.Size(638, 935);
			this.pnlViewer.TabIndex = 1;
			this.pnlViewer.Visible = false;
			// 
			// imageViewCtrl1
			// 
			this.imageViewCtrl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.imageViewCtrl1.Location = new System.Drawing.Point(0, 0);
			this.imageViewCtrl1.Margin = new System.Windows.Forms.Padding(2);
			this.imageViewCtrl1.Name = "imageViewCtrl1";
			this.imageViewCtrl1.Size = new System.Drawing.Size(638, 935);
			this.imageViewCtrl1.TabIndex = 0;
			// 
			// pnlCommand
			// 
			this.pnlCommand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlCommand.Controls.Add(this.consentCommandCtrl);
			this.pnlCommand.Location = new System.Drawing.Point(0, 0);
			this.pnlCommand.Margin = new System.Windows.Forms.Padding(0);
			this.pnlCommand.Name = "pnlCommand";
			this.pnlCommand.Size = new System.Drawing.Size(632, 50);
			this.pnlCommand.TabIndex = 0;
			// 
			// consentCommandCtrl
			// 
			this.consentCommandCtrl.CurrentEndUser = null;
			this.consentCommandCtrl.CurrentPreviewConsent = null;
			this.consentCommandCtrl.CurrentTargetPatient = null;
			this.consentCommandCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.consentCommandCtrl.EnablePenConfig = false;
			this.consentCommandCtrl.EnablePenDrawing = false;
			this.consentCommandCtrl.EnableRedo = false;
			this.consentCommandCtrl.EnableRemoveAll = false;
			this.consentCommandCtrl.EnableUndo = false;
			this.consentCommandCtrl.Location = new System.Drawing.Point(0, 0);
			this.consentCommandCtrl.Margin = new System.Windows.Forms.Padding(0);
			this.consentCommandCtrl.Name = "consentCommandCtrl";
			this.consentCommandCtrl.Size = new System.Drawing.Size(632, 50);
			this.consentCommandCtrl.TabIndex = 0;
			// 
			// patientListCtrl
			// 
			this.patientListCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.patientListCtrl.Location = new System.Drawing.Point(0, 0);
			this.patientListCtrl.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.patientListCtrl.Name = "patientListCtrl";
			this.patientListCtrl.Size = new System.Drawing.Size(302, 938);
			this.patientListCtrl.TabIndex = 0;
			// 
			// ConsentMainControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlPatientInfo);
			this.Controls.Add(this.splitConsent);
			this.Name = "ConsentMainControl";
			this.Size = new System.Drawing.Size(1250, 1000);
			this.pnlPatientInfo.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.splitConsent.Panel1.ResumeLayout(false);
			this.splitConsent.Panel2.ResumeLayout(false);
			this.splitConsent.ResumeLayout(false);
			this.splitPatient.Panel1.ResumeLayout(false);
			this.splitPatient.Panel2.ResumeLayout(false);
			this.splitPatient.ResumeLayout(false);
			this.pnlViewer.ResumeLayout(false);
			this.pnlCommand.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
