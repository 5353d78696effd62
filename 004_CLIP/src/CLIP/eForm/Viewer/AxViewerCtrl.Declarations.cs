/*
 * Holds the shared declarations of AxViewerCtrl: the COM attributes, the Designer control fields,
 * the events raised to the host, the state and option fields, the constructors and a few small
 * lookups. The parameterless constructor builds the Designer controls first. It then creates the
 * FOS, print and logging helpers around the Viewer control, subscribes to the viewer's and the
 * print manager's events, and registers process-wide exception handlers. Most fields only carry
 * the defaults given here; the helpers at the end read readOnly, pageTemplateInfo and the FOS
 * manager's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CLIP.eForm.Viewer.Drawing;
using CLIP.eForm.Viewer.Log;
using CLIP.eForm.Viewer.Pipe;
using CLIP.eForm.Viewer.Record;
using log4net.Core;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;

namespace CLIP.eForm.Viewer
{
    /// <summary>
    /// What the other AxViewerCtrl files use and none declares: constructors, the Designer's
    /// controls, the state, the events raised to the host and a few helpers.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IAxViewerCtrlEvent))]
    public partial class AxViewerCtrl
    {
        private const string PIPE_NAME = "CLIP.eForm.VoiceRecorder.Pipe";
        private const string PIPE_EXIT_NAME = "CLIP.eForm.VoiceRecorder.ExitPipe";

        #region Designer controls

        private IContainer components = null;
        private Button _btnNextPage;
        private Button _btnPrevPage;
        private ContextMenuStrip _contextMenuStrip;
        private Panel _panelNextPage;
        private Panel _panelPrevPage;
        private ToolStripMenuItem _toolStripMenuItemCurrentPageDelete;
        private ToolStripMenuItem _toolStripMenuItemPen;
        private ToolStripSeparator _toolStripSeparatorBottom;
        private ToolStripSeparator _toolStripSeparatorTop;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private Splitter splitter;
        private StatusStrip statusStrip;
        private ToolStrip toolStrip;
        private ToolStripButton toolStripBtnDebug;
        private ToolStripMenuItem toolStripBtnDeleteAttach;
        private ToolStripButton toolStripBtnDirectSignDeleteMode;
        private ToolStripButton toolStripBtnDualViewer;
        private ToolStripButton toolStripBtnDualViewerToActivateControls;
        private ToolStripButton toolStripBtnFistPage;
        private ToolStripButton toolStripBtnInfomation;
        private ToolStripMenuItem toolStripBtnInsertAttach;
        private ToolStripButton toolStripBtnLastPage;
        private ToolStripButton toolStripBtnNextPage;
        private ToolStripButton toolStripBtnOpen;
        private ToolStripButton toolStripBtnPageVeiwFocus;
        private ToolStripButton toolStripBtnPen;
        private ToolStripButton toolStripBtnPenConfig;
        private ToolStripButton toolStripBtnPenEraser;
        private ToolStripButton toolStripBtnPenRemoveAll;
        private ToolStripButton toolStripBtnPenRemoveAllPage;
        private ToolStripButton toolStripBtnPrevPage;
        private ToolStripButton toolStripBtnPrint;
        private ToolStripButton toolStripBtnRecord;
        private ToolStripButton toolStripBtnRedo;
        private ToolStripButton toolStripBtnReLoadPenDrawingData;
        private ToolStripButton toolStripBtnRunOption;
        private ToolStripButton toolStripBtnUndo;
        private ToolStripButton toolStripButtonSaveToDrawingFile;
        private ToolStripButton toolStripButtonSaveToFile;
        private ToolStripButton toolStripButtonSaveToServer;
        private ToolStripButton toolStripButtonTempSaveToFile;
        private ToolStripButton toolStripButtonTempSaveToFile2;
        private ToolStripButton toolStripButtonTempSaveToServer;
        private ToolStripComboBox toolStripComboBoxZoom;
        private ToolStripDropDownButton toolStripDropDown;
        private ToolStripDropDownButton toolStripDropDownBtnInsertPage;
        private ToolStripSeparator toolStripSeparatorFrontDrawing;
        private ToolStripSeparator toolStripSeparatorFrontMovePage;
        private ToolStripSeparator toolStripSeparatorFrontPenConfig;
        private ToolStripSeparator toolStripSeparatorFrontZoom;
        private ToolStripStatusLabel toolStripStatusFormInfo;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabelVersion;
        private ToolStripTextBox toolStripTextBoxPageIndex;
        private ToolStripLabel toolStripTextBoxTotalPages;
        private Viewer viewer;

        #endregion

        #region events

        /// <summary>
        /// COM hosts receive these through IAxViewerCtrlEvent, named in the class attributes; COM
        /// interop matches source-interface members to events by name, so renaming an event changes
        /// what those hosts see.
        /// </summary>
        public event ProcessEventHandler OnProcess;
        public event ErrorEventHandler OnError;
        public event SaveConfirmEventHandler OnSaveConfirm;
        public event SetSaveButtonDisableEventHandler SetSaveButtonDisable;
        public event RequestOuterContentsEventHandler OnSetEpp;
        public event RequestOuterContentsEventHandler OnSetPageTemplate;
        public event RequestOuterContentsEventHandler OnSetPageTemplateList;
        public event SetExternalControlsEventHandler OnSetExternalControls;

        /// <summary>
        /// Because of the out parameter, every handler must assign controls; with several
        /// subscribers, only the value from the last handler invoked remains.
        /// </summary>
        public delegate void SetExternalControlsEventHandler(string guid, int version, out string controls);

        #endregion

        #region state

        private FosManager fosManager;
        private PrintManager printManager;
        private LoggingUtility loggingUtility;
        private PenConfigValue penConfigValue;
        private IDualViewerController IDualViewerController;
        private PipeServer _pipeServer;
        private PipeClient _pipeClient;
        private RecorderMenu _recordMenu;
        private PageTemplateInfo pageTemplateInfo;
        /// <summary>
        /// The constructor sets this to an empty list, so it is not null afterwards.
        /// </summary>
        private List<ToolStripMenuItem> ToolStripMenuItemsPageTemplate;
        private ToolStripItem currentToolStripFocusedItem;
        private System.Windows.Forms.Form _parentForm;
        /// <summary>
        /// Default threshold is warnings and above until it is changed.
        /// </summary>
        private Level logLevel = Level.Warn;
        private ErrorHandlingMethods errorHandlingMethod = ErrorHandlingMethods.ShowAndFileLogging;
        private CodecMimeType imageSaveCodecType = CodecMimeType.jpg;

        /// <summary>
        /// Kept alongside viewer.sCryptoKey; SetCryptoKey writes both.
        /// </summary>
        private string sCryptoKey;
        /// <summary>
        /// Held as a string, not a number, with the default "100".
        /// </summary>
        private string defaultZoomRate = "100";
        /// <summary>
        /// Among the booleans below, only dataXmlSaveAsFile, imageSaveAsFile and tempSaveAsFile
        /// start true; every other one starts false until it is set.
        /// </summary>
        private bool _axDestroy;
        private bool _compressionSave;
        private bool _compressionTempSave;
        private bool _compressionTempSave2;
        private bool _ignorePublish;
        private bool _initializePageScroll;
        private string _inputOrderExpandStyleJson;
        private bool _isDataCompressionSave;
        private bool _isFormClosedEvent;
        private bool _isRecordPopupLoad;
        private bool _runAsRepositoryV2;
        private bool _setExecuteDynamicChangePropertiesOnCompletedDocument;
        private bool _setExecuteMappingFieldsOnCompletedDocument;
        private string _signaturePopupTitleStyleJson;
        private int _useSignatureDefaultMenuSize;
        private bool _writeFatalToEventLog;
        private bool alreadyOpenNextFormConfirm;
        private bool createFolderAsFileName;
        private bool dataXmlSaveAsFile = true;
        private bool defaultStatusBarVisible;
        private bool defaultToolBarVisiblle;
        private string DropdownListStyleJson;
        private int DualviewerDisplayIndex;
        private int dualViewerHorizontalResolution;
        private bool DualviewerToolBarEnable;
        private string DualviewerToolBarSize;
        private int dualViewerVerticalResolution;
        private bool DualviewerVirtualKeyboardVisible;
        private string DualviewerVisibleButtons;
        private string DualviewerWebcontrolURL;
        private bool DualviewerWebcontrolVisible;
        private bool enableAccessibility;
        private bool enableDebugView;
        private bool enableMp3Recorder;
        private bool exceptDataXmlOnSave;
        private bool forceDebugViewEnable;
        private bool fosLogging;
        private bool imageSaveAsFile = true;
        private bool imageSaveAsGray;
        /// <summary>
        /// Image defaults: 96 dpi, with a quality of 90 stored as a long.
        /// </summary>
        private int imageSaveDpi = 96;
        private long imageSaveQuality = 90L;
        private int imageSaveStartIndex;
        private bool includesChangedFormOnDataXml;
        private bool includesDrawingOnDataXml;
        private bool includesDrawingOnTempDocument;
        private string InitializeDocumentRunControlID;
        /// <summary>
        /// These style fields start at their type defaults (Color.Empty, DashStyle.Solid, false, 0)
        /// until they are set.
        /// </summary>
        private Color InputOrderSelectedSignStyleBorderColor;
        private DashStyle InputOrderSelectedSignStyleBorderStyle;
        private bool InputOrderSelectedSignStyleBorderVisible;
        private float InputOrderSelectedSignStyleBorderWidth;
        private bool IsAdminPrivilegesSaveExecute;
        private bool IsDirectSignatureMode;
        private bool IsDualViewerToActivateControls;
        private bool isFallInToolStripSubItem;
        private bool IsMainViewerDeleteSignatureMode;
        private bool isPageAttachButtonVisible;
        private bool IsPrivateCryptoKey;
        private bool IsSecureDataSave;
        private bool IsVisibleDualViewerToolstripMenu;
        private string PageTemplateDisplayMessage;
        private bool PopupOutsideCloseVisible;
        /// <summary>
        /// One of the three conditions IsFosDocumentStateByCompletedReadOnly checks.
        /// </summary>
        private bool readOnly;
        private bool saveProcessing;
        private bool secureTempSave;
        private string SetMouseRightChangeMode;
        private string setMoveNextFormConfirmVisibleButton;
        private bool showDebugInfo;
        private string SignatureMissingMsg;
        private bool tempSaveAsFile = true;
        private string TextInputAreaLimit;
        private bool useCreditcardSignpad;
        private bool UseDualviewerAcu;
        private bool UseDualviewerToolBarTop;
        private bool UseDualviewerWacom;
        private bool useEitherSideMoveButton;
        private bool useErrorMessagebox;
        private bool UseInitializePenDrawing;
        private bool UseInitializeWacomMessage;
        private bool UseInputControlsInRepeatSection;
        private bool UseOpenNextFormConfirmWindow;
        private bool UsePenDrawingLoadAndSave;
        private bool useRecorder;
        private bool userSaveAs;
        private bool userTempSaveAs;
        private string WintabDllPath;

        #endregion

        public AxViewerCtrl()
        {
            // Must come first, because viewer and the other Designer controls exist only after it,
            // and the managers and subscriptions below use viewer.
            InitializeComponent();
            this.loggingUtility = new LoggingUtility();
            // FosManager and PrintManager are both built around the same viewer instance.
            this.fosManager = new FosManager(viewer);
            this.printManager = new PrintManager(viewer);
            // Default pen configuration; the numbers are passed as given.
            this.penConfigValue = new PenConfigValue(2, 255, Color.Black);
            this.ToolStripMenuItemsPageTemplate = new List<ToolStripMenuItem>();

            this.viewer.OnProcess += new ProcessEventHandler(viewer_OnProcess);
            this.viewer.OnError += new ErrorEventHandler(viewer_OnError);
            this.viewer.UIUpdateOnPaging += new EventHandler(viewer_UIUpdateOnPaging);
            this.viewer.UIUpdateEnableOperating += new EnableHandler(viewer_UIUpdateEnableOperating);
            this.viewer.UIUpdateOnDrawing += new UIUpdateOnDrawingHandler(viewer_UIUpdateOnDrawing);
            this.viewer.OnToggleDebugView += new EventHandler(viewer_OnToggleDebugView);
            this.printManager.PrintComplete += new PrintManager.eFormPrintEventHandler(printManager_PrintComplete);
            this.printManager.PrintCancel += new PrintManager.eFormPrintEventHandler(printManager_PrintCancel);
            this.viewer.PageView.OnRequireSetFocusToolBar += OnRequireSetFocusToolBar;
            this.viewer.PageView.OnRequireSetFocusOuterObject += OnRequireSetFocusOuterObject;

            // Both are static, process-wide events: each AxViewerCtrl that is created adds its own
            // handlers, and while they stay attached they keep the control reachable.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

            // Runs last, after all the controls and handlers are in place.
            InitializeZoomComboBox();
        }

        public AxViewerCtrl(bool runAsConsole, bool restorePenDrawing) : this()
        {
            // this() has already built viewer, so these setters can forward to it.
            this.RunAsConsole = runAsConsole;
            this.RestorePenDrawing = restorePenDrawing;
        }

        /// <summary>Runs without dialogs: failures reach the host only through OnError.</summary>
        public bool RunAsConsole
        {
            // No field here; the value lives only on the viewer.
            get { return this.viewer.RunAsConsole; }
            set { this.viewer.RunAsConsole = value; }
        }

        /// <summary>Whether the viewer restores saved pen drawings when a form opens.</summary>
        public bool RestorePenDrawing
        {
            get { return this.viewer.RestorePenDrawing; }
            set { this.viewer.RestorePenDrawing = value; }
        }

        public bool EnableDebugView
        {
            get { return this.enableDebugView; }
            set
            {
                this.enableDebugView = value;
                // The debug toolbar button's visibility follows the flag on every set.
                this.toolStripBtnDebug.Visible = value;
            }
        }

        #region IAxViewerCtrl members no other file has

        public void SetFocusPageView()
        {
            this.viewer.PageView.Focus();
        }

        public void SetCryptoKey(string cryptoKey)
        {
            this.sCryptoKey = cryptoKey;
            // Both copies of the key are updated together here.
            this.viewer.sCryptoKey = cryptoKey;
        }

        public int GetOpenSequence()
        {
            int sequence;
            // A null, empty or non-numeric OpenSequence gives 0: "12" gives 12, and "abc" gives 0.
            return int.TryParse(this.fosManager.OpenSequence, out sequence) ? sequence : 0;
        }

        public string GetFormName()
        {
            return this.fosManager.FormName;
        }

        #endregion

        #region helpers

        /// <summary>The open FOS form is a completed document, shown read-only.</summary>
        private bool IsFosDocumentStateByCompletedReadOnly()
        {
            // All three must hold: a FOS manager exists, its document state equals "completed" in
            // any letter case (so "Completed" counts and null does not), and readOnly is set.
            return this.fosManager != null && "completed".Equals(this.fosManager.DocumentState, StringComparison.OrdinalIgnoreCase) && this.readOnly;
        }

        /// <summary>The shown page belongs to the completed part of the document.</summary>
        private bool CheckCurrentPageByReadOnlyPage()
        {
            // False when there is no page view.
            return this.viewer.PageView != null && this.viewer.PageView.IsCompletedReadOnly;
        }

        private string GetPageTemplateName(string pageTemplateId)
        {
            PageTemplate pageTemplate;
            // Falls back to the id itself when there is no template info, the id is null or the
            // list has no such key, so a null id returns null; for example "T1" missing from the
            // list yields "T1".
            if (this.pageTemplateInfo != null && pageTemplateId != null && this.pageTemplateInfo.GetPageTemplateList().TryGetValue(pageTemplateId, out pageTemplate))
                return pageTemplate.Name;
            return pageTemplateId;
        }

        internal bool GetUseInputControlsInRepeatSection()
        {
            // Lets other classes in the assembly read the private setting without exposing it
            // publicly.
            return this.UseInputControlsInRepeatSection;
        }

        #endregion
    }
}
