/*
 * Links the viewer control to a second, mirrored "dual" viewer reached through
 * IDualViewerController, and handles page insertion, page deletion, page-template attachment,
 * export and several calls that pass straight through to the inner viewer. Opening the dual viewer
 * first hands the control's toolbar and input options to the controller. It then stores the
 * returned page view as the main page view's MirrorPageView and copies the input-sequence focus
 * state into it. Closing detaches the event handlers and clears MirrorPageView, which other
 * methods check to tell whether a mirror exists. Page edits go through the form document's
 * PageManager, then renumber pages, navigate and refresh the mirror when mirror mode is on.
 * Outcomes reach the host as string codes through FireOnProcess and FireOnError.
 */
using AxWMPLib;
using ZalraRia;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;
using ZalraRia.eForm.Export;
using CLIP.eForm.Viewer.Dialog;
using fastJSON;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety
    {
        /// <summary>
        /// Parses the run option straight into the IsVisibleDualViewerToolstripMenu field, which is
        /// later handed to the controller whenever a dual viewer opens. A run option that fails to
        /// parse is reported on the status bar and in the warning log under its option code.
        /// </summary>
        private void SetRunOptionDualViewerVisibleToolstripMenu(string optionCode, string optionValue)
        {
            // TryParse writes false into the field when parsing fails, so an invalid value also
            // hides the dual viewer toolstrip menu.
            if (bool.TryParse(optionValue.ToLower(), out IsVisibleDualViewerToolstripMenu) == false)
            {
                // typeof(bool).ToString() yields "System.Boolean", which the warning log shows as
                // the expected form of the value.
                string validExpression = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, validExpression);
            }
        }

        #region 닷넷 듀얼뷰어 제어
        
        /// <summary>
        /// Toggle handler for the toolbar button: it opens a mirror when none is open and closes it
        /// otherwise. Unlike OpenDualViewer, this path attaches only the pen and eraser handlers,
        /// not the open and close forwarding handlers, and it does not set the Checked state of the
        /// activate-controls button.
        /// </summary>
        public void toolStripBtnDualViewer_Click(object sender, EventArgs e)
        {
            if (IDualViewerController != null)
            {
                if (IDualViewerController.IsMirrorViewMode() == false)
                {
                    this.toolStripBtnDualViewer.Checked = true;
                    this.toolStripBtnDualViewerToActivateControls.Visible = true;

                    // These handlers echo the mirror's pen and eraser state onto this toolbar.
                    // They are detached in the close branch below, because attaching them again on
                    // a later open without detaching would run each handler twice.
                    IDualViewerController.OnPenDrawingMode += this.IDualViewerController_OnPenDrawingMode;
                    IDualViewerController.OnPenEraserMode += this.IDualViewerController_OnPenEraserMode;
                    
                    // Toolbar size, enablement, position, visible buttons and the Acu flag are all
                    // handed to the controller before OpenDualViewer is called.
                    IDualViewerController.SetDualviewerToolBarSize(DualviewerToolBarSize);
                    IDualViewerController.SetDualviewerToolBarEnable(DualviewerToolBarEnable);
                    IDualViewerController.SetUseDualviewerToolBarTop(this.UseDualviewerToolBarTop);
                    IDualViewerController.SetDualviewerVisibleButtons(DualviewerVisibleButtons);
                    IDualViewerController.SetUseDualViewerAcu(UseDualviewerAcu);
                    // The controller returns the mirror's page view, and the cast throws
                    // InvalidCastException if it is not a PageViewBase. From here on, a non-null
                    // MirrorPageView is what other methods such as
                    // PositioningDualviewControlEnabledToggle and the delete handler test for.
                    this.viewer.PageView.MirrorPageView = (PageViewBase)IDualViewerController.OpenDualViewer(this);
                    // The mirror blocks the mouse when this control is read-only, and it takes the
                    // completed-read-only state from the main view so both views refuse edits
                    // alike.
                    this.viewer.PageView.MirrorPageView.IsMouseLock = this.readOnly;
                    this.viewer.PageView.MirrorPageView.IsCompletedReadOnly = this.viewer.PageView.IsCompletedReadOnly;

                    #region 입력순서 설정을 위한 설정
                    // The mirror receives the main view's current input-sequence control, index
                    // and control set, so both views begin at the same point in the input order.
                    this.viewer.PageView.MirrorPageView._inputSeqFocusedControl = this.viewer.PageView._inputSeqFocusedControl;
                    this.viewer.PageView.MirrorPageView._inputSeqFocusedControlIndex = this.viewer.PageView._inputSeqFocusedControlIndex;
                    this.viewer.PageView.MirrorPageView.CurrentInputSeqFocusedControlsInThis = this.viewer.PageView.CurrentInputSeqFocusedControlsInThis;
                    // The activate-controls flag is given to both the controller and the main
                    // viewer so the two sides agree; PositioningDualviewControlEnabledToggle later
                    // flips it in both places together.
                    this.IDualViewerController.SetDualViewerToActivateControls(this.IsDualViewerToActivateControls);
                    this.viewer.SetDualViewerToActivateControls(this.IsDualViewerToActivateControls);
                    #endregion

                    #region 듀얼뷰어 메인 툴바 visible 
                    // Popup-close behaviour, drop-down list style, text input limit and
                    // signature-missing message are applied to the main viewer each time a mirror
                    // opens.
                    this.IDualViewerController.SetVisibleDualViewerToolstrip(this.IsVisibleDualViewerToolstripMenu);
                    this.viewer.SetPopupOutsideClose(PopupOutsideCloseVisible);
                    this.viewer.SetDropDownListStyle(this.DropdownListStyleJson);
                    this.viewer.SetTextInputAreaLimit(this.TextInputAreaLimit);
                    this.viewer.SetSignatureMissingMsg(this.SignatureMissingMsg);
                    #endregion
                    //페이관련 버튼     
                    if (isPageAttachButtonVisible  || toolStripDropDownBtnInsertPage.Visible == true)
                    {
                        // The mirror shows its insert-page button when either the page-attach flag
                        // or this control's insert-page drop-down is visible. OpenDualViewer and
                        // toolStripDropDownBtnInsertPage_VisibleChanged use the same rule.
                        IDualViewerController.VisibleInsertPage(true);
                    }
                    else
                    {
                        IDualViewerController.VisibleInsertPage(false);
                    }
                }
                else
                {
                    // The handlers are detached before CloseDualViewer(false), so no pen or eraser
                    // event from the closing mirror reaches this toolbar.
                    this.IDualViewerController.OnPenDrawingMode -= this.IDualViewerController_OnPenDrawingMode;
                    this.IDualViewerController.OnPenEraserMode -= IDualViewerController_OnPenEraserMode;
                    this.IDualViewerController.CloseDualViewer(false);
                    // The main view is repainted after the mirror closes. The mirror reference is
                    // then cleared on whatever GetCurrentViewer returns, which ends
                    // mirror-dependent behaviour in the other methods.
                    this.viewer.PageView.Invalidate();
                    this.toolStripBtnDualViewer.Checked = false;
                    this.toolStripBtnDualViewerToActivateControls.Visible = false;
                    this.GetCurrentViewer().PageView.MirrorPageView = null;
                }
            }
        }
        private void IDualViewerController_OnPenEraserMode(bool isCheck)
        {
            this.toolStripBtnPenEraser.Checked = isCheck;
        }

        /// <summary>
        /// Sets both the toolbar button and the menu item. WinForms raises CheckedChanged on the
        /// menu item only when the value actually changes, so the echo through
        /// _toolStripMenuItemPen_CheckedChanged back to the controller stops after one round
        /// instead of looping.
        /// </summary>
        private void IDualViewerController_OnPenDrawingMode(bool isCheck)
        {
            this.toolStripBtnPen.Checked = isCheck;
            this._toolStripMenuItemPen.Checked = isCheck;
        }
        #endregion
        #region axViewer
        /// <summary>
        /// Incoming focus is moved to the toolstrip before the base handler runs, so keyboard focus
        /// lands on the toolbar instead of on the user control itself.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            this.toolStrip.Focus();
            base.OnGotFocus(e);
        }
        /// <summary>
        /// Does not move focus itself; it only tells the host, with the FOCUS_TO_OTHER code and an
        /// empty value, that focus should go elsewhere.
        /// </summary>
        private void SetFocUsToOuterArea()
        {
            FireOnProcess("FOCUS_TO_OTHER", "");
        }
        /// <summary>
        /// Scripted open path. Besides the settings the toolbar path applies, it syncs the
        /// activate-controls button's Checked state and attaches the open and close handlers that
        /// forward DUAL_VIEWER events to the host. It has no close branch, so a call while mirror
        /// mode is already on does nothing and no handler is attached twice.
        /// </summary>
        public void OpenDualViewer()
        {
            if (IDualViewerController != null)
            {
                if (IDualViewerController.IsMirrorViewMode() == false)
                {
                    this.toolStripBtnDualViewer.Checked = true;
                    this.toolStripBtnDualViewerToActivateControls.Checked = IsDualViewerToActivateControls;
                    this.toolStripBtnDualViewerToActivateControls.Visible = true;
                    IDualViewerController.SetDualviewerToolBarSize(DualviewerToolBarSize);
                    IDualViewerController.SetDualviewerToolBarEnable(DualviewerToolBarEnable);
                    IDualViewerController.SetUseDualviewerToolBarTop(this.UseDualviewerToolBarTop);
                    IDualViewerController.SetDualviewerVisibleButtons(DualviewerVisibleButtons);
                    IDualViewerController.SetUseDualViewerAcu(UseDualviewerAcu);
                    // Detached again in CloseDualViewer. These forward the controller's open and
                    // close events to the host as DUAL_VIEWER OPEN and CLOSE.
                    IDualViewerController.OnOpenDualViewer += IDualViewerController_OnOpenDualViewer;
                    IDualViewerController.OnCloseDualViewer += IDualViewerController_OnCloseDualViewer;
                    IDualViewerController.OnPenDrawingMode += this.IDualViewerController_OnPenDrawingMode;
                    IDualViewerController.OnPenEraserMode += this.IDualViewerController_OnPenEraserMode;
                    this.viewer.PageView.MirrorPageView = (PageViewBase)IDualViewerController.OpenDualViewer(this);
                    this.viewer.PageView.MirrorPageView.IsMouseLock = this.readOnly;
                    this.viewer.PageView.MirrorPageView.IsCompletedReadOnly = this.viewer.PageView.IsCompletedReadOnly;

                    #region 입력순서 설정을 위한 설정
                    this.viewer.PageView.MirrorPageView._inputSeqFocusedControl = this.viewer.PageView._inputSeqFocusedControl;
                    this.viewer.PageView.MirrorPageView._inputSeqFocusedControlIndex = this.viewer.PageView._inputSeqFocusedControlIndex;
                    this.viewer.PageView.MirrorPageView.CurrentInputSeqFocusedControlsInThis = this.viewer.PageView.CurrentInputSeqFocusedControlsInThis;
                    this.viewer.SetDualViewerToActivateControls(this.IsDualViewerToActivateControls);
                    this.IDualViewerController.SetDualViewerToActivateControls(this.IsDualViewerToActivateControls);
                    #endregion

                    this.viewer.SetPopupOutsideClose(PopupOutsideCloseVisible);
                    this.viewer.SetDropDownListStyle(this.DropdownListStyleJson);
                    this.viewer.SetSignatureMissingMsg(this.SignatureMissingMsg);
                    this.viewer.SetTextInputAreaLimit(this.TextInputAreaLimit);
                    this.IDualViewerController.SetVisibleDualViewerToolstrip(this.IsVisibleDualViewerToolstripMenu);
                    //페이관련 버튼           
                    if (isPageAttachButtonVisible || toolStripDropDownBtnInsertPage.Visible == true)
                    {
                        IDualViewerController.VisibleInsertPage(true);
                    }
                    else
                    {
                        IDualViewerController.VisibleInsertPage(false);
                    }
                }
            }
        }

        /// <summary>
        /// The flag is set before Dispose, so it is already true while disposal runs.
        /// </summary>
        public void DestroyControl()
        {
            this._axDestroy = true;
            this.Dispose();
        }
        void IDualViewerController_OnOpenDualViewer(object sender, EventArgs e)
        {
            FireOnProcess("DUAL_VIEWER", "OPEN");
        }

        void IDualViewerController_OnCloseDualViewer(object sender, EventArgs e)
        {
            FireOnProcess("DUAL_VIEWER", "CLOSE");
        }
        /// <summary>
        /// The activate-controls button is shown only while the dual-viewer button is checked,
        /// because toggling it has no effect without a mirror.
        /// </summary>
        public void UpdateToolStripDualViewer(bool isCheck)
        {
            this.toolStripBtnDualViewer.Checked = isCheck;
            this.toolStripBtnDualViewerToActivateControls.Visible = isCheck;
        }

        /// <summary>
        /// Runs whenever a controller exists, with no mirror-mode check. In C#, removing a delegate
        /// that was never attached is a no-op, so this also works after a dual viewer opened
        /// through the toolbar path.
        /// </summary>
        public void CloseDualViewer()
        {
            if (IDualViewerController != null)
            {
                UpdateToolStripDualViewer(false);
                // OnCloseDualViewer is detached before CloseDualViewer(false) runs. Any close
                // event the controller raises is therefore not forwarded, and the host receives
                // the CLOSE sent at the end of this method.
                IDualViewerController.OnOpenDualViewer -= IDualViewerController_OnOpenDualViewer;
                IDualViewerController.OnCloseDualViewer -= IDualViewerController_OnCloseDualViewer;
                this.IDualViewerController.OnPenDrawingMode -= this.IDualViewerController_OnPenDrawingMode;
                this.IDualViewerController.OnPenEraserMode -= this.IDualViewerController_OnPenEraserMode;
                this.IDualViewerController.CloseDualViewer(false);
                this.GetCurrentViewer().PageView.MirrorPageView = null;
                this.viewer.PageView.Invalidate();
                this.FireOnProcess("DUAL_VIEWER", "CLOSE");
            }
        }

        /// <summary>
        /// 서명 이미지를 입력합니다.
        /// </summary>
        /// <param name="controlid"></param>
        /// <param name="singdata"></param>
        /// <param name="closepopup"></param>
        public void SetSignatureImage(string controlid, string singdata, bool closepopup)
        {
            // Forwards the arguments unchanged to the inner viewer, which finds the field by
            // control id. The fingerprint and popup-closing methods below do the same.
            this.viewer.SetSignatureImage(controlid, singdata, closepopup);
        }

        /// <summary>
        /// 지문필드의 지문 이미지를 입력합니다.
        /// </summary>
        /// <param name="controlid"></param>
        /// <param name="fingerPrintData"></param>
        /// <param name="closepopup"></param>
        public void SetFingerPrintImage(string controlid, string fingerPrintData, bool closepopup)
        {
            this.viewer.SetFingerPrintImage(controlid, fingerPrintData, closepopup);
        }

        /// <summary>
        /// 서명촬영기를 닫습니다.
        /// </summary>
        /// <param name="controlId"></param>
        public void CloseSignaturePopup(string controlId)
        {
            this.viewer.CloseSignatureInputPopup(controlId);
        }


        /// <summary>
        /// 지문촬영기를 닫습니다.
        /// </summary>
        /// <param name="controlId"></param>
        public void CloseFingerPrintPopup(string controlId)
        {
            this.viewer.CloseFingerPrintScanerPopup(controlId);
        }
        /// <summary>
        /// 파일을 export한다.
        /// </summary>
        /// <param name="ExportPath"></param>
        public void Export(string ExportPath)
        {
            // The export format is chosen from the path by GetFileType. When it returns NONE, the
            // method returns without exporting and without any event to the host.
            FormExport export = new FormExport();
            ZalraRia.eForm.Base.ValueTypes.ExportType type = export.GetFileType(ExportPath);
            if (type != ZalraRia.eForm.Base.ValueTypes.ExportType.NONE)
            {
                try
                {
                    // A successful export sends EXPORT_SAVED. Any exception is caught and its
                    // message is sent to the host as EXPORT_SAVED_FAIL instead of being rethrown.
                    export.Export(type, ExportPath, this.viewer.FormDocument, null);
                    this.FireOnProcess("EXPORT_SAVED", "");
                }
                catch (Exception e)
                {
                    this.FireOnError("EXPORT_SAVED_FAIL", e.Message);
                }
            }
        }

        /// <summary>
        /// 파라미터 필드에 값을 모두 지운다.
        /// </summary>
        public void ClearParamFieldDefaultValue()
        {
            // Walks the global field set named "Parameter". Entries that are not ParameterField
            // fail the as-cast and are skipped, and each parameter is set to an empty string
            // rather than null.
            foreach (FieldBase field in this.viewer.FormDocument.Global.Fields.GetFieldSet("Parameter").FieldList)
            {
                ParameterField param = field as ParameterField;
                if (param != null)
                {
                    param.Value = string.Empty;
                }
            }
        }

        /// <summary>
        /// 정적이미지 폴더 경로를 설정한다.
        /// </summary>
        public void SetStaticImageBaseUrl(string url)
        {
            // Without a viewer or a loaded form document, the URL is dropped; it is not kept for a
            // document loaded later.
            if (this.viewer != null && this.viewer.FormDocument != null)
            {
                this.viewer.FormDocument.StaticImageBaseUrl = url;
            }
        }
        #endregion

        #region 이벤트
        private void toolStripBtnDualViewerToActivateControls_Click(object sender, EventArgs e)
        {
            PositioningDualviewControlEnabledToggle();
        }

        /// <summary>
        /// 스크립트를 통해 포지셔닝 컨트롤 제어
        /// </summary>
        public void PositioningDualviewControlEnabledToggle()
        {
            // Only acts while a mirror exists. It flips the flag, updates the button, tells both
            // the controller and the viewer, and hides the virtual keyboard so it does not stay up
            // across the mode change.
            if (this.viewer.PageView != null && this.viewer.PageView.MirrorPageView != null)
            {
                this.IsDualViewerToActivateControls = !this.IsDualViewerToActivateControls;
                this.toolStripBtnDualViewerToActivateControls.Checked = this.IsDualViewerToActivateControls;
                this.IDualViewerController.SetDualViewerToActivateControls(this.IsDualViewerToActivateControls);
                this.viewer.SetDualViewerToActivateControls(this.IsDualViewerToActivateControls);
                this.IDualViewerController.HideVirtualKeyboard();
            }
        }
        // 임시저장버튼
        private void toolStripButtonTempSaveToFile2_Click(object sender, EventArgs e)
        {
            TempSave2();
        }

        /// <summary>
        /// Keeps the toolbar pen button equal to the menu item, switches drawing on the viewer and,
        /// in mirror mode, on the mirror. It then swaps the menu caption between its two texts and
        /// sends ENABLE_DRAWING TRUE or FALSE to the host.
        /// </summary>
        private void _toolStripMenuItemPen_CheckedChanged(object sender, EventArgs e)
        {
            this.toolStripBtnPen.Checked = this._toolStripMenuItemPen.Checked;
            this.viewer.EnableDrawing(this._toolStripMenuItemPen.Checked);
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                this.IDualViewerController.PenDrawingMode(this._toolStripMenuItemPen.Checked);
            if (this._toolStripMenuItemPen.Checked)
            {
                this._toolStripMenuItemPen.Text = "그리기 모드 해제";
                FireOnProcess("ENABLE_DRAWING", "TRUE");
            }
            else
            {
                this._toolStripMenuItemPen.Text = "그리기 모드 설정";
                FireOnProcess("ENABLE_DRAWING", "FALSE");
            }
        }

        private void toolStripBtnDeleteAttach_Click(object sender, EventArgs e)
        {
            if (this.viewer.FormDocument == null)
            {
                return;
            }

            if (this.viewer.FormDocument.Form == null)
            {
                return;
            }

            // GetCurrentPageIndex is 1-based while GetPage takes a 0-based index. On page 3, for
            // example, GetPage(2) returns the page whose Id is used for the deletion, and
            // currentIdx keeps the 1-based 3 for navigation afterwards.
            string pageId = this.viewer.FormDocument.Form.PageManager.GetPage(this.GetCurrentPageIndex() - 1).Id;
            int currentIdx = GetCurrentPageIndex();
            int removedCount = 0;

            // The failure box is built here and reused by both delete paths below. The
            // confirmation box may be replaced by a version that names the page template.
            TabPointMessageBox messagebox = new TabPointMessageBox(Resource.msg_caption_err, Resource.msg_err_viewer_39, MessageBoxIcon.Error);
            TabPointMessageBox msgQuest = new TabPointMessageBox(Resource.msg_caption_warn, Resource.msg_quest_viewer_03, MessageBoxIcon.Warning, MessageBoxButtons.YesNo);
            PageView basePage = null;

            // Chooses the owner window for the dialogs. By default the main view owns them. When
            // the main view has no OriginalView and a mirror exists, the mirror owns them instead.
            if (this.viewer != null && this.viewer.PageView != null)
            {
                basePage = this.viewer.PageView as PageView;
                if (this.viewer.PageView.OriginalView == null)
                {
                    if (this.viewer.PageView.MirrorPageView != null)
                    {
                        basePage = this.viewer.PageView.MirrorPageView as PageView;
                    }
                }
                else
                {
                    if (this.viewer.PageView.MirrorPageView == null)
                    {
                        basePage = this.viewer.PageView as PageView;
                    }
                }
            }

            // Pages in read-only state cannot be deleted; the error is shown over the chosen owner
            // and nothing changes.
            if (this.CheckCurrentPageByReadOnlyPage() == true)
            {
                TabPointMessageBox messagebox2 = new TabPointMessageBox(Resource.msg_caption_err, Resource.msg_err_viewer_43, MessageBoxIcon.Error);
                messagebox2.ShowDialog(basePage);
                return;
            }

            // For designer version 2.5 and above, when the current page belongs to a template with
            // a non-empty name, the confirmation text is prefixed with that name in brackets.
            if (this.viewer.FormDocument.DesignerVersion >= 2.5f)
            {
                string pageTemplateId = this.viewer.FormDocument.Form.PageTemplateManager.GetPageTemplateIdByPageID(pageId);
                if (pageTemplateId != null && pageTemplateId != string.Empty && pageTemplateId.Length > 0)
                {
                    string pageTemplateName = this.GetPageTemplateName(pageTemplateId);
                    if (pageTemplateName != null && pageTemplateName != string.Empty && pageTemplateName.Length > 0)
                    {
                        msgQuest = new TabPointMessageBox(Resource.msg_caption_warn, ("[" + pageTemplateName + "] " + Resource.msg_quest_viewer_03), MessageBoxIcon.Warning, MessageBoxButtons.YesNo);
                    }
                }
            }

            if (msgQuest.ShowDialog(basePage) == DialogResult.Yes)
            {
                // 5.0 이하 버전
                if (this.viewer.FormDocument.DesignerVersion == 1.0f || this.viewer.FormDocument.DesignerVersion == 2.0f)
                {
                    if (this.viewer.FormDocument.Form.PageManager.DeleteDynamicPage(this.GetCurrentPageIndex() - 1) == false)
                    {
                        messagebox.ShowDialog(basePage);
                        return;
                    }
                    removedCount = 1;
                }
                else
                {
                    if (this.viewer.FormDocument.Form.PageManager.DeleteDynamicPage(pageId, out removedCount) == false)
                    {
                        messagebox.ShowDialog(basePage);
                        return;
                    }
                }

                // The template menu is rebuilt after a deletion, and pages are renumbered before
                // any navigation so page indices are consistent.
                this.UpdateToolStripRenderPageTemplateList();

                this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();
                // The check runs after the deletion. If the index is 1, the view is repainted in
                // place. Otherwise navigation steps back by the removed count: on page 5 with
                // removedCount 2, it moves to page 3. The mirror is refreshed in both cases.
                if (this.GetCurrentPageIndex() == 1)
                {
                    this.viewer.PageView.Invalidate();
                    this.viewer_UIUpdateOnPaging(this, new EventArgs());
                    if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    {
                        this.IDualViewerController.UpdateViewer();
                    }
                }
                else
                {
                    this.MoveToPageIndex(currentIdx - removedCount);
                    if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    {
                        this.IDualViewerController.UpdateViewer();
                    }
                }

                this.FireOnProcess("DELETE_ATTACH_COMPLETE", "");
            }
        }

		/// <summary>
		/// 페이지 추가옵션 다이얼로그를 보여주기 기능
		/// </summary>
		public void InsertPageConfigDialog()
		{
			// Both arguments are passed as null, which the click handler accepts because it never
			// reads sender or e.
			this.toolStripBtnInsertAttach_Click(null, null);
		}

        /// <summary>
        /// Reads SetAttachPageLimits from the original page view and disables insert-dialog
        /// buttons. "First" disables previous-insert on page 1. "Last" disables next and last on
        /// the final page. "FirstOrLast" always disables last, then previous on page 1 or else next
        /// on the final page. Null, empty, "None" or any other value leaves every button enabled.
        /// In a one-page "FirstOrLast" document only next-insert stays enabled, because the page-1
        /// check returns first.
        /// </summary>
        private void SetInsertAttachDialogPageLimits(InsertAttachDlg dlg)
        {
            var originalPageView = this.viewer.PageView;

            if (originalPageView != null)
            {
                originalPageView = originalPageView.GetOriginalPageView();

                if (originalPageView != null)
                {
                    string pageLimits = originalPageView.SetAttachPageLimits;
                    if (string.IsNullOrEmpty(pageLimits) || pageLimits.Equals("None"))
                    {
                        return;
                    }
                    if (pageLimits.Equals("First"))
                    {
                        if (GetCurrentPageIndex() == 1)
                        {
                            dlg._prevInsertButton = false;
                            return;
                        }
                    }
                    else if (pageLimits.Equals("Last"))
                    {
                        if (GetCurrentPageIndex() == GetTotalPageCount())
                        {
                            dlg._nextInsertButton = false;
                            dlg._lastInsertButton = false;
                            return;
                        }
                    }
                    else if (pageLimits.Equals("FirstOrLast"))
                    {
                        dlg._lastInsertButton = false;
                        if (GetCurrentPageIndex() == 1)
                        {
                            dlg._prevInsertButton = false;
                            return;
                        }
                        else if (GetCurrentPageIndex() == GetTotalPageCount())
                        {
                            dlg._nextInsertButton = false;
                            return;
                        }
                    }
                }
            }
        }

        private void toolStripBtnInsertAttach_Click(object sender, EventArgs e)
        {
            // With no preset attach point, the user chooses the position and the background option
            // in a dialog; a preset attach point inserts immediately without one. A cancelled
            // dialog changes nothing.
            if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.NONE)
            {
                InsertAttachDlg dlg = new InsertAttachDlg();

                SetInsertAttachDialogPageLimits(dlg);


                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    bool isUseBackground = dlg._checkBoxUseBackground.Checked;

                    if (dlg._prevInsert)
                    {
                        // InsertNewPage takes a 0-based position: current-1 puts the page before
                        // the current page, current puts it after, and the total count appends it.
                        // For page 3 of 5, these are 2, 3 and 5.
                        this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                            this.GetCurrentPageIndex() - 1,
                            PageType.IMAGE,
                            isUseBackground, null);

                        // Each previous-insert branch calls SetCurrentNextPageIndex before
                        // MovePrevPage. Next inserts use MoveNextPage and last inserts use
                        // MoveLastPage.
                        this.SetCurrentNextPageIndex();
                        this.MovePrevPage();
                    }
                    else if (dlg._nextInsert)
                    {
                        this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                            this.GetCurrentPageIndex(),
                            PageType.IMAGE,
                            isUseBackground, null);
                        this.MoveNextPage();
                    }
                    else if (dlg._lastinsert)
                    {
                        this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                            this.GetTotalPageCount(),
                            PageType.IMAGE,
                            isUseBackground, null);
                        this.MoveLastPage();
                    }
                }
            }
            else
            {
                // Preset points fix the background flag: Next, Previous and LastPage insert with a
                // background, and the NoBackground variants insert without one.
                if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.Next)
                {
                    this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                        this.GetCurrentPageIndex(),
                        PageType.IMAGE,
                        true,
                        null);
                    this.MoveNextPage();
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.Previous)
                {
                    this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                        this.GetCurrentPageIndex() - 1,
                        PageType.IMAGE,
                        true,
                        null);
                    this.SetCurrentNextPageIndex();
                    this.MovePrevPage();
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.NoBackgroundNext)
                {
                    this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                        this.GetCurrentPageIndex(),
                        PageType.IMAGE,
                        false,
                        null);
                    this.MoveNextPage();
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.NoBackgroundPrevious)
                {
                    this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                        this.GetCurrentPageIndex() - 1,
                        PageType.IMAGE,
                        false,
                        null);
                    this.SetCurrentNextPageIndex();
                    this.MovePrevPage();
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.LastPage)
                {
                    this.viewer.FormDocument.Form.PageManager.InsertNewPage(
                       this.GetTotalPageCount(),
                       PageType.IMAGE,
                       true,
                       null);
                    this.MoveLastPage();
                }
            }
        }

        /// <summary>
        /// sender must be a ToolStripMenuItem whose Tag holds the PageTemplate, as set in
        /// UpdateToolStripRenderPageTemplateList; any other sender makes the Tag access throw.
        /// </summary>
        public void toolStripBtnPageTemplateAttach_Click(object sender, EventArgs e)
        {
            int currentIdx = this.GetCurrentPageIndex();
            int insertPageNumber = 0;

            PageTemplate pt = (sender as ToolStripMenuItem).Tag as PageTemplate;
            Order attachPageOrder = null;
            // The template's pages are built before any dialog appears. If building fails,
            // attachPageOrder stays null. In dialog mode the dialog still shows and renumbering
            // and navigation run without an insertion; in preset mode nothing further happens.
            try
            {
                if (pt != null)
                {
                    attachPageOrder = PageTemplateManager.InitializePageTemplateFormDocument(
                        this.fosManager.GetPageTemplateToXmlElement(pt),
                        this.viewer.FormDocument,
                        this.fosManager.GlobalParameters,
                        this.fosManager.structuredForms[this.fosManager.OpenedFormIndex].FormParams,
                        null,
                        null,
                        false);
                }
            }
            catch (Exception exc)
            {
                // The message box and error log are skipped when running as a console. The host
                // still receives PAGETEMPLATE_ATTACH_FAIL.
                if (!RunAsConsole)
                {
                    this.ShowExceptionMessageBox(exc, Resource.msg_err_viewer_13);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_13, exc);
                }
                this.FireOnError("PAGETEMPLATE_ATTACH_FAIL", Resource.msg_err_viewer_13);
            }

            if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.NONE)
            {
                InsertAttachDlg dlg = new InsertAttachDlg();

                SetInsertAttachDialogPageLimits(dlg);

                // The background option is preset to false in this dialog. The plain image insert
                // instead reads it from the checkbox.
                dlg.IsUseBackground = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (attachPageOrder != null)
                    {
                        insertPageNumber = attachPageOrder.GetPageCount();

                        if (dlg._prevInsert)
                        {
                            // Unlike InsertNewPage, the range inserts are given the 1-based
                            // currentIdx, or the total page count when appending.
                            this.viewer.FormDocument.Form.PageManager.PrevInsertOrderRange(currentIdx, attachPageOrder.GetOrderPageList());
                            this.SetCurrentNextPageIndex();
                        }
                        else if (dlg._nextInsert)
                        {
                            this.viewer.FormDocument.Form.PageManager.NextInsertOrderRange(currentIdx, attachPageOrder.GetOrderPageList());

                            currentIdx += insertPageNumber;
                        }
                        else if (dlg._lastinsert)
                        {
                            this.viewer.FormDocument.Form.PageManager.NextInsertOrderRange(this.GetTotalPageCount(), attachPageOrder.GetOrderPageList());
                        }
                    }
                    this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();

                    if (dlg._prevInsert)
                    {
                        // currentIdx still holds the page number the user was on before the
                        // insertion.
                        this.MoveToPageIndex(currentIdx);
                    }
                    else if (dlg._nextInsert)
                    {
                        this.MoveNextPage();
                    }
                    else if (dlg._lastinsert)
                    {
                        // Moves to the first appended page. With 4 pages and a 3-page template,
                        // the total becomes 7 and the move goes to 7 - 3 + 1 = 5.
                        this.MoveToPageIndex(this.GetTotalPageCount() - insertPageNumber + 1);
                    }

                }
            }
            else if (attachPageOrder != null)
            {
                if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.Next)
                {
                    this.viewer.FormDocument.Form.PageManager.NextInsertOrderRange(currentIdx, attachPageOrder.GetOrderPageList());
                    this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();
                    this.MoveNextPage();
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.Previous)
                {
                    this.viewer.FormDocument.Form.PageManager.PrevInsertOrderRange(currentIdx, attachPageOrder.GetOrderPageList());
                    this.SetCurrentNextPageIndex();
                    this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();
                    this.MoveToPageIndex(currentIdx);
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.NoBackgroundNext)
                {
                    this.viewer.FormDocument.Form.PageManager.NextInsertOrderRange(currentIdx, attachPageOrder.GetOrderPageList());
                    this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();
                    this.MoveNextPage();
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.NoBackgroundPrevious)
                {
                    this.viewer.FormDocument.Form.PageManager.PrevInsertOrderRange(currentIdx, attachPageOrder.GetOrderPageList());
                    this.SetCurrentNextPageIndex();
                    this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();
                    this.MoveToPageIndex(currentIdx);
                }
                else if (this.viewer.attachPagePoint == Viewer.AttachPagePoint.LastPage)
                {
                    // In preset mode only the last-page branch needs the inserted page count, to
                    // find the first appended page after renumbering.
                    this.viewer.FormDocument.Form.PageManager.NextInsertOrderRange(this.GetTotalPageCount(), attachPageOrder.GetOrderPageList());
                    insertPageNumber = attachPageOrder.GetPageCount();
                    this.viewer.FormDocument.Form.PageManager.RenumberOrderPage();
                    this.MoveToPageIndex(this.GetTotalPageCount() - insertPageNumber + 1);
                }
            }
        }

        private void UpdateToolStripRecordFileList()
        {
            this.fosManager.GetRecordFileList();
        }

        // 페이지 템플릿 툴바 아이템 생성
        private void UpdateToolStripRenderPageTemplateList()
        {
			// 페이지템플릿 툴바아이템 리스트를, 우선 비워준다.
			this.ToolStripPageTemplateListClear();
			// 페이지템플릿 툴바아이템의 분리자를, 우선 안보이게 처리한다.
			this._toolStripSeparatorTop.Visible = false;
			this._toolStripSeparatorBottom.Visible = false;
			// 5.0버전 페이지템플릿 아이템 리스트도, 우선 비워준다.
			this.ToolStripMenuItemsPageTemplate.Clear();
            // The old template items, separators and item list are reset first. When the manager
            // returns no template info, the menu is left without template entries and with hidden
            // separators.
            this.pageTemplateInfo = this.fosManager.GetPageTemplateList();
            if (this.pageTemplateInfo == null)
            {
                return;
            }

            #region 이에폼 5.0 페이지 템플릿 타입 (첨부, 타일, 사전판단)
            // 페이지 템플릿 툴바 아이템 생성 
            Dictionary<string, PageTemplate> pageTemplatesDic = this.pageTemplateInfo.GetPageTemplateList();
            // The separators are shown only when at least one template exists.
            if (pageTemplatesDic.Count > 0)
            {
                this._toolStripSeparatorTop.Visible = true;
                this._toolStripSeparatorBottom.Visible = true;
            }

            // Template items go after the first two drop-down entries, in dictionary enumeration
            // order. With three templates they take positions 2, 3 and 4, ahead of any later fixed
            // entries.
            int insertStartIdx = 2;/*페이지 첨부 버튼, 버튼의 아래 분리자*/
            foreach (KeyValuePair<string, PageTemplate> keyValue in pageTemplatesDic)
            {
                ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem();
                toolStripMenuItem.Image = null;

                toolStripMenuItem.Enabled = true;
                toolStripMenuItem.Name = keyValue.Value.Id;
                // The Tag carries the PageTemplate. The attach handler reads it back, and
                // ToolStripPageTemplateListClear uses it to recognise items to remove.
                toolStripMenuItem.Tag = keyValue.Value;
                toolStripMenuItem.Text = keyValue.Value.Name;
                toolStripMenuItem.ToolTipText = keyValue.Value.Description;
                toolStripMenuItem.Click += new EventHandler(this.toolStripBtnPageTemplateAttach_Click);
                this.ToolStripMenuItemsPageTemplate.Add(toolStripMenuItem);
                this.toolStripDropDownBtnInsertPage.DropDownItems.Insert(insertStartIdx, toolStripMenuItem);

                insertStartIdx++;
            }
            #endregion
        }

		/// <summary>
		/// 툴바에 페이지 템플릿 첨부 버튼들 제거
		/// </summary>
		private void ToolStripPageTemplateListClear()
		{
			// Matching items are collected first and removed afterwards. Removing inside the index
			// loop would shift later items down and skip some.
			var removeItemArr = new List<ToolStripMenuItem>();
			ToolStripItem item = null;

			for (int i = 0; i < this.toolStripDropDownBtnInsertPage.DropDownItems.Count; i++)
			{
				item = this.toolStripDropDownBtnInsertPage.DropDownItems[i];

				if (item is ToolStripMenuItem && item.Tag is PageTemplate)
				{
					removeItemArr.Add(item as ToolStripMenuItem);
				}
			}

			foreach (ToolStripMenuItem removeItem in removeItemArr)
			{
				this.toolStripDropDownBtnInsertPage.DropDownItems.Remove(removeItem);
			}
		}
        private void _btnPrevPage_Click(object sender, EventArgs e)
        {
            this.MovePrevPage();
        }

        private void _btnNextPage_Click(object sender, EventArgs e)
        {
            this.MoveNextPage();
        }

        private void SetEppText(string eppText)
        {
            fosManager.SetEppText(eppText);
        }
        #endregion

        #region 폼개체 초기 설정값 임베드 기능 (양식호출옵션)
        internal void FireOnSetExternalControls(string guid, int version, out string externalControlsContents)
        {
            // The output starts as an empty string, so callers get an empty string when the host
            // has attached no handler.
            externalControlsContents = string.Empty;
            if (OnSetExternalControls != null)
            {
                OnSetExternalControls(guid, version, out externalControlsContents);
            }
        }

        public string SetControlValueById(string controlID, string value)
        {
			// In the completed-read-only document state the value is not written: a warning is
			// logged, SET_CONTROL_VALUE_BY_ID_FAIL goes to the host and an empty string is
			// returned. Otherwise the viewer's own result is returned.
			if (this.IsFosDocumentStateByCompletedReadOnly())
			{
                loggingUtility.WarnWrite(Resource.msg_err_viewer_42);
				FireOnError("SET_CONTROL_VALUE_BY_ID_FAIL", Resource.msg_err_viewer_42);
				return string.Empty;
			}

			return this.viewer.SetControlValueById(controlID, value);
        }

        public bool IsChangedControls()
        {
            return ChangedControls.IsChangedControls;
        }

        public bool IsContainControlById(string id)
        {
            return this.viewer.IsContainControlById(id);
        }
		#endregion
		#region 페이지 추가 버튼 여는 방법 변경 : Visible 수정 될 때 듀얼뷰어와 액티브 엑스의 페이지 추가 버튼 visible값 변경.
		private void toolStripDropDownBtnInsertPage_VisibleChanged(object sender, EventArgs e)
		{
			// Keeps the mirror's insert-page button in step with this drop-down, but only while
			// mirror mode is on. It applies the same either-visible rule used when the mirror
			// opens.
			if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
			{
				if (this.isPageAttachButtonVisible || toolStripDropDownBtnInsertPage.Visible == true)
				{
					IDualViewerController.VisibleInsertPage(true);
				}
				else
				{
					IDualViewerController.VisibleInsertPage(false);
				}
			}
		}
		#endregion

		public void ShowVirtualKeyboard(bool numberOnly, Rectangle targetRect, bool useMoveButton, ControlBase targetControl)
        {
            // The keyboard is shown only when the dual-viewer keyboard option is on and a mirror
            // is open; otherwise the call does nothing.
            if (this.DualviewerVirtualKeyboardVisible && this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
            {
                this.IDualViewerController.ShowVirtualKeyboard(numberOnly, targetRect, useMoveButton, targetControl);
            }
        }

        public void HideVirtualKeyboard()
        {
            // Hiding does not check the keyboard option, so a keyboard already shown can still be
            // hidden after that option is turned off.
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
            {
                this.IDualViewerController.HideVirtualKeyboard();
            }
        }
    }
}
