namespace CLIP.eForm.Viewer
{
    partial class AxViewerCtrl
    {
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxViewerCtrl));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelVersion = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDropDown = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusFormInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.splitter = new System.Windows.Forms.Splitter();
            this.toolStripBtnOpen = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTempSaveToServer = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTempSaveToFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonTempSaveToFile2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorFrontMovePage = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnFistPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPrevPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxPageIndex = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripTextBoxTotalPages = new System.Windows.Forms.ToolStripLabel();
            this.toolStripBtnNextPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnLastPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorFrontZoom = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripComboBoxZoom = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparatorFrontDrawing = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnPen = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPenConfig = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPenRemoveAll = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnUndo = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnRedo = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDebug = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnPageVeiwFocus = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnRunOption = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDualViewer = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDualViewerToActivateControls = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnInfomation = new System.Windows.Forms.ToolStripButton();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripBtnPenEraser = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnReLoadPenDrawingData = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonSaveToDrawingFile = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparatorFrontPenConfig = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnPenRemoveAllPage = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnDirectSignDeleteMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownBtnInsertPage = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripBtnInsertAttach = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripSeparatorTop = new System.Windows.Forms.ToolStripSeparator();
            this._toolStripSeparatorBottom = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtnDeleteAttach = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripBtnRecord = new System.Windows.Forms.ToolStripButton();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
            this._toolStripMenuItemPen = new System.Windows.Forms.ToolStripMenuItem();
            this._toolStripMenuItemCurrentPageDelete = new System.Windows.Forms.ToolStripMenuItem();
            this._btnPrevPage = new System.Windows.Forms.Button();
            this._btnNextPage = new System.Windows.Forms.Button();
            this._panelNextPage = new System.Windows.Forms.Panel();
            this._panelPrevPage = new System.Windows.Forms.Panel();
            this.viewer = new CLIP.eForm.Viewer.Viewer();
            this.statusStrip.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this._contextMenuStrip.SuspendLayout();
            this._panelNextPage.SuspendLayout();
            this._panelPrevPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelVersion,
            this.toolStripStatusLabel1,
            this.toolStripDropDown,
            this.toolStripStatusFormInfo});
            this.statusStrip.Location = new System.Drawing.Point(0, 728);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip.TabIndex = 3;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelVersion
            // 
            this.toolStripStatusLabelVersion.Name = "toolStripStatusLabelVersion";
            this.toolStripStatusLabelVersion.Size = new System.Drawing.Size(72, 17);
            this.toolStripStatusLabelVersion.Text = "VER. 1.0.0.1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(51, 17);
            this.toolStripStatusLabel1.Text = "           ";
            // 
            // toolStripDropDown
            // 
            this.toolStripDropDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDown.Name = "toolStripDropDown";
            this.toolStripDropDown.Size = new System.Drawing.Size(13, 20);
            this.toolStripDropDown.Text = "toolStripDropDownButton1";
            // 
            // toolStripStatusFormInfo
            // 
            this.toolStripStatusFormInfo.Name = "toolStripStatusFormInfo";
            this.toolStripStatusFormInfo.Size = new System.Drawing.Size(115, 17);
            this.toolStripStatusFormInfo.Text = "문서 이름 및 아이디";
            this.toolStripStatusFormInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "서식(epp) 파일|*.epp|서식(eppz) 파일|*.eppz|임시저장(ept) 파일|*.ept|임시저장(eptz" +
    ") 파일|*.eptz|Fos 파일|*.Fos";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "임시저장(epp) 데이터 파일 경로|임시저장(epp) 파일|*.ept|임시저장(eppz) 데이터 파일 경로|임시저장(" +
    "eppz) 파일|*.eptz";
            // 
            // splitter
            // 
            this.splitter.BackColor = System.Drawing.Color.Gray;
            this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter.Location = new System.Drawing.Point(0, 725);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(1024, 3);
            this.splitter.TabIndex = 9;
            this.splitter.TabStop = false;
            // 
            // toolStripBtnOpen
            // 
            this.toolStripBtnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnOpen.Image")));
            this.toolStripBtnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnOpen.Name = "toolStripBtnOpen";
            this.toolStripBtnOpen.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnOpen.Tag = "FILE_OPEN";
            this.toolStripBtnOpen.Text = "FOS나 EFR 파일을 엽니다.";
            this.toolStripBtnOpen.Click += new System.EventHandler(this.toolStripBtnOpen_Click);
            // 
            // toolStripButtonSaveToServer
            // 
            this.toolStripButtonSaveToServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveToServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveToServer.Image")));
            this.toolStripButtonSaveToServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveToServer.Name = "toolStripButtonSaveToServer";
            this.toolStripButtonSaveToServer.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveToServer.Tag = "POST_SAVE";
            this.toolStripButtonSaveToServer.Text = "서버에 작성 전자문서를 전송(저장) 합니다.";
            this.toolStripButtonSaveToServer.Visible = false;
            // 
            // toolStripButtonTempSaveToServer
            // 
            this.toolStripButtonTempSaveToServer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTempSaveToServer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTempSaveToServer.Image")));
            this.toolStripButtonTempSaveToServer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTempSaveToServer.Name = "toolStripButtonTempSaveToServer";
            this.toolStripButtonTempSaveToServer.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTempSaveToServer.Tag = "POST_TEMP_SAVE";
            this.toolStripButtonTempSaveToServer.Text = "서버에 작성 전자문서를 전송(임시저장) 합니다.";
            this.toolStripButtonTempSaveToServer.Visible = false;
            // 
            // toolStripButtonSaveToFile
            // 
            this.toolStripButtonSaveToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveToFile.Image")));
            this.toolStripButtonSaveToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveToFile.Name = "toolStripButtonSaveToFile";
            this.toolStripButtonSaveToFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveToFile.Tag = "FILE_SAVE";
            this.toolStripButtonSaveToFile.Text = "작성 전자문서를 파일 저장 합니다.";
            this.toolStripButtonSaveToFile.Click += new System.EventHandler(this.toolStripButtonSaveToFile_Click);
            // 
            // toolStripButtonTempSaveToFile
            // 
            this.toolStripButtonTempSaveToFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTempSaveToFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTempSaveToFile.Image")));
            this.toolStripButtonTempSaveToFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTempSaveToFile.Name = "toolStripButtonTempSaveToFile";
            this.toolStripButtonTempSaveToFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTempSaveToFile.Tag = "FILE_TEMP_SAVE";
            this.toolStripButtonTempSaveToFile.Text = "작성 전자문서를 파일 임시저장 합니다.";
            this.toolStripButtonTempSaveToFile.Click += new System.EventHandler(this.toolStripButtonTempSaveToFile_Click);
            // 
            // toolStripButtonTempSaveToFile2
            // 
            this.toolStripButtonTempSaveToFile2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonTempSaveToFile2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonTempSaveToFile2.Image")));
            this.toolStripButtonTempSaveToFile2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonTempSaveToFile2.Name = "toolStripButtonTempSaveToFile2";
            this.toolStripButtonTempSaveToFile2.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonTempSaveToFile2.Tag = "FILE_TEMP_SAVE2";
            this.toolStripButtonTempSaveToFile2.Text = "작성 전자문서를 파일 임시저장 합니다.";
            this.toolStripButtonTempSaveToFile2.Visible = false;
            this.toolStripButtonTempSaveToFile2.Click += new System.EventHandler(this.toolStripButtonTempSaveToFile2_Click);
            // 
            // toolStripBtnPrint
            // 
            this.toolStripBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPrint.Image")));
            this.toolStripBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPrint.Name = "toolStripBtnPrint";
            this.toolStripBtnPrint.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPrint.Tag = "PRINT";
            this.toolStripBtnPrint.Text = "현재 전자문서를 출력 합니다.";
            this.toolStripBtnPrint.Click += new System.EventHandler(this.toolStripBtnPrint_Click);
            // 
            // toolStripSeparatorFrontMovePage
            // 
            this.toolStripSeparatorFrontMovePage.Name = "toolStripSeparatorFrontMovePage";
            this.toolStripSeparatorFrontMovePage.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparatorFrontMovePage.Tag = "SEPARATOR_FRONT_MOVE_PAGE";
            // 
            // toolStripBtnFistPage
            // 
            this.toolStripBtnFistPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnFistPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnFistPage.Image")));
            this.toolStripBtnFistPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnFistPage.Name = "toolStripBtnFistPage";
            this.toolStripBtnFistPage.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnFistPage.Tag = "FIRST_PAGE";
            this.toolStripBtnFistPage.Text = "처음 페이지로 이동 합니다.";
            this.toolStripBtnFistPage.Click += new System.EventHandler(this.toolStripBtnFistPage_Click);
            // 
            // toolStripBtnPrevPage
            // 
            this.toolStripBtnPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPrevPage.Image")));
            this.toolStripBtnPrevPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPrevPage.Name = "toolStripBtnPrevPage";
            this.toolStripBtnPrevPage.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPrevPage.Tag = "PREV_PAGE";
            this.toolStripBtnPrevPage.Text = "이전 페이지로 이동 합니다.";
            this.toolStripBtnPrevPage.Click += new System.EventHandler(this.toolStripBtnPrevPage_Click);
            // 
            // toolStripTextBoxPageIndex
            // 
            this.toolStripTextBoxPageIndex.Name = "toolStripTextBoxPageIndex";
            this.toolStripTextBoxPageIndex.Size = new System.Drawing.Size(80, 25);
            this.toolStripTextBoxPageIndex.Tag = "CURR_PAGE";
            this.toolStripTextBoxPageIndex.Leave += new System.EventHandler(this.toolStripTextBoxPageIndex_Leave);
            this.toolStripTextBoxPageIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripTextBoxPageIndex_KeyPress);
            // 
            // toolStripTextBoxTotalPages
            // 
            this.toolStripTextBoxTotalPages.AutoSize = false;
            this.toolStripTextBoxTotalPages.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripTextBoxTotalPages.Name = "toolStripTextBoxTotalPages";
            this.toolStripTextBoxTotalPages.Size = new System.Drawing.Size(90, 22);
            this.toolStripTextBoxTotalPages.Tag = "TOTAL_PAGE";
            // 
            // toolStripBtnNextPage
            // 
            this.toolStripBtnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnNextPage.Image")));
            this.toolStripBtnNextPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnNextPage.Name = "toolStripBtnNextPage";
            this.toolStripBtnNextPage.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnNextPage.Tag = "NEXT_PAGE";
            this.toolStripBtnNextPage.Text = "다음 페이지로 이동 합니다.";
            this.toolStripBtnNextPage.Click += new System.EventHandler(this.toolStripBtnNextPage_Click);
            // 
            // toolStripBtnLastPage
            // 
            this.toolStripBtnLastPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnLastPage.Image")));
            this.toolStripBtnLastPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnLastPage.Name = "toolStripBtnLastPage";
            this.toolStripBtnLastPage.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnLastPage.Tag = "LAST_PAGE";
            this.toolStripBtnLastPage.Text = "마지막 페이지로 이동 합니다.";
            this.toolStripBtnLastPage.Click += new System.EventHandler(this.toolStripBtnLastPage_Click);
            // 
            // toolStripSeparatorFrontZoom
            // 
            this.toolStripSeparatorFrontZoom.Name = "toolStripSeparatorFrontZoom";
            this.toolStripSeparatorFrontZoom.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparatorFrontZoom.Tag = "SEPARATOR_FRONT_ZOOM";
            // 
            // toolStripComboBoxZoom
            // 
            this.toolStripComboBoxZoom.Name = "toolStripComboBoxZoom";
            this.toolStripComboBoxZoom.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBoxZoom.Sorted = true;
            this.toolStripComboBoxZoom.Tag = "ZOOM";
            this.toolStripComboBoxZoom.ToolTipText = "현재 전자문서의 확대 축소를 지정 합니다.";
            this.toolStripComboBoxZoom.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxZoom_SelectedIndexChanged);
            this.toolStripComboBoxZoom.Leave += new System.EventHandler(this.toolStripComboBoxZoom_Leave);
            this.toolStripComboBoxZoom.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.toolStripComboBoxZoom_KeyPress);
            // 
            // toolStripSeparatorFrontDrawing
            // 
            this.toolStripSeparatorFrontDrawing.Name = "toolStripSeparatorFrontDrawing";
            this.toolStripSeparatorFrontDrawing.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparatorFrontDrawing.Tag = "SEPARATOR_FRONT_DRAWING";
            // 
            // toolStripBtnPen
            // 
            this.toolStripBtnPen.CheckOnClick = true;
            this.toolStripBtnPen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPen.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPen.Image")));
            this.toolStripBtnPen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPen.Name = "toolStripBtnPen";
            this.toolStripBtnPen.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPen.Tag = "DRAW_MODE";
            this.toolStripBtnPen.Text = "펜 그리기";
            this.toolStripBtnPen.ToolTipText = "현재 전자 문서에 펜도구를 이용한 그리기를 시작 합니다.";
            this.toolStripBtnPen.CheckedChanged += new System.EventHandler(this.toolStripBtnPen_CheckedChanged);
            // 
            // toolStripBtnPenConfig
            // 
            this.toolStripBtnPenConfig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPenConfig.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPenConfig.Image")));
            this.toolStripBtnPenConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPenConfig.Name = "toolStripBtnPenConfig";
            this.toolStripBtnPenConfig.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPenConfig.Tag = "DRAW_CONFIG";
            this.toolStripBtnPenConfig.Text = "펜 그리기 도구 활성화";
            this.toolStripBtnPenConfig.ToolTipText = "그리기 펜 색상 및 두께를 변경 합니다.";
            this.toolStripBtnPenConfig.Click += new System.EventHandler(this.toolStripBtnPenConfig_Click);
            // 
            // toolStripBtnPenRemoveAll
            // 
            this.toolStripBtnPenRemoveAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPenRemoveAll.Enabled = false;
            this.toolStripBtnPenRemoveAll.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPenRemoveAll.Image")));
            this.toolStripBtnPenRemoveAll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPenRemoveAll.Name = "toolStripBtnPenRemoveAll";
            this.toolStripBtnPenRemoveAll.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPenRemoveAll.Tag = "DRAW_DEL_ALL";
            this.toolStripBtnPenRemoveAll.Text = "현재 페이지의 그리기 정보 삭제";
            this.toolStripBtnPenRemoveAll.ToolTipText = "현재 페이지의 그리기 정보 삭제";
            this.toolStripBtnPenRemoveAll.Click += new System.EventHandler(this.toolStripBtnPenRemoveAll_Click);
            // 
            // toolStripBtnUndo
            // 
            this.toolStripBtnUndo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnUndo.Enabled = false;
            this.toolStripBtnUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnUndo.Image")));
            this.toolStripBtnUndo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnUndo.Name = "toolStripBtnUndo";
            this.toolStripBtnUndo.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnUndo.Tag = "DRAW_UNDO";
            this.toolStripBtnUndo.Text = "펜 그리기 취소";
            this.toolStripBtnUndo.ToolTipText = "그리기 실행 취소";
            this.toolStripBtnUndo.Click += new System.EventHandler(this.toolStripBtnUndo_Click);
            // 
            // toolStripBtnRedo
            // 
            this.toolStripBtnRedo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnRedo.Enabled = false;
            this.toolStripBtnRedo.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRedo.Image")));
            this.toolStripBtnRedo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnRedo.Name = "toolStripBtnRedo";
            this.toolStripBtnRedo.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnRedo.Tag = "DRAW_REDO";
            this.toolStripBtnRedo.Text = "펜 그리기 취소 다시실행";
            this.toolStripBtnRedo.ToolTipText = "다시 그리기";
            this.toolStripBtnRedo.Click += new System.EventHandler(this.toolStripBtnRedo_Click);
            // 
            // toolStripBtnDebug
            // 
            this.toolStripBtnDebug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDebug.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDebug.Image")));
            this.toolStripBtnDebug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDebug.Name = "toolStripBtnDebug";
            this.toolStripBtnDebug.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnDebug.Text = "디버그 창 활성화";
            this.toolStripBtnDebug.Click += new System.EventHandler(this.toolStripBtnDebug_Click);
            // 
            // toolStripBtnPageVeiwFocus
            // 
            this.toolStripBtnPageVeiwFocus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPageVeiwFocus.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPageVeiwFocus.Image")));
            this.toolStripBtnPageVeiwFocus.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPageVeiwFocus.Name = "toolStripBtnPageVeiwFocus";
            this.toolStripBtnPageVeiwFocus.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPageVeiwFocus.Tag = "PAGE_VIEW_FOCUS";
            this.toolStripBtnPageVeiwFocus.Text = "문서에 포커스";
            this.toolStripBtnPageVeiwFocus.Click += new System.EventHandler(this.toolStripBtnPageVeiwFocus_Click);
            // 
            // toolStripBtnRunOption
            // 
            this.toolStripBtnRunOption.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnRunOption.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRunOption.Image")));
            this.toolStripBtnRunOption.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnRunOption.Name = "toolStripBtnRunOption";
            this.toolStripBtnRunOption.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnRunOption.Text = "실행옵션 설정";
            this.toolStripBtnRunOption.Visible = false;
            this.toolStripBtnRunOption.Click += new System.EventHandler(this.toolStripBtnRunOption_Click);
            // 
            // toolStripBtnDualViewer
            // 
            this.toolStripBtnDualViewer.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDualViewer.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDualViewer.Image")));
            this.toolStripBtnDualViewer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDualViewer.Name = "toolStripBtnDualViewer";
            this.toolStripBtnDualViewer.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnDualViewer.Tag = "DUAL_VIEWER";
            this.toolStripBtnDualViewer.Text = "toolStripButton1";
            this.toolStripBtnDualViewer.ToolTipText = "DualViewer";
            this.toolStripBtnDualViewer.Visible = false;
            this.toolStripBtnDualViewer.Click += new System.EventHandler(this.toolStripBtnDualViewer_Click);
            // 
            // toolStripBtnDualViewerToActivateControls
            // 
            this.toolStripBtnDualViewerToActivateControls.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDualViewerToActivateControls.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDualViewerToActivateControls.Image")));
            this.toolStripBtnDualViewerToActivateControls.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDualViewerToActivateControls.Name = "toolStripBtnDualViewerToActivateControls";
            this.toolStripBtnDualViewerToActivateControls.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnDualViewerToActivateControls.Text = "복제 모니터에 컨트롤 활성화";
            this.toolStripBtnDualViewerToActivateControls.Visible = false;
            this.toolStripBtnDualViewerToActivateControls.Click += new System.EventHandler(this.toolStripBtnDualViewerToActivateControls_Click);
            // 
            // toolStripBtnInfomation
            // 
            this.toolStripBtnInfomation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnInfomation.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnInfomation.Image")));
            this.toolStripBtnInfomation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnInfomation.Name = "toolStripBtnInfomation";
            this.toolStripBtnInfomation.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnInfomation.Tag = "INFOMATION";
            this.toolStripBtnInfomation.Text = "제품정보";
            this.toolStripBtnInfomation.Click += new System.EventHandler(this.toolStripBtnInfomation_Click);
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnOpen,
            this.toolStripButtonSaveToServer,
            this.toolStripButtonTempSaveToServer,
            this.toolStripButtonSaveToFile,
            this.toolStripButtonTempSaveToFile,
            this.toolStripButtonTempSaveToFile2,
            this.toolStripBtnPrint,
            this.toolStripSeparatorFrontMovePage,
            this.toolStripBtnFistPage,
            this.toolStripBtnPrevPage,
            this.toolStripTextBoxPageIndex,
            this.toolStripTextBoxTotalPages,
            this.toolStripBtnNextPage,
            this.toolStripBtnLastPage,
            this.toolStripSeparatorFrontZoom,
            this.toolStripComboBoxZoom,
            this.toolStripSeparatorFrontDrawing,
            this.toolStripBtnPen,
            this.toolStripBtnPenEraser,
            this.toolStripBtnReLoadPenDrawingData,
            this.toolStripButtonSaveToDrawingFile,
            this.toolStripSeparatorFrontPenConfig,
            this.toolStripBtnPenConfig,
            this.toolStripBtnPenRemoveAll,
            this.toolStripBtnPenRemoveAllPage,
            this.toolStripBtnPageVeiwFocus,
            this.toolStripBtnUndo,
            this.toolStripBtnRedo,
            this.toolStripBtnDebug,
            this.toolStripBtnRunOption,
            this.toolStripBtnDualViewer,
            this.toolStripBtnDirectSignDeleteMode,
            this.toolStripBtnDualViewerToActivateControls,
            this.toolStripDropDownBtnInsertPage,
            this.toolStripBtnRecord,
            this.toolStripBtnInfomation});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(1024, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "DORLERIO e-Form Viewer Toolbar";
            this.toolStrip.KeyDown += new System.Windows.Forms.KeyEventHandler(this.toolStrip_KeyDown);
            this.toolStrip.MouseEnter += new System.EventHandler(this.toolStrip_MouseEnter);
            // 
            // toolStripBtnPenEraser
            // 
            this.toolStripBtnPenEraser.CheckOnClick = true;
            this.toolStripBtnPenEraser.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPenEraser.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPenEraser.Image")));
            this.toolStripBtnPenEraser.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPenEraser.Name = "toolStripBtnPenEraser";
            this.toolStripBtnPenEraser.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPenEraser.Tag = "ERASER_MODE";
            this.toolStripBtnPenEraser.Text = "toolStripButton1";
            this.toolStripBtnPenEraser.ToolTipText = "현재 전자 문서에 펜 지우개 모드를 시작합니다.";
            this.toolStripBtnPenEraser.CheckedChanged += new System.EventHandler(this.toolStripBtnPenEraser_CheckedChanged);
            // 
            // toolStripBtnReLoadPenDrawingData
            // 
            this.toolStripBtnReLoadPenDrawingData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnReLoadPenDrawingData.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnReLoadPenDrawingData.Image")));
            this.toolStripBtnReLoadPenDrawingData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnReLoadPenDrawingData.Name = "toolStripBtnReLoadPenDrawingData";
            this.toolStripBtnReLoadPenDrawingData.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnReLoadPenDrawingData.Tag = "PENDRAWING_RELOAD";
            this.toolStripBtnReLoadPenDrawingData.Text = "작성 전자문서의 그리기 정보를 파일 다시 로드 합니다.";
            this.toolStripBtnReLoadPenDrawingData.ToolTipText = "작성 전자문서의 그리기 정보를 다시 로드 합니다.";
            this.toolStripBtnReLoadPenDrawingData.Visible = false;
            this.toolStripBtnReLoadPenDrawingData.Click += new System.EventHandler(this.toolStripBtnReLoadPenDrawingData_Click);
            // 
            // toolStripButtonSaveToDrawingFile
            // 
            this.toolStripButtonSaveToDrawingFile.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonSaveToDrawingFile.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSaveToDrawingFile.Image")));
            this.toolStripButtonSaveToDrawingFile.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSaveToDrawingFile.Name = "toolStripButtonSaveToDrawingFile";
            this.toolStripButtonSaveToDrawingFile.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonSaveToDrawingFile.Tag = "PENDRAWING_SAVE";
            this.toolStripButtonSaveToDrawingFile.Text = "toolStripButton1";
            this.toolStripButtonSaveToDrawingFile.ToolTipText = "작성 전자문서의 그리기 정보를 파일 저장 합니다.";
            this.toolStripButtonSaveToDrawingFile.Visible = false;
            this.toolStripButtonSaveToDrawingFile.Click += new System.EventHandler(this.toolStripButtonSaveToDrawingFile_Click);
            // 
            // toolStripSeparatorFrontPenConfig
            // 
            this.toolStripSeparatorFrontPenConfig.Name = "toolStripSeparatorFrontPenConfig";
            this.toolStripSeparatorFrontPenConfig.Size = new System.Drawing.Size(6, 25);
            this.toolStripSeparatorFrontPenConfig.Tag = "SEPARATOR_FRONT_PEN_CONFIG";
            // 
            // toolStripBtnPenRemoveAllPage
            // 
            this.toolStripBtnPenRemoveAllPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnPenRemoveAllPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnPenRemoveAllPage.Image")));
            this.toolStripBtnPenRemoveAllPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnPenRemoveAllPage.Name = "toolStripBtnPenRemoveAllPage";
            this.toolStripBtnPenRemoveAllPage.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnPenRemoveAllPage.Tag = "DRAW_DEL_ALL_PAGE";
            this.toolStripBtnPenRemoveAllPage.Text = "모든 페이지의 그리기 정보 삭제";
            this.toolStripBtnPenRemoveAllPage.ToolTipText = "모든 페이지의 그리기 정보 삭제";
            this.toolStripBtnPenRemoveAllPage.Click += new System.EventHandler(this.toolStripBtnPenRemoveAllPage_Click);
            // 
            // toolStripBtnDirectSignDeleteMode
            // 
            this.toolStripBtnDirectSignDeleteMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnDirectSignDeleteMode.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnDirectSignDeleteMode.Image")));
            this.toolStripBtnDirectSignDeleteMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnDirectSignDeleteMode.Name = "toolStripBtnDirectSignDeleteMode";
            this.toolStripBtnDirectSignDeleteMode.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnDirectSignDeleteMode.Text = "toolStripButton1";
            this.toolStripBtnDirectSignDeleteMode.ToolTipText = "DirectSignDeleteMode";
            this.toolStripBtnDirectSignDeleteMode.Visible = false;
            this.toolStripBtnDirectSignDeleteMode.Click += new System.EventHandler(this.toolStripBtnDirectSignDeleteMode_Click);
            // 
            // toolStripDropDownBtnInsertPage
            // 
            this.toolStripDropDownBtnInsertPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownBtnInsertPage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnInsertAttach,
            this._toolStripSeparatorTop,
            this._toolStripSeparatorBottom,
            this.toolStripBtnDeleteAttach});
            this.toolStripDropDownBtnInsertPage.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownBtnInsertPage.Image")));
            this.toolStripDropDownBtnInsertPage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownBtnInsertPage.Name = "toolStripDropDownBtnInsertPage";
            this.toolStripDropDownBtnInsertPage.Size = new System.Drawing.Size(29, 22);
            this.toolStripDropDownBtnInsertPage.Tag = "PAGE_ATTACH";
            this.toolStripDropDownBtnInsertPage.Text = "첨지 추가";
            this.toolStripDropDownBtnInsertPage.Visible = false;
            this.toolStripDropDownBtnInsertPage.VisibleChanged += new System.EventHandler(this.toolStripDropDownBtnInsertPage_VisibleChanged);
            // 
            // toolStripBtnInsertAttach
            // 
            this.toolStripBtnInsertAttach.Name = "toolStripBtnInsertAttach";
            this.toolStripBtnInsertAttach.Size = new System.Drawing.Size(166, 22);
            this.toolStripBtnInsertAttach.Text = "첨지 추가";
            this.toolStripBtnInsertAttach.Click += new System.EventHandler(this.toolStripBtnInsertAttach_Click);
            // 
            // _toolStripSeparatorTop
            // 
            this._toolStripSeparatorTop.Name = "_toolStripSeparatorTop";
            this._toolStripSeparatorTop.Size = new System.Drawing.Size(163, 6);
            this._toolStripSeparatorTop.Visible = false;
            // 
            // _toolStripSeparatorBottom
            // 
            this._toolStripSeparatorBottom.Name = "_toolStripSeparatorBottom";
            this._toolStripSeparatorBottom.Size = new System.Drawing.Size(163, 6);
            this._toolStripSeparatorBottom.Visible = false;
            // 
            // toolStripBtnDeleteAttach
            // 
            this.toolStripBtnDeleteAttach.Name = "toolStripBtnDeleteAttach";
            this.toolStripBtnDeleteAttach.Size = new System.Drawing.Size(166, 22);
            this.toolStripBtnDeleteAttach.Text = "현재 페이지 삭제";
            this.toolStripBtnDeleteAttach.Click += new System.EventHandler(this.toolStripBtnDeleteAttach_Click);
            // 
            // toolStripBtnRecord
            // 
            this.toolStripBtnRecord.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnRecord.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnRecord.Image")));
            this.toolStripBtnRecord.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtnRecord.Name = "toolStripBtnRecord";
            this.toolStripBtnRecord.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnRecord.Text = "음성녹음을 시작합니다.";
            this.toolStripBtnRecord.Visible = false;
            this.toolStripBtnRecord.Click += new System.EventHandler(this._toolStripBtnRecord_Click);
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._toolStripMenuItemPen,
            this._toolStripMenuItemCurrentPageDelete});
            this._contextMenuStrip.Name = "_contextMenuStrip";
            this._contextMenuStrip.Size = new System.Drawing.Size(167, 48);
            this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
            // 
            // _toolStripMenuItemPen
            // 
            this._toolStripMenuItemPen.CheckOnClick = true;
            this._toolStripMenuItemPen.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripMenuItemPen.Image")));
            this._toolStripMenuItemPen.Name = "_toolStripMenuItemPen";
            this._toolStripMenuItemPen.Size = new System.Drawing.Size(166, 22);
            this._toolStripMenuItemPen.Text = "그리기 모드 설정";
            this._toolStripMenuItemPen.CheckedChanged += new System.EventHandler(this._toolStripMenuItemPen_CheckedChanged);
            // 
            // _toolStripMenuItemCurrentPageDelete
            // 
            this._toolStripMenuItemCurrentPageDelete.Image = ((System.Drawing.Image)(resources.GetObject("_toolStripMenuItemCurrentPageDelete.Image")));
            this._toolStripMenuItemCurrentPageDelete.Name = "_toolStripMenuItemCurrentPageDelete";
            this._toolStripMenuItemCurrentPageDelete.Size = new System.Drawing.Size(166, 22);
            this._toolStripMenuItemCurrentPageDelete.Text = "현재 페이지 삭제";
            this._toolStripMenuItemCurrentPageDelete.Click += new System.EventHandler(this._toolStripMenuItemCurrentPageDelete_Click);
            // 
            // _btnPrevPage
            // 
            this._btnPrevPage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this._btnPrevPage.Enabled = false;
            this._btnPrevPage.Image = ((System.Drawing.Image)(resources.GetObject("_btnPrevPage.Image")));
            this._btnPrevPage.Location = new System.Drawing.Point(2, 317);
            this._btnPrevPage.Name = "_btnPrevPage";
            this._btnPrevPage.Size = new System.Drawing.Size(32, 85);
            this._btnPrevPage.TabIndex = 10;
            this._btnPrevPage.UseVisualStyleBackColor = true;
            this._btnPrevPage.Click += new System.EventHandler(this._btnPrevPage_Click);
            // 
            // _btnNextPage
            // 
            this._btnNextPage.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this._btnNextPage.Enabled = false;
            this._btnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("_btnNextPage.Image")));
            this._btnNextPage.Location = new System.Drawing.Point(2, 312);
            this._btnNextPage.Name = "_btnNextPage";
            this._btnNextPage.Size = new System.Drawing.Size(32, 85);
            this._btnNextPage.TabIndex = 11;
            this._btnNextPage.UseVisualStyleBackColor = true;
            this._btnNextPage.Click += new System.EventHandler(this._btnNextPage_Click);
            // 
            // _panelNextPage
            // 
            this._panelNextPage.Controls.Add(this._btnNextPage);
            this._panelNextPage.Dock = System.Windows.Forms.DockStyle.Right;
            this._panelNextPage.Location = new System.Drawing.Point(988, 25);
            this._panelNextPage.Name = "_panelNextPage";
            this._panelNextPage.Size = new System.Drawing.Size(36, 700);
            this._panelNextPage.TabIndex = 12;
            this._panelNextPage.Visible = false;
            // 
            // _panelPrevPage
            // 
            this._panelPrevPage.Controls.Add(this._btnPrevPage);
            this._panelPrevPage.Dock = System.Windows.Forms.DockStyle.Left;
            this._panelPrevPage.Location = new System.Drawing.Point(0, 25);
            this._panelPrevPage.Name = "_panelPrevPage";
            this._panelPrevPage.Size = new System.Drawing.Size(36, 700);
            this._panelPrevPage.TabIndex = 13;
            this._panelPrevPage.Visible = false;
            // 
            // viewer
            // 
            this.viewer.AutoScroll = true;
            this.viewer.AutoScrollMargin = new System.Drawing.Size(5, 5);
            this.viewer.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.viewer.ContextMenuStrip = this._contextMenuStrip;
            this.viewer.CurrentRequiredPageIndex = -1;
            this.viewer.DefaultValueClear = false;
            this.viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer.ExternalControlDefinedPath = null;
            this.viewer.FormCompression = false;
            this.viewer.FormDocument = null;
            this.viewer.IsViewInitialized = false;
            this.viewer.Location = new System.Drawing.Point(36, 25);
            this.viewer.Margin = new System.Windows.Forms.Padding(6);
            this.viewer.Name = "viewer";
            this.viewer.PageHorizontalAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.viewer.PopupSignImageToDesignSize = false;
            this.viewer.RestorePenDrawing = true;
            this.viewer.RunAsConsole = false;
            this.viewer.RunAsRepositoryV2 = false;
            this.viewer.sCryptoKey = null;
            this.viewer.Size = new System.Drawing.Size(952, 700);
            this.viewer.TabIndex = 1;
            this.viewer.Click += new System.EventHandler(this.viewer_Click);
            // 
            // AxViewerCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.viewer);
            this.Controls.Add(this._panelPrevPage);
            this.Controls.Add(this._panelNextPage);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.Name = "AxViewerCtrl";
            this.Size = new System.Drawing.Size(1024, 750);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this._contextMenuStrip.ResumeLayout(false);
            this._panelNextPage.ResumeLayout(false);
            this._panelPrevPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
