/*
 * Toolbar control for a consent viewer. OnLoad fetches the IConsentMain host and builds the
 * consent and hospital SOAP clients from PluginExecuteInfo URLs, and the click handlers forward to
 * the host. Preview, print and save share CurrentPreviewConsent, CurrentTargetPatient and
 * CurrentEndUser, which callers set beforehand. Previews merge SetPatientAndUser fields into a
 * base FOSParameter dictionary, add an OCR tag, and send Common's XML to the host. Printing runs
 * server checks, takes the single or multi-patient path, and records history with
 * SaveDataForPrintedConsent. Saving needs WorkExtraWithSavedImageFiles to have filled
 * exportedImageFiles before SaveCompleteConsentData uploads, signs, stores and deletes those
 * images.
 */
using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using ConsentFormListVO = CLIP.eForm.Consent.UI.ConsentSvcRef.ConsentFormListVO;
using CLIP.eForm.Consent.UI.Properties;
using ZalraRia.eForm.Base.Dialog;
using fastJSON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;

namespace CLIP.eForm.Consent.UI
{
    public partial class ConsentCommandCtrl : ConsentCommandCtrlBase
    {

        /// <summary>
        /// Consent being previewed, printed or saved. Most methods dereference it without a null
        /// check, so they need it set. OnPrint nulls it in its finally block, and
        /// setCurrentPreviewConsent / setCurrentPreviewConsentForm replace it with a new object.
        /// </summary>
        private PreviewConsent currentPreviewConsent = null;
        /// <summary>
        /// Patient whose codes, visit date and clinical fields feed every service call and FOS
        /// parameter. Several branches test only that PatientCode is non-empty before using the
        /// rest.
        /// </summary>
        private TargetPatient currentTargetPatient = null;
        /// <summary>
        /// Working user. Several branches compare the first two characters of its JobKindCd with
        /// "03", and its UserNo, DeptCode and sign image go into saves and parameters.
        /// </summary>
        private EndUser currentEndUser = null;

