/*
 * Hosts the consent-form workspace and ties its sibling controls to the embedded eForm viewer. The
 * constructor reads service settings from two XML config files into PluginExecuteInfo and creates
 * the SOAP clients; OnLoad then turns the caller's nested parameter dictionaries into the flat
 * ConsentExecuteInfo keys and configures the viewer. Sibling controls reach this object through
 * IConsentMain, found by GetConsentMainInterface walking up the parent chain, and page, drawing,
 * save and print requests are forwarded to the viewer. Viewer callbacks arrive in
 * eFormViewerCtrl_OnProcess, which routes saves through the command control and web service, fills
 * ProcessResultValues and raises ProcessResult. When printAct is "Y", a timer tick after the first
 * size change hides the host form, prints the requested consents and closes the form.
 */
using ClipSoft.eForm.Base.Dialog;
using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.Norravia.UI.ConsentSvcRef;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;
using CLIP.eForm.Consent.Norravia.UI.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace CLIP.eForm.Consent.Norravia.UI
{
    /// <summary>
    /// 서식실행 UI 메인 컨트롤 
    /// </summary>
    public partial class ConsentMainControl : UserControl, IConsentMainCtrl, IConsentMain
    {
        /// <summary>
        /// Created in SetWebServiceUrlAndTimeout, which the constructor calls before
        /// InitializeComponent, so both clients exist before any child control is built.
        /// </summary>
        private ConsentSvcSoapClient consentWebService;
        private HospitalSvcSoapClient hospitalWebService;
        /// <summary>
        /// Static, so it is shared by every instance in the process: only the first control to
        /// reach OnLoad clears the stored signatures, and later instances skip that step.
        /// </summary>
        private static bool startform = true;

        /// <summary>
        /// Started on every SizeChanged and stopped at the top of ResizeFinished, so each start
        /// gives one tick about 500 ms later.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Rebuilt from the saved data XML each time OnWrittenDataXmlFile runs with a path, then
        /// published as OUTPUT_VALUES.
        /// </summary>
        private Dictionary<string, string> outputDataDic = null;
        /// <summary>
        /// Set to null before each temp save and to the exception message if OnWrittenTempSaveFile
        /// fails; a non-null value makes ConfirmSave report failure to the viewer.
        /// </summary>
        private string tempSaveError;
        /// <summary>
        /// Shared result bag that callers read through ProcessResultValues or ProcessResultValue;
        /// the save path writes OUTPUT_VALUES and OTHER_VALUE_1 into it, replacing earlier values.
        /// </summary>
        private Dictionary<string, object> processResultValues = new Dictionary<string, object>();

        /// <summary>
        /// 호출 파라미터
        /// </summary>
        public object _callParm = null;

        [Browsable(false)]
        public ConsentSvcSoapClient ConsentWebService
        {
            get { return consentWebService; }
        }

        [Browsable(false)]
        public HospitalSvcSoapClient HospitalWebService
        {
            get { return hospitalWebService; }
        }

        public string PluginModuleName { get; set; }

        /// <summary>
        /// 사용자 설정
        /// 사용자 정보 (로그인 계정)
        /// 대상 환자 정보
        /// 실행 옵션 정보
        /// </summary>
        public Dictionary<string, string> ConsentExecuteInfo { get; set; }

        /// <summary>
        /// 서비스 주소 등 환경 설정 정보
        /// </summary>
        public Dictionary<string, string> PluginExecuteInfo { get; set; }

        /// <summary>
        /// Returns the same dictionary instance as ProcessResultValue, so a change made through one
        /// is seen through the other.
        /// </summary>
        public Dictionary<string, object> ProcessResultValues
        {
            get
            {
                return processResultValues;
            }
        }

        /// <summary>
        /// Filled by SetPrintInfoList from the PRINT_LIST option; stays null when that option is
        /// absent or empty.
        /// </summary>
        public List<ConsentVO> PrintInfoList { get; set; }


        #region

        public event EventHandler OnLoadPartControls;

        public event EventHandler OnResizeReviewConsent;

        public event EventHandler OnVisibleEFormControl;

        public event EventHandler OnInvisibleEFormControl;

        public delegate void ProcessResultHandler(string result);

        /// <summary>
        /// Raised with "SUCCESS" or "FAIL" after a completed save in OnWrittenDataXmlFile.
        /// </summary>
        public event ProcessResultHandler ProcessResult;
        #endregion

        /// <summary>
        /// True only while the viewer is printing: PrintConsentDocument sets it around
        /// PrintByPrinterName and clears it after, while PrintDirect leaves it set.
        /// </summary>
        public bool printSaveStatus { get; set; }

        /// <summary>
        /// Planned copy count for the current print request; multiPrintExecCnt is reset to 0 with
        /// it in both print methods.
        /// </summary>
        public int multiPrintPlanCnt { get; set; }

        public int multiPrintExecCnt { get; set; }

        public bool saveClickPoint { get; set; }

        /// <summary>
        /// False for the interactive print and true for the direct print, letting other code tell
        /// the two apart.
        /// </summary>
        public bool checkAutoPrint { get; set; }

        /// <summary>
        /// Number of consents a direct print run will handle: the PrintInfoList count, or 1 when no
        /// print list was given.
        /// </summary>
        public int agentCallPrintCnt { get; set; }

        /// <summary>
        /// Holds the raw caller parameter that InitParamSetting later reads; if it is still null at
        /// that point, OnLoad throws.
        /// </summary>
        object IConsentMainCtrl.CallParam
        {
            get { return _callParm; }
            set { _callParm = value; }
        }

        /// <summary>
        /// 지문스켄 사용여부
        /// </summary>
        public bool UseFingerScan { get; set; }

        public bool viewStatus { get; set; }

        /// <summary>
        /// 서식 실행 UI Constructor.
        /// </summary>
        /// <param name="callParam">Key/Value 형식의 호출 파라미터 확인</param>
        public ConsentMainControl(object callParam)
        {
            // Both dictionaries must exist before SetWebServiceUrlAndTimeout, which adds to
            // PluginExecuteInfo.
            ConsentExecuteInfo = new Dictionary<string, string>();
            PluginExecuteInfo = new Dictionary<string, string>();

            // A missing config file or key throws here, so the control cannot be built without
            // valid configuration.
            SetWebServiceUrlAndTimeout(callParam);

            InitializeComponent();

            // An empty or missing UIPluginAssembly setting makes OnLoad return at once, leaving
            // the viewer unconfigured.
            PluginModuleName = ConfigurationManager.AppSettings["UIPluginAssembly"];

            _timer = new Timer();
            _timer.Interval = 500;
            _timer.Tick += (sender, e) => ResizeFinished();
            this.SizeChanged += new EventHandler(ConsentMainControl_SizeChanged);
        }

        /// <summary>
        /// Starting an already running WinForms Timer does not restart it, so a burst of size
        /// changes gives one tick about 500 ms after the first.
        /// </summary>
        private void ConsentMainControl_SizeChanged(object sender, EventArgs e)
        {
            _timer.Start();
        }

        /// <summary>
        /// 크기 변경이 끝난 뒤 출력 요청이 있으면 동의서를 바로 출력하고 창을 닫습니다.
        /// </summary>
        private void ResizeFinished()
        {
            // Stopping first makes the timer one-shot per start, so later resizes do not print
            // again unless the timer is restarted.
            _timer.Stop();

            // printAct is set to "N" once printing ends, so the block runs at most once per
            // printAct value of "Y".
            if (ConsentExecuteInfo.ContainsKey("printAct") &&
                !string.IsNullOrEmpty(ConsentExecuteInfo["printAct"]) &&
                ConsentExecuteInfo["printAct"].Equals("Y"))
            {
                // The host form is hidden while printing, so the user never sees the consents
                // being loaded one after another.
                Form parentForm = this.Parent as Form;
                if (parentForm != null)
                {
                    parentForm.Visible = false;
                }

                // printList exists only when SetPrintInfoList found at least one item, so this
                // branch implies a non-empty PrintInfoList.
                if (ConsentExecuteInfo.ContainsKey("printList") && !string.IsNullOrEmpty(ConsentExecuteInfo["printList"]))
                {
                    if (PrintInfoList != null && PrintInfoList.Count > 0)
                    {
                        agentCallPrintCnt = PrintInfoList.Count;
                        // Each entry overwrites the shared execute keys in place and then
                        // refreshes the patient and consent controls, so the direct print always
                        // works on the entry just loaded; with three entries the same keys are
                        // rewritten and printed three times.
                        foreach (ConsentVO printInfo in PrintInfoList)
                        {
                            ConsentExecuteInfo["patientNo"] = printInfo.PatientCode;
                            ConsentExecuteInfo["clnDate"] = printInfo.ClnDate;
                            ConsentExecuteInfo["clnDept"] = printInfo.ClnDeptCd;
                            ConsentExecuteInfo["visitType"] = printInfo.VisitType;
                            ConsentExecuteInfo["cretno"] = printInfo.Cretno.ToString();
                            // A PrntCnt of -1 (PRINT_CNT not given) is passed on as "-1", which
                            // PrintDirect treats as "use the consent's own print count".
                            ConsentExecuteInfo["prntCnt"] = printInfo.PrntCnt.ToString();
                            ConsentExecuteInfo["startFormCd"] = printInfo.FormCd;
                            patientInfoCtrl.OnRefeashPartControls("");
                            consentListCtrl.OnRefeashPartControls();
                            consentCommandCtrl.PrintDirectConsentDocument();
                        }
                    }
                }
                else
                {
                    // Without a print list, the consent already selected by the normal load is
                    // printed once.
                    agentCallPrintCnt = 1;
                    consentCommandCtrl.PrintDirectConsentDocument();
                }

                ConsentExecuteInfo["printAct"] = "N";

                if (parentForm != null)
                {
                    // Restored to Normal before closing, so the form is not left in a minimised or
                    // maximised state while it closes.
                    parentForm.WindowState = FormWindowState.Normal;
                    parentForm.Close();
                }
            }
        }

        /// <summary>
        /// Startup order matters: caller parameters are read first, because the viewer options and
        /// the delayed load event rely on ConsentExecuteInfo and PluginExecuteInfo being filled.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // Returning here also skips base.OnLoad, so the UserControl Load event is not raised.
            if (string.IsNullOrEmpty(PluginModuleName))
            {
                return;
            }

            if (startform)
            {
                startform = false;
		// Runs once per process, guarded by the static startform flag.
		SignatureConfig signConfig = new SignatureConfig();
		signConfig.SignAllClear();
            }

            InitParamSetting();
            InitEFormControl();
            // Raised before the drawing hook is attached, so handlers that load data into sibling
            // controls run first.
            InvokeDelayedLoadEvent();
            // Drawing updates from the viewer drive the Undo, Redo and Remove All buttons through
            // ConsentMainControl_UIUpdateOnDrawing.
            eFormViewerCtrl.GetCurrentViewer().UIUpdateOnDrawing += ConsentMainControl_UIUpdateOnDrawing;
            base.OnLoad(e);

            //나눔고딕 글꼴이 설치되어 있지 않으면 글꼴 설치 프로그램 실행
            int nanumFontCheck = 0;
            // The counter adds 1 once for the regular family and 10 for each matching ExtraBold
            // family name: regular plus one ExtraBold gives 11, regular alone gives 1, and
            // ExtraBold alone gives 10.
            InstalledFontCollection installedFonts = new InstalledFontCollection();
            foreach (FontFamily fontFamily in installedFonts.Families)
            {
                string fontName = fontFamily.Name;
                if (nanumFontCheck != 1 && (fontName == "나눔고딕" || fontName == "NanumGothic"))
                {
                    nanumFontCheck++;
                }
                if (nanumFontCheck < 100 && (fontName == "나눔고딕 ExtraBold" || fontName == "NanumGothicExtraBold" || fontName == "나눔고딕 아주 굵게"))
                {
                    nanumFontCheck += 10;
                }
            }

            // Any total below 11, such as 1 or 10, starts the installer; 11 or more skips it.
            if (nanumFontCheck < 11)
            {
                Process fontSetup = new Process();
                fontSetup.StartInfo.UseShellExecute = true;
                fontSetup.StartInfo.FileName = "NanumFontSetup.exe";
                // GetDirectoryName on a path ending in a separator returns that folder itself, so
                // this is the Font folder under the startup path.
                fontSetup.StartInfo.WorkingDirectory = Path.GetDirectoryName(Application.StartupPath + "/Font/");
                fontSetup.StartInfo.CreateNoWindow = true;
                fontSetup.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                // Started with the shell and not awaited, so loading continues while the setup
                // runs.
                fontSetup.Start();
            }

            //뷰어 임시 데이터 파일 삭제
            try
            {
                // Per-user viewer cache folder; only files directly inside it are examined, not
                // subfolders.
                string dataTempPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Clipsoft\\ClipSoft.eForm.Viewer\\DataTemp\\";
                if (Directory.Exists(dataTempPath))
                {
                    foreach (string tempFile in Directory.GetFiles(dataTempPath))
                    {
                        FileInfo fileInfo = new FileInfo(tempFile);
                        // Extension matching is ordinal and case-sensitive, so ".JPG" or ".XML"
                        // files are kept.
                        if (fileInfo.Extension.Equals(".ept") || fileInfo.Extension.Equals(".jpg") || fileInfo.Extension.Equals(".xml"))
                        {
                            fileInfo.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        
        /// <summary>
        /// Disposes the first open form named ConsentAgentForm; the break is needed because
        /// disposing a form removes it from Application.OpenForms while the loop is enumerating it.
        /// </summary>
        private void Parent_Disposed(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name.Equals("ConsentAgentForm"))
                {
                   ((Form)f).Dispose();
                    break;
                }
            }
        }

        /// <summary>
        /// Parameterless form of the handler above, with the same lookup and the same early break.
        /// </summary>
        public void Parent_Disposed()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f.Name.Equals("ConsentAgentForm"))
                {
                    f.Dispose();
                    break;
                }
            }
        }

	/// <summary>
        /// 세로 방향 모니터가 연결되어 있는지 여부를 반환합니다.
        /// </summary>
        public static bool HasVerticalMonitor
        {
            get
            {
                // Only multi-monitor setups count: a single portrait screen returns false, while
                // 1920x1080 plus 768x1024 returns true because of the second screen.
                if (Screen.AllScreens.Length > 1)
                {
                    foreach (Screen target in Screen.AllScreens)
                    {
                        if (target.Bounds.Width < target.Bounds.Height)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// 서식실행 UI 설정값 기본 설정을 반환합니다.
        /// </summary>
        /// <returns><see cref="Dictionary{TKey, TValue}"/></returns>
        public static Dictionary<string, string> GetConfigDictionary()
        {
            // Configuration is resolved in two steps: the base CLIP.Consent.xml beside this
            // assembly names a serviceTarget, and that name picks the file whose entries are
            // returned.
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops the XML loader from fetching external entities or DTDs.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "/CLIP.Consent.xml");
            XmlNodeList xmlNodes = xmlDoc.SelectNodes("configuration/settings/add");
            // If serviceTarget is absent this stays empty and the file name becomes
            // CLIP.Consent-.xml.
            string serviceTarget = string.Empty;
            Dictionary<string, string> value = new Dictionary<string, string>();
            foreach (XmlNode xmlNode in xmlNodes)
            {
                // Every add node must carry a key attribute; a node without one throws a
                // NullReferenceException here.
                if (xmlNode.Attributes["key"].InnerText == "serviceTarget")
                {
                    // The value is read from a CDATA section as the first child; any other first
                    // node fails the cast.
                    serviceTarget = ((XmlCDataSection)xmlNode.ChildNodes[0]).InnerText;
                }
            }

            xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // For serviceTarget "dev" this loads CLIP.Consent-dev.xml from the same folder.
            xmlDoc.Load(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + string.Format(@"/CLIP.Consent-{0}.xml", serviceTarget));

            xmlNodes = xmlDoc.SelectNodes("configuration/settings/add");

            foreach (XmlNode xmlNode in xmlNodes)
            {
                // Dictionary.Add throws on a repeated key, so each key may appear only once in the
                // target file.
                value.Add(xmlNode.Attributes["key"].InnerText, ((XmlCDataSection)xmlNode.ChildNodes[0]).InnerText);
            }

            return value;
        }
        /// <summary>
        /// 자식 컨트롤로부터 부모 컨트롤을 재귀호출 탐색하여 IConsentMain 인터페이스를 반환합니다.
        /// </summary>
        /// <param name="childControl"></param>
        /// <returns></returns>
        public static IConsentMain GetConsentMainInterface(Control childControl)
        {
            // Starts from the parent, so the child itself is never returned even if it implements
            // IConsentMain; a control not yet placed on a form gives null.
            if (childControl.Parent == null)
            {
                return null;
            }
            else
            {
                if (childControl.Parent is IConsentMain)
                {
                    return childControl.Parent as IConsentMain;
                }
                else
                {
                    // Recurses upward until the first ancestor implementing IConsentMain is found
                    // or the top is reached.
                    return GetConsentMainInterface(childControl.Parent);
                }
            }
        }

        /// <summary>
        /// WebServiceURL 등 기본적인 환경 설정 정보를 ConfigDicionary로 부터 가져와서
        /// PluginExecuteInfo에 설정하고 웹서비스 클라이언트를 생성합니다.
        /// </summary>
        /// <param name="_callParm"></param>
        private void SetWebServiceUrlAndTimeout(object _callParm)
        {
            try
            {
                if (_callParm != null)
                {
                    // A non-dictionary argument makes the cast yield null, and ContainsKey on it
                    // then throws.
                    Dictionary<string, object> executeParamDitioanry = _callParm as Dictionary<string, object>;

                    if (executeParamDitioanry.ContainsKey("CALL_PARAMS"))
                    {
                        // This changes only the parameter; the value stored in the field is read
                        // again in InitParamSetting.
                        _callParm = executeParamDitioanry["CALL_PARAMS"];

                    }
                }

                Dictionary<string, string> config = GetConfigDictionary();

                // Each listed key must exist in the target config file; a missing one throws
                // KeyNotFoundException and stops construction.
                PluginExecuteInfo.Add("consentSvcUrl", config["consentSvcUrl"]);
                PluginExecuteInfo.Add("hospitalSvcUrl", config["hospitalSvcUrl"]);
                PluginExecuteInfo.Add("formServiceUrl", config["formServiceUrl"]);
                PluginExecuteInfo.Add("imageUploadServerUrl", config["imageUploadServerUrl"]);
                PluginExecuteInfo.Add("signatureServerUrl", config["signatureServerUrl"]);
                PluginExecuteInfo.Add("signatureServerPort", config["signatureServerPort"]);
                PluginExecuteInfo.Add("imageUploadPath", config["imageUploadPath"]);
                PluginExecuteInfo.Add("ConsentSearchStartDate", config["ConsentSearchStartDate"]);
                // Fixed at "10" and not read from the config files.
                PluginExecuteInfo.Add("timeOut", "10");

                // The clients are built from the same URLs stored above, so PluginExecuteInfo and
                // the clients stay in step.
                consentWebService = WebMethodCommon.GetConsentWebService(config["consentSvcUrl"]);
                hospitalWebService = WebMethodCommon.GetHospitalWebService(config["hospitalSvcUrl"]);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public ConsentSvcSoapClient getConsentWebService()
        {
            return consentWebService;
        }

        public HospitalSvcSoapClient getHospitalWebService()
        {
            return hospitalWebService;
        }

        /// <summary>
        /// Caller 에서 전달된 실행 파라미터(사용자, 환자, 실행 옵션, 출력 목록)를
        /// 내부 로직에서 사용할 ConsentExecuteInfo, PrintInfoList에 설정합니다.
        /// </summary>
        private void InitParamSetting()
        {
            try
            {
                if (_callParm != null)
                {
                    Dictionary<string, object> callParams = _callParm as Dictionary<string, object>;
                    // A wrapper holding a single entry is unwrapped to its CALL_PARAMS value; a
                    // dictionary with two or more entries is taken as the parameters themselves.
                    if (callParams != null && callParams.Count < 2)
                    {
                        if (callParams["CALL_PARAMS"] != null)
                        {
                            _callParm = callParams["CALL_PARAMS"];
                        }
                    }

                    // Only USER_INFO, PATIENT_INFO and EXEC_OPT are read; other top-level keys are
                    // ignored, and each must hold a Dictionary<string, object>.
                    foreach (KeyValuePair<string, object> param in _callParm as Dictionary<string, object>)
                    {
                        if (param.Key == "USER_INFO")
                        {
                            foreach (KeyValuePair<string, object> userItem in param.Value as Dictionary<string, object>)
                            {
                                if (userItem.Key == "USER_ID" && userItem.Value != null)
                                {
                                    // The same user number is stored under both keys.
                                    ConsentExecuteInfo.Add("loginUserNo", userItem.Value.ToString());
                                    ConsentExecuteInfo.Add("userNo", userItem.Value.ToString());
                                }
                            }
                        }

                        if (param.Key == "PATIENT_INFO")
                        {
                            foreach (KeyValuePair<string, object> patientItem in param.Value as Dictionary<string, object>)
                            {
                                if (patientItem.Value == null)
                                {
                                    continue;
                                }

                                // Caller names map to internal keys (PTNT_NO to patientNo,
                                // CLN_DEPT to clnDept, and so on); Add throws if a key is already
                                // present, so this method expects a fresh ConsentExecuteInfo.
                                switch (patientItem.Key)
                                {
                                    case "PTNT_NO":
                                        ConsentExecuteInfo.Add("patientNo", patientItem.Value.ToString());
                                        break;
                                    case "VISIT_TYPE":
                                        ConsentExecuteInfo.Add("visitType", patientItem.Value.ToString());
                                        break;
                                    case "CLN_DEPT":
                                        ConsentExecuteInfo.Add("clnDept", patientItem.Value.ToString());
                                        break;
                                    case "CLN_DATE":
                                        ConsentExecuteInfo.Add("clnDate", patientItem.Value.ToString());
                                        break;
                                    case "CRETNO":
                                        ConsentExecuteInfo.Add("cretno", patientItem.Value.ToString());
                                        break;
                                    case "CLN_DX_NM":
                                        ConsentExecuteInfo.Add("clnDxNm", patientItem.Value.ToString());
                                        break;
                                }
                            }
                        }

                        if (param.Key == "EXEC_OPT")
                        {
                            foreach (KeyValuePair<string, object> optionItem in param.Value as Dictionary<string, object>)
                            {
                                if (optionItem.Value == null)
                                {
                                    continue;
                                }

                                switch (optionItem.Key)
                                {
                                    case "USE_LIST_VIEW":
                                        ConsentExecuteInfo.Add("useListView", optionItem.Value.ToString());
                                        break;
                                    case "PTNT_LIST_VIEW":
                                        ConsentExecuteInfo.Add("patientListView", optionItem.Value.ToString());
                                        break;
                                    case "START_FORM_CD":
                                        ConsentExecuteInfo.Add("startFormCd", optionItem.Value.ToString());
                                        break;
                                    case "PTNT_ACT":
                                        // The caller key PTNT_ACT becomes printAct; only the exact
                                        // value "Y" turns on print mode.
                                        ConsentExecuteInfo.Add("printAct", optionItem.Value.ToString());
                                        break;
                                    case "PRINT_LIST":
                                        // Items that are not a List<object> arrive as null and are
                                        // skipped by SetPrintInfoList.
                                        SetPrintInfoList(optionItem.Value as List<object>);
                                        break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception("CallParam 미전달");
                }

                // Print mode skips monitor placement, because ResizeFinished hides the form
                // anyway.
                bool printMode = ConsentExecuteInfo.ContainsKey("printAct") &&
                    !string.IsNullOrEmpty(ConsentExecuteInfo["printAct"]) &&
                    ConsentExecuteInfo["printAct"].Equals("Y");

                MoniterViewSetting(printMode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 출력 요청 목록을 PrintInfoList로 변환합니다.
        /// </summary>
        /// <param name="printItems"></param>
        private void SetPrintInfoList(List<object> printItems)
        {
            // A null or empty list leaves PrintInfoList null and adds no printList key, so
            // ResizeFinished takes the single-print path.
            if (printItems == null || printItems.Count == 0)
            {
                return;
            }

            PrintInfoList = new List<ConsentVO>();
            foreach (object printItem in printItems)
            {
                ConsentVO printInfo = new ConsentVO();
                // -1 means "no count given": when PRINT_CNT is missing, PrintDirect falls back to
                // the consent's own print count.
                printInfo.PrntCnt = -1;

                // Each item must be a Dictionary<string, object>; entries with an empty key or a
                // null value are skipped.
                foreach (KeyValuePair<string, object> field in printItem as Dictionary<string, object>)
                {
                    if (string.IsNullOrEmpty(field.Key) || field.Value == null)
                    {
                        continue;
                    }

                    string fieldValue = field.Value.ToString();
                    switch (field.Key)
                    {
                        case "START_FORM_CD":
                            printInfo.FormCd = fieldValue;
                            break;
                        case "PTNT_NO":
                            printInfo.PatientCode = fieldValue;
                            break;
                        case "VISIT_TYPE":
                            printInfo.VisitType = fieldValue;
                            break;
                        case "CLN_DATE":
                            printInfo.ClnDate = fieldValue;
                            break;
                        case "CLN_DEPT":
                            printInfo.ClnDeptCd = fieldValue;
                            break;
                        case "PRINT_CNT":
                            {
                                int printCount = 0;
                                // An unparsable count becomes 0, and PrintDirect then prints
                                // nothing for that entry; "3" gives three copies.
                                int.TryParse(fieldValue, out printCount);
                                printInfo.PrntCnt = printCount;
                            }
                            break;
                        case "CRETNO":
                            {
                                int cretno = 0;
                                // An unparsable CRETNO becomes 0.
                                int.TryParse(fieldValue, out cretno);
                                printInfo.Cretno = cretno;
                            }
                            break;
                    }
                }

                PrintInfoList.Add(printInfo);
            }

            // Only the count is stored, as text; ResizeFinished only checks that it is non-empty.
            ConsentExecuteInfo.Add("printList", PrintInfoList.Count.ToString());
        }

        private void MoniterViewSetting(bool printMode)
        {
            if (printMode)
            {
                return;
            }

            // config.ini is read from the parent of the startup folder, not from the startup
            // folder itself.
            string path = Path.GetDirectoryName(Application.StartupPath);
            string file = @"\config.ini";
            string filePath = path + file;

            var ini = new iniUtil(filePath);

            string moniter = ini.GetIniValue("NORRAVIA", "MONITER_NUMBER");

            int moniterNo = 0;
            // MONITER_NUMBER is 1-based in Screen.AllScreens order; "2" picks the second screen,
            // while 0 or an unparsable value matches none and leaves the form where it is.
            int.TryParse(moniter, out moniterNo);

            int loop = 1;
            foreach (Screen currentScreen in Screen.AllScreens)
            {
                if (loop == moniterNo)
                {
                    Form parentForm = this.Parent as Form;
                    if (parentForm != null)
                    {
                        FormWindowState currentState = parentForm.WindowState;

                        Size p = parentForm.Bounds.Size;
                        // Switching to Normal first lets the new Location take effect; the saved
                        // state is then restored, so a maximised form maximises on the chosen
                        // screen.
                        parentForm.WindowState = FormWindowState.Normal;
                        parentForm.StartPosition = FormStartPosition.Manual;
                        // The client size is set to the form's previous outer size.
                        parentForm.ClientSize = new Size(p.Width, p.Height);
                        parentForm.Location = new Point(currentScreen.Bounds.Left, currentScreen.Bounds.Top);
                        parentForm.WindowState = currentState;
                    }
                    break;
                }
                loop++;
            }
        }

        private void InitEFormControl()
        {
            // Both branches set the same zoom, so the screen the control opens on does not change
            // the result.
            Screen s = Screen.FromControl(this);
            if (s.Primary)
            {
                eFormViewerCtrl.SetRunOption("DEFAULT_ZOOM_RATE", "pagewidth");
            }
            else
            {
                eFormViewerCtrl.SetRunOption("DEFAULT_ZOOM_RATE", "pagewidth");
            }

            eFormViewerCtrl.SetRunOption("USE_CREDITCARD_SIGNPAD", "false");
            eFormViewerCtrl.SetRunOption("DEFAULT_TOOL_BAR_VISIBLE", "false");
            // The viewer loads its external control definitions from the form service URL read
            // from configuration.
            eFormViewerCtrl.SetRunOption("SET_EXTERNAL_CONTROL_DEFINED_PATH", PluginExecuteInfo["formServiceUrl"]);
            eFormViewerCtrl.SetRunOption("USE_EITHER_SIDE_MOVE_BUTTON", "true");
            eFormViewerCtrl.SetRunOption("DUALVIEWER_TOOL_BAR_SIZE", "32");
            eFormViewerCtrl.SetRunOption("DRAWING_PEN", "{ \"width\":\"2\",\"color\":{ \"a\":\"255\", \"r\":\"0\", \"g\":\"0\", \"b\":\"0\"} }");
            eFormViewerCtrl.SetRunOption("SET_VISIBLE_BUTTONS", "PAGE_ATTACH=true");
            eFormViewerCtrl.SetRunOption("IMAGE_SAVE_OPTION", "{\"dpi\":\"150\",\"gray\":\"false\",\"encode\":\"jpeg\",\"base-index\":\"1\",\"quality\":\"100\"}");
            // With a portrait second monitor present, the viewer runs as a dual viewer at 768x1024
            // with its toolbar, menu and virtual keyboard turned on.
            if (ConsentMainControl.HasVerticalMonitor)
            {
                eFormViewerCtrl.SetRunOption("RUN_AS_DUALVIEWER", "CLIP.eForm.DualViewer.dll");
                eFormViewerCtrl.SetRunOption("DUALVIEWER_TO_ACTIVATE_CONTROLS", "true");
                eFormViewerCtrl.SetRunOption("SET_VISIBLE_DUALVIEWER_TOOLSTRIP_MENU", "true");
                eFormViewerCtrl.SetRunOption("DUALVIEWER_TOOL_BAR_ENABLE", "true");
                eFormViewerCtrl.SetRunOption("USE_DUALVIEWER_TOOL_BAR_TOP", "false");
                eFormViewerCtrl.SetRunOption("DUALVIEWER_VIRTUAL_KEYBOARD_VISIBLE", "true");
                eFormViewerCtrl.SetRunOption("USE_ADMIN_PRIVILEGES_SAVE_EXECUTE", "false");
                eFormViewerCtrl.SetRunOption("DUALVIEWER_RESOLUTION", "{\"width\":\"768\",\"height\":\"1024\"}");
            }
        }

        /// <summary>
        /// EForm의 컨트롤을 로딩하기 전에 OnLoadPartControls에서 로딩했던
        /// 외부 컨트롤들에 대한 데이터 로딩 및 설정을 위한 이벤트 발생
        /// 
        /// eForm의 Loading 비동기 처리로 인하여 먼저 다른 컨트롤의 데이터가 로딩되기 때문에
        /// eForm 로딩이 완료된 후 작업처리가 필요
        /// 
        /// </summary>
        private void InvokeDelayedLoadEvent()
        {
            if (OnLoadPartControls != null)
            {
                // Pumping pending messages gives the viewer's asynchronous loading a chance to
                // progress before handlers load data into the other controls.
                Application.DoEvents();

                System.Threading.Thread.Sleep(1);
                OnLoadPartControls(this, new EventArgs());
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 256 is WM_KEYDOWN, so page keys act on key press only; the key is still passed to
            // the base handler afterwards.
            if (msg.Msg == 256)
            {
                if (keyData == Keys.PageUp)
                {
                    eFormViewerCtrl.MovePrevPage();
                }
                if (keyData == Keys.PageDown)
                {
                    eFormViewerCtrl.MoveNextPage();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }




        /// <summary>
        /// Each button follows its stack: a count above zero enables it and zero disables it; for
        /// example undo 2, redo 0 and strokes 5 enable Undo and Remove All and disable Redo.
        /// </summary>
        private void ConsentMainControl_UIUpdateOnDrawing(object sender, int undoStackCount, int redoStackCount, int totalStrokeCount)
        {
            if (undoStackCount > 0)
            {
                consentCommandCtrl.EnableUndo = true;
            }
            else
            {
                consentCommandCtrl.EnableUndo = false;
            }

            if (redoStackCount > 0)
            {
                consentCommandCtrl.EnableRedo = true;
            }
            else
            {
                consentCommandCtrl.EnableRedo = false;
            }

            if (totalStrokeCount > 0)
            {
                consentCommandCtrl.EnableRemoveAll = true;
            }
            else
            {
                consentCommandCtrl.EnableRemoveAll = false;
            }
        }

        #region Public Method Interface
        /// <summary>
        /// 동의서 목록 컨트롤
        /// </summary>
        ConsentListCtrlBase IConsentMain.ConsentListCtrl
        {
            get { return (ConsentListCtrlBase)consentListCtrl; }
        }

        /// <summary>
        /// 대상자 정보 컨트롤
        /// </summary>
        PatientInfoCtrlBase IConsentMain.PatientInfoCtrl
        {
            get { return (PatientInfoCtrlBase)patientInfoCtrl; }
        }

        /// <summary>
        /// 대상자 목록 컨트롤
        /// </summary>
        PatientListCtrlBase IConsentMain.PatientListCtrl
        {
            get { return (PatientListCtrlBase)patientListCtrl; }
        }

        Dictionary<string, string> IConsentMain.ConsentExecuteInfo
        {
            get
            {
                return ConsentExecuteInfo;
            }
            set
            {
                ConsentExecuteInfo = value;
            }
        }

        Dictionary<string, string> IConsentMain.PluginExecuteInfo
        {
            get
            {
                return PluginExecuteInfo;
            }
            set
            {
                PluginExecuteInfo = value;
            }
        }

        /// <summary>
        /// 동의서 커맨드 컨트롤
        /// </summary>
        ConsentCommandCtrlBase IConsentMain.ConsentCommandCtrl
        {
            get { return (ConsentCommandCtrlBase)consentCommandCtrl; }
        }


        /// <summary>
        /// 서식실행 내부 로직으로 부터 생성되는 결과 값
        /// </summary>
        public Dictionary<string, object> ProcessResultValue
        {
            get { return processResultValues; }
        }

        /// <summary>
        /// The patient info is refreshed before the consent list, which is the same order
        /// ResizeFinished uses for each print entry.
        /// </summary>
        void IConsentMain.UIControlsRefeash(string visitType)
        {
            //환자 정보 리프레시
            this.patientInfoCtrl.OnRefeashPartControls(visitType);
            //동의서 목록 리프레시
            this.consentListCtrl.OnRefeashPartControls();
        }

        /// <summary>
        /// Shows the command bar and viewer and hides the image review panel before opening the
        /// form, so VisibleChanged raises OnVisibleEFormControl.
        /// </summary>
        void IConsentMain.PreviewConsent(string fos)
        {
            this.pnlCommand.Visible = true;
            this.pnlViewer.Visible = false;
            this.eFormViewerCtrl.Visible = true;

            eFormViewerCtrl.OpenFos(fos);
        }

        /// <summary>
        /// Same layout as a preview, but opens the viewer with no form.
        /// </summary>
        void IConsentMain.ClearConsent()
        {
            this.pnlCommand.Visible = true;
            this.pnlViewer.Visible = false;
            this.eFormViewerCtrl.Visible = true;

            eFormViewerCtrl.Open();
        }


        /// <summary>
        /// Switches to the image review panel; hiding the viewer raises OnInvisibleEFormControl
        /// through VisibleChanged.
        /// </summary>
        void IConsentMain.ReviewConsent()
        {
            this.pnlCommand.Visible = false;
            this.pnlViewer.Visible = true;
            this.eFormViewerCtrl.Visible = false;
        }

        void IConsentMain.RunConsentDualView()
        {
            eFormViewerCtrl.OpenDualViewer();
        }

        /// <summary>
        /// 동의서 출력
        /// </summary>
        void IConsentMain.PrintConsentDocument(string fos)
        {
            // An empty fos prints the form already open in the viewer.
            if (!String.IsNullOrEmpty(fos))
            {
                eFormViewerCtrl.OpenFos(fos);
            }

            printSaveStatus = false;

            // CurrentPreviewConsent must be set; its PrntCnt decides whether anything prints, and
            // 0 or less prints nothing.
            int iPrintCnt = this.consentCommandCtrl.CurrentPreviewConsent.PrntCnt;
            this.multiPrintPlanCnt = iPrintCnt;
            this.multiPrintExecCnt = 0;
            //eForm Viewer 프린터 명 미지정(기본 프린터로 출력)
            checkAutoPrint = false;
            if (iPrintCnt > 0)
            {
                printSaveStatus = true;
                // An empty printer name sends the job to the default printer.
                eFormViewerCtrl.PrintByPrinterName("");
            }
            printSaveStatus = false;
        }

        void IConsentMain.PrintDirect(string fos)
        {
            if (!String.IsNullOrEmpty(fos))
            {
                eFormViewerCtrl.OpenFos(fos);
            }

            int iPrintCnt = 0;
            iPrintCnt = this.consentCommandCtrl.CurrentPreviewConsent.PrntCnt;
            checkAutoPrint = true;

            // In a print-list run the per-entry prntCnt overrides the consent's count unless it is
            // "-1"; for example "2" prints two copies even if the consent says 1.
            if (ConsentExecuteInfo.ContainsKey("printList") && !string.IsNullOrEmpty(ConsentExecuteInfo["printList"]))
            {
                if (ConsentExecuteInfo.ContainsKey("prntCnt") && !string.IsNullOrEmpty(ConsentExecuteInfo["prntCnt"]) && !(ConsentExecuteInfo["prntCnt"].ToString().Equals("-1")))
                {
                    int.TryParse(ConsentExecuteInfo["prntCnt"].ToString(), out iPrintCnt);
                }
            }

            this.multiPrintPlanCnt = iPrintCnt;
            this.multiPrintExecCnt = 0;

            if (iPrintCnt > 0)
            {
                // printSaveStatus is left true here, unlike PrintConsentDocument, which resets it
                // after printing.
                printSaveStatus = true;
                eFormViewerCtrl.PrintByPrinterName("");
            }
        }

        void IConsentMain.MoveFirstPage()
        {
            eFormViewerCtrl.MoveFirstPage();
        }

        void IConsentMain.MovePrevPage()
        {
            eFormViewerCtrl.MovePrevPage();
        }

        void IConsentMain.MoveNextPage()
        {
            eFormViewerCtrl.MoveNextPage();
        }

        void IConsentMain.MoveLastPage()
        {
            eFormViewerCtrl.MoveLastPage();
        }

        void IConsentMain.Save()
        {
           eFormViewerCtrl.Save();
        }

        void IConsentMain.TempSave()
        {
            eFormViewerCtrl.TempSave();
        }

        int IConsentMain.GetCurrentPageIndex()
        {
            return eFormViewerCtrl.GetCurrentPageIndex();
        }

        int IConsentMain.GetTotalPageCount()
        {


            return eFormViewerCtrl.GetTotalPageCount();
        }

        void IConsentMain.MoveToPageIndex(int pageIndex)
        {
            eFormViewerCtrl.MoveToPageIndex(pageIndex);
        }

        void IConsentMain.SetZoomRate(string zoomRate)
        {
            eFormViewerCtrl.SetZoomRate(zoomRate);
        }

        void IConsentMain.EnableDrawing(bool enable)
        {
            eFormViewerCtrl.EnableDrawing(enable);
        }

        bool IConsentMain.IsDrawMode()
        {
            return eFormViewerCtrl.IsDrawMode();
        }

        void IConsentMain.RemoveAllDrawing()
        {
            eFormViewerCtrl.RemoveAllDrawing();
        }

        void IConsentMain.UndoDrawing()
        {
            eFormViewerCtrl.UndoDrawing();
        }

        void IConsentMain.RedoDrawing()
        {
            eFormViewerCtrl.RedoDrawing();
        }

        void IConsentMain.ConfigDrawingPen()
        {
            eFormViewerCtrl.ConfigDrawingPen();
        }

        void IConsentMain.SetFingerScanValue(string controlId, string base64Image)
        {
            eFormViewerCtrl.SetFingerPrintImage(controlId, base64Image, true);
        }

        void IConsentMain.SetSignatureImage(string controlId, string base64Image)
        {
            eFormViewerCtrl.SetSignatureImage(controlId, base64Image, true);
        }

        public CLIP.eForm.ImageView.ImageViewCtrl GetImageViewerCtrl()
        {
            return this.imageViewCtrl1;
        }

        void IConsentMain.CloseSignaturePopup(string controlId)
        {
            eFormViewerCtrl.CloseSignaturePopup(controlId);
        }

        void IConsentMain.SetRunOption(string optionKey, string optionValue)
        {
            eFormViewerCtrl.SetRunOption(optionKey, optionValue);
        }

        void IConsentMain.TerminateConsentMain()
        {
            // Only a form that is the direct parent is closed, with DialogResult.Cancel; a control
            // nested deeper has no effect.
            if (this.Parent is Form)
            {
                ((Form)this.Parent).DialogResult = DialogResult.Cancel;
                ((Form)this.Parent).Close();
            }
        }

        void IConsentMain.DeleteAttach()
        {
            eFormViewerCtrl.DeleteAttach();
        }

        void IConsentMain.InsertAttach()
        {
            eFormViewerCtrl.InsertAttach();
        }

        /// <summary>
        /// After the dual viewer closes, issue commands are turned back on and then each button is
        /// reset to match the current consent.
        /// </summary>
        public void CloseDualViewer()
        {
            eFormViewerCtrl.CloseDualViewer();
            consentCommandCtrl.SetEnableConsentIssueCommands(true);
            consentCommandCtrl.SetEnableButtonsByCurrentConsent();
        }

        #endregion

        private void OnWrittenImageFile(string value)
        {
            this.consentCommandCtrl.WorkExtraWithSavedImageFiles(value);
        }

        /// <summary>
        /// Saves a finished consent: the viewer's data XML is turned into OUTPUT_VALUES, the web
        /// service checks the consent state, and the command control stores the form and data.
        /// </summary>
        private void OnWrittenDataXmlFile(string value)
        {
            string forDataXml = string.Empty;
            if (!string.IsNullOrEmpty(value))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // value is a file path; an empty value skips parsing, leaving forDataXml empty and
                // OUTPUT_VALUES unchanged.
                xmlDoc.Load(value);
                forDataXml = xmlDoc.InnerXml;

                this.outputDataDic = new Dictionary<string, string>();

                // Only direct children of the form-data root element are read; repeated element
                // names keep the last value, and an element without a CDATA first child gets an
                // empty string.
                XmlNode xmlNode = xmlDoc.SelectSingleNode("form-data");

                foreach (XmlNode xnode in xmlNode.ChildNodes)
                {
                    string key = string.Empty;
                    string value2 = string.Empty;

                    XmlElement elem = xnode as XmlElement;
                    if (elem != null)
                    {
                        key = elem.Name;

                        if (elem.ChildNodes.Count > 0 && elem.ChildNodes[0] is XmlCDataSection)
                        {
                            value2 = ((XmlCDataSection)elem.ChildNodes[0]).InnerText;
                        }

                        if (outputDataDic.ContainsKey(key))
                        {
                            outputDataDic[key] = value2;
                        }
                        else
                        {
                            outputDataDic.Add(key, value2);
                        }
                    }
                }

                if (processResultValues.ContainsKey("OUTPUT_VALUES"))
                {
                    processResultValues["OUTPUT_VALUES"] = outputDataDic;
                }
                else
                {
                    processResultValues.Add("OUTPUT_VALUES", outputDataDic);
                }
            }

            try
            {
                // ConsentMstRid must parse as an int; a parse error lands in the catch below and
                // reports "FAIL".
                int result = consentWebService.CheckConsentState(int.Parse(consentCommandCtrl.CurrentPreviewConsent.ConsentMstRid), consentCommandCtrl.CurrentPreviewConsent.ConsentState);
                // A state result of 1 means the consent is already saved: the user is told and no
                // save or ProcessResult event follows, though the finally block still closes the
                // dual viewer.
                if (result == 1)
                {
                    MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string tempPath = eFormViewerCtrl.GetTempSaveForm();

                Object temp = null;

                // The out value is stored as OTHER_VALUE_1 whether the save succeeded or not.
                bool succFlag = consentCommandCtrl.SaveCompleteConsentData(tempPath, forDataXml, out temp);

                if (processResultValues.ContainsKey("OTHER_VALUE_1"))
                {
                    processResultValues["OTHER_VALUE_1"] = temp;
                }
                else
                {
                    processResultValues.Add("OTHER_VALUE_1", temp);
                }

                if (succFlag)
                {
                    if (ProcessResult != null)
                    {
                        ProcessResult("SUCCESS");
                    }
                }
                else if (ProcessResult != null)
                {
                    ProcessResult("FAIL");
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("CLIP.eForm error: {0}", ex.Message));
                MessageBoxDlg.Show(true, string.Format(ex.Message), string.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (ProcessResult != null)
                {
                    ProcessResult("FAIL");
                }
                return;
            }
            finally
            {
                // Runs on every path out of the try, including the early returns.
                eFormViewerCtrl.CloseDualViewer();
            }
        }

        private void OnWrittenTempSaveFile(string value)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // The temp-save file is loaded before the try block, so a missing or malformed file
            // throws to the caller instead of setting tempSaveError.
            xmlDoc.Load(value);
            string forDataXml = xmlDoc.InnerXml;

            try
            {
                string dataXmlPath = eFormViewerCtrl.GetDataXml();

                consentCommandCtrl.SaveTempConsentData(forDataXml, dataXmlPath);

                // The consent's e-sign flag picks the path: "Y" keeps it as a temp save and
                // deletes the temp file, anything else continues into the full save in
                // OnWrittenDataXmlFile.
                string esignYn = consentCommandCtrl.getPreviewConsentEsignYn();

                if (!string.IsNullOrEmpty(esignYn) && esignYn.Equals("Y"))
                {
                    ///임시저장처리/////////////
                    consentCommandCtrl.SaveTempConsentData(forDataXml, dataXmlPath);
                    //임시저장 파일 삭제
                    try
                    {
                        if (!string.IsNullOrEmpty(value))
                        {
                            FileInfo fileInfo = new FileInfo(value);
                            if (fileInfo != null)
                            {
                                fileInfo.Delete();
                            }
                        }
                    }
                    catch (IOException ex)
                    {
                        throw ex;
                    }
                }
                else
                {
                    // Failures in the full save are handled inside OnWrittenDataXmlFile and
                    // reported through ProcessResult, so they do not set tempSaveError.
                    OnWrittenDataXmlFile(value);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(string.Format("CLIP.eForm error: {0}", ex.Message));
                // Errors are traced and passed to the viewer with the save result, which shows
                // them; no ProcessResult event is raised.
                tempSaveError = ex.Message;
                return;
            }
            finally
            {
                eFormViewerCtrl.CloseDualViewer();
            }

        }

        /// <summary>
        /// Collapses the consent list panel when passed false; passing true leaves the panel as it
        /// is and never expands it.
        /// </summary>
        public void SetConsentListSplitPanelVisibility(bool visibility)
        {
            if (!visibility)
            {
                splitConsent.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Same rule for the patient list panel: passing false collapses it and passing true leaves
        /// it unchanged.
        /// </summary>
        public void SetPatientListSplitPanelVisibility(bool visibility)
        {
            if (!visibility)
            {
                splitPatient.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Raises OnResizeReviewConsent only while the image review panel is visible.
        /// </summary>
        private void panelReview_Resize(object sender, EventArgs e)
        {
            if (pnlViewer.Visible)
            {
                if (OnResizeReviewConsent != null)
                {
                    OnResizeReviewConsent(this, new EventArgs());
                }
            }
        }

        private void eFormViewerCtrl_OnError(string errorCode, string errorMessage)
        {

        }

        /// <summary>
        /// Dispatches viewer callbacks by event code; each code is checked on its own, so the
        /// PAGING, save, print and drawing handlers below run independently.
        /// </summary>
        private void eFormViewerCtrl_OnProcess(string eventCode, string value)
        {
            Trace.WriteLine(string.Format("eventCode: {0} - value: {1}", eventCode, value));

            if (eventCode.Equals("PAGING"))
            {
                consentCommandCtrl.OnPaging(eFormViewerCtrl.GetCurrentPageIndex());
            }

            if (eventCode.Equals("DUAL_VIEWER"))
            {
                // While the dual viewer is open, the list and patient controls are disabled and
                // the pen buttons enabled; CLOSE reverses this and turns drawing off in both the
                // command control and the viewer.
                if (value.Equals("OPEN"))
                {
                    consentListCtrl.Enabled = false;
                    patientInfoCtrl.Enabled = false;
                    patientListCtrl.Enabled = false;

                    consentCommandCtrl.EnablePenDrawing = true;
                    consentCommandCtrl.EnablePenConfig = true;
                    consentCommandCtrl.SetEnablementExecuteWhenDualViewerActive(false);
                }
                if (value.Equals("CLOSE"))
                {
                    consentListCtrl.Enabled = true;
                    patientInfoCtrl.Enabled = true;
                    patientListCtrl.Enabled = true;

                    consentCommandCtrl.EnablePenDrawing = false;
                    consentCommandCtrl.EnablePenConfig = false;
                    consentCommandCtrl.onEnableDrawing(false);
                    eFormViewerCtrl.EnableDrawing(false);
                    consentCommandCtrl.SetEnablementExecuteWhenDualViewerActive(true);
                }
            }

            if (eventCode.Equals("WRITTEN_IMAGE_FILE"))
            {
                OnWrittenImageFile(value);
            }
            if (eventCode.Equals("DATA_XML_PATH"))
            {
                // The save flag works as a guard: it is cleared during the save, so a second
                // DATA_XML_PATH arriving meanwhile is ignored, and it is restored before the
                // viewer is told the result.
                if (consentCommandCtrl.getSaveButton())
                {
                    consentCommandCtrl.setSaveButton(false);
                    OnWrittenDataXmlFile(value);
                    consentCommandCtrl.setSaveButton(true);
                    eFormViewerCtrl.ConfirmSave(true, "");
                }
            }
            if (eventCode.Equals("TEMP_SAVE_PATH"))
            {
                // The same guard applies to temp save: the flag is cleared while saving, restored,
                // then the save result is reported to the viewer.
                if (consentCommandCtrl.getTempSaveButton())
                {
                    consentCommandCtrl.setTempSaveButton(false);
                    tempSaveError = null;
                    OnWrittenTempSaveFile(value);
                    consentCommandCtrl.setTempSaveButton(true);
                    // A null tempSaveError reports success; otherwise the message set in
                    // OnWrittenTempSaveFile is returned to the viewer with a failure.
                    eFormViewerCtrl.ConfirmSave(tempSaveError == null, tempSaveError);

                }
            }
            if (eventCode.Equals("PRINT_COMPLETE"))
            {
                consentCommandCtrl.OnPrint(value);
            }
            if (eventCode.Equals("REQUIRED_INPUT_VIOLATION"))
            {
                //필수항목미입력
                consentCommandCtrl.OnRequiredInputViolation(value);
            }
            if (eventCode.Equals("ENABLE_DRAWING"))
            {
                if (value.Equals("TRUE"))
                {
                    consentCommandCtrl.onEnableDrawing(true);
                }
                else if (value.Equals("FALSE"))
                {
                    consentCommandCtrl.onEnableDrawing(false);
                }
            }
            if (eventCode.Equals("INITIALIZE_STATE"))
            {
                // viewStatus becomes true once the viewer reports it is initialised, and
                // ReInitializeViewer sets it back to false.
                if (value.Equals("FormViewInitialized"))
                {
                    viewStatus = true;

                }
            }
        }

        private void eFormViewerCtrl_VisibleChanged(object sender, EventArgs e)
        {
            if (eFormViewerCtrl.Visible)
            {
                if (OnVisibleEFormControl != null)
                {
                    OnVisibleEFormControl(this, new EventArgs());
                }
            }
            else
            {
                if (OnInvisibleEFormControl != null)
                {
                    OnInvisibleEFormControl(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// 팝업 두번째 호출부터 초기화 시작 전 파라미터 정리
        /// </summary>
        public void preParamClean()
        {
            // Blanks startFormCd only when it holds a value; the key itself stays in the
            // dictionary.
            if (ConsentExecuteInfo.ContainsKey("startFormCd") &&
                !string.IsNullOrEmpty(ConsentExecuteInfo["startFormCd"]))
            {
                ConsentExecuteInfo["startFormCd"] = string.Empty;
            }
        }

        void IConsentMain.ReInitializeViewer()
        {
            eFormViewerCtrl.ReInitializeViewer();
            viewStatus = false;
        }

        public void OnProcessCmdKey(Keys keyData)
        {
        }
    }
}
