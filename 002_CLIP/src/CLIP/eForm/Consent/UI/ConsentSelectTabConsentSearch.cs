/*
 * Lets a user search consent forms by category and keyword, lists the matches in a grid, and opens
 * a chosen form for preview. On Load it finds the host's main interface and command controller,
 * builds the consent and hospital web service clients from plugin URLs, then fills the two combo
 * boxes and defines the grid columns. The search button, or Enter in the keyword box, sends the
 * selected category code and a keyword wrapped in % signs to the consent service and binds the
 * returned rows. A double click on a row, whether raised by the grid or detected from two clicks
 * inside the timer's 500 ms window, checks the form, sets the complete-save button, builds the
 * preview and starts the dual view. A right click on a selected row offers to add that form to the
 * user's set through the hospital service. Searching depends on Load having run first, because the
 * service clients stay null until then.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using CLIP.eForm.Consent.UI.ConsentSvcRef;

namespace CLIP.eForm.Consent.UI
{
    public class ConsentSelectTabConsentSearch : UserControl
    {
        private TextBox textBoxConsentSearchKeyWord;
        private Panel panelOfTop;
        private DataGridView dataGridViewConsentSelectResult;
        private ComboBox comboBoxConsentType;
        private ComboBox comboBoxConsentSubType;
        private Button buttonConsentSelect;
        /// <summary>
        /// Created in the Load handler from the consent service URL; used for the category lists
        /// and the form search, so it is null before Load.
        /// </summary>
        private ConsentSvcRef.ConsentSvcSoapClient consentWebService = null;
        /// <summary>
        /// Created in the Load handler; used only when a form is added to the user's set from the
        /// context menu.
        /// </summary>
        private HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;
        /// <summary>
        /// Host interface and command controller; Load fills them, and the preview handlers fetch
        /// them again if they are still null.
        /// </summary>
        private IConsentMain consentMain = null;
        private ConsentCommandCtrl commandControl = null;
        /// <summary>
        /// Runs the two-click double-click detection; its Tag holds "run" while a first click waits
        /// for a second, and "stop" otherwise.
        /// </summary>
        private Timer grdClickTimer = new Timer();
        private IContainer components = null;

        public ConsentSelectTabConsentSearch()
        {
            InitializeComponent();
            // A second click within 500 ms of the first counts as a double click. After that the
            // tick resets the state.
            grdClickTimer.Interval = 500;
            grdClickTimer.Tag = "stop";
            grdClickTimer.Tick += new EventHandler(grdTimer_Tick);
        }

        /// <summary>
        /// Returns early in the designer, so design-time rendering never touches the host lookups
        /// or the web services. At run time the service clients must exist before the combo
        /// initialisers call them.
        /// </summary>
        private void ConsentSelectTabConsentSearch_Load(object sender, EventArgs e)
        {
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) return;

            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            InitComboBoxConsentType();
            InitDataGrid();
        }

        /// <summary>
        /// Also hooks CellDoubleClick here, in addition to the manual detection driven by the Click
        /// handler.
        /// </summary>
        private void InitDataGrid()
        {
            this.dataGridViewConsentSelectResult.AllowUserToAddRows = false;
            this.dataGridViewConsentSelectResult.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewConsentSelectResult_CellDoubleClick);

            // The property names passed here (formName, formCd, formRid and so on) match the
            // ConsentFormListVO members read elsewhere in this control. Only the first two calls
            // pass true for the fourth argument.
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "동의서명", "formName", true, 250, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "동의서 코드", "formCd", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "동의서 고유코드", "consentMstRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "생성자 아이디", "createUserId", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "생성자 아이디", "createUserName", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "생성자 아이디", "createDatetime", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "OCRTAG", "ocrTag", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "환자번호", "pid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "내원일", "inDd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "ordtype", "ordType", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "ordDeptCd", "ordDeptCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "cretNo", "cretNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "opRsrvNo", "opRsrvNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "patientName", "patientName", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "consentState", "consentState", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "consentStateEng", "consentStateEng", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "formGuid", "formGuid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "formRid", "formRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "printOnly", "printOnly", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "printCnt", "printCnt", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "ocrTagPrntYn", "ocrTagPrntYn", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "formPrntNm", "formPrntNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "certUseYn", "certUseYn", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "opDiagNm", "opDiagNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "opNm", "opNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "userDrFlag", "userDrFlag", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "linkFormCd", "linkFormCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewConsentSelectResult, "jinjeongCd", "jinjeongCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// The type combo is bound to a one-element array holding category "F", so it always shows
        /// that single entry. The sub-type combo is then loaded using the institution code from
        /// ConsentExecuteInfo as its parent value.
        /// </summary>
        private void InitComboBoxConsentType()
        {
            CategoryForDropdownVO[] items = this.consentWebService.GetCategoryForDropdown(consentMain.ConsentExecuteInfo["dutinstcd"]);

            CategoryForDropdownVO[] fixNewValue;
            CategoryForDropdownVO addNewCategory = new CategoryForDropdownVO();
            addNewCategory.CategoryId = "F";
            addNewCategory.CategoryName = "전체";
            fixNewValue = new CategoryForDropdownVO[1] { addNewCategory };

            this.comboBoxConsentType.DisplayMember = "CategoryName";
            this.comboBoxConsentType.ValueMember = "CategoryId";
            // Setting DisplayMember and ValueMember before DataSource makes SelectedValue return
            // CategoryId as soon as the binding takes place.
            this.comboBoxConsentType.DataSource = fixNewValue;

            InitComboBoxConsentSubType(consentMain.ConsentExecuteInfo["dutinstcd"]);
        }

        private void comboBoxConsentType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clears and disables the sub-type combo when the type value is "CATE_ALL". Otherwise it
        /// enables the combo and reloads it with the selected value as the parent.
        /// </summary>
        private void SetSubConsentTypeDataToComboBox()
        {
            string selectedValue = this.comboBoxConsentType.SelectedValue.ToString();
            if (selectedValue.Equals("CATE_ALL"))
            {
                this.comboBoxConsentSubType.DataSource = null;
                this.comboBoxConsentSubType.Enabled = false;
            }
            else
            {
                this.comboBoxConsentSubType.Enabled = true;
                InitComboBoxConsentSubType(selectedValue);
            }
        }

        /// <summary>
        /// Asks the service for the children of parentValue and binds them. The owner-draw handlers
        /// later cast DataSource back to CategoryForDropdownVO[].
        /// </summary>
        void InitComboBoxConsentSubType(string parentValue)
        {
            CategoryForDropdownVO[] items = this.consentWebService.GetCategoryForDropdown(parentValue);

            this.comboBoxConsentSubType.DisplayMember = "CategoryName";
            this.comboBoxConsentSubType.ValueMember = "CategoryId";
            this.comboBoxConsentSubType.DataSource = items;
        }

        private void textBoxConsentSearchKeyWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // PerformClick sends Enter through the same click handler as the button, so the
                // disable and re-enable logic still applies.
                this.buttonConsentSelect.PerformClick();
            }
        }

        private void buttonConsentSelect_Click(object sender, EventArgs e)
        {
            // The button is disabled and DoEvents lets it repaint before the blocking service call
            // starts. The finally block enables it again even if the search throws.
            this.buttonConsentSelect.Enabled = false;
            Application.DoEvents();
            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
            ConsentCommandCtrl commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // Host preview parameters are cleared before every search.
            consentMain.preParamClean();

            try
            {
                this.GetConsentBySearch();
            }
            finally
            {
                this.buttonConsentSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the sub-type code when one is selected and falls back to the type combo otherwise.
        /// For example, with no sub-type value it uses "F". The cursor shows a wait state for the
        /// whole call and the finally block puts it back.
        /// </summary>
        private void GetConsentBySearch()
        {
            Cursor current = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string emrCode = string.Empty;
                if (comboBoxConsentSubType.SelectedValue == null)
                {
                    emrCode = comboBoxConsentType.SelectedValue.ToString();
                }
                else
                {
                    emrCode = comboBoxConsentSubType.SelectedValue.ToString();
                }
                string keyWord = string.Empty;
                // The keyword is wrapped for a pattern match, so "abc" becomes "%abc%" and an
                // empty box gives "%%".
                keyWord = "%" + this.textBoxConsentSearchKeyWord.Text + "%";
                // For the two codes EMA_031 and EMA_032, an empty keyword ("%%") shows a prompt
                // and no query is sent.
                if ((emrCode.Equals("EMA_031") || emrCode.Equals("EMA_032")) && keyWord.Trim().Equals("%%"))
                {
                    MessageBox.Show("과 또는 검색어를 입력해주세요.");
                    return;
                }
                ConsentFormListVO[] consentList = this.consentWebService.GetConsentBySearch(emrCode, keyWord, consentMain.ConsentExecuteInfo["dutinstcd"]);

                // A null result leaves the grid bound to the previous results.
                if (consentList == null)
                    return;

                // The SortableBindingList wrapper lets the grid sort on column headers.
                // DataBoundItem later returns these same VO instances.
                this.dataGridViewConsentSelectResult.DataSource = new SortableBindingList<ConsentFormListVO>(consentList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.Cursor = current;
            }
        }

        private void dataGridViewConsentSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Fetches the host references lazily in case this handler runs before Load has stored
            // them.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // A row index of -1 means the column header was double-clicked, so nothing opens.
            if (e.RowIndex < 0)
                return;

            ConsentSvcRef.ConsentFormListVO vo = this.GetCurrentConsentSearchVO(e.RowIndex);

            //수술동의서 체크로직
            if (!this.consentMain.checkOperationDocument(vo.formCd))
            {
                return;
            }

            //원격진료_전자서명을 위한 코드
            string CMP_SET = ConsentMainControl.SETTING_DATA["ELECTR_CMP"];

            // Outpatient visits ("O") enable complete-save only when ELECTR_CMP is "Y"; otherwise
            // the button's current state is left as it was. For other visit types it is enabled
            // only when the setting is "Y" and the user's job kind code starts with "03", and
            // disabled in every other case. JobKindCd must have at least two characters, or
            // Substring throws.
            if (this.commandControl.CurrentTargetPatient.VisitType.Equals("O"))
            {
                if (CMP_SET.Equals("Y"))
                {
                    this.commandControl.setCompleteSaveButton(true);
                }
            }
            else
            {
                if (CMP_SET.Equals("Y") && this.commandControl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
                {
                    this.commandControl.setCompleteSaveButton(true);
                }
                else
                {
                    this.commandControl.setCompleteSaveButton(false);
                }
            }

            if (vo != null)
            {
                Cursor currentCursorShape = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                // The preview must be built before the dual view runs. Issue commands are enabled
                // only after both steps have finished.
                this.ExecutePreviewWithSelectedConsent(vo);
                this.RunConsentDualView();

                this.commandControl.SetEnableConsentIssueCommands(true);

                this.Cursor = currentCursorShape;
            }
        }

        /// <summary>
        /// Passes the request to the command controller, fetching the host references first if they
        /// are still null.
        /// </summary>
        private void RunConsentDualView()
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            this.commandControl.RunConsentDualView();
        }

        /// <summary>
        /// A menu appears only for a data row that is already selected. A new one-item menu is
        /// built on each request, and its item is wired to setItemAdd_Click.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && this.dataGridViewConsentSelectResult.Rows[e.RowIndex].Selected)
            {
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                ToolStripMenuItem it = new ToolStripMenuItem();
                it.Text = "즐겨찾기 추가";
                contextMenu.Items.Add(it);
                it.Click += new EventHandler(setItemAdd_Click);
                e.ContextMenuStrip = contextMenu;
            }
        }

        /// <summary>
        /// Reads the first selected row and sends the current user's number, the form code and the
        /// institution code to the hospital service. It then refreshes the consent set tab. The
        /// empty catch ends any exception from these calls without a message. The cursor is
        /// restored, and the confirmation box then follows.
        /// </summary>
        private void setItemAdd_Click(object sender, EventArgs e)
        {
            IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
            ConsentCommandCtrl commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            if (dataGridViewConsentSelectResult.SelectedRows.Count != 0)
            {
                Cursor current = this.Cursor;
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    ConsentFormListVO vo = GetCurrentConsentSearchVO(this.dataGridViewConsentSelectResult.SelectedRows[0].Index);
                    hospitalWebService.SetUserFormSetList(commandControl.CurrentEndUser.UserNo, vo.formCd, consentMain.ConsentExecuteInfo["dutinstcd"]);
                    consentMain.ConsentListCtrl.consentSelectTabPageConsentSetRefresh();
                }
                catch { }
                finally
                {
                    this.Cursor = current;
                }
                System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.msg_consent_set_added), string.Format(Properties.Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Returns null for a negative index, and also when the row is not bound to a
        /// ConsentFormListVO.
        /// </summary>
        private ConsentFormListVO GetCurrentConsentSearchVO(int rowIndex)
        {
            ConsentFormListVO vo = null;

            if (rowIndex < 0)
                return vo;

            vo = this.dataGridViewConsentSelectResult.Rows[rowIndex].DataBoundItem as ConsentFormListVO;

            return vo;
        }

        /// <summary>
        /// Builds the controller's current preview from the row's form fields and the current user.
        /// The master id is fixed at "-1", the reissue and rewrite ids at 0, and the state strings
        /// are left empty, rather than taken from the row. Next it sets the document name on the
        /// patient panel and asks the controller to render the preview.
        /// </summary>
        private void ExecutePreviewWithSelectedConsent(ConsentFormListVO vo)
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            Cursor current = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                commandControl.CurrentPreviewConsent = new PreviewConsent()
                {
                    formRid = vo.formRid.ToString(),
                    formGuid = vo.formGuid,
                    formCd = vo.formCd.ToString(),
                    FormName = vo.formName,
                    formPrintName = vo.formPrntNm,
                    prntCnt = vo.printCnt, 
                    consentMstRid = "-1",
                    consentState = string.Empty,
                    consentStateEngnm = string.Empty,
                    inputId = commandControl.CurrentEndUser.UserNo,
                    inputNm = commandControl.CurrentEndUser.UserName,
                    ReissueConsentMstRid = 0,
                    RewriteConsentMstRid = 0,
                    ocrtagPrntyn = vo.ocrTagPrntYn,
                    userDrFlag = vo.userDrFlag, 
                    printOnly = vo.printOnly, 
                    opDiagName = vo.opDiagNm, 
                    opName = vo.opNm, 
                    ocrCode = "",
                    drOnly = vo.DrOnly, 
                    linkFormCd = vo.linkFormCd
                };
                
                this.consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.formName);
                this.commandControl.PreviewConsent(this.consentMain);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message);
                this.consentMain.ClearPreviewConsent(true);
            }
            finally
            {
                this.Cursor = current;
            }
        }

        /// <summary>
        /// Custom drawing is needed because DrawMode is OwnerDrawFixed. An index of -1 (the empty
        /// edit area) gets only the background and focus rectangle. The text comes from
        /// CategoryName, by casting DataSource back to the bound array, and is drawn 2.34 pixels
        /// below the top of the item.
        /// </summary>
        private void comboBoxConsentType_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null) return;

            // Background
            e.DrawBackground();

            // Bounds check
            if (e.Index >= 0)
            {
                // Pens and Brushes
                Graphics g = e.Graphics;
                Color textColor = e.ForeColor;
                // Selected items use the system highlight colour; all others use the event's back
                // colour. The using blocks dispose both brushes after each item is drawn.
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                    new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
                using (Brush textBrush = new SolidBrush(textColor))
                {
                    g.FillRectangle(backgroundBrush, e.Bounds);
                    g.DrawString(((ConsentSvcRef.CategoryForDropdownVO[])cb.DataSource)[e.Index].CategoryName, e.Font, textBrush, e.Bounds.X, e.Bounds.Y + 2.34f);
                }
            }

            // Draw Focus Rectangle if appropriate
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Sets a fixed item height of 20 pixels for this combo.
        /// </summary>
        private void comboBoxConsentType_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Same drawing as the type combo, applied to the sub-type list. It depends on DataSource
        /// being a CategoryForDropdownVO[] whenever an item index is 0 or higher.
        /// </summary>
        private void comboBoxConsentSubType_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null) return;

            // Background
            e.DrawBackground();

            // Bounds check
            if (e.Index >= 0)
            {
                // Pens and Brushes
                Graphics g = e.Graphics;
                Color textColor = e.ForeColor;
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                    new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
                using (Brush textBrush = new SolidBrush(textColor))
                {
                    g.FillRectangle(backgroundBrush, e.Bounds);
                    g.DrawString(((ConsentSvcRef.CategoryForDropdownVO[])cb.DataSource)[e.Index].CategoryName, e.Font, textBrush, e.Bounds.X, e.Bounds.Y + 2.34f);
                }
            }

            // Draw Focus Rectangle if appropriate
            e.DrawFocusRectangle();
        }

        private void comboBoxConsentSubType_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// The first click starts the timer and marks it "run". A second click before the 500 ms
        /// tick resets the timer and treats the first selected row as a double click. For example,
        /// clicks at 0 ms and 300 ms open the form, while clicks at 0 ms and 600 ms count as two
        /// single first clicks.
        /// </summary>
        private void dataGridViewConsentSelectResult_Click(object sender, EventArgs e)
        {
            if (grdClickTimer.Tag.ToString().Equals("run"))
            {
                this.grdTimer_Tick(null, null);

                // 수동으로 더블클릭 이벤트 발생
                if (this.dataGridViewConsentSelectResult.SelectedRows.Count > 0)
                    this.dataGridViewConsentSelectResult_DoubleClickProcessor(this.dataGridViewConsentSelectResult.SelectedRows[0].Index);
            }
            else
            {
                grdClickTimer.Start();
                grdClickTimer.Tag = "run";
            }
        }

        /// <summary>
        /// Stops the timer and clears the pending-click mark. The Click handler also calls it
        /// directly to reset the state after a detected double click.
        /// </summary>
        private void grdTimer_Tick(object sender, EventArgs e)
        {
            grdClickTimer.Stop();
            grdClickTimer.Tag = "stop";
        }
        
        /// <summary>
        /// Runs the same steps as the CellDoubleClick handler for a given row index: the
        /// operation-document check, the complete-save button rules, the preview, the dual view,
        /// and enabling the issue commands.
        /// </summary>
        private void dataGridViewConsentSelectResult_DoubleClickProcessor(int row)
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            if (row < 0)
                return;

            ConsentSvcRef.ConsentFormListVO vo = this.GetCurrentConsentSearchVO(row);

            //수술동의서 체크로직
            if (!this.consentMain.checkOperationDocument(vo.formCd))
            {
                return;
            }

            #region 원격진료_전자서명 관련
            //원격진료_전자서명을 위한 코드
            string CMP_SET = ConsentMainControl.SETTING_DATA["ELECTR_CMP"];

            if (this.commandControl.CurrentTargetPatient.VisitType.Equals("O"))
            {
                if (CMP_SET.Equals("Y"))
                {
                    this.commandControl.setCompleteSaveButton(true);
                }
            }
            else
            {
                if (CMP_SET.Equals("Y") && this.commandControl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
                {
                    this.commandControl.setCompleteSaveButton(true);
                }
                else
                {
                    this.commandControl.setCompleteSaveButton(false);
                }
            }
            #endregion

            if (vo != null)
            {
                Cursor currentCursorShape = this.Cursor;
                this.Cursor = Cursors.WaitCursor;

                this.ExecutePreviewWithSelectedConsent(vo);
                this.RunConsentDualView();

                this.commandControl.SetEnableConsentIssueCommands(true);

                this.Cursor = currentCursorShape;
            }
        }

        /// <summary>
        /// Disposes the designer components container when disposing is true, then disposes the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout code. The top panel holds both combos, the keyword box and the button.
        /// The grid is anchored on all four sides so it resizes with the control. Suspend and
        /// resume calls, and BeginInit and EndInit, surround the setup so layout and grid
        /// initialisation run once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxConsentSearchKeyWord = new TextBox();
            this.panelOfTop = new Panel();
            this.comboBoxConsentType = new ComboBox();
            this.comboBoxConsentSubType = new ComboBox();
            this.buttonConsentSelect = new Button();
            this.dataGridViewConsentSelectResult = new DataGridView();
            this.panelOfTop.SuspendLayout();
            ((ISupportInitialize)this.dataGridViewConsentSelectResult).BeginInit();
            this.SuspendLayout();
            // 
            // textBoxConsentSearchKeyWord
            // 
            this.textBoxConsentSearchKeyWord.Location = new Point(5, 30);
            this.textBoxConsentSearchKeyWord.Margin = new Padding(0);
            this.textBoxConsentSearchKeyWord.Name = "textBoxConsentSearchKeyWord";
            this.textBoxConsentSearchKeyWord.Size = new Size(200, 21);
            this.textBoxConsentSearchKeyWord.TabIndex = 32;
            this.textBoxConsentSearchKeyWord.KeyDown += new KeyEventHandler(this.textBoxConsentSearchKeyWord_KeyDown);
            // 
            // panelOfTop
            // 
            this.panelOfTop.Controls.Add(this.comboBoxConsentType);
            this.panelOfTop.Controls.Add(this.comboBoxConsentSubType);
            this.panelOfTop.Controls.Add(this.buttonConsentSelect);
            this.panelOfTop.Controls.Add(this.textBoxConsentSearchKeyWord);
            this.panelOfTop.Dock = DockStyle.Top;
            this.panelOfTop.Location = new Point(0, 0);
            this.panelOfTop.Name = "panelOfTop";
            this.panelOfTop.Padding = new Padding(0, 5, 0, 0);
            this.panelOfTop.Size = new Size(826, 55);
            this.panelOfTop.TabIndex = 36;
            // 
            // comboBoxConsentType
            // 
            this.comboBoxConsentType.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxConsentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxConsentType.DropDownWidth = 120;
            this.comboBoxConsentType.FormattingEnabled = true;
            this.comboBoxConsentType.Location = new Point(5, 5);
            this.comboBoxConsentType.Name = "comboBoxConsentType";
            this.comboBoxConsentType.Size = new Size(90, 22);
            this.comboBoxConsentType.TabIndex = 36;
            this.comboBoxConsentType.DrawItem += new DrawItemEventHandler(this.comboBoxConsentType_DrawItem);
            this.comboBoxConsentType.MeasureItem += new MeasureItemEventHandler(this.comboBoxConsentType_MeasureItem);
            this.comboBoxConsentType.SelectedIndexChanged += new EventHandler(this.comboBoxConsentType_SelectedIndexChanged);
            // 
            // comboBoxConsentSubType
            // 
            this.comboBoxConsentSubType.DrawMode = DrawMode.OwnerDrawFixed;
            this.comboBoxConsentSubType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxConsentSubType.DropDownWidth = 240;
            this.comboBoxConsentSubType.FormattingEnabled = true;
            this.comboBoxConsentSubType.Location = new Point(100, 5);
            this.comboBoxConsentSubType.MaxDropDownItems = 20;
            this.comboBoxConsentSubType.Name = "comboBoxConsentSubType";
            this.comboBoxConsentSubType.Size = new Size(160, 22);
            this.comboBoxConsentSubType.TabIndex = 34;
            this.comboBoxConsentSubType.DrawItem += new DrawItemEventHandler(this.comboBoxConsentSubType_DrawItem);
            this.comboBoxConsentSubType.MeasureItem += new MeasureItemEventHandler(this.comboBoxConsentSubType_MeasureItem);
            // 
            // buttonConsentSelect
            // 
            this.buttonConsentSelect.Location = new Point(210, 29);
            this.buttonConsentSelect.Name = "buttonConsentSelect";
            this.buttonConsentSelect.Size = new Size(50, 23);
            this.buttonConsentSelect.TabIndex = 35;
            this.buttonConsentSelect.Text = "조회";
            this.buttonConsentSelect.UseVisualStyleBackColor = true;
            this.buttonConsentSelect.Click += new EventHandler(this.buttonConsentSelect_Click);
            // 
            // dataGridViewConsentSelectResult
            // 
            this.dataGridViewConsentSelectResult.AllowUserToAddRows = false;
            this.dataGridViewConsentSelectResult.AllowUserToDeleteRows = false;
            this.dataGridViewConsentSelectResult.AllowUserToResizeRows = false;
            this.dataGridViewConsentSelectResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewConsentSelectResult.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewConsentSelectResult.Location = new Point(0, 61);
            this.dataGridViewConsentSelectResult.Name = "dataGridViewConsentSelectResult";
            this.dataGridViewConsentSelectResult.ReadOnly = true;
            this.dataGridViewConsentSelectResult.RowHeadersWidth = 25;
            this.dataGridViewConsentSelectResult.RowTemplate.Height = 23;
            this.dataGridViewConsentSelectResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewConsentSelectResult.Size = new Size(826, 368);
            this.dataGridViewConsentSelectResult.TabIndex = 35;
            this.dataGridViewConsentSelectResult.CellContextMenuStripNeeded += new DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewConsentSelectResult_CellContextMenuStripNeeded);
            this.dataGridViewConsentSelectResult.Click += new EventHandler(this.dataGridViewConsentSelectResult_Click);
            // 
            // ConsentSelectTabConsentSearch
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.panelOfTop);
            this.Controls.Add(this.dataGridViewConsentSelectResult);
            this.Name = "ConsentSelectTabConsentSearch";
            this.Size = new Size(826, 430);
            this.Load += new EventHandler(this.ConsentSelectTabConsentSearch_Load);
            this.panelOfTop.ResumeLayout(false);
            this.panelOfTop.PerformLayout();
            ((ISupportInitialize)this.dataGridViewConsentSelectResult).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds a category name and id in private fields that are set only by its constructor.
        /// </summary>
        private class MainCategory
        {
            private string CategoryName;
            private string CategoryId;
            public MainCategory(string CategoryName, string CategoryId)
            {
                this.CategoryName = CategoryName;
                this.CategoryId = CategoryId;
            }
        }
    }
}