        /// <summary>
        /// Host interface, assigned only in OnLoad. Every click handler and most public methods
        /// dereference it, so they can run only after OnLoad has run outside design mode.
        /// </summary>
        private IConsentMain consentMain = null;
        /// <summary>
        /// Built in OnLoad from the "consentSvcUrl" plugin setting. It handles OCR-free consent
        /// calls such as CheckConsentState, SaveTempData, SaveCompleteAll, SavePrintOut and
        /// getCertUseYn.
        /// </summary>
        private ConsentSvcSoapClient consentWebService = null;
        /// <summary>
        /// Built in OnLoad from the "hospitalSvcUrl" plugin setting. It handles OCR tags and
        /// duplicate checks, user and patient lookups, sign images and the printability and
        /// hardcode checks.
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        /// <summary>
        /// Local paths of the exported page images, joined with '^'. WorkExtraWithSavedImageFiles
        /// fills it. SaveCompleteConsentData reads it to upload, hash and finally delete the files.
        /// </summary>
        private string exportedImageFiles = string.Empty;
        /// <summary>
        /// JSON object that maps "imageFileN" to the relative server path "yyyyMM/dd/key_N.ext" for
        /// each exported image. TranslateConsentToImageServer pairs its values by position with the
        /// '^' entries of exportedImageFiles, and the whole string is sent to SaveCompleteAll.
        /// </summary>
        private string exportedImageFilesJson = string.Empty;
        /// <summary>
        /// Separate resource manager used by onEnableDrawing to reload the designed pen icon after
        /// the pressed-state icon has replaced it.
        /// </summary>
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ConsentCommandCtrl));
        /// <summary>
        /// Read-only view of m_IsComplete, so code outside this class can tell a confirm save from
        /// an ordinary one while Save is running.
        /// </summary>
        public bool IsComplete
        {
            get { return m_IsComplete; }
        }
        /// <summary>
        /// True only for the duration of the consentMain.Save call made by the confirm-save button.
        /// SaveTempConsentData then sends "ELECTR_CMP" as the status. SaveCompleteConsentData skips
        /// certificate signing and keeps sCertResult at "ELECTR_CMP".
        /// </summary>
        private bool m_IsComplete = false;

        public ConsentCommandCtrl()
        {
            InitializeComponent();
            // Mono lays a ToolStripTextBox out as wide as its text, none at first: the page box keeps its designed width.
            this.toolStripTextBoxPageIndex.TextBox.MinimumSize = new Size(40, 0);
        }

        /// <summary>
        /// Each Enable* override below stores the flag in the base class and then copies base's
        /// value, not the raw argument, onto its toolbar button. The button therefore shows
        /// whatever the base setter kept. Here the button is Redo.
        /// </summary>
        public override bool EnableRedo
        {
            get
            {
                return base.EnableRedo;
            }
            set
            {
                base.EnableRedo = value;
                toolStripButtonRedo.Enabled = base.EnableRedo;
            }
        }

        /// <summary>
        /// Pure pass-through to the base flag. PrintConsentDocument reads it and skips the OCR
        /// duplicate check for the first copy when it is true.
        /// </summary>
        public override bool reprintStatus
        {
            get
            {
                return base.reprintStatus;
            }
            set
            {
                base.reprintStatus = value;
            }
        }

        public override bool EnableUndo
        {
            get
            {
                return base.EnableUndo;
            }
            set
            {
                base.EnableUndo = value;
                toolStripButtonUndo.Enabled = base.EnableUndo;
            }
        }

        public override bool EnableRemoveAll
        {
            get
            {
                return base.EnableRemoveAll;
            }
            set
            {
                base.EnableRemoveAll = value;
                toolStripButtonDelAllDraw.Enabled = base.EnableRemoveAll;
            }
        }

        public override bool EnablePenDrawing
        {
            get
            {
                return base.EnablePenDrawing;
            }
            set
            {
                base.EnablePenDrawing = value;
                toolStripButtonPen.Enabled = base.EnablePenDrawing;
            }
        }

        public override bool EnablePenConfig
        {
            get
            {
                return base.EnablePenConfig;
            }
            set
            {
                base.EnablePenConfig = value;
                toolStripButtonPenConfig.Enabled = base.EnablePenConfig;
            }
        }

        /// <summary>
        /// Plain accessor. Assigning it does not refresh any buttons, so callers follow up with
        /// SetEnableButtonsByCurrentConsent or a similar method.
        /// </summary>
        public PreviewConsent CurrentPreviewConsent
        {
            get
            {
                return this.currentPreviewConsent;
            }
            set
            {
                this.currentPreviewConsent = value;
            }
        }

        public TargetPatient CurrentTargetPatient
        {
            get
            {
                return this.currentTargetPatient;
            }
            set
            {
                this.currentTargetPatient = value;
            }
        }

        public EndUser CurrentEndUser
        {
            get
            {
                return this.currentEndUser;
            }
            set
            {
                this.currentEndUser = value;
            }
        }

        /// <summary>
        /// These four overrides let the base class read and set the temp-save and certified-save
        /// buttons directly. They bypass the state rules in SetEnableButtonsByCurrentConsent.
        /// </summary>
        public override bool getTempSaveButton()
        {
            return toolStripButtonTempSaveToServer.Enabled;
        }

        public override bool getSaveButton()
        {
            return toolStripButtonSaveToServer.Enabled;
        }
        public override void setTempSaveButton(bool enabled)
        {
            toolStripButtonTempSaveToServer.Enabled = enabled;
        }

        public override void setSaveButton(bool enabled)
        {
            toolStripButtonSaveToServer.Enabled = enabled;
        }

        /// <summary>
        /// rate is an index into the zoom list built by InitZoomRateDropdownItems, not a
        /// percentage: 0 is 50%, 2 is 100%, 4 is fit-width and 5 is fit-page. Setting SelectedIndex
        /// raises SelectedIndexChanged, which forwards the item's value to the host, so the list
        /// must already hold six items.
        /// </summary>
        public void setZoomRate(int rate)
        {
            this.toolStripComboBoxZoom.SelectedIndex = rate;
            this.toolStripComboBoxZoom.Enabled = true;
            this.toolStripButtonPrevPage.Enabled = true;
            this.toolStripButtonNextPage.Enabled = true;
            this.toolStripTextBoxPageIndex.Enabled = true;
            this.toolStripLabelTotalPages.Enabled = true;
            this.toolStripButtonFirstPage.Enabled = true;
            this.toolStripButtonLastPage.Enabled = true;
            // The page box is written before the total label, and its TextChanged handler parses
            // the label's old text. On the first call the label is empty, the parse fails and no
            // page move is requested.
            this.toolStripTextBoxPageIndex.Text = this.consentMain.GetCurrentPageIndex().ToString();
            this.toolStripLabelTotalPages.Text = this.consentMain.GetTotalPageCount().ToString();
        }

        public override void setCompleteSaveButton(bool enabled)
        {
            toolStripButtonCompleteSaveToServer.Enabled = enabled;
        }

        /// <summary>
        /// Runs once when the control loads. It skips all host and service setup in the designer,
        /// then shows the execute button only when a vertical monitor exists, and wires the
        /// services, the zoom list and the host events in that order.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // The dual-view execute button appears only when ConsentMainControl reports a vertical
            // monitor. SetEnableButtonsByCurrentConsent uses the same flag to choose between the
            // single-view and dual-view button rules.
            if (!ConsentMainControl.HasVerticalMonitor)
            {
                this.toolStripButtonExecute.Visible = false;
            }
            else
            {
                this.toolStripButtonExecute.Visible = true;
            }

            // The host is looked up with this control as the key. Everything below depends on its
            // PluginExecuteInfo, so the services cannot be built before this line.
            this.consentMain = ConsentMainControl.GetConsentMainInterface(this);

            this.consentWebService = WebMethodCommon.GetConsentWebService(this.consentMain.PluginExecuteInfo["consentSvcUrl"]);
            this.hospitalWebService = WebMethodCommon.GetHospitalWebService(this.consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            this.InitZoomRateDropdownItems();

            // Visibility events are hooked only once the host reports that its part controls have
            // loaded. This handler is what attaches them.
            this.consentMain.OnLoadPartControls += new EventHandler(this.ConsentMain_OnLoadPartControls);

            toolStripButtons.MouseEnter += new EventHandler(this.ToolStripButtons_MouseEnter);
        }

        /// <summary>
        /// Attaches the show and hide handlers. From then on the host's command control is disabled
        /// whenever the e-form control is hidden and enabled when it is shown again.
        /// </summary>
        private void ConsentMain_OnLoadPartControls(object sender, EventArgs e)
        {
            this.consentMain.OnVisibleEFormControl += new EventHandler(this.ConsentMain_OnVisibleEFormControl);
            this.consentMain.OnInvisibleEFormControl += new EventHandler(this.ConsentMain_OnInvisibleEFormControl);
        }

        private void ConsentMain_OnInvisibleEFormControl(object sender, EventArgs e)
        {
            this.consentMain.ConsentCommandCtrl.Enabled = false;
        }

        private void ConsentMain_OnVisibleEFormControl(object sender, EventArgs e)
        {
            this.consentMain.ConsentCommandCtrl.Enabled = true;
        }

        /// <summary>
        /// Six fixed entries. The captions are what the drop-down displays through ToString. The
        /// values "50", "75", "100", "200", "pagewidth" and "wholepage" are passed unchanged to
        /// consentMain.SetZoomRate.
        /// </summary>
        private void InitZoomRateDropdownItems()
        {
            List<ZoomRateDropdownItem> itemList = new List<ZoomRateDropdownItem>();
            itemList.Add(new ZoomRateDropdownItem("50%", "50"));
            itemList.Add(new ZoomRateDropdownItem("75%", "75"));
            itemList.Add(new ZoomRateDropdownItem("100%", "100"));
            itemList.Add(new ZoomRateDropdownItem("200%", "200"));
            itemList.Add(new ZoomRateDropdownItem("창 너비에 맞춤", "pagewidth"));
            itemList.Add(new ZoomRateDropdownItem("창 크기에 맞춤", "wholepage"));

            toolStripComboBoxZoom.Items.AddRange(itemList.ToArray());
        }

        /// <summary>
        /// Gives the strip focus whenever the pointer enters it.
        /// </summary>
        private void ToolStripButtons_MouseEnter(object sender, EventArgs e)
        {
            toolStripButtons.Focus();
        }

        /// <summary>
        /// The four navigation buttons only forward to the host. The page box is updated afterwards
        /// through OnPaging or setViewerPageInit, not here.
        /// </summary>
        private void toolStripButtonFirstPage_Click(object sender, EventArgs e)
        {
            this.consentMain.MoveFirstPage();
        }

        private void toolStripButtonPrevPage_Click(object sender, EventArgs e)
        {
            this.consentMain.MovePrevPage();
        }

        private void toolStripButtonNextPage_Click(object sender, EventArgs e)
        {
            this.consentMain.MoveNextPage();
        }

        private void toolStripButtonLastPage_Click(object sender, EventArgs e)
        {
            this.consentMain.MoveLastPage();
        }

        /// <summary>
        /// Moves only when both the box and the total label parse as integers and the index is not
        /// above the total. With a total of "5", typing "3" moves to page 3, while "7", "abc" or an
        /// empty box do nothing. Only the upper bound is checked, so 0 or a negative number reaches
        /// MoveToPageIndex. Text set in code, as in OnPaging, also passes through here.
        /// </summary>
        private void toolStripTextBoxPageIndex_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(toolStripTextBoxPageIndex.Text))
            {
                Int32 nIndex = 0;
                bool isSuccessParsedIndex = Int32.TryParse(toolStripTextBoxPageIndex.Text, out nIndex);

                Int32 nTotalPageCount = 0;
                bool isSuccessParsedTotalPageCount = Int32.TryParse(toolStripLabelTotalPages.Text, out nTotalPageCount);

                if (isSuccessParsedIndex && isSuccessParsedTotalPageCount)
                {
                    if (nIndex <= nTotalPageCount)
                    {
                        this.consentMain.MoveToPageIndex(nIndex);
                    }
                }
            }
        }

        /// <summary>
        /// SelectedItem is null when nothing is selected, and the cast fails for any foreign
        /// object, so the host only ever receives one of the six ItemValue strings.
        /// </summary>
        private void toolStripComboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZoomRateDropdownItem selectedItem = this.toolStripComboBoxZoom.SelectedItem as ZoomRateDropdownItem;

            if (selectedItem == null)
            {
                return;
            }

            this.consentMain.SetZoomRate(selectedItem.ItemValue);
        }

        /// <summary>
        /// Builds a new, unsaved consent from a form record and previews it. consentMstRid "-1" and
        /// an empty state mark it as unsaved. The print handler calls it to load a linked form
        /// after the first print. Unlike setCurrentPreviewConsentForm, it ignores the record's
        /// saved id and state, sets Device "P" and does not start the dual view.
        /// </summary>
        private void setCurrentPreviewConsent(ConsentFormListVO vo, int orderNo, string inputId, string inputNm)
        {
            this.CurrentPreviewConsent = new PreviewConsent
            {
                formRid = vo.formRid.ToString(),
                formGuid = vo.formGuid,
                formCd = vo.formCd.ToString(),
                FormName = vo.formName,
                formPrintName = vo.formPrntNm,
                prntCnt = vo.printCnt,
                consentMstRid = "-1",
                consentState = string.Empty,
                orderNo = orderNo,
                inputId = inputId,
                inputNm = inputNm,
                ReissueConsentMstRid = 0,
                RewriteConsentMstRid = 0,
                ordType = this.CurrentTargetPatient.VisitType,
                ocrtagPrntyn = vo.ocrTagPrntYn,
                userDrFlag = vo.userDrFlag,
                printOnly = vo.printOnly,
                opDiagName = vo.opDiagNm,  //수술명진단명
                drOnly = vo.DrOnly,
                opName = vo.opNm
            };

            // The base dictionary decides which keys exist. SetPatientAndUser only overwrites keys
            // already present, so a parameter missing from CreateGlobalParamsDictionary never
            // reaches the form.
            Dictionary<FOSParameter, string> globalParams = Common.CreateGlobalParamsDictionary(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
            List<string> guidList = new List<string>() { this.CurrentPreviewConsent.formGuid };

            this.SetPatientAndUser(globalParams);
            // OCRCode is blanked first. GetOcrCode then returns the stored tag, a new one from the
            // hospital service, or a single space when the form has ocrtagPrntyn "N". The space is
            // non-empty, so such forms pass the empty check below and are checked for duplicates
            // as " ".
            globalParams[FOSParameter.OCRCode] = string.Empty;
            string ocrCode = GetOcrCode();
            if (string.IsNullOrEmpty(ocrCode))
            {
                MessageBox.Show("OCR 중복입니다. 다시 환자를 선택하여 주세요.");
            }
            else
            {
                // A positive count means the tag already exists on the server. The preview is
                // cleared and the new consent is not shown.
                int nDup = this.hospitalWebService.checkOcrDup(this.consentMain.ConsentExecuteInfo["dutinstcd"], ocrCode);
                if (nDup > 0)
                {
                    MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
                    this.consentMain.ClearPreviewConsent(true);
                }
                else
                {
                    // The chained assignment stores the same tag on the consent, where later print
                    // and save calls reuse it, and in the parameter dictionary.
                    globalParams[FOSParameter.OCRCode] = this.CurrentPreviewConsent.ocrCode = ocrCode;
                    globalParams[FOSParameter.Device] = "P";
                    globalParams[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    globalParams[FOSParameter.SignTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    globalParams[FOSParameter.PrintIp] = this.consentMain.ConsentExecuteInfo["printIP"];

                    if (string.IsNullOrEmpty(this.CurrentPreviewConsent.ocrCode))
                    {
                        MessageBox.Show("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                        this.consentMain.ClearPreviewConsent(true);
                    }
                    else
                    {
                        //transferedIn Patientt YN 환자 전송내역 확인
                        HospitalSvcRef.SingleReturnData transferedIn = this.hospitalWebService.getEmrDataString("A01", this.CurrentTargetPatient.HosType, this.CurrentTargetPatient.PatientCode, this.CurrentTargetPatient.clnDate, CurrentTargetPatient.cretno, this.CurrentPreviewConsent.formCd);
                        // The hospital service's "A01" lookup for this patient, visit and form
                        // goes into emrinfo. This overwrites the value SetPatientAndUser put there
                        // moments earlier.
                        globalParams[FOSParameter.emrinfo] = transferedIn.responseData;

                        string xmlValue = Common.GetFosString(guidList, this.consentMain.PluginExecuteInfo["formServiceUrl"], globalParams, null, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                        // Buttons are enabled before the host renders, so they reflect the new
                        // consent even while the preview is loading.
                        this.SetEnableButtonsByCurrentConsent();
                        this.consentMain.PreviewConsent(xmlValue);
                    }
                }
            }
        }

        /// <summary>
        /// Runs the print gates in order. A null consent only refreshes the buttons. Then come the
        /// OCR duplicate check, the print-only message rule, the "6961"/printable-patient rule and
        /// the refusal of UNFINISHED or TEMP drafts. After that it prints the consent, with or
        /// without a linked form, and then clears the preview or moves to the next one.
        /// </summary>
        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            if (this.CurrentPreviewConsent == null)
            {
                this.SetEnableButtonsByCurrentConsent();
            }
            else
            {
                int nDup = this.hospitalWebService.checkOcrDup(this.consentMain.ConsentExecuteInfo["dutinstcd"], CurrentPreviewConsent.ocrCode);
                if (nDup > 0)
                {
                    MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
                    this.consentMain.ClearPreviewConsent(true);
                }
                else
                {
                    string msg = string.Empty;
                    string printOnly = string.Empty;
                    // All four lookups run before any of them is tested. idGroup and
                    // commonSearchCount come from checkHardcd with the codes shown, and are only
                    // compared with 0 and 1 below.
                    printOnly = hospitalWebService.getPrintOnly(this.consentMain.ConsentExecuteInfo["dutinstcd"], CurrentPreviewConsent.formCd);
                    msg = hospitalWebService.getPrintControlMsg(this.consentMain.ConsentExecuteInfo["dutinstcd"], CurrentTargetPatient.VisitType.ToUpper());
                    int idGroup = this.hospitalWebService.checkHardcd(this.consentMain.ConsentExecuteInfo["dutinstcd"], "6961", "Y");
                    int commonSearchCount = this.hospitalWebService.checkHardcd(this.consentMain.ConsentExecuteInfo["dutinstcd"], "6952", this.CurrentPreviewConsent.formCd);
                    // The message blocks printing only when the form's printOnly is exactly "N",
                    // the message for the visit type is non-empty, and checkHardcd found this form
                    // under "6952" fewer than once.
                    if (!string.IsNullOrEmpty(printOnly) && printOnly.Equals("N"))
                    {
                        if (!string.IsNullOrEmpty(msg) && commonSearchCount < 1)
                        {
                            MessageBox.Show(msg);
                            return;
                        }
                    }

                    // This check reads patientNo, clnDate and cretno from ConsentExecuteInfo, not
                    // from CurrentTargetPatient. It blocks printing only when the "6961" lookup
                    // above returned a positive count.
                    int isPrintable = this.hospitalWebService.checkPrintablePatient(this.consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["patientNo"], consentMain.ConsentExecuteInfo["clnDate"], consentMain.ConsentExecuteInfo["cretno"]);
                    if (idGroup > 0)
                    {
                        if (isPrintable > 0)
                        {
                            // message : 출력할 수 없는 수진이력입니다. (문의: 의무기록팀)
                            MessageBox.Show("출력할 수 없는 수진이력입니다.\n(문의: 의무기록팀)", "확인", MessageBoxButtons.OK);
                            return;
                        }

                    }
                    // Compared case-insensitively. A draft in either state shows a message and
                    // prints nothing, and the preview is left as it is.
                    if (this.CurrentPreviewConsent.consentState.ToUpper().Equals("UNFINISHED") ||
                        this.CurrentPreviewConsent.consentState.ToUpper().Equals("TEMP"))
                    {
                        MessageBox.Show(string.Format(Resources.msg_cannot_print_temp_doc), string.Format(Resources.title_info),
                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Arms the host's print flag. PrintConsentDocument and
                        // MultiPrintConsentDocument record print history only while
                        // getPrintButton() returns true.
                        this.consentMain.setPrintButton(true);

                        // A positive result forces linkFormCd to the fixed form code "1100010977".
                        // It replaces any link the consent already had, so the branch below always
                        // treats it as linked.
                        int isJinJeongDocument = this.consentWebService.checkJinJeongDocument(this.consentMain.ConsentExecuteInfo["dutinstcd"],currentPreviewConsent.formCd);
                        if (isJinJeongDocument > 0)
                        {
                            this.CurrentPreviewConsent.linkFormCd = "1100010977";
                        }
                        // With no linked form, the consent is printed once. The preview is then
                        // cleared when there is no multiParams queue, or advanced to the next
                        // queued preview.
                        if (string.IsNullOrEmpty(this.CurrentPreviewConsent.linkFormCd))
                        {
                            PrintConsent();

                            if (this.consentMain.multiParams == null)
                            {
                                this.consentMain.ClearPreviewConsent(true);
                            }
                            else
                            {
                                consentMain.showNextPreview();
                            }
                        }
                        else
                        {
                            // If the service returns null while the link is the fixed code, only
                            // the warning is shown, and the preview is neither cleared nor
                            // advanced.
                            string anesFormCd = this.consentWebService.getLinkedAnstDocument(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                            if (anesFormCd == null && this.currentPreviewConsent.linkFormCd.Equals("1100010977"))
                            {
                                MessageBox.Show("기준자료 오류, 전산실에 문의하세요", "경고", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                            else
                            {
                                //동의서 프로바이더 통합
                                if (this.CurrentPreviewConsent.linkFormCd.Equals(anesFormCd)) //마취회진단서 와 연동시
                                {
                                    // These values are captured before printing because
                                    // PrintConsent can lead to CurrentPreviewConsent being nulled
                                    // by OnPrint, and setCurrentPreviewConsent replaces it. The
                                    // linked form is then built from the saved order and author
                                    // values.
                                    string prevFormCd = this.CurrentPreviewConsent.linkFormCd;
                                    int prevOrderNo = this.CurrentPreviewConsent.orderNo;
                                    string prevInputNm = this.CurrentPreviewConsent.inputNm;
                                    string prevInputId = this.CurrentPreviewConsent.inputId;
                                    //마취회진단서/수술설명서 동시 인쇄시 partially 팝업 제거
                                    MessageBox.Show(string.Format(Resources.msg_info_anes_docu_print), string.Format(Resources.title_info),
                                       MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                    //1. 현 동의서 인쇄
                                    PrintConsent();
                                    //2.마취회 진단서 출력준비(fos preview 셋팅)
                                    ConsentFormListVO vo = this.consentWebService.GetConsentByFormcd(prevFormCd, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                                    // A missing form record ends the handler after the first
                                    // print, skipping the clear or advance step at the end.
                                    if (vo == null)
                                    {
                                        return;
                                    }
                                    // Loads and previews the linked form as a new consent, with a
                                    // fresh OCR tag and duplicate check, so the second
                                    // PrintConsent works on that consent.
                                    setCurrentPreviewConsent(vo, prevOrderNo, prevInputId, prevInputNm);

                                    //마취회진단서/수술설명서 동시 인쇄시 partially 팝업 제거
                                    this.consentMain.setPrintButton(true);
                                    PrintConsent();//마취회진단서 인쇄
                                }
                                // 동의서 진정기능 추가
                                else if (this.currentPreviewConsent.linkFormCd.Equals("1100010977"))
                                {
                                    // Yes prints the current consent and then the linked form, No
                                    // prints only the current consent, and Cancel prints nothing.
                                    // In every case control still reaches the clear or advance
                                    // step below.
                                    switch (MessageBox.Show(string.Format(Resources.msg_jinjeong), string.Format(Resources.title_jinjeong),
                                       MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk))
                                    {
                                        case DialogResult.Yes:
                                            string prevFormCd = this.CurrentPreviewConsent.linkFormCd;
                                            int prevOrderNo = this.CurrentPreviewConsent.orderNo;
                                            string prevInputNm = this.CurrentPreviewConsent.inputNm;
                                            string prevInputId = this.CurrentPreviewConsent.inputId;

                                            //1. 현 동의서 인쇄
                                            PrintConsent();
                                            //2. 연결 서식 출력준비(fos preview 셋팅)
                                            ConsentFormListVO vo = this.consentWebService.GetConsentByFormcd(prevFormCd, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                                            if (vo == null)
                                            {
                                                return;
                                            }
                                            setCurrentPreviewConsent(vo, prevOrderNo, prevInputId, prevInputNm);

                                            this.consentMain.setPrintButton(true);
                                            PrintConsent();//연결 서식 인쇄
                                            break;
                                        case DialogResult.No:
                                            PrintConsent();
                                            break;
                                        case DialogResult.Cancel:
                                            break;
                                    }
                                }
                                // Shared by the linked branches, and also reached when linkFormCd
                                // matches neither the anesthesia code nor the fixed code. In that
                                // case nothing was printed but the preview is still cleared or
                                // advanced.
                                if (this.consentMain.multiParams == null)
                                {
                                    this.consentMain.ClearPreviewConsent(true);
                                }
                                else
                                {
                                    consentMain.showNextPreview();
                                }
                            }
                        }
                    }
                }
            }
        }

        private void toolStripButtonCloseDualViewer_Click(object sender, EventArgs e)
        {
            this.consentMain.CloseDualViewer();
        }

        private void toolStripButtonTempSaveToServer_Click(object sender, EventArgs e)
        {
            this.consentMain.TempSave();
        }

        /// <summary>
        /// Certified save. It is refused when the first two characters of the user's JobKindCd are
        /// not "03" and either the consent's inputId differs from the login user, or the form has
        /// drOnly "Y". JobKindCd must have at least two characters, or Substring throws.
        /// </summary>
        private void toolStripButtonSaveToServer_Click(object sender, EventArgs e)
        {
            if (this.CurrentPreviewConsent == null)
            {
                this.SetEnableButtonsByCurrentConsent();
            }
            else if (!CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03") && !CurrentPreviewConsent.inputId.Equals(consentMain.ConsentExecuteInfo["loginUserNo"]))
            {
                MessageBox.Show("작성자만 인증 저장이 가능합니다.", "인증 저장 불가",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03") && CurrentPreviewConsent.drOnly.ToUpper().Equals("Y"))
            {
                MessageBox.Show("의사만 인증저장 가능한 동의서 입니다.\n문의:보건의료정보관리(의무기록)팀", "인증 저장 불가",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // saveClickPoint is true only while Save runs. ConsentImageSignature passes it to
                // SignatureExec, so a signature requested during this save sees true.
                this.consentMain.saveClickPoint = true;
                this.consentMain.Save();
                this.consentMain.saveClickPoint = false;
                // Afterwards the host user info is reset to the login user and department.
                // SetPatientAndUser may have switched it to the patient's main doctor.
                this.consentMain.SetConsentUserInfo(this.consentMain.ConsentExecuteInfo["dutinstcd"], this.consentMain.ConsentExecuteInfo["loginUserNo"], this.consentMain.ConsentExecuteInfo["userDeptCd"]);
            }
        }

        private void toolStripButtonCompleteSaveToServer_Click(object sender, EventArgs e)
        {
            // Forms whose getCertUseYn is "Y" cannot use confirm save. Otherwise m_IsComplete is
            // raised for exactly one Save call, and the save methods read it to pick the
            // "ELECTR_CMP" status and skip signing.
            if (this.consentWebService.getCertUseYn(currentPreviewConsent.formCd, this.consentMain.ConsentExecuteInfo["dutinstcd"]) == "Y")
            {
                //인증서 사용이 필요 없는 서식의 경우 인증서 필요 없음
                MessageBox.Show("인증서가 필요없는 서식은 [확인저장] 할 수 없습니다.\r[인증저장] 으로 진행하시기 바랍니다.");
            }
            else
            {
                m_IsComplete = true;
                this.consentMain.Save();
                m_IsComplete = false;
            }
        }

        /// <summary>
        /// RunConsentDualView decides whether the host's dual view really starts.
        /// </summary>
        private void toolStripButtonExecute_Click(object sender, EventArgs e)
        {
            this.RunConsentDualView();
        }

        /// <summary>
        /// Flips the host's drawing mode from its current value rather than from the button state,
        /// then mirrors the result onto Checked. The two stay in step even if the host changed mode
        /// on its own.
        /// </summary>
        private void toolStripButtonPen_Click(object sender, EventArgs e)
        {
            bool isDrawingMode = this.consentMain.IsDrawMode();
            this.consentMain.EnableDrawing(!isDrawingMode);
            this.toolStripButtonPen.Checked = !isDrawingMode;
        }

        private void toolStripButtonPenConfig_Click(object sender, EventArgs e)
        {
            this.consentMain.ConfigDrawingPen();
        }

        private void toolStripButtonDelAllDraw_Click(object sender, EventArgs e)
        {
            this.consentMain.RemoveAllDrawing();
        }

        private void toolStripButtonUndo_Click(object sender, EventArgs e)
        {
            this.consentMain.UndoDrawing();
        }

        private void toolStripButtonRedo_Click(object sender, EventArgs e)
        {
            this.consentMain.RedoDrawing();
        }

        /// <summary>
        /// Called with the page the viewer now shows. Setting the text also raises TextChanged,
        /// which asks the host to move to that same page.
        /// </summary>
        public override void OnPaging(int currentPageIndex)
        {
            this.toolStripTextBoxPageIndex.Text = currentPageIndex.ToString();
        }

        /// <summary>
        /// Records print history for the current consent under a wait cursor. The finally block
        /// always restores the cursor and nulls CurrentPreviewConsent, even when the save throws.
        /// base.OnPrint runs only if no exception escaped.
        /// </summary>
        public override void OnPrint(string value)
        {
            Cursor origCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor; 
                this.SaveDataForPrintedConsent(string.Empty);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.Cursor = origCursor;
                this.CurrentPreviewConsent = null;
            }

            base.OnPrint(value);
        }

        /// <summary>
        /// Switches every issue-related control at once: print, execute, paging, zoom,
        /// delete-signatures and attach. It leaves the save buttons alone and refreshes the page
        /// box and total from the host.
        /// </summary>
        public override void SetEnableConsentIssueCommands(bool isIssuable)
        {
            toolStripButtonPrint.Enabled = isIssuable;
            toolStripButtonExecute.Enabled = isIssuable;
            toolStripButtonFirstPage.Enabled = isIssuable;
            toolStripButtonPrevPage.Enabled = isIssuable;
            toolStripButtonNextPage.Enabled = isIssuable;
            toolStripButtonLastPage.Enabled = isIssuable;
            toolStripTextBoxPageIndex.Enabled = isIssuable;
            toolStripLabelTotalPages.Enabled = isIssuable;
            toolStripTextBoxPageIndex.Text = this.consentMain.GetCurrentPageIndex().ToString();
            toolStripLabelTotalPages.Text = this.consentMain.GetTotalPageCount().ToString();
            toolStripComboBoxZoom.Enabled = isIssuable;
            toolStripButtonDeleteAllSignData.Enabled = isIssuable;
            toolStripButtonInsertAttach.Enabled = isIssuable;
            toolStripButtonDeleteAttach.Enabled = isIssuable;
        }

        /// <summary>
        /// Enables buttons only when a patient with a code and a current consent exist. The
        /// vertical-monitor flag then chooses the single-view rules, which include saves and pen
        /// tools, or the dual-view rules, which include execute. State-based rules narrow the
        /// result afterwards. Otherwise print and save are switched off.
        /// </summary>
        public override void SetEnableButtonsByCurrentConsent()
        {
            string state = string.Empty;
            if (this.CurrentPreviewConsent != null)
            {
                state = this.CurrentPreviewConsent.consentState;
            }

            // The state passed to the helpers is an empty string when there is no consent, but
            // this branch is entered only when a consent exists.
            if (this.CurrentTargetPatient != null && !string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode)
                && this.CurrentPreviewConsent != null)
            {
                if (!ConsentMainControl.HasVerticalMonitor)
                {
                    this.toolStripButtonTempSaveToServer.Enabled = true;
                    this.toolStripButtonSaveToServer.Enabled = true;
                    this.toolStripButtonPrint.Enabled = true;
                    this.SetEnableButtonsByConsentStateForSingleView(state);
                    this.EnablePenDrawing = true;
                    this.EnablePenConfig = true;
                }
                else
                {
                    this.toolStripButtonSaveToServer.Enabled = true;
                    this.toolStripButtonExecute.Enabled = true;
                    this.toolStripButtonPrint.Enabled = true;
                    this.SetEnableButtonsByConsentStateForDualView(state);
                }

                // These buttons are set directly, so base.EnableUndo, EnableRedo and
                // EnableRemoveAll keep their previous values.
                this.toolStripButtonDelAllDraw.Enabled = true;
                this.toolStripButtonRedo.Enabled = true;
                this.toolStripButtonUndo.Enabled = true;
            }
            else
            {
                this.toolStripButtonPrint.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonSaveToServer.Enabled = false;

                this.toolStripButtonDelAllDraw.Enabled = false;
                this.toolStripButtonRedo.Enabled = false;
                this.toolStripButtonUndo.Enabled = false;
            }
        }

        /// <summary>
        /// enabled true means the dual viewer is not active. Execute and print turn on and the
        /// close-viewer button is hidden, except that print stays off for outputType "ELECTRONIC".
        /// enabled false does the reverse. SetEnableByUserType then narrows the buttons again.
        /// </summary>
        public override void SetEnablementExecuteWhenDualViewerActive(bool enabled)
        {
            this.toolStripButtonExecute.Enabled = enabled;
            this.toolStripButtonPrint.Enabled = enabled;

            //출력형 일 때 라벨프린터 일 때 전자 문서는 출력불가
            if (enabled)
            {
                if (CurrentPreviewConsent != null && CurrentPreviewConsent.outputType != null)
                {
                    if (CurrentPreviewConsent.outputType.Equals("ELECTRONIC"))
                    {
                        this.toolStripButtonPrint.Enabled = !enabled;
                    }
                }
            }
            this.toolStripButtonCloseDualViewer.Visible = !enabled;
            this.SetEnableByUserType();

            base.SetEnablementExecuteWhenDualViewerActive(enabled);
        }

        /// <summary>
        /// State names are compared case-sensitively here. PAPER_OUT turns execute off, and
        /// ELECTR_CMP or CERTIFY_CMP turn execute and print off. A positive RewriteConsentMstRid
        /// switches execute back on whatever the state.
        /// </summary>
        private void SetEnableButtonsByConsentStateForDualView(string state)
        {
            if (state.Equals("PAPER_OUT"))
            {
                this.toolStripButtonExecute.Enabled = false;
            }
            else if (state.Equals("ELECTR_CMP") || state.Equals("CERTIFY_CMP"))
            {
                this.toolStripButtonExecute.Enabled = false; //확인 완료 서식은 전자 동의서 실행 disable
                this.toolStripButtonPrint.Enabled = false;
            }

            if (this.CurrentPreviewConsent.RewriteConsentMstRid > 0)
            {
                // DB Rewrite DETAIL 동의서 카드작성일 때
                this.toolStripButtonExecute.Enabled = true;
            }
        }

        /// <summary>
        /// Single-view counterpart. PAPER_OUT turns both saves and execute off, and ELECTR_CMP or
        /// CERTIFY_CMP turn both saves and print off. A positive RewriteConsentMstRid switches both
        /// saves back on.
        /// </summary>
        private void SetEnableButtonsByConsentStateForSingleView(string state)
        {
            if (state.Equals("PAPER_OUT"))
            {
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonExecute.Enabled = false;
            }
            else if (state.Equals("ELECTR_CMP") || state.Equals("CERTIFY_CMP"))
            {
                this.toolStripButtonTempSaveToServer.Enabled = false; //확인 완료 서식은 전자 동의서 실행 disable
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonPrint.Enabled = false;
            }

            if (this.CurrentPreviewConsent.RewriteConsentMstRid > 0)
            {
                // DB Rewrite DETAIL 동의서 카드작성일 때
                this.toolStripButtonTempSaveToServer.Enabled = true;
                this.toolStripButtonSaveToServer.Enabled = true;
            }
        }

        public override void DeleteRecordOfDeleteConsent(string reasonForUseN)
        {
            this.SaveDataForDeleteConsent(reasonForUseN);
        }

        /// <summary>
        /// Records print history according to outputType. "PAPER_EXCEPT_BARCODE" records nothing.
        /// "MULTI" writes one SavePrintOut row per selected patient. Anything else, including null,
        /// writes one row for CurrentTargetPatient. reasonForUseN is not read.
        /// </summary>
        public void SaveDataForPrintedConsent(string reasonForUseN)
        {
            string outputType = this.CurrentPreviewConsent.outputType;
            string state = this.CurrentPreviewConsent.consentState;

            //라벨프린터는 패스
            if (!String.IsNullOrEmpty(outputType) && outputType.Equals("PAPER_EXCEPT_BARCODE"))
            {
                return;
            }

            //병행멀티 의 경우
            if (outputType != null && outputType.Equals("MULTI"))
            {
                // Multi branch. multiOcrcode and multiMainDrIdCd are '^' lists written by
                // MultiPrintConsentDocument in selection order. Index i must line up with the i-th
                // selected patient, and an empty entry falls back to the consent's tag or the
                // current patient's main doctor.
                Cursor origCursor = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    List<PatListVO> voList = this.consentMain.PatientListCtrl.GetSelectedPatientList();

                    string[] ocrCds = null;
                    if (CurrentPreviewConsent.multiOcrcode.Length > 0)
                    {
                        ocrCds = CurrentPreviewConsent.multiOcrcode.Split('^');
                    }
                    string[] mainDrIdcd = null;
                    if (CurrentPreviewConsent.multiMainDrIdCd.Length > 0)
                    {
                        mainDrIdcd = CurrentPreviewConsent.multiMainDrIdCd.Split('^');
                    }

                    // Only the id returned by the last SavePrintOut survives the loop. It is the
                    // one passed to InquiryConsentData.
                    Int32 conmstRid = -1;

                    for (int i = 0; i < voList.Count; i++)
                    {
                        PatientVO vo = this.GetPatientByPatList(voList[i]);
                        string loginUserNo = this.consentMain.ConsentExecuteInfo["loginUserNo"];
                        string loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                        string md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
                        // Uses the patient's own institution code when the lookup supplied one,
                        // otherwise the duty institution from ConsentExecuteInfo.
                        string instCd = (vo.instCd == null) ? this.consentMain.ConsentExecuteInfo["dutinstcd"] : vo.instCd;

                        UserVO user = this.hospitalWebService.GetUserInfo(loginUserNo, instCd, md_dept_cd);
                        string tEndUserDeptCode = (this.CurrentEndUser == null) ? string.Empty : this.CurrentEndUser.DeptCode;

                        // The department recorded is the end user's DeptCode when non-empty,
                        // otherwise the login department. The name always stays the login user's
                        // name.
                        if (string.IsNullOrEmpty(tEndUserDeptCode) == true)
                        {
                            loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                            md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
                        }
                        else
                        {
                            md_dept_cd = tEndUserDeptCode;
                        }
                        int cRetno = 0;
                        string pid = vo.pid;
                        string deptCode = vo.ordDeptCd;
                        string hosType = vo.ordType;
                        string inDd = vo.inDd.Replace("-", "");
                        string ward = vo.ward;
                        string roomCd = vo.roomCd;
                        string formRid = this.CurrentPreviewConsent.formRid;
                        string formCd = this.CurrentPreviewConsent.formCd;
                        string consentMstRid = this.CurrentPreviewConsent.consentMstRid;
                        int orderNo = vo.orderNo;
                        string dxCd = vo.dxCd;
                        string dxNm = vo.dxNm;

                        // The i-th tag written by the multi print is used when present. For a list
                        // "T1^^T3" and three patients, the second patient gets the consent's own
                        // ocrCode.
                        string ocrCd = (ocrCds != null && string.IsNullOrEmpty(ocrCds[i]) == false)
                            ? ocrCds[i]
                            : this.CurrentPreviewConsent.ocrCode;
                        string mainDrCd = (mainDrIdcd != null && string.IsNullOrEmpty(mainDrIdcd[i]) == false)
                            ? mainDrIdcd[i]
                            : this.currentTargetPatient.MainDrId;

                        // A cretNo that does not parse is sent as 0.
                        Int32.TryParse(vo.cretNo, out cRetno);
                        int localFormRid, localConsentMstRid;
                        // Parse failures become 0, and the unsaved marker "-1" is sent as -1.
                        this.ConvertStringToInt(formRid, consentMstRid, out localFormRid, out localConsentMstRid);
                        string printDv = "P";
                        // The machine name, not an address, is recorded as the client value. The
                        // row uses rewrite id 0, the patient's diagnosis name and code, and the
                        // host's current page count.
                        string clientIp = System.Environment.MachineName;

                        // 출력물에 대해서 서식 출력 정보를 DB에 저장한다.
                        conmstRid = this.consentWebService.SavePrintOut(
                            loginUserNo, pid, deptCode, localFormRid, formCd,
                            localConsentMstRid, 0, null, null,
                            "PRT", clientIp, hosType, instCd,
                            inDd, ward, roomCd, orderNo, dxNm, dxCd, ocrCd, cRetno, loginUserName,
                            loginUserName, mainDrCd, md_dept_cd, this.consentMain.GetTotalPageCount().ToString(), printDv, "P", this.CurrentTargetPatient.OpRsrvNo);

                    }
                    // The list is refreshed once with the last id, and the multi-print counter
                    // goes up once per call, not once per patient.
                    this.consentMain.ConsentListCtrl.InquiryConsentData(conmstRid);
                    consentMain.multiPrintExecCnt++;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    this.Cursor = origCursor;
                }
                // Runs only when the loop finished without throwing. Checkboxes are cleared, and
                // the viewer is reset only when no multiParams queue is active. The return keeps
                // the single-patient branch below from running as well.
                consentMain.PatientListCtrl.SetClearCheckBox();
                if (this.consentMain.multiParams == null)
                {
                    this.consentMain.ReInitializeViewer();
                }
                return;
            }


            {
                ///단일 서식인 경우의 로직입니다.

                if (this.CurrentTargetPatient != null && !string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode))
                {
                    // Single-patient branch. It does nothing when there is no patient or no
                    // patient code. Otherwise it gathers the same user, department and visit
                    // fields as the multi branch, but from CurrentTargetPatient.
                    string loginUserNo = this.consentMain.ConsentExecuteInfo["loginUserNo"];
                    string loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                    string instCd = this.consentMain.ConsentExecuteInfo["dutinstcd"];
                    string md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];

                    UserVO user = this.hospitalWebService.GetUserInfo(loginUserNo, instCd, md_dept_cd);
                    string tEndUserDeptCode = (this.CurrentEndUser == null) ? string.Empty : this.CurrentEndUser.DeptCode;

                    if (string.IsNullOrEmpty(tEndUserDeptCode) == true)
                    {
                        loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                        md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
                    }
                    else
                    {
                        md_dept_cd = tEndUserDeptCode;
                    }

                    string patientCode = this.CurrentTargetPatient.PatientCode;
                    string deptCode = this.CurrentTargetPatient.clnDeptCode;
                    string hosType = this.CurrentTargetPatient.VisitType;
                    string inDd = this.CurrentTargetPatient.clnDate.Replace("-", "");
                    string ward = this.CurrentTargetPatient.Ward;
                    string roomCd = this.CurrentTargetPatient.RoomNo;

                    int orderNo = this.CurrentTargetPatient.OrderNo;
                    // In the argument positions where the multi branch sends the diagnosis name
                    // and code, this branch sends OPdeptName and OPdeptCode.
                    string opName = this.CurrentTargetPatient.OPdeptName;
                    string opDeptCode = this.CurrentTargetPatient.OPdeptCode;

                    string mainDrCd = this.currentTargetPatient.MainDrId;

                    string formRid = this.CurrentPreviewConsent.formRid;
                    string formCd = this.CurrentPreviewConsent.formCd;
                    string consentMstRid = this.CurrentPreviewConsent.consentMstRid;
                    string ocrCd = this.CurrentPreviewConsent.ocrCode;
                    int cRetno = 0;
                    Int32.TryParse(this.CurrentTargetPatient.cretno, out cRetno);

                    int localFormRid, localConsentMstRid;
                    this.ConvertStringToInt(formRid, consentMstRid, out localFormRid, out localConsentMstRid);

                    int rewriteConsentMstRid = 0;
                    string printDv = "P";
                    string clientIp = System.Environment.MachineName;

                    // 출력물에 대해서 서식 출력 정보를 DB에 저장한다.
                    Cursor origCursor = this.Cursor;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // The returned id replaces the local one and is used to refresh the
                        // consent list, but only when no multiParams queue is active.
                        localConsentMstRid
                             = this.consentWebService.SavePrintOut(
                              loginUserNo, patientCode, deptCode, localFormRid, formCd,
                              localConsentMstRid, rewriteConsentMstRid, null, null,
                              "PRT", clientIp, hosType, instCd,
                              inDd, ward, roomCd, orderNo, opName, opDeptCode, ocrCd, cRetno, loginUserName,
                              loginUserName, mainDrCd, md_dept_cd, this.consentMain.GetTotalPageCount().ToString(), printDv, "P", this.CurrentTargetPatient.OpRsrvNo);

                        if (this.consentMain.multiParams == null)
                        {
                            this.consentMain.ConsentListCtrl.InquiryConsentData(localConsentMstRid);
                        }
                        consentMain.multiPrintExecCnt++;
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        this.Cursor = origCursor;
                    }

                }
            }
        }

        /// <summary>
        /// 출력이력을 삭제합니다
        /// </summary>
        public void erasePrintHistory()
        {
            // Needs both a current consent and a patient. Only the patient code, the OCR tag and
            // the institution reach updatePrintHistory.
            string cmrid = this.CurrentPreviewConsent.consentMstRid;
            string ocr = this.CurrentPreviewConsent.ocrCode;
            string instCd = this.consentMain.ConsentExecuteInfo["dutinstcd"];
            string pid = this.CurrentTargetPatient.PatientCode;

            Cursor origCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                consentWebService.updatePrintHistory(pid, ocr, instCd);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.Cursor = origCursor;
            }
        }


        /// <summary>
        /// 선택 환자정보의 pid, inDd, ordType, departCd, cretNo 로 단일환자 정보를 가져옴
        /// </summary>
        /// <param name="patvo"></param>
        /// <returns></returns>
        private PatientVO GetPatientByPatList(PatListVO patvo)
        {
            // Slashes and dashes are stripped, so "yyyy/MM/dd" or "yyyy-MM-dd" becomes "yyyyMMdd".
            // opRsrvNo comes from ConsentExecuteInfo for every patient, and only the first match
            // is returned, or null when none come back.
            string inDd = string.Empty;
            if (!string.IsNullOrEmpty(patvo.inDd))
                inDd = patvo.inDd.Replace("/", "").Replace("-", "");
            PatientVO[] patientArray = this.hospitalWebService.GetPatientInfo(patvo.pid, inDd,
                patvo.ordType, patvo.ordDeptCd, patvo.cretNo.ToString(), this.consentMain.ConsentExecuteInfo["dutinstcd"], this.consentMain.ConsentExecuteInfo["opRsrvNo"]);
            if (patientArray == null || patientArray.Length == 0)
                return null;
            return patientArray[0];
        }

        /// <summary>
        /// Writes the deletion with SaveDelete of the chosen row's ReissueConsentMstRid; the first argument is the
        /// end user's number.
        /// </summary>
        private void SaveDataForDeleteConsent(string reasonForUseN)
        {
            // clnDate is sent as stored, dashes included, unlike the print and save paths that
            // strip them. The fixed trailing values "CP" and "PC" are sent as given.
            string userId = CurrentEndUser.UserNo;
            string patientCode = this.CurrentTargetPatient.PatientCode;
            string deptCode = this.CurrentTargetPatient.clnDeptCode;
            string ward = this.CurrentTargetPatient.Ward;
            string roomCd = this.CurrentTargetPatient.RoomNo;

            string formRid = this.CurrentPreviewConsent.formRid;
            string consentMstRid = this.CurrentPreviewConsent.consentMstRid;
            string state = this.CurrentPreviewConsent.consentState;

            int rewriteConsentMstRid = this.CurrentPreviewConsent.RewriteConsentMstRid;

            int localFormRid, localConsentMstRid;
            this.ConvertStringToInt(formRid, consentMstRid, out localFormRid, out localConsentMstRid);

            int cRetno = 0;
            Int32.TryParse(this.CurrentTargetPatient.cretno, out cRetno);

            int reissueNewConsentRid = this.CurrentPreviewConsent.ReissueConsentMstRid;    // 삭제할 목록의 동의서 (재발행이 되는 경우)
            string printDv = "P";
            string clientIp = System.Environment.MachineName;

            this.consentWebService.SaveDelete(userId, reissueNewConsentRid, patientCode, deptCode, this.CurrentPreviewConsent.formCd,
                this.CurrentTargetPatient.VisitType, this.consentMain.ConsentExecuteInfo["dutinstcd"], this.CurrentTargetPatient.clnDate,
                reasonForUseN, this.CurrentPreviewConsent.ocrCode, cRetno, currentEndUser.DeptCode, this.consentMain.GetTotalPageCount().ToString(),
                "CP", "PC");
        }

        /// <summary>
        /// Always sets false; patientCode is not read.
        /// </summary>
        private void SetHasMedicalHistoryInConsent(string patientCode)
        {
            this.CurrentPreviewConsent.hasMedicalHistory = false;
        }

        /// <summary>
        /// Starts the host's dual view only when the consent is neither print-only ("Y") nor
        /// already printed (PAPER_OUT). Both tests apply only when an end user is set. The server
        /// check still runs for print-only forms, and a result of 1 returns silently.
        /// </summary>
        public void RunConsentDualView()
        {
            Boolean ePrinttype = true;

            //인쇄형 서식일 때
            if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null && !string.IsNullOrEmpty(this.CurrentPreviewConsent.printOnly) && this.CurrentPreviewConsent.printOnly.Equals("Y"))
            {
                ePrinttype = false;
            }
            //출력 완료 된 서식일 때
            if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null && !string.IsNullOrEmpty(this.CurrentPreviewConsent.consentState) && this.CurrentPreviewConsent.consentState.ToUpper().Equals("PAPER_OUT"))
            {
                ePrinttype = false;
            }

            if (this.CurrentPreviewConsent == null)
            {
                return;
            }

            //결과가 0 이면 실퍼 1 이면 이미 저장된 서식임.
            ConsentSvcRef.SingleReturnData Result = consentWebService.CheckConsentState(int.Parse(CurrentPreviewConsent.consentMstRid), CurrentPreviewConsent.consentState);

            // consentMstRid must be numeric, or int.Parse throws. The unsaved marker "-1" parses.
            // The response must be numeric as well.
            int resultVal = int.Parse(Result.responseData);

            if (resultVal == 1) { return; }

            //인쇄형이 아닐때만 전자동의서 실행
            if (ePrinttype) this.consentMain.RunConsentDualView();
        }

        /// <summary>
        /// Shows the stored page images of a completed consent. Each image is taken from a local
        /// cache folder under LocalApplicationData when present, otherwise downloaded from
        /// imageUploadPath + "/DataTempImage/". Each is re-encoded as base64 JPEG in server order
        /// and handed to the host's image viewer.
        /// </summary>
        public void ShowCompleteConsent(IConsentMain consentMain)
        {
            consentMain.ReviewConsent();
            ConsentImageVO[] arrConsentImage = this.consentWebService.GetConsentImage(this.CurrentPreviewConsent.consentMstRid);

            if ((arrConsentImage != null) && (arrConsentImage.Length > 0))
            {
                CLIP.eForm.ImageView.ImageViewCtrl imageViewerCtrl = consentMain.GetImageViewerCtrl();
                List<string> base64Images = new List<string>();

                // The download URL is built from the file name alone. ImagePath from the record is
                // not used for the request.
                string downloadUrl = this.consentMain.PluginExecuteInfo["imageUploadPath"] + "/DataTempImage/";
                string savePath = Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "Zalraria", "ZalraRia.eForm.Viewer", "DataTemp") + Path.DirectorySeparatorChar;
                // The cache folder is created on first use, so DownloadFile always has a target
                // directory.
                var di = new DirectoryInfo(savePath);
                if (!di.Exists)
                {
                    di.Create();
                }

                foreach (ConsentImageVO vo in arrConsentImage)
                {
                    if (System.IO.File.Exists(savePath + vo.ImageFilename))
                    {
                        // Image.FromFile keeps the file locked until Dispose. Disposing right
                        // after encoding lets the cached file be replaced or deleted later.
                        Image img = Image.FromFile(savePath + vo.ImageFilename);
                        base64Images.Add(this.ImageToBase64(img, ImageFormat.Jpeg));
                        img.Dispose();
                    }
                    else
                    {
                        string tmpPath = @vo.ImagePath+"\\"+vo.ImageFilename;
                        string tmpFileName = tmpPath.Substring(tmpPath.IndexOf(@"\") + 1).Replace(@"\", "");

                        using (WebClient client = new WebClient())
                        {
                            // A failed request leaves no file, and the break below stops at that
                            // image, so the list keeps page order up to the gap.
                            try
                            {
                                client.DownloadFile(downloadUrl + vo.ImageFilename, savePath + vo.ImageFilename);
                            }
                            catch (WebException)
                            {
                                // Removes any partial file a failed download left behind.
                                // File.Delete does not throw when the file is absent.
                                System.IO.File.Delete(savePath + vo.ImageFilename);
                            }

                            if (System.IO.File.Exists(savePath + vo.ImageFilename))
                            {
                                Image img = Image.FromFile(savePath + vo.ImageFilename);
                                base64Images.Add(this.ImageToBase64(img, ImageFormat.Jpeg));
                                img.Dispose();
                            }
                            else
                                break;
                        }
                    }
                }
                // The viewer is shown only when at least one image was loaded, but SetBase64Images
                // always receives the list, even when it is empty.
                if(base64Images.Count > 0)
                    ((Control)imageViewerCtrl).Show();
                imageViewerCtrl.SetBase64Images(base64Images);
            }
        }

        /// <summary>
        /// Re-encodes the image in the requested format before encoding it. Callers use JPEG for
        /// page images and PNG for sign images, and every 3 bytes become 4 base64 characters.
        /// </summary>
        public string ImageToBase64(Image image, ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                //이미지를 메모리 스트림에 저장
                image.Save(ms, format);

                //바이트 배열에 MemorySteam 데이터 변환
                byte[] imgBytes = ms.ToArray();

                //바이트 배열을 Base64 형식의 문자열로 변환
                string base64String = Convert.ToBase64String(imgBytes);

                return base64String;
            }
        }

        /// <summary>
        /// The parameter shadows the field. Calls written as consentMain here use the argument,
        /// while SetPatientAndUser and GetOcrCode use the field set in OnLoad. The preview uses
        /// Device "C" and shows nothing when the server reports the consent as already saved.
        /// </summary>
        public void PreviewConsent(IConsentMain consentMain)
        {
            Dictionary<FOSParameter, string> globalParams = Common.CreateGlobalParamsDictionary(consentMain.ConsentExecuteInfo["dutinstcd"]);

            this.SetPatientAndUser(globalParams);
            globalParams[FOSParameter.OCRCode] = string.Empty;
            
                string ocrCode = GetOcrCode();
                if (string.IsNullOrEmpty(ocrCode))
                {
                    MessageBox.Show("OCR 중복입니다. 다시 환자를 선택하여 주세요.");
                }
                else
                {
                    globalParams[FOSParameter.OCRCode] = this.CurrentPreviewConsent.ocrCode = ocrCode;
                    // The second GetOcrCode call finds ocrCode already set by the line above and
                    // returns it unchanged (or " " again for "N" forms), so no second tag is
                    // issued.
                    globalParams[FOSParameter.OCRCode] = this.CurrentPreviewConsent.ocrCode = GetOcrCode();
                    if (string.IsNullOrEmpty(this.CurrentPreviewConsent.ocrCode))
                    {
                        MessageBox.Show("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                        consentMain.ClearPreviewConsent(true);
                    }
                    else
                    {
                        globalParams[FOSParameter.Device] = "C";
                        globalParams[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        globalParams[FOSParameter.SignTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        globalParams[FOSParameter.PrintIp] = consentMain.ConsentExecuteInfo["printIP"];

                        //transferedIn Patientt YN 환자 전송내역 확인
                        HospitalSvcRef.SingleReturnData transferedIn = this.hospitalWebService.getEmrDataString("A01", this.CurrentTargetPatient.HosType, this.CurrentTargetPatient.PatientCode, this.CurrentTargetPatient.clnDate, CurrentTargetPatient.cretno, this.CurrentPreviewConsent.formCd);
                        globalParams[FOSParameter.emrinfo] = transferedIn.responseData;

                        List<string> guidList = new List<string>() { this.CurrentPreviewConsent.formGuid };
                        string xmlValue = Common.GetFosString(guidList, consentMain.PluginExecuteInfo["formServiceUrl"], globalParams, null, consentMain.ConsentExecuteInfo["dutinstcd"]);

                        // 여기서 결과를 이미 결재한 서식인 지 체크해 봄.
                        ConsentSvcRef.SingleReturnData Result = consentWebService.CheckConsentState(int.Parse(CurrentPreviewConsent.consentMstRid), CurrentPreviewConsent.consentState);

                        int resultVal = int.Parse(Result.responseData);

                        if (resultVal == 1) { ZalraRia.eForm.Base.Dialog.MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
                        else
                        {
                            // Buttons are refreshed through the host's command control, then
                            // narrowed by the read-only and print-only rules.
                            consentMain.PreviewConsent(xmlValue);
                            consentMain.ConsentCommandCtrl.SetEnableButtonsByCurrentConsent();
                            this.SetEnableByUserType();
                        }
                    }
                }

        }

        /// <summary>
        /// 현재 동의서의 OCR 코드를 반환하고, 없으면 새로 발급받음
        /// </summary>
        /// <returns></returns>
        public string GetOcrCode()
        {
            // Needs CurrentPreviewConsent and its ocrtagPrntyn to be non-null, since both are
            // dereferenced first. It never returns null or empty: "N" gives " ", an existing tag
            // is reused, "Y" fetches a new tag, and any other value leads to the exception below.
            string ocrCode = "";

            if (CurrentPreviewConsent.ocrtagPrntyn.Equals("N"))
            {
                ocrCode = " ";
            }
            else
            {

                if (CurrentPreviewConsent != null && !string.IsNullOrEmpty(CurrentPreviewConsent.ocrCode))
                {
                    ocrCode = CurrentPreviewConsent.ocrCode;
                }
                else
                {
                    // Only "Y" requests a new tag. With ocrtagPrntyn "" and no stored tag, ocrCode
                    // stays empty and the method throws.
                    if (CurrentPreviewConsent != null && !string.IsNullOrEmpty(CurrentPreviewConsent.ocrtagPrntyn) && CurrentPreviewConsent.ocrtagPrntyn.Equals("Y"))
                    {
                        HospitalSvcRef.SingleReturnData ocrTag = this.hospitalWebService.GetOcrTag(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                        if (string.IsNullOrEmpty(ocrTag.responseData))
                        {
                            throw new Exception("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                        }
                        ocrCode = ocrTag.responseData;
                    }
                }
                if (string.IsNullOrEmpty(ocrCode))
                {
                    throw new Exception("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                }
            }
            return ocrCode;

        }

        /// <summary>
        /// 환자, 병원, 의료진. 서식 정보를 기준으로 fosview의 인수를 담아 리턴
        /// </summary>
        /// <param name="globalParams"></param>
        public void SetPatientAndUser(Dictionary<FOSParameter, string> globalParams)
        {
            // Values are collected here and merged at the end through ChangeGlobalParametersToNew.
            // Only keys the caller's dictionary already has are updated. Each call also makes two
            // hospital service calls, may switch the host user, and empties tag1 to tag10 in
            // ConsentExecuteInfo.
            Dictionary<FOSParameter, string> changingGlobalParams = new Dictionary<FOSParameter, string>();

            // Each missing input shows a message box and then throws, so callers get both the
            // dialog and the exception.
            if (this.CurrentPreviewConsent == null)
            {
                MessageBox.Show("동의서 정보가 없습니다.");
                throw new Exception("동의서 정보가 없습니다.");
            }

            if (this.CurrentTargetPatient == null || string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode))
            {
                MessageBox.Show("환자 정보가 없습니다.");
                throw new Exception("환자 정보가 없습니다.");
            }

            if (this.CurrentEndUser == null)
            {
                MessageBox.Show("사용자 정보가 없습니다.");
                throw new Exception("사용자 정보가 없습니다.");
            }

            changingGlobalParams[FOSParameter.FormName] = this.CurrentPreviewConsent.formPrintName;
            changingGlobalParams[FOSParameter.ImageUploadPath] = this.consentMain.PluginExecuteInfo["imageUploadPath"] + "/";
            changingGlobalParams[FOSParameter.PatientCode] = this.CurrentTargetPatient.PatientCode;
            changingGlobalParams[FOSParameter.PatientSexAge] = this.CurrentTargetPatient.PatientSexAge;
            changingGlobalParams[FOSParameter.PatientName] = this.CurrentTargetPatient.PatientName;
            changingGlobalParams[FOSParameter.PatientNameFix] = this.CurrentTargetPatient.PatientName;
            changingGlobalParams[FOSParameter.PatientRRN] = this.CurrentTargetPatient.PatientJuminNo;
            changingGlobalParams[FOSParameter.PatientRRNOrg] = this.CurrentTargetPatient.PatientJuminNoOrg;
            // Combined as "ward/room". An empty ward or room still leaves the slash.
            changingGlobalParams[FOSParameter.RoomNo] = this.CurrentTargetPatient.Ward + "/" + this.CurrentTargetPatient.RoomNo;
            // Dashes are removed before formatting, so "yyyy-MM-dd" becomes "yyyy/MM/dd". Any
            // value that is not 8 characters after removal passes through unchanged.
            changingGlobalParams[FOSParameter.VisitDate] = SetDateFormatting(this.CurrentTargetPatient.clnDate.Replace("-", ""));
            changingGlobalParams[FOSParameter.DeptName] = this.CurrentTargetPatient.clnDeptName;
            changingGlobalParams[FOSParameter.MainDoctor] = this.CurrentTargetPatient.MainDrNm;
            changingGlobalParams[FOSParameter.PatientAddress] = this.CurrentTargetPatient.PatientAddr;
            changingGlobalParams[FOSParameter.PatientTelNo] = this.CurrentTargetPatient.PatientTelNo;
            changingGlobalParams[FOSParameter.PatientTelNoFix] = this.CurrentTargetPatient.PatientTelNo;
            changingGlobalParams[FOSParameter.Insukind] = this.CurrentTargetPatient.Insukind;
            changingGlobalParams[FOSParameter.DeptCode] = this.CurrentTargetPatient.clnDeptCode;
            changingGlobalParams[FOSParameter.DiagName] = this.CurrentTargetPatient.OpDiagName;
            changingGlobalParams[FOSParameter.OpRsrvNo] = this.CurrentTargetPatient.OpRsrvNo;
            changingGlobalParams[FOSParameter.OperationName] = this.CurrentTargetPatient.OpName;
            changingGlobalParams[FOSParameter.OpDoctorName] = this.CurrentTargetPatient.PerfDrName;
            // Splits the surgeon's department into two fields. When PerfDrFlag equals "전문의" it
            // goes to DocType and DocType2 is empty; otherwise it goes to DocType2. A null flag or
            // department counts as "". The same split is repeated for the three anesthesia
            // doctors.
            changingGlobalParams[FOSParameter.DocType] = (((this.CurrentTargetPatient.PerfDrFlag ?? "").Equals("전문의")) ? (this.CurrentTargetPatient.PerfDrDept ?? "") : "");
            changingGlobalParams[FOSParameter.DocType2] = (((this.CurrentTargetPatient.PerfDrFlag ?? "").Equals("전문의")) ? "" : (this.CurrentTargetPatient.PerfDrDept ?? ""));
            changingGlobalParams[FOSParameter.AnstDrName1] = this.CurrentTargetPatient.AnstDrName1;
            changingGlobalParams[FOSParameter.AnstDrFlag1] = (((this.CurrentTargetPatient.AnstDrFlag1 ?? "").Equals("전문의")) ? (this.CurrentTargetPatient.AnstDeptName1 ?? "") : "");
            changingGlobalParams[FOSParameter.AnstDrFlag1_1] = (((this.CurrentTargetPatient.AnstDrFlag1 ?? "").Equals("전문의")) ? "" : (this.CurrentTargetPatient.AnstDeptName1 ?? ""));
            changingGlobalParams[FOSParameter.AnstDrName2] = this.CurrentTargetPatient.AnstDrName2;
            changingGlobalParams[FOSParameter.AnstDrFlag2] = (((this.CurrentTargetPatient.AnstDrFlag2 ?? "").Equals("전문의")) ? (this.CurrentTargetPatient.AnstDeptName2 ?? "") : "");
            changingGlobalParams[FOSParameter.AnstDrFlag2_2] = (((this.CurrentTargetPatient.AnstDrFlag2 ?? "").Equals("전문의")) ? "" : (this.CurrentTargetPatient.AnstDeptName2 ?? ""));
            changingGlobalParams[FOSParameter.AnstDrName3] = this.CurrentTargetPatient.AnstDrName3;
            changingGlobalParams[FOSParameter.AnstDrFlag3] = (((this.CurrentTargetPatient.AnstDrFlag3 ?? "").Equals("전문의")) ? (this.CurrentTargetPatient.AnstDeptName3 ?? "") : "");
            changingGlobalParams[FOSParameter.AnstDrFlag3_3] = (((this.CurrentTargetPatient.AnstDrFlag3 ?? "").Equals("전문의")) ? "" : (this.CurrentTargetPatient.AnstDeptName3 ?? ""));

            // The birthday is the first six characters of PatientJuminNo, set only when that value
            // is longer than six characters. Otherwise the base dictionary's value stays.
            if (!string.IsNullOrEmpty(this.CurrentTargetPatient.PatientJuminNo) && this.CurrentTargetPatient.PatientJuminNo.Length > 6)
            {
                changingGlobalParams[FOSParameter.PatientBirthDay] = this.CurrentTargetPatient.PatientJuminNo.Substring(0, 6);
                changingGlobalParams[FOSParameter.PatientBirthDayFix] = this.CurrentTargetPatient.PatientJuminNo.Substring(0, 6);
            }
            // The diagnosis falls back in order: the patient's OpDiagName, the form's opDiagName,
            // the patient's clnDxNm, then the "clnDxNm" execute setting. The first non-empty value
            // wins.
            if (string.IsNullOrEmpty(changingGlobalParams[FOSParameter.DiagName])) //수술명진단명우선
            {
                changingGlobalParams[FOSParameter.DiagName] = this.CurrentPreviewConsent.opDiagName;
            }
            if (string.IsNullOrEmpty(changingGlobalParams[FOSParameter.DiagName]))
            {
                changingGlobalParams[FOSParameter.DiagName] = this.CurrentTargetPatient.clnDxNm;
            }
            //설명서특이 설명서진단명 undefined 시 주진단명 설정
            if (string.IsNullOrEmpty(changingGlobalParams[FOSParameter.DiagName]))
            {
                if (!string.IsNullOrEmpty(this.consentMain.ConsentExecuteInfo["clnDxNm"]))
                {
                    changingGlobalParams[FOSParameter.DiagName] = this.consentMain.ConsentExecuteInfo["clnDxNm"];
                }
            }
            // The operation name falls back to the form's opName only when the patient has none.
            if (string.IsNullOrEmpty(changingGlobalParams[FOSParameter.OperationName]))
            {
                changingGlobalParams[FOSParameter.OperationName] = this.CurrentPreviewConsent.opName;
            }


            // SignDate is set only when OpCnfmDate is non-empty. It must then be exactly yyyyMMdd,
            // or ParseExact throws FormatException. The long date text follows the current
            // culture.
            string cnfmDate = this.CurrentTargetPatient.OpCnfmDate;
            DateTime cnfmDateTime = new DateTime();
            if (cnfmDate != null && cnfmDate.Length > 0)
            {
                cnfmDateTime = DateTime.ParseExact(cnfmDate, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                changingGlobalParams[FOSParameter.SignDate] = cnfmDateTime.ToLongDateString();   // 2014.08.27. 설명 시점의 일자로 변경함.
            }
            changingGlobalParams[FOSParameter.BP] = this.CurrentTargetPatient.Ex_bp;
            changingGlobalParams[FOSParameter.DM] = this.CurrentTargetPatient.Ex_dm;
            changingGlobalParams[FOSParameter.Heart] = this.CurrentTargetPatient.Ex_heart;
            changingGlobalParams[FOSParameter.Kidney] = this.CurrentTargetPatient.Ex_kidney;
            changingGlobalParams[FOSParameter.Respiration] = this.CurrentTargetPatient.Ex_respiration;
            changingGlobalParams[FOSParameter.MedicalHistory] = this.CurrentTargetPatient.Ex_hx;
            changingGlobalParams[FOSParameter.Allergy] = this.CurrentTargetPatient.Ex_allergy;
            changingGlobalParams[FOSParameter.Drug] = this.CurrentTargetPatient.Ex_drug;
            changingGlobalParams[FOSParameter.Smoking] = this.CurrentTargetPatient.Ex_smoking;
            changingGlobalParams[FOSParameter.Idiosyncrasy] = this.CurrentTargetPatient.Ex_idio;
            changingGlobalParams[FOSParameter.Nacrotics] = this.CurrentTargetPatient.Ex_nacrotics;
            changingGlobalParams[FOSParameter.Airway] = this.CurrentTargetPatient.Ex_airway;
            changingGlobalParams[FOSParameter.Hemorrhage] = this.CurrentTargetPatient.Ex_hemorrhage;
            changingGlobalParams[FOSParameter.EtcStatus] = this.CurrentTargetPatient.Ex_status_etc;

            // For outpatients ("O") on forms with userDrFlag "Y", when the first two characters of
            // JobKindCd are not "03", the host user becomes the patient's main doctor and
            // department. Otherwise, if the end user is not the login user, it is reset to the
            // login user. This Substring has no empty-string guard.
            if (this.CurrentTargetPatient.VisitType.Equals("O") && this.CurrentPreviewConsent.userDrFlag.Equals("Y")
               && !this.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
            {
                //2014.09.09. 외래 의료진 서명인 경우 원 진료의 의료진정보로 버전업 함.
                this.consentMain.SetConsentUserInfo(this.consentMain.ConsentExecuteInfo["dutinstcd"], this.CurrentTargetPatient.MainDrId, this.currentTargetPatient.clnDeptCode, "");
            }
            else if (!this.CurrentEndUser.UserNo.Equals(this.consentMain.ConsentExecuteInfo["loginUserNo"]))
            {
                //2014.09.09. 저장 또는 출력시에는 local user 정보가 우선임.
                this.consentMain.SetConsentUserInfo(this.consentMain.ConsentExecuteInfo["dutinstcd"], this.consentMain.ConsentExecuteInfo["loginUserNo"], this.consentMain.ConsentExecuteInfo["userDeptCd"]);
            }

            // An empty JobKindCd is treated as prefix "00". The Substring(0, 2) calls below take
            // the two-character prefix unchanged.
            string jobKindPrefix = (string.IsNullOrEmpty(currentEndUser.JobKindCd) == false) ? currentEndUser.JobKindCd.Substring(0, 2) : "00";
            changingGlobalParams[FOSParameter.UserName] = this.CurrentEndUser.UserName;
            changingGlobalParams[FOSParameter.UserTelNo] = this.CurrentEndUser.UserTelNo;
            changingGlobalParams[FOSParameter.ExplDrName] = (jobKindPrefix.Substring(0, 2).Equals("03")) ? this.CurrentEndUser.UserName : string.Empty;
            changingGlobalParams[FOSParameter.ExplDrTelNo] = (jobKindPrefix.Substring(0, 2).Equals("03")) ? this.CurrentEndUser.UserTelNo : string.Empty;

            UserSignImageVO image = this.hospitalWebService.GetSignImage(CurrentEndUser.UserNo, this.consentMain.ConsentExecuteInfo["dutinstcd"]);

            // Sign image fields are set only when the service returns image bytes. ExplDrSign
            // copies it only for prefix "03", and ExplDrSign_p mirrors ExplDrSign. Without bytes
            // these keys keep their base values.
            if (image != null && image.SignImage != null && image.SignImage.Length > 0)
            {
                changingGlobalParams[FOSParameter.SignImage] = this.ImageToBase64(byteArrayToImage(image.SignImage), ImageFormat.Png);               // 의료진 서명
                changingGlobalParams[FOSParameter.ExplDrSign] = (jobKindPrefix.Substring(0, 2).Equals("03")) ? changingGlobalParams[FOSParameter.SignImage] : string.Empty;
                changingGlobalParams[FOSParameter.ExplDrSign_p] = changingGlobalParams[FOSParameter.ExplDrSign];
            }
            changingGlobalParams[FOSParameter.ExplDrName_P] = CurrentEndUser.UserName;
            changingGlobalParams[FOSParameter.ExplDrTelNo_p] = CurrentEndUser.UserTelNo;

            // With printYN "Y", the explaining doctor's name, phone and sign and the patient's
            // name, birthday and phone are blanked. This happens after every fallback above, so it
            // wins over them.
            if (this.consentMain.ConsentExecuteInfo["printYN"].Equals("Y"))
            {
                changingGlobalParams[FOSParameter.ExplDrName] = string.Empty;
                changingGlobalParams[FOSParameter.ExplDrTelNo] = string.Empty;
                changingGlobalParams[FOSParameter.ExplDrSign] = string.Empty;
                changingGlobalParams[FOSParameter.PatientName] = string.Empty;
                changingGlobalParams[FOSParameter.PatientBirthDay] = string.Empty;
                changingGlobalParams[FOSParameter.PatientTelNo] = string.Empty;

            }
            // Copied unchanged from ConsentExecuteInfo.
            changingGlobalParams[FOSParameter.SpecDoctorYN] = consentMain.ConsentExecuteInfo["SpecDoctorYN"];
            changingGlobalParams[FOSParameter.ContStartDate] = consentMain.ConsentExecuteInfo["ContStartDate"];
            changingGlobalParams[FOSParameter.ContEndDate] = consentMain.ConsentExecuteInfo["ContEndDate"];
            changingGlobalParams[FOSParameter.RoomCapa] = consentMain.ConsentExecuteInfo["RoomCapa"];
            changingGlobalParams[FOSParameter.ContTelNo] = consentMain.ConsentExecuteInfo["ContTelNo"];
            changingGlobalParams[FOSParameter.ContStaff1Name] = consentMain.ConsentExecuteInfo["ContStaff1Name"];
            changingGlobalParams[FOSParameter.ContStaff2Name] = consentMain.ConsentExecuteInfo["ContStaff2Name"];
            changingGlobalParams[FOSParameter.ContStaff3Name] = consentMain.ConsentExecuteInfo["ContStaff3Name"];
            changingGlobalParams[FOSParameter.CardNo] = consentMain.ConsentExecuteInfo["CardNo"];

            changingGlobalParams[FOSParameter.tag1] = consentMain.ConsentExecuteInfo["tag1"];
            changingGlobalParams[FOSParameter.tag2] = consentMain.ConsentExecuteInfo["tag2"];
            changingGlobalParams[FOSParameter.tag3] = consentMain.ConsentExecuteInfo["tag3"];
            changingGlobalParams[FOSParameter.tag4] = consentMain.ConsentExecuteInfo["tag4"];
            changingGlobalParams[FOSParameter.tag5] = consentMain.ConsentExecuteInfo["tag5"];
            changingGlobalParams[FOSParameter.tag6] = consentMain.ConsentExecuteInfo["tag6"];
            changingGlobalParams[FOSParameter.tag7] = consentMain.ConsentExecuteInfo["tag7"];
            changingGlobalParams[FOSParameter.tag8] = consentMain.ConsentExecuteInfo["tag8"];
            changingGlobalParams[FOSParameter.tag9] = consentMain.ConsentExecuteInfo["tag9"];
            changingGlobalParams[FOSParameter.tag10] = consentMain.ConsentExecuteInfo["tag10"];

            // setCurrentPreviewConsent, PreviewConsent and setCurrentPreviewConsentForm fetch this
            // value again and set emrinfo once more after this method returns.
            HospitalSvcRef.SingleReturnData transferedIn = this.hospitalWebService.getEmrDataString("A01", this.CurrentTargetPatient.HosType, this.CurrentTargetPatient.PatientCode, this.CurrentTargetPatient.clnDate, CurrentTargetPatient.cretno, this.CurrentPreviewConsent.formCd);
            changingGlobalParams[FOSParameter.emrinfo] = transferedIn.responseData;

            // The tags are consumed. Only the first parameter build after a caller fills tag1 to
            // tag10 carries them. In PrintConsentDocument, for example, copy 1 gets the tags and
            // copies 2 and later get empty strings.
            consentMain.ConsentExecuteInfo["tag1"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag2"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag3"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag4"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag5"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag6"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag7"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag8"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag9"] = string.Empty;
            consentMain.ConsentExecuteInfo["tag10"] = string.Empty;

            // Keys the base dictionary lacks are dropped here.
            this.ChangeGlobalParametersToNew(globalParams, changingGlobalParams);
        }

        public void ShowTempSaveConsent(IConsentMain consentMain)
        {
            // An empty or "-1" id means nothing is saved yet, so there is no stored document to
            // reopen.
            if (string.IsNullOrEmpty(this.CurrentPreviewConsent.consentMstRid) == true
                || this.CurrentPreviewConsent.consentMstRid.Equals("-1") == true)
            {
                return;
            }
            List<string> guidList = new List<string>();
            guidList.Add(this.CurrentPreviewConsent.formGuid);

            // The stored document is addressed by its row id under key "rid" through
            // GetFosStringForEpt, not by form GUID.
            Dictionary<string, string> rowKeys = new Dictionary<string, string>();
            rowKeys["rid"] = this.CurrentPreviewConsent.consentMstRid;

            // A fresh dictionary, not CreateGlobalParamsDictionary. Only the keys set below are
            // sent, and nothing is merged through ChangeGlobalParametersToNew.
            Dictionary<FOSParameter, string> globalParams = new Dictionary<FOSParameter, string>();
            if (string.IsNullOrEmpty(this.CurrentPreviewConsent.ordType) == false)
            {
                //외래 접수 환자 이외의 사용자 이름을 환자서명 란에 삽입
                if (this.CurrentPreviewConsent.ordType.Equals("O") == false)
                {
                    // For any ordType other than "O", the login user's name goes into UserName.
                    globalParams[FOSParameter.UserName] = consentMain.ConsentExecuteInfo["loginUserName"];
                }


                // 설명 의료진 정보 가져와서 현 설명정보를 대체한다.
                //User Sign 이라는 단서로 사용자명 필드에 설명자의 정보를 삽입함 
                if (this.CurrentEndUser.JobKindCd.Contains("03"))
                {
                    // This test uses Contains, not the two-character prefix used elsewhere. A
                    // JobKindCd of "0103" passes here but fails the prefix checks.
                    globalParams[FOSParameter.ExplDrName] = this.CurrentEndUser.UserName ?? string.Empty;
                    globalParams[FOSParameter.ExplDrTelNo] = this.CurrentEndUser.UserTelNo ?? string.Empty;

                    UserSignImageVO image = this.hospitalWebService.GetSignImage(CurrentEndUser.UserNo, this.consentMain.ConsentExecuteInfo["dutinstcd"]);

                    if (image != null && image.SignImage != null && image.SignImage.Length > 0)
                    {
                        globalParams[FOSParameter.ExplDrSign] = this.ImageToBase64(byteArrayToImage(image.SignImage), ImageFormat.Png) ?? string.Empty;
                    }
                }
            }

            //transferedIn Patientt YN 환자 전송내역 확인
            HospitalSvcRef.SingleReturnData transferedIn = this.hospitalWebService.getEmrDataString("A01", this.CurrentTargetPatient.HosType, this.CurrentTargetPatient.PatientCode, this.CurrentTargetPatient.clnDate, CurrentTargetPatient.cretno, this.CurrentPreviewConsent.formCd);
            globalParams[FOSParameter.emrinfo] = transferedIn.responseData;

            // Uses the rid key and the parameters above to fetch the stored document's XML.
            string xmlValue = Common.GetFosStringForEpt(rowKeys, consentMain.PluginExecuteInfo["formServiceUrl"],
                globalParams, consentMain.ConsentExecuteInfo["dutinstcd"]);



            // PreviewConsent 하기 전 이미 써버에 저장된 서식인지 체크함.
            ConsentSvcRef.SingleReturnData Result = consentWebService.CheckConsentState(int.Parse(CurrentPreviewConsent.consentMstRid), CurrentPreviewConsent.consentState);

            int resultVal = int.Parse(Result.responseData);

            if (resultVal == 1) { ZalraRia.eForm.Base.Dialog.MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            else
            {
                // Unlike PreviewConsent, this also enables every issue command before the
                // state-based button rules run.
                consentMain.PreviewConsent(xmlValue);
                consentMain.ConsentCommandCtrl.SetEnableConsentIssueCommands(true);
                consentMain.ConsentCommandCtrl.SetEnableButtonsByCurrentConsent();
                this.SetEnableByUserType();
            }
        }

        private Image byteArrayToImage(byte[] byteArrayIn)
        {
            // The stream is left open because Image.FromStream needs it for as long as the image
            // is used.
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }

        /// <summary>
        /// Temp save. It stops with a message when CheckConsentState reports 1. Otherwise it sends
        /// the form XML and data through SaveTempData under the login user and chosen department,
        /// then refreshes the list and shows the message that fits.
        /// </summary>
        public override void SaveTempConsentData(string eptXmlValue, string dataValue)
        {
            // 데이터와 이폼 xml을 보내서 DB에 저장한다.
            #region eform preview 문서 중복처리

            ConsentSvcRef.SingleReturnData Result = consentWebService.CheckConsentState(int.Parse(CurrentPreviewConsent.consentMstRid), CurrentPreviewConsent.consentState);
            int resultVal = int.Parse(Result.responseData);

            if (resultVal == 1) { ZalraRia.eForm.Base.Dialog.MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk); }
            else
            {
                string loginUserNo = this.consentMain.ConsentExecuteInfo["loginUserNo"];
                string loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                string md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
                string instCd = this.consentMain.ConsentExecuteInfo["dutinstcd"];

                UserVO user = this.hospitalWebService.GetUserInfo(loginUserNo, instCd, md_dept_cd);
                string tEndUserDeptCode = (this.CurrentEndUser == null) ? string.Empty : this.CurrentEndUser.DeptCode;

                if (string.IsNullOrEmpty(tEndUserDeptCode) == true)
                {
                    loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                    md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
                }
                else
                {
                    md_dept_cd = tEndUserDeptCode;
                }

                string patientCode = this.CurrentTargetPatient.PatientCode;
                string deptCode = this.CurrentTargetPatient.clnDeptCode;
                string hosType = this.CurrentTargetPatient.VisitType;
                string inDd = this.CurrentTargetPatient.clnDate.Replace("-", "");
                string ward = this.CurrentTargetPatient.Ward;
                string roomCd = this.CurrentTargetPatient.RoomNo;

                string formRid = this.CurrentPreviewConsent.formRid;
                string formCd = this.CurrentPreviewConsent.formCd;
                string consentMstRid = this.CurrentPreviewConsent.consentMstRid;

                int orderNo = this.CurrentTargetPatient.OrderNo;
                string dxCode = this.CurrentTargetPatient.clnDxCd;
                string dxName = this.CurrentTargetPatient.clnDxNm;

                string mainDrCd = this.CurrentTargetPatient.MainDrId;
                int cretno = 0;
                Int32.TryParse(this.CurrentTargetPatient.cretno, out cretno);

                int localFormRid, localConsentMstRid;
                this.ConvertStringToInt(formRid, consentMstRid, out localFormRid, out localConsentMstRid);

                string clientIp = System.Environment.MachineName;

                Cursor origCursor = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    string ocrCode = this.CurrentPreviewConsent.ocrCode;
                    if (string.IsNullOrEmpty(ocrCode))
                    {
                        // A consent without a tag gets one here, so a temp save always carries an
                        // OCR value (" " for "N" forms).
                        this.CurrentPreviewConsent.ocrCode = GetOcrCode();
                        ocrCode = this.CurrentPreviewConsent.ocrCode;
                    }

                    ConsentSvcRef.SingleReturnData result = consentWebService.SaveTempData(
                    loginUserNo, patientCode, deptCode, localFormRid,
                    formCd, localConsentMstRid, 0, eptXmlValue, dataValue, this.consentMain.ConsentExecuteInfo["DeviceType"], clientIp,
                    hosType, this.consentMain.ConsentExecuteInfo["dutinstcd"], inDd, ward, roomCd, orderNo, dxName, dxCode, ocrCode, cretno,
                    loginUserName, loginUserName, mainDrCd, md_dept_cd, this.consentMain.GetTotalPageCount().ToString(), "T", "P", this.CurrentTargetPatient.OpRsrvNo,
                    // true(Complete) : ECT_CMP, false (temp) : blank
                    this.m_IsComplete ? @"ELECTR_CMP" : "");

                    // The service returns the saved row id as text. A non-numeric reply throws
                    // inside the try and is rethrown.
                    localConsentMstRid = int.Parse(result.responseData);
                    // A confirm save refreshes the list with id 0. A temp save refreshes it with
                    // the new id when no multiParams queue is active, and shows its message only
                    // when printYN is "Y".
                    if (this.m_IsComplete)
                    {
                        MessageBoxDlg.Show(this, string.Format(Resources.msg_confirm_save_confirm), string.Format(Resources.msg_caption_confirm),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        consentMain.ConsentListCtrl.InquiryConsentData(0);
                    }
                    else
                    {
                        if (this.consentMain.multiParams == null)
                        {
                            consentMain.ConsentListCtrl.InquiryConsentData(localConsentMstRid);
                        }
                        if (this.consentMain.ConsentExecuteInfo["printYN"].Equals("Y"))
                        {
                            MessageBoxDlg.Show(this, string.Format(Resources.msg_temp_save_confirm), string.Format(Resources.msg_caption_confirm),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    this.Cursor = origCursor;
                }
            }

            #endregion eform preview 문서 중복처리
        }

        /// <summary>
        /// Copies back only the medical-history keys present in the parsed data. Absent keys leave
        /// the patient's values as they were.
        /// </summary>
        private void SetNewMedicalHistory(string dataXml)
        {
            Dictionary<FOSParameter, string> dicData = DataXmlToDictionary(dataXml);

            if (dicData.ContainsKey(FOSParameter.BP)) CurrentTargetPatient.Ex_bp = dicData[FOSParameter.BP];
            if (dicData.ContainsKey(FOSParameter.DM)) CurrentTargetPatient.Ex_dm = dicData[FOSParameter.DM];
            if (dicData.ContainsKey(FOSParameter.Heart)) CurrentTargetPatient.Ex_heart = dicData[FOSParameter.Heart];
            if (dicData.ContainsKey(FOSParameter.Kidney)) CurrentTargetPatient.Ex_kidney = dicData[FOSParameter.Kidney];
            if (dicData.ContainsKey(FOSParameter.Respiration)) CurrentTargetPatient.Ex_respiration = dicData[FOSParameter.Respiration];

            if (dicData.ContainsKey(FOSParameter.MedicalHistory)) CurrentTargetPatient.Ex_hx = dicData[FOSParameter.MedicalHistory];
            if (dicData.ContainsKey(FOSParameter.Allergy)) CurrentTargetPatient.Ex_allergy = dicData[FOSParameter.Allergy];
            if (dicData.ContainsKey(FOSParameter.Drug)) CurrentTargetPatient.Ex_drug = dicData[FOSParameter.Drug];
            if (dicData.ContainsKey(FOSParameter.Smoking)) CurrentTargetPatient.Ex_smoking = dicData[FOSParameter.Smoking];
            if (dicData.ContainsKey(FOSParameter.Idiosyncrasy)) CurrentTargetPatient.Ex_idio = dicData[FOSParameter.Idiosyncrasy];
            if (dicData.ContainsKey(FOSParameter.Nacrotics)) CurrentTargetPatient.Ex_nacrotics = dicData[FOSParameter.Nacrotics];
            if (dicData.ContainsKey(FOSParameter.Airway)) CurrentTargetPatient.Ex_airway = dicData[FOSParameter.Airway];
            if (dicData.ContainsKey(FOSParameter.Hemorrhage)) CurrentTargetPatient.Ex_hemorrhage = dicData[FOSParameter.Hemorrhage];
            if (dicData.ContainsKey(FOSParameter.EtcStatus)) CurrentTargetPatient.Ex_status_etc = dicData[FOSParameter.EtcStatus];

        }

        /// <summary>
        /// Reads the data XML. Root element "form-data", only its "state" child is used, and each
        /// element inside names a FOSParameter with its value in a CDATA section. For example, a BP
        /// element holding the CDATA text "120/80" becomes {BP: "120/80"}. A missing root makes
        /// docNode null.
        /// </summary>
        private static Dictionary<FOSParameter, string> DataXmlToDictionary(string dataXml)      // data xml 의 컨버트
        {

            Dictionary<FOSParameter, string> dicData;

            XmlDocument doc = new XmlDocument();
            // With no resolver, external entities and DTDs referenced by the XML are not fetched.
            doc.XmlResolver = null;
            doc.LoadXml(dataXml);

            dicData = dicData = new Dictionary<FOSParameter, string>();

            XmlNode docNode = doc.SelectSingleNode("form-data");

            foreach (XmlNode node in docNode.ChildNodes)
            {
                string XmlNodeName = string.Empty;
                string XmlNodeInnerValue = string.Empty;

                #region Key - Value 추출
                XmlElement chxNode = node as XmlElement;
                if (chxNode == null) continue;
                XmlNodeName = chxNode.Name;
                #endregion Key - Value 추출

                if (XmlNodeName.Equals("state"))
                {
                    foreach (XmlNode childItemNode in node.ChildNodes)
                    {
                        XmlElement element = childItemNode as XmlElement;
                        // Enum.Parse is case-sensitive here. An element name that is not a
                        // FOSParameter member throws ArgumentException and ends the whole
                        // conversion.
                        FOSParameter fosParameter = (FOSParameter)Enum.Parse(typeof(FOSParameter), element.Name);
                        string value = string.Empty;
                        // An element without a leading CDATA child yields "". A plain text child
                        // is not read.
                        if (element.ChildNodes.Count > 0 && element.ChildNodes[0] is XmlCDataSection)
                        {
                            value = ((XmlCDataSection)element.ChildNodes[0]).InnerText;
                        }

                        // A name that repeats keeps its last value.
                        if (dicData.ContainsKey(fosParameter)) dicData[fosParameter] = value;
                        else dicData.Add(fosParameter, value);
                    }
                }
            }
            return dicData;
        }


        /// <summary>
        /// Complete save. It uploads the exported images, signs them unless the form or
        /// m_IsComplete rules skip signing, then stores everything with SaveCompleteAll and deletes
        /// the local files. It returns false with saveResult -1 when the upload or signing throws.
        /// Handled failures return true with saveResult "-99", and success returns true with 1.
        /// </summary>
        public override bool SaveCompleteConsentData(string eptXmlValue, string dataValue, out object saveResult)
        {
            Int32 retVal = -1;
            string userSign = string.Empty;
            string sCertTarget = string.Empty;  // cert 대상문자열 = sImageFileHashValue + “^“ + sSignImageHash
            string sCertResult = "ELECTR_CMP";  // 인증 여부
            string fileSizes = string.Empty;
            try
            {
                string fileSizesTmp;
                // Upload happens before any signing. If it throws, nothing is signed or stored and
                // the method returns false.
                retVal = this.TranslateConsentToImageServer(this.exportedImageFiles, userSign, out fileSizesTmp);
                fileSizes = fileSizesTmp;
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message;
                if (ex.InnerException != null)
                {
                    errorMsg += System.Environment.NewLine + ex.InnerException.Message;
                }
                MessageBoxDlg.Show(true, string.Format(errorMsg), string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                       MessageBoxButtons.OK, MessageBoxIcon.Error);
                saveResult = retVal;
                return false;
            }
            // 인증서 사용여부에 따른 분기
            //서명 해쉬값 제외하고 FORM_CMPT_RID(상태) ‘인증완료’ 로 저장
            //Y : 인증서 사용 서식(확인저장시 인증서 입력)
            //N : 인증서 미사용(인증저장시 인증서 입력)
            if (this.consentWebService.getCertUseYn(currentPreviewConsent.formCd, this.consentMain.ConsentExecuteInfo["dutinstcd"]) == "Y")
            {
                //인증서 사용이 필요 없는 서식의 경우 인증서 필요 없음
                sCertResult = "CERTIFY_CMP";

            }
            else
            {
                // Reached only when getCertUseYn is not "Y"; "Y" sets CERTIFY_CMP without signing.
                // Signing runs only when m_IsComplete is false. A confirm save keeps "ELECTR_CMP"
                // with empty sCertTarget and userSign.
                if (!m_IsComplete)
                {
                    SignatureConfig sigObj = new SignatureConfig();
                    try
                    {
                        // 서명대상 문서 확정
                        // sCertTarget = sImageFileHashValue + “^“ + sSignImageHash


                        sCertTarget = sigObj.getSHA256ImageHash(this.exportedImageFiles, string.Empty);
                        userSign = this.ConsentImageSignature(sCertTarget, this.CurrentEndUser.UserNo, this.CurrentEndUser.UserName);
                        // Negative results map to messages: -10 means user info failed, -20 and
                        // -30 mean the server connection failed, -40 means a wrong password, and
                        // -50 and -99 mean execution failed. -35 shows nothing. Each returns true
                        // with saveResult "-99", and nothing is stored.
                        if (userSign == "-10")
                        {
                            MessageBoxDlg.Show(true, Resources.msg_sign_user_info_fail, string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }
                        if (userSign == "-20")
                        {
                            MessageBoxDlg.Show(true, Resources.msg_sign_server_connection_fail, string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }
                        if (userSign == "-30")
                        {
                            MessageBoxDlg.Show(true, Resources.msg_sign_server_connection_fail, string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }
                        if (userSign == "-35")
                        {
                            saveResult = "-99";
                            return true;
                        }
                        if (userSign == "-40")
                        {
                            MessageBoxDlg.Show(true, Resources.msg_sign_password_fail, string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }
                        if (userSign == "-50")
                        {
                            MessageBoxDlg.Show(true, Resources.msg_sign_exec_fail, string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }
                        if (userSign == "-99")
                        {
                            MessageBoxDlg.Show(true, Resources.msg_sign_exec_fail, string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }

                        retVal = 1;

                        if (!m_IsComplete)
                        {
                            sCertResult = "CERTIFY_CMP";
                        }
                    }
                    catch (Exception ex)
                    {
                        string errorMsg = ex.Message;
                        if (ex.InnerException != null)
                        {
                            errorMsg += System.Environment.NewLine + ex.InnerException.Message;
                        }
                        MessageBoxDlg.Show(true, string.Format(errorMsg), string.Format("DORLERIO e-Form Consent-" + Resources.msg_caption_fail),
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        saveResult = retVal;
                        return false;
                    }
                    // The '^' form of the image hash is what goes to SaveCompleteAll as
                    // sCertTarget.
                    sCertTarget = sigObj.getSHA256ImageHash(exportedImageFiles, "^");
                }
            }


            string loginUserNo = this.consentMain.ConsentExecuteInfo["loginUserNo"];
            string loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
            string md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
            string instCd = this.consentMain.ConsentExecuteInfo["dutinstcd"];

            UserVO user = this.hospitalWebService.GetUserInfo(loginUserNo, instCd, md_dept_cd);
            string tEndUserDeptCode = (this.CurrentEndUser == null) ? string.Empty : this.CurrentEndUser.DeptCode;

            if (string.IsNullOrEmpty(tEndUserDeptCode) == true)
            {
                loginUserName = this.consentMain.ConsentExecuteInfo["loginUserName"];
                md_dept_cd = this.consentMain.ConsentExecuteInfo["userDeptCd"];
            }
            else
            {
                md_dept_cd = tEndUserDeptCode;
            }

            string patientCode = this.CurrentTargetPatient.PatientCode;
            string deptCode = this.CurrentTargetPatient.clnDeptCode;
            string hosType = this.CurrentTargetPatient.VisitType;
            // Both dashes and slashes are stripped, so either date style arrives as yyyyMMdd.
            string inDd = this.CurrentTargetPatient.clnDate.Replace("-", "").Replace("/", "");
            string ward = this.CurrentTargetPatient.Ward;
            string roomCd = this.CurrentTargetPatient.RoomNo;

            string formRid = this.CurrentPreviewConsent.formRid;
            string formCd = this.CurrentPreviewConsent.formCd;
            string consentMstRid = this.CurrentPreviewConsent.consentMstRid;
            int rewriteConsentMstRid = this.CurrentPreviewConsent.RewriteConsentMstRid;
            int orderNo = this.CurrentTargetPatient.OrderNo;
            string dxName = this.CurrentTargetPatient.clnDxNm;
            string dxCode = this.CurrentTargetPatient.clnDxCd;
            string dschdd = this.CurrentTargetPatient.Dschdd;
            string mainDrCd = this.CurrentTargetPatient.MainDrId;
            // "C" when the certificate result is CERTIFY_CMP, otherwise "T".
            string state = (sCertResult == "CERTIFY_CMP") ? "C" : "T";
            int cretno = 0;
            Int32.TryParse(this.CurrentTargetPatient.cretno, out cretno);

            int localFormRid = 0;
            int localConsentMstRid = 0;
            this.ConvertStringToInt(formRid, consentMstRid, out localFormRid, out localConsentMstRid);

            string clientIp = System.Environment.MachineName;

            Cursor origCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // OCR 태그 재생성하지 않음. 재수정의 경우 원본 OCR 태그 유지.
                string ocrCode = this.CurrentPreviewConsent.ocrCode;
                if (string.IsNullOrEmpty(ocrCode))
                {
                    ocrCode = this.CurrentPreviewConsent.ocrCode = this.GetOcrCode();
                }
                // Sends the image JSON, the '^' hash, the signature, the file sizes in KB and the
                // certificate result together. The returned id is parsed as an integer below.
                ConsentSvcRef.SingleReturnData Result = consentWebService.SaveCompleteAll(
                    loginUserNo, patientCode, deptCode, localFormRid, formCd, localConsentMstRid, rewriteConsentMstRid,
                    eptXmlValue, dataValue, this.consentMain.ConsentExecuteInfo["DeviceType"], clientIp, hosType, this.consentMain.ConsentExecuteInfo["dutinstcd"],
                    inDd, ward, roomCd, orderNo, dxName, dxCode, ocrCode, cretno,
                    loginUserName, loginUserName, exportedImageFilesJson, sCertTarget, userSign,
                    dschdd, sCertResult, mainDrCd, md_dept_cd, this.consentMain.GetTotalPageCount().ToString(), state, "P", this.CurrentTargetPatient.OpRsrvNo,
                    fileSizes
                    );

                localConsentMstRid = int.Parse(Result.responseData);
                // With no multiParams queue, the list is refreshed with id 0 and the viewer is
                // reset further down.
                if (this.consentMain.multiParams == null)
                {
                    this.consentMain.ConsentListCtrl.InquiryConsentData(0);
                }
                // Messages and closing happen only for certified saves; ELECTR_CMP saves skip
                // them.
                if (!sCertResult.Equals("ELECTR_CMP"))
                {
                    //환자별시행 다중일 경우 마지막 경우일때만 메시지출력
                    if (consentMain.multiParams != null)
                    {
                        // In a multi-form run the last multiParams entry must hold PAGE_COUNT. The
                        // host closes when Count - 2 equals it, so 5 entries with PAGE_COUNT 3
                        // close it and 4 entries do not. A non-numeric count becomes -1.
                        int totalPageCnt = 0;
                        Dictionary<string, object> multiParamFosAndName = this.consentMain.multiParams[this.consentMain.multiParams.Count - 1];
                        if (multiParamFosAndName.ContainsKey("PAGE_COUNT"))
                        {
                            int pageCnt;
                            totalPageCnt = int.TryParse(multiParamFosAndName["PAGE_COUNT"].ToString(), out pageCnt) ? pageCnt : -1;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("연속서식 페이지오류", Resources.msg_caption_fail,
                               MessageBoxButtons.OK, MessageBoxIcon.Error);
                            saveResult = "-99";
                            return true;
                        }
                        if (this.consentMain.multiParams.Count - 2 == totalPageCnt)
                        {
                            System.Windows.Forms.MessageBox.Show("모든 서식을 저장하였습니다, 확인을 누르면 종료합니다.", string.Format(Resources.msg_caption_confirm),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.consentMain.Parent_Disposed();
                        }
                    }
                    else
                    {
                        // In a single run, Yes closes the host when printAct is "Y", otherwise it
                        // minimises the parent form. No leaves everything open.
                        DialogResult dialogResult = MessageBoxDlg.Show(this, string.Format(Resources.msg_esign_N_comp_save_confirm), string.Format(Resources.msg_caption_confirm),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (dialogResult == DialogResult.Yes)
                        {
                            if (this.consentMain.ConsentExecuteInfo["printAct"].Equals("Y"))
                            {
                                this.consentMain.Parent_Disposed();
                            }
                            else
                            {
                                this.ParentForm.WindowState = FormWindowState.Minimized;
                            }
                        }
                    }
                }
                if (this.consentMain.multiParams == null)
                {
                    this.consentMain.ReInitializeViewer();
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Cleanup runs on every exit from the try, including the "-99" return. Each '^'
                // path is deleted, and then the sidecar XML named after the first image.
                this.Cursor = origCursor;

                try
                {
                    if (!string.IsNullOrEmpty(this.exportedImageFiles))
                    {
                        string[] imageFiles = this.exportedImageFiles.Split('^');
                        if ((imageFiles != null) && (imageFiles.Length > 0))
                        {
                            FileInfo info;
                            foreach (string imageFile in imageFiles)
                            {
                                info = new FileInfo(imageFile);
                                if (info != null)
                                {
                                    info.Delete();
                                }
                            }
                            // The sidecar name replaces "_0.jpg" with ".xml", so "C:\t\abc_0.jpg"
                            // becomes "C:\t\abc.xml". If the first image does not end in "_0.jpg",
                            // the path is unchanged and the delete targets an already-removed
                            // file, which FileInfo.Delete does not treat as an error.
                            info = new FileInfo(imageFiles[0].Replace("_0.jpg", ".xml"));
                            if (info != null)
                            {
                                info.Delete();
                            }
                        }
                    }
                }
                catch (IOException ex)
                {
                    throw ex;
                }
            }
            saveResult = 1;
            return true;
        }

        /// <summary>
        /// Xpkey 서명 입력후 서명한 이미지 해쉬값을 받아서 온다.
        /// </summary>
        /// <param name="sCertTarget"></param>
        /// <returns></returns>
        private string ConsentImageSignature(string sCertTarget, string userId, string userName)
        {
            // An empty sCertTarget returns "" without contacting the signature server. An empty or
            // "-1" result from SignatureExec becomes "-50", an exception becomes "-99", and any
            // other result, including the other negative codes, is passed back as is.
            string userSign = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(sCertTarget))
                {
                    SignatureConfig sigObj = new SignatureConfig();
                    String userSignServer = "";
                    string serverUrl = this.consentMain.PluginExecuteInfo["signatureServerUrl"];
                    string serverPort = this.consentMain.PluginExecuteInfo["signatureServerPort"];

                    int iport = 0;

                    // A port that does not parse is passed as 0.
                    int.TryParse(serverPort, out iport);

                    userSignServer = sigObj.SetSignServerInfo(serverUrl, iport, userId);
                    userSign = sigObj.SignatureExec(sCertTarget, userSignServer, userName, userId, this.consentMain.saveClickPoint);

                    if (string.IsNullOrEmpty(userSign) || userSign == "-1")
                    {
                        return "-50";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxDlg.Show(true, string.Format(ex.Message), string.Format(Resources.msg_caption_confirm),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                userSign = "-99";
            }

            return userSign;
        }

        //이미지서버 정보를 토대로 확인 저장된 이미지를 이미지 서버에 저장한다.
        private int TranslateConsentToImageServer(string exportedImageFiles, string sCertResult, out string fileSizes)
        {
            // Runs only when both the JSON and the path list are non-empty. Otherwise it returns
            // -1 with empty fileSizes, and SaveCompleteConsentData continues without uploading.
            int retVal = -1;
            fileSizes = string.Empty;

            if (!string.IsNullOrEmpty(exportedImageFilesJson) && !string.IsNullOrEmpty(exportedImageFiles))
            {
                Dictionary<string, object> res = null;
                try
                {
                    // Parsed with fastJSON. Values are matched to local files by position, so the
                    // dictionary must enumerate in the order WorkExtraWithSavedImageFiles wrote
                    // them.
                    res = (fastJSON.JSON.Parse(exportedImageFilesJson) as Dictionary<string, object>);
                    if (res != null && res.Count > 0)
                    {
                        string o_path = string.Empty;
                        string o_file = string.Empty;

                        var imageFile = exportedImageFiles.Split('^');
                        int i = 0;
                        foreach (KeyValuePair<string, object> src in res)
                        {
                            if (src.Value != null && src.Value.ToString() != "")
                            {

                                o_path = string.Empty;
                                o_file = string.Empty;

                                // The value is split on '/'. The last segment is the file and the
                                // rest rejoin as the path, so "yyyyMM/dd/abc_0.jpg" gives path
                                // "yyyyMM/dd" and file "abc_0.jpg". A value with no '/' yields the
                                // path alone and an empty file name.
                                var divImg = src.Value.ToString().Split('/');
                                for (int c = 0; c < divImg.Length; c++)
                                {
                                    if (c == 0)
                                    {
                                        o_path = divImg[c];
                                    }
                                    else if (c + 1 == divImg.Length)
                                    {
                                        o_file = divImg[c];
                                    }
                                    else
                                    {
                                        o_path = o_path + "/" + divImg[c];
                                    }
                                }

                                using (var client = new WebClient())
                                {
                                    var URL_imageUploadServerUrl = this.consentMain.PluginExecuteInfo["imageUploadServerUrl"];

                                    var reqParams = new System.Collections.Specialized.NameValueCollection();
                                    // up_path rebuilds the relative server path and travels as a
                                    // query string on the POST.
                                    reqParams.Add("up_path", o_path + "/" + o_file);    //up_path
                                    client.QueryString = reqParams;

                                    // If there are more non-empty JSON values than '^' segments,
                                    // imageFile[i] throws IndexOutOfRangeException. Reading Length
                                    // of a file that does not exist throws FileNotFoundException.
                                    // Both end in the catch below, which passes them on to the
                                    // caller.
                                    FileInfo info = new FileInfo(imageFile[i]);

                                    if (i != 0)
                                    {
                                        fileSizes += ",";
                                    }

                                    if (info != null)
                                    {
                                        // Sizes are whole kilobytes, rounded down and
                                        // comma-joined: files of 2048 and 5000 bytes give "2,4".
                                        fileSizes += info.Length / 1024;
                                    }

                                    // i advances only after an upload, so each non-empty JSON
                                    // value consumes exactly one local path.
                                    byte[] responseArray = client.UploadFile(URL_imageUploadServerUrl, "POST", imageFile[i++]);
                                }
                            }
                        }

                    }
                }
                catch (Exception ex)
                {
                    throw;
                }
                retVal = 1;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the file's SHA-256 as lowercase hex. If opening or reading fails, it returns the
        /// exception message text instead of a hash.
        /// </summary>
        private string GetImageCertification(string exportedImageFile)
        {
            try
            {
                FileStream preFS = null;
                preFS = new FileStream(exportedImageFile, FileMode.Open);
                preFS.Position = 0;

                SHA256 sha = SHA256.Create();
                byte[] hashValue = sha.ComputeHash(preFS);
                preFS.Close();

                return this.byteArrayToString(hashValue);
            }
            catch (Exception ex)
            {
                string errorMsg = ex.Message;
                if (ex.InnerException != null)
                {
                    errorMsg += System.Environment.NewLine + ex.InnerException.Message;
                }
                return errorMsg;
            }
        }

        /// <summary>
        /// Writes each byte as two lowercase hex digits, so {0x0A, 0xFF} becomes "0aff" and a
        /// 32-byte hash becomes 64 characters.
        /// </summary>
        private string byteArrayToString(byte[] bStr)
        {
            string returnStr = string.Empty;
            foreach (byte aByteItem in bStr)
            {
                // byte 를 char 로 casting.한다 

                char aTmpByteItem = (char)aByteItem;

                // char 의 contents 중 정수를 추출한다.

                int aCharCode = Convert.ToInt32(aTmpByteItem);

                // 10진수를 16진수로 변경한다.

                returnStr += string.Format("{0:x2}", aCharCode);
            }

            return returnStr;
        }

        public override void WorkExtraWithSavedImageFiles(string savedImageFileDescription)
        {
            // Parses a "name=value;name=value" description. Pieces without exactly one '=' are
            // skipped, a repeated name makes Add throw, and the keys read below ("base-index",
            // "total-files", "path", "key", "extention") must be present.
            string[] descriptions = savedImageFileDescription.Split(';');
            Dictionary<string, string> descDictionary = new Dictionary<string, string>();

            foreach (string description in descriptions)
            {
                string[] nameValuePair = description.Split('=');
                if (nameValuePair.Length == 2)
                {
                    descDictionary.Add(nameValuePair[0], nameValuePair[1]);
                }
            }

            int nFirstIndex = -1;
            Int32.TryParse(descDictionary["base-index"], out nFirstIndex);

            int nTotalFileCount = -1;
            Int32.TryParse(descDictionary["total-files"], out nTotalFileCount);

            // Both strings are rebuilt only for a base index of 0 or more and a positive count.
            // Otherwise the previous values stay.
            if ((nFirstIndex > -1) && (nTotalFileCount > 0))
            {
                this.exportedImageFiles = string.Empty;
                this.exportedImageFilesJson = "{ ";

                string dateFolder = string.Empty;
                for (int i = nFirstIndex; i < (nFirstIndex + nTotalFileCount); i++)
                {
                    // With path "C:\t", key "abc", extention "jpg", base-index 0 and total-files
                    // 2, the list becomes "C:\t\abc_0.jpg^C:\t\abc_1.jpg".
                    string imageFile = string.Format("{0}\\{1}_{2}.{3}", descDictionary["path"], descDictionary["key"], i, descDictionary["extention"]);
                    this.exportedImageFiles += imageFile;

                    // The date folder is read from the clock on every iteration, so each entry
                    // carries the folder for the moment it was written.
                    dateFolder = string.Format("{0}/{1}", DateTime.Now.ToString("yyyyMM"), DateTime.Now.ToString("dd"));

                    // Each entry is "imageFileN" : "yyyyMM/dd/key_N.ext", and the separators are
                    // added only between entries, so the result is a valid JSON object.
                    this.exportedImageFilesJson += string.Format("\"imageFile{0}\" : \"{1}/{2}_{3}.{4}\"",
                        i, dateFolder, descDictionary["key"], i, descDictionary["extention"]);

                    if ((i + 1) < (nFirstIndex + nTotalFileCount))
                    {
                        this.exportedImageFiles += "^";
                        this.exportedImageFilesJson += ", ";
                    }
                }
                this.exportedImageFilesJson += " }";

                // Debug.WriteLine is compiled only into debug builds.
                System.Diagnostics.Debug.WriteLine("Debug=> exportedImageFiles: " + exportedImageFiles);
                System.Diagnostics.Debug.WriteLine("Debug=> exportedImageFilesJson: " + exportedImageFilesJson);
            }
        }

        /// <summary>
        /// A value that does not parse becomes 0, and the unsaved marker "-1" becomes -1.
        /// </summary>
        private void ConvertStringToInt(string formRid, string consentMstRid, out int formRidInt, out int consentMstRidInt)
        {
            formRidInt = 0;
            Int32.TryParse(formRid, out formRidInt);

            consentMstRidInt = 0;
            Int32.TryParse(consentMstRid, out consentMstRidInt);
        }

        /// <summary>
        /// Overwrites only keys already in the base dictionary; new keys are dropped. The base
        /// dictionary therefore fixes which parameters can be sent.
        /// </summary>
        private void ChangeGlobalParametersToNew(Dictionary<FOSParameter, string> baseGlobalParams,
            Dictionary<FOSParameter, string> changingGlobalParams)
        {
            foreach (FOSParameter param in changingGlobalParams.Keys)
            {
                if (baseGlobalParams.ContainsKey(param))
                {
                    baseGlobalParams[param] = changingGlobalParams[param];
                }
            }
        }

        /// <summary>
        /// The only user-type rule applied is the read-only / print-only narrowing below.
        /// </summary>
        private void SetEnableByUserType()
        {
            this.SetSaveButtonDisabledWhenPrintYN();
        }

        private void SetSaveButtonDisabledWhenPrintYN()
        {
            // With readOnly "Y" the whole strip is disabled. No code in this class sets
            // toolStripButtons.Enabled back to true.
            if (this.consentMain.ConsentExecuteInfo["readOnly"].Equals("Y"))
            {
                toolStripButtons.Enabled = false;
            }
            else
            {
                if (this.CurrentEndUser == null || this.CurrentPreviewConsent == null)
                {
                    return;
                }

                string printOnly = this.CurrentPreviewConsent.printOnly ?? string.Empty;
                string state = this.CurrentPreviewConsent.consentState ?? string.Empty;

                // Print-only forms keep only print. PAPER_OUT turns execute off, and ELECTR_CMP
                // turns temp save off. States are compared case-insensitively, and null values
                // count as "".
                if (printOnly.Equals("Y"))
                {
                    this.toolStripButtonPrint.Enabled = true;
                    this.toolStripButtonSaveToServer.Enabled = false;
                    this.toolStripButtonTempSaveToServer.Enabled = false;
                    this.toolStripButtonExecute.Enabled = false;
                }
                else if (state.ToUpper().Equals("PAPER_OUT"))
                {
                    this.toolStripButtonExecute.Enabled = false;
                }
                else if (state.ToUpper().Equals("ELECTR_CMP"))
                {
                    this.toolStripButtonTempSaveToServer.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 출력 가능 체크
        /// </summary>
        /// <param name="volist"></param>
        /// <returns></returns>
        private bool checkPrintablePatients(List<PatListVO> volist)
        {
            foreach (PatListVO ob in volist)
            {
                int isPrintable = this.hospitalWebService.checkPrintablePatient(this.consentMain.ConsentExecuteInfo["dutinstcd"],
                    ob.pid, ob.inDd.Replace("/", "").Replace("-", ""), ob.cretNo.ToString());
                if (isPrintable > 0)
                {
                    return false;    // 다중 출력환자정보 중 출력 불가 경우
                }
            }
            return true;
        }

        /// <summary>
        /// 선택된 환자에 대해 동의서 출력을 진행합니다.
        /// </summary>
        private void PrintConsent()
        {
            if (this.CurrentTargetPatient == null ||
                string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode) ||
                string.IsNullOrEmpty(this.CurrentTargetPatient.PatientName))
            {
                DialogResult result = MessageBox.Show(string.Format(Resources.msg_error_user_data),
                    string.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                List<PatListVO> voList = this.consentMain.PatientListCtrl.GetSelectedPatientList();

                // Exactly one selected patient prints through PrintConsentDocument, unless the
                // consent already has a saved id (neither null, empty, "-1" nor "0"). In that case
                // a message is shown and nothing prints.
                if (voList.Count == 1)
                {
                    //다중출력 이력 환자건은 출력 버튼 비활성화되어있음.... 재출력은 멀티에서 하면 빌생..
                    if (CurrentPreviewConsent.consentMstRid != null && !string.IsNullOrEmpty(CurrentPreviewConsent.consentMstRid) &&
                        !this.CurrentPreviewConsent.consentMstRid.Equals("-1") && !this.CurrentPreviewConsent.consentMstRid.Equals("0"))
                    {
                        DialogResult result = MessageBox.Show(string.Format(Resources.msg_multi_print_fail),
                        string.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    this.PrintConsentDocument();
                }
                else if (voList.Count > 0)
                {
                    // Two or more selected patients are allowed only when getMultiprintable is at
                    // least 1 for this form.
                    int isMultiprintable = this.hospitalWebService.getMultiprintable(this.consentMain.ConsentExecuteInfo["dutinstcd"], this.CurrentPreviewConsent.formCd);
                    if (isMultiprintable < 1)
                    {
                        MessageBox.Show("멀티출력 가능한 서식이 아닙니다. 전산실에 문의 하세요.");
                        return;
                    }
                    // An unprintable patient blocks the multi print only when the "6961" lookup
                    // returns a positive count. Otherwise the print continues.
                    if (!checkPrintablePatients(voList))
                    {
                        int idGroup = this.hospitalWebService.checkHardcd(this.consentMain.ConsentExecuteInfo["dutinstcd"], "6961", "Y");
                        if (idGroup > 0)
                        {
                            MessageBox.Show("다중 선택된 환자 중 출력할 수 없는 수진이력이 있습니다.\n(문의: 의무기록팀)", "확인", MessageBoxButtons.OK);
                            return;
                        }
                    }

                    //다중출력 이력 환자건은 출력 버튼 비활성화되어있음.... 재출력은 멀티에서 하면 빌생..
                    if (CurrentPreviewConsent.consentMstRid != null && !string.IsNullOrEmpty(CurrentPreviewConsent.consentMstRid) &&
                        !this.CurrentPreviewConsent.consentMstRid.Equals("-1") && !this.CurrentPreviewConsent.consentMstRid.Equals("0"))
                    {
                        DialogResult result = MessageBox.Show(string.Format(Resources.msg_multi_print_fail),
                        string.Format(Resources.msg_caption_fail), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    DialogResult result1 = MessageBox.Show(string.Format(Resources.msg_multi_print_question),
                        string.Format(Resources.msg_caption_fail), MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (result1 == DialogResult.OK)
                    {
                        // outputType "MULTI" makes SaveDataForPrintedConsent take its per-patient
                        // branch when MultiPrintConsentDocument records history.
                        this.CurrentPreviewConsent.outputType = "MULTI";
                        MultiPrintConsentDocument(voList);
                    }
                }
                else
                {
                    // With no patient selected, it prints for CurrentTargetPatient alone.
                    PrintConsentDocument();
                }
            }
        }

        /// <summary>
        /// 동의서 출력을 진행합니다
        /// </summary>
        public void PrintConsentDocument()
        {
            Dictionary<string, Dictionary<FOSParameter, string>> multiPrintParams = new Dictionary<string, Dictionary<FOSParameter, string>>();

            // One entry per copy, prntCnt in total. A count of 0 builds an empty request.
            string[] formGuidList = new string[this.CurrentPreviewConsent.prntCnt];

            //20200103 동의서 출력 장애 원인을 찾기 위해 LoggingUtility 추가
            LoggingUtility myLoggingUtility = LoggingUtility.GetLoggingUtility("ERROR", log4net.Core.Level.Error, false);

            for (int i = 0; i < this.CurrentPreviewConsent.prntCnt; i++)
            {
                // Each copy starts from a fresh base dictionary and runs SetPatientAndUser again.
                // Its two service calls repeat per copy, and only copy 1 carries tag1 to tag10.
                Dictionary<FOSParameter, string> globalParams = Common.CreateGlobalParamsDictionary(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                formGuidList[i] = this.CurrentPreviewConsent.formGuid;

                this.SetPatientAndUser(globalParams);
                // 정해진 수만큼의 서식을 출력하되, 첫 번째 서식의 경우는 새로운 OCR 태그를 생성함.
                if (i == 0)
                {
                    globalParams[FOSParameter.OCRCode] = this.CurrentPreviewConsent.ocrCode = GetOcrCode();
                    // The first copy's tag is checked for duplicates unless reprintStatus is set.
                    if (!reprintStatus)
                    {
                        int nOcrDup = this.hospitalWebService.checkOcrDup(this.consentMain.ConsentExecuteInfo["dutinstcd"], this.CurrentPreviewConsent.ocrCode);
                        if (nOcrDup > 0)
                        {
                            MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
                            this.consentMain.ClearPreviewConsent(true);
                            return;
                        }
                    }
                }
                else
                {
                    // Copies after the first carry the service's getOcrString text, or "[환자 보관용]"
                    // when it returns null, instead of the tag.
                    string result = this.consentWebService.getOcrString(this.CurrentPreviewConsent.formCd, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                    if (result == null)
                    {
                        result = "[환자 보관용]";
                    }
                    else
                    {
                        result = (result.Length < 0) ? "[환자 보관용]" : result;
                    }

                    globalParams[FOSParameter.OCRCode] = result;
                }

                if (string.IsNullOrEmpty(this.CurrentPreviewConsent.ocrCode))
                {
                    MessageBox.Show("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                    this.consentMain.ClearPreviewConsent(true);
                    return;
                }

                globalParams[FOSParameter.Device] = "P";
                globalParams[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                globalParams[FOSParameter.PrintIp] = this.consentMain.ConsentExecuteInfo["printIP"];

                // Copies 2 and 3 get the second and third print comments, and copies beyond 3 get
                // none.
                if (i == 1)
                    globalParams[FOSParameter.PrintComment] = Resources.msg_print_comment_2;
                else if (i == 2)
                    globalParams[FOSParameter.PrintComment] = Resources.msg_print_comment_3;

                // Patient name and explaining-doctor fields are blanked on every printed copy,
                // after SetPatientAndUser filled them.
                globalParams[FOSParameter.PatientName] = string.Empty;
                globalParams[FOSParameter.ExplDrName] = string.Empty;
                globalParams[FOSParameter.ExplDrTelNo] = string.Empty;
                globalParams[FOSParameter.ExplDrSign] = string.Empty;

                // Copies are keyed "1", "2", … in print order.
                multiPrintParams.Add((i + 1).ToString(), globalParams);

                //20200103 동의서 출력 장애 원인을 찾기 위해 LoggingUtility 추가
                myLoggingUtility.WriteDebug(string.Format("{0}, {1}, {2}, {3}, {4}",
                    globalParams[FOSParameter.PrintTime],
                    globalParams[FOSParameter.OCRCode],
                    globalParams[FOSParameter.PatientCode],
                    this.CurrentTargetPatient.VisitType,
                    this.CurrentPreviewConsent.consentState ?? "NULL"
                    ));
            }
            //병행 멀티 로직
            string ocrcodeValue = string.Empty;
            // GetMultiFosString also returns the OCR value it placed in the document.
            string xmlValue = Common.GetMultiFosString(formGuidList, this.consentMain.PluginExecuteInfo["formServiceUrl"],
                null, multiPrintParams, this.consentMain.ConsentExecuteInfo["dutinstcd"], out ocrcodeValue);

            // History is written only while the print flag is armed, and only if the document's
            // OCR value matches the consent's tag. A mismatch shows a message and stops before
            // both history and printing.
            if (this.consentMain.getPrintButton())
            {
                // db에 동의서 출력이력 기록함.
                if (!this.CurrentPreviewConsent.ocrCode.Equals(ocrcodeValue))
                {
                    MessageBox.Show("OCRTAG 설정 오류 발생. 전산실에 문의 하세요.");
                    return;
                }
                this.consentMain.setPageCnt(this.CurrentPreviewConsent.prntCnt);
                this.SaveDataForPrintedConsent(string.Empty);
            }

            // The host prints even when the print flag is not armed; only the history is skipped.
            this.consentMain.PrintConsentDocument(xmlValue);
        }

        /// <summary>
        /// 동의서 자동출력 서비스 용
        /// </summary>
        public void PrintDirectConsentDocument()
        {
            // Unattended print path. It returns without a message unless consent, patient and end
            // user are set and the state is UNFINISHED; a null state throws. Unlike
            // PrintConsentDocument, the history is written when the viewer reports PRINT_COMPLETE
            // (OnPrint), and every copy repeats the first copy's OCR tag.
            if (this.currentPreviewConsent == null ||
                this.CurrentTargetPatient == null ||
                this.CurrentEndUser == null)
            {
                return;
            }

            // A null state throws here.
            if (!this.currentPreviewConsent.consentState.ToUpper().Equals("UNFINISHED"))
            {
                return;
            }
            // The copy count is the form's prntCnt. When printList is set and the prntCnt setting
            // is not "-1", the setting replaces it, and a setting that does not parse makes it 0,
            // so nothing is printed.
            int 출력부수 = 0;
            출력부수 = this.CurrentPreviewConsent.prntCnt;

            int subInt = 0;
            if (!string.IsNullOrEmpty(this.consentMain.ConsentExecuteInfo["printList"]))
            {
                if (!this.consentMain.ConsentExecuteInfo["prntCnt"].Equals("-1"))
                {
                    Int32.TryParse(this.consentMain.ConsentExecuteInfo["prntCnt"].ToString(), out 출력부수);
                    // subInt starts at 1 when the count comes from the settings, which shifts the
                    // comments: with 2 copies, copy 1 gets comment 2 and copy 2 gets comment 3.
                    // Without it, copy 1 gets none.
                    subInt++;
                }
            }

            Dictionary<string, Dictionary<FOSParameter, string>> multiPrintParams = new Dictionary<string, Dictionary<FOSParameter, string>>();
            string[] formGuidList = new string[출력부수];

            string remainOCRTag = string.Empty; //출력부수가 2개 이상일때

            // Parameters are merged through ChangeGlobalParametersToNew, so Device, PrintTime,
            // PrintIp and PrintComment reach the form only if the base dictionary has those keys.
            for (int i = 0; i < 출력부수; i++)
            {
                Dictionary<FOSParameter, string> globalParams = Common.CreateGlobalParamsDictionary(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                Dictionary<FOSParameter, string> changingGlobalParams = new Dictionary<FOSParameter, string>();
                this.SetPatientAndUser(globalParams);

                // 출력물에 통상적인 정보가 있을 경우
                changingGlobalParams[FOSParameter.Device] = "P";
                changingGlobalParams[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                changingGlobalParams[FOSParameter.PrintIp] = this.consentMain.ConsentExecuteInfo["printIP"];

                // 정해진 수만큼의 서식을 출력하되, 첫 번째 서식의 경우는 새로운 OCR 태그를 생성함.
                if (i == 0)
                {
                    changingGlobalParams[FOSParameter.OCRCode] = this.CurrentPreviewConsent.ocrCode = GetOcrCode();
                    remainOCRTag = this.CurrentPreviewConsent.ocrCode;

                    // The duplicate check always runs here, whatever reprintStatus says.
                    int nOcrDup = this.hospitalWebService.checkOcrDup(this.consentMain.ConsentExecuteInfo["dutinstcd"], remainOCRTag);
                    if (nOcrDup > 0)
                    {
                        MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
                        this.consentMain.ClearPreviewConsent(true);
                        return;
                    }
                }
                else
                {
                    changingGlobalParams[FOSParameter.OCRCode] = remainOCRTag;
                }

                if (string.IsNullOrEmpty(this.CurrentPreviewConsent.ocrCode))
                {
                    MessageBox.Show("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                    this.consentMain.ClearPreviewConsent(true);
                    return;
                }

                if (subInt == 1)
                    changingGlobalParams[FOSParameter.PrintComment] = Resources.msg_print_comment_2;
                else if (subInt == 2)
                    changingGlobalParams[FOSParameter.PrintComment] = Resources.msg_print_comment_3;

                this.ChangeGlobalParametersToNew(globalParams, changingGlobalParams);
                formGuidList[i] = this.CurrentPreviewConsent.formGuid;
                multiPrintParams.Add((i + 1).ToString(), globalParams);
                subInt++;
            }
            //병행 멀티 로직
            string xmlValue = Common.GetMultiFosString(formGuidList, this.consentMain.PluginExecuteInfo["formServiceUrl"],
                null, multiPrintParams, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
            // The request goes to the host's direct-print entry, not PrintConsentDocument, and no
            // print flag is consulted here.
            this.consentMain.PrintDirect(xmlValue);
        }

        /// <summary>
        /// 다중 출력 
        /// </summary>
        /// <param name="voList"></param>
        private void MultiPrintConsentDocument(List<PatListVO> voList)
        {
            Dictionary<string, Dictionary<FOSParameter, string>> multiPrintParams = new Dictionary<string, Dictionary<FOSParameter, string>>();
            List<string> addGuidList = new List<string>();
            int Multicnt = 0;
            // Allocates one slot per patient per copy. For 2 patients and prntCnt 3 that is 6
            // entries keyed "1" to "6". A non-positive prntCnt gives 0 slots, and the inner loop
            // never runs.
            if (voList.Count > 0 && CurrentPreviewConsent.prntCnt > 0)
            {
                Multicnt = voList.Count * CurrentPreviewConsent.prntCnt;
            }
            string[] formGuidList = new string[Multicnt];
            int totalCount = 0;

            string middleValue = string.Empty;
            for (int i = 0; i < voList.Count; i++)
            {
                middleValue = string.Empty;     // middle value : ocrcode
                for (int j = 0; j < this.CurrentPreviewConsent.prntCnt; j++)
                {
                    // The patient record is fetched again for every copy, and its fields are used
                    // directly. SetPatientAndUser is not called, so doctor, sign and history
                    // fields keep their base values.
                    PatientVO vo = GetPatientByPatList(voList[i]);
                    Dictionary<FOSParameter, string> globalParams = Common.CreateGlobalParamsDictionary(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                    Dictionary<FOSParameter, string> changingGlobalParams = new Dictionary<FOSParameter, string>();
                    changingGlobalParams[FOSParameter.ImageUploadPath] = this.consentMain.PluginExecuteInfo["imageUploadPath"] + "/";
                    changingGlobalParams[FOSParameter.Device] = "P";
                    changingGlobalParams[FOSParameter.PatientCode] = vo.pid;
                    changingGlobalParams[FOSParameter.PatientSexAge] = vo.sa;
                    changingGlobalParams[FOSParameter.PatientName] = vo.patientName;
                    changingGlobalParams[FOSParameter.PatientRRN] = vo.juminNo;
                    changingGlobalParams[FOSParameter.PatientRRNOrg] = vo.orgJuminNo;
                    changingGlobalParams[FOSParameter.RoomNo] = vo.ward + "/" + vo.roomCd;
                    changingGlobalParams[FOSParameter.VisitDate] = this.SetDateFormatting(vo.inDd);
                    changingGlobalParams[FOSParameter.DeptName] = vo.deptEngAbbr;
                    changingGlobalParams[FOSParameter.FormName] = this.CurrentPreviewConsent.formPrintName;
                    changingGlobalParams[FOSParameter.MainDoctor] = vo.mainDrName;
                    changingGlobalParams[FOSParameter.PatientNameFix] = vo.patientName;

                    // 정해진 수만큼의 서식을 출력하되, 첫 번째 서식의 경우는 새로운 OCR 태그를 생성함.
                    if (j == 0)
                    {
                        // The first copy of each patient asks the service for a new tag directly,
                        // ignoring ocrtagPrntyn. A duplicate clears the preview and abandons the
                        // whole run.
                        HospitalSvcRef.SingleReturnData ocrCodeMaster = this.hospitalWebService.GetOcrTag(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                        vo.ocrCd = ocrCodeMaster.responseData;
                        int nOcrDup = this.hospitalWebService.checkOcrDup(this.consentMain.ConsentExecuteInfo["dutinstcd"], vo.ocrCd);
                        if (nOcrDup > 0)
                        {
                            MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
                            this.consentMain.ClearPreviewConsent(true);
                            return;
                        }
                        changingGlobalParams[FOSParameter.OCRCode] = vo.ocrCd;
                        // Tags and main doctors are appended in selection order with '^'.
                        // SaveDataForPrintedConsent later reads them by index. For 2 patients the
                        // result after trimming is "T1^T2".
                        CurrentPreviewConsent.multiOcrcode += vo.ocrCd + "^";
                        CurrentPreviewConsent.multiMainDrIdCd += vo.mainDrId + "^";
                        middleValue = vo.ocrCd;
                    }
                    else
                    {
                        // Later copies reuse the patient's first-copy tag.
                        changingGlobalParams[FOSParameter.OCRCode] = middleValue;
                    }

                    if (string.IsNullOrEmpty(middleValue))
                    {
                        MessageBox.Show("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                        return;
                    }
                    if (j == 1)
                        changingGlobalParams[FOSParameter.PrintComment] = Resources.msg_print_comment_2;
                    else if (j == 2)
                        changingGlobalParams[FOSParameter.PrintComment] = Resources.msg_print_comment_3;

                    changingGlobalParams[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    changingGlobalParams[FOSParameter.PrintIp] = this.consentMain.ConsentExecuteInfo["printIP"];
                    this.ChangeGlobalParametersToNew(globalParams, changingGlobalParams);
                    formGuidList[totalCount] = this.CurrentPreviewConsent.formGuid;

                    multiPrintParams.Add((totalCount + 1).ToString(), globalParams);
                    totalCount++;
                }
            }
            // Only the trailing '^' is removed. Values present before this call are kept at the
            // front.
            if (CurrentPreviewConsent.multiOcrcode.Length > 0)        //마지막 구분자 제거
            {
                CurrentPreviewConsent.multiOcrcode = CurrentPreviewConsent.multiOcrcode.Substring(0, CurrentPreviewConsent.multiOcrcode.Length - 1);
            }
            if (CurrentPreviewConsent.multiMainDrIdCd.Length > 0)
            {
                CurrentPreviewConsent.multiMainDrIdCd = CurrentPreviewConsent.multiMainDrIdCd.Substring(0, CurrentPreviewConsent.multiMainDrIdCd.Length - 1);
            }

            string XmlValue = Common.GetMultiFosString(formGuidList, this.consentMain.PluginExecuteInfo["formServiceUrl"],
                null, multiPrintParams, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
            // Unlike PrintConsentDocument, no OCR comparison is made before recording history.
            if (this.consentMain.getPrintButton())
            {
                this.consentMain.setPageCnt(this.CurrentPreviewConsent.prntCnt);
                this.SaveDataForPrintedConsent(string.Empty);
            }

            this.consentMain.PrintConsentDocument(XmlValue);
        }


        private string SetDateFormatting(string adDate)
        {
            // Only 8-character values are reformatted: "12345678" becomes "1234/56/78", and
            // "yyyy-MM-dd" passes through unchanged. A null value throws.
            if (adDate.Length == 8)
                return string.Format("{0}/{1}/{2}", adDate.Substring(0, 4), adDate.Substring(4, 2), adDate.Substring(6, 2));
            else
                return adDate;
        }

        /// <summary>
        /// The missing field's name is shown in front of the fixed Korean suffix.
        /// </summary>
        public override void OnRequiredInputViolation(string value)
        {
            MessageBox.Show(this, value + " 항목이 누락되었습니다.", Resources.msg_caption_warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public override void onEnableDrawing(bool enabled)
        {
            this.toolStripButtonPen.Checked = enabled;
            // The checked state swaps between the pressed icon in Properties.Resources and the
            // designed icon reloaded from the resource manager field.
            if (toolStripButtonPen.Checked) toolStripButtonPen.Image = global::CLIP.eForm.Consent.UI.Properties.Resources.newDrawingClick;
            else toolStripButtonPen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPen.Image")));

        }

        private void toolStripButtonDeleteAttach_Click(object sender, EventArgs e)
        {
            this.consentMain.DeleteAttach();
            // After an attachment changes the page count, the total and current page are shown
            // again.
            this.setViewerPageInit();
        }

        private void toolStripButtonInsertAttach_Click(object sender, EventArgs e)
        {
            this.consentMain.InsertAttach();
            this.setViewerPageInit();
        }

        public override void setViewerPageInit()
        {
            // The total is written before the page box here, so the TextChanged check compares
            // against the new total. In setZoomRate the order is the reverse.
            toolStripLabelTotalPages.Text = this.consentMain.GetTotalPageCount().ToString();
            toolStripTextBoxPageIndex.Text = this.consentMain.GetCurrentPageIndex().ToString();
        }

        private void toolStripButtonConfig_Click(object sender, EventArgs e)
        {
            ShowConfigDialog();
        }

        /// <summary>
        /// 공통코드 관리창 띄우는 method
        /// </summary>
        private void ShowConfigDialog()
        {
            ConfigForm configDlg = new ConfigForm();
            configDlg.ShowDialog(this);
        }

        /// <summary>
        /// This is the handler the designer wires to the config button.
        /// </summary>
        private void toolStripButtonConfig_Click_1(object sender, EventArgs e)
        {
            ShowConfigDialog();
        }

        private void ConsentCommandCtrl_Click(object sender, EventArgs e)
        {
            // Makes this control the static owner that MessageBoxDlg uses for later dialogs.
            MessageBoxDlg.MessageBoxParent = this;
        }
        public void setCurrentPreviewConsentForm(ConsentFormListVO vo, int orderNo, string inputId, string inputNm)
        {
            // Like setCurrentPreviewConsent, but it keeps the record's saved id and state, sets
            // Device "C", and after previewing starts the dual view and enables the issue
            // commands.
            this.CurrentPreviewConsent = new PreviewConsent
            {
                formRid = vo.formRid.ToString(),
                formGuid = vo.formGuid,
                formCd = vo.formCd.ToString(),
                FormName = vo.formName,
                formPrintName = vo.formPrntNm,
                prntCnt = vo.printCnt,
                consentMstRid = vo.consentMstRid.ToString(),
                consentState = vo.consentState,
                orderNo = orderNo,
                inputId = inputId,
                inputNm = inputNm,
                ReissueConsentMstRid = 0,
                RewriteConsentMstRid = 0,
                ordType = this.CurrentTargetPatient.VisitType,
                ocrtagPrntyn = vo.ocrTagPrntYn,
                userDrFlag = vo.userDrFlag,
                printOnly = vo.printOnly,
                opDiagName = vo.opDiagNm,  //수술명진단명
                drOnly=vo.DrOnly,
                opName = vo.opNm

            };

            Dictionary<FOSParameter, string> globalParams = Common.CreateGlobalParamsDictionary(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
            List<string> guidList = new List<string>() { this.CurrentPreviewConsent.formGuid };

            this.SetPatientAndUser(globalParams);
            globalParams[FOSParameter.OCRCode] = string.Empty;
            string ocrCode = GetOcrCode();
            if (string.IsNullOrEmpty(ocrCode))
            {
                MessageBox.Show("OCR 중복입니다. 다시 환자를 선택하여 주세요.");
            }
            else
            {
                int nDup = this.hospitalWebService.checkOcrDup(this.consentMain.ConsentExecuteInfo["dutinstcd"], ocrCode);
                if (nDup > 0)
                {
                    MessageBox.Show("OCRTAG 중복 발생입니다. 환자를 다시 선택하여 주십시요.");
                    this.consentMain.ClearPreviewConsent(true);
                }
                else
                {
                    globalParams[FOSParameter.OCRCode] = this.CurrentPreviewConsent.ocrCode = ocrCode;
                    globalParams[FOSParameter.Device] = "C";
                    globalParams[FOSParameter.PrintTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    globalParams[FOSParameter.SignTime] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    globalParams[FOSParameter.PrintIp] = this.consentMain.ConsentExecuteInfo["printIP"];

                    if (string.IsNullOrEmpty(this.CurrentPreviewConsent.ocrCode))
                    {
                        MessageBox.Show("OCRTAG 생성 오류. 전산실에 문의 하세요.");
                        this.consentMain.ClearPreviewConsent(true);
                    }
                    else
                    {
                        //transferedIn Patientt YN 환자 전송내역 확인
                        HospitalSvcRef.SingleReturnData transferedIn = this.hospitalWebService.getEmrDataString("A01", this.CurrentTargetPatient.HosType, this.CurrentTargetPatient.PatientCode, this.CurrentTargetPatient.clnDate, CurrentTargetPatient.cretno, this.CurrentPreviewConsent.formCd);
                        globalParams[FOSParameter.emrinfo] = transferedIn.responseData;

                        string xmlValue = Common.GetFosString(guidList, this.consentMain.PluginExecuteInfo["formServiceUrl"], globalParams, null, this.consentMain.ConsentExecuteInfo["dutinstcd"]);
                        this.SetEnableButtonsByCurrentConsent();
                        this.consentMain.PreviewConsent(xmlValue);
                        // RunConsentDualView applies the print-only, PAPER_OUT and already-saved
                        // checks before the dual view opens.
                        this.RunConsentDualView();
                        this.SetEnableConsentIssueCommands(true);
                    }
                }
            }
        }
        public void setToolstripEnabled(bool isEnabled)
        {
            // Same as SetEnableConsentIssueCommands without print, execute and the attach buttons.
            toolStripButtonFirstPage.Enabled = isEnabled;
            toolStripButtonPrevPage.Enabled = isEnabled;
            toolStripButtonNextPage.Enabled = isEnabled;
            toolStripButtonLastPage.Enabled = isEnabled;
            toolStripTextBoxPageIndex.Enabled = isEnabled;
            toolStripLabelTotalPages.Enabled = isEnabled;
            toolStripTextBoxPageIndex.Text = this.consentMain.GetCurrentPageIndex().ToString();
            toolStripLabelTotalPages.Text = this.consentMain.GetTotalPageCount().ToString();
            toolStripComboBoxZoom.Enabled = isEnabled;
            toolStripButtonDeleteAllSignData.Enabled = isEnabled;
        }

        public void setMultiParamsDualViewrStripButton()
        {
            // The fixed dual-view layout for a multiParams run: execute off, print on unless
            // outputType is "ELECTRONIC", and the close-viewer button shown.
            this.toolStripButtonExecute.Enabled = false;
            this.toolStripButtonPrint.Enabled = true;

            //출력형 일 때 라벨프린터 일 때 전자 문서는 출력불가
            if (CurrentPreviewConsent != null && CurrentPreviewConsent.outputType != null)
            {
                if (CurrentPreviewConsent.outputType.Equals("ELECTRONIC"))
                {
                    this.toolStripButtonPrint.Enabled = false;
                }
            }

            this.toolStripButtonCloseDualViewer.Visible = true;
            this.SetEnableByUserType();

            // The base is told true even though the buttons here are set the way the
            // dual-viewer-active case sets them.
            base.SetEnablementExecuteWhenDualViewerActive(true);
        }

        /// <summary>
        /// Zoom list entry. Caption is displayed through ToString, and ItemValue is passed to the
        /// host.
        /// </summary>
        private class ZoomRateDropdownItem
        {
            private string caption = string.Empty;
            private string itemValue = string.Empty;

            public ZoomRateDropdownItem()
            {
            }

            public ZoomRateDropdownItem(string caption, string itemValue)
            {
                this.caption = caption;
                this.itemValue = itemValue;
            }

            public string Caption
            {
                get
                {
                    return this.caption;
                }
                set
                {
                    this.caption = value;
                }
            }

            public string ItemValue
            {
                get
                {
                    return this.itemValue;
                }
                set
                {
                    this.itemValue = value;
                }
            }

            public override string ToString()
            {
                return this.caption;
            }
        }
    }
}
