/*
 * Handles the viewer's save, temp-save, print, drawing-pen, attachment and page-template insertion
 * commands for the open form document. Save reads the document XML with GetDataXml and passes it
 * to SaveImpl. TempSave and TempSave2 build temp XML through GetTempSaveForm and then send it to a
 * storage service, write it to an .ept/.eptz file, or only raise a process event. Most exits after
 * the popup check call OnSaveConfirm, so the host can re-enable its save button. On the temp-save
 * paths saveProcessing is set to true only while FireOnProcess runs, so ConfirmSave does its work
 * only when it is called during that event. Page templates are built into an Order by
 * PageTemplateManager, placed by the PageManager insert-range calls, renumbered, and followed by a
 * page move and a UI refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Xml;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AxWMPLib;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;
using ZalraRia.eForm.Export;
using ZalraRia.Utility;
using log4net.Layout;
using CLIP.eForm.Viewer.Drawing;
using fastJSON;
using ZalraRia.Exceptions;
using System.Linq;

namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl,
        IAxViewerCtrl,
        IObjectSafety
    {
        /// <summary>
        /// 데이터 저장
        /// - 양식검사 (문서완성도 검사) 후 서식저장
        /// </summary>
        public void Save()
        {
            // Done first, before any check or data read, so that an active in-place editor is
            // released before the document is inspected or serialized.
            ReleaseActivatedEditingControl();
            if (SetSaveButtonDisable != null)
            {
                SetSaveButtonDisable();
            }

            // A true result ends the save here without calling OnSaveConfirm, unlike the later
            // exits.
            if (viewer.IsPopupOk())
            {
                return;
            }

            // Logs the call by reflection. The parameter array is empty because Save takes no
            // arguments.
            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            // With no document loaded the save fails with a warning and SAVE_FAIL, and
            // OnSaveConfirm still releases the host.
            if (viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("SAVE_FAIL", Resource.msg_warn_viewer_08);

                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
                return;
            }

            // An initialization error blocks the save. The user sees a warning box and the host is
            // still released through OnSaveConfirm.
            if (viewer.IsPreventSaveAtInitializationError("Save"))
            {
                MessageBox.Show(Resource.msg_warn_viewer_10, Resource.msg_caption_warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }

                return;
            }

            // A true result stops the save here and does not call OnSaveConfirm.
            if (CheckAsSaveProcess())
            {
                return;
            }

            // The temp folder path is resolved before the XML is built and is then passed to
            // SaveImpl together with it.
            string dataTempFolder = this.GetDataTempFolder();
            // GetDataXml has already compressed the XML when _compressionSave is on.
            string xmlString = GetDataXml();

            // GetDataXml reports failure through the sentinel string "GET_DATA_XML_FAIL". That
            // value and null or empty are all treated as a failed read.
            if (string.IsNullOrEmpty(xmlString) || xmlString.Equals("GET_DATA_XML_FAIL"))
            {
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
                return;
            }

            // OnSaveConfirm runs on both the success and the failure path. On failure it runs
            // before SAVE_FAIL is fired.
            try
            {
                SaveImpl(dataTempFolder, xmlString);
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
            }
            catch (Exception ex)
            {
                // In console mode the message box and the error log are both skipped, but
                // FireOnError still reports the failure.
                if (!RunAsConsole)
                {
                    ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }

                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }

                FireOnError("SAVE_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 데이터 저장 결과처리
        /// </summary>
        /// <param name="complete">저장 성공여부</param>
        /// <param name="message">처리결과 메시지</param>
        public void ConfirmSave(Boolean complete, String message)
        {
            // OnSaveConfirm is called before the saveProcessing gate, so the host is released even
            // when the rest of the call is ignored.
            if (OnSaveConfirm != null)
            {
                OnSaveConfirm();
            }

            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { complete, message };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            // saveProcessing is true only while a save process event is being fired, so a
            // ConfirmSave arriving outside that window does nothing more.
            if (!this.saveProcessing)
            {
                return;
            }

            if (complete)
            {
                if (!String.IsNullOrEmpty(message))
                    MessageBox.Show(message, Resource.msg_caption_info,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Moves on only when a later form exists. With TotalForms 3 and OpenedFormIndex 1,
                // 1+1 < 3 opens the next form. With index 2, 3 < 3 is false and nothing happens.
                if (this.fosManager.TotalForms > 0 &&
                    fosManager.OpenedFormIndex + 1 < fosManager.TotalForms)
                {
                    // alreadyOpenNextFormConfirm is a one-shot flag that is cleared once it is
                    // used. When UseOpenNextFormConfirmWindow is off, the next form opens without
                    // asking.
                    if (this.alreadyOpenNextFormConfirm || !UseOpenNextFormConfirmWindow)
                    {
                        this.alreadyOpenNextFormConfirm = false;
                        fosManager.OpenNextForm();
                    }
                    else
                    {
                        // Yes opens the next form. No closes the viewer through ExitViewer.
                        DialogResult result = MessageBox.Show(
                            Resource.msg_quest_viewer_01, Resource.msg_caption_quest,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        if (result == DialogResult.Yes)
                        {
                            fosManager.OpenNextForm();
                        }
                        else
                        {
                            this.ExitViewer();
                        }
                    }
                }
            }
            else
            {
                // A failed save always shows the message as a warning, even when the message is
                // empty.
                MessageBox.Show(message, Resource.msg_caption_warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 문서보정 임시저장용 전자문서 데이터 추출.
        /// 문서가 없거나 오류 발생 시 “GET_TEMP_SAVE_FORM_FAIL” 반환.
        /// 압축 여부는 설정 여부 참조.
        /// </summary>
        /// <returns>문서보정 임시저장용 문서</returns>
        public String GetTempSaveForm()
        {
            // Either the form-wide FormCompression or the temp-save-specific flag turns on
            // compression of the returned string.
            string returnXmlString = GetTempSaveForm(DocumentStateType.TEMP_DATA);
            if (viewer.FormCompression || _compressionTempSave)
                returnXmlString = FileEx.CompressString(returnXmlString);

            return returnXmlString;
        }

        public String GetTempSave2Form()
        {
            // Same as GetTempSaveForm but for TEMP_DATA2, with its own _compressionTempSave2 flag.
            string returnXmlString = GetTempSaveForm(DocumentStateType.TEMP_DATA2);
            if (viewer.FormCompression || _compressionTempSave2)
                returnXmlString = FileEx.CompressString(returnXmlString);

            return returnXmlString;
        }

        private bool CheckTempSaveFormXml(string formXmlString)
        {
            // Returns true when the XML has no page order, has no body, or lists an order page id
            // that no body page has. Example: order p1,p2,p3 and body p1,p3 leaves p2, so the
            // result is true. Order p1 and body p1,p4 leaves nothing, so the result is false.
            try
            {
                XmlDocument checkDoc = new XmlDocument();
                checkDoc.LoadXml(formXmlString);

                // The paths are relative to the document node, so the root element must be named
                // "document" for either node to be found.
                XmlElement orderElement = (XmlElement)checkDoc.SelectSingleNode("document/form/pagemanager/order");
                XmlElement bodyElement = (XmlElement)checkDoc.SelectSingleNode("document/form/body");
                List<string> orderIds = new List<string>();

                // A missing order element counts as a broken document and returns true
                // immediately.
                if (orderElement != null)
                {
                    // Pages with an empty id are skipped. A duplicated id is added once for each
                    // occurrence.
                    foreach (XmlElement pageElement in orderElement.SelectNodes("page"))
                    {
                        string pageID = pageElement.GetAttribute("id");
                        if (!string.IsNullOrEmpty(pageID))
                        {
                            orderIds.Add(pageID);
                        }
                    }
                }
                else
                {
                    return true;
                }

                if (bodyElement != null)
                {
                    foreach (XmlElement pageElement in bodyElement.SelectNodes("page"))
                    {
                        string pageID = pageElement.GetAttribute("id");
                        if (!string.IsNullOrEmpty(pageID))
                        {
                            // List.Remove drops only one occurrence. An order listing p1 twice
                            // against one body p1 leaves one p1 and gives true.
                            if (orderIds.Contains(pageID))
                                orderIds.Remove(pageID);
                        }
                    }

                }
                else
                {
                    return true;
                }

                if (orderIds.Count > 0)
                {
                    return true;
                }

            }
            catch
            {
                // A parse or cast failure is reported here and returns false, so the caller goes
                // on and returns the XML.
                this.loggingUtility.WarnWrite(Resource.msg_err_viewer_36);
                FireOnError("GET_TEMP_SAVE_FORM_FAIL", Resource.msg_err_viewer_36);
                return false;
            }

            return false;
        }

        internal String GetTempSaveForm(DocumentStateType docStateType)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            // The sentinel "GET_TEMP_SAVE_FORM_FAIL" is returned on every failure path. TempSave
            // and TempSave2 check for it.
            string xmlString = string.Empty;
            if (viewer.FormDocument == null)
            {
                this.loggingUtility.WarnWrite(Resource.msg_err_viewer_36);
                FireOnError("GET_TEMP_SAVE_FORM_FAIL", Resource.msg_err_viewer_36);
                return "GET_TEMP_SAVE_FORM_FAIL";
            }

            try
            {
                // SaveUtility serializes the current document for the given state type. The
                // includesDrawingOnTempDocument field is passed through to it.
                SaveUtility saveUtility = new SaveUtility(viewer.FormDocument);
                xmlString = saveUtility.GetTempSaveFormXml(includesDrawingOnTempDocument, docStateType);

                // A true result from the structure check turns otherwise valid XML into the
                // failure sentinel.
                bool isEmptyPage = CheckTempSaveFormXml(xmlString);
                if (isEmptyPage)
                {
                    this.loggingUtility.WarnWrite(Resource.msg_err_viewer_36);
                    FireOnError("GET_TEMP_SAVE_FORM_FAIL", Resource.msg_err_viewer_36);
                    return "GET_TEMP_SAVE_FORM_FAIL";
                }

            }
            catch (Exception ex)
            {
                // Any exception while building or checking the XML ends in the sentinel. A dialog
                // and an error log entry appear only outside console mode.
                if (!RunAsConsole)
                {
                    ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }

                FireOnError("GET_TEMP_SAVE_FORM_FAIL", ex.Message);
                return "GET_TEMP_SAVE_FORM_FAIL";
            }

            return xmlString;
        }

        public void TempSave2()
        {
            // Same preamble as Save: the editor is released, the host save button is disabled, and
            // an open popup ends the call without OnSaveConfirm.
            ReleaseActivatedEditingControl();
            if (SetSaveButtonDisable != null)
            {
                SetSaveButtonDisable();
            }

            if (viewer.IsPopupOk())
            {
                return;
            }

            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            if (viewer.IsPreventSaveAtInitializationError("TempSave2"))
            {
                MessageBox.Show(Resource.msg_warn_viewer_10, Resource.msg_caption_warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }

                return;
            }

            // The viewer's SameCheckAsSaveWhenTempSave2 setting decides whether the save check
            // runs first. A true result ends the temp save silently.
            if (SetSameCheckAsSaveWhenSave(viewer.SameCheckAsSaveWhenTempSave2))
            {
                return;
            }

            // The XML is uncompressed and unencrypted at this point. Each branch below applies
            // compression or encryption itself.
            string xmlString = GetTempSaveForm(DocumentStateType.TEMP_DATA2);

            if (string.IsNullOrEmpty(xmlString) || xmlString.Equals("GET_TEMP_SAVE_FORM_FAIL"))
            {
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
                return;
            }

            string result = string.Empty;
            // When the form-set manager is set to storage saving, the data goes to the storage
            // service and no file is written.
            if (fosManager != null && fosManager.IsStorageSave)
            {
                String tempDocumentId = String.Empty;
                SaveUtility saveUtil = new SaveUtility(viewer.FormDocument);

                if (viewer.FormCompression || _compressionTempSave2)
                    xmlString = FileEx.CompressString(xmlString);

                // The service URL, encodings and document key all come from fosManager. The
                // returned text is passed on in the process event.
                result = saveUtil.StorageInTheDatabase(
                    xmlString,
                    fosManager.StorageServiceUrl,
                    fosManager.StorageServiceRequestEncode,
                    fosManager.StorageServiceResponseEncode,
                    "N", true, fosManager.DocumentDescKey, out tempDocumentId);

                // An empty tempDocumentId leads to the TEMP_STORAGE_SAVE2 process event carrying
                // the service result. A non-empty one releases the host and raises
                // TEMP_STORAGE_SAVE_FAIL2.
                if (String.IsNullOrEmpty(tempDocumentId))
                {
                    saveProcessing = true;
                    FireOnProcess("TEMP_STORAGE_SAVE2", result);
                    saveProcessing = false;
                }
                else
                {
                    if (OnSaveConfirm != null)
                    {
                        OnSaveConfirm();
                    }

                    loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("TEMP_STORAGE_SAVE_FAIL2", Resource.msg_warn_viewer_08);
                }
            }
            else
            {
                // When tempSaveAsFile is off, nothing is written and only the TEMP_SAVE2 event is
                // raised.
                if (tempSaveAsFile)
                {
                    string directoryPath = string.Empty;
                    string saveFileName = string.Empty;
                    // With userTempSaveAs the user picks the path, and cancelling releases the
                    // host and ends the call.
                    if (userTempSaveAs)
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.AutoUpgradeEnabled = false;
                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            // The extension is stripped from the chosen name, and ".ept" is added
                            // back below. For example, C:\data\form1.txt gives directory C:\data,
                            // name form1, and the final path C:\data\form1.ept.
                            FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                            directoryPath = fileInfo.Directory.FullName;
                            result = fileInfo.Name;
                            result = result.Substring(0, result.Length - fileInfo.Extension.Length);
                            saveFileName = result;
                        }
                        else
                        {
                            if (OnSaveConfirm != null)
                            {
                                OnSaveConfirm();
                            }
                            return;
                        }
                    }
                    else
                    {
                        // Without a user choice, the file gets a new GUID in "N" format (32 hex
                        // digits, no hyphens) inside the data temp folder.
                        directoryPath = GetDataTempFolder();
                        saveFileName = Guid.NewGuid().ToString("N");
                    }
                    // Runs on both branches, so the data temp folder is created even when the user
                    // chose another directory.
                    CheckAndCreateDataTempFolder();  //임시저장폴더가 없는경우 생성

                    // TempSave2 always uses the .ept extension, whether or not the content is
                    // compressed below.
                    string fullPath = string.Format(@"{0}\{1}.ept",
                        directoryPath, saveFileName);

                    // In TempSave2 the XML is encrypted first and then compressed. TempSave does
                    // these in the opposite order, so the two kinds of files must be read back in
                    // matching reverse order.
                    if (secureTempSave)
                    {
                        // With no key the error is raised and nothing is written.
                        if (string.IsNullOrEmpty(sCryptoKey))
                        {
                            if (OnSaveConfirm != null)
                            {
                                OnSaveConfirm();
                            }

                            loggingUtility.WriteError(Resource.msg_err_viewer_37);
                            FireOnError("TEMP_SAVE_FAIL2", Resource.msg_err_viewer_37);
                            return;
                        }
                        else
                        {
                            xmlString = CLIPCrypto.ClipEncrypt(xmlString, sCryptoKey, this.IsPrivateCryptoKey);
                        }
                    }

                    if (viewer.FormCompression || _compressionTempSave2)
                        xmlString = FileEx.CompressString(xmlString);

                    // WriteTempSaveFile has already reported a failed write and released the host,
                    // so this call only has to stop.
                    if (!WriteTempSaveFile(fullPath, xmlString, "TEMP_SAVE_FAIL2"))
                        return;

                    // The flag is raised only for the duration of the event, so a ConfirmSave
                    // called by a handler of TEMP_SAVE_PATH2 is acted on.
                    saveProcessing = true;
                    FireOnProcess("TEMP_SAVE_PATH2", fullPath);
                    saveProcessing = false;
                }
                else
                {
                    // No file is written. The event carries an empty string instead of a path.
                    saveProcessing = true;
                    FireOnProcess("TEMP_SAVE2", "");
                    saveProcessing = false;
                }
            }
        }

        /// <summary>
        /// Writes a temp save file. A failed write is reported as Save reports its own, the save is
        /// given back through OnSaveConfirm, and false is returned.
        /// </summary>
        private bool WriteTempSaveFile(string fullPath, string xmlString, string errorCode)
        {
            // File.WriteAllText creates the file or overwrites an existing one, using UTF-8
            // without a byte order mark.
            try
            {
                File.WriteAllText(fullPath, xmlString);
                return true;
            }
            catch (Exception ex)
            {
                if (!RunAsConsole)
                {
                    ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }

                // On failure the host is released before the error event, which matches the order
                // in Save.
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }

                FireOnError(errorCode, ex.Message);
                return false;
            }
        }

        private bool SetSameCheckAsSaveWhenSave(CheckSaveProcessType checkSaveProcessType)
        {
            // Returns true when the caller must stop. NO_CHECK and any other value return false
            // without running the check.
            if (checkSaveProcessType == CheckSaveProcessType.NO_CHECK)
            {
                return false;
            }
            else if (checkSaveProcessType == CheckSaveProcessType.CHECK)
            {
                return CheckAsSaveProcess();
            }
            else if (checkSaveProcessType == CheckSaveProcessType.CHECK_LAST_PAGE)
            {
                // The check runs only on the last page. With 5 pages and current page 5 it runs.
                // On page 3 the && short-circuits and the result is false without checking.
                return GetTotalPageCount() == GetCurrentPageIndex() && CheckAsSaveProcess();
            }

            return false;
        }

        public void TempSave()
        {
            // Same preamble as TempSave2. An open popup returns without calling OnSaveConfirm.
            ReleaseActivatedEditingControl();

            if (SetSaveButtonDisable != null)
            {
                SetSaveButtonDisable();
            }

            if (viewer.IsPopupOk())
            {
                return;
            }

            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            if (viewer.IsPreventSaveAtInitializationError("TempSave"))
            {
                MessageBox.Show(Resource.msg_warn_viewer_10, Resource.msg_caption_warn,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);

                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }

                return;
            }

            // Uses the viewer's SameCheckAsSaveWhenTempSave setting, which is separate from the
            // one TempSave2 uses.
            if (SetSameCheckAsSaveWhenSave(viewer.SameCheckAsSaveWhenTempSave))
            {
                return;
            }

            string xmlString = GetTempSaveForm(DocumentStateType.TEMP_DATA);

            if (string.IsNullOrEmpty(xmlString) || xmlString.Equals("GET_TEMP_SAVE_FORM_FAIL"))
            {
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
                return;
            }

            string result = string.Empty;
            // Storage-service branch. The XML is compressed before sending when either compression
            // flag is on.
            if (fosManager != null && fosManager.IsStorageSave)
            {
                if (viewer.FormCompression || _compressionTempSave)
                    xmlString = FileEx.CompressString(xmlString);

                String tempDocumentId = String.Empty;
                SaveUtility saveUtil = new SaveUtility(viewer.FormDocument);
                result = saveUtil.StorageInTheDatabase(
                    xmlString,
                    fosManager.StorageServiceUrl,
                    fosManager.StorageServiceRequestEncode,
                    fosManager.StorageServiceResponseEncode,
                    "N", true, fosManager.DocumentDescKey, out tempDocumentId);

                // As in TempSave2, an empty tempDocumentId fires TEMP_STORAGE_SAVE with the
                // service result, and a non-empty one takes the TEMP_STORAGE_SAVE_FAIL branch.
                if (String.IsNullOrEmpty(tempDocumentId))
                {
                    saveProcessing = true;
                    FireOnProcess("TEMP_STORAGE_SAVE", result);
                    saveProcessing = false;
                }
                else
                {
                    if (OnSaveConfirm != null)
                    {
                        OnSaveConfirm();
                    }

                    loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                    FireOnError("TEMP_STORAGE_SAVE_FAIL", Resource.msg_warn_viewer_08);
                }
            }
            else
            {
                if (tempSaveAsFile)
                {
                    string directoryPath = string.Empty;
                    string saveFileName = string.Empty;
                    if (userTempSaveAs)
                    {
                        SaveFileDialog saveFileDialog = new SaveFileDialog();
                        saveFileDialog.AutoUpgradeEnabled = false;

                        // The dialog filter follows the compression setting, so the offered
                        // extension matches the one used for the final path.
                        if (viewer.FormCompression || _compressionTempSave)
                        {
                            saveFileDialog.Title = "임시저장 데이터 파일 경로";
                            saveFileDialog.Filter = "임시저장 파일(eptz)|*.eptz";
                        }
                        else
                        {
                            saveFileDialog.Title = "임시저장 데이터 파일 경로";
                            saveFileDialog.Filter = "임시저장 파일(ept)|*.ept";
                        }

                        if (saveFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            FileInfo fileInfo = new FileInfo(saveFileDialog.FileName);
                            directoryPath = fileInfo.Directory.FullName;
                            result = fileInfo.Name;
                            // Only the base name is kept. The extension is set again when the full
                            // path is built below.
                            result = result.Substring(0, result.Length - fileInfo.Extension.Length);
                            saveFileName = result;
                        }
                        else
                        {
                            if (OnSaveConfirm != null)
                            {
                                OnSaveConfirm();
                            }
                            return;
                        }
                    }
                    else
                    {
                        directoryPath = GetDataTempFolder();
                        saveFileName = Guid.NewGuid().ToString("N");
                    }
                    CheckAndCreateDataTempFolder();  //임시저장폴더가 없는경우 생성

                    // Unlike TempSave2, the extension follows compression: .eptz when either flag
                    // is on, otherwise .ept.
                    string fullPath = string.Format(@"{0}\{1}.{2}",
                        directoryPath,
                        saveFileName,
                        (viewer.FormCompression || _compressionTempSave) ? "eptz" : "ept");

                    // Here compression happens before encryption, so the encrypted payload wraps
                    // the compressed text.
                    if (viewer.FormCompression || _compressionTempSave)
                        xmlString = FileEx.CompressString(xmlString);

                    if (secureTempSave)
                    {
                        // With no key the error is raised and nothing is written, as in TempSave2.
                        if (string.IsNullOrEmpty(sCryptoKey))
                        {
                            if (OnSaveConfirm != null)
                            {
                                OnSaveConfirm();
                            }

                            loggingUtility.WriteError(Resource.msg_err_viewer_37);
                            FireOnError("TEMP_SAVE_FAIL", Resource.msg_err_viewer_37);
                            return;
                        }
                        else
                        {
                            xmlString = CLIPCrypto.ClipEncrypt(xmlString, sCryptoKey, IsPrivateCryptoKey);
                        }
                    }

                    if (!WriteTempSaveFile(fullPath, xmlString, "TEMP_SAVE_FAIL"))
                        return;

                    saveProcessing = true;
                    // The TEMP_SAVE_PATH event gives the host the full written path while
                    // saveProcessing is true.
                    FireOnProcess("TEMP_SAVE_PATH", fullPath);
                    saveProcessing = false;
                }
                else
                {
                    saveProcessing = true;
                    FireOnProcess("TEMP_SAVE", "");
                    saveProcessing = false;
                }
            }
        }

        /// <summary>
        /// 인쇄시 OS 인쇄 다이얼로그 호출
        /// </summary>
        public void Print()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            if (viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("PRINT_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // When a form set is open at a form other than the first, the first form is opened
                // before printing begins.
                if (fosManager != null && fosManager.TotalForms >= 1 && fosManager.OpenedFormIndex != 0)
                    fosManager.OpenFirstForm();

                // Any exception from opening the form or printing is caught below and reported as
                // PRINT_FAIL.
                printManager.Print();
            }
            catch (Exception ex)
            {
                if (!RunAsConsole)
                {
                    ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }

                FireOnError("PRINT_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 지정한 프린터로 인쇄
        /// </summary>
        /// <param name="printerName"></param>
        public void PrintByPrinterName(string printerName)
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { printerName };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            if (viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("PRINT_BY_PRINTER_NAME_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // Same first-form reset as Print, then the named printer is passed to
                // printManager.
                if (fosManager != null && fosManager.TotalForms >= 1 &&
                    fosManager.OpenedFormIndex != 0)
                    fosManager.OpenFirstForm();

                printManager.PrintByPrinterName(printerName);
            }
            catch (Exception ex)
            {
                if (!RunAsConsole)
                {
                    ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }

                // Errors are reported under their own code so the host can tell them apart from
                // Print failures.
                FireOnError("PRINT_BY_PRINTER_NAME_FAIL", ex.Message);
            }
        }

        /**
         * 뷰어에서 편집 할 수 있도록 펜색상 및 굵기를 설정할 수 있는 설정창 호출
         **/
        public void ConfigDrawingPen()
        {
            string methodName = MethodBase.GetCurrentMethod().Name;
            ParameterInfo[] paramInfos = MethodBase.GetCurrentMethod().GetParameters();
            object[] paramObjs = new object[] { };
            WriteLogOfMethodCall(methodName, paramInfos, paramObjs);

            if (viewer.FormDocument == null)
            {
                loggingUtility.WarnWrite(Resource.msg_warn_viewer_08);
                FireOnError("CONFIG_DRAWING_PEN_FAIL", Resource.msg_warn_viewer_08);
                return;
            }

            try
            {
                // The dialog starts from the current pen settings. Only OK copies its result back
                // and applies it.
                PenConfigDialog dlg = new PenConfigDialog();
                dlg.PenConfig = this.penConfigValue;

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.penConfigValue = dlg.PenConfig;
                    SetDrawingPenConfig(this.penConfigValue);

                    // In mirror view mode the dual viewer is told to update its pen settings too,
                    // so both views draw alike.
                    if (this.IDualViewerController != null && IDualViewerController.IsMirrorViewMode())
                        this.IDualViewerController.UpdateConfigDrawingPen();

                    // The new settings are sent to the host as the string from GetPenConfigValue.
                    FireOnProcess("CONFIG_DRAWING_PEN_RESULT", this.penConfigValue.GetPenConfigValue());
                }

                // Focus goes back to the page view whether the dialog was accepted or cancelled.
                if (viewer != null && viewer.PageView != null)
                    viewer.PageView.Focus();
            }
            catch (Exception ex)
            {
                if (!RunAsConsole)
                {
                    ShowExceptionMessageBox(ex, Resource.msg_err_viewer_36);
                    this.loggingUtility.WriteError(Resource.msg_err_viewer_36, ex);
                }

                FireOnError("CONFIG_DRAWING_PEN_FAIL", ex.Message);
            }
        }

        /// <summary>
        /// 첨부파일 삽입(첨부파일 팝업 Open)
        /// </summary>
        public void InsertAttach()
        {
            // Reuses the toolbar click handler with a null sender and null args, so the handler
            // must not depend on either.
            this.toolStripBtnInsertAttach_Click(null, null);
        }

        /// <summary>
        /// 첨부파일 삭제(버튼 클릭 이벤트)
        /// </summary>
        public void DeleteAttach()
        {
            // Same delegation to the toolbar handler, again with null sender and args.
            this.toolStripBtnDeleteAttach_Click(null, null);
        }

        public int GetPageTemplateCount()
        {
            // Returns 0 when no page-template menu items have been set.
            int result = 0;
            if (ToolStripMenuItemsPageTemplate != null)
            {
                result = ToolStripMenuItemsPageTemplate.Count;
            }

            return result;
        }

        public void ShowInsertPageConfigDialog()
        {
            ShowInsertPageConfigDlg();
        }

        //직접 서명 시 filed 전체 삭제 버튼 활성화
        public void EnableDeleteSignatureMode(Boolean isMode)
        {
            // The toolbar check state is set before the null checks, so the button reflects the
            // mode even without a page view.
            toolStripBtnDirectSignDeleteMode.Checked = isMode;

            if (viewer == null) return;
            if (viewer.PageView == null) return;

            SetSkipControlFireUIUpdateEnableOperating(toolStripBtnDirectSignDeleteMode.Checked);

            ((PageView)viewer.PageView).SetDirectSignDeleteMode(toolStripBtnDirectSignDeleteMode.Checked, IsMainViewerDeleteSignatureMode);
        }

        public void SetDirectSignatureMode(Boolean isMode)
        {
            if (viewer != null && viewer.PageView != null)
            {
                // Turning the mode on shows the signature delete button. Turning it off leaves the
                // button's visibility unchanged.
                viewer.PageView.IsDirectSignatureMode = isMode;

                if (viewer.PageView.IsDirectSignatureMode)
                    toolStripBtnDirectSignDeleteMode.Visible = true;
            }
        }
        private void InsertPageTemplatePosition(ZalraRia.eForm.Base.Document.Order order, string insertType, string insertPosition)
        {
            // The page count is taken before insertion, and every position below is resolved
            // against it.
            int currentPageTotalCount = viewer.FormDocument.Form.PageManager.GetOrderPageCount(true);

            // A null order inserts nothing, and no renumbering or page move takes place.
            if (order != null)
            {
                if (insertType.Equals("Index"))
                {
                    // Convert.ToInt32 throws on non-numeric text, and the exception reaches the
                    // caller.
                    int intInsertPosition = Convert.ToInt32(insertPosition);

                    // Out-of-range positions are clamped. With 10 pages, position 15 inserts after
                    // page 10, position 0 or below inserts before page 1, and position 4 inserts
                    // before page 4.
                    if (currentPageTotalCount < intInsertPosition)
                        viewer.FormDocument.Form.PageManager.NextInsertAllOrderRange(currentPageTotalCount, order.GetOrderPageList());
                    else if (1 > intInsertPosition)
                        viewer.FormDocument.Form.PageManager.PrevInsertAllOrderRange(1, order.GetOrderPageList());
                    else
                        viewer.FormDocument.Form.PageManager.PrevInsertAllOrderRange(intInsertPosition, order.GetOrderPageList());
                }
                else if (insertType.Equals("FirstOrLast"))
                {
                    // "First" inserts after position 0 and "Last" after the final page. Any other
                    // value inserts nothing, but renumbering and the page move still run.
                    if (insertPosition.Equals("First"))
                        viewer.FormDocument.Form.PageManager.NextInsertAllOrderRange(0, order.GetOrderPageList());
                    else if (insertPosition.Equals("Last"))
                        viewer.FormDocument.Form.PageManager.NextInsertAllOrderRange(currentPageTotalCount, order.GetOrderPageList());
                }
                else if (insertType.Equals("TargetPagePrevious"))
                {
                    // The target is found by page id. An unknown id (-1) is logged, reported, and
                    // thrown as a UserException, so nothing is inserted.
                    int targetPositionIndex = viewer.FormDocument.Form.PageManager.GetOrderAllPageIndex(insertPosition);
                    if (targetPositionIndex == -1)
                    {
                        loggingUtility.WriteError(Resource.msg_err_viewer_46);
                        FireOnError("INSERT_PAGE_TEMPLATE_FAIL", Resource.msg_err_viewer_46);
                        throw new ZalraRia.Exceptions.UserException(Resource.msg_err_viewer_46);
                    }
                    else
                        viewer.FormDocument.Form.PageManager.PrevInsertAllOrderRange(targetPositionIndex, order.GetOrderPageList());
                }
                else if (insertType.Equals("TargetPageNext"))
                {
                    // Same lookup as the previous case, but the pages go after the target page.
                    int targetPositionIndex = viewer.FormDocument.Form.PageManager.GetOrderAllPageIndex(insertPosition);
                    if (targetPositionIndex == -1)
                    {
                        loggingUtility.WriteError(Resource.msg_err_viewer_46);
                        FireOnError("INSERT_PAGE_TEMPLATE_FAIL", Resource.msg_err_viewer_46);
                        throw new ZalraRia.Exceptions.UserException(Resource.msg_err_viewer_46);
                    }
                    else
                        viewer.FormDocument.Form.PageManager.NextInsertAllOrderRange(targetPositionIndex, order.GetOrderPageList());
                }

                // Renumbering runs after every insert so that page numbers follow the new order.
                viewer.FormDocument.Form.PageManager.RenumberOrderPage();

                // 삽입 직후 페이지 이동(첫번째 삽입 컨텐츠 위치로 이동)
                OrderPage moveOrderPage = viewer.FormDocument.Form.PageManager.Order.GetRealPage(1);

                // GetRealPage(1) is read from the document's own order after renumbering, not from
                // the inserted order.
                if (moveOrderPage != null)
                {
                    MoveToPageID(moveOrderPage.Id);
                }
            }

        }
        /// <summary>
        /// 페이지 삽입
        /// </summary>
        /// <param name="templateInfo">pageTemplateInfo</param>
        /// <param name="globalParams">얻어온 전자문서 내 globalParams</param>
        /// <param name="formParams">얻어온 전자문서 내 formParams</param>
        /// <param name="pageTemplateId">getDocument_2 Out</param>
        /// <param name="pageTemplateVersion">getDocument_2 Out</param>
        public void InsertPageTemplate(PageTemplateInfo templateInfo,
                                Dictionary<string, string> globalParams,
                                Dictionary<string, string> formParams,
                                ref string pageTemplateId,
                                ref string pageTemplateVersion, string insertType, string insertPosition)
        {
            // The caller's id and version select the template. Both ref values are overwritten
            // with the ones actually used.
            PageTemplate pageTemplate = new PageTemplate();
            pageTemplate.Version = pageTemplateVersion;
            pageTemplate.Id = pageTemplateId;

            ZalraRia.eForm.Base.Document.Order order = null;
            // The template XML comes from fosManager and is initialized against the current
            // document with the given global and form parameters.
            order = ZalraRia.eForm.Base.Document.PageTemplateManager.InitializePageTemplateFormDocument(
                fosManager.GetPageTemplateToXmlElement(templateInfo, pageTemplate),
                viewer.FormDocument,
                globalParams, formParams, null, null, false);

            // These static values hold the template that was just initialized, so they must be
            // read straight after InitializePageTemplateFormDocument.
            pageTemplateVersion = ZalraRia.eForm.Base.Document.PageTemplateManager.CurrentInitializePageTemplateVersion;
            pageTemplateId = ZalraRia.eForm.Base.Document.PageTemplateManager.CurrentInitializePageTemplateID;

            // May throw a UserException for an unknown target page, which propagates to the
            // caller.
            InsertPageTemplatePosition(order, insertType, insertPosition);

            // Refreshes the paging UI after insertion, with null sender and args.
            viewer_UIUpdateOnPaging(null, null);
        }

        /// <summary>
        /// 페이지 삽입
        /// </summary>
        /// <param name="templateInfo">pageTemplateInfo</param>
        /// <param name="paramGetForm">
        /// 로컬/파일서버 양식 변환 시 사용
        /// null 처리할 경우, fosManager.LocalParameters 로컬 파라미터가 자동으로 Put 됨
        /// </param>
        /// <param name="globalParams">역 XML파일에서 추출 시 원본 globalParams와 getGlobalParams된 globalParams 중 insertType에 맞는 항목이 대상임(false-기존보존, true-원본변경)</param>
        /// <param name="formParams">역 XML파일에서 추출 시 원본 formParams와 getFormParams된 formParams 중 insertType에 맞는 항목이 대상임(false-기존보존, true-원본변경)</param>
        public void InsertPageTemplate(PageTemplateInfo templateInfo,
                                      Dictionary<string, string> paramGetForm,
                                      Dictionary<string, string> globalParams,
                                      Dictionary<string, string> formParams, string insertType, string insertPosition)
        {
            // Same as the overload above, except that paramGetForm selects the template source and
            // no id or version is returned.
            ZalraRia.eForm.Base.Document.Order order = null;
            order = ZalraRia.eForm.Base.Document.PageTemplateManager.InitializePageTemplateFormDocument(
                fosManager.GetPageTemplateToXmlElement(templateInfo, paramGetForm),
                viewer.FormDocument,
                globalParams, formParams, null, null, false);

            InsertPageTemplatePosition(order, insertType, insertPosition);
            viewer_UIUpdateOnPaging(null, null);
        }

        public void InsertPageTemplate(string pageTemplateId, int index, Boolean isPageMove)
        {
            // GetCurrentPageIndex is 1-based here, so one is subtracted before the page id lookup.
            int currentPageIndex = GetCurrentPageIndex() - 1;
            // The current page id is saved before insertion so the view can return to it when
            // isPageMove is false.
            string currentPageId = viewer.FormDocument.Form.PageManager.GetPageId(currentPageIndex);
            int newIndex = index;
            int currentPageTotalCount = viewer.FormDocument.Form.PageManager.GetOrderPageCount(false);

            PageTemplate pageTemplate = new PageTemplate();
            pageTemplate.Version = "-1";
            pageTemplate.Id = pageTemplateId;

            ZalraRia.eForm.Base.Document.Order order = null;
            order = ZalraRia.eForm.Base.Document.PageTemplateManager.InitializePageTemplateFormDocument(
                fosManager.GetPageTemplateToXmlElement(pageTemplate),
                viewer.FormDocument,
                fosManager.GlobalParameters, fosManager.structuredForms[fosManager.OpenedFormIndex].FormParams, null, null, false);

            if (order != null)
            {
                // An index of -1 appends after the last page. An index past the end is clamped to
                // the end. With 6 pages, index 9 inserts after page 6 and index 2 after page 2.
                if (newIndex == -1)
                {
                    viewer.FormDocument.Form.PageManager.NextInsertOrderRange(currentPageTotalCount, order.GetOrderPageList());
                }
                else
                {
                    if (newIndex > currentPageTotalCount)
                    {
                        viewer.FormDocument.Form.PageManager.NextInsertOrderRange(currentPageTotalCount, order.GetOrderPageList());
                    }
                    else
                    {
                        viewer.FormDocument.Form.PageManager.NextInsertOrderRange(newIndex, order.GetOrderPageList());
                    }
                }

                viewer.FormDocument.Form.PageManager.RenumberOrderPage();

                // With isPageMove the view jumps to the first real page of the inserted order.
                // Otherwise it returns to the page id saved before insertion.
                if (isPageMove)
                {
                    //이동할 페이지를 찾아서 true일 경우 해당 페이지로 이동함.
                    OrderPage moveOrderPage = order.GetRealPage(1);

                    if (moveOrderPage != null)
                    {
                        MoveToPageID(moveOrderPage.Id);
                    }
                }
                else
                {
                    MoveToPageID(currentPageId);
                }
            }

            // The UI refresh runs even when no order was built.
            viewer_UIUpdateOnPaging(null, null);
        }

        /// <summary>
        /// Viewer Context Menu > 페이지 삽입 설정창 호출
        /// </summary>
        public void ShowInsertPageConfigDlg()
        {
            // In dual-viewer activation mode the mirror page view becomes the dialog owner.
            PageViewBase tempPageView = viewer.PageView;
            if (tempPageView != null && tempPageView.MirrorPageView != null && IsDualViewerToActivateControls)
            {
                tempPageView = tempPageView.MirrorPageView;
            }

            string setInsertPageConfigDialogJson = string.Empty;
            // The dialog's JSON setup is read from the original page view, not from the owner
            // chosen above.
            if (viewer != null && viewer.PageView != null)
            {
                PageViewBase oPageView = this.viewer.PageView.GetOriginalPageView();
                if (oPageView != null)
                {
                    setInsertPageConfigDialogJson = oPageView.SetInsertPageConfigDialogJson;
                }
            }

            CLIP.eForm.Viewer.Dialog.InsertPageConfigDialog insertPageConfigDialog = new CLIP.eForm.Viewer.Dialog.InsertPageConfigDialog();
            insertPageConfigDialog.SetInsertPageConfigDialogJson = setInsertPageConfigDialogJson;
            insertPageConfigDialog._toolStripItemPageTemplate = ToolStripMenuItemsPageTemplate;

            // After OK the checks run in a fixed order: insert attachment, then delete attachment,
            // then the selected template. Only the first that applies runs.
            if (insertPageConfigDialog.ShowDialog(tempPageView) == DialogResult.OK)
            {
                if (insertPageConfigDialog._isInsertAttach)
                {
                    InsertAttach();
                }
                else if (insertPageConfigDialog._isDeleteAttach)
                {
                    DeleteAttach();
                }
                else
                {
                    if (insertPageConfigDialog._selectedItemPageTemplate != null)
                    {
                        // The selected template menu item is passed as the sender, which the click
                        // handler uses to pick the template.
                        toolStripBtnPageTemplateAttach_Click(insertPageConfigDialog._selectedItemPageTemplate, null);
                    }
                }
            }
        }
    }
}
