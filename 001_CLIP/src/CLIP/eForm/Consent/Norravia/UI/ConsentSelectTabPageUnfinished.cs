/*
 * Lists a patient's consent forms that are UNFINISHED or TEMP, fetched from the consent SOAP
 * service. It also turns the row a user picks into the shared preview state held by the command
 * control. Load resolves the main interface, the command control and the web service.
 * BindDataGridRows fills the grid and may preview one row on its own. Clicks, double clicks and
 * the context menu's delete all go through GetCurrentConsentVO, which selects a row and returns
 * its bound ConsentVO. ExecutePreviewWithSelectedConsent then copies that row into
 * commandControl.CurrentPreviewConsent before asking the command control to show or preview it.
 * Public and event methods may run before Load, so most of them resolve the three fields again
 * when they are still null.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalraRia.CommonLibrary;
using ZalraRia.eForm.Base;
using CLIP.eForm.Consent.Norravia.UI.ConsentSvcRef;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public partial class ConsentSelectTabPageUnfinished : UserControl
    {
        #region variable

        /// <summary>
        /// Null until Load or the first lazy lookup; built from the "consentSvcUrl" entry of the
        /// main interface's PluginExecuteInfo.
        /// </summary>
        private ConsentSvcSoapClient consentWebService = null;
        private IConsentMain consentMain = null;
        /// <summary>
        /// Obtained with an "as" cast, so it is null when the main interface's command control is
        /// of another type.
        /// </summary>
        private ConsentCommandCtrl commandControl = null;

        #endregion
        #region init
        public ConsentSelectTabPageUnfinished()
        {
            InitializeComponent();
        }

        private void ConsentSelectTabPageUnfinished_Load(object sender, EventArgs e)
        {
            // Keeps the designer from running the interface and service lookups below.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            // consentMain must come first, because both the command control and the service URL
            // are read from it.
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);
            // Load builds the columns only; rows arrive when BindDataGridRows or
            // SelectAllUnfinishedConsents is called.
            InitDataGrid();
        }
        #endregion
        #region control Event Method

        /// <summary>
        /// Rebuilds the columns before binding, so every call starts from the same column layout.
        /// consentMstRid is passed on to choose which row to preview automatically.
        /// </summary>
        public void SelectAllUnfinishedConsents(int consentMstRid)
        {
            //동의서 전체 조회
            InitDataGrid();
            BindDataGridRows(consentMstRid);
        }

        private void InitDataGrid()
        {
            dataGridViewConsentSelectResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewConsentSelectResult.MultiSelect = false;
            // With auto-generation off, binding shows only the columns added below, whatever other
            // properties ConsentVO has.
            dataGridViewConsentSelectResult.AutoGenerateColumns = false;
            // 행 추가를 막음
            dataGridViewConsentSelectResult.AllowUserToAddRows = false;
            // 셀 선택 시 동의서 조회
            dataGridViewConsentSelectResult.CellClick -= new DataGridViewCellEventHandler(dataGridViewConsentSelectResult_CellClick);
            // Removing the handler first leaves exactly one subscription. InitDataGrid runs on
            // Load and on every SelectAllUnfinishedConsents call, so adding without removing would
            // preview a row once per earlier call.
            dataGridViewConsentSelectResult.CellClick += new DataGridViewCellEventHandler(dataGridViewConsentSelectResult_CellClick);

            dataGridViewConsentSelectResult.Columns.Clear();

            // Order matters: DataBindingComplete colours cells 0 and 1, which are the name and
            // displayed-state columns added here. It also finds the cell named "ConsentState" in
            // this list.
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서명", "ConsentName", true, 250, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "상태", "ConsentStateDisp", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방명", "OrderNm", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "내원/입원일", "ClnDate", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료과", "ClnDeptNm", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방의", "CosignDcName", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "병동", "Ward", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성일시", "CreateDateTime", true, 120, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자", "CreateUserName", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "생성번호", "Cretno", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "상태코드", "ConsentState", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방구분코드", "OrderNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 고유코드", "FormGuid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 고유RID", "FormRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서 작성 마스터 RID", "ConsentMstRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방코드", "OrderCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "OCR코드", "OcrNumber", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "병실", "RoomCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서코드", "FormCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "내원구분", "VisitType", false, 100, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Binds the unfinished and temporary consents of the current target patient and may
        /// preview one of them. A row is chosen in this order: the form code in
        /// ConsentExecuteInfo["startFormCd"], then consentMstRid when it is above 0, then the first
        /// row.
        /// </summary>
        public void BindDataGridRows(int consentMstRid)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            if (consentWebService == null)
                consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);

            try
            {
                // Without a current patient or patient code, nothing is fetched and the grid keeps
                // whatever DataSource it had.
                if (commandControl.CurrentTargetPatient != null && !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.PatientCode))
                {
                    string patno = commandControl.CurrentTargetPatient.PatientCode;
                    // Dashes are stripped, so a yyyy-MM-dd search start date becomes yyyyMMdd;
                    // today's short date string is treated the same way.
                    string asktime = consentMain.PluginExecuteInfo["ConsentSearchStartDate"].Replace("-", "");
                    string todaytime = DateTime.Now.ToShortDateString().Replace("-", "");
                    // The state filter is a single string of quoted, comma-separated codes, sent
                    // to the service as is.
                    string state = "'UNFINISHED','TEMP'";
                    string formgb = string.Empty;

                    ConsentVO[] result = consentWebService.GetConsentList(patno, asktime, todaytime, state, formgb);
                    // A null result returns before binding, so no row is previewed.
                    if (result == null)
                    {
                        return;
                    }
                    // Binding raises DataBindingComplete, which colours the rows. The list is
                    // unsorted right after binding, so the loops below can use an index into
                    // result as a grid row index.
                    dataGridViewConsentSelectResult.DataSource = new SortableBindingList<ConsentVO>(result);
                    
                    // A start form code takes priority over consentMstRid. A match starts both the
                    // preview and the dual view, and only the first match is used. If no row
                    // matches, nothing is previewed.
                    if (consentMain.ConsentExecuteInfo != null && consentMain.ConsentExecuteInfo.ContainsKey("startFormCd") && !string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["startFormCd"]))
                    {
                        for (int i = 0; i < result.Length; i++)
                        {
                            if (result[i].FormCd == consentMain.ConsentExecuteInfo["startFormCd"].ToString())
                            {
                                ConsentVO paramConsentVO = GetCurrentConsentVO(i);
                                if (paramConsentVO != null)
                                {
                                    ExecutePreviewWithSelectedConsent(paramConsentVO);
                                    RunConsentDualView();
                                }
                                break;
                            }
                        }
                    }
                    else if (consentMstRid > 0)
                    {
                        for (int i = 0; i < result.Length; i++)
                        {
                            if (result[i].ConsentMstRid == consentMstRid)
                            {
                                ConsentVO paramConsentVO = GetCurrentConsentVO(i);
                                if (paramConsentVO != null)
                                {
                                    ExecutePreviewWithSelectedConsent(paramConsentVO);
                                    RunConsentDualView();
                                }
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Fallback when no start form and no positive RID (for example
                        // consentMstRid 0): the first row is previewed without opening the dual
                        // view. An empty result has no rows, so GetCurrentConsentVO returns null
                        // and nothing happens.
                        ConsentVO paramConsentVO = GetCurrentConsentVO(0);
                        if (paramConsentVO != null)
                        {
                            ExecutePreviewWithSelectedConsent(paramConsentVO);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Besides returning the row's bound ConsentVO, this selects the row and moves CurrentCell
        /// to its first cell, so callers also use it to change the visible selection. A negative
        /// index, such as -1 for a header cell, or an empty grid returns null.
        /// </summary>
        private ConsentVO GetCurrentConsentVO(int rowIndex)
        {
            ConsentVO result = null;
            if (rowIndex < 0)
            {
                return result;
            }

            if (dataGridViewConsentSelectResult != null && dataGridViewConsentSelectResult.Rows.Count > 0)
            {
                dataGridViewConsentSelectResult.Rows[rowIndex].Selected = true;
                dataGridViewConsentSelectResult.CurrentCell = dataGridViewConsentSelectResult.Rows[rowIndex].Cells[0];

                result = dataGridViewConsentSelectResult.Rows[rowIndex].DataBoundItem as ConsentVO;
            }
            return result;

        }

        /// <summary>
        /// Replaces CurrentPreviewConsent with a new object built from the row. Reissue and rewrite
        /// RIDs start at 0; deleteRecord_Click later sets ReissueConsentMstRid on this object. The
        /// command control's later actions read this shared object.
        /// </summary>
        private void ExecutePreviewWithSelectedConsent(ConsentVO vo)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // The caller's cursor is saved so it can be restored after the wait cursor.
            Cursor currentCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            commandControl.CurrentPreviewConsent = new PreviewConsent();

            commandControl.CurrentPreviewConsent.FormRid = vo.FormRid.ToString();
            commandControl.CurrentPreviewConsent.FormGuid = vo.FormGuid;
            commandControl.CurrentPreviewConsent.FormCd = vo.FormCd.ToString();
            commandControl.CurrentPreviewConsent.FormName = vo.ConsentName;
            commandControl.CurrentPreviewConsent.PrntCnt = vo.PrntCnt;
            commandControl.CurrentPreviewConsent.ConsentMstRid = vo.ConsentMstRid.ToString();
            commandControl.CurrentPreviewConsent.ConsentState = vo.ConsentState;
            commandControl.CurrentPreviewConsent.OrderNo = vo.OrderNo;
            commandControl.CurrentPreviewConsent.Ocrcode = vo.OcrNumber;
            commandControl.CurrentPreviewConsent.InputId = vo.CreateUserId;
            commandControl.CurrentPreviewConsent.InputNm = vo.CreateUserName;
            commandControl.CurrentPreviewConsent.ReissueConsentMstRid = 0;
            commandControl.CurrentPreviewConsent.RewriteConsentMstRid = 0;
            commandControl.CurrentPreviewConsent.VisitType = vo.VisitType;
            commandControl.CurrentPreviewConsent.Ocrtagprntyn = vo.OcrTagYN;

            // The document name is set for every state; only TEMP and UNFINISHED go on to a
            // screen, and other states stop after this.
            consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.ConsentName);
            
            // 동의서 상태별 처리 화면 보여주기
            if (vo.ConsentState.ToUpper().Equals("TEMP"))
            {
                commandControl.ShowTempSaveConsent(consentMain);
            }
            else if (vo.ConsentState.ToUpper().Equals("UNFINISHED"))
            {
                // The patient's visit context is brought in line with the consent before the
                // unfinished consent is previewed.
                CheckClnDateInfo(vo);
                commandControl.PreviewConsent(consentMain);
            }
            this.Cursor = currentCursor;
        }

        /// <summary>
        /// Compares the consent's visit details with the current target patient and resets the
        /// patient from the consent when any of them differ.
        /// </summary>
        private void CheckClnDateInfo(ConsentVO vo)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            if (commandControl.CurrentTargetPatient == null)
                return;

            bool IsSamePatientInfo = true;

            // Dashes are removed on both sides, so a consent date of yyyy-MM-dd equals a patient
            // date of yyyyMMdd for the same day. A null patient date counts as empty. The date,
            // department and visit type checks are skipped when the consent value is empty.
            if (!string.IsNullOrEmpty(vo.ClnDate) && !vo.ClnDate.Replace("-", "").Equals((commandControl.CurrentTargetPatient.clnDate ?? string.Empty).Replace("-","")))
                IsSamePatientInfo = false;
            // Cretno is always compared, as text against the patient's cretno string.
            if (!vo.Cretno.ToString().Equals(commandControl.CurrentTargetPatient.cretno))
                IsSamePatientInfo = false;
            if (!string.IsNullOrEmpty(vo.ClnDeptCd) && !vo.ClnDeptCd.Equals(commandControl.CurrentTargetPatient.clnDeptCode))
                IsSamePatientInfo = false;
            if (!string.IsNullOrEmpty(vo.VisitType) && !vo.VisitType.Equals(commandControl.CurrentTargetPatient.VisitType))
                IsSamePatientInfo = false;

            if (!IsSamePatientInfo)
            {
                // Resets the patient with the consent's dash-free date, visit type, department and
                // cretno as text.
                consentMain.PatientInfoCtrl.SetPatientByConsentInfo(vo.ClnDate.Replace("-",""), vo.VisitType, vo.ClnDeptCd, vo.Cretno.ToString());
            }
            
        }
        #endregion

        #region Datagridview Event

        /// <summary>
        /// A header click gives row -1, so the VO is null and nothing happens. Otherwise
        /// preParamClean runs on the main interface before the preview, and the dual view opens
        /// afterwards.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            ConsentVO vo = GetCurrentConsentVO(e.RowIndex);
            if (vo != null)
            {
                IConsentMain commandCtrl = ConsentMainControl.GetConsentMainInterface(this);
                commandCtrl.preParamClean();
                
                ExecutePreviewWithSelectedConsent(vo);
                RunConsentDualView();
            }

        }

        /// <summary>
        /// Offers a single delete item, only on a row that is already selected, only once some
        /// preview exists, and only for the exact, case-sensitive states UNFINISHED or TEMP.
        /// Calling GetCurrentConsentVO here also reselects the row and moves the current cell.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && dataGridViewConsentSelectResult.Rows[e.RowIndex].Selected)
            {
                ConsentVO vo = GetCurrentConsentVO(e.RowIndex);
                if (commandControl.CurrentPreviewConsent != null)
                {
                    if (vo.ConsentState.Equals("UNFINISHED") || vo.ConsentState.Equals("TEMP"))
                    {
                        ContextMenuStrip menu = new ContextMenuStrip();
                        if (vo.ConsentState.Equals("UNFINISHED") || vo.ConsentState.Equals("TEMP"))
                        {
                            ToolStripMenuItem menuItem = new ToolStripMenuItem();
                            menuItem.Text = "삭제";
                            menu.Items.Add(menuItem);
                            // The item's handler deletes the first selected row, which the check
                            // above ensures is the row that was right-clicked.
                            menuItem.Click += new System.EventHandler(deleteRecord_Click);
                        }
                        e.ContextMenuStrip = menu;

                    }
                }
            }
        }

        /// <summary>
        /// Any button except the right one reopens the dual view. It does not preview again; it
        /// relies on the CellClick that the first click of the double click raised.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ConsentVO vo = GetCurrentConsentVO(e.RowIndex);
            if (vo != null && !e.Button.ToString().Equals("Right"))
            {
                RunConsentDualView();
            }
        }
        
        /// <summary>
        /// Resolves the fields lazily, then hands the dual-view request to the command control.
        /// </summary>
        private void RunConsentDualView()
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            commandControl.RunConsentDualView();
        }


        #endregion

        #region DataGrid Event
        
        /// <summary>
        /// Rows whose ConsentState is UNFINISHED, compared case-insensitively, get red text in the
        /// name and displayed-state columns; TEMP rows keep the default colour.
        /// </summary>
        private void dataGridViewConsentSelectResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridViewConsentSelectResult.Rows)
            {
                if (!string.IsNullOrEmpty(row.Cells["ConsentState"].Value.ToString()))
                {
                    if (row.Cells["ConsentState"].Value.ToString().ToUpper() == "UNFINISHED")
                    {
                        row.Cells[0].Style.ForeColor = Color.Red;
                        row.Cells[1].Style.ForeColor = Color.Red;
                    }
                }
            }
        }
        
        #endregion

        #region ContextMenu Event

        /// <summary>
        /// Asks for a reason in ReasonForUseN, created with true; anything other than OK cancels
        /// the delete.
        /// </summary>
        private void deleteRecord_Click(object sender, EventArgs e)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            bool deleteReasonuse;
            deleteReasonuse = true;
            ReasonForUseN form2 = new ReasonForUseN(deleteReasonuse);

            DialogResult result = form2.ShowDialog();
            if (result == DialogResult.OK)
            {
                string reasonForUse = form2.GetReasonForUseN();
                form2.Close();

                // Without a selected row the reason is dropped and nothing is deleted.
                if (dataGridViewConsentSelectResult.SelectedRows.Count != 0)
                {
                    Cursor currentCursor = this.Cursor;
                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        ConsentVO vo = GetCurrentConsentVO(this.dataGridViewConsentSelectResult.SelectedRows[0].Index);
                        // The selected row's master RID is stored in the current preview's
                        // ReissueConsentMstRid. DeleteRecordOfDeleteConsent is then called with
                        // the typed reason.
                        commandControl.CurrentPreviewConsent.ReissueConsentMstRid = vo.ConsentMstRid;
                        consentMain.ConsentCommandCtrl.DeleteRecordOfDeleteConsent(reasonForUse);
                        // After the delete, the consent list is queried again through
                        // ConsentListCtrl.
                        consentMain.ConsentListCtrl.InquiryConsentData(-1);
                        // The cursor is restored before the message box opens, and in the catch
                        // block before the exception leaves.
                        this.Cursor = currentCursor;
                        MessageBox.Show(String.Format(Properties.Resources.msg_consent_record_deleted, ""), String.Format(Properties.Resources.msg_caption_confirm, ""), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    catch (Exception ex)
                    {
                        this.Cursor = currentCursor;
                        throw ex;
                    }
                }

            }
        }
        
        #endregion
    }
}
