/*
 * Manages the voice-recorder popup for the viewer control and handles several toolbar,
 * context-menu and zoom events. When enableMp3Recorder is set, an external recorder program is
 * launched and reports back through a named pipe: messages are marshalled to the UI thread and
 * parsed in GetRecordState. Otherwise a RecorderMenu form is shown in this process. Both paths
 * raise the same FireOnProcess event names and share the _isRecordPopupLoad flag, which stops a
 * second popup from opening. The remaining handlers cover pen and eraser modes, direct-sign delete
 * mode, zoom entry and saving pen drawings.
 */
using System;
using System.Windows.Forms;
using ZalraRia.eForm.Base;
using System.IO;
using System.Drawing;
using CLIP.eForm.Viewer.Record;
using System.Security.Cryptography;
using System.Diagnostics;
using CLIP.eForm.Viewer.Pipe;


namespace CLIP.eForm.Viewer
{
    public partial class AxViewerCtrl : UserControl, IAxViewerCtrl, IObjectSafety
    {
        public void RecorderMenu(IWin32Window mainTarget)
        {
            //녹음 컨트롤러를 프로그램 외부로 작업을 완료. 기본인 RecorderMenu는 참고로 남겨둠을 유의!
            if (enableMp3Recorder)
            {
                // The pipe server and client are created only on the first call and then reused.
                // The server listens for status messages from the recorder program.
                if (_pipeServer == null)
                {
                    _pipeServer = new PipeServer();
                    _pipeServer.PipeMessage += new DelegateMessage(_pipeServer_PipeMessage);
                    _pipeServer.Listen(PIPE_NAME);
                }
                if (_pipeClient == null)
                {
                    _pipeClient = new PipeClient();
                }
                // _isRecordPopupLoad is not set here. It becomes true only when the launched
                // program sends ProgramLoad, so calls made before that message arrives can start
                // another process.
                if (!_isRecordPopupLoad)
                {
                    Point location = this.PointToScreen(this.Location);
                    // The path is built from the folder of this assembly rather than the working
                    // directory. If the file is missing, nothing happens and no error is raised.
                    string programPath = this.GetCurrentDirectory() + @"\record\CLIP.eForm.VoiceRecorder.exe";
                    if (File.Exists(programPath))
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = programPath;
                        // The whole argument is quoted as one token, for example
                        // "x=100;y=200|<record elements>", so the receiver gets the screen
                        // position and the element string together.
                        p.StartInfo.Arguments = string.Format("\"x={0};y={1}|{2}\"", location.X, location.Y, fosManager.GetRecordElementString());
                        p.StartInfo.UseShellExecute = false;
                        p.StartInfo.RedirectStandardInput = true;
                        p.Start();
                    }
                }
                return;
                
            }

            #region c# 전용 윈폼으로 녹음 컨트롤러 표시
            if (_recordMenu == null)
            {
                // The form is built with the file list current at creation time. Closing the form
                // disposes it and clears the field, so the next call rebuilds it with a fresh
                // list.
                _recordMenu = new RecorderMenu(fosManager.GetRecordFileList());
                _recordMenu.SaveRecordFileEvent += new RecorderMenu.SaveRecordFileDelegate(_recordMenu_SaveRecordFileEvent);
                _recordMenu.DeleteRecordFileEvent += new RecorderMenu.DeleteRecordFileDelegate(_recordMenu_DeleteRecordFileEvent);
                _recordMenu.AddLocalFileEvent += new RecorderMenu.AddLocalFileDelegate(_recordMenu_AddLocalFileEvent);
                _recordMenu.DeleteListFileEvent += new RecorderMenu.DeleteListFileDelegate(_recordMenu_DeleteListFileEvent);

                _recordMenu.FormClosed += new FormClosedEventHandler(_recordMenu_FormClosed);
                // This handler is never removed, so every Dispose of the form, from FormClosed or
                // ClearRecordPopup, raises RECORD_POPUP CLOSE.
                _recordMenu.Disposed += new EventHandler(_recordMenu_Disposed);

            }

