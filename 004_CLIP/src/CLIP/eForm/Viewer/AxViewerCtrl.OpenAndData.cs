/*
 * Opens EPP, EPT and FOS form documents in the hosted viewer, and gives the host calls to read and
 * write form data, pen drawings, data fields and page images. Each open path replaces the shared
 * fosManager with a new FosManager built on the same viewer. It wires that manager's reload events
 * back to this control's toolbar refreshers, then reapplies the toolbar zoom and turns off the pen
 * buttons. FOS files also pass the manager's template and EPP-text requests to the host through
 * the OnSet* events, and push the host's answers back into the manager. Failures are reported
 * through FireOnError with an upper-case code, and a message box appears only when RunAsConsole is
 * false; the string getters return that failure code as their result instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CLIP.eForm.Viewer
{
     public partial class AxViewerCtrl : System.Windows.Forms.UserControl, IAxViewerCtrl, IObjectSafety
     {
          /// <summary>
          /// 전자서식(All In One) 파일을 연다. 자동으로 출력폼이 표시되는 전자서식(All In One) 파일은 이 메소드를 실행하면 자동으로 출력폼이 표시된다.
          /// </summary>
          /// <param name="epp">에뷰파일 경로 또는 에뷰파일 XML문자열 지정</param>
          /// <param name="isPath">epp Parameter의 형식이 파일패스인지에 대한 여부</param>
          /// <param name="useParamDlg">OpenEpp를 할 때 InputGroup의 Parameter를 세팅 할 수 있는 창을 표시할지 여부</param>
          public void OpenEpp(string epp, bool isPath, bool useParamDlg = true, bool isGenBaseImage = false)
          {
               // ClearRecordPopup and SetDisplayOpenInfo run before the existence check below, so
               // a call with a missing file still clears record popups and updates the displayed
               // open info.
               this.ClearRecordPopup(false);
               this.SetDisplayOpenInfo(epp);

               // A new FosManager replaces the field on every open, so GetTotalForms, OpenNextForm
               // and the page-template calls afterwards read the state of this document. Only the
               // two toolbar reload events are wired here; OpenFos also passes template and
               // EPP-text requests on to the host.
               this.fosManager = new FosManager(viewer);
               this.fosManager.OnToolStripPageTemplateReload += fosManager_OnToolStripPageTemplateReload;
               this.fosManager.OnToolStripRecordFileReload += fosManager_OnToolStripRecordFileReload;

               // The method name and parameter list come from reflection so the log entry names
               // this overload; paramValues is meant to follow the declared parameter order.
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { epp, isPath, useParamDlg, isGenBaseImage };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // Only path input is checked on disk; when isPath is false, epp holds the XML text
               // and goes straight to the viewer. A missing file returns here, before the zoom and
               // pen reset below.
               if (isPath == true && System.IO.File.Exists(epp) == false)
               {
                    FireOnError("OPEN_EPP_FAIL", "EPP_FILE_NOT_FOUND");
                    return;
               }

               try
               {
                    // A false result from the viewer raises no error; only the success branch
                    // clears the manager and refreshes a mirrored dual view.
                    if (viewer.OpenEpp(epp, isPath, useParamDlg, isGenBaseImage) == true)
                    {
                         // A plain EPP is not a FOS set, so any form state the new manager holds
                         // is cleared after a successful open.
                         this.fosManager.ClearFosManager();

                         if (this.IDualViewerController != null)
                         {
                              // The dual-view partner is refreshed only in mirror mode; in other
                              // modes it is left alone.
                              if (this.IDualViewerController.IsMirrorViewMode() == true)
                              {
                                   IDualViewerController.UpdateViewer();
                              }
                         }
                    }
               }
               catch (System.Exception ex)
               {
                    // In console mode no dialog is shown and nothing goes to the error log, so the
                    // OnError event below is the only trace of the failure.
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("OPEN_EPP_FAIL", ex.Message);
               }

               // 화면 배율 다시 조정(인쇄포멧 배율조정 Bug)
               object obj = this.toolStripComboBoxZoom.SelectedItem;
               // The zoom is reapplied after every open that got past the file check, including
               // one that threw, using the item selected in the toolbar combo. A null or
               // non-ZoomItem selection leaves the viewer's rate as the open left it.
               if (obj != null && obj is ZoomItem)
               {
                    this.viewer.SetZoomRate((obj as ZoomItem).Value, true, true);
               }

               // The toolbar button and the menu item for pen mode are both unchecked, so neither
               // shows pen mode as active after the open.
               this.toolStripBtnPen.Checked = false;
               this._toolStripMenuItemPen.Checked = false;

               // The record-file and page-template toolbar lists are rebuilt for the new document;
               // the same two methods also run whenever the manager raises its reload events.
               UpdateToolStripRecordFileList();

               UpdateToolStripRenderPageTemplateList();
          }

          /// <summary>
          /// Handles the manager's page-template reload request. The toolbar template list is
          /// rebuilt first, and UpdateFosCompletedPage runs after it.
          /// </summary>
          private void fosManager_OnToolStripPageTemplateReload(object sender, EventArgs e)
          {
               this.UpdateToolStripRenderPageTemplateList();
               this.UpdateFosCompletedPage();
          }

          /// <summary>
          /// 전자서식(All In One) 파일을 연다. 자동으로 출력폼이 표시되는 전자서식(All In One) 파일은 이 메소드를 실행하면 자동으로 출력폼이 표시된다.
          /// </summary>
          /// <param name="epp">에뷰파일 경로 또는 에뷰파일 XML문자열 지정</param>
          /// <param name="isPath">epp Parameter의 형식이 파일패스인지에 대한 여부</param>
          public void OpenEpp(string epp, bool isPath)
          {
               // 이전 버전과의 호환성을 위해 Wrapper 메소드 형태로 구현
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               // This overload logs itself and then the overload it delegates to logs again, so
               // one call gives two log entries.
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { epp, isPath };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // Passing false for useParamDlg means callers of this two-argument form never get
               // the InputGroup parameter dialog, while the longer overload shows it by default.
               OpenEpp(epp, isPath, false, false);
          }

          /// <summary>
          /// 전자서식(All In One) 파일의 지정된 Control을 전자서식(All In One) 파일의 정의 위치로 이동시킨 후 Enter Key Event를 발생시킨다.
          /// </summary>
          /// <param name="id">Control ID</param>
          public void RunControl(string id)
          {
               // A FOS document in the completed read-only state refuses to run controls: the
               // warning is logged and RUN_CONTROL_FAIL raised before the id is looked at.
               if (this.IsFosDocumentStateByCompletedReadOnly() == true)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_err_viewer_42);
                    FireOnError("RUN_CONTROL_FAIL", Resource.msg_err_viewer_42);
                    return;
               }

               // A null or empty id, or a null viewer, makes the call do nothing and raise no
               // error.
               if (String.IsNullOrEmpty(id) == false && viewer != null)
               {
                    viewer.RunControl(id);
               }
          }

          /// <summary>
          /// 현재 열려 있는 전자서식(All In One) 파일의 모든 Form 갯수를 반환합니다. FOS 파일인 경우만 유효합니다.
          /// </summary>
          /// <returns>Form 갯수를 반환합니다.</returns>
          public int GetTotalForms()
          {
               // -1 is returned while fosManager is null, which keeps that case apart from a real
               // count of zero.
               if (fosManager == null)
               {
                    return -1;
               }
               return fosManager.TotalForms;
          }

          /// <summary>
          /// 다음 Form을 연다. FOS 파일인 경우만 유효합니다.
          /// </summary>
          public void OpenNextForm()
          {
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // The check treats OpenedFormIndex as zero-based. With TotalForms 3, indices 0 and
               // 1 can move forward and index 2 raises NEXT_FORM_NOT_EXIST. An empty set with
               // TotalForms 0 fails the same way.
               if (fosManager.TotalForms > 0 && fosManager.OpenedFormIndex + 1 < fosManager.TotalForms)
               {
                    try
                    {
                         // Exceptions while loading the next form become a dialog and error log
                         // outside console mode, plus OPEN_NEXT_FORM_FAIL with the exception
                         // message.
                         fosManager.OpenNextForm(false);
                    }
                    catch (Exception ex)
                    {
                         if (RunAsConsole == false)
                         {
                              ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                              this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                         }
                         FireOnError("OPEN_NEXT_FORM_FAIL", ex.Message);
                    }
               }
               else
               {
                    FireOnError("OPEN_NEXT_FORM_FAIL", "NEXT_FORM_NOT_EXIST");
               }
          }

          /// <summary>
          /// 이전 Form을 연다. FOS 파일인 경우만 유효합니다.
          /// </summary>
          public void OpenPrevForm()
          {
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // Index 0 is the first form, so only indices above 0 can step back. From index 0,
               // or when there are no forms, PREV_FORM_NOT_EXIST is raised.
               if (fosManager.TotalForms > 0 && fosManager.OpenedFormIndex > 0)
               {
                    try
                    {
                         fosManager.OpenPrevForm(false);
                    }
                    catch (Exception ex)
                    {
                         if (RunAsConsole == false)
                         {
                              ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                              this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                         }
                         FireOnError("OPEN_PREV_FORM_FAIL", ex.Message);
                    }
               }
               else
               {
                    FireOnError("OPEN_PREV_FORM_FAIL", "PREV_FORM_NOT_EXIST");
               }
          }

          /// <summary>
          /// 전자서식(All In One) 파일을 연다. 자동으로 출력폼이 표시되는 전자서식(All In One) 파일은 이 메소드를 실행하면 자동으로 출력폼이 표시된다.
          /// </summary>
          /// <param name="ept"></param>
          /// <param name="isPath"></param>
          /// <param name="useParamDlg"></param>
          public void OpenEpt(string ept, bool isPath, bool useParamDlg = true, bool isGenBaseImage = false)
          {
               // Follows the same steps as the full OpenEpp overload, with the viewer's OpenEpt
               // doing the load and OPEN_EPT_FAIL as the error code.
               this.ClearRecordPopup(false);
               this.SetDisplayOpenInfo(ept);

               this.fosManager = new FosManager(viewer);
               this.fosManager.OnToolStripPageTemplateReload += fosManager_OnToolStripPageTemplateReload;
               this.fosManager.OnToolStripRecordFileReload += fosManager_OnToolStripRecordFileReload;

               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { ept, isPath, isGenBaseImage };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // As in OpenEpp, only a path is checked for existence; XML text in ept goes
               // straight to the viewer and returns no early error.
               if (isPath == true && System.IO.File.Exists(ept) == false)
               {
                    FireOnError("OPEN_EPT_FAIL", "EPT_FILE_NOT_FOUND");
                    return;
               }

               try
               {
                    // Success clears the manager's FOS state and refreshes a mirrored dual view; a
                    // false return raises nothing and still falls through to the zoom step.
                    if (viewer.OpenEpt(ept, isPath, useParamDlg, isGenBaseImage) == true)
                    {
                         this.fosManager.ClearFosManager();

                         if (this.IDualViewerController != null)
                         {
                              if (this.IDualViewerController.IsMirrorViewMode() == true)
                              {
                                   IDualViewerController.UpdateViewer();
                              }
                         }
                    }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    // The error event is raised in both console and interactive mode; only the
                    // dialog and the error log depend on RunAsConsole.
                    FireOnError("OPEN_EPT_FAIL", ex.Message);
               }

               // 화면 배율 다시 조정(인쇄포멧 배율조정 Bug)
               object obj = this.toolStripComboBoxZoom.SelectedItem;
               // The zoom is reapplied even when the open threw, because only the missing-file
               // case returns early.
               if (obj != null && obj is ZoomItem)
               {
                    this.viewer.SetZoomRate((obj as ZoomItem).Value, true, true);
               }

               this.toolStripBtnPen.Checked = false;
               this._toolStripMenuItemPen.Checked = false;

               // The toolbar lists are rebuilt from the new manager whether or not the open
               // succeeded.
               UpdateToolStripRecordFileList();

               UpdateToolStripRenderPageTemplateList();
          }

          /// <summary>
          /// 전자서식(All In One) 파일을 연다. 자동으로 출력폼이 표시되는 전자서식(All In One) 파일은 이 메소드를 실행하면 자동으로 출력폼이 표시된다.
          /// </summary>
          /// <param name="epp">에뷰파일 경로 또는 에뷰파일 XML문자열 지정</param>
          /// <param name="isPath">에뷰파일 epp Parameter의 형식이 파일패스인지에 대한 여부</param>
          public void OpenEpt(string epp, bool isPath)
          {
               // 이전 버전과의 호환성을 위해 Wrapper 메소드 형태로 구현
               OpenEpt(epp, isPath, false, false);
          }

          /// <summary>
          /// 전자서식(All In One) 파일을 연다. 사용자 데이터 파일이 표시되지 않는 전자서식(All In One) 파일은 이 메소드를 실행하면 사용자 데이터 파일이 표시된다.
          /// </summary>
          /// <param name="fos">전자서식(All In One) 파일 경로 또는 전자서식(All In One) 파일 XML문자열 지정</param>
          /// <param name="isGenBaseImage"></param>
          public void OpenFos(string fos, bool isGenBaseImage)
          {
               // OpenFos resets more than the EPP and EPT paths do: record popups are cleared, the
               // plugin service's shared FormDocument is set to null, and the viewer is
               // reinitialized before a new manager is created.
               this.ClearRecordPopup(false);
               // Fos Open 관련 attribute 처리할 경우 수정할 필요 없도록 FormDocument를 명시적 초기화
               ZalraRia.eForm.Base.PluginService.FormDocument = null;

               // ReOpenInitializeViewer runs before the new FosManager is built on viewer, so the
               // manager starts against the reinitialized viewer.
               ReOpenInitializeViewer();
               this.fosManager = new FosManager(viewer);
               this.fosManager.OnToolStripPageTemplateReload += fosManager_OnToolStripPageTemplateReload;
               // These three handlers pass the manager's requests for EPP text, the page-template
               // list and a page template to the host through OnSetEpp, OnSetPageTemplateList and
               // OnSetPageTemplate. Each host reply is fed back into the manager.
               this.fosManager.OnSetEppText += fosManager_OnSetEppText;
               this.fosManager.OnSetPageTemplateList += fosManager_OnSetPageTemplateList;
               this.fosManager.OnSetPageTemplate += fosManager_OnSetPageTemplate;
               this.fosManager.OnToolStripRecordFileReload += fosManager_OnToolStripRecordFileReload;

               // Open info is set after the manager is wired, and this method makes no existence
               // check, so whatever fos holds, path or XML text, goes to the manager as given.
               SetDisplayOpenInfo(fos);

               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { fos, isGenBaseImage };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // The manager is cleared before the load, so the load starts from an empty manager.
               fosManager.ClearFosManager();
               try
               {
                    // The FOS content is logged before the load, so it is recorded even if OpenFos
                    // throws.
                    WriteFosLog(fos);
                    fosManager.OpenFos(fos, isGenBaseImage);

                    if (this.IDualViewerController != null)
                    {
                         if (this.IDualViewerController.IsMirrorViewMode() == true)
                         {
                              IDualViewerController.UpdateViewer();
                         }
                    }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                         // Outside console mode a failed FOS open also calls ExitViewer after the
                         // dialog; in console mode only OPEN_FOS_FAIL is raised.
                         ExitViewer();
                    }
                    FireOnError("OPEN_FOS_FAIL", ex.Message);
               }

               // 화면 배율 다시 조정(인쇄포멧 배율조정 Bug)
               object obj = this.toolStripComboBoxZoom.SelectedItem;
               // As in the other open paths, the toolbar zoom is reapplied after both success and
               // failure.
               if (obj != null && obj is ZoomItem)
               {
                    this.viewer.SetZoomRate((obj as ZoomItem).Value, true, true);
               }

               // OpenFos does not rebuild the record-file or page-template toolbar lists directly;
               // they refresh only through the manager's reload events wired above.
               this.toolStripBtnPen.Checked = false;
               this._toolStripMenuItemPen.Checked = false;
          }

          /// <summary>
          /// Passes the manager's record-file reload request to the toolbar list refresher; all
          /// three open paths wire it.
          /// </summary>
          private void fosManager_OnToolStripRecordFileReload(object sender, EventArgs e)
          {
               UpdateToolStripRecordFileList();
          }

          private void fosManager_OnSetPageTemplate(object sender, EventArgs e)
          {
               // The arguments are expected to be ZalraRia.Common.StringEventArgs; the string they
               // carry is handed to the host as the request value.
               ZalraRia.Common.StringEventArgs eventArgs = ((e as object) as ZalraRia.Common.StringEventArgs);
               // The host's answer in returnValue reaches the manager only when a host subscriber
               // exists; with none, the request is dropped and nothing is written back.
               if (this.OnSetPageTemplate != null)
               {
                    string returnValue = string.Empty;
                    this.OnSetPageTemplate(eventArgs.StringValue, out returnValue);
                    this.SetPageTemplate(returnValue);
               }
          }

          /// <summary>
          /// Writes the host-supplied template text into fosManager as the field stands at call
          /// time, so it targets the manager made by the latest open.
          /// </summary>
          void SetPageTemplate(string templateContents)
          {
               fosManager.SetPageTemplate(templateContents);
          }

          private void fosManager_OnSetPageTemplateList(object sender, EventArgs e)
          {
               // Same relay pattern as the page-template handler, but for the whole template list;
               // the request string goes to the host and the reply goes to SetPageTemplateList.
               ZalraRia.Common.StringEventArgs eventArgs = ((e as object) as ZalraRia.Common.StringEventArgs);
               if (this.OnSetPageTemplateList != null)
               {
                    string returnValue = string.Empty;
                    this.OnSetPageTemplateList(eventArgs.StringValue, out returnValue);
                    this.SetPageTemplateList(returnValue);
               }
          }

          /// <summary>
          /// Writes the host-supplied template list into the current fosManager.
          /// </summary>
          void SetPageTemplateList(string pageTemplateListContents)
          {
               fosManager.SetPageTemplateList(pageTemplateListContents);
          }

          private void fosManager_OnSetEppText(object sender, EventArgs e)
          {
               // The manager's EPP-text request goes to the host through OnSetEpp, and the
               // returned text goes to SetEppText; with no subscriber nothing is written.
               ZalraRia.Common.StringEventArgs eventArgs = ((e as object) as ZalraRia.Common.StringEventArgs);
               if (this.OnSetEpp != null)
               {
                    string returnValue = string.Empty;
                    this.OnSetEpp(eventArgs.StringValue, out returnValue);
                    this.SetEppText(returnValue);
               }
          }

          /// <summary>
          /// 전자서식(All In One) 파일을 연다. 사용자 데이터 파일이 표시되지 않는 전자서식(All In One) 파일은 이 메소드를 실행하면 사용자 데이터 파일이 표시된다.
          /// </summary>
          /// <param name="fos">전자서식(All In One) 파일 경로 또는 전자서식(All In One) 파일 XML문자열 지정</param>
          public void OpenFos(string fos)
          {
               // 이전 버전과의 호환성을 위해 Wrapper 메소드 형태로 구현
               OpenFos(fos, false);
          }

          /// <summary>
          /// 현재 Viewer의 Pen 작성 내역을 반환합니다.
          /// </summary>
          /// <returns>Pen 작성 내역을 반환합니다.</returns>
          public string GetPenDrawingDataXml()
          {
               // The result starts empty and is replaced either by the pen XML or by the failure
               // code.
               string returnValue = string.Empty;
               if (viewer.FormDocument == null)
               {
                    // Without a loaded document, the sentinel GET_PEN_DRAWING_DATA_XML_FAIL is
                    // returned in place of XML, after a warning and the OnError event.
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("GET_PEN_DRAWING_DATA_XML_FAIL", Resource.msg_warn_viewer_08);
                    returnValue = "GET_PEN_DRAWING_DATA_XML_FAIL";
                    return returnValue;
               }

               try
               {
                    // SaveUtility serializes the pen drawing of the current document. The text is
                    // then compressed before it is encrypted, so a reader must decrypt first and
                    // then decompress.
                    SaveUtility utility = new SaveUtility(viewer.FormDocument);
                    returnValue = utility.GetDrawingDataXmlString();

                    // Only _isDataCompressionSave controls compression here, while GetDataXml also
                    // honours _compressionSave.
                    if (_isDataCompressionSave == true)
                    {
                         returnValue = ZalraRia.Utility.FileEx.CompressString(returnValue);
                    }

                    // 암호화 설정으로 true 일 경우
                    if (IsSecureDataSave == true)
                    {
                         // 암호화 키가 없으면 에러
                         if (string.IsNullOrEmpty(sCryptoKey))
                         {
                              // The missing-key error is raised here, and the thrown UserException
                              // lands in the catch below. That catch raises OnError again with
                              // ex.Message, shows the dialog outside console mode and returns the
                              // sentinel.
                              this.loggingUtility.WriteError(Resource.msg_err_viewer_37);
                              FireOnError("GET_PEN_DRAWING_DATA_XML_FAIL", Resource.msg_err_viewer_37);
                              throw new ZalraRia.Exceptions.UserException(Resource.msg_err_viewer_37);
                         }

                         // The encrypted text replaces the XML, which may already be compressed;
                         // the false argument goes to ClipEncrypt as given.
                         returnValue = CLIPCrypto.ClipEncrypt(returnValue, sCryptoKey, false);
                    }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("GET_PEN_DRAWING_DATA_XML_FAIL", ex.Message);
                    // Any failure, including a missing key, turns the result into the sentinel
                    // string, so callers compare against GET_PEN_DRAWING_DATA_XML_FAIL rather than
                    // catch an exception.
                    returnValue = "GET_PEN_DRAWING_DATA_XML_FAIL";
               }

               return returnValue;
          }

          /// <summary>
          /// 현재 Viewer의 데이터 Xml문자열를 반환합니다.
          /// </summary>
          /// <returns>데이터 Xml문자열를 반환합니다.</returns>
          public string GetDataXml()
          {
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               string returnValue = string.Empty;
               // No document means no XML: a warning, GET_DATA_XML_FAIL through OnError, and the
               // same code as the return value.
               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("GET_DATA_XML_FAIL", Resource.msg_warn_viewer_08);
                    returnValue = "GET_DATA_XML_FAIL";
                    return returnValue;
               }

               try
               {
                    SaveUtility utility = new SaveUtility(viewer.FormDocument);
                    // includesDrawingOnDataXml and includesChangedFormOnDataXml are passed on to
                    // SaveUtility and decide what the data XML contains.
                    returnValue = utility.GetDataXmlString(includesDrawingOnDataXml, includesChangedFormOnDataXml);
                    // Either compression flag is enough to compress; with both false, the plain
                    // XML goes on to the encryption step.
                    if (_isDataCompressionSave == true || _compressionSave == true)
                    {
                         returnValue = ZalraRia.Utility.FileEx.CompressString(returnValue);
                    }

               // 암호화 설정으로 true 일 경우
               if (IsSecureDataSave == true)
               {
                    // 암호화 키가 없으면 에러
                    if (string.IsNullOrEmpty(sCryptoKey))
                    {
                         // As in GetPenDrawingDataXml, this error is raised here and again by the
                         // catch below, and the caller receives the sentinel.
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_37);
                         FireOnError("GET_DATA_XML_FAIL", Resource.msg_err_viewer_37);
                         throw new ZalraRia.Exceptions.UserException(Resource.msg_err_viewer_37);
                    }

                         // Encryption works on the output of the compression step, so a reader
                         // reverses the order: decrypt, then decompress.
                         returnValue = CLIPCrypto.ClipEncrypt(returnValue, sCryptoKey, false);
               }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("GET_DATA_XML_FAIL", ex.Message);
                    // The failure code doubles as the return value, so a host tells failure from
                    // data by comparing with GET_DATA_XML_FAIL.
                    returnValue = "GET_DATA_XML_FAIL";
               }

               return returnValue;
          }

          /// <summary>
          /// 현재 Viewer에 보여지는 Form에 Parameter를 이용하여 Page 템플릿을 추가한다.
          /// </summary>
          /// <param name="globalParams">전역 파라메터 [키, 값]</param>
          /// <param name="formParams">폼 파라메터 [키, 값]</param>
          public void LoadPageTemplateListData(System.Collections.Generic.Dictionary<string, string> globalParams = null, System.Collections.Generic.Dictionary<string, string> formParams = null)
          {
               // The template list comes from the current manager; with none, the method returns
               // without inserting anything.
               System.Xml.XmlElement prevTemplates = fosManager.GetPageTemplateListData();
               if (prevTemplates == null)
                    return;

               // 이전 targetType의 formId가 있으면 항상 이전버전을 사용한다.
               Dictionary<string, string> prev = new Dictionary<string, string>();

               // prev maps a formId to the version remembered for it during this call. For
               // example, the first template with formId A and version -1 is sent as -1, and the
               // pair InsertPageTemplate leaves in the ref arguments is stored. A later template
               // with A and -1 is then sent the stored version.
               foreach (XmlElement templateElement in prevTemplates.GetElementsByTagName("page-template"))
               {
                    PageTemplateInfo item = new PageTemplateInfo();
                    // Each page-template element becomes one PageTemplateInfo, and its path
                    // attribute is used as the URL.
                    string postUrl = templateElement.GetAttribute("path");
                         string defaultEncode = "utf-8";
                         string requestEncode = templateElement.GetAttribute("request-encode");

                    string insertType = templateElement.GetAttribute("insert-type");
                    string insertPosition = templateElement.GetAttribute("insert-position");

                    item.PostUrl = postUrl;

                    // GetAttribute returns an empty string for a missing attribute, so a missing
                    // or empty request-encode falls back to utf-8. The response encoding below is
                    // always utf-8.
                    if (string.IsNullOrEmpty(requestEncode))
                         item.RequestEncode = defaultEncode;
                    else
                         item.RequestEncode = requestEncode;


                    //ResponseEncode 사용하나 일단 HardCoding.
                    item.ResponseEncode = defaultEncode;

                    // The post-param elements under template-get-parameters are sorted by their
                    // key attribute. use-repository sets the mode, parameter carries JSON with
                    // formId and formVersion, and every other key becomes a POST field.
                    XmlNodeList parameters = templateElement.SelectNodes("template-get-parameters/post-param");

                    // 서버 조건
                    bool useRepository = true;
                    //DataTemplateRepository
                    bool isDataTemplateInfo = false;
                    // formId and formVersion stay empty unless a parameter entry supplies them.
                    string formId = string.Empty;
                    string formVersion = string.Empty;

                    Dictionary<string, string> postDictionary = new Dictionary<string, string>();

                    // A template with no post-param elements inserts nothing, because both insert
                    // branches sit inside this block.
                    if (parameters != null && parameters.Count > 0)
                    {
                         foreach (XmlElement parameterElement in parameters)
                         {
                              if (parameterElement == null)
                              {
                                   continue;
                              }

                              // Each post-param must carry a key attribute; Attributes["key"] is
                              // null without one.
                              string key = parameterElement.Attributes["key"].Value;
                              if (key == "use-repository")
                              {
                                   // The text is lowercased, so True and TRUE also count. Any
                                   // other text, including empty, switches the template to the
                                   // POST branch, and the last use-repository entry wins when
                                   // several appear.
                                   if (parameterElement.InnerText.ToLower() == "true")
                                   {
                                        useRepository = true;
                                   }
                                   else
                                   {
                                        useRepository = false;
                                   }
                              }
                              else if (key == "parameter")
                              {
                                   isDataTemplateInfo = true;

                                   object resultObj = null;
                                   try
                                   {
                                        // Single quotes are turned into double quotes so JSON
                                        // written with single quotes parses. A parse failure ends
                                        // the whole method, so templates after this one are not
                                        // processed either.
                                        resultObj = fastJSON.JSON.Parse(parameterElement.InnerText.Replace("'", "\""));
                                   }
                                   catch (Exception)
                                   {
                                        return;
                                   }

                                   // The parsed JSON must be an object so it reads as a
                                   // dictionary; formId and formVersion take the ToString text of
                                   // their values.
                                   Dictionary<string, object> dataTemplateDictionary = resultObj as Dictionary<string, object>;
                                   if (dataTemplateDictionary.ContainsKey("formId") == true)
                                   {
                                        formId = dataTemplateDictionary["formId"].ToString();
                                   }
                                   if (dataTemplateDictionary.ContainsKey("formVersion") == true)
                                   {
                                        formVersion = dataTemplateDictionary["formVersion"].ToString();
                                   }
                              }
                              else
                              {
                                   // Every other key becomes a POST field; a repeated key makes
                                   // Dictionary.Add throw ArgumentException.
                                   postDictionary.Add(parameterElement.Attributes["key"].Value, parameterElement.InnerText);
                              }
                         }

                         // POST로 요청을 보냄
                         if (useRepository == false)
                         {
                             // With use-repository false, the template is requested with the
                             // collected POST fields plus the caller's global and form parameters,
                             // and any parameter entry is ignored.
                             InsertPageTemplate(item, postDictionary, globalParams, formParams, insertType, insertPosition);
                         }
                         // GET으로 요청을 보냄
                         else if(useRepository && isDataTemplateInfo)
                         {
                              // This branch needs a parameter entry; a template with
                              // use-repository true and no parameter entry is skipped without an
                              // insert.
                              bool isPreviousFormIdAndVersionUsed = false;
                              // A formVersion of -1 makes the code send the version remembered for
                              // the same formId; when prev has none yet, -1 is sent as is. In both
                              // cases the flag marks the result for remembering.
                              if (formVersion.Equals("-1") == true)
                              {
                                   if (prev.ContainsKey(formId) == true)
                                   {
                                        formVersion = prev[formId];
                                   }

                                   isPreviousFormIdAndVersionUsed = true;
                              }
                              // formId and formVersion are passed by ref, so after the call they
                              // hold whatever InsertPageTemplate left in them, and that pair is
                              // what gets remembered below.
                              InsertPageTemplate(item, globalParams, formParams, ref formId, ref formVersion, insertType, insertPosition);

                              // Only the first pair per formId is kept, and only for templates
                              // that came in with -1; explicit versions never enter prev.
                              if (prev.ContainsKey(formId) == false)
                              {
                                   if (isPreviousFormIdAndVersionUsed == true)
                                   {
                                        prev.Add(formId, formVersion);
                                   }
                              }
                         }
                    }
               }
          }

          /// <summary>
          /// PEN 작성 내역을 Reload한다.
          /// </summary>
          /// <param name="isConfirm">재로딩 시, 재확인 여부</param>
          public void ReLoadPenDrawingData(bool isConfirm)
          {
               // Nothing happens when the manager holds no pen drawing element.
               System.Xml.XmlElement penElement = fosManager.GetPenDrawing();
               if (penElement == null)
                    return;

               // With isConfirm, a Yes/No warning dialog owned by this control gates the reload;
               // any answer but Yes skips LoadPenDrawing.
               if (isConfirm == true)
               {
                    ZalraRia.eForm.Base.TabPointMessageBox msgBox = new ZalraRia.eForm.Base.TabPointMessageBox(Resource.msg_caption_warn, Resource.msg_quest_viewer_06, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxButtons.YesNo);
                    if (msgBox.ShowDialog(this) == System.Windows.Forms.DialogResult.Yes)
                    {
                         viewer.LoadPenDrawing(penElement);
                    }
               }
               else
               {
                    viewer.LoadPenDrawing(penElement);
               }
          }

          /// <summary>
          /// 펜의 지우개 사이즈 재설정
          /// </summary>
          /// <param name="size"></param>
          public void SetPenEraserSize(int size)
          {
               // Any call before the viewer has a PageView is ignored, and so are sizes of 30 or
               // less, with no error. For example, 25 leaves the eraser unchanged and 40 sets it
               // to 40.
               if (viewer != null && viewer.PageView != null)
               {
                    if (size > 30)
                    {
                         viewer.PageView.PenEraserSize = size;
                    }
               }
          }

          /// <summary>
          /// 현재 Viewer에 PEN 작성 내역을 설정합니다.
          /// </summary>
          /// <param name="drawingDataXml">PEN 작성 내역을 가지고 있는 Xml문자열</param>
          public void SetPenDrawingDataXml(string drawingDataXml)
          {
               // Writing pen data is refused for a completed read-only FOS document; the error
               // code SET_DATA_XML_FAIL is the same one SetDataXml uses.
               if (this.IsFosDocumentStateByCompletedReadOnly() == true)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_err_viewer_42);
                    FireOnError("SET_DATA_XML_FAIL", Resource.msg_err_viewer_42);
                    return;
               }

               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("SET_DATA_XML_FAIL", Resource.msg_warn_viewer_08);
                    return;
               }

               try
               {
                    // A false return is reported as MISS_MATCH_DATA_XML_WITH_FORM_DOCUMENT, with a
                    // warning, rather than as an exception.
                    if (viewer.SetDrawingDataXml(drawingDataXml) == false)
                    {
                         this.loggingUtility.WarnWrite("MISS_MATCH_DATA_XML_WITH_FORM_DOCUMENT");
                         FireOnError("SET_DATA_XML_FAIL", "MISS_MATCH_DATA_XML_WITH_FORM_DOCUMENT");
                    }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("SET_DATA_XML_FAIL", ex.Message);
               }
          }

          /// <summary>
          /// 현재 Viewer에 데이터 Xml문자열를 설정합니다.
          /// </summary>
          /// <param name="dataXml">데이터 Xml문자열</param>
          public void SetDataXml(string dataXml)
          {
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { dataXml };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               // This setter checks only for a loaded document; it has no completed read-only
               // check like SetPenDrawingDataXml.
               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("SET_DATA_XML_FAIL", Resource.msg_warn_viewer_08);
                    return;
               }

               try
               {
                    // A false return from the viewer is logged as a warning and raised as
                    // MISS_MATCH_DATA_XML_WITH_FORM_DOCUMENT; only thrown errors bring up the
                    // dialog.
                    if (viewer.SetDataXml(dataXml) == false)
                    {
                         this.loggingUtility.WarnWrite("MISS_MATCH_DATA_XML_WITH_FORM_DOCUMENT");
                         FireOnError("SET_DATA_XML_FAIL", "MISS_MATCH_DATA_XML_WITH_FORM_DOCUMENT");
                    }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("SET_DATA_XML_FAIL", ex.Message);
               }
          }

          /// <summary>
          /// 현재 Viewer의 지정된 DataFeild의 값을 문자열로 반환합니다.
          /// </summary>
          /// <param name="dataFieldName">DataFeild Name</param>
          /// <returns>DataFeild 값을 반환합니다.</returns>
          public string GetDataFieldValue(string dataFieldName)
          {
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { dataFieldName };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               string returnValue = string.Empty;
               // Without a document the sentinel GET_DATA_FIELD_VALUE_FAIL is returned after the
               // warning and the OnError event.
               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("GET_DATA_FIELD_VALUE_FAIL", Resource.msg_warn_viewer_08);
                    returnValue = "GET_DATA_FIELD_VALUE_FAIL";
                    return returnValue;
               }

               try
               {
                    // Every data field is collected into a fresh dictionary on each call before
                    // the requested name is looked up. A null name makes ContainsKey throw
                    // ArgumentNullException, and the catch below turns that into the sentinel.
                    SaveUtility utility = new SaveUtility(viewer.FormDocument);
                    Dictionary<string, string> dataFieldDictionary = utility.GetDataFieldDictionary();
                    if (dataFieldDictionary.ContainsKey(dataFieldName) == true)
                    {
                         returnValue = dataFieldDictionary[dataFieldName];
                    }
                    else
                    {
                         // A name not present in the form raises FIELD_NAME_NOT_FOUND and returns
                         // the sentinel. Because the sentinel is an ordinary string, only OnError
                         // separates it from a field that happens to hold that text.
                         FireOnError("GET_DATA_FIELD_VALUE_FAIL", "FIELD_NAME_NOT_FOUND");
                         returnValue = "GET_DATA_FIELD_VALUE_FAIL";
                    }
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("GET_DATA_FIELD_VALUE_FAIL", ex.Message);
                    returnValue = "GET_DATA_FIELD_VALUE_FAIL";
               }

               return returnValue;
          }

          /// <summary>
          /// 현재 Viewer의 BaseImage를 Draw하여 Image파일(jpg, bmp, tif, png)로 저장합니다.
          /// </summary>
          /// <param name="dataKey">이미지 파일 이름</param>
          /// <param name="imageWritePath">이미지 파일이 저장될 디렉토리 경로</param>
          /// <param name="dpi">이미지 파일의 해상도</param>
          /// <param name="quality">이미지 파일의 품질 지수</param>
          public void SaveImageFile(string dataKey, string imageWritePath, float dpi, long quality, bool isConvertGrayscale)
          {
               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { dataKey, imageWritePath, dpi, quality, isConvertGrayscale };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("SAVE_IMAGE_FILE_FAIL", Resource.msg_warn_viewer_08);
                    return;
               }

               try
               {
                    // Besides the caller's arguments, SaveUtility receives three settings held by
                    // this control: IsAdminPrivilegesSaveExecute, imageSaveCodecType and
                    // imageSaveStartIndex. Their current values shape the files written.
                    SaveUtility utility = new SaveUtility(viewer.FormDocument);
                    utility.SaveImageFile(dataKey, imageWritePath, dpi, quality, IsAdminPrivilegesSaveExecute, isConvertGrayscale, imageSaveCodecType, imageSaveStartIndex);
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("SAVE_IMAGE_FILE_FAIL", ex.Message);
               }
          }

          /// <summary>
          /// 서버에서 지정된 DPI로 Image를 저장합니다.
          /// </summary>
          /// <param name="dataKey">Key</param>
          /// <param name="imageWritePath">저장될 경로</param>
          /// <param name="dpiX">이미지 파일의 해상도(X)</param>
          /// <param name="dpiY">이미지 파일의 해상도(Y)</param>
          /// <param name="quality">이미지 파일의 품질 지수</param>
          /// <param name="isConvertGrayscale">Grayscale로 변환여부</param>
          /// <param name="isGenBaseImage">Base Image 생성 여부</param>
          /// <param name="baseImageDir">Base Image 디렉토리</param>
          /// <param name="codecMimeType">Base Image 확장자</param>
          /// <param name="isOneFileTiff">Tiff 형식으로 내보낼 경우 true:무압축 여러 장의 페이지를 한 파일에 저장, false:압축률 좋은 한 장의 페이지를 한 파일에 저장</param>
          /// <param name="compressVal">Tiff 형식으로 내보낼 경우 압축방식</param>
          /// <param name="imageSize">이미지 크기(WxH)</param>
          /// <param name="descriptionPageSkip">설명페이지 Image 저장 여부</param>
          /// <param name="autoSpecialCharacter">특수문자를 자동으로 Replace 여부</param>
          /// <returns>string List형식 이미지 파일명</returns>
          public System.Collections.Generic.List<string> SaveImageFileForServer(string dataKey, string imageWritePath, float dpiX, float dpiY
                                                                               , long quality, bool isConvertGrayscale, bool isGenBaseImage, string baseImageDir
                                                                               , ZalraRia.eForm.Base.ValueTypes.CodecMimeType codecMimeType, bool isOneFileTiff
                                                                               , System.Drawing.Imaging.EncoderValue compressVal, System.Drawing.Size imageSize
                                                                               , bool descriptionPageSkip, bool autoSpecialCharacter)
          {
               // retLists starts empty and is what the caller gets when there is no document or
               // the save throws; only a successful save replaces it.
               List<String> retLists = new List<String>();

               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               // The logged values include the literal true that is also passed to SaveUtility in
               // seventh position, with the width and height taken separately from imageSize.
               object[] paramValues = { dataKey, imageWritePath, dpiX, dpiY, quality, isConvertGrayscale, true, isGenBaseImage, baseImageDir, codecMimeType
                                      , isOneFileTiff, compressVal, imageSize.Width, imageSize.Height, descriptionPageSkip, autoSpecialCharacter };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("IMAGE_SAVED_FOR_SERVER_FAIL", Resource.msg_warn_viewer_08);
                    return retLists;
               }

               try
               {
                    SaveUtility utility = new SaveUtility(viewer.FormDocument);

                    // The seventh argument is always true for this entry point, and the image size
                    // is handed over as separate width and height.
                    retLists = utility.SaveImageFileForServer(dataKey, imageWritePath, dpiX, dpiY, quality, isConvertGrayscale, true,
                                                              isGenBaseImage, baseImageDir, codecMimeType, isOneFileTiff,
                                                              compressVal, imageSize.Width, imageSize.Height, descriptionPageSkip, autoSpecialCharacter);
                    // Success is announced through OnProcess with IMAGE_SAVED_FOR_SERVER and an
                    // empty message. A thrown error uses SAVE_IMAGE_FILE_FAIL, while a missing
                    // document uses IMAGE_SAVED_FOR_SERVER_FAIL.
                    FireOnProcess("IMAGE_SAVED_FOR_SERVER", "");
               }
               catch (Exception ex)
               {
                    if (RunAsConsole == false)
                    {
                         ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                         this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                    }
                    FireOnError("SAVE_IMAGE_FILE_FAIL", ex.Message);
               }

               return retLists;
          }

          /// <summary>
          /// 현재 Viewer의 표시중인 페이지에 포함된 Control 중 Input Required Condition에 해당하는 Control이 만족시키지
          /// 않은 경우가 있는지를 확인하고 해당 Control이 표시된 페이지로 이동시킨다.
          /// </summary>
          /// <param name="isMoveRequiredMinPage"> false : 최소 Required Page 위치로 이동하지 않음.</param>
          /// <returns>모두 충족 시 True 반환, </returns>
          public bool CheckRequiredInput(bool isMoveRequiredMinPage)
          {
               // This public form always checks all pages and passes an empty direction.
               // CheckDirectionPage returns false for an unknown direction, so the
               // description-page shortcut never applies here.
               return CheckRequiredInput(true, string.Empty, 0, isMoveRequiredMinPage);
          }

          /// <summary>
          /// 페이지 이동 시 특정 조건을 체크한다.
          /// </summary>
          /// <param name="currentDirection">현재 선택 페이지 방향</param>
          /// <returns>false : 정상 진행, true : 담당색 수정 필요</returns>
          public bool CheckDirectionPage(string currentDirection, int index = 0)
          {
               // False means normal handling; it is returned when no document is loaded or the
               // form has no ordered pages.
               if (viewer.FormDocument == null)
               {
                    return false;
               }

               if (viewer.FormDocument.Form.PageManager.GetOrderPageCount(false) < 1)
               {
                    return false;
               }

               bool retVal = false;
               int pageIndex = -1;

               // 현재 방향에 따라 검사
               if (currentDirection.Equals("MOVE_NEXT"))
               {
                    // The direction picks a zero-based ordered-page index: if GetCurrentPageIndex
                    // returns 4, MOVE_NEXT checks index 4 and MOVE_PREV checks index 2.
                    pageIndex = GetCurrentPageIndex() - 0;

               }
               else if (currentDirection.Equals("MOVE_PREV"))
               {
                    pageIndex = GetCurrentPageIndex() - 2;
               }
               else if (currentDirection.Equals("MOVE_FIRST"))
               {
                    pageIndex = 0;
               }
               else if (currentDirection.Equals("MOVE_LAST"))
               {
                    // MOVE_LAST resolves to the last ordered page; a count of 5 gives index 4.
                    pageIndex = 0 + viewer.FormDocument.Form.PageManager.GetOrderPageCount(false) - 1;

               }
               else if (currentDirection.Equals("MOVE_INDEX"))
               {
                    // The callers pass the 1-based page number they move to.
                    pageIndex = index - 1;
               }
               else
               {
                    // Any other direction, including an empty one, skips the check.
                    return false;
               }

               ZalraRia.eForm.Base.Document.OrderPage p = viewer.FormDocument.Form.PageManager.GetOrderPage(pageIndex);
               // A null page counts as normal handling, so no description-page rule is applied.
               if (p == null)
               {
                    return false;
               }

               // 설명 페이지일 경우
               if (p.PageType == ZalraRia.eForm.Base.ValueTypes.PageType.DescriptionPage)
               {
                    // Only a description page makes the result true, which tells the caller to
                    // skip the required-input check for this move.
                    retVal = true; ;
               }

               // 다음 페이지(입력필수)와 실제 현재 설명페이지와 같을 경우 다음페이지 인덱스 초기화
               if (viewer.CurrentRequiredPageIndex == pageIndex)
               {
                    // Reaching the page stored in CurrentRequiredPageIndex resets it to -1 before
                    // the description-page rule below can set it again.
                    viewer.CurrentRequiredPageIndex = -1;
               }

               if (retVal && viewer.CurrentRequiredPageIndex == -1)
               {
                    // Landing on a description page with nothing stored records the viewer's
                    // current page index at the time of the check. A value already stored is kept.
                    viewer.CurrentRequiredPageIndex = viewer.GetCurrentPageIndex();
               }

               return retVal;
          }

          /// <summary>
          /// 현재 Viewer에서 보여지는 페이지 Index
          /// </summary>
          /// <param name="isTargetAllPages">true = Form 내부의 모든 페이지,  false = 현재선택된 페이지 내에서만</param>
          /// <param name="currentDirection">직전 이벤트 방향</param>
          /// <param name="moveIndex">이벤트 방향에 따른 이동 Index</param>
          /// <param name="isMoveRequiredMinPage"> false : 최소 Required Page 위치 적용하지 않음.</param>
          /// <returns>모두 충족 시 True 반환, </returns>
          internal bool CheckRequiredInput(bool isTargetAllPages, string currentDirection, int moveIndex = 0, bool isMoveRequiredMinPage = true)
          {
               // When the target is a description page, the required check is skipped and true is
               // returned.
               if (this.CheckDirectionPage(currentDirection, moveIndex) == true)
               {
                    // This early true comes before the logging and the document check, so moves
                    // onto a description page are neither logged nor checked.
                    return true;
               }

               string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
               System.Reflection.ParameterInfo[] parameters = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
               object[] paramValues = { };
               WriteLogOfMethodCall(methodName, parameters, paramValues);

               if (viewer.FormDocument == null)
               {
                    this.loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("CHECK_REQUIRED_INPUT_FAIL", Resource.msg_warn_viewer_08);
                    return false;
               }

               string message = string.Empty;
               // A violation repaints the page view and any mirrored partner, reports
               // REQUIRED_INPUT_VIOLATION through OnProcess rather than OnError, and returns
               // false; message carries the viewer's text for the host.
               if (viewer.IsRequiredInputViolation(out message, isTargetAllPages, isMoveRequiredMinPage))
               {
                    viewer.PageView.Invalidate();
                    if (this.IDualViewerController != null)
                    {
                         if (this.IDualViewerController.IsMirrorViewMode() == true)
                         {
                              IDualViewerController.UpdateViewer();
                         }
                    }

                    FireOnProcess("REQUIRED_INPUT_VIOLATION", message);
                    return false;
               }

               
               return true;
          }
          /// <summary>
          /// Save 프로세스에 진입하기 전, 사전검사를 하는 메소드(각종 조건에 대한 경고 팝업이 띄어진 가운데 return true이 되어 프로세스가 종료된다.)
          /// </summary>
          /// <returns></returns>
          private bool CheckAsSaveProcess()
          {
               // The checks run in a fixed order: required input, then validation, then the
               // viewer's save-error condition. The first one that fails stops the save by
               // returning true, and false means all passed.
               string msgMove = string.Empty;
               // The true argument checks every page of the form.
               if (viewer.IsRequiredInputViolation(out msgMove, true))
               {
                    // Require Input 위반시 발생되는 Event 추가
                    // ExportedForm.ExportedFormEvent 에서 구현
                    if (OnSaveConfirm != null)
                    {
                         OnSaveConfirm();
                    }

                    FireOnProcess("REQUIRED_INPUT_VIOLATION", msgMove);
                    // After the host is told, the view jumps to the nearest page with a
                    // required-input violation, and a mirrored partner is refreshed to match.
                    viewer.MoveToPageIndexAtNearInputViolationPage();
                    if (this.IDualViewerController != null)
                    {
                         if (this.IDualViewerController.IsMirrorViewMode() == true)
                         {
                              IDualViewerController.UpdateViewer();
                         }
                    }
                    return true;
               }

               string msgValid = string.Empty;
               if (viewer.IsValidationCheckViolation(out msgValid))
               {
                    // 유효성 Event 위반시 발생되는 Event 추가
                    // ExportedForm.ExportedFormEvent 에서 구현
                    if (OnSaveConfirm != null)
                    {
                         OnSaveConfirm();
                    }

                    FireOnProcess("VALIDATION_CHECK_VIOLATION", msgValid);
                    // Validation failures follow the same pattern: OnSaveConfirm, then the
                    // OnProcess event, then a jump to the nearest violating page and a mirror
                    // refresh.
                    viewer.MoveToPageIndexAtNearValidationChcekViolationPage();
                    if (this.IDualViewerController != null)
                    {
                         if (this.IDualViewerController.IsMirrorViewMode() == true)
                         {
                              IDualViewerController.UpdateViewer();
                         }
                    }
                    return true;
               }

               // The viewer's own save-error condition stops the save without any event from this
               // method.
               if (viewer.IsSaveErrorCondition() == true)
               {
                    return true;
               }

               return false;
          }

          private void ReleaseActivatedEditingControl()
          {
               if (viewer.PageView != null)
               {
                    // The mirror's editing control is released before the main view's; views that
                    // are not PageView instances are skipped by the as-casts.
                    PageView mirrorPageView = null;
                    if (viewer.PageView.MirrorPageView != null)
                    {
                         mirrorPageView = viewer.PageView.MirrorPageView as PageView;

                         if (mirrorPageView != null)
                         {
                              mirrorPageView.ReleaseActivatedEditingControl();
                         }
                    }

                    PageView pageView = viewer.PageView as PageView;

                    if (pageView != null)
                    {
                         pageView.ReleaseActivatedEditingControl();
                    }
               }
          }
     }
}
