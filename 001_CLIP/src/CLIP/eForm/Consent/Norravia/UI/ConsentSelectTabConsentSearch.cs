/*
 * A WinForms user control for finding consent forms. The user picks a category from two linked
 * combo boxes, optionally types a keyword, and the matching forms are fetched from the consent web
 * service into a grid. On Load (skipped in the designer) it looks up the host IConsentMain and its
 * command controller, builds both web service clients from URLs in the plugin execute info, fills
 * the top category combo and adds the grid columns. Double-clicking a row fills a PreviewConsent
 * on the command controller, previews it, and then opens the dual view. A row context menu saves
 * the form to the user's favorites through the hospital service. Load must run before any search,
 * because the service clients are only created there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI.ConsentSvcRef;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;
using CLIP.eForm.Consent.Norravia.UI.Properties;
using CLIP.eForm.Consent.Common;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public class ConsentSelectTabConsentSearch : UserControl
    {
        #region Fields

        private TextBox textBoxConsentSearchKeyWord;
        private Panel panelOfTop;
        private DataGridView dataGridViewConsentSelectResult;
        private ComboBox comboBoxConsentType;
        private ComboBox comboBoxConsentSubType;
        private Button buttonConsentSelect;

        /// <summary>
        /// Both service clients stay null until Load builds them from the "consentSvcUrl" and
        /// "hospitalSvcUrl" entries.
        /// </summary>
        private ConsentSvcSoapClient consentWebService = null;
        private HospitalSvcSoapClient hospitalWebService = null;
        
        /// <summary>
        /// Cached host objects set in Load. RunConsentDualView and
        /// ExecutePreviewWithSelectedConsent fetch them again if they are still null.
        /// </summary>
        private IConsentMain consentMain = null;
        private ConsentCommandCtrl commandControl = null;

        private IContainer components = null;

        #endregion Fields

        #region Constructors(1)
    
        public ConsentSelectTabConsentSearch()
        {

            InitializeComponent();
            
        } // End of ctor
        #endregion Constructors

        #region Methods

            private void ConsentSelectTabConsentSearch_Load(object sender, EventArgs e)
            {
                // DesignMode can be false for a control nested inside another control in the
                // designer, so the LicenseManager usage mode is checked too. Returning here keeps
                // the designer from calling the web services.
                if (
                    this.DesignMode ||
                    System.ComponentModel.LicenseManager.UsageMode ==
                    System.ComponentModel.LicenseUsageMode.Designtime)
                {
                    return;
                }
                
                //설정사항 : consentMain 및 commandControl 로딩
                consentMain = ConsentMainControl.GetConsentMainInterface(this);
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

                this.consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);
                this.hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

                // The combo is filled before the grid. Binding its DataSource normally selects the
                // first item, which raises SelectedIndexChanged and loads the sub combo, so
                // consentWebService must already be set.
                InitComboBoxConsentType();

                InitDataGrid();

            } // End of ConsentSelectTabConsentSearch_Load

            #region Init Datagrid Method

            private void InitDataGrid()
            {
                dataGridViewConsentSelectResult.AllowUserToAddRows = false;
                // CellDoubleClick is attached here rather than in InitializeComponent, so
                // double-clicks are handled only after Load has run.
                dataGridViewConsentSelectResult.CellDoubleClick += new DataGridViewCellEventHandler(dataGridViewConsentSelectResult_CellDoubleClick);

                // Each call passes header text, the name of the bound ConsentBySearchVO property,
                // a flag, a width and an alignment. The last three columns carry the guid, rid and
                // e-sign values with the flag set to false.
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서명", "FormName", true, 250, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 코드", "FormCd", true, 100, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 종류", "FullCategoryName", true, 150, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 고유코드", "FormGuid", false, 100, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 고유RID", "FormRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "전자서명 여부", "EsignYn", false, 100, DataGridViewContentAlignment.MiddleLeft);
            }
            #endregion End Of Init Datagrid Method
            #region Set Combobox Init Values

            private void InitComboBoxConsentType()
            {
                // 1:동의서리스트2단계를 넘김
                CategoryForDropdownVO[] categoryList = consentWebService.GetCategoryForDropdown("1");

                // DisplayMember and ValueMember are set before DataSource, so the selection events
                // raised by binding already see SelectedValue as the CategoryId string, not the
                // whole VO.
                comboBoxConsentType.DisplayMember = "CategoryName";
                comboBoxConsentType.ValueMember = "CategoryId";
                comboBoxConsentType.DataSource = categoryList;
            }
            #endregion

        #endregion Methods
            
            // when combo Item Changed.
            #region Combo Change Events(2)

            private void comboBoxConsentType_SelectedIndexChanged(object sender, EventArgs e)
            {
                SetSubConentTypeDataToComboBox();
            }

            #region SetChild ComboBox Method

            private void SetSubConentTypeDataToComboBox()
            {
                // SelectedValue is the CategoryId of the chosen top-level item.
                string DccCode = comboBoxConsentType.SelectedValue.ToString();

                // For "CATE_ALL" the sub combo is unbound, so its SelectedValue becomes null and
                // GetConsentBySearch falls back to the top-level id.
                if (DccCode.Equals("CATE_ALL"))
                {
                    comboBoxConsentSubType.DataSource = null;
                    comboBoxConsentSubType.Enabled = false;
                }
                else
                {
                    comboBoxConsentSubType.Enabled = true;

                    this.InitComboBoxConsentSubType(DccCode);
                }
            }
            #endregion
            /// <summary>
            /// parentValue is a top-level CategoryId. It goes to the same service method that Load
            /// calls with "1", and the result replaces the sub combo's previous list.
            /// </summary>
            private void InitComboBoxConsentSubType(string parentValue)
            {
                CategoryForDropdownVO[] categoryList = consentWebService.GetCategoryForDropdown(parentValue);

                comboBoxConsentSubType.DisplayMember = "CategoryName";
                comboBoxConsentSubType.ValueMember = "CategoryId";
                comboBoxConsentSubType.DataSource = categoryList;
            }
        #endregion
            
        #region Event method (2)

            // Search Keyword Enter Pressed.
            private void textBoxConsentSearchKeyWord_KeyDown(object sender, KeyEventArgs e)
            {
                // Enter goes through the button's click handler, so a keyboard search also clears
                // the host's pre-parameters first.
                if (e.KeyCode == Keys.Return)
                {
                    buttonConsentSelect.PerformClick();
                }
            } // End of textBoxConsentSearchKeyWord_KeyDown

            // consent search event.
            private void buttonConsentSelect_Click(object sender, EventArgs e)
            {

                //검색시 전체 액션 initialize해줌(2016-02-03)
                IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
                ConsentCommandCtrl commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
                // Host state is cleared before every search, whether it starts from the button or
                // from Enter.
                consentMain.preParamClean();

                GetConsentBySearch();

            } // End of buttonConsentSelect_Click

            // 선택된 구분 및 검색어로 동의서 목록 조회
            private void GetConsentBySearch()
            {
                Cursor old = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Example: with "CATE_ALL" selected the sub combo is null, so categoryId is
                    // "CATE_ALL". Otherwise the sub combo's CategoryId is used, even when the top
                    // level also has a value.
                    string categoryId = string.Empty;
                    if (comboBoxConsentSubType.SelectedValue == null)
                        categoryId = comboBoxConsentType.SelectedValue.ToString();
                    else
                        categoryId = comboBoxConsentSubType.SelectedValue.ToString();

                    string searchKeyword = string.Empty;
                    // The keyword is wrapped in % markers. An empty box gives "%%", which searches
                    // with no keyword filter within the category.
                    searchKeyword = "%" + textBoxConsentSearchKeyWord.Text + "%";

                    ConsentBySearchVO[] consentList = consentWebService.GetConsentBySearch(categoryId, searchKeyword);
                    // A null result leaves the grid showing the previous search; the finally block
                    // still restores the cursor.
                    if (consentList == null)
                    {
                        return;
                    }

                    // Rows are bound to ConsentBySearchVO objects, which GetCurrentConsentSearchVO
                    // later reads back through DataBoundItem.
                    dataGridViewConsentSelectResult.DataSource = new SortableBindingList<ConsentBySearchVO>(consentList);
                }
                catch (Exception)
                {
                    // Exceptions reach the caller unchanged, after the finally block has reset the
                    // cursor.
                    throw;
                }
                finally
                {
                    this.Cursor = old;
                }
            } // End of GetConsentBySearch
            
				// Search Result Data Grid View Double Clicked.
				private void dataGridViewConsentSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
				{
					// A double-click on the header row gives RowIndex -1, which yields null, so
					// nothing happens.
					ConsentBySearchVO vo = GetCurrentConsentSearchVO(e.RowIndex);
					if (vo != null)
					{
					    try
					    {
					        // If the preview throws, its message is shown and the dual view is not
					        // opened. RunConsentDualView runs only after a preview has succeeded.
					        ExecutePreviewWithSelectedConsent(vo);
					    }
					    catch (Exception ex)
					    {
					        MessageBox.Show(ex.Message, string.Format(Resources.msg_caption_confirm),
					            MessageBoxButtons.OK, MessageBoxIcon.Error);
					        return;
					    }
					    RunConsentDualView();
					}

				} // End of dataGridViewConsentSelectResult

            private void RunConsentDualView()
            {
                // Fetches the host objects again if Load has not set them.
                if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
                if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

                commandControl.RunConsentDualView();
            }

				// Cell Context Menu Strip Needed.
				private void dataGridViewConsentSelectResult_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
				{
					// A menu is only offered for data rows that are already selected.
					// Right-clicking an unselected row shows none, and a new menu is built on each
					// request.
					if (e.RowIndex >= 0)
					{
						if (dataGridViewConsentSelectResult.Rows[e.RowIndex].Selected)
						{
							ContextMenuStrip menu = new ContextMenuStrip();
							ToolStripMenuItem showMenu = new ToolStripMenuItem();
							showMenu.Text = "즐겨찾기 추가";

							menu.Items.Add(showMenu);
							showMenu.Click += new EventHandler(setItemAdd_Click);

							e.ContextMenuStrip = menu;
						}
					}
				} // End of dataGridViewConsentSelect_CellContextMenuStripNeeded



				// SetItem(Favorite) Add Clicked.
				private void setItemAdd_Click(object sender, EventArgs e)
				{
					IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
					ConsentCommandCtrl commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

					// The favorite is taken from the first selected row, which is the row that was
					// right-clicked because the menu only appears on selected rows.
					if (dataGridViewConsentSelectResult.SelectedRows.Count > 0)
					{
					    Cursor old = this.Cursor;
					    try
					    {
					        this.Cursor = Cursors.WaitCursor;
					        ConsentBySearchVO vo = GetCurrentConsentSearchVO(dataGridViewConsentSelectResult.SelectedRows[0].Index);
						
					        // Stores the form code under the current end user's number.
					        hospitalWebService.SetUserFormSetList(commandControl.CurrentEndUser.UserNo, vo.FormCd);

					        this.Cursor = old;
					        MessageBox.Show(string.Format(Resources.msg_consent_set_added), string.Format(Resources.msg_caption_confirm),
					            MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					    }
					    catch
					    {
					        // On any failure the cursor is restored and no confirmation message is
					        // shown.
					        this.Cursor = old;
					    }
					}

				} // End of setItemAdd_Click

                // 선택된 행의 ConsentBySearchVO 생성하여 리턴
            private ConsentBySearchVO GetCurrentConsentSearchVO(int rowIndex)
            {
                ConsentBySearchVO vo = null;
                // Negative indexes come from header cells and return null.
                if (rowIndex < 0)
                {
                    return vo;
                }

                // Yields null if the row is not bound to a ConsentBySearchVO.
                vo = (dataGridViewConsentSelectResult.Rows[rowIndex].DataBoundItem as ConsentBySearchVO);

                return vo;
            }
				#endregion

        #region Preview Method

            // View Previewing of Consent
            private void ExecutePreviewWithSelectedConsent(ConsentBySearchVO vo)
            {
                if (consentMain == null)
                    consentMain = ConsentMainControl.GetConsentMainInterface(this);

                if (commandControl == null)
                    commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

                Cursor old = this.Cursor;
                try
                {
                    this.Cursor = Cursors.WaitCursor;

                    // A new PreviewConsent replaces the previous one on every preview. Ids and
                    // names are copied from the row, with the numeric rid and code turned into
                    // strings.
                    commandControl.CurrentPreviewConsent = new PreviewConsent();

                    commandControl.CurrentPreviewConsent.FormRid = vo.FormRid.ToString();
                    commandControl.CurrentPreviewConsent.FormGuid = vo.FormGuid;
                    commandControl.CurrentPreviewConsent.FormCd = vo.FormCd.ToString();
                    commandControl.CurrentPreviewConsent.FormName = vo.FormName;
                    commandControl.CurrentPreviewConsent.PrntCnt = vo.PrntCnt;
                    
                    // These are fixed starting values, not taken from vo. The reissue and rewrite
                    // ids below are likewise set to zero.
                    commandControl.CurrentPreviewConsent.ConsentMstRid = "-1";
                    commandControl.CurrentPreviewConsent.ConsentState = string.Empty;

                    // For visit type "I" or "E" the patient's main doctor becomes the input user.
                    // For any other type, the current end user's number and name are written to
                    // the preview and also back onto the target patient's MainDrId and MainDrNm,
                    // so the patient object is changed too.
                    if (commandControl.CurrentTargetPatient.VisitType.Equals("I") ||
                        commandControl.CurrentTargetPatient.VisitType.Equals("E"))
                    {
                        commandControl.CurrentPreviewConsent.InputId = commandControl.CurrentTargetPatient.MainDrId;
                        commandControl.CurrentPreviewConsent.InputNm = commandControl.CurrentTargetPatient.MainDrNm;
                    }
                    else
                    {
                        commandControl.CurrentPreviewConsent.InputId = commandControl.CurrentTargetPatient.MainDrId = commandControl.CurrentEndUser.UserNo;
                        commandControl.CurrentPreviewConsent.InputNm = commandControl.CurrentTargetPatient.MainDrNm = commandControl.CurrentEndUser.UserName;
                    }

                    commandControl.CurrentPreviewConsent.ReissueConsentMstRid = 0;
                    commandControl.CurrentPreviewConsent.RewriteConsentMstRid = 0;
                    commandControl.CurrentPreviewConsent.Ocrtagprntyn = vo.OcrTagYN;
                    commandControl.CurrentPreviewConsent.PrintOnly = vo.PrntOnly;

                    // The document name is shown in the patient info area before the preview
                    // starts.
                    consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.FormName);

                    commandControl.PreviewConsent(consentMain);

                    // The cursor is restored here on success and in the catch before rethrowing,
                    // so the handler that shows the error sees the normal cursor.
                    this.Cursor = old;
                }
                catch
                {
                    this.Cursor = old;
                    throw;
                }
            } // End of ExecutePreviewWithSelectedConsent

            #endregion End Of Preview part

        #region Component Designer generated code

            /// <summary>
            /// Disposes the designer component container, if one exists, before the base control.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds the layout and wires the KeyDown, SelectedIndexChanged, Click,
            /// CellContextMenuStripNeeded and Load handlers. The grid is set read-only with
            /// full-row selection, which the favorites code relies on to read SelectedRows.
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
                ((ISupportInitialize)(this.dataGridViewConsentSelectResult)).BeginInit();
                this.SuspendLayout();
                // 
                // textBoxConsentSearchKeyWord
                // 
                this.textBoxConsentSearchKeyWord.ImeMode = ImeMode.Hangul;
                this.textBoxConsentSearchKeyWord.Location = new Point(9, 30);
                this.textBoxConsentSearchKeyWord.Margin = new Padding(0);
                this.textBoxConsentSearchKeyWord.Name = "textBoxConsentSearchKeyWord";
                this.textBoxConsentSearchKeyWord.Size = new Size(217, 21);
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
                this.comboBoxConsentType.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBoxConsentType.FormattingEnabled = true;
                this.comboBoxConsentType.Location = new Point(9, 4);
                this.comboBoxConsentType.Name = "comboBoxConsentType";
                this.comboBoxConsentType.Size = new Size(114, 20);
                this.comboBoxConsentType.TabIndex = 36;
                this.comboBoxConsentType.SelectedIndexChanged += new EventHandler(this.comboBoxConsentType_SelectedIndexChanged);
                // 
                // comboBoxConsentSubType
                // 
                this.comboBoxConsentSubType.DropDownStyle = ComboBoxStyle.DropDownList;
                this.comboBoxConsentSubType.FormattingEnabled = true;
                this.comboBoxConsentSubType.Location = new Point(134, 4);
                this.comboBoxConsentSubType.Name = "comboBoxConsentSubType";
                this.comboBoxConsentSubType.Size = new Size(175, 20);
                this.comboBoxConsentSubType.TabIndex = 34;
                // 
                // buttonConsentSelect
                // 
                this.buttonConsentSelect.Location = new Point(232, 29);
                this.buttonConsentSelect.Name = "buttonConsentSelect";
                this.buttonConsentSelect.Size = new Size(77, 23);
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
                this.dataGridViewConsentSelectResult.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                            | AnchorStyles.Left)
                            | AnchorStyles.Right)));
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
                ((ISupportInitialize)(this.dataGridViewConsentSelectResult)).EndInit();
                this.ResumeLayout(false);
            }

        #endregion

    }
}