            // The guard keeps Show from being called on a form that is already open. The flag is
            // cleared again in _recordMenu_FormClosed.
            if (!_isRecordPopupLoad)
            {
                _isRecordPopupLoad = true;
                FireOnProcess("RECORD_POPUP", "OPEN");

                _recordMenu.StartPosition = FormStartPosition.Manual;

                _recordMenu.Location = this.PointToScreen(this.Location);
                _recordMenu.ShowInTaskbar = true;
                _recordMenu.Show();
            }
            #endregion
        }

        private void _recordMenu_Disposed(object sender, EventArgs e)
        {
            FireOnProcess("RECORD_POPUP", "CLOSE");
        }

        /// <summary>
        /// Tears down the in-process form, then tells the external recorder to exit if it is
        /// flagged as loaded. With isDispose, the exit message is sent only when a pipe server
        /// exists, and the server's message handler is unhooked first. The flag itself is left as
        /// is; it is cleared by an ExitProgram message or by FormClosed.
        /// </summary>
        private void ClearRecordPopup(bool isDispose = false)
        {
            if (_recordMenu != null)
            {
                _recordMenu.SaveRecordFileEvent -= new RecorderMenu.SaveRecordFileDelegate(_recordMenu_SaveRecordFileEvent);
                _recordMenu.DeleteRecordFileEvent -= new RecorderMenu.DeleteRecordFileDelegate(_recordMenu_DeleteRecordFileEvent);
                _recordMenu.DeleteListFileEvent -= new RecorderMenu.DeleteListFileDelegate(_recordMenu_DeleteListFileEvent);
                _recordMenu.AddLocalFileEvent -= new RecorderMenu.AddLocalFileDelegate(_recordMenu_AddLocalFileEvent);
                _recordMenu.FormClosed -= new FormClosedEventHandler(_recordMenu_FormClosed);
                // Dispose raises Disposed, which is still subscribed, so a CLOSE event is fired
                // here.
                _recordMenu.Dispose();
                _recordMenu = null;
            }
            if (isDispose == true)
            {
                if (_pipeServer != null)
                {
                    _pipeServer.PipeMessage -= new DelegateMessage(_pipeServer_PipeMessage);
                    if (_isRecordPopupLoad && _pipeClient != null)
                    {
                        _pipeClient.Send("exit", PIPE_EXIT_NAME, 1000);
                    }
                }
            }
            else
            {
                if (_isRecordPopupLoad && _pipeClient != null)
                {
                    _pipeClient.Send("exit", PIPE_EXIT_NAME, 1000);
                }
            }
        }

        /// <summary>
        /// Clears the flag before disposing so that a later RecorderMenu call creates and shows a
        /// new form.
        /// </summary>
        private void _recordMenu_FormClosed(object sender, FormClosedEventArgs e)
        {
            _isRecordPopupLoad = false;
            if (_recordMenu != null)
            {
                _recordMenu.SaveRecordFileEvent -= new RecorderMenu.SaveRecordFileDelegate(_recordMenu_SaveRecordFileEvent);
                _recordMenu.DeleteRecordFileEvent -= new RecorderMenu.DeleteRecordFileDelegate(_recordMenu_DeleteRecordFileEvent);
                _recordMenu.DeleteListFileEvent -= new RecorderMenu.DeleteListFileDelegate(_recordMenu_DeleteListFileEvent);
                _recordMenu.AddLocalFileEvent -= new RecorderMenu.AddLocalFileDelegate(_recordMenu_AddLocalFileEvent);
                _recordMenu.FormClosed -= new FormClosedEventHandler(_recordMenu_FormClosed);
                _recordMenu.Dispose();
                _recordMenu = null;
            }
        }

