/*
 * Lists consent forms still in the UNFINISHED, TEMP or PAPER_OUT state, fetched from the consent
 * web service either for the current target patient or, in user mode, for the logged-in user, and
 * lets the operator open or delete them. Load and each later entry point resolve the same three
 * references: the main interface, its command controller and the service client. Once resolved,
 * they stay cached in fields. InitDataGrid picks the column layout from the radio buttons and
 * BindDataGridRows fills it, so columns must be rebuilt before rows are bound. Opening a row
 * writes its values into the main control's shared ConsentExecuteInfo and into
 * commandControl.CurrentPreviewConsent, which the preview, dual view and delete paths then act on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Resources;
using log4net;

using CLIP.eForm.Consent.UI.Properties;
using CLIP.eForm.Consent.UI.ConsentSvcRef;

namespace CLIP.eForm.Consent.UI
{
    public partial class ConsentSelectTabPageUnfinished : UserControl
    {
        /// <summary>
        /// Service client built from the "consentSvcUrl" entry of PluginExecuteInfo; it stays null
        /// until Load or the first BindDataGridRows call creates it.
        /// </summary>
        private ConsentSvcRef.ConsentSvcSoapClient consentWebService = null;

        /// <summary>
        /// Main-control interface found from this control; its ConsentExecuteInfo dictionary is
        /// read and written by the search, preview and delete paths.
        /// </summary>
        private IConsentMain consentMain = null;
        /// <summary>
        /// Command controller taken from consentMain with an 'as' cast, so it is null if the main
        /// control's controller is of another type; it carries the current target patient, end user
        /// and preview consent.
        /// </summary>
        private ConsentCommandCtrl commandControl = null;

        /// <summary>
        /// Only the designer controls are built here; the main-control, controller and service
        /// lookups wait for Load or first use.
        /// </summary>
        public ConsentSelectTabPageUnfinished()
        {
            InitializeComponent();
        }

        private void ConsentSelectTabPageUnfinished_Load(object sender, EventArgs e)
        {
            // Under the designer, Load returns before any lookup, so no main control or web
            // service is needed there.
            if (this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // Each lookup depends on the one before it: the controller and the service URL both
            // come from consentMain.
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);

            // Rows bound before the tab was first shown stay, under the tab's columns.
            object rows = dataGridViewConsentSelectResult.DataSource;
            // InitDataGrid sets DataSource to null, so the saved reference must be taken before it
            // and reassigned after it.
            InitDataGrid();
            dataGridViewConsentSelectResult.DataSource = rows;
        }

        /// <summary>
        /// Rebuilds the columns for the current radio choice and then binds, so the layout and the
        /// query mode always agree.
        /// </summary>
        public void SelectAllUnfinishedConsents(int consentMstRid)
        {
            InitDataGrid();
            BindDataGridRows(consentMstRid);
        }

        /// <summary>
        /// Both layouts bind the same property names and differ only in order and in the fourth
        /// argument. In user mode the patient columns (pid, patientName, VisitTypeName, inDd) come
        /// first with true; in patient mode they follow the form columns with false.
        /// </summary>
        private void InitDataGrid()
        {
            // Unbinding before Columns.Clear makes the rebuild start from an empty grid; any
            // caller that wants to keep rows, as Load does, must hold DataSource itself.
            dataGridViewConsentSelectResult.DataSource = null;
            dataGridViewConsentSelectResult.Columns.Clear();

            if (rdoUser.Checked)
            {
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "등록번호", "pid", true, 60, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "성명", "patientName", true, 60, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료형태", "VisitTypeName", true, 40, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료/\n입원일", "inDd", true, 80, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서명", "formName", true, 180, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "상태", "consentState", true, 60, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자", "createUserName", true, 70, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성일시", "createDatetime", true, 120, DataGridViewContentAlignment.MiddleCenter);
            }
            else
            {
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서명", "formName", true, 180, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "상태", "consentState", true, 60, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자", "createUserName", true, 70, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성일시", "createDatetime", true, 120, DataGridViewContentAlignment.MiddleCenter);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "등록번호", "pid", false, 100, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "성명", "patientName", false, 100, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료형태", "VisitTypeName", false, 100, DataGridViewContentAlignment.MiddleLeft);
                CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료/\n입원일", "inDd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            }

            // These columns are added in both modes. consentStateEng must stay, because the
            // DataBindingComplete handler reads that cell by name, and the cell indexer throws for
            // an unknown column name.
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "기관코드", "HosType", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "생성번호", "cretNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료형태코드", "ordType", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료과코드", "ordDeptCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료과", "ClnDeptNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료의", "Doctor", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "병동", "Ward", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "병실", "RoomCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방번호", "OrderNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방코드", "OrderCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "처방", "OrderNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "수술진단명", "opDiagNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "수술명", "opNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "수술예약번호", "opRsrvNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서고유ID", "formGuid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서ID", "formRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서코드", "formCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서생성ID", "consentMstRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "상태코드", "consentStateEng", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "OCR태그", "ocrTag", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자ID", "createUserId", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "코사인의사ID", "CosignDcId", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "코사인의사", "CosignDcName", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "출력매수", "printCnt", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "OCR생성여부", "ocrTagPrntYn", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "출력제목", "formPrntNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자변경여부", "userDrFlag", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "출력전용", "printOnly", false, 100, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Queries the service and binds the result. The patient code comes from the controller's
        /// current target patient. The user number is read only in user mode. If both are empty the
        /// grid is left untouched. Example: patient mode with no target patient makes no call,
        /// while user mode with no patient searches by user alone with an empty patient code.
        /// </summary>
        public void BindDataGridRows(int consentMstRid)
        {
            // Resolved lazily so the method also works when called before Load has run.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            if (consentWebService == null) consentWebService = WebMethodCommon.GetConsentWebService(consentMain.PluginExecuteInfo["consentSvcUrl"]);

            try
            {
                string patientCode = string.Empty;
                if (commandControl.CurrentTargetPatient != null && !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.PatientCode))
                {
                    patientCode = commandControl.CurrentTargetPatient.PatientCode;
                }

                string userNo = string.Empty;
                if (rdoUser.Checked)
                {
                    userNo = consentMain.ConsentExecuteInfo["loginUserNo"];
                }

                // At least one of the two keys must be set before the service is called.
                if (!patientCode.Equals(string.Empty) || !userNo.Equals(string.Empty))
                {
                    // Both dates are reduced by stripping only dashes; the end date is today's
                    // short date, so it becomes an eight-digit string only when the current
                    // culture's short pattern is year-month-day with dashes.
                    string searchStartDate = consentMain.PluginExecuteInfo["ConsentSearchStartDate"].Replace("-", "");
                    string searchEndDate = DateTime.Now.ToShortDateString().Replace("-", "");
                    // The state filter is sent as one quoted, comma-separated string; its three
                    // states match the cases of the switch in ExecutePreviewWithSelectedConsent.
                    string searchState = "'UNFINISHED','TEMP','PAPER_OUT'";
                    // dutinstcd comes from ConsentExecuteInfo and is passed through unchanged with
                    // the other search keys.
                    ConsentFormListVO[] consentFormList = consentWebService.GetConsentList(patientCode, searchStartDate, searchEndDate, searchState, consentMain.ConsentExecuteInfo["dutinstcd"], userNo);
                    // A null result is bound as an empty list, so the grid is cleared and
                    // DataBindingComplete still runs.
                    dataGridViewConsentSelectResult.DataSource = new SortableBindingList<ConsentFormListVO>(consentFormList ?? new ConsentFormListVO[0]);

                    // 시작 서식(startFormCd)이 있으면 그 서식의 첫 행을 연다.
                    for (int i = 0; consentFormList != null && !string.IsNullOrEmpty(consentMain.ConsentExecuteInfo["startFormCd"]) && i < consentFormList.Length; i++)
                    {
                        // Index i into consentFormList is used as a grid row index, which holds
                        // because the grid was bound to this same array in the same order just
                        // above. Only the first matching row is opened, then the loop stops.
                        if (consentFormList[i].formCd == consentMain.ConsentExecuteInfo["startFormCd"])
                        {
                            ExecutePreviewWithSelectedConsent(GetCurrentConsentVO(i));
                            RunConsentDualView();
                            break;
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
        /// Returns the bound item of a row and marks that row selected as a side effect. It returns
        /// null for a negative index or an empty grid.
        /// </summary>
        private ConsentSvcRef.ConsentFormListVO GetCurrentConsentVO(int rowIndex)
        {
            ConsentSvcRef.ConsentFormListVO vo = null;

            if (rowIndex < 0)
            {
                return vo;
            }

            if (dataGridViewConsentSelectResult != null && dataGridViewConsentSelectResult.Rows.Count > 0)
            {
                dataGridViewConsentSelectResult.Rows[rowIndex].Selected = true;
                vo = dataGridViewConsentSelectResult.Rows[rowIndex].DataBoundItem as ConsentSvcRef.ConsentFormListVO;
            }

            return vo;
        }

        /// <summary>
        /// Opens a row in the preview. In user mode rows can belong to any patient, so the row's
        /// patient and visit values go into ConsentExecuteInfo and SetPatientInfo runs before the
        /// preview. The PreviewConsent built here is what later delete and dual-view calls read
        /// from the controller.
        /// </summary>
        private void ExecutePreviewWithSelectedConsent(ConsentSvcRef.ConsentFormListVO vo)
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            Cursor currentCursor = Cursor;
            Cursor = Cursors.WaitCursor;

            if (rdoUser.Checked)
            {
                // 작성중인 환자 조건 셋팅
                consentMain.ConsentExecuteInfo["patientNo"] = vo.pid;
                // The visit date has its dashes removed to match the undashed dates used by the
                // search.
                consentMain.ConsentExecuteInfo["clnDate"] = vo.inDd.Replace("-", "");
                consentMain.ConsentExecuteInfo["visitType"] = vo.ordType;
                consentMain.ConsentExecuteInfo["clnDept"] = vo.ordDeptCd;
                consentMain.ConsentExecuteInfo["cretno"] = vo.cretNo.ToString();
                consentMain.ConsentExecuteInfo["opRsrvNo"] = vo.opRsrvNo;
                consentMain.SetPatientInfo();
            }

            //작성중인 동의서 정보 셋팅
            commandControl.CurrentPreviewConsent = new PreviewConsent()
            {
                formRid = vo.formRid.ToString(),
                formGuid = vo.formGuid,
                formCd = vo.formCd.ToString(),
                FormName = vo.formName,
                formPrintName = vo.formPrntNm,
                prntCnt = vo.printCnt,
                consentMstRid = vo.consentMstRid.ToString(),
                consentState = vo.consentStateEng,
                consentStateEngnm = vo.consentStateEng,
                orderNo = vo.cretNo,
                ocrCode = vo.ocrTag,
                inputId = vo.createUserId,
                inputNm = vo.createUserName,
                ReissueConsentMstRid = 0,
                RewriteConsentMstRid = 0,
                ordType = vo.ordType,
                ocrtagPrntyn = vo.ocrTagPrntYn,
                userDrFlag = vo.userDrFlag,
                printOnly = vo.printOnly,
                drOnly = vo.DrOnly,
                opDiagName = vo.opDiagNm,
                opName = vo.opNm
            };
            


            // The displayed document name is set before the state switch, so it changes even for
            // states the switch does not handle.
            consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.formName);
           
            // The state is upper-cased before the comparison. TEMP opens the temp-saved form, and
            // PAPER_OUT and UNFINISHED open the preview. Any other state opens nothing but still
            // updates the name and the button.
            switch (vo.consentStateEng.ToUpper())
            {
                case "TEMP":
                    commandControl.ShowTempSaveConsent(consentMain);
                    break;
                case "PAPER_OUT":
                case "UNFINISHED":
                    commandControl.PreviewConsent(consentMain);
                    break;
            }

            // 전자동의서 완결 버튼은 예진리딩 직원이고 기관설정에서 활성화 시켜야만 활성화한다.
            if (commandControl.CurrentTargetPatient.VisitType.Equals("O"))
            {
                commandControl.setCompleteSaveButton(true);
            }
            else
            {
                // For visit type "O" the complete button is always enabled. Otherwise both
                // conditions are needed: setting ELECTR_CMP is "Y" and the job kind code starts
                // with "03". Example: "0301" gives "03" and enables it; "0401" disables it.
                // Substring(0, 2) needs at least two characters.
                if (ConsentMainControl.SETTING_DATA["ELECTR_CMP"].Equals("Y") &&
                    commandControl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
                {
                    commandControl.setCompleteSaveButton(true);
                }
                else
                {
                    commandControl.setCompleteSaveButton(false);
                }
            }


            // The cursor saved on entry is put back only here, after every step above has
            // returned.
            Cursor = currentCursor;
        }


        /// <summary>
        /// Compares a row's visit values with the current target patient and calls
        /// SetPatientByConsentInfo when any differ. A blank inDd, ordDeptCd or ordType is left out
        /// of the comparison, but cretNo is always compared as a string. Example: cretNo 3 matches
        /// "3" but not "03".
        /// </summary>
        private void CheckClnDateInfo(ConsentSvcRef.ConsentFormListVO vo)
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            if (commandControl.CurrentTargetPatient == null) return;
                                    
            bool isSame = true;            
            // Both dates have their dashes stripped, and a null patient date counts as empty, so
            // the two formats compare equal.
            if (!string.IsNullOrEmpty(vo.inDd) && !vo.inDd.Replace("-", "").Equals((commandControl.CurrentTargetPatient.clnDate ?? string.Empty).Replace("-", ""))) isSame = false;
            if (!vo.cretNo.ToString().Equals(commandControl.CurrentTargetPatient.cretno)) isSame = false;
            if (!string.IsNullOrEmpty(vo.ordDeptCd) && !vo.ordDeptCd.Equals(commandControl.CurrentTargetPatient.clnDeptCode)) isSame = false;
            if (!string.IsNullOrEmpty(vo.ordType) && !vo.ordType.Equals(commandControl.CurrentTargetPatient.VisitType)) isSame = false;


            if (!isSame)
            {
                consentMain.PatientInfoCtrl.SetPatientByConsentInfo(vo.inDd.Replace("-",""), vo.ordType, vo.ordDeptCd, vo.cretNo.ToString());
            }
        }

        /// <summary>
        /// Double-click handler. Header clicks with a negative row index do nothing. A PAPER_OUT
        /// row shows a message instead of opening. Any other row clears earlier parameters with
        /// preParamClean, then previews the row and starts the dual view, in that order.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only the controller is resolved here; consentMain must already have been set by Load
            // or by an earlier bind.
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            if (e.RowIndex < 0)
            {
            }
            else
            {
                ConsentSvcRef.ConsentFormListVO vo = GetCurrentConsentVO(e.RowIndex);
                
                if (vo.consentStateEng.Equals("PAPER_OUT"))
                {
                    MessageBox.Show(string.Format(Resources.msg_printed_consent), string.Format(Resources.title_printed_consent));
                }
                else if (vo != null)
                {
                    if (!consentMain.ConsentExecuteInfo["readOnly"].Equals("Y")
                        && !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.PatientCode)
                        && commandControl.CurrentPreviewConsent != null
                        && !commandControl.CurrentPreviewConsent.formRid.Equals(vo.formRid.ToString())
                        && (commandControl.CurrentPreviewConsent.consentState == string.Empty || commandControl.CurrentPreviewConsent.consentState == "TEMP")
                        )
                    {
                    }

                    consentMain.preParamClean();
                    ExecutePreviewWithSelectedConsent(vo);
                    RunConsentDualView();
                }
            }
        }

        /// <summary>
        /// A delete menu appears only when the control is not read-only and the clicked row is
        /// already selected. A preview consent must also exist, the end user must be the row's
        /// creator, and the state must be TEMP or ELECTR_CMP. A new menu is built on each request.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            if (consentMain.ConsentExecuteInfo["readOnly"].Equals("Y")) return;

            // Because the row must already be selected, a right-click on an unselected row shows
            // no menu.
            if (e.RowIndex >= 0 && dataGridViewConsentSelectResult.Rows[e.RowIndex].Selected)
            {
                ConsentFormListVO vo = GetCurrentConsentVO(e.RowIndex);

                // 답사자가 본인이고 미완성 or 가출력 
                if (commandControl.CurrentPreviewConsent != null
                    && commandControl.CurrentEndUser.UserNo.Equals(vo.createUserId)
                    && (vo.consentStateEng.Equals("TEMP") || vo.consentStateEng.Equals("ELECTR_CMP")))
                {
                    ContextMenuStrip contextMenu = new ContextMenuStrip();

                    ToolStripMenuItem deleteRecord = new ToolStripMenuItem();
                    deleteRecord.Text = "삭제";
                    contextMenu.Items.Add(deleteRecord);

                    // The menu item carries no row reference; deleteRecord_Click works on the
                    // grid's first selected row, which with MultiSelect off is the single selected
                    // row.
                    deleteRecord.Click += new EventHandler(deleteRecord_Click);

                    e.ContextMenuStrip = contextMenu;
                }
            }
        }

        /// <summary>
        /// Resolves the references lazily, then hands off to the command controller's dual view.
        /// </summary>
        private void RunConsentDualView()
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            commandControl.RunConsentDualView();
        }

        /// <summary>
        /// Runs after every bind, including empty ones, and colours UNFINISHED rows red, ignoring
        /// case. Other rows keep the grid's default colour.
        /// </summary>
        private void dataGridViewConsentSelectResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // 미완결 동의서 빨간색으로 표시해주자
            foreach (DataGridViewRow row in dataGridViewConsentSelectResult.Rows)
            {
                if (!String.IsNullOrEmpty(row.Cells["consentStateEng"].Value.ToString()))
                {
                    if (row.Cells["consentStateEng"].Value.ToString().ToUpper() == "UNFINISHED")
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected row after a reason dialog, built with isRequire set to true. If the
        /// dialog is cancelled, or no row is selected, nothing is deleted.
        /// </summary>
        private void deleteRecord_Click(object sender, EventArgs e)
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // 답사권한이 있는 경우는 미완결삭제시 필수
            bool isRequire = true;

            ReasonForUseN reasonForUseN = new ReasonForUseN(isRequire);
            if (reasonForUseN.ShowDialog() == DialogResult.OK)
            {

                string deleteReason = reasonForUseN.GetReasonForUseN();
                reasonForUseN.Close();

                if (dataGridViewConsentSelectResult.SelectedRows.Count != 0)
                {
                    Cursor currentCursor = Cursor;
                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        // The row's consentMstRid is put on
                        // CurrentPreviewConsent.ReissueConsentMstRid just before the delete call,
                        // which itself receives only the reason text.
                        ConsentFormListVO vo = GetCurrentConsentVO(dataGridViewConsentSelectResult.SelectedRows[0].Index);
                        commandControl.CurrentPreviewConsent.ReissueConsentMstRid = vo.consentMstRid;
                        consentMain.ConsentCommandCtrl.DeleteRecordOfDeleteConsent(deleteReason);

                        // The consent list is queried again with -1 so the main list reflects the
                        // deletion.
                        consentMain.ConsentListCtrl.InquiryConsentData(-1);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        Cursor = currentCursor;
                    }

                    // The confirmation shows only when the delete and the refresh completed
                    // without an exception, since it sits after the try block.
                    MessageBox.Show(string.Format(Resources.msg_consent_record_deleted), string.Format(Resources.msg_caption_confirm), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);    //동의서가 삭제 되었습니다.
                }
            }
        }

        /// <summary>
        /// Disables the button during the synchronous search. DoEvents lets the disabled state
        /// paint before the service call blocks the UI thread. InitDataGrid runs first so the
        /// columns follow the current radio choice.
        /// </summary>
        void btnSearch_Click(object sender, EventArgs e)
        {
            this.btnSearch.Enabled = false;
            System.Windows.Forms.Application.DoEvents();
            InitDataGrid();
            BindDataGridRows(0);
            this.btnSearch.Enabled = true;
        }
    }
}
