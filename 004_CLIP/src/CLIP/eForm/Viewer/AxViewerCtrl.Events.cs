/*
 * Turns run-option strings into viewer settings and passes the inner viewer's process and error
 * events on to this control's own OnProcess and OnError subscribers. It also keeps the tool strip,
 * page buttons, zoom list and status bar in step with the viewer's paging, drawing and zoom state.
 * When paging runs past the last or first page, it moves across the forms held by fosManager. In
 * user mode it asks the user before going to the next form, and in read-only mode it moves without
 * asking. When a print completes, it opens the next form and prints again, until the last form is
 * done. Settings changed in the run-option dialog are copied back into fields, and then any
 * developer options are passed through SetRunOption.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CLIP.eForm.Debug;
using CLIP.eForm.Viewer.Dialog;
using CLIP.eForm.Viewer.Drawing;
using ZalraRia.eForm.Base;
using CLIP.eForm.UI.Parts;
using ZalraRia.eForm.Base.Controls;
using fastJSON;

namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety
    {

        #region Run option

        /// <summary>
        /// Reads optional integer "x" and "y" offsets from a JSON object string into the page
        /// view's barcode correction. It returns without change when there is no viewer or page
        /// view. For example, {"x": 3} sets only X to 3 and leaves Y as it was.
        /// </summary>
        private void SetBarcodePrintCorrectionOption(string optionValue)
        {
            if (this.viewer == null)
            {
                return;
            }
            if (this.viewer.PageView == null)
            {
                return;
            }

            // The "as" cast gives null for a JSON array or scalar, so such input changes nothing
            // and raises no error.
            var optionDic = fastJSON.JSON.Parse(optionValue) as Dictionary<string, object>;
            if (optionDic != null)
            {
                if (optionDic.ContainsKey("x"))
                {
                    // Any failure, such as "3.5" or "abc" failing int.Parse or a null value
                    // failing ToString, is caught and rethrown as ArgumentException naming the
                    // key.
                    try
                    {
                        this.viewer.PageView.SetBarcodeCorrectionX = int.Parse(optionDic["x"].ToString());
                    }
                    catch
                    {
                        throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_33, "x"));
                    }
                }
                if (optionDic.ContainsKey("y"))
                {
                    try
                    {
                        this.viewer.PageView.SetBarcodeCorrectionY = int.Parse(optionDic["y"].ToString());
                    }
                    catch
                    {
                        throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_33, "y"));
                    }
                }
            }
        }

        /// <summary>
        /// Same parsing pattern as the barcode option, but it needs no viewer. It only stores the
        /// optional "width" and "height" integers in the dual-viewer resolution fields. A key that
        /// is absent leaves its field unchanged.
        /// </summary>
        private void SetDualViewerResolutionOption(string optionValue)
        {
            var optionDic = fastJSON.JSON.Parse(optionValue) as Dictionary<string, object>;
            if (optionDic != null)
            {
                if (optionDic.ContainsKey("width"))
                {
                    try
                    {
                        // A value that can't be converted, such as "1920.5", becomes an
                        // ArgumentException naming "width"; "height" below works the same way.
                        dualViewerHorizontalResolution = int.Parse(optionDic["width"].ToString());
                    }
                    catch
                    {
                        throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_33, "width"));
                    }
                }
                if (optionDic.ContainsKey("height"))
                {
                    try
                    {
                        dualViewerVerticalResolution = int.Parse(optionDic["height"].ToString());
                    }
                    catch
                    {
                        throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_33, "height"));
                    }
                }
            }
        }
        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders, so one call builds
        /// the whole path on first use.
        /// </summary>
        private void CheckAndCreateDataTempFolder()
        {
            string dataTempFolder = GetDataTempFolder();
            if (!Directory.Exists(dataTempFolder))
            {
                Directory.CreateDirectory(dataTempFolder);
            }
        }

        private string GetDataTempFolder()
        {
            // The folder is three fixed segments under the user's local application data folder.
            // It is rebuilt on every call rather than cached.
            return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                                "ClipSoft", "ZalraRia.eForm.Viewer", "DataTemp");
        }
        #endregion Run option



        #region event process section

        /// <summary>
        /// Handles a process event from the inner viewer, does any local tool strip or form
        /// navigation first, and then forwards the same code and value to this control's
        /// subscribers at the end.
        /// </summary>
        public void viewer_OnProcess(string eventCode, string value)
        {
            // Once the form view reports initialization, the editing buttons are enabled and the
            // status bar shows the form's name, id and version.
            if (eventCode.Equals("INITIALIZE_STATE") && value.Equals("FormViewInitialized"))
            {
                EnableToolStripOnInitialized();
                UpdateStatusFormInfo();
            }

            // toolStripComboBoxZoom.Items에 없는 zoomValue는 item 추가해줌
            if (eventCode.Equals("CHANGED_ZOOM_RATE"))
            {
                // The match is by string equality on ZoomItem.Value, so "100" matches the preset
                // but "100.0" does not.
                bool isFound = false;
                if (this.toolStripComboBoxZoom != null)
                {
                    foreach (ZoomItem item in this.toolStripComboBoxZoom.Items)
                    {
                        if (item.Value.Equals(value))
                        {
                            this.toolStripComboBoxZoom.SelectedItem = item;
                            isFound = true;
                        }
                    }

                    if (isFound == false)
                    {
                        // A rate not in the list gets its own entry. For example, value "120" adds
                        // "120%" with value "120" and selects it, so a later "120" is found
                        // instead of being added again.
                        var newItem = new ZoomItem(string.Format("{0}%", value), value);
                        this.toolStripComboBoxZoom.Items.Add(newItem);
                        this.toolStripComboBoxZoom.SelectedItem = newItem;
                    }
                }
            }

            // 마지막 페이지에서 다음 페이지로 이동 할 때 컨트롤 처리해줌
            if (eventCode.Equals("PAGING") && value.Equals("LAST"))
            {
                // Acts only when forms are loaded and the open one is not the last. With
                // TotalForms 3: at OpenedFormIndex 1, 1+1 < 3 so the next form is used; at index 2
                // nothing happens here.
                if (this.fosManager.TotalForms > 0 && (this.fosManager.OpenedFormIndex + 1) < fosManager.TotalForms)
                {
                    // 열람 모드 일때
                    if (readOnly)
                    {
                        // Read-only mode moves to the next form at once, without a prompt.
                        this.fosManager.OpenNextForm(false);
                    }
                    // 사용자 모드 일때
                    else
                    {
                        // Records that the move-next confirmation has been shown before the dialog
                        // opens.
                        this.alreadyOpenNextFormConfirm = true;
                        // The form name shown in the dialog comes from currentOpenFormIndex + 1,
                        // the form the user would move to.
                        string indexFormName = this.fosManager.GetIndexFormName(this.fosManager.currentOpenFormIndex + 1);
                        string userSelectResult = MoveNextFormConfirmDlg.Show(this.setMoveNextFormConfirmVisibleButton, indexFormName);
                        // A null dialog result is turned into an empty string so the Equals checks
                        // below can't throw. An empty result matches no branch and behaves like
                        // CANCEL.
                        if (userSelectResult == null)
                        {
                            userSelectResult = string.Empty;
                        }
                        if (userSelectResult.Equals("MOVE_FORM"))
                        {
                            this.fosManager.OpenNextForm(false);                            
                        }
                        else if (userSelectResult.Equals("SAVE"))
                        {
                            // The before-save event is raised first, so subscribers get the form's
                            // id and name before the save starts.
                            this.FireBeforeSaveEvent("BEFORE_SAVE");
                            this.Save();
                        }
                        else if (userSelectResult.Equals("TEMP_SAVE"))
                        {
                            this.FireBeforeSaveEvent("BEFORE_TEMP_SAVE");
                            this.TempSave();
                        }
                        else if (userSelectResult.Equals("TEMP_SAVE2"))
                        {
                            this.FireBeforeSaveEvent("BEFORE_TEMP_SAVE2");
                            this.TempSave2();
                        }
                        else if (userSelectResult.Equals("CANCEL"))
                        {

                        }
                    }
                    
                }
            }
            // 첫번째 페이지에서 이전 페이지로 이동 할때
            else if (eventCode.Equals("PAGING") && value.Equals("FIRST"))
            {
                // Moving back past the first page only crosses forms in read-only mode. In user
                // mode the FIRST event is only forwarded.
                if (readOnly)
                {
                    // 여러개의 양식이 열렸는지 체크
                    if (this.fosManager.OpenedFormIndex > 0)
                    {
                        this.fosManager.OpenPrevForm(false);
                    }
                }
            }

            FireOnProcess(eventCode, value);
        }

        private void FireBeforeSaveEvent(string eventCode)
        {
            if (this.viewer.FormDocument != null)
            {
                // The value has the form "Id|Name". For example, id "F01" with name "Consent"
                // gives "F01|Consent". Nothing is raised when no document is loaded.
                FireOnProcess(eventCode, string.Format("{0}|{1}", this.viewer.FormDocument.Id, this.viewer.FormDocument.Name));
            }
        }

        private void UpdateStatusFormInfo()
        {
            // 양식이 Open되어있는 상태인지 체크
            if (this.viewer.IsViewInitialized)
            {
                // 열람모드 일때
                if (readOnly)
                {
                    // Read-only mode adds the read-only notice text after the name, id and
                    // version.
                    this.toolStripStatusFormInfo.Text = string.Format("{0} / {1} / Version:{2} / {3}", 
                        this.viewer.FormDocument.Name, this.viewer.FormDocument.Id, this.viewer.FormDocument.Version, Resource.msg_info_viewer_08);
                }
                // 사용자 모드 일때
                else
                {
                    this.toolStripStatusFormInfo.Text = string.Format("{0} / {1} / Version:{2}",
                        this.viewer.FormDocument.Name, this.viewer.FormDocument.Id, this.viewer.FormDocument.Version);
                }
            }
            else
            {
                // With no initialized view, the read-only notice is appended to whatever text is
                // already shown instead of rebuilding it, so each such call adds the suffix again.
                this.toolStripStatusFormInfo.Text = this.toolStripStatusFormInfo.Text + " / " + Resource.msg_info_viewer_08;
            }
        }

        private void SetRunOptionIncludeChangedFormOnDataXml(string optionCode, string optionValue)
        {
            // bool.TryParse sets the out field to false when it fails, so an invalid value like
            // "yes" both resets the option to false and reports the error. A null optionValue
            // throws from ToLower before parsing. The three bool options below follow the same
            // pattern.
            if (!bool.TryParse(optionValue.ToLower(), out includesChangedFormOnDataXml))
            {
                string typeName = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        private void SetRunOptionDeviceOnlySecureTempSave(string optionCode, string optionValue)
        {
            // Stores the result directly in IsPrivateCryptoKey. Invalid text leaves it false.
            if (!bool.TryParse(optionValue.ToLower(), out IsPrivateCryptoKey))
            {
                string typeName = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        private void SetRunOptionSecureDataSave(string optionCode, string optionValue)
        {
            // Stores the result directly in IsSecureDataSave. Invalid text leaves it false.
            if (!bool.TryParse(optionValue.ToLower(), out IsSecureDataSave))
            {
                string typeName = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        /// <summary>
        /// 데이터 압축 저장 여부를 체크한다.
        /// </summary>
        /// <param name="optionCode"></param>
        /// <param name="optionValue"></param>
        private void UseDataCompressionSave(string optionCode, string optionValue)
        {
            // Stores the result in _isDataCompressionSave. Invalid text leaves it false.
            if (!bool.TryParse(optionValue.ToLower(), out this._isDataCompressionSave))
            {
                string typeName = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        /// <summary>
        /// 첨부 페이지가 삽입될 위치 옵션을 설정한다.
        /// </summary>
        /// <param name="optionCode"></param>
        /// <param name="optionValue"></param>
        private void SetAttachPagePosition(string optionCode, string optionValue)
        {
            try
            {
                // Enum.Parse ignores case here and also accepts numeric strings, so any integer
                // text passes even if no member has that value. Text that fails to parse leaves
                // attachPagePoint unchanged, unlike the bool options.
                viewer.attachPagePoint = (Viewer.AttachPagePoint)Enum.Parse(typeof(Viewer.AttachPagePoint), optionValue, true);
            }
            catch
            {
                string typeName = typeof(Viewer.AttachPagePoint).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        /// <summary>
        /// 쉼표로 구분된 오류 종류 목록을 받아 저장을 막을 오류 목록으로 설정한다.
        /// </summary>
        /// <param name="optionCode"></param>
        /// <param name="optionValue"></param>
        private void SetPreventSaveAtInitializationError(string optionCode, string optionValue)
        {
            try
            {
                // Splits on commas and trims each piece, so " A , B" gives ["A", "B"]. Empty
                // pieces are kept: "A,,B" yields an empty middle entry, and an empty option yields
                // a list holding one empty string.
                string[] values = optionValue.Split(',');
                List<string> valueList = new List<string>();
                foreach (var item in values)
                {
                    valueList.Add(item.Trim());
                }
                // The new list replaces any earlier one as a whole, so repeated calls don't
                // accumulate entries.
                viewer.PreventSaveAtInitializationError = valueList;
            }
            catch
            {
                // No .NET type describes this list, so a fixed label is passed as the expected
                // type in the error report.
                string typeName = "InitializationError";
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }


        /// <summary>
        /// 페이지 스크롤 초기화 여부를 설정한다.
        /// </summary>
        /// <param name="optionCode"></param>
        /// <param name="optionValue"></param>
        private void InitializePageScroll(string optionCode, string optionValue)
        {
            // The parsed value is kept in the field even when no viewer exists yet, and it is
            // pushed to the viewer only if one is present. A failed parse resets the field to
            // false but doesn't touch the viewer.
            if (bool.TryParse(optionValue.ToLower(), out this._initializePageScroll) == true)
            {
                if (this.viewer != null)
                {
                    viewer.InitializePageScroll = this._initializePageScroll;
                }
            }
            else
            {
                string typeName = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        /// <summary>
        /// 보조뷰어 컨트롤 활성화 기능에 대한 셋팅     
        /// </summary>
        /// <param name="optionCode"></param>
        /// <param name="optionValue"></param>
        private void SetRunOptionDualViewerToActivateControls(string optionCode, string optionValue)
        {
            // On success, the same flag goes to the tool strip check mark, to the dual-viewer
            // controller when there is one, and to the main viewer, so all three agree. An invalid
            // value resets the field to false and updates none of them.
            if (bool.TryParse(optionValue.ToLower(), out IsDualViewerToActivateControls) == true)
            {
                this.toolStripBtnDualViewerToActivateControls.Checked = IsDualViewerToActivateControls;
                if (this.IDualViewerController != null)
                {
                    this.IDualViewerController.SetDualViewerToActivateControls(IsDualViewerToActivateControls);
                }

                viewer.SetDualViewerToActivateControls(IsDualViewerToActivateControls);

            }
            else
            {
                string typeName = typeof(bool).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, typeName);
            }
        }

        #endregion

        private void FireOnProcess(string eventCode, string value)
        {
            // Logging happens only when there is a subscriber, so events with no listener leave no
            // debug trace.
            if (this.OnProcess != null)
            {
                loggingUtility.WriteDebug(string.Format("OnProcess code:{0} value:{1}", eventCode, value));
                this.OnProcess(eventCode, value);
            }
        }

        public void viewer_OnError(string errorCode, string errorMessage)
        {
            // Writes "code-message" to the trace output before passing the error on.
            System.Diagnostics.Trace.WriteLine(string.Format("{0}-{1}", errorCode, errorMessage));
            FireOnError(errorCode, errorMessage);
        }

        private void FireOnError(string errorCode, string errorMessage)
        {
            if (this.OnError != null)
            {
                this.OnError(errorCode, errorMessage);
            }
        }

        /// <summary>
        /// 페이지 이동/최대 페이지 수에 따른 Visible/첫페이지/마지막 페이지 
        /// </summary>
        private void viewer_UIUpdatePageMoveButton()
        {
            // An index below 2 disables the back buttons, so the code treats index 1 as the first
            // page.
            int currentPageIndex = viewer.GetCurrentPageIndex();
            int totalPageCount = viewer.GetTotalPageCount(false);

            if (currentPageIndex < 2)
            {
                this.toolStripBtnFistPage.Enabled = false;
                this.toolStripBtnPrevPage.Enabled = false;
                this._btnPrevPage.Enabled = false;
            }
            else if (currentPageIndex > 1)
            {
                this.toolStripBtnFistPage.Enabled = true;
                this.toolStripBtnPrevPage.Enabled = true;
                this._btnPrevPage.Enabled = true;
            }

            // 현재 양식이 1 인데 전체 양식은 2개 이상이고, 해당 양식 index가 1보다 크면 전 양식으로 이동 가능하다고 판단
            if (this.readOnly && this.fosManager.TotalForms > 1 && this.fosManager.OpenedFormIndex > 0 && currentPageIndex == 1)
            {
                // In read-only mode with an earlier form open, page 1 still allows going back,
                // because the FIRST paging event in viewer_OnProcess opens the previous form.
                this.toolStripBtnFistPage.Enabled = true;
                this.toolStripBtnPrevPage.Enabled = true;
                this._btnPrevPage.Enabled = true;
            }

            // Forward buttons stay enabled whenever a later form exists, even on the last page,
            // because going past the last page opens the next form. With TotalForms 2 on page 5 of
            // 5, index 0 keeps them enabled while index 1 disables them. With no forms loaded they
            // are disabled only on the last page.
            if (this.fosManager.TotalForms > 0 && (this.fosManager.OpenedFormIndex + 1) < fosManager.TotalForms)
            {
                this.toolStripBtnNextPage.Enabled = true;
                this.toolStripBtnLastPage.Enabled = true;
                this._btnNextPage.Enabled = true;
            }
            else if (currentPageIndex == totalPageCount)
            {
                this.toolStripBtnNextPage.Enabled = false;
                this.toolStripBtnLastPage.Enabled = false;
                this._btnNextPage.Enabled = false;
            }
            else
            {
                this.toolStripBtnNextPage.Enabled = true;
                this.toolStripBtnLastPage.Enabled = true;
                this._btnNextPage.Enabled = true;
            }
        }

        private void UpdateFosCompletedPage()
        {
            // The display index is read through its string form and converted, so
            // GetDisplayPageIndex must produce text that is a whole number.
            int displayPageIndex = Convert.ToInt32(viewer.GetDisplayPageIndex().ToString());

            if (this.viewer != null && this.viewer.FormDocument.Form != null)
            {
                // 완료필요영역 체크
                bool isCompletedReadOnly = this.viewer.FormDocument.Form.PageManager.IsCheckCompletedPage(displayPageIndex);
                if (this.viewer.PageView != null)
                {
                    this.viewer.PageView.IsCompletedReadOnly = isCompletedReadOnly;
                    if (viewer.PageView.MirrorPageView != null)
                    {
                        viewer.PageView.MirrorPageView.IsCompletedReadOnly = isCompletedReadOnly;
                    }
                }
            }
        }
        /// <summary>
        /// 페이징 정보 보여주기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void viewer_UIUpdateOnPaging(object sender, EventArgs e)
        {
            // 표시 페이지 타입 갱신
            this.toolStripTextBoxPageIndex.Text = viewer.GetDisplayPageType();

            // 전체 페이지 수 갱신
            this.toolStripTextBoxTotalPages.Text = viewer.GetTotalPageCount(false).ToString();

            int displayPageIndex = Convert.ToInt32(viewer.GetDisplayPageIndex().ToString());
            int maxPageIndex = Convert.ToInt32(viewer.GetTotalPageCount(false).ToString());
            // 완료필요영역 체크
            UpdateFosCompletedPage();

            // 양방향 모드 일 경우 controller에 Viewer Update 요청
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
            {
                // This runs after UpdateFosCompletedPage, so the mirror page view already has the
                // new completed-page flag when the controller is asked to update.
                this.IDualViewerController.UpdateViewer();
            }

            // 페이지 이동 버튼 갱신
            viewer_UIUpdatePageMoveButton();
        }

        /// <summary>
        /// 보조뷰어 입력불가 상태에 따른 메인뷰어 반응 처리를 해준다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="enable"></param>
        public void viewer_UIUpdateEnableOperating(object sender, bool enable)
        {
            // Turns the whole tool strip on or off at once. In mirror mode the same state is also
            // passed to the dual-viewer controller.
            this.toolStrip.Enabled = enable;

            // 양방향 모드 일 경우 controller에 요청
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
            {
                this.IDualViewerController.UIUpdateEnableOperating(enable);
            }
        }

        /// <summary>
        /// 필기도구 버튼 갱신
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="undoStackCount"></param>
        /// <param name="redoStackCount"></param>
        /// <param name="totalStrokeCount"></param>
        /// <param name="totalAllPageStrokeCount"></param>
        private void viewer_UIUpdateOnDrawing(object sender, int undoStackCount, int redoStackCount, int totalStrokeCount, int totalAllPageStrokeCount)
        {
            // Each drawing button is enabled only when its count is positive. For example, undo 0
            // and redo 2 disable Undo and enable Redo. The page buttons are refreshed afterwards.
            if (undoStackCount > 0)
            {
                this.toolStripBtnUndo.Enabled = true;
            }
            else
            {
                this.toolStripBtnUndo.Enabled = false;
            }

            if (redoStackCount > 0)
            {
                this.toolStripBtnRedo.Enabled = true;
            }
            else
            {
                this.toolStripBtnRedo.Enabled = false;
            }

            if (totalStrokeCount > 0)
            {
                this.toolStripBtnPenRemoveAll.Enabled = true;
            }
            else
            {
                this.toolStripBtnPenRemoveAll.Enabled = false;
            }

            if (totalAllPageStrokeCount > 0)
            {
                this.toolStripBtnPenRemoveAllPage.Enabled = true;
            }
            else
            {
                this.toolStripBtnPenRemoveAllPage.Enabled = false;
            }

            // 페이지 이동 버튼 갱신
            viewer_UIUpdatePageMoveButton();
        }

        #region toolstrip event

        /// <summary>
        /// ToolStrip을 보여질 수 있는 기본 상태로 만들어준다.
        /// </summary>
        private void InitializeToolStripItems()
        {
            // Items are matched by Name. Exactly the four named items stay enabled and every other
            // item is disabled, so the tool strip starts usable before any form is open.
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                if (item.Name.Equals("toolStripBtnOpen") || item.Name.Equals("toolStripBtnInfomation") 
                                                         || item.Name.Equals("toolStripBtnDebug") || item.Name.Equals("toolStripBtnRunOption"))
                {
                    item.Enabled = true;
                }
                else
                {
                    item.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 펜저장 및 불러오기 버튼의 표시 여부를 설정한다.
        /// </summary>
        /// <param name="isVisible"></param>
        private void VisibleToolStripBtnPenDrawingLoadAndSave(bool isVisible)
        {
            this.toolStripBtnReLoadPenDrawingData.Visible = isVisible;
            this.toolStripButtonSaveToDrawingFile.Visible = isVisible;
        }

        private void CheckToolStripBtnReLoadPenDrawingData()
        {
            // The reload button is enabled only when fosManager reports stored pen drawing data.
            if (fosManager.IsPenDrawing())
            {
                this.toolStripBtnReLoadPenDrawingData.Enabled = true;
            }
            else
            {
                this.toolStripBtnReLoadPenDrawingData.Enabled = false;
            }
        }

        /// <summary>
        /// 양식이 Open되었을 때 ToolStrip 활성화 처리
        /// </summary>
        private void EnableToolStripOnInitialized()
        {
            // Only the listed items are enabled. Items not listed keep their current state rather
            // than being disabled, so undo, redo and the remove buttons stay as the drawing
            // updates left them.
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                if ((item.Name.Equals("toolStripButtonSaveToFile") ||
                        item.Name.Equals("toolStripButtonTempSaveToFile") ||
                        item.Name.Equals("toolStripButtonTempSaveToFile2") || 
                        item.Name.Equals("toolStripBtnPen") || 
                        item.Name.Equals("toolStripBtnPenConfig") ||
                        item.Name.Equals("toolStripBtnPrint") || 
                        item.Name.Equals("toolStripTextBoxPageIndex") || 
                        item.Name.Equals("toolStripComboBoxZoom") ||
                        item.Name.Equals("toolStripBtnDualViewer") ||
                        item.Name.Equals("toolStripBtnDualViewerToActivateControls") ||
                        item.Name.Equals("toolStripBtnPageVeiwFocus") ||
                        item.Name.Equals("toolStripBtnDirectSignDeleteMode") ||
                        item.Name.Equals("toolStripDropDownBtnInsertPage") || 
                        item.Name.Equals("toolStripButtonSaveToDrawingFile") || 
                        item.Name.Equals("toolStripBtnPenEraser") ||
                        item.Name.Equals("toolStripBtnRecord")))
                {
                    item.Enabled = true;
                }

                
            }

            // 전자문서에 Drawing file이 저장되어 있는지 확인
            CheckToolStripBtnReLoadPenDrawingData();
        }

        /// <summary>
        /// The tool strip click handlers below each pass straight to the matching public operation
        /// of the control.
        /// </summary>
        private void toolStripBtnOpen_Click(object sender, EventArgs e)
        {
            Open();
        }

        private void toolStripButtonSaveToFile_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void toolStripButtonTempSaveToFile_Click(object sender, EventArgs e)
        {
            TempSave();
        }

        private void toolStripBtnPrint_Click(object sender, EventArgs e)
        {
            Print();
        }

        private void toolStripBtnFistPage_Click(object sender, EventArgs e)
        {
            MoveFirstPage();
        }

        private void toolStripBtnPrevPage_Click(object sender, EventArgs e)
        {
            MovePrevPage();
        }

        private void toolStripBtnNextPage_Click(object sender, EventArgs e)
        {
            MoveNextPage();
        }

        private void toolStripBtnLastPage_Click(object sender, EventArgs e)
        {
            MoveLastPage();
        }

        private void toolStripBtnPen_CheckedChanged(object sender, EventArgs e)
        {
            // The menu item's check state follows the button. Checking the pen unchecks the
            // eraser, so both are never active together.
            this._toolStripMenuItemPen.Checked = this.toolStripBtnPen.Checked;
            if (this.toolStripBtnPen.Checked)
            {
                this.toolStripBtnPen.Image = Resource._toolStripBtnPen_image16_click;

                //펜버튼이 선택될 경우이면 EraserCheck를 Uncheck상태로 변경.
                this.toolStripBtnPenEraser.Checked = false;
            }
            else
            {
                this.toolStripBtnPen.Image = Resource._toolStripBtnPen_image16;
            }

            // The viewer's drawing mode follows the final checked state, after the image has been
            // swapped. In mirror mode the secondary view gets the same mode.
            viewer.EnableDrawing(this.toolStripBtnPen.Checked);

            // 양방향 모드 일 경우 controller에 요청
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
            {
                this.IDualViewerController.PenDrawingMode(this.toolStripBtnPen.Checked);
            }
        }

        private void toolStripBtnPenConfig_Click(object sender, EventArgs e)
        {
            ConfigDrawingPen();
        }

        private void toolStripBtnPenRemoveAll_Click(object sender, EventArgs e)
        {
            RemoveAllDrawing();
        }

        private void toolStripBtnUndo_Click(object sender, EventArgs e)
        {
            UndoDrawing();
        }

        private void toolStripBtnRedo_Click(object sender, EventArgs e)
        {
            RedoDrawing();
        }

        private void toolStripComboBoxZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only ZoomItem entries change the zoom. Focus goes back to the viewer in every case,
            // so keys then go to the page rather than to the combo box.
            var selectedItem = this.toolStripComboBoxZoom.SelectedItem;
            if (selectedItem != null)
            {
                if (selectedItem is ZoomItem)
                {
                    this.viewer.SetZoomRate((selectedItem as ZoomItem).Value, true, false);
                }
            }

            viewer.Focus();

        }

        private void InitializeZoomComboBox()
        {
            if (this.toolStripComboBoxZoom == null)
            {
                return;
            }

            // Rebuilds the fixed list: five percentages and two fit modes whose values are
            // "wholepage" and "pagewidth".
            this.toolStripComboBoxZoom.Items.Clear();
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem(" 50%", "50"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem(" 75%", "75"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem("100%", "100"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem("150%", "150"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem("200%", "200"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem("창 크기에 맞춤", "wholepage"));
            this.toolStripComboBoxZoom.Items.Add(new ZoomItem("창 너비에 맞춤", "pagewidth"));

            // Selects the entry whose Value equals defaultZoomRate. For example, "100" selects
            // "100%". When nothing matches, no item is selected by this loop.
            foreach (var item in this.toolStripComboBoxZoom.Items)
            {
                ZoomItem zoomItem = item as ZoomItem;
                if (zoomItem != null)
                {
                    if (zoomItem.Value.ToString().Equals(this.defaultZoomRate))
                    {
                        this.toolStripComboBoxZoom.SelectedItem = item;
                    }
                }
            }
        }

        #endregion

        #region Pen Drawing

        private void SetDrawingPenConfig(PenConfigValue penConfigValue)
        {
            // Unpacks the stored pen settings and sends them through the int overload, which
            // rebuilds penConfigValue and updates the viewer.
            int width = penConfigValue.PenWidth;
            int alpha = penConfigValue.Alpha;
            int red = penConfigValue.PenColor.R;
            int green = penConfigValue.PenColor.G;
            int blue = penConfigValue.PenColor.B;

            SetDrawingPenConfig(alpha, red, green, blue, width);
            this._toolStripMenuItemPen.Checked = this.toolStripBtnPen.Checked;
        }

        private void SetDrawingPenConfig(string jsonPenConfig)
        {

            // Expects input like {"width":3,"color":{"a":255,"r":0,"g":0,"b":255}}. Text that is
            // not a JSON object throws ArgumentException before any field is read.
            var penConfig = fastJSON.JSON.Parse(jsonPenConfig) as Dictionary<string, object>;
            if (penConfig == null)
            {
                throw new System.ArgumentException(Resource.msg_err_viewer_32);
            }

            int width = 0;
            int alpha = 0, red = 0, green = 0, blue = 0;

            // Width is required and must parse as an integer, with no range check. A missing key
            // and an invalid value give different messages.
            if (penConfig.ContainsKey("width"))
            {
                if (!int.TryParse(penConfig["width"].ToString(), out width))
                {
                    throw new System.ArgumentException(Resource.msg_err_viewer_27);
                }
            }
            else
            {
                throw new System.ArgumentException(Resource.msg_err_viewer_28);
            }

            if (penConfig.ContainsKey("color"))
            {
                // Color must be a nested object. A scalar such as "color":"red" fails the cast and
                // throws.
                var colorObj = penConfig["color"] as Dictionary<string, object>;
                if (colorObj == null)
                {
                    throw new System.ArgumentException(Resource.msg_err_viewer_32);
                }

                // Channels are read in a, r, g, b order, and the first missing or invalid one
                // stops the whole call before the pen changes.
                alpha = GetColorValueFromJson(penConfig, alpha, colorObj, "a");
                red = GetColorValueFromJson(penConfig, alpha, colorObj, "r");
                green = GetColorValueFromJson(penConfig, alpha, colorObj, "g");
                blue = GetColorValueFromJson(penConfig, alpha, colorObj, "b");
            }
            else
            {
                throw new System.ArgumentException(Resource.msg_err_viewer_30);
            }

            SetDrawingPenConfig(alpha, red, green, blue, width);
        }

        /// <summary>
        /// Returns the channel value when the key holds an integer from 0 to 255. For example, 256
        /// or -1 throws the range message with the channel code, "x" throws the same message, and a
        /// missing key throws a separate one.
        /// </summary>
        private static int GetColorValueFromJson(Dictionary<string, object> jsonResultSet, int colorValue, Dictionary<string, object> jsonOfColor, string colorCode)
        {
            if (jsonOfColor.ContainsKey(colorCode))
            {
                if (int.TryParse(jsonOfColor[colorCode].ToString(), out colorValue))
                {
                    if (colorValue > 255 || colorValue < 0)
                        throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_29, colorCode));
                }
                else
                {
                    throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_29, colorCode));
                }
            }
            else
            {
                throw new System.ArgumentException(string.Format(Resource.msg_err_viewer_31, colorCode));
            }
            return colorValue;
        }

        private void SetDrawingPenConfig(int a, int r, int g, int b, int penWidth)
        {
            // The Color is built from r, g and b only, so it is opaque. Alpha is kept separately
            // in PenConfigValue and passed to the viewer on its own.
            this.penConfigValue = new PenConfigValue(penWidth, a, Color.FromArgb(r, g, b));
            viewer.SetDrawingPen(penWidth, a, r, g, b);
        }

        #endregion

        #region print manager event

        private void printManager_PrintComplete(object sender, eFormPrintEventArgs e)
        {
            // With no forms loaded, completion is reported at once with the printed document's
            // name.
            if (this.fosManager == null || this.fosManager.TotalForms < 1)
            {
                FireOnProcess("PRINT_COMPLETE", e.DocumentName);
                return;
            }

            if ((this.fosManager.OpenedFormIndex + 1) < fosManager.TotalForms)
            {
                // When more forms remain, a one-shot Windows Forms timer opens and prints the next
                // form on a later UI tick, after this completion handler has returned. It stops on
                // its first tick, so it runs once.
                Timer ti = new Timer();
                ti.Interval = 1;
                ti.Tick += (object senderTi, EventArgs eTi) =>
                {
                    ti.Stop();
                    this.fosManager.OpenNextForm(false);

                    // 인쇄이력 정보가 다를 수 가 있으므로 화면에 활성화되어 있는 양식의 인쇄 이력을 이용해서 인쇄를 수행한다.
                    if (e.PrintMethod.Equals("PRINT"))
                    {
                        // The next form is printed the same way as the last: "PRINT" uses the
                        // default print path, and any other method prints to e.PrinterName. When
                        // that print completes this handler runs again. With 3 forms, index 0
                        // leads to 1, 1 leads to 2, and 2 reports PRINT_COMPLETE.
                        printManager.Print();
                    }
                    else
                    {
                        this.printManager.PrintByPrinterName(e.PrinterName);
                    }
                };
                ti.Start();
            }
            else
            {
                FireOnProcess("PRINT_COMPLETE", e.DocumentName);
            }
        }

        private void printManager_PrintCancel(object sender, eFormPrintEventArgs e)
        {
            // Cancelling only reports the event, and no further forms are printed.
            FireOnProcess("PRINT_CANCEL", e.DocumentName);
        }


        #endregion

        private void toolStripTextBoxPageIndex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only Enter ('\r') commits the typed page number, and other keys are ignored here.
            if (e.KeyChar == '\r')
            {
                MoveToPageIndexProc();
            }
        }

        private void toolStripTextBoxPageIndex_Leave(object sender, EventArgs e)
        {
            // Leaving the box also commits, so typing a number and tabbing away moves to that
            // page.
            MoveToPageIndexProc();
        }

        private void MoveToPageIndexProc()
        {
            int pageIndex = 0;
            // Valid numbers run from 1 to the page count. With 4 pages, "3" moves to page 3, while
            // "0", "7" or "abc" puts back the current display text.
            if (int.TryParse(toolStripTextBoxPageIndex.Text, out pageIndex))
            {
                if (pageIndex < 1 || this.viewer.FormDocument.Form.Body.PageList.Count < pageIndex)
                {
                    toolStripTextBoxPageIndex.Text = viewer.GetDisplayPageType();
                    return;
                }

                MoveToPageIndex(pageIndex);
            }
            else
            {
                toolStripTextBoxPageIndex.Text = viewer.GetDisplayPageType();
            }
        }

        #region Debug View

        private void UpdateDebugViewState()
        {
            // The splitter's visibility follows showDebugInfo.
            this.splitter.Visible = this.showDebugInfo;
        }

        private void CheckForceDebugViewShow()
        {
            // Looks for a key file in the folder holding this assembly. It acts only if the file
            // exists and debug info is not already shown.
            string strongNameFileName = "CLIP.eForm.DebugView.snk";
            string executePath = string.Empty;
            string debugViewSnkFilePath = string.Empty;

            // CodeBase is a file URI. The UriBuilder path is unescaped so encoded characters such
            // as %20 become real characters before the path is cut.
            UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            executePath = Uri.UnescapeDataString(uri.Path);
            // Cuts the path at the last occurrence of the assembly's name, keeping the folder with
            // its trailing separator. For example, ".../bin/Name.dll" becomes ".../bin/".
            executePath = executePath.Substring(0, executePath.LastIndexOf(System.Reflection.Assembly.GetExecutingAssembly().GetName().Name));
            debugViewSnkFilePath = executePath + strongNameFileName;

            if (File.Exists(debugViewSnkFilePath))
            {
                if (this.showDebugInfo == false)
                {
                    FileStream fileStream = File.OpenRead(debugViewSnkFilePath);
                    try
                    {
                        byte[] b1 = new byte[fileStream.Length];
                        fileStream.Read(b1, 0, (int)(fileStream.Length));
                        fileStream.Close();
                        StrongNameKeyPair snk = new StrongNameKeyPair(b1);
                        string publicKey = string.Empty;
                        // Each key byte is appended in decimal with no separator. For example,
                        // bytes 0, 36 and 255 give "036255".
                        foreach (byte b in snk.PublicKey)
                        {
                            publicKey += b.ToString();
                        }
                        // A key that differs from the default opens a check dialog whose result
                        // shows or hides the Debug button and sets forceDebugViewEnable. A
                        // matching key changes nothing, and any exception in this block is
                        // swallowed.
                        if (!publicKey.Equals(CLIP.eForm.Debug.PublicKey.DefaultPublicKey))
                        {
                            PublicKeyCheckDlg dlg = new PublicKeyCheckDlg();
                            dlg.PublicKey = publicKey;
                            if (dlg.ShowDialog(this) == DialogResult.OK)
                            {
        
                                toolStripBtnDebug.Visible = true;
                                this.forceDebugViewEnable = true;

                            }
                            else
                            {
                                toolStripBtnDebug.Visible = false;
                                this.forceDebugViewEnable = false;
                            }
                        }
                    }
                    catch
                    {
                        // 없으면 말고..           
                    }
                }
            }
        }

        #endregion

        private void toolStrip_MouseEnter(object sender, EventArgs e)
        {
        }

        private void toolStripBtnInfomation_Click(object sender, EventArgs e)
        {
            // Shows the information dialog modally and then returns focus to the tool strip.
            InformationDlg dlg = new InformationDlg();
            dlg.ShowDialog(this);
            this.toolStrip.Focus();
        }

        #region 실행 옵션 설정

        private void toolStripBtnRunOption_Click(object sender, EventArgs e)
        {
            // Copies the current option fields into a RunOptionProperties object for the dialog.
            // If the dialog is cancelled, nothing is copied back and no field changes.
            RunOptionProperties runOptions = new RunOptionProperties();
            runOptions.EnableAccessibility = this.enableAccessibility;
            runOptions.EnableDebugView = this.enableDebugView;
            runOptions.TempSaveAsFile = this.tempSaveAsFile;
            runOptions.SecureTempSave = this.secureTempSave;
            runOptions.CryptoKey = this.sCryptoKey;
            runOptions.UseAttachPageButton = this.isPageAttachButtonVisible;            
            runOptions.UseEitherSideMoveButton = this.useEitherSideMoveButton;
            runOptions.UseIncludeChangedFormOnDataXml = this.includesChangedFormOnDataXml;
            runOptions.UseCreditcardSignpad = this.useCreditcardSignpad;
            runOptions.DirectSignatureMode = this.IsDirectSignatureMode;
            // 서명 삭제 버튼을 메인 뷰어에서 출력 할 것인지에 대한 여부
            runOptions.MainViewerDeleteSignatureMode = this.IsMainViewerDeleteSignatureMode;
            // Dualviewer 보조뷰어 가상키패드 표시 여부
            runOptions.DualviewerVirtualKeyboardVisible = this.DualviewerVirtualKeyboardVisible;

            // 2020.01.14, 보조뷰어 디스플레이 설정
            runOptions.DualviewerDisplayIndex = this.DualviewerDisplayIndex;

            RunOptionSettingDlg dlg = new RunOptionSettingDlg();
            dlg.RunOption = runOptions;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ((PageView)viewer.PageView).EnableAccessibility = this.enableAccessibility = runOptions.EnableAccessibility;
                // Debug view is set through the property rather than the field, while most of the
                // other values are assigned to fields directly.
                this.EnableDebugView = runOptions.EnableDebugView;
                this.tempSaveAsFile = runOptions.TempSaveAsFile;
                this.secureTempSave = runOptions.SecureTempSave;
                // The crypto key is applied through SetCryptoKey rather than stored in the field.
                this.SetCryptoKey(runOptions.CryptoKey);
                this.useCreditcardSignpad = runOptions.UseCreditcardSignpad;
                this.isPageAttachButtonVisible = runOptions.UseAttachPageButton;
                this.useEitherSideMoveButton = runOptions.UseEitherSideMoveButton;
                this.includesChangedFormOnDataXml = runOptions.UseIncludeChangedFormOnDataXml;
                this.IsDirectSignatureMode = runOptions.DirectSignatureMode;
                // The direct signature mode is pushed to the page view, and the signature
                // delete-mode button's visibility follows it.
                viewer.PageView.IsDirectSignatureMode = this.IsDirectSignatureMode;
                this.toolStripBtnDirectSignDeleteMode.Visible = viewer.PageView.IsDirectSignatureMode;
                this.IsMainViewerDeleteSignatureMode = runOptions.MainViewerDeleteSignatureMode;
                // Dualviewer 보조뷰어 가상키패드 표시 여부
                this.DualviewerVirtualKeyboardVisible = runOptions.DualviewerVirtualKeyboardVisible;

                // 2020.01.14, 보조뷰어 디스플레이 설정
                this.DualviewerDisplayIndex = runOptions.DualviewerDisplayIndex;

                // The insert-page button follows the attach-page option only for document versions
                // exactly 2.0 or 2.5. For every other version it is hidden.
                if (GlobalEvent.DocumentVersion == 2.0f || GlobalEvent.DocumentVersion == 2.5f)
                {
                    this.toolStripDropDownBtnInsertPage.Visible = runOptions.UseAttachPageButton;
                }
                else
                {
                    this.toolStripDropDownBtnInsertPage.Visible = false;
                }

                // 크레딧카드 입력창 모드 셋팅
                SignatureInputSingletonManager.UseCreditcardSignpad = runOptions.UseCreditcardSignpad;

                // 양쪽 이동버튼 유무 설정
                SetEitherSideMoveButton(useEitherSideMoveButton);


                // Developer options are applied last, one key and value at a time through
                // SetRunOption, in the dictionary's enumeration order.
                if (dlg.DevRunOptionDic.Count > 0)
                {
                    foreach (var item in dlg.DevRunOptionDic)
                    {
                        SetRunOption(item.Key, item.Value);
                    }
                }
            }
        }


        /// <summary>
        /// 양쪽 이동버튼 표시 셋팅해줌
        /// </summary>
        /// <param name="isUseButton"></param>
        private void SetEitherSideMoveButton(bool isUseButton)
        {
            // Brings the viewer to the front first, then shows or hides the previous and next page
            // panels together.
            this.viewer.BringToFront();
            this._panelPrevPage.Visible = isUseButton;
            this._panelNextPage.Visible = isUseButton;
        }


        #endregion

        private void SetDisplayOpenInfo(string openInfo)
        {
        }

        private void SetDisplayDebugTraceInfo(string debugInfo)
        {

        }

        private void viewer_Click(object sender, EventArgs e)
        {
            // ModifierKeys must equal exactly Ctrl+Shift, so a click with Alt also held does not
            // toggle the debug view.
            if (System.Windows.Forms.Control.ModifierKeys == (Keys.Control | Keys.Shift))
            {
                if (this.enableDebugView)
                {
                    toolStripBtnDebug_Click(this, new EventArgs());
                }
            }   
        }

        private void viewer_OnToggleDebugView(object sender, EventArgs e)
        {
            // Gives the same toggle as Ctrl+Shift+click, and only when the debug view is enabled.
            if (this.enableDebugView)
            {
                toolStripBtnDebug_Click(this, new EventArgs());
            }
        }

        private void toolStripBtnPageVeiwFocus_Click(object sender, EventArgs e)
        {
            if (viewer != null)
            {
                if (this.viewer.PageView != null)
                {   
                    // Tells subscribers that focus is needed before moving keyboard focus to the
                    // page view.
                    FireOnProcess("CONTROL", "NEED_FOCUS");                  
                    this.viewer.PageView.Focus();
                }
            }
        }

        #region IObjectSafety 구현

        public int GetInterfaceSafetyOptions(ref Guid riid, out int pdwSupportedOptions, out int pdwEnabledOptions)
        {
            // Reports the same two combined option flags as both supported and enabled, whatever
            // riid is asked for, and always returns S_OK.
            ObjectSafetyOptions optionSetMask = ObjectSafetyOptions.INTERFACESAFE_FOR_UNTRUSTED_CALLER | ObjectSafetyOptions.INTERFACESAFE_FOR_UNTRUSTED_DATA;
            pdwSupportedOptions = (int)optionSetMask;
            pdwEnabledOptions = (int)optionSetMask;

            return NativeMethods.S_OK;
        }

        public int SetInterfaceSafetyOptions(ref Guid riid, int dwOptionSetMask, int dwEnabledOptions)
        {
            // The requested mask and options are ignored, and success is always reported.
            return NativeMethods.S_OK;
        }

        #endregion
    }
}
