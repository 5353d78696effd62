/*
 * Shows one patient's consent documents in a grid, filtered by date range and by state check
 * boxes, and opens the chosen document in the matching host screen. Load resolves the host
 * interface, the command control and the SOAP client, builds the grid columns and runs the first
 * query. BindDataGridRows turns the check boxes into a state list, fetches ConsentVO rows and
 * previews the first row through ExecutePreviewWithSelectedConsent. That method fills
 * commandControl.CurrentPreviewConsent and then picks a screen by the document's state. The grid's
 * context menu, double-click and reprint handlers reuse the same preview path and the shared
 * commandControl state.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI.ConsentSvcRef;
using CLIP.eForm.Consent.Norravia.UI.Properties;
using ZalraRia.eForm.Base.Dialog;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public partial class ConsentSelectTabPageAll : UserControl
    {
        /// <summary>
        /// Built from the host's "consentSvcUrl" entry; like the next two fields it is resolved in
        /// Load and again lazily in other methods, so the public BindDataGridRows also works when
        /// called before Load.
        /// </summary>
        private ConsentSvcSoapClient consentWebService = null;
        private IConsentMain consentMain = null;
        private ConsentCommandCtrl commandControl = null;
        /// <summary>
        /// Cached search start date text; empty means the next bind derives it again from the
        /// patient's visit date or from the host setting.
        /// </summary>
        private string searchStartDate = string.Empty;

        public ConsentSelectTabPageAll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only at runtime: both design-time checks return early, so the designer never
        /// reaches the host lookup or the web service call below.
        /// </summary>
        private void ConsentSelectTabPageAll_Load(object sender, EventArgs e)
        {
            var inDesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            var inVisualStudioProcess = Process.GetCurrentProcess().ProcessName == "devenv";

            if (inDesignMode || inVisualStudioProcess)
            {
                return;
            }

            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }   

            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);
            // Only the end date is set here; BindDataGridRows sets the start date from
            // searchStartDate.
            dateTimePickerEndDate.Value = DateTime.Now;

            // Columns must exist before the first bind, because AutoGenerateColumns is turned off
            // and the grid shows only the columns added in InitDataGrid.
            InitDataGrid();
            BindDataGridRows();
        }

        /// <summary>
        /// DataGridView 초기화
        /// </summary>
        private void InitDataGrid()
        {
            dataGridViewConsentSelectResult.MultiSelect = false;
            dataGridViewConsentSelectResult.AutoGenerateColumns = false;
            dataGridViewConsentSelectResult.AllowUserToAddRows = false;
            // CellDoubleClick is wired here, so
            // dataGridViewConsentSelectResult_CellMouseDoubleClick also receives header
            // double-clicks with a RowIndex of -1.
            dataGridViewConsentSelectResult.CellDoubleClick += dataGridViewConsentSelectResult_CellMouseDoubleClick;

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
        /// 재조회.
        /// </summary>
        public void BindDataGridRows()
        {           
            // Every failure inside, including a short clnDate or an unparsable start date, is
            // shown as a message box, and the grid keeps its previous rows.
            try
            {
                if (consentMain == null)
                    consentMain = ConsentMainControl.GetConsentMainInterface(this);

                if (commandControl == null)
                    commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

                if (consentWebService == null)
                    consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);

                // Does nothing without a target patient that has a patient code.
                if (commandControl.CurrentTargetPatient != null && !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.PatientCode))
                {
                    // When the host's "printAct" entry is "Y" nothing is queried and the grid
                    // stays as it is.
                    if (consentMain.ConsentExecuteInfo.ContainsKey("printAct") &&
                        !string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["printAct"]) &&
                        consentMain.ConsentExecuteInfo["printAct"].Equals("Y"))
                    {
                    }
                    else
                    {
                        // An inverted range is reset to yesterday through today before the cached
                        // start date is applied.
                        if (dateTimePickerStartDate.Value > dateTimePickerEndDate.Value)
                        {
                            dateTimePickerStartDate.Value = DateTime.Today - TimeSpan.FromDays(1);
                            dateTimePickerEndDate.Value = DateTime.Today;
                        }

                        if (string.IsNullOrEmpty(searchStartDate))
                        {
                            if (commandControl.CurrentTargetPatient != null && !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.clnDate))
                            {
                                // Expects clnDate as at least eight digits in yyyyMMdd form and
                                // turns it into yyyy-MM-dd for Convert.ToDateTime; a shorter value
                                // makes Substring throw.
                                searchStartDate = string.Format("{0}-{1}-{2}", commandControl.CurrentTargetPatient.clnDate.Substring(0, 4),
                                    commandControl.CurrentTargetPatient.clnDate.Substring(4, 2),
                                    commandControl.CurrentTargetPatient.clnDate.Substring(6, 2));
                            }
                            else
                            {
                                searchStartDate = consentMain.PluginExecuteInfo["ConsentSearchStartDate"];
                            }
                        }

                        // The start picker is overwritten on every bind, so the user's start date
                        // survives only after buttonConsentSelect_Click copies it into
                        // searchStartDate.
                        dateTimePickerStartDate.Value = Convert.ToDateTime(searchStartDate);

                        string patientCode = commandControl.CurrentTargetPatient.PatientCode;
                        // Strips hyphens from the culture's short date text; this gives yyyyMMdd
                        // only when that culture writes year, month and day separated by hyphens.
                        string clnFromDate = dateTimePickerStartDate.Value.ToShortDateString().Replace("-", "");
                        string clnToDate = dateTimePickerEndDate.Value.ToShortDateString().Replace("-", "");
                        string consentStates = GetCheckConsentState();

                        ConsentVO[] consents = consentWebService.GetConsentList(patientCode, clnFromDate, clnToDate, consentStates, string.Empty);
                        // A null result leaves the previous rows in the grid.
                        if (consents == null)
                        {
                            return;
                        }

                        // Wrapped in SortableBindingList so the bound rows can be sorted by
                        // column.
                        dataGridViewConsentSelectResult.DataSource = new SortableBindingList<ConsentVO>(consents);

                        // The first row is previewed at once after each query; GetCurrentConsentVO
                        // returns null here when the result has no rows.
                        ConsentVO vo = GetCurrentConsentVO(0);
                        if (vo != null)
                        {
                            ExecutePreviewWithSelectedConsent(vo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message);
            }
        }

        /// <summary>
        /// Builds the state filter sent to GetConsentList. With "전체" checked it is just "ALL";
        /// otherwise each checked box adds its quoted Tag, comma-separated, in a fixed order. For
        /// example, "미작성" and "출력" checked gives 'UNFINISHED','PAPER_OUT'. With nothing checked it
        /// returns an empty string, which the query button rejects.
        /// </summary>
        private string GetCheckConsentState()
        {
            string retVal = "";
            if (checkBoxAll.Checked)
            {
                retVal = "ALL";
            }
            else
            {
                if (checkBoxUnfinished.Checked) retVal += ((retVal.Length > 0 ? "," : "") + "'" + checkBoxUnfinished.Tag + "'");
                if (checkBoxTemp.Checked) retVal += ((retVal.Length > 0 ? "," : "") + "'" + checkBoxTemp.Tag + "'");
                if (checkBoxElectronicCmp.Checked) retVal += ((retVal.Length > 0 ? "," : "") + "'" + checkBoxElectronicCmp.Tag + "'");
                if (checkBoxCertifyCmp.Checked) retVal += ((retVal.Length > 0 ? "," : "") + "'" + checkBoxCertifyCmp.Tag + "'");
                if (checkBoxPaperOut.Checked) retVal += ((retVal.Length > 0 ? "," : "") + "'" + checkBoxPaperOut.Tag + "'");
                if (checkBoxVerbal.Checked) retVal += ((retVal.Length > 0 ? "," : "") + "'" + checkBoxVerbal.Tag + "'");
            }

            return retVal;
        }

        /// <summary>
        /// TEMP and VERBAL share one display path, so both count as temporarily saved here; like
        /// the other state helpers the match ignores case.
        /// </summary>
        private static bool IsConsentStateTempSave(ConsentVO vo)
        {
            if (vo.ConsentState.ToUpper().Equals("TEMP") || vo.ConsentState.ToUpper().Equals("VERBAL"))
            {
                return true;
            }

            return false;
        }

        private static bool IsConsentStatePrintOut(ConsentVO vo)
        {
            return vo.ConsentState.ToUpper().Equals("PAPER_OUT");
        }

        private static bool IsConsentStateElectronicComplete(ConsentVO vo)
        {
            return vo.ConsentState.ToUpper().Equals("ELECTR_CMP");
        }

        private static bool IsConsentStateCertifyComplete(ConsentVO vo)
        {
            return vo.ConsentState.ToUpper().Equals("CERTIFY_CMP");
        }

        private static bool IsConsentStateUnfinished(ConsentVO vo)
        {
            return vo.ConsentState.ToUpper().Equals("UNFINISHED");
        }

        private static bool IsConsentStateFnuPrintOut(ConsentVO vo)
        {
            return vo.ConsentState.ToUpper().Equals("FNU_PRINT");
        }

        /// <summary>
        /// Checking "전체" clears five of the specific state boxes; unchecking it changes nothing
        /// else.
        /// </summary>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxAll.Checked)
            {
                checkBoxUnfinished.Checked = false;
                checkBoxTemp.Checked = false;
                checkBoxElectronicCmp.Checked = false;
                checkBoxCertifyCmp.Checked = false;
                checkBoxPaperOut.Checked = false;
            }
        }

        /// <summary>
        /// This handler and the four after it clear "전체" as soon as a specific state is checked, so
        /// the filter string never mixes "ALL" with specific states.
        /// </summary>
        private void checkBoxUnfinished_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxUnfinished.Checked && checkBoxAll.Checked)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTemp.Checked && checkBoxAll.Checked)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxElectronicCmp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxElectronicCmp.Checked && checkBoxAll.Checked)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxCertifyCmp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCertifyCmp.Checked && checkBoxAll.Checked)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxPaperOut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPaperOut.Checked && checkBoxAll.Checked)
            {
                checkBoxAll.Checked = false;
            }
        }

        /// <summary>
        /// Runs a query only when at least one state box is checked, and shows the wait cursor
        /// while it runs.
        /// </summary>
        private void buttonConsentSelect_Click(object sender, EventArgs e)
        {
            string stateStr = GetCheckConsentState();
            if (stateStr.Length > 0)
            {
                var origCursor = Cursor;

                // begin : 조회 시점변수를 초기화한다.
                if (!string.IsNullOrEmpty(searchStartDate))
                {
                    searchStartDate = dateTimePickerStartDate.Value.ToShortDateString();
                }
                // end : 조회 시점변수를 초기화한다.

                try
                {
                    Cursor = Cursors.WaitCursor;
                    BindDataGridRows();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // The cursor is restored in finally, so the original cursor comes back even
                    // when the bind throws.
                    Cursor = origCursor;
                }
            }
            else
            {
                // Reached when no state box is checked: the user is told to pick one and no query
                // is made.
                MessageBox.Show
                    (
                        string.Format(Resources.msg_unfinished_check)
                        , string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                    );

                return;
            }
        }

        /// <summary>
        /// Returns the ConsentVO bound to a grid row, or null for a negative index, an empty grid
        /// or a row not bound to a ConsentVO.
        /// </summary>
        private ConsentVO GetCurrentConsentVO(int rowIndex)
        {
            ConsentVO vo = null;
            if (rowIndex < 0)
            {
                return vo;
            }

            if (dataGridViewConsentSelectResult != null && dataGridViewConsentSelectResult.Rows.Count > 0)
            {
                vo = dataGridViewConsentSelectResult.Rows[rowIndex].DataBoundItem as ConsentVO;
            }

            return vo;
        }

        /// <summary>
        /// Copies the chosen document into a new commandControl.CurrentPreviewConsent and then
        /// picks a screen by state: temp or verbal, printed, signed or certified, unfinished, or
        /// FNU_PRINT, which only shows a message. Any other state only updates the preview data and
        /// the document name.
        /// </summary>
        private void ExecutePreviewWithSelectedConsent(ConsentVO vo)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // 동의서 처리 문서를 선택했을때 문서 처리를 위해서 먼저 View Model을 만든다.
            var prevCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            // req is created but not passed on below.
            var req = Common.CreateGlobalParamsDictionary();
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

            // Reissue gets the master RID only for PAPER_OUT, and Rewrite gets it for every state
            // except UNFINISHED. For a PAPER_OUT row with ConsentMstRid 42 both become 42; for an
            // UNFINISHED row both stay 0.
            commandControl.CurrentPreviewConsent.ReissueConsentMstRid = IsConsentStatePrintOut(vo) ? vo.ConsentMstRid : 0;
            commandControl.CurrentPreviewConsent.RewriteConsentMstRid = !IsConsentStateUnfinished(vo) ? vo.ConsentMstRid : 0;
            commandControl.CurrentPreviewConsent.VisitType = vo.VisitType;

            consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.ConsentName);

            // 임시저장 또는 구두건은 종적 동의서를 조회해 온 후 화면 출력.
            if (IsConsentStateTempSave(vo))
            {
                commandControl.ShowTempSaveConsent(consentMain);
            }
            // 출력이 완료된 건은 환자상태 정보를 동기화시킨 후 출력 동의서 화면 출력.
            else if (IsConsentStatePrintOut(vo))
            {
                // reprintRecord_Click tags the selected row "reissueTarget" before calling this
                // method; for that row Rewrite is zeroed so only the reissue RID remains.
                if (dataGridViewConsentSelectResult.SelectedRows.Count > 0 &&
                    dataGridViewConsentSelectResult.SelectedRows[0].Tag != null &&
                    dataGridViewConsentSelectResult.SelectedRows[0].Tag.Equals("reissueTarget"))
                {
                    commandControl.CurrentPreviewConsent.ReissueConsentMstRid = vo.ConsentMstRid;
                    commandControl.CurrentPreviewConsent.RewriteConsentMstRid = 0;

                    // The patient context is aligned with the document's visit before
                    // PreviewConsent runs.
                    CheckClnDateInfo(vo);

                    commandControl.PreviewConsent(consentMain);
                }
                else
                {
                    CheckClnDateInfo(vo);

                    commandControl.PreviewConsent(consentMain);
                }
            }
            // 서명이 완료된 전자 서명,인증서 서명 건은 서명확인 화면 출력.
            else if (IsConsentStateElectronicComplete(vo) || IsConsentStateCertifyComplete(vo))
            {
                commandControl.ShowCompleteConsent(consentMain);
            }
            // 미작성 건은 환자상태 정보를 동기화시킨 후 작성 동의서 화면 출력.
            else if (IsConsentStateUnfinished(vo))
            {
                CheckClnDateInfo(vo);

                commandControl.PreviewConsent(consentMain);
            }
            else if (IsConsentStateFnuPrintOut(vo))
            {
                MessageBoxDlg.Show(true
                    , string.Format(Resources.msg_fnu_printed)
                    , string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The cursor is put back only here, after every branch has returned normally.
            Cursor = prevCursor;
        }

        /// <summary>
        /// Compares the document's visit date, creation number, department and visit type with the
        /// current target patient. If any of them differ, it moves the patient context to the
        /// document's visit. Hyphens are stripped from both dates and a null patient clnDate counts
        /// as empty, so the same date with and without hyphens still matches.
        /// </summary>
        private void CheckClnDateInfo(ConsentVO vo)
        {
            bool isAllDateSame = true;

            if (!vo.ClnDate.Replace("-", "").Equals((commandControl.CurrentTargetPatient.clnDate ?? string.Empty).Replace("-", "")))
                isAllDateSame = false;

            if (!vo.Cretno.ToString().Equals(commandControl.CurrentTargetPatient.cretno))
                isAllDateSame = false;

            if (!vo.ClnDeptCd.Equals(commandControl.CurrentTargetPatient.clnDeptCode))
                isAllDateSame = false;

			// 리스팅 화면과 환자정보 비교
			if (!vo.VisitType.Equals(commandControl.CurrentTargetPatient.VisitType))
                isAllDateSame = false;

            if (!isAllDateSame)
            {
                // The date is passed without hyphens, in the same form the comparison above used.
                consentMain.PatientInfoCtrl.SetPatientByConsentInfo(vo.ClnDate.Replace("-", ""), vo.VisitType, vo.ClnDeptCd, vo.Cretno.ToString());
            }
        }

        /// <summary>
        /// A menu is built only for a row that is already selected and whose state is exactly
        /// UNFINISHED or PAPER_OUT; this comparison is case-sensitive, unlike the IsConsentState
        /// helpers.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (dataGridViewConsentSelectResult.Rows[e.RowIndex].Selected)
                {
                    ConsentVO vo = GetCurrentConsentVO(e.RowIndex);
                    if (vo.ConsentState.Equals("UNFINISHED") || vo.ConsentState.Equals("PAPER_OUT"))
                    {
                        // A new strip is made on every request; an UNFINISHED row gets one with no
                        // items, and only PAPER_OUT gets the "재출력" item.
                        ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

                        if (vo.ConsentState.Equals("PAPER_OUT"))
                        {
                            ToolStripMenuItem rePrint = new ToolStripMenuItem();
                            rePrint.Text = "재출력";

                            contextMenuStrip.Items.Add(rePrint);

                            rePrint.Click += reprintRecord_Click;
                        }

                        e.ContextMenuStrip = contextMenuStrip;
                    }
                }
            }
        }

        /// <summary>
        /// A double-click clears the host's previous parameters and previews the row. The dual view
        /// then opens for every state except PAPER_OUT, FNU_PRINT, ELECTR_CMP and CERTIFY_CMP.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellMouseDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            ConsentVO vo = GetCurrentConsentVO(e.RowIndex);
            if (vo != null)
            {
                // This local variable hides the consentMain field, so the field is neither read
                // nor set here.
                IConsentMain consentMain = ConsentMainControl.GetConsentMainInterface(this);
                consentMain.preParamClean();

                ExecutePreviewWithSelectedConsent(vo);

                if (!vo.ConsentState.Equals("PAPER_OUT") &&
                    !vo.ConsentState.Equals("FNU_PRINT") &&
                    !vo.ConsentState.Equals("ELECTR_CMP") &&
                    !vo.ConsentState.Equals("CERTIFY_CMP"))
                {
                    RunConsentDualView();
                }
            }
        }

        private void RunConsentDualView()
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            commandControl.RunConsentDualView();
        }

        /// <summary>
        /// Asks for a reason in a ReasonForUseN dialog and, on OK with a selected row, deletes that
        /// document's record. It writes onto commandControl.CurrentPreviewConsent, so a preview
        /// must already have created that object.
        /// </summary>
        private void deleteRecord_Click(object sender, EventArgs e)
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            bool isDeleteDoc = true;

            ReasonForUseN dlg = new ReasonForUseN(isDeleteDoc);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string reasonForUse = dlg.GetReasonForUseN();
                dlg.Close();

                if (dataGridViewConsentSelectResult.SelectedRows.Count != 0)
                {
                    Cursor origCursor = Cursor;
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        ConsentVO vo = GetCurrentConsentVO(dataGridViewConsentSelectResult.SelectedRows[0].Index);
                        // The master RID goes into ReissueConsentMstRid before
                        // DeleteRecordOfDeleteConsent is called with the reason.
                        commandControl.CurrentPreviewConsent.ReissueConsentMstRid = vo.ConsentMstRid;
                        consentMain.ConsentCommandCtrl.DeleteRecordOfDeleteConsent(reasonForUse);

                        // Asks the host's list control to reload the consent data after the
                        // delete.
                        consentMain.ConsentListCtrl.InquiryConsentData(-1);
                        Cursor = origCursor;

                        MessageBox.Show(
                            string.Format(Resources.msg_consent_record_deleted)
                            , string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk
                        );
                    }
                    catch (Exception ex)
                    {
                        Cursor = origCursor;
                        throw ex;
                    }
                    finally
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Marks the selected row as the reissue target only for the length of the preview call, so
        /// the PAPER_OUT branch of ExecutePreviewWithSelectedConsent zeroes the rewrite RID. It
        /// clears the mark and then prints. It reads SelectedRows[0], which the context menu
        /// guarantees because it only opens on a selected row.
        /// </summary>
        private void reprintRecord_Click(object sender, EventArgs e)
        {
            ConsentVO vo = GetCurrentConsentVO(dataGridViewConsentSelectResult.SelectedRows[0].Index);
            if (vo != null)
            {
                dataGridViewConsentSelectResult.SelectedRows[0].Tag = "reissueTarget";
                ExecutePreviewWithSelectedConsent(vo);

                dataGridViewConsentSelectResult.SelectedRows[0].Tag = null;

                if (consentMain == null)
                    consentMain = ConsentMainControl.GetConsentMainInterface(this);

                if (commandControl == null)
                    commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

                commandControl.PrintConsentDocument(); 
            }
        }

        /// <summary>
        /// Empties the cached start date so the next BindDataGridRows derives it again from the
        /// patient's visit date or the host setting.
        /// </summary>
        public void clearSearchStartDate()
        {
            searchStartDate = string.Empty;
        }
    }
}
