/*
 * Exposes the viewer's public operations to a host and ties the control's lifetime to its parent
 * form. Most public methods share one pattern: if `viewer.FormDocument` is null they log a
 * warning, raise `FireOnError` with a method-specific code and stop. Otherwise they may run
 * `CheckRequiredInput`, log the call through `WriteLogOfMethodCall` and then call into `viewer`.
 * When `IDualViewerController` is in mirror view mode, the mirror is refreshed after each page or
 * drawing change. Exceptions show a message box and are logged unless `RunAsConsole` is set, and
 * are always reported through `FireOnError` with `ex.Message`. `OnLoad` hooks `FormClosed` and
 * `HandleDestroyed`, and resources are released only when the destroyed handle belongs to a closed
 * form or to a control with no parent form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;
using CLIP.eForm.Viewer.Drawing;
using ZalraRia.eForm.Export;
using Form = System.Windows.Forms.Form;

namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety
    {
        #region SetFocus
        /// <summary>
        ///  ツールストリップボタンにFocusを与える関数です。
        /// </summary>
        internal void SetFoucsToolStrip()
        {
            // The open button is selected before the strip takes focus, so keyboard focus lands on
            // a specific highlighted item rather than on the bare strip.
            toolStripBtnOpen.Select();

            toolStrip.Focus();
        }
        #endregion

        #region overrideされたメソッド

        /// <summary>
        /// コントロールのロード時に親フォームの取得と初期化を行います
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // The parent form is looked up only when none is cached, so a later load reuses the
            // form found earlier.
            if (this._parentForm == null)
            {
                _parentForm = GetParentForm(this);
            }

            // A control hosted without any `Form` ancestor gets no `FormClosed` hook and keeps
            // `_parentForm` null, so `AxViewerCtrl_HandleDestroyed` then always takes the cleanup
            // path.
            if (this._parentForm != null)
            {
                this._parentForm.FormClosed += new FormClosedEventHandler(PForm_FormClosed);
            }

            // Tool strip items and the pen settings are rebuilt from the current state,
            // `penConfigValue`, on every load.
            InitializeToolStripItems();

            SetDrawingPenConfig(this.penConfigValue);

            // バージョン情報を表示
            toolStripStatusLabelVersion.Text = string.Format("VER. {0}", GetViewerVersion());

            // 必要に応じてデバッグ画面を表示

            this.CheckForceDebugViewShow();

            this.UpdateDebugViewState();
            //上部ツールストリップからFocusがはずれた時
            toolStrip.LostFocus += new EventHandler(toolStrip_LostFocus);

            // The decision whether a destroyed handle means real teardown is made in
            // `AxViewerCtrl_HandleDestroyed`, using `_parentForm` and `_isFormClosedEvent`.
            this.HandleDestroyed += new EventHandler(AxViewerCtrl_HandleDestroyed);

            // `base.OnLoad` is called last, so host `Load` subscribers see a control whose
            // toolbar, status label and event hooks are already set up.
            base.OnLoad(e);
        }

        /// <summary>
        /// 親フォームが閉じられたときに発生するイベント
        /// </summary>
        private void PForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The only effect is setting the flag that `AxViewerCtrl_HandleDestroyed` reads to
            // decide whether the destroyed handle is the final one.
            this._isFormClosedEvent = true;
        }
        
        /// <summary>
        /// Window系の親フォームを取得する
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private Form GetParentForm(Control control)
        {
            // Walks up the `Parent` chain recursively and returns the nearest `Form` ancestor, or
            // null at the top; the control passed in is never checked itself. Example: for
            // control→Panel→Form, the Panel is not a Form, so the method recurses once and returns
            // the Form.
            if (control.Parent == null)
            {
                return null;
            }

            if (control.Parent is Form)
            {
                return control.Parent as Form;
            }

            return GetParentForm(control.Parent);
        }

        /// <summary>
        /// ハンドルが破棄されたときに発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AxViewerCtrl_HandleDestroyed(object sender, EventArgs e)
        {
            // Cleanup runs when there is no parent form or the parent form has closed. A WinForms
            // handle can be destroyed and recreated while its form stays open, and tearing down
            // the logger, dual viewer and fos manager at that point would leave the still-living
            // control without them.
            bool doCleanResources = true;

            //Formが閉じた場合にはFormのイベントで解除するので、
            //ハンドルが解放された場合は解除しない。
            if (this._parentForm != null && !this._isFormClosedEvent)
            {
                doCleanResources = false;
            }

            //Formが閉じた時かアプリケーションが終了するのでリソースのみ開放する
            if (doCleanResources)
            {
                if (this._parentForm != null)
                {
                    // The handler is detached and the reference cleared, so a later `OnLoad`
                    // searches for the parent form again instead of reusing a closed one.
                    this._parentForm.FormClosed -= new FormClosedEventHandler(PForm_FormClosed);
                    this._parentForm = null;
                }

                // Removing a delegate that was never added is a no-op in .NET, so these lines work
                // whether or not these handlers were subscribed.
                AppDomain.CurrentDomain.UnhandledException -= new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                Application.ThreadException -= new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);

                if (this.loggingUtility != null)
                {
                    // Closes the rolling log so its file is released when the control is finally
                    // destroyed.
                    this.loggingUtility.CloseRoller();
                }

                if (IDualViewerController != null)
                {
                    // Closes the dual viewer with `true`, the same argument `ReInitializeViewer`
                    // uses.
                    IDualViewerController.CloseDualViewer(true);
                }

                if (this.fosManager != null)
                {
                    // All five fos manager events are detached before `ClearFosManager`, so
                    // clearing cannot call back into handlers of a control that is going away; the
                    // field is then nulled.
                    this.fosManager.OnToolStripPageTemplateReload -= fosManager_OnToolStripPageTemplateReload;
                    this.fosManager.OnSetEppText -= fosManager_OnSetEppText;
                    this.fosManager.OnSetPageTemplateList -= fosManager_OnSetPageTemplateList;
                    this.fosManager.OnSetPageTemplate -= fosManager_OnSetPageTemplate;
                    this.fosManager.OnToolStripRecordFileReload -= fosManager_OnToolStripRecordFileReload;
                    this.fosManager.ClearFosManager();
                    this.fosManager = null;
                }
                // Empties the shared `ChangedControls` list so entries from this viewer do not
                // carry over to the next one.
                ZalraRia.eForm.Base.Document.ChangedControls.Clear();

            }
        }

        /// <summary>
        /// 上部ツールストリップからFocusがはずれた場合はここが実行される。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStrip_LostFocus(object sender, EventArgs e)
        {
            // While focus has moved into a sub item (`isFallInToolStripSubItem`), the tracked item
            // is kept so keyboard navigation can resume from it; any other loss of focus forgets
            // it.
            if (isFallInToolStripSubItem == false)
                currentToolStripFocusedItem = null;
        }

        /// <summary>
        /// 上部ツールストリップ状でキー操作した場合・
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStrip_KeyDown(object sender, KeyEventArgs e)
        {
            // `MoveToolStripFocusedItem` returns true when the key moved the tracked item. The
            // item is then selected unless `FallInSubItem` has handled the focus, and `Handled`
            // stops the strip's own navigation from running as well.
            if (MoveToolStripFocusedItem(e))
            {
                if (FallInSubItem() == false)
                    currentToolStripFocusedItem.Select();
                e.Handled = true;
            }
            //Enter
            if (e.KeyCode == Keys.Return)
            {
                // Enter clicks whichever item keyboard navigation last tracked in
                // `currentToolStripFocusedItem`. This check is separate from the one above, so
                // both blocks can run for the same key.
                currentToolStripFocusedItem.PerformClick();
                e.Handled = true;
            }
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 描画設定ダイアログボックスを起動
        /// </summary>
        public void ConfigDrawingPen(IWin32Window mainTarget)
        {
            // The method name and parameters are taken by reflection for the call log; `args` is
            // empty because this method's argument is not logged.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            // With no document loaded, the dialog is never shown and the host receives
            // `CONFIG_DRAWING_PEN_FAIL`.
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("CONFIG_DRAWING_PEN_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // The dialog starts from the current settings, and only OK commits them; Cancel
                // leaves `penConfigValue` and the viewer unchanged.
                var dialog = new PenConfigDialog();
                dialog.PenConfig = this.penConfigValue;
                if (dialog.ShowDialog(mainTarget) == DialogResult.OK)
                {
                    this.penConfigValue = dialog.PenConfig;
                    // The accepted settings are applied to the viewer and then reported to the
                    // host as `CONFIG_DRAWING_PEN_RESULT`, carrying the string from
                    // `GetPenConfigValue`.
                    this.SetDrawingPenConfig(this.penConfigValue);

                    //設定結果を返す
                    this.FireOnProcess("CONFIG_DRAWING_PEN_RESULT", this.penConfigValue.GetPenConfigValue());
                }
                //描画設定ダイアログクローズ時にFocusをPageView内に設定しないと、
                //Enterキー及びEscキーの押下後処理が効かない場合があるため、設定を追加
                if (viewer != null && viewer.PageView != null)
                {
                    ((Control)viewer.PageView).Focus();
                }
            }
            catch (Exception ex)
            {
                // In console mode no message box is shown and nothing is written to the error log;
                // only the `OnError` event reaches the host.
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("CONFIG_DRAWING_PEN_FAIL", ex.Message);
            }
        }
        /// <summary>
        /// ページ総数取得
        /// </summary>
        /// <returns></returns>
        public int GetTotalPageCount()
        {
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            // -1 is returned when no document is loaded or the viewer throws, which lets callers
            // tell failure apart from a real count.
            int cnt = -1;
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("GET_TOTAL_PAGE_COUNT_FAIL", Resource.msg_warn_viewer_08);
            }
            else
            {
                try
                {
                    // Passes `false` to the viewer's page count; the document-level checks have
                    // already passed at this point.
                    cnt = this.viewer.GetTotalPageCount(false);
                }
                catch (Exception ex)
                {
                    if (!this.RunAsConsole)
                    {
                        this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                        this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("GET_TOTAL_PAGE_COUNT_FAIL", ex.Message);
                }
            }
            return cnt;
        }

        /// <summary>
        /// 次ページを設定
        /// </summary>
        public void SetCurrentNextPageIndex()
        {
            // Delegates straight to the viewer, with no document check, logging or error
            // reporting.
            viewer.SetCurrentNextPageIndex();
        }

        /// <summary>
        /// 前ページを設定
        /// </summary>
        public void SetCurrentPrevPageIndex()
        {
            viewer.SetCurrentPrevPageIndex();
        }

        /// <summary>
        /// 現在のページのインデックスを返します
        /// </summary>
        /// <returns></returns>
        public int GetCurrentPageIndex()
        {
            // 0 is returned when no document is loaded or the lookup throws. Unlike
            // `GetTotalPageCount`, the call is logged only when a document exists.
            int idx = 0;
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("GET_CURRENT_PAGE_INDEX_FAIL", Resource.msg_warn_viewer_08);
            }
            else
            {
                var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
                var args = new object[] { };
                WriteLogOfMethodCall(methodName, parameters, args);

                try
                {
                    idx = this.viewer.GetDisplayPageIndex();
                }
                catch (Exception ex)
                {
                    if (!this.RunAsConsole)
                    {
                        this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                        this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("GET_CURRENT_PAGE_INDEX_FAIL", ex.Message);
                }
            }
            return idx;
        }

        /// <summary>
        /// 最初のページを表示
        /// </summary>
        public void MoveFirstPage()
        {
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("MOVE_FIRST_PAGE_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // Page indices are 1-based (`MoveToPageIndex` rejects values below 1), so an index
            // below 2 means the first page is already shown, or the lookup failed and returned 0.
            // `GetCurrentPageIndex` logs and may raise its own error here.
            if (GetCurrentPageIndex() < 2)
            {
                return;
            }

            // 読み込みモードが必須入力モードだったら
            if (this.viewer.FormDocument.Form.RequiredMode == RequiredMode.SetRequiredMode)
            {
                // In required-input mode, a false result from `CheckRequiredInput` cancels the
                // move before anything is logged; the tag and target index 0 tell the check which
                // navigation is being attempted.
                var requiredResult = CheckRequiredInput(false, "MOVE_FIRST", 0, true);

                if (!requiredResult)
                {
                    return;
                }
            }

            // The call is logged only after every guard has passed, so rejected navigations leave
            // no call-log entry.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            try
            {
                // The viewer moves first and the mirror view is refreshed afterwards, so the
                // mirror reflects the new page.
                viewer.MoveFirst();
                
                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdateViewer();
            }
            catch (Exception ex)
            {
                // Same error path as the other methods: in console mode only `OnError` is raised
                // with `MOVE_FIRST_PAGE_FAIL`.
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("MOVE_FIRST_PAGE_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 前のページを表示
        /// </summary>
        public void MovePrevPage()
        {
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("MOVE_PREV_PAGE_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // ReadOnlyの場合には、最初のページでも移動を継続する
            if (GetCurrentPageIndex() < 2 && (!readOnly))
            {
                // This return is reached only on page 1 (or after a failed lookup) when the viewer
                // is not read-only; in read-only mode the call still goes on to `viewer.MovePrev`
                // from the first page.
                return;
            }

            // 読み込みモードが必須入力モードだったら
            if (this.viewer.FormDocument.Form.RequiredMode == RequiredMode.SetRequiredMode)
            {
                var requiredResult = CheckRequiredInput(false, "MOVE_PREV", 0, true);

                if (!requiredResult)
                {
                    return;
                }
            }

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            try
            {
                // After the move, the mirror is refreshed only when a dual viewer controller
                // exists and is in mirror view mode.
                viewer.MovePrev();

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdateViewer();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("MOVE_PREV_PAGE_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 次のページを表示
        /// </summary>
        public void MoveNextPage()
        {
            // There is no last-page guard here as there is in `MoveFirstPage`; reaching the end is
            // left to `viewer.MoveNext`.
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("MOVE_NEXT_PAGE_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // 読み込みモードが必須入力モードだったら
            if (this.viewer.FormDocument.Form.RequiredMode == RequiredMode.SetRequiredMode)
            {
                // The required-input check receives the `MOVE_NEXT` tag and target 0, the same
                // shape used by the other relative moves.
                var requiredResult = CheckRequiredInput(false, "MOVE_NEXT", 0, true);

                if (!requiredResult)
                {
                    return;
                }
            }

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            try
            {
                viewer.MoveNext();

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdateViewer();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("MOVE_NEXT_PAGE_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 最後のページを表示
        /// </summary>
        public void MoveLastPage()
        {
            // Like `MoveNextPage`, this has no check for already being on the last page; it relies
            // on `viewer.MoveLast`.
            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("MOVE_LAST_PAGE_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // 読み込みモードが必須入力モードだったら
            if (this.viewer.FormDocument.Form.RequiredMode == RequiredMode.SetRequiredMode)
            {
                // A false result from the required-input check aborts the jump to the last page.
                var requiredResult = CheckRequiredInput(false, "MOVE_LAST", 0, true);

                if (!requiredResult)
                {
                    return;
                }
            }

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            try
            {
                viewer.MoveLast();

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdateViewer();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("MOVE_LAST_PAGE_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 指定したページIDにジャンプ
        /// </summary>
        /// <param name="id"></param>
        public void MoveToPageID(string id)
        {
            // A null or empty id is ignored silently, with no log entry and no `OnError`.
            if (string.IsNullOrEmpty(id))
            {
                return;
            }

            if (this.viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("MOVE_TO_PAGE_INDEX_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // The page and its display-order index are both resolved from the id; an unknown id
            // makes `page` null and the method returns without reporting an error.
            var page = viewer.FormDocument.Form.PageManager.GetPage(id);
            var pageIndex = viewer.FormDocument.Form.PageManager.GetOrderPageIndex(id);

            if (page == null)
            {
                return;
            }

            // Jumping to the page already shown is a no-op and skips the required-input check.
            if (GetCurrentPageIndex() == pageIndex)
            {
                return;
            }

            // 読み込みモードが必須入力モードだったら
            if (this.viewer.FormDocument.Form.RequiredMode == RequiredMode.SetRequiredMode)
            {
                // Unlike the relative moves, the resolved target index is passed to the
                // required-input check.
                var requiredResult = CheckRequiredInput(false, "MOVE_INDEX", pageIndex, true);

                if (!requiredResult)
                {
                    return;
                }
            }

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { pageIndex };
            WriteLogOfMethodCall(methodName, parameters, args);

            // The upper bound is normally the body's page list count; when `DesignerVersion`
            // equals 2.5 it is the ordered page count from `PageManager.GetOrderPageCount(false)`
            // instead.
            var totalPageCount = viewer.FormDocument.Form.Body.PageList.Count;
            //2010.10.26 eforms2.4 4Kﾌｧｲﾙ時の問題対応
            if (viewer.FormDocument.DesignerVersion == 2.5f)
            {
                totalPageCount = viewer.FormDocument.Form.PageManager.GetOrderPageCount(false);
            }

            // The valid range is 1 to the total. Example: with 5 pages, indices 0 and 6 are
            // rejected with `msg_warn_viewer_03` and `MOVE_TO_PAGE_INDEX_FAIL`, while 5 is
            // accepted. In this method the check runs after the call has been logged.
            if (pageIndex < 1 || totalPageCount < pageIndex)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_03);
                FireOnError("MOVE_TO_PAGE_INDEX_FAIL", Resource.msg_warn_viewer_03);
                return;
            }

            try
            {
                // The jump uses the resolved order index, so pages are addressed by display order
                // rather than by id.
                viewer.MoveToPageIndex(pageIndex);

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdateViewer();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("MOVE_TO_PAGE_INDEX_FAIL", ex.Message);
            }

        }

        /// <summary>
        /// 指定したページにジャンプ
        /// </summary>
        /// <param name="pageIndex"></param>
        public void MoveToPageIndex(int pageIndex)
        {
            // Performs the same steps as `MoveToPageID`, starting from an index instead of
            // resolving an id.
            if (this.viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("MOVE_TO_PAGE_INDEX_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // Example: if page 3 is shown and 3 is requested, the method returns here before the
            // required-input check or any logging.
            if (GetCurrentPageIndex() == pageIndex)
            {
                return;
            }

            // 読み込みモードが必須入力モードだったら
            if (this.viewer.FormDocument.Form.RequiredMode == RequiredMode.SetRequiredMode)
            {
                // The requested index goes to the required-input check before the range check, so
                // an out-of-range index can still trigger that check first.
                var requiredResult = CheckRequiredInput(false, "MOVE_INDEX", pageIndex, true);

                if (!requiredResult)
                {
                    return;
                }
            }

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { pageIndex };
            WriteLogOfMethodCall(methodName, parameters, args);

            // The bound is chosen the same way as in `MoveToPageID`, including the ordered count
            // when `DesignerVersion` is 2.5.
            var totalPageCount = viewer.FormDocument.Form.Body.PageList.Count;
            //2010.10.26 eforms2.4 4Kﾌｧｲﾙ時の問題対応
            if (viewer.FormDocument.DesignerVersion == 2.5f)
            {
                totalPageCount = viewer.FormDocument.Form.PageManager.GetOrderPageCount(false);
            }

            // Rejects indices outside 1 to the total, for example 0 or 7 when there are 6 pages,
            // without touching the viewer.
            if (pageIndex < 1 || totalPageCount < pageIndex)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_03);
                FireOnError("MOVE_TO_PAGE_INDEX_FAIL", Resource.msg_warn_viewer_03);
                return;
            }

            try
            {
                // Only indices that passed every check reach the viewer, and the mirror view is
                // refreshed after the move.
                viewer.MoveToPageIndex(pageIndex);

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdateViewer();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("MOVE_TO_PAGE_INDEX_FAIL", ex.Message);
            }
        }
        /// <summary>
        /// ズーム率を指定
        /// </summary>
        /// <param name="zoomRate"></param>
        public void SetZoomRate(string zoomRate)
        {
            // The zoom string is handed to the viewer unchanged. Its parsing and validation happen
            // there, and a failure surfaces as an exception reported with `SET_ZOOM_RATE_FAIL`.
            if (this.viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("SET_ZOOM_RATE_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { zoomRate };
            WriteLogOfMethodCall(methodName, parameters, args);

            try
            {
                // The two flags passed with the zoom rate are fixed for every host call.
                viewer.SetZoomRate(zoomRate, true, false);
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("SET_ZOOM_RATE_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 描画内容復元 on/off を返します。
        /// </summary>
        /// <returns></returns>
        public bool GetEnableRestorePenDrawing()
        {
            // The flag is read straight from the viewer, with no document check, so it answers
            // even when no form is loaded.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            return viewer.RestorePenDrawing;
        }

        /// <summary>
        /// 描画内容復元 on/off を設定します。
        /// </summary>
        /// <param name="enable"></param>
        public void SetEnableRestorePenDrawing(bool enable)
        {
            // `args` is empty, so the `enable` value does not appear in the call log.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            viewer.RestorePenDrawing = enable;
        }

        /// <summary>
        /// DefaultValueクリア on/off を設定します。
        /// </summary>
        /// <param name="enable"></param>
        public void SetDefaultValueClear(bool enable)
        {
            // As with the restore flag, the value is set on the viewer whether or not a document
            // is loaded, and the argument is not logged.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            viewer.DefaultValueClear = enable;
        }

        /// <summary>
        /// ビューワを終了します
        /// </summary>
        public void ExitViewer()
        {
            // The viewer is reinitialised before `EXIT_VIEWER` is raised, so a host reacting to
            // the event sees an already reset control.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            this.ReInitializeViewer();
            this.FireOnProcess("EXIT_VIEWER", "");
        }

        /// <summary>
        /// ビューワを再初期化します
        /// 開始時に使われる
        /// </summary>
        public void ReInitializeViewer()
        {
            // Clears the shared plugin document reference first, so plugins no longer see the form
            // being discarded.
            ZalraRia.eForm.Base.PluginService.FormDocument = null;

            // Both the local `CloseDualViewer` and the controller's `CloseDualViewer(true)` are
            // run during reinitialisation.
            CloseDualViewer();

            if (fosManager != null)
            {
                // The fos manager is only cleared here; its event subscriptions and the field
                // itself stay in place, unlike in `AxViewerCtrl_HandleDestroyed`.
                fosManager.ClearFosManager();
            }

            if (IDualViewerController != null)
            {
                IDualViewerController.CloseDualViewer(true);
            }

            // `InitializeZoomComboBox` runs after the viewer reset, and a failure there is
            // reported with the `SET_ZOOM_RATE_FAIL` code without stopping the rest of the
            // reinitialisation.
            this.viewer.InitializeViewer();

            try
            {
                this.InitializeZoomComboBox();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("SET_ZOOM_RATE_FAIL", ex.Message);
            }

            // Tool strip items are reset, and then the control subscribes to the focus requests of
            // the current page view.
            this.InitializeToolStripItems();
            
            ((PageView)this.viewer.PageView).OnRequireSetFocusToolBar += OnRequireSetFocusToolBar;
            ((PageView)this.viewer.PageView).OnRequireSetFocusOuterObject += OnRequireSetFocusOuterObject;
        }

        /// <summary>
        /// ビューワを再初期化します.
        /// Viewerを閉じた後別の帳票を開く時に使われる
        /// </summary>
        public void ReOpenInitializeViewer()
        {
            // 不正な参照により、 解放後に現在のオブジェクトをタッチしました。;2013-02-14;
            if (this.viewer.PageView != null)
            {
                ((PageView)this.viewer.PageView).OnRequireSetFocusToolBar -= OnRequireSetFocusToolBar;
                ((PageView)this.viewer.PageView).OnRequireSetFocusOuterObject -= OnRequireSetFocusOuterObject;
            }

            // The handlers are detached from the old page view before
            // `viewer.ReOpenInitializeViewer` and attached to the current one afterwards.
            // Detaching after the reopen would target the new view and leave the old view still
            // calling back.
            this.viewer.ReOpenInitializeViewer();
            
            // The tool strip is refreshed to match the reopened viewer state.
            this.InitializeToolStripItems();

            ((PageView)this.viewer.PageView).OnRequireSetFocusToolBar += OnRequireSetFocusToolBar;
            ((PageView)this.viewer.PageView).OnRequireSetFocusOuterObject += OnRequireSetFocusOuterObject;

            // The fos manager's events are detached and its contents cleared, but the instance is
            // kept in `fosManager`.
            if (this.fosManager != null)
            {
                this.fosManager.OnToolStripPageTemplateReload -= fosManager_OnToolStripPageTemplateReload;
                this.fosManager.OnSetEppText -= fosManager_OnSetEppText;
                this.fosManager.OnSetPageTemplateList -= fosManager_OnSetPageTemplateList;
                this.fosManager.OnSetPageTemplate -= fosManager_OnSetPageTemplate;
                this.fosManager.OnToolStripRecordFileReload -= fosManager_OnToolStripRecordFileReload;
                this.fosManager.ClearFosManager();
            }

        }

        /// <summary>
        /// 描画モードを設定します
        /// </summary>
        /// <param name="enable"></param>
        public void EnableDrawing(bool enable)
        {
            // Sets the viewer's drawing mode, then keeps both the toolbar button and the menu item
            // checked state in step with it. The mirror receives the button's state, which equals
            // `enable` at this point.
            this.viewer.EnableDrawing(enable);
            this.toolStripBtnPen.Checked = enable;
            this._toolStripMenuItemPen.Checked = enable;

            if (IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                this.IDualViewerController.PenDrawingMode(this.toolStripBtnPen.Checked);

        }
        /// <summary>
        /// 消しゴムモードを設定します
        /// </summary>
        /// <param name="enable"></param>
        public void EnablePenEraser(bool enable)
        {
            // Sets eraser mode and syncs only the toolbar button (there is no menu item here),
            // then passes the same state to the mirror view when one is active.
            this.viewer.EnablePenEraserMode(enable);
            this.toolStripBtnPenEraser.Checked = enable;

            if (IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                this.IDualViewerController.PenEraserMode(this.toolStripBtnPenEraser.Checked);
        }

        /// <summary>
        /// 描画モードを返します
        /// </summary>
        /// <returns></returns>
        public bool IsDrawMode()
        {
            // Reports the viewer's own drawing-mode flag, which `EnableDrawing` sets.
            return this.viewer.IsDrawMode;
        }

        /// <summary>
        /// 消しゴムモードを返します
        /// </summary>
        /// <returns></returns>
        public bool IsPenEraserMode()
        {
            // Delegates to the viewer's eraser state, which `EnablePenEraser` sets.
            return this.viewer.IsPenEraserMode();
        }

        /// <summary>
        /// 全ページの描画をクリアします
        /// </summary>
        public void RemoveAllPageDrawing()
        {
            // Picks the owner window for the error box. The default is `PageView`; when
            // `OriginalView` is null and a mirror exists, the mirror view is used instead. The
            // `MirrorPageView == null` branch assigns the same default again.
            PageView assignmentPageView = null;
            if (viewer != null && viewer.PageView != null)
            {
                assignmentPageView = viewer.PageView as PageView;

                // OriginalView が null の場合は MirrorPageView が返されているので
                if (viewer.PageView.OriginalView == null)
                {
                    if (viewer.PageView.MirrorPageView != null)
                    {
                        assignmentPageView = viewer.PageView.MirrorPageView as PageView;
                    }
                }
                else if (viewer.PageView.MirrorPageView == null)
                {
                    // MirrorPageView が null の場合は OriginalView (初期値) をセットしておく
                    assignmentPageView = viewer.PageView as PageView;
                }
            }

            // Fos の描画ページ状態がReadOnlyの場合には、エラーメッセージを返す
            if (this.IsFosDocumentStateByCompletedReadOnly())
            {
                // The fos read-only check runs before the document check, so this error box can
                // appear even when no form is loaded; the host then receives
                // `REMOVE_ALL_DRAWING_FAIL`.
                var messageBox = new TabPointMessageBox(Resource.msg_caption_err, Resource.msg_err_viewer_44, MessageBoxIcon.Error);
                messageBox.ShowDialog(assignmentPageView);

                this.loggingUtility.WarnWrite(Resource.msg_err_viewer_42);
                FireOnError("REMOVE_ALL_DRAWING_FAIL", Resource.msg_err_viewer_42);
                return;
            }

            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("REMOVE_ALL_DRAWING_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            // The user must confirm; any answer other than Yes aborts. The dialog is owned by this
            // control rather than by the page view chosen above.
            var messageBox2 = new TabPointMessageBox(Resource.msg_caption_warn, Resource.msg_quest_viewer_05, MessageBoxIcon.Warning,  MessageBoxButtons.YesNo);
            if (messageBox2.ShowDialog(this) != DialogResult.Yes)
            {
                return;
            }

            // This call has no try/catch and no call logging, so viewer exceptions propagate to
            // the caller; the mirror page view is refreshed after a successful clear.
            this.viewer.RemoveAllPageDrawing(false);

            //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                this.IDualViewerController.UpdatePageView();
        }

        /// <summary>
        /// 全描画内容をクリアします
        /// </summary>
        public void RemoveAllDrawing()
        {
            // Unlike `RemoveAllPageDrawing`, this path logs the call first and checks for a
            // document before doing anything else.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("REMOVE_ALL_DRAWING_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // 不正な参照により、解放後に現在のオブジェクトをタッチしました。;
                PageView assignmentPageView = null;
                // Chooses the error box owner with the same rules as in `RemoveAllPageDrawing`.
                if (viewer != null && viewer.PageView != null)
                {
                    assignmentPageView = viewer.PageView as PageView;

                    // OriginalView が null の場合は MirrorPageView が返されているので
                    if (viewer.PageView.OriginalView == null)
                    {
                        if (viewer.PageView.MirrorPageView != null)
                        {
                            assignmentPageView = viewer.PageView.MirrorPageView as PageView;
                        }
                    }
                    else if (viewer.PageView.MirrorPageView == null)
                    {
                        // MirrorPageView が null の場合は OriginalView (初期値) をセットしておく
                        assignmentPageView = viewer.PageView as PageView;
                    }
                }

                // 表示中ページに対する ReadOnly の ページとなる場合は、エラーメッセージを返す
                if (CheckCurrentPageByReadOnlyPage())
                {
                    // When the shown page is read-only, only the error box is displayed; no log
                    // entry or `OnError` is raised, which differs from the fos read-only case
                    // above.
                    var messageBox = new TabPointMessageBox(Resource.msg_caption_err, Resource.msg_err_viewer_45, MessageBoxIcon.Error);
                    messageBox.ShowDialog(assignmentPageView);

                    return;
                }

                // No confirmation is asked here; the clear runs at once and the mirror page view
                // is refreshed after it.
                this.viewer.RemoveAllDrawing();

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdatePageView();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("REMOVE_ALL_DRAWING_FAIL", ex.Message);
            }

        }

        /// <summary>
        /// ビューワーの描画処理をUndoする
        /// </summary>
        public void UndoDrawing()
        {
            // Undo is logged before the document check, so the attempt is recorded even when it
            // fails with `UNDO_DRAWING_FAIL`.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("UNDO_DRAWING_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // The mirror's page view is refreshed after the undo so both views show the same
                // drawing state.
                this.viewer.UndoDrawing();
                
                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdatePageView();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("UNDO_DRAWING_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// ビューワーの描画処理をRedoする
        /// </summary>
        public void RedoDrawing()
        {
            // Redo follows the same order as undo: log the call, check for a document, act, then
            // refresh the mirror.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            if (this.viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("REDO_DRAWING_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // Failures from the viewer's redo are reported as `REDO_DRAWING_FAIL` through the
                // shared error path.
                this.viewer.RedoDrawing();

                //2014-6-26 B_法人税Verup項目表示ﾋﾞｭｰﾜ対応
                if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
                    this.IDualViewerController.UpdatePageView();
            }
            catch (Exception ex)
            {
                if (!this.RunAsConsole)
                {
                    this.ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }
                FireOnError("REDO_DRAWING_FAIL", ex.Message);
            }

        }

        /// <summary>
        /// ビューワーのバージョンを返します
        /// </summary>
        /// <returns></returns>
        public string GetViewerVersion()
        {
            // `OnLoad` also calls this method to fill the status label, so every load writes a
            // call-log entry for it.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
            var args = new object[] { };
            WriteLogOfMethodCall(methodName, parameters, args);

            // The string comes from `GetVersionString`; this method only adds the call logging.
            return GetVersionString();
        }

        #region IAxViewerCtrl メンバ


        /// <summary>
        /// 非 COM（NET）クライアントからメソッドを直接コールするためのラッパーメソッド
        /// </summary>
        public bool CallInternalMethod(string certKey, string method, string param1, string param2)
        {
            // 認証キーが正しくない場合は処理終了
            if (!certKey.Equals("YOUR-INTERNAL-CERT-KEY"))
            {
                // A key mismatch returns false without running anything. `certKey` must not be
                // null, because `Equals` is called on it.
                return false;	// 認証エラー
            }

            // Unrecognised method names do nothing but still return true, so true only means the
            // key was accepted.
            switch (method)
            {
                // キー操作を処理するメソッド
                case "VK_DOWN":
                    // `VK_DOWN` passes both parameters on unchanged to the virtual-key handler.
                    ProcessingVirtualKeyDown(param1, param2);
                    break;

                // `SET_FOCUS` sends the request to `ProcessingSetFocus`, which acts only on
                // `TOOL_BAR`.
                case "SET_FOCUS":
                    ProcessingSetFocus(param1, param2);
                    break;
        
            }
            return true;
        }
        
        private void ProcessingSetFocus(string param1, string param2)
        {
            // Only `TOOL_BAR` is acted on, and `param2` is unused. Focus moves to the control,
            // then to the strip, then to its first item, which requires the strip to have at least
            // one item.
            if (param1.Equals("TOOL_BAR"))
            {
                Focus();
                toolStrip.Focus();
                toolStrip.Items[0].Select();
            }
        }
        #endregion
        #endregion
    }
}
