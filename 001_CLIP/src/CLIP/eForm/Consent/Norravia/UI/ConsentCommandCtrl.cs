/*
 * Toolbar user control for the consent viewer: its buttons forward paging, zoom, drawing,
 * attachment, print, save and dual-view actions to the consent main interface obtained in OnLoad.
 * It turns buttons on and off from the consent state, the monitor layout and the print-only flag,
 * and it calls the consent and hospital web services to record prints, deletes, temporary saves
 * and complete saves. Callers must set CurrentPreviewConsent, CurrentTargetPatient and
 * CurrentEndUser before most methods run, because the save and print paths read them directly. A
 * complete save depends on an order of calls: WorkExtraWithSavedImageFiles fills
 * exportedImageFiles and exportedImageFilesJson first, then SaveCompleteConsentData uploads those
 * files, signs them, records the save and deletes them.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;
using ClipSoft.eForm.Base.Dialog;
using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.Norravia.UI;
using CLIP.eForm.Consent.Norravia.UI.ConsentSvcRef;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;
using CLIP.eForm.ImageView;

namespace CLIP.eForm.Consent.Norravia.UI
{
    /// <summary>
    /// Concrete command bar for this consent plugin; it overrides the ConsentCommandCtrlBase hooks
    /// so the shared consent main code can drive these buttons without knowing about them.
    /// </summary>
    public class ConsentCommandCtrl : ConsentCommandCtrlBase
    {
        public ConsentCommandCtrl()
        {
            // This call is required by the designer.
            InitializeComponent();
        }

        /// <summary>
        /// Each Enable* override stores the flag in the base first and then copies back the base's
        /// value, so the button always shows whatever the base kept, not the raw argument.
        /// </summary>
        public override bool EnableRedo
        {
            get { return base.EnableRedo; }
            set
            {
                base.EnableRedo = value;
                toolStripButtonRedo.Enabled = base.EnableRedo;
            }
        }

        public override bool EnableUndo
        {
            get { return base.EnableUndo; }
            set
            {
                base.EnableUndo = value;
                toolStripButtonUndo.Enabled = base.EnableUndo;
            }
        }

        public override bool EnableRemoveAll
        {
            get { return base.EnableRemoveAll; }
            set
            {
                base.EnableRemoveAll = value;
                toolStripButtonDelAllDraw.Enabled = base.EnableRemoveAll;
            }
        }

        /// <summary>
        /// Drawing can only start when this is true; SetEnableButtonsByCurrentConsent turns it on
        /// together with EnablePenConfig, and only in single-monitor mode.
        /// </summary>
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
            get { return base.EnablePenConfig; }
            set
            {
                base.EnablePenConfig = value;
                toolStripButtonPenConfig.Enabled = base.EnablePenConfig;
            }
        }

        /// <summary>
        /// Plain field wrapper; the print, delete and save methods dereference this without null
        /// checks, so it must be set before they are called.
        /// </summary>
        public PreviewConsent CurrentPreviewConsent
        {
            get { return this.currentPreviewConsent; }
            set { this.currentPreviewConsent = value; }
        }

        /// <summary>
        /// Patient whose consent is shown; its PatientCode decides whether save and print buttons
        /// can be enabled at all.
        /// </summary>
        public TargetPatient CurrentTargetPatient
        {
            get { return this.currentTargetPatient; }
            set { this.currentTargetPatient = value; }
        }

        /// <summary>
        /// Signed-in user; the save and print paths take the input id, hospital type, name and
        /// department from it.
        /// </summary>
        public EndUser CurrentEndUser
        {
            get { return this.currentEndUser; }
            set { this.currentEndUser = value; }
        }

        /// <summary>
        /// These four members let the base class read and set the save and temporary-save buttons
        /// without reaching into the tool strip.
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
        /// The DesignMode and LicenseManager check stops the designer from calling the consent main
        /// interface and web services, which only exist at run time.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode && LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                // The execute button, which opens the dual viewer, is shown only when a vertical
                // monitor is present; in single-monitor mode the consent is filled in directly in
                // this viewer.
                if (!ConsentMainControl.HasVerticalMonitor)
                {
                    toolStripButtonExecute.Visible = false;
                }
                else
                {
                    toolStripButtonExecute.Visible = true;
                }

                // consentMain has to be obtained first, because both web service clients take
                // their URLs from its PluginExecuteInfo; every click handler below uses this
                // field.
                this.consentMain = ConsentMainControl.GetConsentMainInterface(this);
                this.consentWebService = WebMethodCommon.GetConsentWebService(this.consentMain.PluginExecuteInfo["consentSvcUrl"]);
                this.hospitalWebService = WebMethodCommon.GetHospitalWebService(this.consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
                this.InitZoomRateDropdownItems();
                // Visibility events are subscribed only after the main control reports its part
                // controls as loaded, so the handlers below attach to a fully built main control.
                this.consentMain.OnLoadPartControls += new EventHandler(this.ConsentMain_OnLoadPartControls);
                this.toolStripButtons.MouseEnter += ToolStripButtons_MouseEnter;
            }
            
        }
        /// <summary>
        /// Both handlers toggle the whole command bar, so every button is blocked while the eForm
        /// control is hidden, whatever each button's own Enabled value.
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
        /// The caption is what the combo box shows through ToString, and ItemValue is what
        /// SetZoomRate receives: a percentage as text for the first four, or the keywords pagewidth
        /// and wholepage for the fit modes.
        /// </summary>
        private void InitZoomRateDropdownItems()
        {
            this.toolStripComboBoxZoom.Items.Add(new ZoomRateDropdownItem("50%", "50"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomRateDropdownItem("75%", "75"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomRateDropdownItem("100%", "100"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomRateDropdownItem("200%", "200"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomRateDropdownItem("창 너비에 맞춤", "pagewidth"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomRateDropdownItem("창 크기에 맞춤", "wholepage"));
        }

        /// <summary>
        /// Moves focus to the tool strip as soon as the pointer enters it.
        /// </summary>
        private void ToolStripButtons_MouseEnter(object sender, EventArgs e)
        {
            this.toolStripButtons.Focus();
        }

        /// <summary>
        /// The four paging buttons only forward to the main control; the page box is refreshed
        /// afterwards through OnPaging.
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
        /// Fires both when the user types and when OnPaging or setViewerPageInit write the text, so
        /// a programmatic page change also calls MoveToPageIndex; empty or non-numeric text is
        /// ignored.
        /// </summary>
        private void toolStripTextBoxPageIndex_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.toolStripTextBoxPageIndex.Text))
            {
                int pageIndex;
                int maxIndex;
                if (int.TryParse(this.toolStripTextBoxPageIndex.Text, out pageIndex) && int.TryParse(this.toolStripTextBoxPageIndex.Text, out maxIndex))
                {
                    if (pageIndex <= maxIndex)
                    {
                        this.consentMain.MoveToPageIndex(pageIndex);
                    }
                }
            }
        }

        /// <summary>
        /// SelectedItem is checked for null and type because SelectedIndexChanged also fires when
        /// the selection is cleared.
        /// </summary>
        private void toolStripComboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZoomRateDropdownItem item = this.toolStripComboBoxZoom.SelectedItem as ZoomRateDropdownItem;
            if (item != null)
            {
                this.consentMain.SetZoomRate(item.ItemValue);
            }
        }

        private void toolStripButtonPrint_Click(object sender, EventArgs e)
        {
            this.PrintConsent();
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
        /// saveClickPoint is true only for the duration of Save; ConsentImageSignature passes it to
        /// SignatureExec, so signing started from this button sees true while other save paths see
        /// false.
        /// </summary>
        private void toolStripButtonSaveToServer_Click(object sender, EventArgs e)
        {
            this.consentMain.saveClickPoint = true;
            this.consentMain.Save();
            this.consentMain.saveClickPoint = false;
        }

        private void toolStripButtonExecute_Click(object sender, EventArgs e)
        {
            this.RunConsentDualView();
        }

        /// <summary>
        /// Reads the current draw mode and inverts it, keeping the button's checked state in step
        /// with the viewer.
        /// </summary>
        private void toolStripButtonPen_Click(object sender, EventArgs e)
        {
            bool flag = this.consentMain.IsDrawMode();
            this.consentMain.EnableDrawing(!flag);
            this.toolStripButtonPen.Checked = !flag;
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
        /// Called by the main control after a page change; writing the text also raises TextChanged
        /// on the page box.
        /// </summary>
        public override void OnPaging(int currentPageIndex)
        {
            this.toolStripTextBoxPageIndex.Text = currentPageIndex.ToString();
        }

        /// <summary>
        /// Records the print on the server first, then refreshes the consent list, then counts down
        /// prints requested by the agent.
        /// </summary>
        public override void OnPrint(string value)
        {
            Cursor cursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // An empty reason is passed; SaveDataForPrintedConsent returns at once for
                // barcode-less paper output or a consent already in FNU_PRINT state.
                this.SaveDataForPrintedConsent(string.Empty);

                if (consentMain.printSaveStatus)
                {
                    // With printAct "N" the list is refreshed with -2, in any other case with 9;
                    // these values go to InquiryConsentData as they are.
                    if (!string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["printAct"]) &&
                        consentMain.ConsentExecuteInfo["printAct"].Equals("N"))
                    {
                        consentMain.ConsentListCtrl.InquiryConsentData(-2);
                    }
                    else
                    {
                        consentMain.ConsentListCtrl.InquiryConsentData(9);
                    }

                    // For agent-driven printing each completed print lowers agentCallPrintCnt; the
                    // parent is disposed only when it reaches exactly 0, so a count of 2 closes
                    // the window after the second print.
                    if (consentMain.ConsentExecuteInfo.ContainsKey("printAct") &&
                        !string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["printAct"]) &&
                        consentMain.ConsentExecuteInfo["printAct"].Equals("Y"))
                    {
                        consentMain.agentCallPrintCnt--;
                        if (consentMain.agentCallPrintCnt == 0)
                        {
                            consentMain.Parent_Disposed();
                        }
                    }
                }

                // The wait cursor is put back on both the normal and the exception path before
                // base.OnPrint runs.
                this.Cursor = cursor;
            }
            catch (Exception ex)
            {
                this.Cursor = cursor;
                throw ex;
            }
            base.OnPrint(value);
        }

        /// <summary>
        /// Enables or disables every issue-related command as a group and refreshes the current
        /// page and total page labels from the viewer.
        /// </summary>
        public override void SetEnableConsentIssueCommands(bool isIssuable)
        {
            this.toolStripButtonPrint.Enabled = isIssuable;
            this.toolStripButtonExecute.Enabled = isIssuable;
            this.toolStripButtonFirstPage.Enabled = isIssuable;
            this.toolStripButtonPrevPage.Enabled = isIssuable;
            this.toolStripButtonNextPage.Enabled = isIssuable;
            this.toolStripButtonLastPage.Enabled = isIssuable;
            this.toolStripTextBoxPageIndex.Enabled = isIssuable;
            this.toolStripLabelTotalPages.Enabled = isIssuable;
            this.toolStripTextBoxPageIndex.Text = this.consentMain.GetCurrentPageIndex().ToString();
            this.toolStripLabelTotalPages.Text = this.consentMain.GetTotalPageCount().ToString();
            this.toolStripComboBoxZoom.Enabled = isIssuable;
            this.toolStripButtonDeleteAllSignData.Enabled = isIssuable;
            this.toolStripButtonInsertAttach.Enabled = isIssuable;
            this.toolStripButtonDeleteAttach.Enabled = isIssuable;
            this.toolStripButtonSaveToServer.Enabled = isIssuable;
            this.toolStripButtonTempSaveToServer.Enabled = isIssuable;
        }

        /// <summary>
        /// A missing preview consent leaves the state empty, which matches none of the state rules
        /// below; without a patient code print and both save buttons are turned off.
        /// </summary>
        public override void SetEnableButtonsByCurrentConsent()
        {
            string state = string.Empty;
            if (this.CurrentPreviewConsent != null)
            {
                state = this.CurrentPreviewConsent.ConsentState;
            }
            if (this.CurrentTargetPatient != null && !string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode))
            {
                // Single-monitor mode enables temporary save, save, print and pen tools before the
                // state rules narrow them; dual-monitor mode enables execute, print and save
                // instead.
                if (!ConsentMainControl.HasVerticalMonitor)
                {
                    this.toolStripButtonTempSaveToServer.Enabled = true;
                    this.toolStripButtonSaveToServer.Enabled = true;
                    this.toolStripButtonPrint.Enabled = true;
                    // The state methods read CurrentPreviewConsent.RewriteConsentMstRid, so this
                    // branch expects a preview consent to be set.
                    this.SetEnableButtonsByConsentStateForSingleView(state);
                    this.EnablePenDrawing = true;
                    this.EnablePenConfig = true;
                }
                else
                {
                    this.toolStripButtonExecute.Enabled = true;
                    this.toolStripButtonPrint.Enabled = true;
                    this.SetEnableButtonsByConsentStateForDualView(state);
                    this.toolStripButtonSaveToServer.Enabled = true;
                }
            }
            else
            {
                this.toolStripButtonPrint.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonSaveToServer.Enabled = false;
            }
        }

        /// <summary>
        /// Print follows the flag except for ELECTRONIC output, where it is forced off even when
        /// enabled is true; the close-dual-viewer button shows only when enabled is false.
        /// </summary>
        public override void SetEnablementExecuteWhenDualViewerActive(bool enabled)
        {
            this.toolStripButtonExecute.Enabled = enabled;
            this.toolStripButtonPrint.Enabled = enabled;
            if (enabled)
            {
                if (this.CurrentPreviewConsent != null && this.CurrentPreviewConsent.OutputType != null &&
                    this.CurrentPreviewConsent.OutputType.Equals("ELECTRONIC"))
                {
                    this.toolStripButtonPrint.Enabled = !enabled;
                }
            }
            this.toolStripButtonCloseDualViewer.Visible = !enabled;
            // SetEnableByUserType runs after the flag is applied so the print-only and user rules
            // get the final say before the base is informed.
            this.SetEnableByUserType();
            base.SetEnablementExecuteWhenDualViewerActive(enabled);
        }

        /// <summary>
        /// Applies the dual-monitor rules: PAPER_OUT and FNU_PRINT block execute, TEMP blocks
        /// print, ELECTR_CMP and CERTIFY_CMP block both.
        /// </summary>
        private void SetEnableButtonsByConsentStateForDualView(string state)
        {
            if (state.Equals("PAPER_OUT"))
            {
                toolStripButtonExecute.Enabled = false;
            }
            else if (state.Equals("FNU_PRINT"))
            {
                toolStripButtonExecute.Enabled = false;
            }
            else if (state.Equals("TEMP"))
            {
                toolStripButtonPrint.Enabled = false;
            }
            else if (state.Equals("ELECTR_CMP") || state.Equals("CERTIFY_CMP"))
            {
                toolStripButtonExecute.Enabled = false;
                toolStripButtonPrint.Enabled = false;
            }
            // A positive rewrite id overrides the state rules: execute is turned back on and print
            // off, so a consent with state ELECTR_CMP and rewrite id 12 can be executed again but
            // not printed.
            if (CurrentPreviewConsent.RewriteConsentMstRid > 0)
            {
                toolStripButtonExecute.Enabled = true;
                toolStripButtonPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Single-monitor rules: PAPER_OUT blocks both saves and execute, FNU_PRINT also blocks
        /// print, TEMP blocks print only, ELECTR_CMP and CERTIFY_CMP block both saves and print.
        /// </summary>
        private void SetEnableButtonsByConsentStateForSingleView(string state)
        {
            if (state.Equals("PAPER_OUT"))
            {
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonExecute.Enabled = false;
            }
            else if (state.Equals("FNU_PRINT"))
            {
                this.toolStripButtonPrint.Enabled = false;
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonExecute.Enabled = false;
            }
            else if (state.Equals("TEMP"))
            {
                this.toolStripButtonPrint.Enabled = false;
            }
            else if (state.Equals("ELECTR_CMP") || state.Equals("CERTIFY_CMP"))
            {
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonPrint.Enabled = false;
            }
            // As in the dual view, a positive rewrite id re-enables both saves and disables print
            // whatever the state.
            if (this.CurrentPreviewConsent.RewriteConsentMstRid > 0)
            {
                this.toolStripButtonSaveToServer.Enabled = true;
                this.toolStripButtonTempSaveToServer.Enabled = true;
                this.toolStripButtonPrint.Enabled = false;
            }
        }

        /// <summary>
        /// Entry point used by the base class to record a consent deletion with the user's reason.
        /// </summary>
        public override void DeleteRecordOfDeleteConsent(string reasonForUseN)
        {
            this.SaveDataForDeleteConsent(reasonForUseN);
        }

        /// <summary>
        /// Records a print on the consent server, either once per selected patient for MULTI output
        /// or once for the current patient.
        /// </summary>
        private void SaveDataForPrintedConsent(string reasonForUseN)
        {
            string outputType = this.CurrentPreviewConsent.OutputType;

            // Barcode-less paper output and consents already in FNU_PRINT state are not recorded
            // again.
            if ((!string.IsNullOrEmpty(outputType) && outputType.Equals("PAPER_EXCEPT_BARCODE")) ||
                (!string.IsNullOrEmpty(this.CurrentPreviewConsent.ConsentState) &&
                 this.CurrentPreviewConsent.ConsentState.Equals("FNU_PRINT")))
            {
                return;
            }
            // MULTI is set by PrintConsent just before MultiPrintConsentDocument, which also fills
            // MultiOcrcode and MultiMainDrIdCd in selected-patient order.
            if (outputType != null && outputType.Equals("MULTI"))
            {
                Cursor cursor = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    List<HospitalSvcRef.PatListVO> list = this.consentMain.PatientListCtrl.GetSelectedPatientList;
                    string[] ocrcodeArr = null;
                    string[] mainDrIdCdArr = null;
                    // The '^'-joined lists are split so that entry j belongs to the j-th selected
                    // patient; if a list is empty, every patient falls back to the single OCR code
                    // or the current patient's main doctor.
                    if (CurrentPreviewConsent.MultiOcrcode.Length > 0)
                    {
                        ocrcodeArr = CurrentPreviewConsent.MultiOcrcode.Split('^');
                    }

                    if (CurrentPreviewConsent.MultiMainDrIdCd.Length > 0)
                    {
                        mainDrIdCdArr = CurrentPreviewConsent.MultiMainDrIdCd.Split('^');
                    }

                    for (int j = 0; j < list.Count; j++)
                    {
                        // Each selected patient is reloaded from the hospital service; null input
                        // id, hospital type or input name fall back to the signed-in user's
                        // values.
                        HospitalSvcRef.PatientVO patientByPatList = this.GetPatientByPatList(list[j]);
                        string inputId = (patientByPatList.IO_InputId == null) ? this.CurrentEndUser.UserNo : patientByPatList.IO_InputId;
                        string hosType = (patientByPatList.IO_HosType == null) ? this.CurrentEndUser.HosType : patientByPatList.IO_HosType;
                        string inputNm = (patientByPatList.IO_InputNm == null) ? this.CurrentEndUser.UserName : patientByPatList.IO_InputNm;
                        string ptId = patientByPatList.IO_Pt_ID;
                        string deptCd = patientByPatList.IO_DeptCd;
                        string visitType = patientByPatList.IO_VisitType;
                        // Dashes are removed from the admission date, so a value in yyyy-MM-dd
                        // form reaches the service as eight digits.
                        string hyear = patientByPatList.IO_ADdate.Replace("-", "");
                        string ward = patientByPatList.IO_Ward;
                        string roomNo = patientByPatList.IO_RoomNo;
                        string formRid = CurrentPreviewConsent.FormRid;
                        string formCd = CurrentPreviewConsent.FormCd;
                        string consentmstrid = CurrentPreviewConsent.ConsentMstRid;
                        int orderNo = patientByPatList.IO_OrderNo;
                        string dxNm = patientByPatList.IO_DxNm;
                        string dxCd = patientByPatList.IO_DxCd;
                        string ocrCode = (ocrcodeArr != null && !string.IsNullOrEmpty(ocrcodeArr[j])) ? ocrcodeArr[j] : CurrentPreviewConsent.Ocrcode;
                        string maindrid = (mainDrIdCdArr != null && !string.IsNullOrEmpty(mainDrIdCdArr[j])) ? mainDrIdCdArr[j] : currentTargetPatient.MainDrId;

                        int cretno = 0;
                        Int32.TryParse(patientByPatList.IO_CretNo, out cretno);
                        int formRidInt, consentMstRidInt;
                        this.ConvertStringToInt(formRid, consentmstrid, out formRidInt, out consentMstRidInt);
                        string pcName = Environment.MachineName;
                        // Version 0 and null form data are passed, and the mode is always "PRT";
                        // the returned id replaces the local one but is not used after this call.
                        consentMstRidInt = this.consentWebService.SavePrintOut(inputId, ptId, deptCd, formRidInt, formCd, consentMstRidInt, 0, null, null, "PRT", pcName, visitType, hosType, hyear, ward, roomNo, orderNo, dxNm, dxCd, ocrCode, cretno, inputNm, inputNm, maindrid);

                        var now = DateTime.Now;
                        if (CurrentPreviewConsent != null && !string.IsNullOrEmpty(CurrentPreviewConsent.Ocrtagprntyn))
                        {
                            // multiPrintExecCnt is raised only after the loop, so within one call
                            // print history goes to the hospital service for every selected
                            // patient, and later calls add none.
                            if (this.consentMain.multiPrintExecCnt < 1)
                            {
                                string printStartDt = now.ToString("yyyyMMddHHmmss");
                                hospitalWebService.insertPrintData(
                                    ocrCode,
                                    ptId,
                                    visitType,
                                    hyear,
                                    patientByPatList.IO_CretNo,
                                    inputId,
                                    deptCd,
                                    formCd,
                                    printStartDt,
                                    CurrentEndUser.DeptCode,
                                    inputId,
                                    this.consentMain.GetTotalPageCount().ToString(),
                                    this.consentMain.checkAutoPrint,
                                    CurrentPreviewConsent.Ocrtagprntyn);
                            }
                        }
                    }
                    this.consentMain.multiPrintExecCnt++;
                    this.Cursor = cursor;
                }
                catch (Exception ex)
                {
                    this.Cursor = cursor;
                    throw ex;
                }
                // After a multi print the patient selection is cleared, the viewer reset and
                // OutputType set back to null so the next print takes the single-patient path;
                // these steps are skipped if a call above throws.
                this.consentMain.PatientListCtrl.SetClearCheckBox();
                this.consentMain.ReInitializeViewer();
                CurrentPreviewConsent.OutputType = null;
            }
            else if (this.CurrentTargetPatient != null && !string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode))
            {
                string inputId = this.CurrentEndUser.UserNo;
                string hosType = this.CurrentEndUser.HosType;
                string inputNm = this.CurrentEndUser.UserName;
                string ptId = this.CurrentTargetPatient.PatientCode;
                string deptCd = this.CurrentTargetPatient.clnDeptCode;
                string visitType = this.CurrentTargetPatient.VisitType;
                string hyear = this.CurrentTargetPatient.clnDate.Replace("-", "");
                string ward = this.CurrentTargetPatient.Ward;
                string roomNo = currentTargetPatient.RoomNo;
                int orderNo = this.CurrentTargetPatient.OrderNo;
                string opdDeptCode = this.CurrentTargetPatient.OPdeptCode;
                string opdDeptName = this.CurrentTargetPatient.OPdeptName;
                string maindrid = this.CurrentTargetPatient.MainDrId;
                string formRid = this.CurrentPreviewConsent.FormRid;
                string formCd = this.CurrentPreviewConsent.FormCd;
                string consentmstrid = this.CurrentPreviewConsent.ConsentMstRid;
                string ocrCode = this.CurrentPreviewConsent.Ocrcode;

                int cretno = 0;
                Int32.TryParse(this.CurrentTargetPatient.cretno, out cretno);

                int formRidInt, consentMstRidInt;
                this.ConvertStringToInt(formRid, consentmstrid, out formRidInt, out consentMstRidInt);
                // verTmp carries the existing id as the version when the consent was already saved
                // and is not UNFINISHED: id "345" in state TEMP gives 345, id "0" or state
                // UNFINISHED gives 0.
                int verTmp = 0;
                if (consentMstRidInt > 0 && !CurrentPreviewConsent.ConsentState.ToUpper().Equals("UNFINISHED"))
                    verTmp = consentMstRidInt;
                string pcName = Environment.MachineName;
                Cursor cursor = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    consentMstRidInt = this.consentWebService.SavePrintOut(inputId, ptId, deptCd, formRidInt, formCd, consentMstRidInt, verTmp, null, null, "PRT", pcName, visitType, hosType, hyear, ward, roomNo, orderNo, opdDeptName, opdDeptCode, ocrCode, cretno, inputNm, inputNm, maindrid);
                    // Print history is written only for a first print, where verTmp is 0, and only
                    // while multiPrintExecCnt is below 1.
                    if (verTmp == 0)
                    {
                        if (CurrentPreviewConsent != null && !string.IsNullOrEmpty(CurrentPreviewConsent.Ocrtagprntyn))
                        {
                            if (this.consentMain.multiPrintExecCnt < 1)
                            {
                                var now = DateTime.Now;
                                // save print history
                                string printStartDt = now.ToString("yyyyMMddHHmmss");
                                hospitalWebService.insertPrintData(
                                    ocrCode,
                                    ptId,
                                    visitType,
                                    hyear,
                                    CurrentTargetPatient.cretno,
                                    inputId,
                                    deptCd,
                                    formCd,
                                    printStartDt,
                                    CurrentEndUser.DeptCode,
                                    inputId,
                                    this.consentMain.GetTotalPageCount().ToString(),
                                    this.consentMain.checkAutoPrint,
                                    CurrentPreviewConsent.Ocrtagprntyn);
                            }
                        }
                    }
                    // The counter rises on every recorded print, so insertPrintData runs at most
                    // once until something else resets multiPrintExecCnt.
                    this.consentMain.multiPrintExecCnt++;
                    this.Cursor = cursor;
                }
                catch (Exception ex)
                {
                    this.Cursor = cursor;
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Looks up the full patient record for a list row; slashes and dashes are removed from the
        /// indd value, and the first record returned is used.
        /// </summary>
        private HospitalSvcRef.PatientVO GetPatientByPatList(HospitalSvcRef.PatListVO patvo)
        {
            string regno = string.Empty;
            if (!string.IsNullOrEmpty(patvo.indd))
            {
                regno = patvo.indd.Replace("/", "").Replace("-", "");
            }
            HospitalSvcRef.PatientVO[] vo = hospitalWebService.GetPatientInfo(patvo.pid, regno, patvo.ordtype, patvo.orddeptcd, patvo.cretno.ToString());
            if (vo != null && vo.Length != 0)
            {
                return vo[0];
            }
            // Null comes back when the service finds nothing; callers in this class read the
            // result without a null check.
            return null;
        }

        /// <summary>
        /// Sends the deletion with the ids of the consent, its rewrite and its reissue, its current
        /// state, this machine's name and the user's reason; unparseable form or consent ids go as
        /// 0.
        /// </summary>
        private void SaveDataForDeleteConsent(string reasonForUseN)
        {
            string inputId = this.CurrentEndUser.UserNo;
            string ptId = this.CurrentTargetPatient.PatientCode;
            string deptCode = this.CurrentTargetPatient.clnDeptCode;
            string ward = this.CurrentTargetPatient.Ward;
            string roomNo = this.CurrentTargetPatient.RoomNo;
            string formRid = this.CurrentPreviewConsent.FormRid;
            string consentmstrid = this.CurrentPreviewConsent.ConsentMstRid;
            string consentState = this.CurrentPreviewConsent.ConsentState;
            int rewriteConsentMstRid = this.CurrentPreviewConsent.RewriteConsentMstRid;
            int formRidInt, consentMstRidInt;
            this.ConvertStringToInt(formRid, consentmstrid, out formRidInt, out consentMstRidInt);
            int reIssueConsentMstRid = this.CurrentPreviewConsent.ReissueConsentMstRid;
            string pcName = Environment.MachineName;
            this.consentWebService.SaveDelete(inputId, consentMstRidInt, ptId, deptCode, ward, roomNo, formRidInt, rewriteConsentMstRid, reIssueConsentMstRid, consentState, pcName, reasonForUseN);
        }

        /// <summary>
        /// Always sets the flag to false; the patient code argument is not read.
        /// </summary>
        private void SetHasMedicalHistoryInConsent(string patientCode)
        {
            this.CurrentPreviewConsent.HasMedicalHistory = false;
        }

        /// <summary>
        /// Opens the dual viewer unless the consent is print-only, already on paper (PAPER_OUT or
        /// FNU_PRINT), or the user number starts with "5000".
        /// </summary>
        public void RunConsentDualView()
        {
            bool enableRunConsent = true;
            if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null &&
                !string.IsNullOrEmpty(this.CurrentPreviewConsent.PrintOnly) &&
                this.CurrentPreviewConsent.PrintOnly.Equals("Y"))
            {
                enableRunConsent = false;
            }
            if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null &&
                !string.IsNullOrEmpty(this.CurrentPreviewConsent.ConsentState) &&
                (this.CurrentPreviewConsent.ConsentState.ToUpper().Equals("PAPER_OUT") ||
                this.CurrentPreviewConsent.ConsentState.ToUpper().Equals("FNU_PRINT")))
            {
                enableRunConsent = false;
            }
            if (this.CurrentEndUser.UserNo.Substring(0, 4).Equals("5000") && this.CurrentPreviewConsent != null)
            {
                enableRunConsent = false;
            }

            // The server state check runs even when one of the rules above has already blocked the
            // run; a result of 1 ends the method without opening anything.
            int ifdone = consentWebService.CheckConsentState(int.Parse(this.CurrentPreviewConsent.ConsentMstRid), this.CurrentPreviewConsent.ConsentState);
            if (ifdone == 1)
            {
                return;
            }
        
            if (enableRunConsent)
                this.consentMain.RunConsentDualView();
        }
        /// <summary>
        /// Shows the stored page images of a completed consent in the image viewer, reusing locally
        /// cached files and downloading the rest.
        /// </summary>
        public void ShowCompleteConsent(IConsentMain consentMain)
        {
            // ReviewConsent is called on the argument, while the download URL and the other
            // service calls use this control's own consentMain field.
            consentMain.ReviewConsent();

            ConsentSvcRef.ConsentImageVO[] array = this.consentWebService.GetConsentImage(this.CurrentPreviewConsent.ConsentMstRid);
            if (array == null || array.Length == 0)
            {
                return;
            }
            
            ImageViewCtrl imageViewerCtrl = consentMain.GetImageViewerCtrl();
            List<string> list = new List<string>();
            string downloadUrl = this.consentMain.PluginExecuteInfo["imageUploadPath"] + "/DataTempImage/";
            // Images are cached under the user's local application data folder; the folder is
            // created on first use.
            string savePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Clipsoft\\ClipSoft.eForm.Viewer\\DataTemp\\";
            DirectoryInfo di = new DirectoryInfo(savePath);
            if (!di.Exists)
            {
                di.Create();
            }
            
            foreach (ConsentSvcRef.ConsentImageVO vo in array)
            {
                if (File.Exists(savePath + vo.ImageFilename))
                {
                    // A cached file is loaded, turned into a JPEG Base64 string and disposed
                    // straight away, which releases the file lock that Image.FromFile keeps.
                    Image tImage = System.Drawing.Image.FromFile(savePath + vo.ImageFilename);
                    list.Add(ImageToBase64(tImage, ImageFormat.Jpeg));
                    tImage.Dispose();
                }
                else
                {
                    // The server name drops everything up to the first backslash and then removes
                    // the remaining backslashes: path a\b\c with file x.jpg gives b\c\x.jpg and
                    // then bcx.jpg.
                    string imgPath = vo.ImagePath + "\\" + vo.ImageFilename;
                    string serverFileName = imgPath.Substring(imgPath.IndexOf("\\") + 1).Replace("\\", "");

                    using (var client = new WebClient())
                    {
                        try
                        {
                            client.DownloadFile(downloadUrl + serverFileName, savePath + vo.ImageFilename);
                        }
                        catch (WebException)
                        {
                            // A failed download may leave a partial file, which is deleted so the
                            // existence check below treats it as missing.
                            File.Delete(savePath + vo.ImageFilename);
                        }
                        if (File.Exists(savePath + vo.ImageFilename))
                        {
                            Image tImage = System.Drawing.Image.FromFile(savePath + vo.ImageFilename);
                            list.Add(ImageToBase64(tImage, ImageFormat.Jpeg));
                            tImage.Dispose();
                        }
                        else
                        {
                            // The loop stops at the first image that cannot be obtained, so only
                            // the pages before it are shown.
                            break;
                        }
                    }
                }
            }
            // The viewer is only given images when at least one could be loaded.
            if (list.Count > 0)
                imageViewerCtrl.SetBase64Images(list);
        }

        /// <summary>
        /// Writes the image in the given format to memory and returns the bytes as Base64; the
        /// caller keeps ownership of the image and must dispose it.
        /// </summary>
        public string ImageToBase64(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                byte[] imageBytes = ms.ToArray();
                // Convert byte[] to base 64 string
                string base64String = Convert.ToBase64String(imageBytes);
                return base64String;
            }
        }

        /// <summary>
        /// Builds the form request for a new consent, fills it with patient and user values and
        /// opens it in the viewer unless the server reports it as already saved.
        /// </summary>
        public void PreviewConsent(IConsentMain consentMain)
        {
            Dictionary<string, string> globalParams = Common.CreateGlobalParamsDictionary();
            List<string> formGuidList = new List<string>();
            formGuidList.Add(CurrentPreviewConsent.FormGuid);
            // Paper states compare in lower case and call SetPatientAndUser in print mode, which
            // leaves out the signer name, the signature image and clinical fields.
            if (CurrentPreviewConsent.ConsentState.ToLower().Equals("paper_out") ||
                CurrentPreviewConsent.ConsentState.ToLower().Equals("fnu_print"))
            {
                this.SetPatientAndUser(globalParams, true);
            }
            else
            {
                this.SetPatientAndUser(globalParams, false);
            }

            // The OCR code is stored on the consent as well, so later saves and prints reuse the
            // same code.
            globalParams["IO_ocr_cd"] = CurrentPreviewConsent.Ocrcode = GetOcrCode();
            globalParams["IO_device"] = "C";
            globalParams["IO_printtime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            globalParams["IO_signdate"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            globalParams["IO_signtime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // The request string is built before the server check, so a consent reported as saved
            // still costs this step.
            string fosString = Common.GetFosString(formGuidList, consentMain.PluginExecuteInfo["formServiceUrl"],
                globalParams, null);

            // A result of 1 means the consent is already saved; a message is shown and nothing is
            // opened.
            int ifdone = consentWebService.CheckConsentState(int.Parse(this.CurrentPreviewConsent.ConsentMstRid), this.CurrentPreviewConsent.ConsentState);
            if (ifdone == 1)
            {
                MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Properties.Resources.msg_caption_confirm),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            consentMain.PreviewConsent(fosString);
            // The order matters: issue commands are enabled as a group, then the state rules
            // narrow them, then the print-only and user rules override both.
            consentMain.ConsentCommandCtrl.SetEnableConsentIssueCommands(true);
            consentMain.ConsentCommandCtrl.SetEnableButtonsByCurrentConsent();
            this.SetEnableByUserType();
        }

        /// <summary>
        /// Returns the consent's existing OCR code; otherwise asks the hospital service for a new
        /// tag only when Ocrtagprntyn is "Y", and returns an empty string in every other case.
        /// </summary>
        private string GetOcrCode()
        {
            string ocrCode = "";
            if (CurrentPreviewConsent != null && !string.IsNullOrEmpty(CurrentPreviewConsent.Ocrcode))
            {
                ocrCode = CurrentPreviewConsent.Ocrcode;
            }
            else
            {
                if (CurrentPreviewConsent != null && !string.IsNullOrEmpty(CurrentPreviewConsent.Ocrtagprntyn) &&
                    CurrentPreviewConsent.Ocrtagprntyn.Equals("Y"))
                {
                    ocrCode = hospitalWebService.GetOcrTag();
                }
            }
            return ocrCode;
        }

        /// <summary>
        /// Collects patient and user values in a separate dictionary and copies them into
        /// globalParams; only keys already present in globalParams are written, so a key missing
        /// from the form template is dropped.
        /// </summary>
        private void SetPatientAndUser(Dictionary<string, string> globalParams, bool isPrint)
        {
            Dictionary<string, string> patientAndUserParams = new Dictionary<string, string>();
            if (CurrentPreviewConsent != null)
            {
                patientAndUserParams["IO_formname"] = this.CurrentPreviewConsent.FormName;
                // In print mode the input name is left out, so a printed form carries no signer.
                if (!isPrint)
                {
                    patientAndUserParams["IO_INPUTNM"] = this.CurrentEndUser.UserName;
                }
            }
            if (this.CurrentTargetPatient != null && !string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode))
            {
                patientAndUserParams["UrlParam"] = this.consentMain.PluginExecuteInfo["imageUploadPath"] + "/";
                patientAndUserParams["IO_Pt_ID"] = this.CurrentTargetPatient.PatientCode;
                patientAndUserParams["IO_sex_age_y_m"] = this.CurrentTargetPatient.PatientSexAge;
                patientAndUserParams["IO_Pt_name"] = this.CurrentTargetPatient.PatientName;
                patientAndUserParams["IO_JuminNo"] = this.CurrentTargetPatient.PatientJuminNo;
                // Ward and room are joined with a slash, and the admission date is turned from
                // eight digits into slash form by SetDateFormatting.
                patientAndUserParams["IO_roomNo"] = this.CurrentTargetPatient.Ward + "/" +
                                                    this.CurrentTargetPatient.RoomNo;
                patientAndUserParams["IO_ADdate"] = this.SetDateFormatting(this.CurrentTargetPatient.clnDate.Replace("-", ""));
                patientAndUserParams["IO_Dept"] = this.CurrentTargetPatient.clnDeptName;
                patientAndUserParams["IO_Dept2"] = this.CurrentTargetPatient.clnDeptNameKO;
                patientAndUserParams["IO_maindr"] = this.CurrentTargetPatient.MainDrNm;
                patientAndUserParams["IO_Pt_address"] = this.CurrentTargetPatient.PatientAddr;
                patientAndUserParams["IO_Pt_tel"] = this.CurrentTargetPatient.PatientTelNo;
                patientAndUserParams["IO_Insukind"] = this.CurrentTargetPatient.Insukind;
                if (!isPrint)
                {
                    patientAndUserParams["IO_OPdept"] = this.CurrentTargetPatient.OPdeptName;
                    patientAndUserParams["IO_OPdept"] = this.CurrentTargetPatient.OPdeptName;
                    patientAndUserParams["IO_OPdr"] = this.CurrentTargetPatient.OPdrNm;
                    patientAndUserParams["IO_Dx"] = this.CurrentTargetPatient.clnDxNm;
                    // The birthday field takes the first six characters of the resident number,
                    // and only when the number is longer than six.
                    if (!string.IsNullOrEmpty(this.CurrentTargetPatient.PatientJuminNo) &&
                        this.CurrentTargetPatient.PatientJuminNo.Length > 6)
                    {
                        patientAndUserParams["IO_PT_birthday"] = this.CurrentTargetPatient.PatientJuminNo.Substring(0, 6);
                    }
                    // When the patient has no diagnosis name, the value passed in
                    // ConsentExecuteInfo is used and then cleared, so it fills only one form.
                    if (string.IsNullOrEmpty(patientAndUserParams["IO_Dx"]))
                    {
                        if (this.consentMain.ConsentExecuteInfo.ContainsKey("clnDxNm"))
                        {
                            patientAndUserParams["IO_Dx"] = this.consentMain.ConsentExecuteInfo["clnDxNm"];
                        }
                        this.consentMain.ConsentExecuteInfo["clnDxNm"] = string.Empty;
                    }
                    patientAndUserParams["IO_bp"] = this.CurrentTargetPatient.Ex_bp;
                    patientAndUserParams["IO_dm"] = this.CurrentTargetPatient.Ex_dm;
                    patientAndUserParams["IO_heart"] = this.CurrentTargetPatient.Ex_heart;
                    patientAndUserParams["IO_kidney"] = this.CurrentTargetPatient.Ex_kidney;
                    patientAndUserParams["IO_respiration"] = this.CurrentTargetPatient.Ex_respiration;
                    patientAndUserParams["IO_hx"] = this.CurrentTargetPatient.Ex_hx;
                    patientAndUserParams["IO_allergy"] = this.CurrentTargetPatient.Ex_allergy;
                    patientAndUserParams["IO_drug"] = this.CurrentTargetPatient.Ex_drug;
                    patientAndUserParams["IO_smoking"] = this.CurrentTargetPatient.Ex_smoking;
                    patientAndUserParams["IO_idio"] = this.CurrentTargetPatient.Ex_idio;
                    patientAndUserParams["IO_nacrotics"] = this.CurrentTargetPatient.Ex_nacrotics;
                    patientAndUserParams["IO_airway"] = this.CurrentTargetPatient.Ex_airway;
                    patientAndUserParams["IO_hemorrhage"] = this.CurrentTargetPatient.Ex_hemorrhage;
                    patientAndUserParams["IO_status_etc"] = this.CurrentTargetPatient.Ex_status_etc;

                    // For department code 2010300000 with visit type "O", the operating doctor
                    // field shows the main doctor instead.
                    if (this.CurrentTargetPatient.clnDeptCode.Equals("2010300000") &&
                        this.CurrentTargetPatient.VisitType.Equals("O"))
                    {
                        patientAndUserParams["IO_OPdr"] = this.CurrentTargetPatient.MainDrNm;
                    }
                }
            }
            // The signature image is fetched for the signed-in user only when not printing and is
            // sent as a PNG Base64 string.
            if (this.CurrentEndUser != null && !isPrint)
            {
                HospitalSvcRef.UserSignImageVO userSignImageVO = this.hospitalWebService.GetSignImage(this.CurrentEndUser.UserNo);
                if (userSignImageVO != null)
                {
                    patientAndUserParams["IO_SIGNIMG"] = this.ImageToBase64(this.byteArrayToImage(userSignImageVO.SignImage), ImageFormat.Png);
                }
            }
            this.ChangeGlobalParametersToNew(globalParams, patientAndUserParams);
        }

        /// <summary>
        /// Reopens a temporarily saved consent from the server by its rid; an empty id or "-1"
        /// means nothing has been saved, so the method returns.
        /// </summary>
        public void ShowTempSaveConsent(IConsentMain consentMain)
        {
            if (string.IsNullOrEmpty(CurrentPreviewConsent.ConsentMstRid) ||
                CurrentPreviewConsent.ConsentMstRid.Equals("-1"))
            {
                return;
            }
            List<string> formGuidList = new List<string>
            {
                this.CurrentPreviewConsent.FormGuid
            };

            Dictionary<string, string> epfParams = new Dictionary<string, string>();
            Dictionary<string, string> globalParams = new Dictionary<string, string>();
            epfParams.Add("rid", this.CurrentPreviewConsent.ConsentMstRid);
            // The input name is filled from the login name only for visit types other than "O" and
            // only when ConsentExecuteInfo has loginUserName.
            if (!string.IsNullOrEmpty(this.CurrentPreviewConsent.VisitType))
            {
                if (!this.CurrentPreviewConsent.VisitType.Equals("O"))
                {
                    if (this.consentMain.ConsentExecuteInfo.ContainsKey("loginUserName"))
                    {
                        globalParams["IO_INPUTNM"] = this.consentMain.ConsentExecuteInfo["loginUserName"];
                    }
                }
            }
            string fosString = Common.GetFosStringForEpt(epfParams, this.consentMain.PluginExecuteInfo["formServiceUrl"],
                globalParams);

            // As in PreviewConsent, a server result of 1 shows a message and stops before the form
            // is opened.
            int ifdone = consentWebService.CheckConsentState(int.Parse(this.CurrentPreviewConsent.ConsentMstRid), this.CurrentPreviewConsent.ConsentState);
            if (ifdone == 1)
            {
                MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Properties.Resources.msg_caption_confirm),
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            // Same enable sequence as PreviewConsent: group enable, then state rules, then
            // print-only and user rules.
            consentMain.PreviewConsent(fosString);
            consentMain.ConsentCommandCtrl.SetEnableConsentIssueCommands(true);
            consentMain.ConsentCommandCtrl.SetEnableButtonsByCurrentConsent();
            SetEnableByUserType();
        }

        /// <summary>
        /// The memory stream is not closed here; an image made by Image.FromStream needs its stream
        /// for as long as the image is used.
        /// </summary>
        private Image byteArrayToImage(byte[] byteArrayIn)
        {
            MemoryStream ms = new MemoryStream(byteArrayIn);
            Image returnImage = Image.FromStream(ms);
            return returnImage;
        }
        /// <summary>
        /// Stores the current form as a temporary save after the server confirms the consent is not
        /// already saved.
        /// </summary>
        public override void SaveTempConsentData(string eptXmlValue, string dataValue)
        {
            int ifdone = consentWebService.CheckConsentState(int.Parse(CurrentPreviewConsent.ConsentMstRid), this.CurrentPreviewConsent.ConsentState);
            if (ifdone == 1)
            {
                MessageBoxDlg.Show(this, "이미 저장된 서식 입니다.", string.Format(Properties.Resources.msg_caption_confirm),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            
            string inputId = this.CurrentEndUser.UserNo;
            string hosType = this.CurrentEndUser.HosType;
            string inputNm = this.CurrentEndUser.UserName;
            string ptId = this.CurrentTargetPatient.PatientCode;
            string deptCode = this.CurrentTargetPatient.clnDeptCode;
            string visitType = this.CurrentTargetPatient.VisitType;
            string hyear = this.CurrentTargetPatient.clnDate.Replace("-", "");
            int hhistoryid = 0;
            string ward = this.CurrentTargetPatient.Ward;
            string roomNo = this.CurrentTargetPatient.RoomNo;
            string formRid = this.CurrentPreviewConsent.FormRid;
            string formCd = this.CurrentPreviewConsent.FormCd;
            string consentmstrid = this.CurrentPreviewConsent.ConsentMstRid;
            int orderNo = this.CurrentTargetPatient.OrderNo;
            string dxNm = this.CurrentTargetPatient.clnDxNm;
            string dxCd = this.CurrentTargetPatient.clnDxCd;
            string maindrid = this.CurrentTargetPatient.MainDrId;
            string ocrCode = this.CurrentPreviewConsent.Ocrcode;
            // An OCR code is created and stored on the consent only if none exists yet, so
            // repeated temporary saves keep the same code.
            if (string.IsNullOrEmpty(ocrCode))
            {
                ocrCode = this.CurrentPreviewConsent.Ocrcode = GetOcrCode();
            }
            int cretno = 0;
            Int32.TryParse(this.CurrentTargetPatient.cretno, out cretno);

            
            int formRidInt, consentMstRidInt;
            this.ConvertStringToInt(formRid, consentmstrid, out formRidInt, out consentMstRidInt);
            string pcName = Environment.MachineName;
            Cursor cursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // hhistoryid is always 0 and the mode is "WIN"; the id returned by the service is
                // used to select the saved row in the consent list.
                consentMstRidInt = this.consentWebService.SaveTempData(inputId, ptId, deptCode, formRidInt, formCd,
                    consentMstRidInt, hhistoryid, eptXmlValue, dataValue, "WIN", pcName, visitType, hosType, hyear, ward,
                    roomNo, orderNo, dxNm, dxCd, ocrCode, cretno,
                    inputNm, inputNm, maindrid);
                // The entered medical history is copied back to the patient so the next preview of
                // this patient starts with these values.
                this.SetNewMedicalHistory(dataValue);
                this.consentMain.ConsentListCtrl.InquiryConsentData(consentMstRidInt);
                MessageBoxDlg.Show(this, Properties.Resources.msg_temp_save_confirm,
                    Properties.Resources.msg_caption_confirm, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Cursor = cursor;
            }
            catch (Exception ex)
            {
                this.Cursor = cursor;
                throw ex;
            }
        }

        /// <summary>
        /// Overwrites only the patient's history fields whose IO_ keys appear in the saved data;
        /// missing keys keep their previous value.
        /// </summary>
        private void SetNewMedicalHistory(string dataXml)
        {
            Dictionary<string, string> dataDict = DataXmlToDictionary(dataXml);
            if (dataDict.ContainsKey("IO_bp")) this.CurrentTargetPatient.Ex_bp = dataDict["IO_bp"]; 
            if (dataDict.ContainsKey("IO_dm")) this.CurrentTargetPatient.Ex_dm = dataDict["IO_dm"];
            if (dataDict.ContainsKey("IO_heart")) this.CurrentTargetPatient.Ex_heart = dataDict["IO_heart"];
            if (dataDict.ContainsKey("IO_kidney")) this.CurrentTargetPatient.Ex_kidney = dataDict["IO_kidney"];
            if (dataDict.ContainsKey("IO_respiration")) this.CurrentTargetPatient.Ex_respiration = dataDict["IO_respiration"];
            if (dataDict.ContainsKey("IO_hx")) this.CurrentTargetPatient.Ex_hx = dataDict["IO_hx"];
            if (dataDict.ContainsKey("IO_allergy")) this.CurrentTargetPatient.Ex_allergy = dataDict["IO_allergy"];
            if (dataDict.ContainsKey("IO_drug")) this.CurrentTargetPatient.Ex_drug = dataDict["IO_drug"];
            if (dataDict.ContainsKey("IO_smoking")) this.CurrentTargetPatient.Ex_smoking = dataDict["IO_smoking"];
            if (dataDict.ContainsKey("IO_idio")) this.CurrentTargetPatient.Ex_idio = dataDict["IO_idio"];
            if (dataDict.ContainsKey("IO_nacrotics")) this.CurrentTargetPatient.Ex_nacrotics = dataDict["IO_nacrotics"];
            if (dataDict.ContainsKey("IO_airway")) this.CurrentTargetPatient.Ex_airway = dataDict["IO_airway"];
            if (dataDict.ContainsKey("IO_hemorrhage")) this.CurrentTargetPatient.Ex_hemorrhage = dataDict["IO_hemorrhage"];
            if (dataDict.ContainsKey("IO_status_etc")) this.CurrentTargetPatient.Ex_status_etc = dataDict["IO_status_etc"];
        }
        /// <summary>
        /// Reads the saved form XML into a name-to-text map; only children of a state element under
        /// the form-data root are read, and each value is its first CDATA section or an empty
        /// string.
        /// </summary>
        private static Dictionary<string, string> DataXmlToDictionary(string dataXml)
        {
            Dictionary<string, string> tempDataDictionary;
            XmlDocument doc = new XmlDocument();
            // A null XmlResolver stops XmlDocument from loading external DTDs or entities while
            // parsing.
            doc.XmlResolver = null;
            doc.LoadXml(dataXml);
            tempDataDictionary = new Dictionary<string, string>();
            XmlNode rootData1 = doc.SelectSingleNode("form-data");
            foreach (XmlNode mainNode in rootData1.ChildNodes)
            {
                string name = string.Empty;
                XmlElement xmlElement = mainNode as XmlElement;
                if (xmlElement == null)
                {
                    continue;
                }
                name = xmlElement.Name;
                if (name.Equals("state"))
                {
                    foreach (XmlNode parameterNode in mainNode.ChildNodes)
                    {
                        string fields = string.Empty;
                        string values = string.Empty;
                        XmlElement xmlElement1 = parameterNode as XmlElement;
                        fields = xmlElement1.Name;
                        if (xmlElement1.ChildNodes.Count > 0 && xmlElement1.ChildNodes[0] is XmlCDataSection)
                        {
                            values = ((XmlCDataSection) xmlElement1.ChildNodes[0]).InnerText;
                        }
                        // A repeated field name keeps the last value, so
                        // <state><IO_bp><![CDATA[120/80]]></IO_bp></state> gives IO_bp = 120/80.
                        if (tempDataDictionary.ContainsKey(fields))
                        {
                            tempDataDictionary[fields] = values;
                        }
                        else
                        {
                            tempDataDictionary.Add(fields, values);
                        }
                    }
                }
            }
            return tempDataDictionary;
        }

        /// <summary>
        /// Completes a consent: uploads the exported page images, signs their hash for
        /// non-outpatient visits, sends everything to SaveCompleteAll and deletes the local files.
        /// </summary>
        public override bool SaveCompleteConsentData(string eptXmlValue, string dataValue, out object saveResult)
        {
            int iResult = -1;
            string imgCertResult = string.Empty;
            string certResult = string.Empty;
            try
            {
                // exportedImageFiles and exportedImageFilesJson must already be filled by
                // WorkExtraWithSavedImageFiles. An exception or a failed upload here ends the save
                // with false.
                iResult = this.TranslateConsentToImageServer(exportedImageFiles, certResult);
                // -99 from the upload becomes an exception so it takes the same message-and-false
                // path as any other upload error; -1 means there was nothing to upload and the
                // save goes on.
                if (iResult == -99)
                {
                    throw new WebException(Properties.Resources.msg_caption_fail);
                }
            }
            catch (Exception ex)
            {
                String _ErrMsg = ex.Message;
                if (ex.InnerException != null)
                {
                    _ErrMsg = _ErrMsg + Environment.NewLine + ex.InnerException.Message;
                }
                MessageBoxDlg.Show(true, string.Format(_ErrMsg),
                string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                saveResult = iResult;
                return false;
            }

            string strState = "ELECTR_CMP";
            SignatureConfig certManager = new SignatureConfig();
            // Only a visit type that is set and is not "O" is signed; otherwise the state stays
            // ELECTR_CMP and certResult stays empty.
            bool isElectrComp = !string.IsNullOrEmpty(CurrentTargetPatient.VisitType) && !CurrentTargetPatient.VisitType.Equals("O");
            if (isElectrComp)
            {
                try
                {
                    // The hash here is taken with an empty separator and signed; a second hash
                    // with the "^" separator is taken later for the server record.
                    imgCertResult = certManager.getSHA256ImageHash(exportedImageFiles, "");

                    certResult = this.ConsentImageSignature(imgCertResult, this.CurrentEndUser.UserNo, this.CurrentEndUser.UserName);

                    // Known error codes from ConsentImageSignature show a message (all but -35)
                    // and return true with saveResult "-99", so the caller can tell a signature
                    // failure from an upload failure, which returns false.
                    if (certResult == "-10")
                    {
                        MessageBoxDlg.Show(true, Properties.Resources.msg_sign_user_info_fail,
                            string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        saveResult = "-99";
                        return true;
                    }
                    else if (certResult == "-20")
                    {
                        MessageBoxDlg.Show(true, Properties.Resources.msg_sign_server_connection_fail,
                            string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        saveResult = "-99";
                        return true;
                    }
                    else if (certResult == "-30")
                    {
                        MessageBoxDlg.Show(true, Properties.Resources.msg_sign_server_connection_fail,
                            string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        saveResult = "-99";
                        return true;
                    }
                    else if (certResult == "-35")
                    {
                        saveResult = "-99";
                        return true;
                    }
                    else if (certResult == "-40")
                    {
                        MessageBoxDlg.Show(true, Properties.Resources.msg_sign_password_fail,
                            string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        saveResult = "-99";
                        return true;
                    }
                    else if (certResult == "-50")
                    {
                        MessageBoxDlg.Show(true, Properties.Resources.msg_sign_exec_fail,
                                string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        saveResult = "-99";
                        return true;
                    }
                    else if (certResult == "-99")
                    {
                        MessageBoxDlg.Show(true, Properties.Resources.msg_sign_exec_fail,
                            string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        saveResult = "-99";
                        return true;
                    }

                    iResult = 1;
                    // A successful signature upgrades the saved state to CERTIFY_CMP.
                    strState = "CERTIFY_CMP";
                }
                catch (Exception ex)
                {
                    String _ErrMsg = ex.Message;
                    if (ex.InnerException != null)
                    {
                        _ErrMsg = _ErrMsg + Environment.NewLine + ex.InnerException.Message;
                    }
                    MessageBoxDlg.Show(true, string.Format(_ErrMsg),
                 string.Format("CLIP e-Form Consent-" + Properties.Resources.msg_caption_fail),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    saveResult = iResult;
                    return false;
                }
            }

            imgCertResult = certManager.getSHA256ImageHash(exportedImageFiles, "^");

            string inputId = this.CurrentEndUser.UserNo;
            string hosType = this.CurrentEndUser.HosType;
            string inputNm = this.CurrentEndUser.UserName;
            string ptId = CurrentTargetPatient.PatientCode;
            string deptCode = this.CurrentTargetPatient.clnDeptCode;
            string visitType = CurrentTargetPatient.VisitType;
            // Dashes and slashes are removed from the admission date so it reaches the service as
            // digits only.
            string hyear = this.CurrentTargetPatient.clnDate.Replace("-", "").Replace("/", "");
            string ward = this.CurrentTargetPatient.Ward;
            string roomNo = this.CurrentTargetPatient.RoomNo;
            string formRid = this.CurrentPreviewConsent.FormRid;
            string formCd = this.CurrentPreviewConsent.FormCd;
            string consentmstrid = this.CurrentPreviewConsent.ConsentMstRid;
            int rewriteConsentMstRidInt = this.CurrentPreviewConsent.RewriteConsentMstRid;
            int orderNo = this.CurrentTargetPatient.OrderNo;
            string dxNm = CurrentTargetPatient.clnDxNm;
            string dxCd = CurrentTargetPatient.clnDxCd;
            string schDt = CurrentTargetPatient.Dschdd;
            string maindrid = this.CurrentTargetPatient.MainDrId;
            string ocrCode = this.CurrentPreviewConsent.Ocrcode;
            if (string.IsNullOrEmpty(ocrCode))
            {
                ocrCode = this.CurrentPreviewConsent.Ocrcode = GetOcrCode();
            }
            
            int cretno = 0;
            Int32.TryParse(this.CurrentTargetPatient.cretno, out cretno);

            int formRidInt, consentMstRidInt;
            this.ConvertStringToInt(formRid, consentmstrid, out formRidInt, out consentMstRidInt);
            string pcName = Environment.MachineName;
            Cursor cursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The image JSON, both hashes, the signature result, the discharge date and the
                // chosen state are sent together; the returned id selects the saved row in the
                // list.
                consentMstRidInt = this.consentWebService.SaveCompleteAll(inputId, ptId, deptCode, formRidInt, formCd,
                    consentMstRidInt, rewriteConsentMstRidInt, eptXmlValue, dataValue, "WIN", pcName, visitType, hosType,
                    hyear, ward, roomNo, orderNo, dxNm, dxCd, ocrCode, cretno, inputNm, inputNm, 
                    exportedImageFilesJson, imgCertResult, certResult, schDt, strState, maindrid);
                this.SetNewMedicalHistory(dataValue);
                this.consentMain.ConsentListCtrl.InquiryConsentData(consentMstRidInt);
                MessageBoxDlg.Show(this, Properties.Resources.msg_esign_N_comp_save_confirm,
                    string.Format(Properties.Resources.msg_caption_confirm), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                // The viewer is reset after a complete save, unlike a temporary save, which leaves
                // the form open.
                this.consentMain.ReInitializeViewer();
                this.Cursor = cursor;
            }
            catch (Exception ex)
            {
                this.Cursor = cursor;
                throw ex;
            }
            finally
            {
                try
                {
                    // Local images are deleted whether the save succeeded or threw; with files
                    // C:\t\k_0.jpg^C:\t\k_1.jpg both images and C:\t\k.xml are removed.
                    if (!String.IsNullOrEmpty(exportedImageFiles))
                    {
                        String[] exportedImageFileDescription = exportedImageFiles.Split('^');

                        if ((exportedImageFileDescription != null) && (exportedImageFileDescription.Length > 0))
                        {

                            foreach (string fileName in exportedImageFileDescription)
                            {
                                FileInfo file = new FileInfo(fileName);
                                if (file != null)
                                {
                                    file.Delete();
                                }
                            }

                            FileInfo xmlfile = new FileInfo(exportedImageFileDescription[0].Replace("_0.jpg", ".xml"));
                            if (xmlfile != null)
                            {
                                xmlfile.Delete();
                            }
                        }
                    }
                }
                catch (IOException exe)
                {
                    throw exe;
                }
            }

            // Reaching here means upload, optional signing and the server save all succeeded.
            saveResult = 1;
            return true;
        }
        /// <summary>
        /// Signs the given hash with the signature server named in PluginExecuteInfo; an empty
        /// target returns an empty string without contacting the server.
        /// </summary>
        private string ConsentImageSignature(string sCertTarget, string userId, string userName)
        {
            string signatureResult = string.Empty;

            try
            {
                if (!string.IsNullOrEmpty(sCertTarget))
                {
                    SignatureConfig certManager = new SignatureConfig();

                    string sSignServerInfo = "";

                    string globalSignSvrIp = this.consentMain.PluginExecuteInfo["signatureServerUrl"];
                    string globalSignSvrPort = this.consentMain.PluginExecuteInfo["signatureServerPort"];

                    int lSignSvrPort = 0;
                    // A port that cannot be parsed is passed as 0.
                    Int32.TryParse(globalSignSvrPort, out lSignSvrPort);

                    sSignServerInfo = certManager.SetSignServerInfo(globalSignSvrIp, lSignSvrPort, userId);
                    signatureResult =
                        certManager.SignatureExec(sCertTarget, sSignServerInfo, userName, userId, consentMain.saveClickPoint);

                    // An empty result or "-1" from SignatureExec is reported as "-50"; any other
                    // value, including other error codes, is returned unchanged.
                    if (string.IsNullOrEmpty(signatureResult) || signatureResult == "-1")
                    {
                        return "-50";
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxDlg.Show(true, string.Format(ex.Message),
                    string.Format(Properties.Resources.msg_caption_confirm),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Exceptions are shown to the user and turned into "-99", which
                // SaveCompleteConsentData treats as a signature failure.
                signatureResult = "-99";
            }
            return signatureResult;
        }

        /// <summary>
        /// Uploads each exported image to the image server; returns 1 after all uploads, -1 when
        /// either the JSON or the file list is empty, and -99 on any error.
        /// </summary>
        private int TranslateConsentToImageServer(string exportedImageFiles, string sCertResult)
        {
            int iResult = -1;
            if (!string.IsNullOrEmpty(exportedImageFilesJson) &&
                !string.IsNullOrEmpty(exportedImageFiles) )
            {

                Dictionary<string, object> dataDict = null;
                try
                {
                    // The JSON built by WorkExtraWithSavedImageFiles maps imageFileN to a server
                    // path; a value that does not parse to a dictionary leaves the result at 1
                    // without uploading.
                    dataDict = fastJSON.JSON.Parse(exportedImageFilesJson) as Dictionary<string, object>;

                    if (dataDict != null && dataDict.Count > 0)
                    {
                        string desDir = string.Empty;
                        string originalFileName = string.Empty;

                        string[] exportedImageFileDescription = exportedImageFiles.Split('^');
                        
                        int jj = 0;
                        foreach (KeyValuePair<string, object> item in dataDict)
                        {
                            if (item.Value != null && !String.IsNullOrEmpty(item.Value.ToString()))
                            {
                                desDir = string.Empty;
                                originalFileName = string.Empty;
                                
                                // Segments before the last are rejoined as the folder and the last
                                // is the file name, so yyyyMM/dd/k_0.jpg gives folder yyyyMM/dd
                                // and name k_0.jpg.
                                String[] jsonImageFileDescription = item.Value.ToString().Split('/');
                                
                                for (int i = 0; i < jsonImageFileDescription.Length; i++)
                                {
                                    if (i == 0)
                                    {
                                        desDir = jsonImageFileDescription[i];
                                    }
                                    else
                                    {
                                        if ((i + 1) == jsonImageFileDescription.Length)
                                        {
                                            originalFileName = jsonImageFileDescription[i];
                                        }
                                        else
                                        {
                                            desDir = desDir + "/" + jsonImageFileDescription[i];
                                        }
                                    }
                                }

                                WebClient client = new WebClient();
                                string uri = consentMain.PluginExecuteInfo["imageUploadServerUrl"];

                                NameValueCollection nvc = new NameValueCollection();
                                
                                nvc.Add("up_path", desDir + "/" + originalFileName);
                                client.QueryString = nvc;
                                
                                // jj pairs the n-th non-empty JSON entry with the n-th local path
                                // from exportedImageFiles, so both lists must stay in the same
                                // order.
                                client.UploadFile(uri, "POST", exportedImageFileDescription[jj++]);
                            }
                         }
                    }
                }
                catch (Exception)
                {
                    return iResult = -99;
                }
                iResult = 1;
            }
            return iResult;
        }

        /// <summary>
        /// Computes the SHA-256 of one file and returns it as text through byteArrayToString; on
        /// failure the exception message is returned in place of the hash.
        /// </summary>
        private string GetImageCertification(string exportedImageFile)
        {
            try
            {
                FileStream fs = null;
                fs = new FileStream(exportedImageFile, FileMode.Open);
                fs.Position = 0;
                SHA256 mySHA256 = SHA256Managed.Create();
                byte[] hashValue = mySHA256.ComputeHash(fs);
                fs.Close();
                return this.byteArrayToString(hashValue);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                if (ex.InnerException != null)
                {
                    msg += Environment.NewLine + ex.InnerException.Message;
                }
                return msg;
            }
        }

        /// <summary>
        /// Each byte is written with {0:x}, so 0x0A becomes "a" and 0xFF becomes "ff".
        /// </summary>
        private string byteArrayToString(byte[] bStr)
        {
            string convertStr = string.Empty;
            for (int i = 0; i < bStr.Length; i++)
            {
                char c = (char)bStr[i];
                int tmpInt = Convert.ToInt32(c);
                convertStr += string.Format("{0:x}", tmpInt);
            }
            return convertStr;
        }

        /// <summary>
        /// Parses the exporter's "name=value;" description and rebuilds both the local file list
        /// and the upload JSON that SaveCompleteConsentData needs.
        /// </summary>
        public override void WorkExtraWithSavedImageFiles(string savedImageFileDescription)
        {
            string[] array = savedImageFileDescription.Split(';');
            Dictionary<string, string> tempDataDictionary = new Dictionary<string, string>();
            foreach (string pair in array)
            {
                string[] nameValue = pair.Split('=');
                // Parts without exactly one '=' are skipped; a repeated name makes Add throw, and
                // path, key, extention, base-index and total-files must all be present.
                if (nameValue.Length == 2)
                {
                    tempDataDictionary.Add(nameValue[0], nameValue[1]);
                }
            }
            int indexValue = -1;
            Int32.TryParse(tempDataDictionary["base-index"], out indexValue);
            int totalValue = -1;
            Int32.TryParse(tempDataDictionary["total-files"], out totalValue);
            // With base-index 0, total-files 2, path C:\t, key k and extention jpg the files
            // become C:\t\k_0.jpg^C:\t\k_1.jpg and the JSON maps imageFile0 and imageFile1 to
            // yyyyMM/dd/k_0.jpg and yyyyMM/dd/k_1.jpg; out-of-range counts leave the previous
            // values in place.
            if (indexValue > -1 && totalValue > 0)
            {
                exportedImageFiles = string.Empty;
                exportedImageFilesJson = "{ ";
                string savetDatetime = string.Empty;
                for (int i = indexValue; i < indexValue + totalValue; i++)
                {
                    string imgFilename = string.Format("{0}\\{1}_{2}.{3}", tempDataDictionary["path"],
                        tempDataDictionary["key"], i,
                        tempDataDictionary["extention"]);
                    exportedImageFiles += imgFilename;
                    // The year-month/day folder is read from the clock for every file.
                    savetDatetime = string.Format("{0}/{1}", DateTime.Now.ToString("yyyyMM"), DateTime.Now.ToString("dd"));
                    exportedImageFilesJson += String.Format("\"imageFile{0}\" : \"{1}/{2}_{3}.{4}\"", i, savetDatetime, tempDataDictionary["key"], i,
                        tempDataDictionary["extention"]);
                    if ((i + 1) < (indexValue + totalValue))
                    {
                        exportedImageFiles += "^";
                        exportedImageFilesJson += ", ";
                    }
                }
                exportedImageFilesJson += " }";
                
                Debug.WriteLine("Debug=> exportedImageFiles: " + exportedImageFiles);
                Debug.WriteLine("Debug=> exportedImageFilesJson: " + exportedImageFilesJson);
            }
        }
        /// <summary>
        /// Text that does not parse becomes 0, so callers send 0 to the services for a missing or
        /// non-numeric form or consent id.
        /// </summary>
        private void ConvertStringToInt(string formRid, string consentMstRid, out int formRidInt,
            out int consentMstRidInt)
        {
            formRidInt = 0;
            Int32.TryParse(formRid, out formRidInt);
            consentMstRidInt = 0;
            Int32.TryParse(consentMstRid, out consentMstRidInt);
        }
        /// <summary>
        /// Overwrites only keys that already exist in the base dictionary; new keys in the changing
        /// dictionary are ignored.
        /// </summary>
        private void ChangeGlobalParametersToNew(Dictionary<string, string> baseGlobalParams, Dictionary<string, string> changingGlobalParams)
        {
            foreach (string key in changingGlobalParams.Keys)
            {
                if (baseGlobalParams.ContainsKey(key))
                {
                    baseGlobalParams[key] = changingGlobalParams[key];
                }
            }
        }
        private void SetEnableByUserType()
        {
            this.SetSaveButtonDisabledWhenPrintYN();
        }
        /// <summary>
        /// Final override of the save and print buttons: print-only consents and PAPER_OUT consents
        /// can only be printed, and any other state except UNFINISHED cannot be printed.
        /// </summary>
        private void SetSaveButtonDisabledWhenPrintYN()
        {
            if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null &&
                !string.IsNullOrEmpty(this.CurrentPreviewConsent.PrintOnly) && this.CurrentPreviewConsent.PrintOnly.Equals("Y"))
            {
                this.toolStripButtonPrint.Enabled = true;
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonExecute.Enabled = false;
            }
            else if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null &&
                     !string.IsNullOrEmpty(this.CurrentPreviewConsent.ConsentState) && this.CurrentPreviewConsent.ConsentState.ToUpper().Equals("PAPER_OUT"))
            {
                this.toolStripButtonPrint.Enabled = true;
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonExecute.Enabled = false;
            }
            else if (this.CurrentEndUser != null && this.CurrentPreviewConsent != null &&
                     !string.IsNullOrEmpty(this.CurrentPreviewConsent.ConsentState) && !this.CurrentPreviewConsent.ConsentState.ToUpper().Equals("UNFINISHED"))
            {
                this.toolStripButtonPrint.Enabled = false;
            }
            // Users whose number starts with "5000" are limited to printing whenever PrintOnly has
            // any value; this check needs CurrentEndUser and a user number of at least four
            // characters.
            if (this.CurrentEndUser.UserNo.Substring(0, 4).Equals("5000") && this.CurrentPreviewConsent != null && !string.IsNullOrEmpty(this.CurrentPreviewConsent.PrintOnly))
            {
                this.toolStripButtonPrint.Enabled = true;
                this.toolStripButtonSaveToServer.Enabled = false;
                this.toolStripButtonTempSaveToServer.Enabled = false;
                this.toolStripButtonExecute.Enabled = false;
            }
        }

        /// <summary>
        /// Chooses between single and multi printing from the patient list selection, after
        /// checking that a patient with code and name is loaded.
        /// </summary>
        private void PrintConsent()
        {
            if (this.CurrentTargetPatient == null || string.IsNullOrEmpty(this.CurrentTargetPatient.PatientCode) ||
                string.IsNullOrEmpty(this.CurrentTargetPatient.PatientName))
            {
                DialogResult dialogResult = MessageBox.Show(string.Format(Properties.Resources.msg_error_user_data),
                    string.Format(Properties.Resources.msg_caption_fail), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            List<HospitalSvcRef.PatListVO> list = this.consentMain.PatientListCtrl.GetSelectedPatientList;
            // Exactly one selected patient is rejected with a message that multi printing needs
            // two or more; no selection at all falls through to a single print.
            if (list.Count == 1)
            {
                MessageBox.Show(string.Format("멀티출력은 두명이상 선택하여 주십시오."),
                    string.Format(Properties.Resources.msg_caption_fail), MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return;
            }
            if (list.Count > 1)
            {
                // Multi printing is allowed only for a consent that has not been saved, meaning an
                // id that is null, empty, "-1" or "0".
                if (CurrentPreviewConsent.ConsentMstRid != null &&
                    !string.IsNullOrEmpty(CurrentPreviewConsent.ConsentMstRid) &&
                    !CurrentPreviewConsent.ConsentMstRid.Equals("-1") &&
                    !CurrentPreviewConsent.ConsentMstRid.Equals("0"))
                {
                    DialogResult dialogResult = MessageBox.Show(string.Format(Properties.Resources.msg_multi_print_fail),
                        string.Format(Properties.Resources.msg_caption_fail), MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return;
                }
                CurrentPreviewConsent.OutputType = "MULTI";
                MultiPrintConsentDocument(list);
            }
            else
            {
                PrintConsentDocument();
            }
        }
        /// <summary>
        /// Builds one print document per copy in PrntCnt, each with its own parameter set, and
        /// sends them to the viewer as one multi-form request.
        /// </summary>
        public void PrintConsentDocument()
        {
            Dictionary<string, Dictionary<string, string>> tmpPrintDocuments = new Dictionary<string, Dictionary<string, string>>();
            string[] tmpFormGuidList = new string[this.CurrentPreviewConsent.PrntCnt];
            int tmpGidIdx = 0;
            string tmpOcrCode = string.Empty;
                
            for (int i = 0; i < this.CurrentPreviewConsent.PrntCnt; i++)
            {
                Dictionary<string, string> tmpGlobalParams = Common.CreateGlobalParamsDictionary();
                Dictionary<string, string> tmpPatientAndUserParams = new Dictionary<string, string>();

                this.SetPatientAndUser(tmpGlobalParams, true);
                
                tmpPatientAndUserParams["IO_device"] = "P";
                tmpPatientAndUserParams["IO_printtime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // Only the first copy fetches an OCR code; later copies reuse it, so every copy of
                // one print carries the same code.
                if (i == 0)
                {
                    tmpPatientAndUserParams["IO_ocr_cd"] = CurrentPreviewConsent.Ocrcode = GetOcrCode();
                    tmpOcrCode = CurrentPreviewConsent.Ocrcode;
                }  
                else
                {
                    tmpPatientAndUserParams["IO_ocr_cd"] = tmpOcrCode;
                }

                // The second and third copies get their own print comments; the first and any
                // beyond the third get none.
                if (i == 1)
                    tmpPatientAndUserParams["IO_print_comment"] = Properties.Resources.msg_print_comment_2;
                else if (i == 2)
                    tmpPatientAndUserParams["IO_print_comment"] = Properties.Resources.msg_print_comment_3;

                ChangeGlobalParametersToNew(tmpGlobalParams, tmpPatientAndUserParams);
                    
                tmpFormGuidList[tmpGidIdx] = this.CurrentPreviewConsent.FormGuid;
                // Documents are keyed "1", "2", … in copy order, so PrntCnt 3 gives keys 1 to 3.
                tmpPrintDocuments.Add((tmpGidIdx + 1).ToString(), tmpGlobalParams);
                ++tmpGidIdx;
                    
            }
            string fosString = Common.GetMultiFosString(tmpFormGuidList, this.consentMain.PluginExecuteInfo["formServiceUrl"], null, tmpPrintDocuments);
            this.consentMain.PrintConsentDocument(fosString);
        }
        /// <summary>
        /// Prints straight away without a dialog, only for an UNFINISHED consent with a patient and
        /// a user set.
        /// </summary>
        public void PrintDirectConsentDocument()
        {
            if (!(this.currentPreviewConsent != null && this.CurrentTargetPatient != null)) return;
            if (this.CurrentEndUser == null) return;
            if(!this.currentPreviewConsent.ConsentState.ToUpper().Equals("UNFINISHED")) return;

            int tmpTotalPrintCount = 0;
            tmpTotalPrintCount = CurrentPreviewConsent.PrntCnt;
            int tmpInformedConsentCode = 0;
            
            // When a printList is given together with a prntCnt other than "-1", that count
            // replaces PrntCnt and the comment counter starts at 1 instead of 0; a prntCnt that
            // does not parse gives a count of 0 and an empty request.
            if (consentMain.ConsentExecuteInfo.ContainsKey("printList") &&
                !string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["printList"]))
            {
                if (consentMain.ConsentExecuteInfo.ContainsKey("prntCnt") &&
                    !string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["prntCnt"]) &&
                    !consentMain.ConsentExecuteInfo["prntCnt"].ToString().Equals("-1"))
                {
                    Int32.TryParse(consentMain.ConsentExecuteInfo["prntCnt"].ToString(), out tmpTotalPrintCount);
                    tmpInformedConsentCode++;
                }
            }
            
            
            Dictionary<string, Dictionary<string, string>> tmpPrintDocuments = new Dictionary<string, Dictionary<string, string>>();
            string[] tmpFormGuidList = new string[tmpTotalPrintCount];
            string tmpOcrCode = string.Empty;

            for (int i = 0; i < tmpTotalPrintCount; i++)
            {
                Dictionary<string, string> tmpGlobalParams = Common.CreateGlobalParamsDictionary();
                Dictionary<string, string> tmpPatientAndUserParams = new Dictionary<string, string>();

                this.SetPatientAndUser(tmpGlobalParams, true);
                
                tmpPatientAndUserParams["IO_device"] = "P";
                tmpPatientAndUserParams["IO_printtime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                if (i == 0)
                {
                    tmpPatientAndUserParams["IO_ocr_cd"] = CurrentPreviewConsent.Ocrcode = GetOcrCode();
                    tmpOcrCode = CurrentPreviewConsent.Ocrcode;
                }  
                else
                {
                    tmpPatientAndUserParams["IO_ocr_cd"] = tmpOcrCode;
                }
                
                // The counter rises with each copy: starting at 0 with three copies gives no
                // comment, comment 2, comment 3; starting at 1 with two copies gives comment 2,
                // comment 3.
                if (tmpInformedConsentCode == 1)
                    tmpPatientAndUserParams["IO_print_comment"] = Properties.Resources.msg_print_comment_2;
                else if (tmpInformedConsentCode == 2)
                    tmpPatientAndUserParams["IO_print_comment"] = Properties.Resources.msg_print_comment_3;

                ChangeGlobalParametersToNew(tmpGlobalParams, tmpPatientAndUserParams);
                    
                tmpFormGuidList[i] = this.CurrentPreviewConsent.FormGuid;
                tmpPrintDocuments.Add((i + 1).ToString(), tmpGlobalParams);
                tmpInformedConsentCode++;
            }
            string fosString = Common.GetMultiFosString(tmpFormGuidList, this.consentMain.PluginExecuteInfo["formServiceUrl"], null, tmpPrintDocuments);
            this.consentMain.PrintDirect(fosString);
        }
        /// <summary>
        /// Builds documents for every selected patient times PrntCnt copies and records each
        /// patient's OCR code and main doctor id for SaveDataForPrintedConsent.
        /// </summary>
        private void MultiPrintConsentDocument(List<HospitalSvcRef.PatListVO> voList)
        {
            Dictionary<string, Dictionary<string, string>> multiPrintDocuments = new Dictionary<string, Dictionary<string, string>>();
            int documentCount = 0;
            CurrentPreviewConsent.MultiOcrcode = "";
            CurrentPreviewConsent.MultiMainDrIdCd = "";
            CurrentPreviewConsent.Ocrcode = "";
            // With no patients or a PrntCnt of 0 the array is empty; 2 patients with PrntCnt 2
            // give 4 documents keyed 1 to 4.
            if (voList.Count > 0 && CurrentPreviewConsent.PrntCnt > 0)
            {
                documentCount = voList.Count * CurrentPreviewConsent.PrntCnt;
            }
            string[] formGuidList = new string[documentCount];
            int idx = 0;
            
            for (int i = 0; i < voList.Count; ++i)
            {
                string tmpOcrCode = string.Empty;
                
                for (int j = 0; j < CurrentPreviewConsent.PrntCnt; j++)
                {
                    // The patient record is fetched again for every copy, not once per patient.
                    HospitalSvcRef.PatientVO patientVO = GetPatientByPatList(voList[i]);
                    Dictionary<string, string> globalParams = Common.CreateGlobalParamsDictionary();
                    Dictionary<string, string> patientAndUserParams = new Dictionary<string, string>();

                    patientAndUserParams["UrlParam"] = consentMain.PluginExecuteInfo["imageUploadPath"] + "/";
                    patientAndUserParams["IO_device"] = "P";
                    patientAndUserParams["IO_Pt_ID"] = patientVO.IO_Pt_ID;
                    patientAndUserParams["IO_sex_age_y_m"] = patientVO.IO_sex_age_y_m;
                    patientAndUserParams["IO_Pt_name"] = patientVO.IO_Pt_Name;
                    patientAndUserParams["IO_JuminNo"] = patientVO.IO_JuminNo;
                    patientAndUserParams["IO_roomNo"] = patientVO.IO_Ward + "/" + patientVO.IO_RoomNo;
                    patientAndUserParams["IO_ADdate"] = this.SetDateFormatting(patientVO.IO_ADdate);
                    patientAndUserParams["IO_Dept"] = patientVO.IO_DeptNm;
                    patientAndUserParams["IO_Dept2"] = patientVO.IO_Dept2;
                    patientAndUserParams["IO_formname"] = CurrentPreviewConsent.FormName;
                    patientAndUserParams["IO_maindr"] = patientVO.IO_MaindrNm;
                    patientAndUserParams["IO_Pt_tel"] = patientVO.IO_Tel;
                    patientAndUserParams["IO_Pt_address"] = patientVO.IO_Zipcdaddr;
                    // Each patient gets a fresh OCR tag on its first copy, which the other copies
                    // reuse; codes A and B build "A^B^", trimmed below to "A^B".
                    if (j == 0)
                    {
                        patientAndUserParams["IO_ocr_cd"] = patientVO.IO_OcrCd = hospitalWebService.GetOcrTag();
                        CurrentPreviewConsent.MultiOcrcode += patientVO.IO_OcrCd + "^";
                        CurrentPreviewConsent.MultiMainDrIdCd += patientVO.IO_MaindrId + "^";
                        tmpOcrCode = patientVO.IO_OcrCd;
                    }  
                    else
                    {
                        patientAndUserParams["IO_ocr_cd"] = tmpOcrCode;
                    }

                    if (j == 1)
                        patientAndUserParams["IO_print_comment"] = Properties.Resources.msg_print_comment_2;
                    else if (j == 2)
                        patientAndUserParams["IO_print_comment"] = Properties.Resources.msg_print_comment_3;
                    patientAndUserParams["IO_printtime"] = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    ChangeGlobalParametersToNew(globalParams, patientAndUserParams);

                    formGuidList[idx] = CurrentPreviewConsent.FormGuid;
                    multiPrintDocuments.Add((idx + 1).ToString(), globalParams);
                    ++idx;
                }
            }

            // The trailing '^' is removed so splitting gives exactly one entry per patient, in
            // selection order.
            if (CurrentPreviewConsent.MultiOcrcode.Length > 0)
            {
                CurrentPreviewConsent.MultiOcrcode =
                    CurrentPreviewConsent.MultiOcrcode.Substring(0, CurrentPreviewConsent.MultiOcrcode.Length - 1);
            }
            if (CurrentPreviewConsent.MultiMainDrIdCd.Length > 0)
            {
                CurrentPreviewConsent.MultiMainDrIdCd =
                    CurrentPreviewConsent.MultiMainDrIdCd.Substring(0, CurrentPreviewConsent.MultiMainDrIdCd.Length - 1);
            }
                
            string fosString = Common.GetMultiFosString(formGuidList, consentMain.PluginExecuteInfo["formServiceUrl"], null, multiPrintDocuments);
            consentMain.PrintConsentDocument(fosString);
        }
        /// <summary>
        /// Eight-character input is split as 4/2/2, so 12345678 becomes 1234/56/78; any other
        /// length is returned as it is.
        /// </summary>
        private string SetDateFormatting(string adDate)
        {
            if (adDate.Length == 8)
                return String.Format("{0}/{1}/{2}",
                    adDate.Substring(0, 4), adDate.Substring(4, 2), adDate.Substring(6, 2));
            else
                return adDate;
        }
        /// <summary>
        /// Shows a warning naming the required field that was left empty.
        /// </summary>
        public override void OnRequiredInputViolation(string value)
        {
            MessageBoxDlg.Show(true, value + " 항목이 누락되었습니다.", Properties.Resources.msg_caption_warn,
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Shows the highlighted pen image while drawing is on and restores the designer image from
        /// resources when it is off.
        /// </summary>
        public override void onEnableDrawing(bool enabled)
        {
            toolStripButtonPen.Checked = enabled;
            if (toolStripButtonPen.Checked)
                toolStripButtonPen.Image = Properties.Resources.newDrawingClick;
            else
                toolStripButtonPen.Image = ((System.Drawing.Image) (resources.GetObject("toolStripButtonPen.Image")));
        }

        /// <summary>
        /// Attachments change the page count, so the page and total labels are refreshed after
        /// inserting or deleting.
        /// </summary>
        private void toolStripButtonDeleteAttach_Click(object sender, EventArgs e)
        {
            this.consentMain.DeleteAttach();
            setViewerPageInit();
        }

        private void toolStripButtonInsertAttach_Click(object sender, EventArgs e)
        {
            this.consentMain.InsertAttach();
            setViewerPageInit();
        }

        /// <summary>
        /// Reloads total pages and the current page from the viewer; writing the page box also
        /// triggers its TextChanged handler.
        /// </summary>
        public override void setViewerPageInit()
        {
            this.toolStripLabelTotalPages.Text = this.consentMain.GetTotalPageCount().ToString();
            this.toolStripTextBoxPageIndex.Text = this.consentMain.GetCurrentPageIndex().ToString();
        }

        private void toolStripButtonConfig_Click(object sender, EventArgs e)
        {
            ShowConfigDialog();
        }

        /// <summary>
        /// Opens the configuration form modally with this control as owner.
        /// </summary>
        private void ShowConfigDialog()
        {
            ConfigForm form = new ConfigForm();
            form.ShowDialog(this);
        }

        /// <summary>
        /// Handler wired to the config button in InitializeComponent.
        /// </summary>
        private void toolStripButtonConfig_Click_1(object sender, EventArgs e)
        {
            this.ShowConfigDialog();            
        }

        /// <summary>
        /// Makes this control the owner of later MessageBoxDlg dialogs once it is clicked.
        /// </summary>
        private void ConsentCommandCtrl_Click(object sender, EventArgs e)
        {
            ClipSoft.eForm.Base.Dialog.MessageBoxDlg.MessageBoxParent = this;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the tool strip in display order and starts most commands
        /// disabled, so nothing can be used until SetEnableConsentIssueCommands or
        /// SetEnableButtonsByCurrentConsent runs; the close-dual-viewer and delete-all-signatures
        /// buttons start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsentCommandCtrl));
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExecute = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCloseDualViewer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonTempSaveToServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFirstPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPrevPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxPageIndex = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabelTotalPages = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButtonNextPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLastPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDeleteAllSignData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPenConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonPen = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDelAllDraw = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInsertAttach = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteAttach = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripButtons
            // 
            this.toolStripButtons.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripButtons.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripButtons.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonPrint,
            this.toolStripButtonExecute,
            this.toolStripButtonCloseDualViewer,
            this.toolStripSeparator1,
            this.toolStripButtonTempSaveToServer,
            this.toolStripButtonSaveToServer,
            this.toolStripSeparator2,
            this.toolStripButtonFirstPage,
            this.toolStripButtonPrevPage,
            this.toolStripTextBoxPageIndex,
            this.toolStripLabelTotalPages,
            this.toolStripButtonNextPage,
            this.toolStripButtonLastPage,
            this.toolStripSeparator3,
            this.toolStripComboBoxZoom,
            this.toolStripSeparator4,
            this.toolStripButtonDeleteAllSignData,
            this.toolStripSeparator5,
            this.toolStripButtonPenConfig,
            this.toolStripButtonPen,
            this.toolStripSeparator6,
            this.toolStripButtonDelAllDraw,
            this.toolStripButtonUndo,
            this.toolStripButtonRedo,
            this.toolStripSeparator7,
            this.toolStripButtonInsertAttach,
            this.toolStripButtonDeleteAttach,
            this.toolStripButtonConfig});
            this.toolStripButtons.Location = new System.Drawing.Point(0, 0);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.Padding = new System.Windows.Forms.Padding(0);
            this.toolStripButtons.Size = new System.Drawing.Size(978, 50);
            this.toolStripButtons.TabIndex = 3;
            this.toolStripButtons.Text = "toolStrip1";
            this.toolStripButtons.MouseEnter += new System.EventHandler(this.ToolStripButtons_MouseEnter);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrint.Enabled = false;
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonPrint.Text = "동의서 인쇄";
            this.toolStripButtonPrint.ToolTipText = "출력";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripButtonPrint_Click);
            // 
            // toolStripButtonExecute
            // 
            this.toolStripButtonExecute.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonExecute.Enabled = false;
            this.toolStripButtonExecute.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonExecute.Image")));
            this.toolStripButtonExecute.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonExecute.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExecute.Name = "toolStripButtonExecute";
            this.toolStripButtonExecute.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonExecute.Text = "전자동의서 실행";
            this.toolStripButtonExecute.ToolTipText = "전자동의서를 실행 합니다.";
            this.toolStripButtonExecute.Click += new System.EventHandler(this.toolStripButtonExecute_Click);
            // 
            // toolStripButtonCloseDualViewer
            // 
            this.toolStripButtonCloseDualViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCloseDualViewer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCloseDualViewer.Image")));
            this.toolStripButtonCloseDualViewer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonCloseDualViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCloseDualViewer.Name = "toolStripButtonCloseDualViewer";
            this.toolStripButtonCloseDualViewer.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonCloseDualViewer.Text = "듀얼 뷰어 창을 닫습니다.";
            this.toolStripButtonCloseDualViewer.Visible = false;
            this.toolStripButtonCloseDualViewer.Click += new System.EventHandler(this.toolStripButtonCloseDualViewer_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripButtonTempSaveToServer
            // 
            this.toolStripButtonTempSaveToServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTempSaveToServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTempSaveToServer.Image")));
            this.toolStripButtonTempSaveToServer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonTempSaveToServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTempSaveToServer.Margin = new System.Windows.Forms.Padding(0, 1, 0, -2);
            this.toolStripButtonTempSaveToServer.Name = "toolStripButtonTempSaveToServer";
            this.toolStripButtonTempSaveToServer.Size = new System.Drawing.Size(36, 51);
            this.toolStripButtonTempSaveToServer.Text = "서버에 작성 전자문서를 전송(임시저장)";
            this.toolStripButtonTempSaveToServer.ToolTipText = "임시저장";
            this.toolStripButtonTempSaveToServer.Click += new System.EventHandler(this.toolStripButtonTempSaveToServer_Click);
            // 
            // toolStripButtonSaveToServer
            // 
            this.toolStripButtonSaveToServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveToServer.Enabled = false;
            this.toolStripButtonSaveToServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveToServer.Image")));
            this.toolStripButtonSaveToServer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonSaveToServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveToServer.Margin = new System.Windows.Forms.Padding(0, 4, 0, 2);
            this.toolStripButtonSaveToServer.Name = "toolStripButtonSaveToServer";
            this.toolStripButtonSaveToServer.Size = new System.Drawing.Size(36, 44);
            this.toolStripButtonSaveToServer.Text = "서버에 작성 전자문서를 전송(서명)";
            this.toolStripButtonSaveToServer.ToolTipText = "서명";
            this.toolStripButtonSaveToServer.Click += new System.EventHandler(this.toolStripButtonSaveToServer_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripButtonFirstPage
            // 
            this.toolStripButtonFirstPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonFirstPage.Enabled = false;
            this.toolStripButtonFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFirstPage.Image")));
            this.toolStripButtonFirstPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFirstPage.Name = "toolStripButtonFirstPage";
            this.toolStripButtonFirstPage.Size = new System.Drawing.Size(23, 47);
            this.toolStripButtonFirstPage.Text = "처음 페이지";
            this.toolStripButtonFirstPage.ToolTipText = "처음 페이지로 이동 합니다.";
            this.toolStripButtonFirstPage.Click += new System.EventHandler(this.toolStripButtonFirstPage_Click);
            // 
            // toolStripButtonPrevPage
            // 
            this.toolStripButtonPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPrevPage.Enabled = false;
            this.toolStripButtonPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrevPage.Image")));
            this.toolStripButtonPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrevPage.Name = "toolStripButtonPrevPage";
            this.toolStripButtonPrevPage.Size = new System.Drawing.Size(23, 47);
            this.toolStripButtonPrevPage.Text = "이전 페이지";
            this.toolStripButtonPrevPage.ToolTipText = "이전 페이지로 이동 합니다.";
            this.toolStripButtonPrevPage.Click += new System.EventHandler(this.toolStripButtonPrevPage_Click);
            // 
            // toolStripTextBoxPageIndex
            // 
            this.toolStripTextBoxPageIndex.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.toolStripTextBoxPageIndex.Enabled = false;
            this.toolStripTextBoxPageIndex.Name = "toolStripTextBoxPageIndex";
            this.toolStripTextBoxPageIndex.Size = new System.Drawing.Size(40, 50);
            this.toolStripTextBoxPageIndex.ToolTipText = "현재 페이지 숫자 입니다.";
            this.toolStripTextBoxPageIndex.TextChanged += new System.EventHandler(this.toolStripTextBoxPageIndex_TextChanged);
            // 
            // toolStripLabelTotalPages
            // 
            this.toolStripLabelTotalPages.AutoSize = false;
            this.toolStripLabelTotalPages.Enabled = false;
            this.toolStripLabelTotalPages.Name = "toolStripLabelTotalPages";
            this.toolStripLabelTotalPages.Size = new System.Drawing.Size(30, 22);
            this.toolStripLabelTotalPages.ToolTipText = "전체 페이지 숫자 입니다.";
            // 
            // toolStripButtonNextPage
            // 
            this.toolStripButtonNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNextPage.Enabled = false;
            this.toolStripButtonNextPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNextPage.Image")));
            this.toolStripButtonNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNextPage.Name = "toolStripButtonNextPage";
            this.toolStripButtonNextPage.Size = new System.Drawing.Size(23, 47);
            this.toolStripButtonNextPage.Text = "다음 페이지";
            this.toolStripButtonNextPage.ToolTipText = "다음 페이지로 이동 합니다.";
            this.toolStripButtonNextPage.Click += new System.EventHandler(this.toolStripButtonNextPage_Click);
            // 
            // toolStripButtonLastPage
            // 
            this.toolStripButtonLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonLastPage.Enabled = false;
            this.toolStripButtonLastPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLastPage.Image")));
            this.toolStripButtonLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLastPage.Name = "toolStripButtonLastPage";
            this.toolStripButtonLastPage.Size = new System.Drawing.Size(23, 47);
            this.toolStripButtonLastPage.Text = "마지막 페이지";
            this.toolStripButtonLastPage.ToolTipText = "마지막 페이지로 이동 합니다.";
            this.toolStripButtonLastPage.Click += new System.EventHandler(this.toolStripButtonLastPage_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripComboBoxZoom
            // 
            this.toolStripComboBoxZoom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxZoom.Enabled = false;
            this.toolStripComboBoxZoom.Name = "toolStripComboBoxZoom";
            this.toolStripComboBoxZoom.Size = new System.Drawing.Size(100, 50);
            this.toolStripComboBoxZoom.ToolTipText = "현재 전자문서의 확대 축소를 지정 합니다.";
            this.toolStripComboBoxZoom.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxZoom_SelectedIndexChanged);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripButtonDeleteAllSignData
            // 
            this.toolStripButtonDeleteAllSignData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteAllSignData.Enabled = false;
            this.toolStripButtonDeleteAllSignData.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteAllSignData.Image")));
            this.toolStripButtonDeleteAllSignData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDeleteAllSignData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteAllSignData.Name = "toolStripButtonDeleteAllSignData";
            this.toolStripButtonDeleteAllSignData.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonDeleteAllSignData.Text = "toolStripButton1";
            this.toolStripButtonDeleteAllSignData.ToolTipText = "모든 서명을 삭제 합니다.";
            this.toolStripButtonDeleteAllSignData.Visible = false;
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            this.toolStripSeparator5.Visible = false;
            // 
            // toolStripButtonPenConfig
            // 
            this.toolStripButtonPenConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPenConfig.Enabled = false;
            this.toolStripButtonPenConfig.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPenConfig.Image")));
            this.toolStripButtonPenConfig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPenConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPenConfig.Name = "toolStripButtonPenConfig";
            this.toolStripButtonPenConfig.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonPenConfig.Text = "toolStripButton1";
            this.toolStripButtonPenConfig.ToolTipText = "그리기 펜 색상 및 두께를 변경 합니다.";
            this.toolStripButtonPenConfig.Click += new System.EventHandler(this.toolStripButtonPenConfig_Click);
            // 
            // toolStripButtonPen
            // 
            this.toolStripButtonPen.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripButtonPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonPen.Enabled = false;
            this.toolStripButtonPen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPen.Image")));
            this.toolStripButtonPen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPen.Name = "toolStripButtonPen";
            this.toolStripButtonPen.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonPen.Text = "toolStripButton1";
            this.toolStripButtonPen.ToolTipText = "현재 전자 문서에 펜도구를 이용한 그리기를 시작 합니다.";
            this.toolStripButtonPen.Click += new System.EventHandler(this.toolStripButtonPen_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripButtonDelAllDraw
            // 
            this.toolStripButtonDelAllDraw.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelAllDraw.Enabled = false;
            this.toolStripButtonDelAllDraw.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelAllDraw.Image")));
            this.toolStripButtonDelAllDraw.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDelAllDraw.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelAllDraw.Name = "toolStripButtonDelAllDraw";
            this.toolStripButtonDelAllDraw.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonDelAllDraw.Text = "toolStripButton1";
            this.toolStripButtonDelAllDraw.ToolTipText = "페이지 내의 펜 그리기 모두 삭제 합니다.";
            this.toolStripButtonDelAllDraw.Click += new System.EventHandler(this.toolStripButtonDelAllDraw_Click);
            // 
            // toolStripButtonUndo
            // 
            this.toolStripButtonUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonUndo.Enabled = false;
            this.toolStripButtonUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUndo.Image")));
            this.toolStripButtonUndo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUndo.Name = "toolStripButtonUndo";
            this.toolStripButtonUndo.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonUndo.Text = "toolStripButton1";
            this.toolStripButtonUndo.ToolTipText = "바로 전 그리기를 취소 합니다.";
            this.toolStripButtonUndo.Click += new System.EventHandler(this.toolStripButtonUndo_Click);
            // 
            // toolStripButtonRedo
            // 
            this.toolStripButtonRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonRedo.Enabled = false;
            this.toolStripButtonRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRedo.Image")));
            this.toolStripButtonRedo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRedo.Name = "toolStripButtonRedo";
            this.toolStripButtonRedo.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonRedo.Text = "toolStripButton1";
            this.toolStripButtonRedo.ToolTipText = "실행 취소 한 그리기를 다시 실행 합니다.";
            this.toolStripButtonRedo.Click += new System.EventHandler(this.toolStripButtonRedo_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripButtonInsertAttach
            // 
            this.toolStripButtonInsertAttach.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonInsertAttach.Enabled = false;
            this.toolStripButtonInsertAttach.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonInsertAttach.Image")));
            this.toolStripButtonInsertAttach.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonInsertAttach.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInsertAttach.Name = "toolStripButtonInsertAttach";
            this.toolStripButtonInsertAttach.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonInsertAttach.Text = "toolStripButton1";
            this.toolStripButtonInsertAttach.ToolTipText = "첨지를 삽입합니다.";
            this.toolStripButtonInsertAttach.Click += new System.EventHandler(this.toolStripButtonInsertAttach_Click);
            // 
            // toolStripButtonDeleteAttach
            // 
            this.toolStripButtonDeleteAttach.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDeleteAttach.Enabled = false;
            this.toolStripButtonDeleteAttach.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDeleteAttach.Image")));
            this.toolStripButtonDeleteAttach.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonDeleteAttach.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteAttach.Name = "toolStripButtonDeleteAttach";
            this.toolStripButtonDeleteAttach.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonDeleteAttach.Text = "toolStripButton2";
            this.toolStripButtonDeleteAttach.ToolTipText = "첨지를 삭제합니다.";
            this.toolStripButtonDeleteAttach.Click += new System.EventHandler(this.toolStripButtonDeleteAttach_Click);
            // 
            // toolStripButtonConfig
            // 
            this.toolStripButtonConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonConfig.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonConfig.Image")));
            this.toolStripButtonConfig.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonConfig.Name = "toolStripButtonConfig";
            this.toolStripButtonConfig.Size = new System.Drawing.Size(36, 47);
            this.toolStripButtonConfig.Click += new System.EventHandler(this.toolStripButtonConfig_Click_1);
            // 
            // ConsentCommandCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStripButtons);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "ConsentCommandCtrl";
            this.Size = new System.Drawing.Size(978, 50);
            this.Click += new System.EventHandler(this.ConsentCommandCtrl_Click);
            this.toolStripButtons.ResumeLayout(false);
            this.toolStripButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Tool strip hosting every command; OnLoad gives it focus when the pointer enters.
        /// </summary>
        private ToolStrip toolStripButtons;

        private ToolStripButton toolStripButtonPrint;

        private ToolStripButton toolStripButtonExecute;

        private ToolStripButton toolStripButtonCloseDualViewer;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripButton toolStripButtonTempSaveToServer;

        private ToolStripButton toolStripButtonSaveToServer;

        private ToolStripSeparator toolStripSeparator2;

        private ToolStripButton toolStripButtonFirstPage;

        private ToolStripButton toolStripButtonPrevPage;

        private ToolStripTextBox toolStripTextBoxPageIndex;

        private ToolStripLabel toolStripLabelTotalPages;

        private ToolStripButton toolStripButtonNextPage;

        private ToolStripButton toolStripButtonLastPage;

        private ToolStripSeparator toolStripSeparator3;

        private ToolStripComboBox toolStripComboBoxZoom;

        private ToolStripSeparator toolStripSeparator4;

        private ToolStripButton toolStripButtonDeleteAllSignData;

        private ToolStripSeparator toolStripSeparator5;

        private ToolStripButton toolStripButtonPen;

        private ToolStripButton toolStripButtonPenConfig;

        private ToolStripSeparator toolStripSeparator6;

        private ToolStripButton toolStripButtonDelAllDraw;

        private ToolStripButton toolStripButtonUndo;

        private ToolStripButton toolStripButtonRedo;

        private ToolStripSeparator toolStripSeparator7;

        /// <summary>
        /// Consent being previewed; its state, output type, rewrite id and OCR fields drive the
        /// enable rules and the save and print paths.
        /// </summary>
        private PreviewConsent currentPreviewConsent = null;

        private TargetPatient currentTargetPatient = null;

        private EndUser currentEndUser = null;

        /// <summary>
        /// Set once in OnLoad and used by nearly every handler; the handlers expect OnLoad to have
        /// run.
        /// </summary>
        private IConsentMain consentMain = null;

        /// <summary>
        /// Service clients built in OnLoad from the URLs in PluginExecuteInfo.
        /// </summary>
        private ConsentSvcRef.ConsentSvcSoapClient consentWebService = null;

        private HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;

        /// <summary>
        /// '^'-separated local image paths filled by WorkExtraWithSavedImageFiles, uploaded and
        /// hashed by SaveCompleteConsentData, then deleted in its finally block.
        /// </summary>
        private string exportedImageFiles = string.Empty;
        
        /// <summary>
        /// JSON object pairing imageFileN keys with server paths, in the same order as
        /// exportedImageFiles.
        /// </summary>
        private String exportedImageFilesJson = String.Empty;

        /// <summary>
        /// Second resource manager for this type, used by onEnableDrawing to restore the original
        /// pen image.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConsentCommandCtrl));

        private ToolStripButton toolStripButtonDeleteAttach;
        private ToolStripButton toolStripButtonInsertAttach;
        private ToolStripButton toolStripButtonConfig;

        /// <summary>
        /// Designer container disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Zoom combo entry; ToString returns the caption so the combo box shows the caption while
        /// the handler sends ItemValue to the viewer.
        /// </summary>
        private class ZoomRateDropdownItem
        {
            public string Caption
            {
                get { return this.caption; }
                set { this.caption = value; }
            }

            public string ItemValue
            {
                get { return this.itemValue; }
                set { this.itemValue = value; }
            }

            public ZoomRateDropdownItem()
            {
            }

            public ZoomRateDropdownItem(string caption, string itemValue)
            {
                this.caption = caption;
                this.itemValue = itemValue;
            }

            public override string ToString()
            {
                return this.caption;
            }

            private string caption = string.Empty;

            private string itemValue = string.Empty;
        }
    }
}