        /// <summary>
        /// The four form handlers below use the same event names as the matching pipe states in
        /// GetRecordState, so the host sees identical events from either recorder path.
        /// </summary>
        private void _recordMenu_DeleteListFileEvent(string path)
        {
            FireOnProcess("DELETE_LIST_RECORD_FILE", path);
        }

        private void _recordMenu_AddLocalFileEvent(string path)
        {
            FireOnProcess("ADD_LOCAL_RECORD_FILE", path);
        }

        private void _recordMenu_DeleteRecordFileEvent(string path)
        {
            FireOnProcess("DELETE_RECORD_FILE", path);
        }

        private void _recordMenu_SaveRecordFileEvent(string path)
        {
            FireOnProcess("SAVE_RECORD_FILE", path);
        }

        /// <summary>
        /// Pipe messages can arrive off the UI thread. Invoke re-enters this method on the UI
        /// thread and waits for it. Any exception, including Enum.Parse failing on an unknown state
        /// name, is logged and not rethrown.
        /// </summary>
        private void _pipeServer_PipeMessage(string message)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new NewPipeMessageDelegate(_pipeServer_PipeMessage), new object[] { message });
                }
                else
                {
                    this.GetRecordState(message);
                }
            }
            catch (Exception exp)
            {
                loggingUtility.WriteError("음성 녹음 오류", exp);
            }
        }

        /// <summary>
        /// 파이프서버에서 받은 녹음 메시지 상태값.
        /// </summary>
        /// <param name="message"></param>
        private void GetRecordState(string message)
        {
            // Expected form is "key=State;key=value", for example "s=CreateFile;p=C:\a.mp3\0\0",
            // which fires SAVE_RECORD_FILE with "C:\a.mp3". Keys are ignored. A value holding ';'
            // leaves the state at None, and nothing is fired.
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            // The first part is split on every '=', so "s=a=b" yields three pieces and the state
            // stays None. The second part is split only at its first '=', so a value such as a URL
            // with a query keeps its own '=' characters.
            string[] messageLine = message.Split(';');
            RecordSendState recordSendState = RecordSendState.None;
            string sendMessage = string.Empty;
            if (messageLine.Length == 2)
            {
                string[] label1 = messageLine[0].Split('=');
                if (label1.Length == 2)
                {
                    // Enum.Parse is case-sensitive and throws on an unknown name, which the catch
                    // in _pipeServer_PipeMessage handles.
                    recordSendState = (RecordSendState)Enum.Parse(typeof(RecordSendState), label1[1]);
                }
                string[] label2 = messageLine[1].Split(new char[] { '=' }, 2);
                if (label2.Length == 2)
                {
                    sendMessage = label2[1];
                }
            }
            switch (recordSendState)
            {
                case RecordSendState.ProgramLoad:
                    // Marks the external program as running, which stops RecorderMenu from
                    // launching it again.
                    this._isRecordPopupLoad = true;
                    FireOnProcess("RECORD_POPUP", "OPEN");
                    break;
                case RecordSendState.CreateFile:
                    FireOnProcess("SAVE_RECORD_FILE", sendMessage.TrimEnd(new char[] { '\0' }));
                    break;
                case RecordSendState.DeleteFile:
                    FireOnProcess("DELETE_RECORD_FILE", sendMessage.TrimEnd(new char[] { '\0' }));
                    break;
                case RecordSendState.ExitProgram:
                    this._isRecordPopupLoad = false;
                    FireOnProcess("RECORD_POPUP", "CLOSE");
                    break;
                case RecordSendState.AddLocalFile:
                    FireOnProcess("ADD_LOCAL_RECORD_FILE", sendMessage.TrimEnd(new char[] { '\0' }));
                    break;
                case RecordSendState.DeleteListFile:
                    FireOnProcess("DELETE_LIST_RECORD_FILE", sendMessage.TrimEnd(new char[] { '\0' }));
                    break;
                case RecordSendState.AddURL:
                    // Unlike the file states, the URL value is passed on without trimming trailing
                    // '\0' characters.
                    FireOnProcess("ADD_RECORD_URL_FILE", sendMessage);
                    break;
            }
        }

        private string GetCurrentDirectory()
        {
            System.UriBuilder uri = new System.UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
            return System.IO.Path.GetDirectoryName(System.Uri.UnescapeDataString(uri.Path));
        }

        private void _toolStripBtnRecord_Click(object sender, EventArgs e)
        {
            RecorderMenu(this); 
        }

        /// <summary>
        /// Viewer 스크립트 호출 녹음기 호츨
        /// </summary>
        public void OpenRecordPlayer()
        {
            this.RecorderMenu(this);
        }

        /// <summary>
        /// Applies the same skip flag to the page view and to its original and mirror views where
        /// they exist. A null viewer or page view leaves everything unchanged.
        /// </summary>
        private void SetSkipControlFireUIUpdateEnableOperating(bool isSkip)
        {
            if (viewer != null && viewer.PageView != null)
            {
                viewer.PageView.SkipControlFireUIUpdateEnableOperating = isSkip;
                if(viewer.PageView.OriginalView != null)
                {
                    viewer.PageView.OriginalView.SkipControlFireUIUpdateEnableOperating = isSkip;
                }
                if (viewer.PageView.MirrorPageView != null)
                {
                    viewer.PageView.MirrorPageView.SkipControlFireUIUpdateEnableOperating = isSkip;
                }
            }
        }

        private void toolStripBtnDirectSignDeleteMode_Click(object sender, EventArgs e)
        {
            // The button's checked state is toggled by hand here, and it flips even when the
            // viewer is null and the method returns early.
            if (toolStripBtnDirectSignDeleteMode.Checked)
            {
                //직접서명 삭제 모드 끄기
                toolStripBtnDirectSignDeleteMode.Checked = false;
            }
            else
            {
                //직접서명 삭제 모드 켜기
                toolStripBtnDirectSignDeleteMode.Checked = true;
            }


            if(viewer == null)
            {
                return;
            }

            if(viewer.PageView == null)
            {
                return;
            }

            // The skip flag is set on all views before the mode switch, so the switch runs with
            // UI-update firing already set to match.
            SetSkipControlFireUIUpdateEnableOperating(toolStripBtnDirectSignDeleteMode.Checked);

            viewer.PageView.SetDirectSignDeleteMode(toolStripBtnDirectSignDeleteMode.Checked, IsMainViewerDeleteSignatureMode);

            return;
        }

        private void _toolStripMenuItemCurrentPageDelete_Click(object sender, EventArgs e)
        {
            toolStripBtnDeleteAttach_Click(sender, e);
        }


        private void _contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // In read-only mode the menu never opens. Otherwise SetMouseRightChangeMode decides:
            // "None" suppresses the menu, "Drawing" turns a right click into a pen toggle, and any
            // other value, compared exactly, lets the menu open.
            if (readOnly)
            {
                e.Cancel = true;
                return;
            }


            //마우스 우측을 클릭했을 때, 이벤트처리 관련한 변경관리
            if (!readOnly && this.SetMouseRightChangeMode == "None")
            {
                e.Cancel = true;
                return;
            }
            else if (!readOnly && this.SetMouseRightChangeMode == "Drawing")
            {
                if(toolStripBtnPen.Checked)
                {
                    toolStripBtnPen.Checked = false;
                }
                else if(!toolStripBtnPen.Checked)
                {
                    toolStripBtnPen.Checked = true;
                }
                e.Cancel = true;
                return;
            }
        }

        private void toolStripComboBoxZoom_Leave(object sender, EventArgs e)
        {
            // This runs only when the typed text matches no list item. For example, "30" becomes
            // 50, "600" becomes 200 and "150" stays 150. Text that is not an integer, such as
            // "150%", restores the viewer's current rate, so 1.25 gives "125".
            if (sender is ToolStripComboBox && (sender as ToolStripComboBox).SelectedItem == null)
            {
                int tempZoomInt = 0;
                if (Int32.TryParse((sender as ToolStripComboBox).Text, out tempZoomInt))
                {
                    if (tempZoomInt < 50)
                    {
                        SetZoomRate("50");
                    }
                    else if (tempZoomInt > 500)
                    {
                        SetZoomRate("200");
                    }
                    else
                    {
                        SetZoomRate(tempZoomInt.ToString());
                    }
                }
                else
                {
                    tempZoomInt = (int)(viewer.GetZoomRate() * 100);
                    SetZoomRate(tempZoomInt.ToString());
                }
            }
        }

        private void toolStripComboBoxZoom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter moves focus to the viewer. The combo box then loses focus and its Leave
            // handler applies the typed rate.
            if(e.KeyChar == '\r')
            {
                viewer.Focus();
            }
        }

        public void SavePenDrawingData()
        {
            // The temp folder is resolved before the data is checked, so it is looked up even when
            // there is nothing to save.
            string folderPath = GetDataTempFolder();

            string xml = this.GetPenDrawingDataXml();
            // An empty result or the failure marker counts as "no pen data". OnSaveConfirm is
            // still raised, so the host continues as if the save had succeeded.
            if (string.IsNullOrEmpty(xml) || xml.Equals("GET_PEN_DRAWING_DATA_XML_FAIL"))
            {
                //펜도구 데이터 없음.
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
                return;
            }

            try
            {
                SaveXMLImpl(folderPath, xml, "PEN_DRAWING_DATA_XML");
                if (OnSaveConfirm != null)
                {
                    OnSaveConfirm();
                }
            }
            catch (Exception exp)
            {
                // In console mode no message box is shown and no error is logged. FireOnError is
                // raised in both cases, and OnSaveConfirm is not raised after a failure.
                if (RunAsConsole == false)
                {
                    ShowExceptionMessageBox(exp, Resource.msg_err_viewer_36);
                    loggingUtility.WriteError(Resource.msg_err_viewer_36, exp);
                }
                FireOnError("PEN_DRAWING_SAVE_FAIL", exp.Message);
            }
        }

        private void toolStripButtonSaveToDrawingFile_Click(object sender, EventArgs e)
        {
            //도구선 그리기데이터 저장
            SavePenDrawingData();
        }

        private void toolStripBtnReLoadPenDrawingData_Click(object sender, EventArgs e)
        {
            //도구선 그리기모드 선 다시그리기.
            ReLoadPenDrawingData(true);
        }

        private void toolStripBtnPenRemoveAllPage_Click(object sender, EventArgs e)
        {
            //도구선 전체 페이지 그림 지우기
            RemoveAllPageDrawing();
        }

        private void toolStripBtnPenEraser_CheckedChanged(object sender, EventArgs e)
        {
            if (toolStripBtnPenEraser.Checked)
            {
                toolStripBtnPenEraser.Image = Resource._toolStripBtnPenEraser_image16_click;
                // Turning the eraser on clears the pen, so the two modes are never checked
                // together.
                toolStripBtnPen.Checked = false;
            }
            else
            {
                toolStripBtnPenEraser.Image = Resource._toolStripBtnPenEraser_image16;
            }

            viewer.EnablePenEraserMode(toolStripBtnPenEraser.Checked);

            // The eraser state is copied to the mirror viewer only while mirror view mode is
            // active.
            if (this.IDualViewerController != null && this.IDualViewerController.IsMirrorViewMode())
            {
                IDualViewerController.PenEraserMode(toolStripBtnPenEraser.Checked);
            }
        }

        public void ZoomIn10Percent()
        {
            viewer.ZoomIn10Percent();
        }

        public void ZoomOut10Percent()
        {
            viewer.ZoomOut10Percent();
        } 


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and is disposed only when disposing is
            // true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



    }
}
