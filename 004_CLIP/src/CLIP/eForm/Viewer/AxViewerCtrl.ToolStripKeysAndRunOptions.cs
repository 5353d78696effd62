/*
 * Drives keyboard navigation across the viewer's tool strip, replays virtual keys sent to a
 * running viewer, writes method-call and FOS logs, saves the current form as image files or base64
 * images plus data XML, and applies run options given as code/value pairs. Navigation state is
 * shared: MoveToolStripFocusedItem and the focus handlers update currentToolStripFocusedItem,
 * FallInSubItem moves focus into a text or combo box and sets isFallInToolStripSubItem, and the
 * sub-item Tab handlers clear that flag and hand focus back to the strip. Most run-option setters
 * parse a value into a field that later code reads; SaveImpl and SaveXMLImpl, for example, read
 * userSaveAs, imageSaveAsFile, createFolderAsFileName and dataXmlSaveAsFile. A value that fails to
 * parse is reported the same way each time: a status-bar error plus a warning log entry naming the
 * option code, the value and the expected type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZalraRia.eForm.Base.ValueTypes;
using CLIP.eForm.NetUtility.RemoteAccess;
using System.IO;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.MMF;
using ZalraRia.eForm.Base.Utility;
using System.Xml;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using log4net.Core;
using ZalraRia.Exceptions;
using ZalraRia.eForm.Base.Controls;
using System.Data.SqlClient;
using System.Speech.Synthesis;
using System.Runtime.InteropServices;
using AxWMPLib;
using System.Security.Cryptography.X509Certificates;

namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety
    {
        #region Method

        /// <summary>
        /// ToolStip의 Focusable한 ToolStipItem에 focus를 주는 처리.
        /// </summary>
        private bool MoveToolStripFocusedItem(KeyEventArgs e)
        {
            // Stays false for any key other than Tab or an arrow, so the caller can tell the key
            // was not consumed; in that case the tracked item is also left unchanged.
            bool isProcessed = false;

            // Tab starts at the first item when nothing is tracked yet. After that, the modifier
            // test is an exact match: Shift+Tab moves left, while Ctrl+Shift+Tab and plain Tab
            // both move right.
            if (e.KeyCode == Keys.Tab)
            {
                isProcessed = true;
                // Indexing Items[0] requires the tool strip to hold at least one item.
                if (this.currentToolStripFocusedItem == null)
                    this.currentToolStripFocusedItem = this.toolStrip.Items[0];
                else
                {
                    // Only the tracked field changes here; nothing is focused or selected, so the
                    // caller must act on currentToolStripFocusedItem after a true return.
                    if (e.Modifiers == Keys.Shift)
                    {
                        this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Left);
                    }
                    else
                    {
                        this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Right);
                    }
                }
            }

            // Left and Down both step backward and Right and Up both step forward. The first arrow
            // press with no tracked item picks the first item instead of moving.
            if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Up ||
                e.KeyCode == Keys.Right || e.KeyCode == Keys.Down)
            {
                isProcessed = true;
                if (this.currentToolStripFocusedItem == null)
                    this.currentToolStripFocusedItem = this.toolStrip.Items[0];
                else
                {
                    if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Down)
                        this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Left);
                    else
                        this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Right);
                }
            }
            return isProcessed;
        }
        /// <summary>
        /// Moves keyboard focus into the tracked item when it is a ToolStripTextBox or
        /// ToolStripComboBox and reports true. Any other item type, including a null tracked item
        /// (the "is" tests fail on null), returns false and leaves the flag untouched.
        /// </summary>
        private bool FallInSubItem()
        {
            if (this.currentToolStripFocusedItem is ToolStripTextBox)
            {
                ToolStripTextBox textBoxSubItem = this.currentToolStripFocusedItem as ToolStripTextBox;
                // The flag records that keys now go to the embedded control rather than to
                // tool-strip navigation; the Tab handlers below reset it.
                this.isFallInToolStripSubItem = true;
                textBoxSubItem.Focus();
                // The Tag doubles as a "handler already attached" marker, so repeated entries into
                // the same box subscribe KeyDown only once. If anything else sets this Tag first,
                // the Tab handler is never attached.
                if (textBoxSubItem.TextBox.Tag == null)
                {
                    textBoxSubItem.TextBox.KeyDown += toolStripTextBox_KeyDown;
                    textBoxSubItem.TextBox.Tag = "BIND_EVENT";
                }
                return true;
            }
            else if (this.currentToolStripFocusedItem is ToolStripComboBox)
            {
                ToolStripComboBox comboBoxSubItem = this.currentToolStripFocusedItem as ToolStripComboBox;
                this.isFallInToolStripSubItem = true;
                comboBoxSubItem.Focus();
                if (comboBoxSubItem.ComboBox.Tag == null)
                {
                    comboBoxSubItem.ComboBox.KeyDown += toolStripComboBox_KeyDown;
                    comboBoxSubItem.ComboBox.Tag = "BIND_EVENT";
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Handles keys on a combo box that FallInSubItem entered. Only Tab is acted on; every
        /// other key keeps its normal combo-box behaviour.
        /// </summary>
        private void toolStripComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                // Marking the key handled stops the combo box's own Tab processing, so only the
                // tool-strip move below takes effect.
                e.Handled = true;
                if (e.Modifiers == Keys.Shift)
                {
                    this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Left);
                }
                else
                {
                    this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Right);
                }
                // The flag is cleared and the strip is focused before Select, so the newly tracked
                // item is highlighted on a strip that owns focus again.
                this.isFallInToolStripSubItem = false;
                this.toolStrip.Focus();
                this.currentToolStripFocusedItem.Select();
            }
        }
        /// <summary>
        /// Same Tab-out sequence as the combo-box handler, attached to text boxes: step left on
        /// exact Shift, otherwise right, clear the sub-item flag, refocus the strip, select the
        /// item.
        /// </summary>
        private void toolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Tab)
            {
                e.Handled = true;
                if (e.Modifiers == Keys.Shift)
                {
                    this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Left);
                }
                else
                {
                    this.currentToolStripFocusedItem = this.toolStrip.GetNextItem(this.currentToolStripFocusedItem, ArrowDirection.Right);
                }
                this.isFallInToolStripSubItem = false;
                this.toolStrip.Focus();
                this.currentToolStripFocusedItem.Select();
            }
        }

        /// <summary>
        /// Always restarts at the first tool-strip item, whatever was tracked before; like the Tab
        /// logic, this needs a non-empty Items collection.
        /// </summary>
        private void OnRequireSetFocusToolBar(object sender, EventArgs e)
        {
            this.toolStrip.Focus();
            this.currentToolStripFocusedItem = this.toolStrip.Items[0];
            this.currentToolStripFocusedItem.Select();
        }

        /// <summary>
        /// Gives focus up to the area outside the control, for example when navigation leaves the
        /// viewer.
        /// </summary>
        private void OnRequireSetFocusOuterObject(object sender, EventArgs e)
        {
            SetFocUsToOuterArea();
        }


        /// <summary>
        /// EformViewer(EXE)을 실행하는 경우 기존에 실행중이던게 있는 경우, 가상의 키 값을 전달시 처리를 담당.
        /// </summary>
        private void ProcessingVirtualKeyDown(string param1, string param2)
        {
            ///파라메타로 CTRL-C가 전달된 경우! Ctrl+C 를 이용하여 Clipboard에 텍스트를 복사하는 처리가 필요한 경우
            if (param1.Equals("CTRL-C"))
            {
                // Each name is matched with a case-sensitive Equals, so "tab" sends nothing, and
                // param1 must not be null. SendWait posts the keystroke to the active window and
                // waits until it has been processed.
                SendKeys.SendWait("^c");
            }
            if (param1.Equals("TAB"))
            {
                // The names are distinct, so at most one of these independent checks fires per
                // call; an unknown name sends nothing.
                SendKeys.SendWait("{tab}");
            }
            if (param1.Equals("ENTER"))
            {
                SendKeys.SendWait("{enter}");
            }
            if (param1.Equals("UP"))
            {
                SendKeys.SendWait("{UP}");
            }
            if (param1.Equals("DOWN"))
            {
                SendKeys.SendWait("{DOWN}");
            }
            if (param1.Equals("LEFT"))
            {
                SendKeys.SendWait("{LEFT}");
            }
            if (param1.Equals("RIGHT"))
            {
                SendKeys.SendWait("{RIGHT}");
            }
            if (param1.Equals("SPACE")) //공백문자!!
            {
                // A plain space needs no brace code in SendKeys syntax, so the literal character
                // is sent.
                SendKeys.SendWait(" ");
            }
        }

        /// <summary>
        /// toolStripBtnDebug에서 Click
        /// </summary>
        private void toolStripBtnDebug_Click(object sender, EventArgs e)
        {
            // The button's checked state is flipped first and then copied into showDebugInfo, so
            // the field always matches what the button shows before the debug view is refreshed.
            this.toolStripBtnDebug.Checked = !this.toolStripBtnDebug.Checked;
            this.showDebugInfo = this.toolStripBtnDebug.Checked;
            UpdateDebugViewState();
        }

        #region LogWriting

        /// <summary>
        /// Builds one text block for a method call, with a "Method:" line followed by one segment
        /// per parameter. Values are paired with parameters by position.
        /// </summary>
        public void WriteLogOfMethodCall(string methodName, ParameterInfo[] paramInfos, Object[] paramValues)
        {
            try
            {
                string debugMessage =
                    string.Format("Method: {0}", methodName) + Environment.NewLine;
                // Index into paramValues that advances with each ParameterInfo.
                int sequence = 0;
                foreach (ParameterInfo param in paramInfos)
                {
                    debugMessage +=
                        string.Format("Param name: {0}({1}) - ", param.Name, param.ParameterType.ToString());

                    // With three parameters but two values, the third gets only its name and type,
                    // with no value and no trailing newline.
                    if (sequence < paramValues.Length)
                        debugMessage +=
                            string.Format("Param value: {0}", paramValues[sequence]) + Environment.NewLine;

                    sequence++;
                }

                // The exact Debug level gates the log4net write, so Info or higher skips it, but
                // the trace display below is updated at every level.
                if (logLevel == log4net.Core.Level.Debug)
                {
                    loggingUtility.WriteDebug(debugMessage);
                }

                // Any exception while building or writing the message is swallowed, so logging can
                // never break the caller.
                SetDisplayDebugTraceInfo(debugMessage);
            }
            catch
            {
            }
        }

        private string GetVersionString()
        {
            System.Reflection.AssemblyName assemblyName
                = System.Reflection.Assembly.GetExecutingAssembly().GetName();

            return string.Format("{0}.{1}.{2}.{3}",
                assemblyName.Version.Major,
                assemblyName.Version.Minor,
                assemblyName.Version.Build,
                assemblyName.Version.Revision);
        }

        /// <summary>
        /// Quick Logging. FOS's Logging.
        /// fosLogging에 LOG가 남도록 true일 경우만 로그를 남김.
        /// 적은 횟수의 로그가 남는 것에 대해서 적합함.
        /// </summary>
        private void WriteFosLog(string fos)
        {
            // Console runs return before the fosLogging check, so nothing is written there even
            // when fosLogging is true.
            if (RunAsConsole) return;

            if (fosLogging)
            {
                loggingUtility.WriteFos(fos);
            }
        }

        #endregion

        #endregion

        #region EventProcssing

        /// <summary>
        /// Saves the current form as images and, unless exceptDataXmlOnSave is set, as data XML.
        /// Results are reported through FireOnProcess commands rather than return values.
        /// </summary>
        private void SaveImpl(string tempFolder, string dataXml)
        {
            //"bmp", "jpg", "gif", "tif" 중 선택이 가능함.
            string[] extentionList = new string[]
			{
				"bmp",
				"jpg",
				"gif",
				"tif"
			};
            // Stays empty unless the user picks a file in the Save As dialog; an empty name later
            // causes a random key to be used.
            string thirdPartyViewerDataFileName = string.Empty;

            //SaveAs 처리가 필요한 경우..
            //temp저장이나, 다른 저장방식따라 저장경로는 다를 수 있음.
            if (imageSaveAsFile && userSaveAs)
            {
                var saveAsDialog = new SaveFileDialog { AutoUpgradeEnabled = false, Title = "저장 파일 경로" };
                if (exceptDataXmlOnSave)
                {
                    // The codec type's integer value indexes the four-entry extension list, so it
                    // must fall in 0..3 or this throws.
                    saveAsDialog.Filter = String.Format("{0} 파일|*.{1}", imageSaveCodecType, extentionList[(int)imageSaveCodecType]);
                }
                else
                    saveAsDialog.Filter = "Xml 파일|*.xml";
                
                // Cancelling the dialog returns at once: no image, XML or event is produced.
                if (saveAsDialog.ShowDialog() == DialogResult.OK)
                {
                    FileInfo savedFileInfo = new FileInfo(saveAsDialog.FileName);
                    tempFolder = savedFileInfo.Directory.FullName;
                    thirdPartyViewerDataFileName = savedFileInfo.Name;
                    // Strips the extension from the chosen name. "C:\out\form1.xml" gives folder
                    // "C:\out" and name "form1".
                    thirdPartyViewerDataFileName = thirdPartyViewerDataFileName.Substring(0, thirdPartyViewerDataFileName.Length - savedFileInfo.Extension.Length);

                    if (createFolderAsFileName)
                    {
                        // With createFolderAsFileName set, the same pick saves into
                        // "C:\out\form1", which is created when it does not already exist.
                        string folderResult = string.Format("{0}\\{1}", tempFolder, thirdPartyViewerDataFileName);
                        if (!Directory.Exists(folderResult))
                        {
                            Directory.CreateDirectory(folderResult);
                        }
                        tempFolder = folderResult;
                    }
                }
                else
                    return;
            }

            SaveUtility saveUtility = new SaveUtility(this.viewer.FormDocument);

            string key = string.Empty;

            // 파일 명에 지정된 확장명으로 저장처리
            if (string.IsNullOrEmpty(thirdPartyViewerDataFileName))
            {
                // "N" formatting gives 32 hex digits without hyphens, so a random key is a safe
                // file-name base.
                key = Guid.NewGuid().ToString("N");
            }
            else
            {
                // A chosen name becomes the key, so images and XML share the base name the user
                // typed.
                key = thirdPartyViewerDataFileName;
            }

            // CodecType
            if (imageSaveAsFile)
            {
                // The key and folder are handed to SaveImageFile, which returns the number of
                // files written; that count is reported as total-files.
                int filesCount = saveUtility.SaveImageFile(
                    key,
                    tempFolder,
                    this.imageSaveDpi,
                    this.imageSaveQuality,
                    this.IsAdminPrivilegesSaveExecute, // true 이면 관리자권한으로 저장 프로세스를 실행한다.
                    this.imageSaveAsGray,
                    this.imageSaveCodecType,
                    this.imageSaveStartIndex);

                string currentExtraCodecType = extentionList[(int)this.imageSaveCodecType];

                // The payload is a semicolon-separated key=value list. For example:
                // path=C:\out;key=form1;extention=jpg;base-index=1;total-files=3.
                FireOnProcess("WRITTEN_IMAGE_FILE", string.Format("path={0};key={1};extention={2};base-index={3};total-files={4}",
                    tempFolder,
                    key,
                    currentExtraCodecType,
                    this.imageSaveStartIndex,
                    filesCount));

                //저장 명령 프로세스가 관리자 권한으로 실행된 후 완료 됐을때 파일명 변경을 처리할 프로세스가 관리자 권한으로 실행되어야함.
                if (this.IsAdminPrivilegesSaveExecute)
                {
                    // When the save ran with admin privileges, the follow-up file writer is also
                    // started as admin and is given the output folder.
                    MemoryMappedFileWrite mmfw = new MemoryMappedFileWrite();
                    mmfw.RunFileWriterAsAdmin(tempFolder);
                }
            }
            else //이미지 파일로 저장하는 방식이 아닌 경우는 base64 문자열로 전달
            {
                // Without image files, each image is sent as its own BASE64_STRING_IMAGE event, in
                // list order.
                List<string> b64ImageList = saveUtility.GetBase64StringImageList(key, this.imageSaveDpi, this.imageSaveAsGray, this.imageSaveCodecType);
                int totalImages = b64ImageList.Count;
                // Indices start at imageSaveStartIndex: a start of 1 with three images gives 1, 2
                // and 3, each with total-images=3.
                int index = this.imageSaveStartIndex;
                foreach (var b64Image in b64ImageList)
                {
                    FireOnProcess("BASE64_STRING_IMAGE", string.Format("index={0};total-images={1};codec={2};image={3}",
                        index,
                        totalImages,
                        imageSaveCodecType,
                        b64Image));
                    ++index;
                }
            }

            // This check runs after either image branch, so the XML step follows image output in
            // both modes.
            if (!exceptDataXmlOnSave)
            {
                // Write dataFile on temp folder
                if (dataXmlSaveAsFile)
                {
                    // The XML shares the image key, so "form1" pairs with "C:\out\form1.xml".
                    string savingFullPath = string.Format("{0}\\{1}.xml", tempFolder, key);
                    CheckAndCreateDataTempFolder();
                    System.IO.File.WriteAllText(savingFullPath, dataXml);

                    // 데이터파일과 이미지 파일의 저장이 완료 되었음을 알린다.
                    this.saveProcessing = true;
                    this.FireOnProcess("DATA_XML_PATH", savingFullPath);
                    this.saveProcessing = false;
                }
                else
                {
                    this.saveProcessing = true;
                    // When the XML is not written to disk, the event payload is empty and carries
                    // no XML text.
                    this.FireOnProcess("DATA_XML", "");
                    this.saveProcessing = false;
                }
            }
        }

        #region SaveImpl

        /// <summary>
        /// SaveImpl(string tempFolder, string dataXml)에서 복사해 온 프로세서
        /// </summary>
        /// <param name="fireOnProcessMessage">OnProcess의 Command에 전달될 텍스트/param.GetMessage(true) +"_PATH" 형게</param>
        private void SaveXMLImpl(string tempFolder, string dataXml, string fireOnProcessMessage)
        {
            // Mirrors SaveImpl's naming and folder rules but writes only the data XML and lets the
            // caller choose the event command.
            string thirdPartyViewerDataFileName = string.Empty;

            //SaveAs 처리가 필요한 경우..
            //temp저장이나, 다른 저장방식따라 저장경로는 다를 수 있음.
            if (userSaveAs)
            {

                SaveFileDialog saveAsDialog = new SaveFileDialog();
                saveAsDialog.AutoUpgradeEnabled = false;
                saveAsDialog.Title = "저장 파일 경로";
                saveAsDialog.Filter = "Xml 파일|*.xml";

                // Cancelling returns without writing a file or raising an event.
                if (saveAsDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.FileInfo savedFileInfo = new System.IO.FileInfo(saveAsDialog.FileName);
                    tempFolder = savedFileInfo.Directory.FullName;
                    thirdPartyViewerDataFileName = savedFileInfo.Name;
                    thirdPartyViewerDataFileName = thirdPartyViewerDataFileName.Substring(0,
                        thirdPartyViewerDataFileName.Length - savedFileInfo.Extension.Length);
                    // As in SaveImpl, "C:\out\doc.xml" becomes folder "C:\out\doc" when
                    // createFolderAsFileName is set.
                    if (createFolderAsFileName) // 생성되는 이미지 이름에 공통적으로 들어갈 경로를 xml 확장자를 제외한 파일명으로 지정하기로 함.
                    {
                        string folderResult = $@"{tempFolder }\{thirdPartyViewerDataFileName}";
                        if (!Directory.Exists(folderResult))
                        {
                            Directory.CreateDirectory(folderResult);
                        }
                        tempFolder = folderResult;
                    }

                }
                else
                    return;
            }

            new SaveUtility(this.viewer.FormDocument);

            string key = string.Empty;

            // 파일 명에 지정된 확장명으로 저장처리
            if (string.IsNullOrEmpty(thirdPartyViewerDataFileName))
            {
                // No chosen name gives a random 32-hex-digit key.
                key = Guid.NewGuid().ToString("N");
            }
            else
            {
                key = thirdPartyViewerDataFileName;
            }
            if (dataXmlSaveAsFile) // Write dataFile on temp folder
            {
                string savingFullPath = $@"{tempFolder}\{key}.xml";
                CheckAndCreateDataTempFolder();
                System.IO.File.WriteAllText(savingFullPath, dataXml);

                // 데이터파일과 이미지 파일의 저장이 완료 되었음을 알린다.
                this.saveProcessing = true;
                // The command gets a "_PATH" suffix when a file is written, so a message "X"
                // yields the command "X_PATH" with the full path as payload.
                this.FireOnProcess($"{fireOnProcessMessage}_PATH", savingFullPath);
                this.saveProcessing = false;
            }
            else
            {
                this.saveProcessing = true;
                // Without a file, the bare command is raised with an empty payload.
                this.FireOnProcess(fireOnProcessMessage, "");
                this.saveProcessing = false;
            }
        }

        #endregion

        #endregion

        #region 속성과 메소드

        #region Exception Handling

        /// <summary>
        /// Shows the exception in a message box when useErrorMessagebox is set. Otherwise it logs
        /// the exception and flags it on the status area without interrupting the user.
        /// </summary>
        private void ShowExceptionMessageBox(Exception ex, string message)
        {
            bool isDebugMode = false;
            // Only the exact Debug log level switches the message box into its debug mode.
            if (logLevel == log4net.Core.Level.Debug)
                isDebugMode = true;

            if (this.useErrorMessagebox)
            {
                ZalraRia.Exceptions.ExceptionUtility.ShowExceptionMessageBox(ex, message, isDebugMode);
            }
            else
            {
                // Logs under this method's own name and parameters, and pairs them by position
                // with the exception message and stack trace.
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
                ParameterInfo[] paramInfos = System.Reflection.MethodBase.GetCurrentMethod().GetParameters();
                Object[] paramValues = new Object[] { ex.Message, ex.StackTrace };
                WriteLogOfMethodCall(methodName, paramInfos, paramValues);

                // Every call appends another entry to the warning drop-down, so repeated errors
                // accumulate there.
                this.toolStripDropDown.Visible = true;
                this.toolStripDropDown.Image = SystemIcons.Warning.ToBitmap();
                this.toolStripDropDown.DropDownItems.Add(ex.Message);
                this.toolStripStatusFormInfo.Text = Resource.msg_warn_viewer_06;
            }
        }

        #endregion

        #region Set RunOption Methods

        /// <summary>
        /// Any non-empty value is passed to the page view as is, with no parsing; only null or
        /// empty counts as an error.
        /// </summary>
        private void SetRunOptionUseTextInputControlAsDefaultHangulLanguage(string optionCode, string optionValue)
        {
            if (!string.IsNullOrEmpty(optionValue))
            {
                ((PageView)this.viewer.PageView).UseTextInputControlAsDefaultLanguage = optionValue;
            }
            else
            {
                string optionDataType = typeof(System.Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void SetRunOptionUseOpenNextFormConfirmWindow(string optionCode, string optionValue)
        {
            // The field is the out target, so an unparseable value such as "yes" still resets it
            // to false before the warning is written. optionValue must not be null because ToLower
            // is called first.
            if (Boolean.TryParse(optionValue.ToLower(), out UseOpenNextFormConfirmWindow) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void SetUseInputControlsInRepeatSection(string optionCode, string optionValue)
        {
            // The field is updated even on failure (to false), but only a successful parse reaches
            // the page view.
            if (Boolean.TryParse(optionValue.ToLower(), out this.UseInputControlsInRepeatSection))
            {
                ((PageView)this.viewer.PageView).SetUseInputControlsInRepeatSection = this.UseInputControlsInRepeatSection;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// EformPublication 업무 우선처리.
        /// Publication Check무시 기능 추가
        /// </summary>
        private void SetRunOptionIgnorePublish(string optionCode, string optionValue)
        {
            // The parsed value is also copied into the static RemoteMethodUtility flag, which
            // RemoteMethodUtility reads for publication handling.
            if (Boolean.TryParse(optionValue.ToLower(), out _ignorePublish))
            {
                RemoteMethodUtility.IsSetPublicationYN = _ignorePublish;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void SetUseInputControlOrderInFirstActivationRepeatSection(string optionCode, string optionValue)
        {
            // A local receives the parse result, so a bad value leaves the page view's setting
            // untouched.
            bool value = false;
            if (Boolean.TryParse(optionValue.ToLower(), out value))
            {
                ((PageView)this.viewer.PageView).SetUseInputControlOrderInFirstActivationRepeatSection = value;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SET_RUN_OPTION://SAME_CHECK_AS_SAVE_WHEN_TEMP_SAVE(Nothing, BingAndValidPass, JustValidPass)	Eform::Base::ValueTypes::CheckSaveProcessType	설정값 없음	Nothing을 제외하고 나머지는 동일하게 사용됨.
        /// </summary>
        private void SameCheckAsSaveWhenTempSave(string optionCode, string optionValue)
        {
            try
            {
                // The parse ignores case. Enum.Parse also accepts numeric strings, including
                // numbers that match no named member. Null, empty or unknown names throw, and the
                // throw is turned into the standard error report with the viewer value unchanged.
                this.viewer.SameCheckAsSaveWhenTempSave = (CheckSaveProcessType)Enum.Parse(typeof(CheckSaveProcessType), optionValue, true);
            }
            catch
            {
                string optionDataType = typeof(CheckSaveProcessType).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void SameCheckAsSaveWhenTempSave2(string optionCode, string optionValue)
        {
            try
            {
                // Same parse and error rules as the first variant, but applied to the second
                // temp-save check setting.
                this.viewer.SameCheckAsSaveWhenTempSave2 = (CheckSaveProcessType)Enum.Parse(typeof(CheckSaveProcessType), optionValue, true);
            }
            catch
            {
                string optionDataType = typeof(CheckSaveProcessType).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }


        private void SetRunOptionEnableDebugView(string optionCode, string optionValue)
        {
            bool value = false;
            // A local holds the parse result, so a bad value leaves EnableDebugView unchanged.
            if (Boolean.TryParse(optionValue.ToLower(), out value))
            {
                // The force flag wins only after a successful parse: "false" with the force flag
                // set still enables the debug view.
                if (this.forceDebugViewEnable)
                    this.EnableDebugView = this.forceDebugViewEnable;
                else
                    this.EnableDebugView = value;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// fosLogging
        /// </summary>
        private void SetRunOptionFosLogging(string optionCode, string optionValue)
        {
            // fosLogging gates WriteFosLog. A bad value resets it to false, which turns FOS
            // logging off.
            if (Boolean.TryParse(optionValue.ToLower(), out fosLogging) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption LogLevel
        /// </summary>
        private void SetRunOptionLogLevel(string optionCode, string optionValue)
        {
            // The names are matched case-insensitively: "Warn" and "WARN" both select Warn.
            if (optionValue.ToLower().Equals("debug"))
            {
                logLevel = log4net.Core.Level.Debug;
            }
            else if (optionValue.ToLower().Equals("info"))
            {
                logLevel = Level.Info;
            }
            else if (optionValue.ToLower().Equals("warn"))
            {
                logLevel = Level.Warn;
            }
            else if (optionValue.ToLower().Equals("error"))
            {
                logLevel = Level.Error;
            }
            else if (optionValue.ToLower().Equals("fatal"))
            {
                logLevel = Level.Fatal;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
                // Returning here skips the log4net setup, so an unknown name keeps both logLevel
                // and the current logger configuration.
                return;
            }

            // log4net is set up again on every valid call. logLevel also gates debug output in
            // WriteLogOfMethodCall and the debug mode of ShowExceptionMessageBox.
            loggingUtility.SetupLog4net(logLevel, "AxViewerCtrl");
        }

        /// <summary>
        /// DefaultStatusBarVisible
        /// </summary>
        private void SetRunOptionDefaultStatusBarVisible(string optionCode, string optionValue)
        {
            // On failure the field drops to false, but the status strip's visibility is left as it
            // was.
            if (Boolean.TryParse(optionValue.ToLower(), out defaultStatusBarVisible))
            {
                this.statusStrip.Visible = defaultStatusBarVisible;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// DefaultToolBarVisible
        /// </summary>
        private void SetRunOptionDefaultToolBarVisible(string optionCode, string optionValue)
        {
            // Same rule for the tool bar: only a valid value changes the strip's visibility.
            if (Boolean.TryParse(optionValue.ToLower(), out defaultToolBarVisiblle))
            {
                this.toolStrip.Visible = defaultToolBarVisiblle;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// PageHorizontalAlign option
        /// </summary>
        private void SetRunOptionPageHorizontalAlign(string optionCode, string optionValue)
        {
            try
            {
                // Case-insensitive enum parse; any failure leaves the viewer's alignment
                // unchanged.
                this.viewer.PageHorizontalAlign = (HorizontalAlignment)Enum.Parse(typeof(HorizontalAlignment), optionValue, true);
            }
            catch
            {
                string optionDataType = typeof(HorizontalAlignment).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }


        /// <summary>
        /// 기존 Option Code를 상속한 설정이고 
        /// 좀 다양한 설정이 가능해 짐.
        /// 지원 항목은 Tag정의서 참조.
        /// </summary>
        public void SetRunOptionVisibleButtons(string optionCode, string optionValue)
        {
            // The value is a list of "TAG=bool" pairs separated by ';', such as
            // "DRAW_MODE=false;PAGE_ATTACH=true". A pair without exactly one '=', or with a value
            // that does not parse, is skipped silently.
            string[] items = optionValue.Split(';');
            foreach (string item in items)
            {
                string[] subOptions = item.Split('=');
                if (subOptions.Length == 2)
                {
                    string tag = subOptions[0];
                    bool value = true;

                    if (Boolean.TryParse(subOptions[1], out value))
                    {
                        // Only top-level tool-strip items are searched. Tags are compared
                        // case-sensitively, and every item with a matching tag is changed.
                        foreach (ToolStripItem c in this.toolStrip.Items)
                        {
                            if (c.Tag != null && c.Tag.ToString().Equals(tag))
                            {
                                c.Visible = value;
                                // DRAW_MODE also shows or hides the pen menu item, but only when a
                                // top-level item carries that tag.
                                if (tag == "DRAW_MODE")
                                {
                                    this._toolStripMenuItemPen.Visible = value;
                                }
                                if (tag =="PAGE_ATTACH")
                                {
                                    // The PAGE_ATTACH visibility is also stored in a field, again
                                    // only when a matching item exists.
                                    isPageAttachButtonVisible = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void SetRunOptionEnabledButtons(string optionCode, string optionValue)
        {
            // Uses the same "TAG=bool;..." format and skipping rules as
            // SetRunOptionVisibleButtons, but changes Enabled instead of Visible.
            string[] items = optionValue.Split(';');
            foreach (string item in items)
            {
                string[] subOptions = item.Split('=');
                if (subOptions.Length == 2)
                {
                    string tag = subOptions[0];
                    bool value = true;

                    if (Boolean.TryParse(subOptions[1], out value))
                    {
                        foreach (ToolStripItem c in this.toolStrip.Items)
                        {
                            if (c.Tag != null && c.Tag.ToString().Equals(tag))
                            {
                                //REDO와 UNDO는 건드리지 말자! 자체적으로 메커니즘이 별도로 존재한다.
                                if (c.Tag != null && 
                                    (!c.Tag.ToString().Equals("DRAW_UNDO")) &&
                                    (!c.Tag.ToString().Equals("DRAW_REDO")) &&
                                    (!c.Tag.ToString().Equals("DRAW_DEL_ALL")))
                                {
                                    c.Enabled = value;
                                }
                                // DRAW_MODE also enables or disables the pen menu item, and this
                                // happens even though the item's own Enabled is set through the
                                // check above.
                                if (tag == "DRAW_MODE")
                                {
                                    this._toolStripMenuItemPen.Enabled = value;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void SetRunOptionExternalControlDefinedPath(string optionCode, string optionValue)
        {
            // The path is passed through unchecked; an empty string is stored as well.
            this.viewer.ExternalControlDefinedPath = optionValue;
        }

        /// <summary>
        /// 임시저장 경로 지정후 UI에서 보여주는 옵션.
        /// </summary>
        private void SetRunOptionUserTempSaveAs(string optionCode, string optionValue)
        {
            // A bad value resets userTempSaveAs to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.userTempSaveAs) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void SetRunOptionEnableAccessibility(string optionCode, string optionValue)
        {
            // The page view is updated only on a successful parse; a bad value still resets the
            // field to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.enableAccessibility))
            {
                ((PageView)this.viewer.PageView).EnableAccessibility = this.enableAccessibility;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }


        #region createFolderAsFileName

        private void SetRunOptionCreateFolderAsFileName(string optionCode, string optionValue)
        {
            // createFolderAsFileName is read by both save paths to decide whether output goes into
            // a subfolder named after the chosen file.
            if (Boolean.TryParse(optionValue.ToLower(), out this.createFolderAsFileName))
            {
                ((PageView)this.viewer.PageView).EnableAccessibility = this.enableAccessibility;
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        #endregion

        private void SetRunOptionRunAsDualviewer(string optionCode, string optionValue)
        {
            // An empty value does nothing, so any current dual viewer stays as it is.
            if (!String.IsNullOrEmpty(optionValue))
            {
                // 현재 활성화된 dualViewer가 있다면 종료시킨다.
                if (IDualViewerController != null && IDualViewerController.IsMirrorViewMode())
                {
                    IDualViewerController.CloseDualViewer(false);
                    IDualViewerController = null;
                }

                // optionValue : <dll name>.<class name>.<function name>:<function param>
                // example - Eform.Dualviewer.DualViewerController.GetInstance:CLIPSign03
                InterfaceCreateUtility interfaceCreateUtility = new InterfaceCreateUtility();
                Object obj = null;
                // The value names the assembly, class, factory method and argument, as described
                // above; the utility returns false when it cannot produce an instance.
                bool isSuccessed = interfaceCreateUtility.GetInstanceByInterface(out obj, "IDualViewerController", optionValue);

                // 실행실패 시
                if (isSuccessed == false)
                {
                    // On failure the method returns early, the button is not shown, and the
                    // controller stays null when it was cleared above.
                    Trace.WriteLine(string.Format("Assembly Load Null"));
                    return;
                }
                // 성공
                this.IDualViewerController = obj as IDualViewerController;
                Trace.WriteLine(string.Format("Assembly Load Success"));

                toolStripBtnDualViewer.Visible = true;
            }
        }

        /// <summary>
        /// SecureTempSave
        /// </summary>
        private void SetRunOptionSecureTempSave(string optionCode, string optionValue)
        {
            // A bad value resets secureTempSave to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.secureTempSave) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption UserSaveAs
        /// </summary>
        private void SetRunOptionUserSaveAs(string optionCode, string optionValue)
        {
            // userSaveAs decides whether SaveImpl and SaveXMLImpl prompt for a location; a bad
            // value resets it to false, which turns the prompt off.
            if (Boolean.TryParse(optionValue.ToLower(), out this.userSaveAs) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        // File->Open에서 열기할 filter명칭(ex: 문서 파일(*.xml)|*.xml", 등으로 지정하여 Open시 지정된 파일만 열기햘 수 있게 함) 
        private void SetRunOptionFileOpenFilter(string optionCode, string optionValue)
        {
            if (String.IsNullOrEmpty(optionValue) == false)
            {
                // OpenFileDialog.Filter throws ArgumentException for a malformed filter string,
                // and nothing here catches it.
                this.openFileDialog.Filter = optionValue;
            }
        }

        /// <summary>
        /// SetRunOption ErrorHandlingMethod
        /// </summary>
        private void SetRunOptionErrorHandlingMethod(string optionCode, string optionValue)
        {
            try
            {
                // Unlike the other enum options, this parse is case-sensitive, so the name must
                // match the member's exact casing.
                this.errorHandlingMethod = (ErrorHandlingMethods)Enum.Parse(typeof(ErrorHandlingMethods), optionValue);
            }
            catch
            {
                string optionDataType = typeof(ErrorHandlingMethods).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption Image Save Option
        /// </summary>
        private void SetRunOptionImageSaveOption(string optionCode, string optionValue)
        {
            try
            {
                // Any exception from SetImageSaveOption is caught and reported through the
                // overload that takes the exception itself.
                SetImageSaveOption(optionValue);
            }
            catch (Exception ex)
            {
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, ex);
            }
        }

        /// <summary>
        /// SetRunOption IncludesDrawingOnTempDocument
        /// </summary>
        private void SetRunOptionIncludesDrawingOnTempDocument(string optionCode, string optionValue)
        {
            // A bad value resets includesDrawingOnTempDocument to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.includesDrawingOnTempDocument) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption IncludesDrawingOnDataXml
        /// </summary>
        private void SetRunOptionIncludesDrawingOnDataXml(string optionCode, string optionValue)
        {
            // A bad value resets includesDrawingOnDataXml to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.includesDrawingOnDataXml) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption TempSave As File
        /// </summary>
        private void SetRunOptionTempSaveAsFile(string optionCode, string optionValue)
        {
            // A bad value resets tempSaveAsFile to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.tempSaveAsFile) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption ImageSaveAsFile
        /// </summary>
        private void SetRunOptionImageSaveAsFile(string optionCode, string optionValue)
        {
            // imageSaveAsFile makes SaveImpl choose between image files and base64 events; a bad
            // value resets it to false, which selects base64.
            if (Boolean.TryParse(optionValue.ToLower(), out this.imageSaveAsFile) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// SetRunOption ReadOnly
        /// </summary>
        private void SetRunOptionReadOnly(string optionCode, string optionValue)
        {
            if (Boolean.TryParse(optionValue.ToLower(), out this.readOnly))
            {
                // The cast yields null for any other page-view type, in which case no mouse lock
                // is applied, but the status info is still refreshed.
                var pageView = this.viewer.PageView as PageView;
                if (pageView != null)
                {
                    pageView.IsMouseLock = this.readOnly;
                    if (pageView.MirrorPageView != null)
                    {
                        // The mirror page view, when one is present, gets the same lock so both
                        // views stay consistent.
                        pageView.MirrorPageView.IsMouseLock = this.readOnly;
                    } 
                }
                this.UpdateStatusFormInfo();
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        //!< LoadComplete함수가 호출된 직후에 처리할 Control을 지정한다. eTable은 Document을 지정함.
        void InitializeDocumentRunControl(string optionCode, string optionValue)
        {
            // An empty value keeps any control ID set earlier.
            if (!String.IsNullOrEmpty(optionValue))
            {
                this.InitializeDocumentRunControlID = optionValue;
            }
        }

        //! DualviewerToolbarSize 옵션
        void SetDualviewerToolBarSize(string optionCode, string optionValue)
        {
            // The size is stored as the raw string, without validation; empty values are ignored.
            if (!String.IsNullOrEmpty(optionValue))
            {
                DualviewerToolBarSize = optionValue;
            }
        }

        /// <summary>
        /// UseAdminPrivilegesSaveExecute
        /// 실행되는 과정은 Dual-Viewer의 SetViewerCommand를 참조하세요.
        /// </summary>
        private void UseAdminPrivilegesSaveExecute(string optionCode, string optionValue)
        {
            // IsAdminPrivilegesSaveExecute is passed to SaveImageFile and makes SaveImpl start the
            // admin file writer; a bad value resets it to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.IsAdminPrivilegesSaveExecute) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        // 전환형 다이렉트 사인 옵션
        private void SetRunOptionMainViewerDeleteSignatureMode(string optionCode, string optionValue)
        {
            // A bad value resets IsMainViewerDeleteSignatureMode to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.IsMainViewerDeleteSignatureMode) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// 다이렉트 사인 모드 옵션 
        /// 사용시 Mirror View Mode가 불가능 합니다. 
        /// </summary>
        private void SetRunOptionDirectSignatureMode(string optionCode, string optionValue)
        {
            if (Boolean.TryParse(optionValue.ToLower(), out this.IsDirectSignatureMode))
            {
                // The page view is updated only on a successful parse.
                viewer.PageView.IsDirectSignatureMode = this.IsDirectSignatureMode;

                // The delete-mode button is only ever shown here; setting the mode to false does
                // not hide a button that is already visible.
                if (viewer.PageView.IsDirectSignatureMode)
                {
                    this.toolStripBtnDirectSignDeleteMode.Visible = true;
                }
            }

            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        /// <summary>
        /// Dualviewer에서의 Wacom화면 / Acu화면
        /// </summary>
        private void SetRunOptionUseDualViewerWacom(string optionCode, string optionValue)
        {
            // A bad value resets UseDualviewerWacom to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.UseDualviewerWacom) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void SetRunOptionUseDualViewerAcu(string optionCode, string optionValue)
        {
            // A bad value resets UseDualviewerAcu to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.UseDualviewerAcu) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void UseDualviewerToolBarTopOption(string optionCode, string optionValue)
        {
            // A bad value resets UseDualviewerToolBarTop to false.
            if (Boolean.TryParse(optionValue.ToLower(), out this.UseDualviewerToolBarTop) == false)
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        private void UseRecorder(string optionCode, string optionValue)
        {
            if (Boolean.TryParse(optionValue.ToLower(), out useRecorder))
            {
                // The record button is only ever shown here; false leaves its current visibility
                // unchanged.
                if (useRecorder)
                {
                    toolStripBtnRecord.Visible = useRecorder;
                }
            }
            else
            {
                string optionDataType = typeof(Boolean).ToString();
                this.SetStatuseBarOnSetRunOptionError(optionCode);
                this.WriteWarningLogOnSetRunOptionError(optionCode, optionValue, optionDataType);
            }
        }

        #endregion                

        #endregion
    }
}
