/*
 * Shows consent forms for the current patient, or for a named user, in a grid filtered by date
 * range and state, and lets the user open, delete, reprint or bulk-confirm them. On Load it
 * resolves the main-screen interface, its command control and the web service client, sets a
 * seven-day range, builds the grid columns and runs the first query. BindDataGridRows turns the
 * state checkboxes into a filter string, calls GetConsentList and binds the result as a
 * SortableBindingList. Double-click and context-menu handlers turn a row into a PreviewConsent on
 * the shared command control and branch on the row's English state code. consentMain,
 * commandControl and consentWebService are filled lazily in several handlers, so those handlers do
 * not depend on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.Properties;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// User control with a search panel on top and a result grid below; the grid is ReadOnly and
    /// single-select with full-row selection, so row checkboxes are flipped in code rather than
    /// edited by the user.
    /// </summary>
    public class ConsentSelectTabPageAll : UserControl
    {
        /// <summary>
        /// Result grid whose columns are rebuilt by InitDataGrid before each query, so column 0 is
        /// always the "colCheck" checkbox column that the click handlers test by index.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewConsentSelectResult;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox checkBoxCertifyCmp;
        private System.Windows.Forms.CheckBox checkBoxAll;
        private System.Windows.Forms.Button buttonConsentSelect;
        private System.Windows.Forms.CheckBox checkBoxElectronicCmp;
        private System.Windows.Forms.CheckBox checkBoxTemp;
        private System.Windows.Forms.CheckBox checkBoxPaperOut;
        private System.Windows.Forms.CheckBox checkBoxUnfinished;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerEndDate;
        private System.Windows.Forms.CheckBox checkBoxVerbal;
        /// <summary>
        /// When checked, the search runs by the name typed in searchName instead of by patient
        /// only, and the preview copies each row's patient data into ConsentExecuteInfo; rdoPatient
        /// is the designer default.
        /// </summary>
        private System.Windows.Forms.RadioButton rdoUser;
        private System.Windows.Forms.RadioButton rdoPatient;
        private System.Windows.Forms.Button saveAllCertify;
        private System.Windows.Forms.TextBox searchName;
        /// <summary>
        /// Public start of the search range; Load sets it to seven days before now and
        /// BindDataGridRows resets it to thirty days back when it is later than the end date.
        /// </summary>
        public System.Windows.Forms.DateTimePicker dateTimePickerStartDate;

        /// <summary>
        /// 동의서 관리 WEB SERVICE
        /// </summary>
        private CLIP.eForm.Consent.UI.ConsentSvcRef.ConsentSvcSoapClient
            consentWebService = null;

        /// <summary>
        /// 동의서 관리 화면 제어 대리자
        /// </summary>
        private IConsentMain consentMain = null;

        /// <summary>
        /// 동의서 관리 command control
        /// </summary>
        private ConsentCommandCtrl commandControl = null;

        /// <summary>
        /// 기본 조회 시작일
        /// </summary>
        private string searchStartDate = String.Empty;

        /// <summary>
        /// 디자인 컨테이너
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 생성자    
        /// </summary>
        public ConsentSelectTabPageAll()
        {
            // Builds the controls and wires the designer events; service lookups and the first
            // query wait for the Load event.
            InitializeComponent();
        }

        /// <summary>
        /// 생성시 이벤트
        /// </summary>
        private void ConsentSelectTabPageAll_Load(object sender, EventArgs e)
        {
            // Two design-time checks are combined: the license usage mode and whether the host
            // process is the Visual Studio shell, because DesignMode alone does not cover nested
            // user controls.
            bool inDesignMode = LicenseManager.UsageMode
                        == LicenseUsageMode.Designtime;

            // When either check is true nothing runs, so the designer never tries to reach the
            // main screen or the web service.
            bool inVisualStudioProcess = Process.GetCurrentProcess().ProcessName == "devenv";
            if (inDesignMode || inVisualStudioProcess)
            {
            }
            else
            {
                // Second guard with the control's own DesignMode flag, returning before any
                // runtime lookup is attempted.
                if (this.DesignMode ||
                   LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                {
                    return;
                }
                
                // Finds the main consent screen interface hosting this control; everything below
                // reads PluginExecuteInfo and ConsentExecuteInfo from it.
                consentMain = ConsentMainControl.GetConsentMainInterface(this);
                // The cast yields null if the command control is of another type, and later calls
                // on commandControl would then fail.
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;


                // 동의서 화면UI 설정 웹서비스 로딩
                consentWebService
                    = WebMethodCommon.GetConsentWebService(
                    consentMain.PluginExecuteInfo["consentSvcUrl"]);

                // Default search window is the last seven days up to now, set before the first
                // query reads the pickers.
                dateTimePickerEndDate.Value = DateTime.Now;
                dateTimePickerStartDate.Value = DateTime.Now.AddDays(-7);

                // Columns must exist before binding so the DataSource fills these predefined
                // columns and the "colCheck" and "consentStateEng" cells can be addressed by name.
                InitDataGrid();
                // First query runs right away; it only reaches the service when a patient is
                // selected or user mode is on.
                BindDataGridRows();
                
            }
        }

        /// <summary>
        /// DATA GRID 칼럼 추가등
        /// </summary>
        private void InitDataGrid()
        {
            // Unbinding and clearing first lets this method be called before every query without
            // piling up duplicate columns.
            dataGridViewConsentSelectResult.DataSource = null;
            dataGridViewConsentSelectResult.Columns.Clear();
            // Handlers are removed and then added back, so however many times the grid is rebuilt
            // each handler stays attached exactly once and one click toggles a checkbox once.
            dataGridViewConsentSelectResult.ColumnHeaderMouseClick -= new DataGridViewCellMouseEventHandler(dataGridViewConsentSelectResult_ColumnHeaderMouseClick);
            dataGridViewConsentSelectResult.CellMouseClick -= new DataGridViewCellMouseEventHandler(dataGridViewConsentSelectResult_CellClick);
            dataGridViewConsentSelectResult.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewConsentSelectResult_ColumnHeaderMouseClick);
            dataGridViewConsentSelectResult.CellMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewConsentSelectResult_CellClick);

            // 선택
            CommonUtil.AddNewCheckBoxColumnToDataGridView(dataGridViewConsentSelectResult, "□", "colCheck", true, 25, DataGridViewContentAlignment.MiddleCenter);
            // 등록번호
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "등록번호", "pid", true, 60, DataGridViewContentAlignment.MiddleCenter);
            // OCRTag
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "OCRTAG", "ocrTag", true, 80, DataGridViewContentAlignment.MiddleLeft);
            // 성명
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "성명", "patientName", true, 60, DataGridViewContentAlignment.MiddleCenter);
            // 진료일
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "진료/\n입원일", "inDd", true, 80, DataGridViewContentAlignment.MiddleCenter);
            // 동의서명
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "동의서명", "formName", true, 180, DataGridViewContentAlignment.MiddleLeft);
            // 상태
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "상태", "consentState", true, 60, DataGridViewContentAlignment.MiddleCenter);
            // 작성자
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자", "modifyUserName", true, 70, DataGridViewContentAlignment.MiddleCenter);
            // 등록자
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성자", "createUserName", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 등록일시
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "작성일시", "createDatetime", true, 120, DataGridViewContentAlignment.MiddleCenter);

            // 동의서 마스터 번호
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "consentMstRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 등록자
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "createUserId", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 진료유형
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "ordType", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 진료과코드
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "ordDeptCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 동의서번호
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "cretNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 예약번호
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "opRsrvNo", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 동의서 상태
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "consentStateEng", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 동의서 코드
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "formCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 동의서 GUID
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "formGuid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 동의서 REV 번호
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "formRid", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 구버젼출력 여부
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "printOnly", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 최대 출력 횟수.
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "printCnt", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // OCR 태그 출력 여부
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "ocrTagPrntYn", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 출력시 동의서명
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "formPrntNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 인증서 사용여부
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "certUseYn", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 출력시 수술진단명
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "opDiagNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 출력시 수술명
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "opNm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 의사 여부
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "userDrFlag", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // linkage되는 동의서코드
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "linkFormCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 진정코드
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "jinjeongCd", false, 100, DataGridViewContentAlignment.MiddleLeft);
            // 수정자
            CommonUtil.AddNewColumnToDataGridView(dataGridViewConsentSelectResult, "", "modifyUserId", false, 100, DataGridViewContentAlignment.MiddleLeft);

        }



        /// <summary>
        /// 동의서 선택목록 체크박스 선택 이벤트 추가
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewConsentSelectResult_CellClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header row (-1) and row-header column (-1) clicks are ignored here; header clicks
            // are handled by the ColumnHeaderMouseClick handler.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            // Only the first column, the "colCheck" checkbox built first in InitDataGrid, reacts
            // to clicks.
            if (e.ColumnIndex == 0)
            {
                DataGridViewRow dgvr = dataGridViewConsentSelectResult.Rows[e.RowIndex];
                // A freshly bound row has no value in the unbound checkbox cell, so null is read
                // as unchecked.
                object value = dgvr.Cells["colCheck"].Value;
                bool bCheck = false;
                // Trace: null or false gives bCheck false and writes true; true gives bCheck true
                // and writes false.
                if (value == null || (bool)value == false)
                {
                    bCheck = false;
                }
                else
                {
                    bCheck = true;
                }
                // Writing the cell directly is required because the grid is ReadOnly and would not
                // toggle the checkbox on its own.
                dgvr.Cells[e.ColumnIndex].Value = !bCheck;
            }
        }

        /// <summary>
        /// Check 박스 check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewConsentSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Reacts only to a click on the first column's header, and only when the checkbox
            // column is present, so clicking other headers is left to the grid's own handling.
            if (e.ColumnIndex == 0 && e.RowIndex == -1 &&
                dataGridViewConsentSelectResult.Columns.Contains("colCheck"))
            {
                bool bFlag = false;
                // The header glyph is the select-all state: "□" means not all selected, so a click
                // turns it into "☑" and checks every row; any other text turns it back to "□" and
                // clears every row.
                if (dataGridViewConsentSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    dataGridViewConsentSelectResult.Columns[0].HeaderText = "☑";
                    bFlag = true;
                }
                else
                {
                    dataGridViewConsentSelectResult.Columns[0].HeaderText = "□";
                }

                foreach (DataGridViewRow r in dataGridViewConsentSelectResult.Rows)
                {
                    // Every row, visible or not, receives the same value, replacing any single-row
                    // toggles made before.
                    r.Cells["colCheck"].Value = bFlag;
                }
                // RefreshEdit redraws the current cell so the changed checkbox values show at
                // once.
                dataGridViewConsentSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// Consent 조회
        /// </summary>
        public void BindDataGridRows()
        {
            // Any failure in the lookups, the service call or binding is caught below and shown in
            // a message box instead of being thrown to the caller.
            try
            {
                // 동의서 정보 조회
                if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
                // Repeats the lazy lookups from Load so this public method also works when called
                // from outside before Load ran.
                if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
                // The service address comes from the "consentSvcUrl" entry of PluginExecuteInfo.
                if (consentWebService == null)
                    consentWebService
                        = WebMethodCommon.GetConsentWebService(
                        consentMain.PluginExecuteInfo["consentSvcUrl"]);

                // 선택된 환자에
                string pid = string.Empty;
                // pid stays empty unless a target patient with a non-empty PatientCode is
                // selected.
                if (commandControl.CurrentTargetPatient != null &&
                    !string.IsNullOrEmpty(commandControl.CurrentTargetPatient.PatientCode))
                {
                    pid = commandControl.CurrentTargetPatient.PatientCode;
                }

                // 현재 로그인한 유저
                string loginUser = string.Empty;
                // In user mode loginUser holds the logged-in user number; in patient mode it stays
                // empty.
                if (rdoUser.Checked)
                {
                    loginUser = consentMain.ConsentExecuteInfo["loginUserNo"];
                }

                // 환자번호가 없을시 조회 안함.
                if (!pid.Equals(string.Empty) || !loginUser.Equals(string.Empty))
                {
                    // Nothing is queried when the "printYN" setting is "Y"; the setting must
                    // exist, or the indexer lookup may throw and land in the catch below.
                    if (!consentMain.ConsentExecuteInfo["printYN"].Equals("Y"))
                    {
                        // A reversed range is not swapped but replaced by the last thirty days
                        // ending today, and the pickers show the new range.
                        if (dateTimePickerStartDate.Value > dateTimePickerEndDate.Value)
                        {
                            // With the start after the end, for example, both pickers are
                            // rewritten and the query uses the thirty-day window.
                            dateTimePickerStartDate.Value = DateTime.Today - TimeSpan.FromDays(30);
                            dateTimePickerEndDate.Value = DateTime.Today;
                        }

                        // The date string depends on the current culture's short date pattern;
                        // with a "yyyy-MM-dd" pattern the dashes are removed to give an
                        // eight-digit "yyyyMMdd" value.
                        string startDateStr = dateTimePickerStartDate.Value.ToShortDateString().Replace("-", "");
                        string endDateStr = dateTimePickerEndDate.Value.ToShortDateString().Replace("-", "");
                        
                        
                        

                        // 진행중 서식 조회
                        string checkConsentState = GetCheckConsentState();                        
                        // Stays null if the service returns nothing, which ends the method below
                        // and leaves the previous rows in place.
                        ConsentFormListVO[] consentFormList = null;
                        // Patient mode passes the empty loginUser as the last argument, so the
                        // search is by pid alone.
                        if (!rdoUser.Checked)
                        {
                            // checkConsentState is either "ALL" or a quoted, comma-separated list
                            // of state codes; the institution code comes from
                            // ConsentExecuteInfo["dutinstcd"].
                            consentFormList = consentWebService.GetConsentList(pid, startDateStr, endDateStr, checkConsentState,
                            consentMain.ConsentExecuteInfo["dutinstcd"] ,loginUser);
                        }
                        else
                        {
                            // The null-conditional keeps a null Text from throwing before Trim;
                            // the typed name, not the login number, goes to the service as the
                            // last argument.
                            string userName = searchName.Text?.Trim();
                            // An empty or blank name stops the search with a warning, and the grid
                            // is not changed.
                            if (userName == null || userName.Equals(string.Empty))
                            {
                                MessageBox.Show("검색할 사용자 이름을 입력하세요", "경고",
                                           MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            
                            consentFormList = consentWebService.GetConsentList(pid, startDateStr, endDateStr, checkConsentState, 
                            consentMain.ConsentExecuteInfo["dutinstcd"],userName);
                        }

                        // A null result leaves the grid and preview untouched.
                        if (consentFormList == null)
                        {
                            return;
                        }

                        foreach (ConsentFormListVO list in consentFormList)
                        {
                            // Eight-character visit dates are reformatted for display, for
                            // instance "YYYYMMDD" becomes "YYYY-MM-DD"; other lengths are left as
                            // they are, and a null inDd would throw here.
                            if (list.inDd.Length == 8)
                            {
                                // The preview later strips these dashes again when copying clnDate
                                // into ConsentExecuteInfo.
                                list.inDd = list.inDd.Substring(0, 4) + "-" + list.inDd.Substring(4, 2) + "-" + list.inDd.Substring(6, 2);
                            }
                        }

                        // 쿼리 조회 결과를 BINDING.
                        this.dataGridViewConsentSelectResult.DataSource
                               = new SortableBindingList<ConsentFormListVO>(consentFormList);

                        // 조회결과 바인딩 후 TEMP FILE 제거
                        consentMain.ClearPreviewConsent(true);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The message box is owned by this control so it stays in front of the hosting
                // screen.
                MessageBox.Show(this, ex.Message);
            }
        }

       

        /// <summary>
        /// 진행중 서식 조회
        /// </summary>
        private string GetCheckConsentState()
        {
            // Returns "ALL" when the All box is checked, otherwise a comma-joined list of quoted
            // codes, and an empty string when nothing is checked, which the search button treats
            // as an error.
            string stateString = "";
            if (checkBoxAll.Checked)
            {
                // "ALL" short-circuits every other box; the All handlers keep All and the
                // individual boxes from being checked together.
                stateString = "ALL";
            }
            else
            {
                // 미작성  
                if (checkBoxUnfinished.Checked)
                    stateString += (stateString.Length > 0 ? "," : "") + "'" + checkBoxUnfinished.Tag + "'";
                // 미작성+확인
                if (checkBoxTemp.Checked)
                    stateString += (stateString.Length > 0 ? "," : "") + "'TEMP', 'UNFINISHED', 'ELECTR_CMP'";
                // 확인
                if (checkBoxElectronicCmp.Checked)
                    stateString += (stateString.Length > 0 ? "," : "") + "'" + checkBoxElectronicCmp.Tag + "'";
                // 인증
                if (checkBoxCertifyCmp.Checked)
                    stateString += (stateString.Length > 0 ? "," : "") + "'" + checkBoxCertifyCmp.Tag + "'";
                // 종이
                if (checkBoxPaperOut.Checked)
                    stateString += (stateString.Length > 0 ? "," : "") + "'" + checkBoxPaperOut.Tag + "'";
                // 구두
                if (checkBoxVerbal.Checked)
                    stateString += (stateString.Length > 0 ? "," : "") + "'" + checkBoxVerbal.Tag + "'";
            }
            return stateString;
        }

        /// <summary>
        /// 동의서가 임시저장 상태인지 여부를 반환한다.
        /// </summary>
        /// <param name="vo"></param>
        /// <returns></returns>
        private static bool IsConsentStateTempSave(ConsentFormListVO vo)
        {
            // "TEMP" and "VERBAL" both count as temporary saves, so VERBAL rows open the
            // temporary-save viewer; the comparison is case-insensitive, and a null
            // consentStateEng would throw.
            if (vo.consentStateEng.ToUpper().Equals("TEMP") ||
                vo.consentStateEng.ToUpper().Equals("VERBAL")     //구두요청 강제로 임시저장으로 보내준다.
                )
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// True only for the "PAPER_OUT" code, case-insensitive; decides reissue numbers and the
        /// paper branch of the preview.
        /// </summary>
        private static bool IsConsentStatePrintOut(ConsentFormListVO vo)
        {
            return vo.consentStateEng.ToUpper().Equals("PAPER_OUT");
        }
        /// <summary>
        /// True only for the "ELECTR_CMP" code, case-insensitive; these rows open in the
        /// temporary-save viewer like "TEMP".
        /// </summary>
        private static bool IsConsentStateElectronicComplete(ConsentFormListVO vo)
        {
            return vo.consentStateEng.ToUpper().Equals("ELECTR_CMP");
        }
        /// <summary>
        /// True only for the "CERTIFY_CMP" code, case-insensitive; these rows open in the
        /// completed-consent viewer.
        /// </summary>
        private static bool IsConsentStateCertifyComplete(ConsentFormListVO vo)
        {
            return vo.consentStateEng.ToUpper().Equals("CERTIFY_CMP");
        }
        /// <summary>
        /// True only for the "UNFINISHED" code; every other state gets a rewrite master number in
        /// the PreviewConsent.
        /// </summary>
        private static bool IsConsentStateUnfinished(ConsentFormListVO vo)
        {
            return vo.consentStateEng.ToUpper().Equals("UNFINISHED");
        }

        /// <summary>
        /// 전체 체크 ChangeEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            // Checking All clears the five visible state boxes; clearing them raises their
            // handlers with Checked false, so they do not uncheck All again.
            if (checkBoxAll.Checked == true)
            {
                checkBoxUnfinished.Checked = false;
                checkBoxTemp.Checked = false;
                checkBoxElectronicCmp.Checked = false;
                checkBoxCertifyCmp.Checked = false;
                checkBoxPaperOut.Checked = false;
            }
        }

        private void checkBoxUnfinished_CheckedChanged(object sender, EventArgs e)
        {
            // Checking any single state while All is on turns All off; unchecking All does nothing
            // in its own handler, so the two never end up checked together.
            if (checkBoxUnfinished.Checked == true && checkBoxAll.Checked == true)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxTemp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxTemp.Checked == true && checkBoxAll.Checked == true)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxElectronicCmp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxElectronicCmp.Checked == true && checkBoxAll.Checked == true)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxCertifyCmp_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxCertifyCmp.Checked == true && checkBoxAll.Checked == true)
            {
                checkBoxAll.Checked = false;
            }
        }

        private void checkBoxPaperOut_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPaperOut.Checked == true && checkBoxAll.Checked == true)
            {
                checkBoxAll.Checked = false;
            }
        }
       

        /// <summary>
        /// 조회 버튼 이벤트
        /// </summary>
        private void buttonConsentSelect_Click(object sender, EventArgs e)
        {
            // The button is disabled and DoEvents lets the disabled look paint before the possibly
            // slow query.
            buttonConsentSelect.Enabled = false;
            Application.DoEvents();

            // UI에서 진행상태에 대한 값을 얻어온다. 하나도 선택안했을시 에러 메시지.
            string checkConsentState = GetCheckConsentState();
            // An empty state string means no box is checked, so an informational message replaces
            // the query.
            if (checkConsentState.Length > 0)
            {
                // searchStartDate is only refreshed when it already holds a value;
                // clearSearchStartDate empties it and it is not read anywhere else here.
                if (!string.IsNullOrEmpty(searchStartDate))
                {
                    searchStartDate = dateTimePickerStartDate.Value.ToShortDateString();
                }

                try
                {
                    // Columns are rebuilt before each query, which also resets the header checkbox
                    // glyph to "□".
                    InitDataGrid();
                    BindDataGridRows();
                }
                catch (Exception err)
                {
                    throw err;  //명확한 수행결과를 위해 에러를 발생시킨다.
                }
            }
            else
            {
                MessageBox.Show(string.Format(Resources.msg_unfinished_check), string.Format(Resources.msg_caption_confirm),
                  MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Re-enabled after both the query and the no-state message path.
            buttonConsentSelect.Enabled = true;
        }

        /// <summary>
        /// 현재 선택된 행의 동의서 정보를 VO 형태로 얻어옴.
        /// </summary>
        /// <returns></returns>
        private ConsentFormListVO GetCurrentConsentVO(int rowIndex)
        {
            // Returns null for a negative index or an empty grid, so callers must handle a null
            // result.
            ConsentFormListVO consentFormListVO = null;
            // 선택된 행의 인덱스가 없으면 그냥 리턴.
            if (rowIndex < 0)
            {
                return consentFormListVO;
            }

            // 조회 결과 중 현재 건에 대하여 Consent 정보를 리턴.
            if (dataGridViewConsentSelectResult != null && dataGridViewConsentSelectResult.Rows.Count > 0)
            {
                // Selecting the row is a side effect: it makes the row current so SelectedRows[0]
                // elsewhere refers to it.
                dataGridViewConsentSelectResult.Rows[rowIndex].Selected = true;
                // The bound item is the ConsentFormListVO from the SortableBindingList set in
                // BindDataGridRows.
                consentFormListVO = dataGridViewConsentSelectResult.Rows[rowIndex].DataBoundItem as ConsentFormListVO;
            }
            return consentFormListVO;
        }
        
        /// <summary>
        /// 동의서 미리보기 실행
        /// ,현재 조회결과로 Console control 영역에 동의서 미리보기를 할 수 있도록 제어 세팅후 preview를 실행한다.
        /// </summary>
        /// <param name="vo"></param>
        private void ExecutePreviewWithSelectedConsent(ConsentFormListVO vo)
        {
            // Lazy lookups as in Load, so a preview works even if Load's lookups were skipped.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            System.Windows.Forms.Cursor oldCursor = Cursor;
            // Wait cursor stays on until the finally block restores the saved cursor.
            Cursor = Cursors.WaitCursor;

            // In user mode the rows can belong to different patients, so the row's patient, visit
            // date, visit type, department, cretNo and reservation number are copied into
            // ConsentExecuteInfo and SetPatientInfo is called before the preview.
            if (rdoUser.Checked)
            {
                // 사용자별 조회인 경우 선택된 동의서의 환자 정보로 설정한다.
                consentMain.ConsentExecuteInfo["patientNo"] = vo.pid;
                // inDd was reformatted with dashes in BindDataGridRows; removing them turns it
                // back into eight digits.
                consentMain.ConsentExecuteInfo["clnDate"] = vo.inDd.Replace("-", "");
                consentMain.ConsentExecuteInfo["visitType"] = vo.ordType;
                consentMain.ConsentExecuteInfo["clnDept"] = vo.ordDeptCd;
                consentMain.ConsentExecuteInfo["cretno"] = vo.cretNo.ToString();
                consentMain.ConsentExecuteInfo["opRsrvNo"] = vo.opRsrvNo;
                consentMain.SetPatientInfo();
            }
            
            //컨트롤에 Preview 정보를 보낸다.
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
                orderNo = 0,
                ocrCode = vo.ocrTag,
                inputId = vo.createUserId,
                inputNm = vo.createUserName,
                ReissueConsentMstRid = IsConsentStatePrintOut(vo) ? vo.consentMstRid : 0,
                RewriteConsentMstRid = !IsConsentStateUnfinished(vo) ? vo.consentMstRid : 0,
                ordType = vo.ordType,
                ocrtagPrntyn = vo.ocrTagPrntYn,
                userDrFlag = vo.userDrFlag,
                printOnly = vo.printOnly,
                opDiagName = vo.opDiagNm,
                drOnly = vo.DrOnly,
                opName = vo.opNm
            };

            #region - Preview func chain.
            // The outer try only guarantees the cursor is restored; the inner catch discards any
            // exception from the viewer calls, so a failed preview shows no error.
            try
            {
                try
                {
                    //상단진단명 타이틀을 출력하기위해서 미리보기 실행전에 동의서명을 넣어준다.
                    consentMain.PatientInfoCtrl.SetConsentDocumentName(vo.formName);

                    // TEMP, VERBAL and ELECTR_CMP rows reopen the saved temporary document instead
                    // of a blank preview.
                    if (IsConsentStateTempSave(vo) ||
                        IsConsentStateElectronicComplete(vo))
                    {
                        commandControl.ShowTempSaveConsent(consentMain);
                    }
                    else if (IsConsentStatePrintOut(vo))
                    {
                        // 종이로 출력하는 경우 재작성인지 완전 재출력인지 menu event 로 확인해줘야함.
                        if (dataGridViewConsentSelectResult.SelectedRows.Count > 0 &&
                            dataGridViewConsentSelectResult.SelectedRows[0].Tag != null &&
                            dataGridViewConsentSelectResult.SelectedRows[0].Tag.Equals("reissueTarget"))
                        {
                            // Overrides the values set in the initializer, so a reprint never
                            // carries a rewrite number.
                            commandControl.CurrentPreviewConsent.ReissueConsentMstRid = vo.consentMstRid;
                            commandControl.CurrentPreviewConsent.RewriteConsentMstRid = 0;
                            // 그 외는 미리보기 호출
                            commandControl.PreviewConsent(consentMain);
                        }
                        else
                        {
                            // 그 외는 미리보기 호출
                            commandControl.PreviewConsent(consentMain);
                        }
                    }
                    else if (IsConsentStateCertifyComplete(vo))
                    {
                        // Certified rows open the finished document view.
                        commandControl.ShowCompleteConsent(consentMain);
                    }
                    else if (IsConsentStateUnfinished(vo))
                    {
                        // Unfinished rows get a fresh preview; any state not matched above opens
                        // nothing.
                        commandControl.PreviewConsent(consentMain);
                    }
                    
                }
                catch
                {
                    
                }
            }
            finally
            {
                Cursor = oldCursor;
            }
            #endregion - Preview func chain.
        }

        private void CheckClnDateInfo(ConsentFormListVO vo)
        {
            
        }

        /// <summary>
        /// 동의서 선택리스트 컨텍스트 메뉴생성
        /// </summary>
        private void dataGridViewConsentSelectResult_CellContextMenuStripNeeded(object sender, DataGridViewCellContextMenuStripNeededEventArgs e)
        {
            //조회 모드인경우 Context menu를 뛰우지않는다.
            if (consentMain.ConsentExecuteInfo["readOnly"].Equals("Y")) { return; }
            // Only a right-click on an already selected data row gets a menu, and nothing is shown
            // when ConsentExecuteInfo["readOnly"] is "Y".
            if (e.RowIndex > -1 && dataGridViewConsentSelectResult.Rows[e.RowIndex].Selected)
            {

                ConsentFormListVO vo = GetCurrentConsentVO(e.RowIndex);
                // The state comparison here is exact and case-sensitive, unlike the IsConsentState
                // helpers.
                if (vo.consentStateEng.Equals("TEMP") ||
                    vo.consentStateEng.Equals("ELECTR_CMP") ||
                    vo.consentStateEng.Equals("PAPER_OUT"))
                {
                    ContextMenuStrip m = new ContextMenuStrip();
                    // TEMP and ELECTR_CMP rows may offer Delete, but only to the user whose number
                    // equals the row's createUserId; for anyone else the menu is still assigned
                    // with no items.
                    if (vo.consentStateEng.Equals("TEMP") ||
                        vo.consentStateEng.Equals("ELECTR_CMP"))
                    {
                        // 최초 작성자 만 폐기.
                        if (commandControl.CurrentEndUser.UserNo.Equals(vo.createUserId))
                        {
                            // 메뉴 초기화
                            ToolStripMenuItem menuItemDelete = new ToolStripMenuItem() { Text = "삭제" };
                            m.Items.Add(menuItemDelete);
                            menuItemDelete.Click += new EventHandler(deleteRecord_Click);
                        }
                    }
                    else if (vo.consentStateEng.Equals("PAPER_OUT"))
                    {
                        // 메뉴 초기화
                        ToolStripMenuItem menuItemReprint = new ToolStripMenuItem() { Text = "재출력" };
                        // PAPER_OUT rows get only a Reprint entry, handled by reprintRecord_Click.
                        m.Items.Add(menuItemReprint);
                        menuItemReprint.Click += new EventHandler(reprintRecord_Click);
                    }

                    // A new ContextMenuStrip is built on every request, so menu items always match
                    // the row's current state.
                    e.ContextMenuStrip = m;
                }
            }
        }

        /// <summary>
        /// 더블클릭미리보기 실행.
        /// </summary>
        private void dataGridViewConsentSelectResult_CellMouseDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Lazy lookups as in Load, so double-click works without relying on Load.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            if (e.RowIndex < 0)
            {
                return;
            }

            // 선택된 행의 VO
            ConsentFormListVO consentFormListVO = GetCurrentConsentVO(e.RowIndex);
            // "ELECTR_CMP" in SETTING_DATA decides whether the confirm-complete button is offered;
            // the key must be present.
            string electr_cmp = ConsentMainControl.SETTING_DATA["ELECTR_CMP"];

            // Outpatients ("O") get the button enabled when the setting is "Y" and left in its
            // previous state otherwise.
            if (commandControl.CurrentTargetPatient != null &&
                "O".Equals(commandControl.CurrentTargetPatient.VisitType))      //외래
            {
                if (electr_cmp.Equals("Y"))
                {
                    commandControl.setCompleteSaveButton(true);       //확인완료 버튼 상태 바꿈
                }
            }
            else
            {
                // 확인완료 버튼 설정.
                if (electr_cmp.Equals("Y") && commandControl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("03"))
                {
                    commandControl.setCompleteSaveButton(true);       //확인완료 버튼 상태 바꿈
                }
                else
                {
                    commandControl.setCompleteSaveButton(false);      //확인완료 버튼 비활성
                }
            }

            // 동의서 미리보기.
            if (consentFormListVO.consentStateEng.Equals("PAPER_OUT"))
            {

                // Paper-printed rows are not previewed on double-click; the message points the
                // user elsewhere, and reprint is reached through the context menu.
                MessageBox.Show(string.Format(Resources.msg_printed_consent), string.Format(Resources.title_printed_consent));
            }
            else if (consentFormListVO != null)
            {
                // checkOperationDocument can veto opening this form code, in which case nothing is
                // cleared or shown.
                if (!consentMain.checkOperationDocument(consentFormListVO.formCd))
                {
                    return;
                }

                // 미리보기 파라미터 pre지우개
                consentMain.preParamClean();
                // Previous preview parameters are cleared first so values from another form do not
                // carry into this one.
                ExecutePreviewWithSelectedConsent(consentFormListVO);
                // 원본보기 실행.
                if (!consentFormListVO.consentStateEng.Equals("PAPER_OUT") &&
                    !consentFormListVO.consentStateEng.Equals("ELECTR_CMP") &&
                    !consentFormListVO.consentStateEng.Equals("CERTIFY_CMP"))
                {
                    // The dual view follows only for states other than PAPER_OUT, ELECTR_CMP and
                    // CERTIFY_CMP, for example TEMP, VERBAL or UNFINISHED rows.
                    RunConsentDualView();
                }
            }
        }
        private void RunConsentDualView()
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            // Delegates to the command control after making sure it has been resolved.
            commandControl.RunConsentDualView();
        }

        /// <summary>
        /// 삭제 메뉴 선택시,
        /// 삭제 사유 팝업표시
        /// </summary>
        private void deleteRecord_Click(object sender, EventArgs e)
        {
            // Lazy lookups, since this handler is reached only from the context menu.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            //checkbox를 표시
            bool show = true;

            // The dialog asks for a deletion reason; true is passed as the show argument, which
            // the existing comment ties to showing a checkbox.
            ReasonForUseN reasonForUseN = new ReasonForUseN(show);
            if (reasonForUseN.ShowDialog()
                == DialogResult.OK)
            {
                // The reason is read before closing the dialog; a Cancel result skips the whole
                // deletion.
                string useNReason = reasonForUseN.GetReasonForUseN();
                reasonForUseN.Close();

                // Nothing happens without a selected row; the context menu only appears on a
                // selected row, so one is normally present.
                if (dataGridViewConsentSelectResult.SelectedRows.Count != 0)
                {
                    // 로딩
                    System.Windows.Forms.Cursor oldCursor = Cursor;

                    try
                    {
                        Cursor = Cursors.WaitCursor;

                        // Uses the selected row's index, which also re-selects it through
                        // GetCurrentConsentVO.
                        ConsentFormListVO consentFormListVO =
                            GetCurrentConsentVO(dataGridViewConsentSelectResult.SelectedRows[0].Index);

                        // 미리보기 처리.
                        if (commandControl.CurrentPreviewConsent == null)
                        {
                            // A PreviewConsent is built from the row only when none exists yet; an
                            // existing one from an earlier preview is kept as it is.
                            commandControl.CurrentPreviewConsent = new PreviewConsent()
                            {
                                formRid = consentFormListVO.formRid.ToString(),
                                formGuid = consentFormListVO.formGuid,
                                formCd = consentFormListVO.formCd.ToString(),
                                FormName = consentFormListVO.formName,
                                formPrintName = consentFormListVO.formPrntNm,
                                prntCnt = consentFormListVO.printCnt,
                                consentMstRid = consentFormListVO.consentMstRid.ToString(),
                                consentStateEngnm = consentFormListVO.consentStateEng,
                                orderNo = 0,
                                ocrCode = consentFormListVO.ocrTag,
                                inputId = consentFormListVO.createUserId,
                                inputNm = consentFormListVO.createUserName,
                                ReissueConsentMstRid = IsConsentStatePrintOut(consentFormListVO) ? consentFormListVO.consentMstRid : 0,
                                RewriteConsentMstRid = !IsConsentStateUnfinished(consentFormListVO) ? consentFormListVO.consentMstRid : 0,
                                ordType = consentFormListVO.ordType,
                                ocrtagPrntyn = consentFormListVO.ocrTagPrntYn,
                                userDrFlag = consentFormListVO.userDrFlag,
                                printOnly = consentFormListVO.printOnly,
                                opDiagName = consentFormListVO.opDiagNm,
                                drOnly = consentFormListVO.DrOnly,
                                opName = consentFormListVO.opNm
                            };

                        }

                        // Whichever object is used, its reissue number is set to this row's master
                        // id before the delete call runs.
                        commandControl.CurrentPreviewConsent.ReissueConsentMstRid = consentFormListVO.consentMstRid;

                        // 삭제
                        this.consentMain.ConsentCommandCtrl
                            .DeleteRecordOfDeleteConsent(useNReason);        

                        // After deletion the list control is asked to query again with -1.
                        this.consentMain.ConsentListCtrl.InquiryConsentData(-1);
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the delete are rethrown to the caller; the finally below
                        // still restores the cursor.
                        throw ex;
                    }
                    finally
                    {
                        // 로딩
                        Cursor = oldCursor;
                    }

                    // The confirmation appears only when the delete and refresh finished without
                    // an exception.
                    MessageBox.Show(string.Format(Resources.msg_consent_record_deleted),
                                    string.Format(Resources.msg_caption_confirm),
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
        }

        /// <summary>
        /// paper_out인 동의서 선택시,
        /// 재출력 팝업표시
        /// </summary>
        private void reprintRecord_Click(object sender, EventArgs e)
        {
            // Assumes a selected row exists, which holds when the menu came from
            // CellContextMenuStripNeeded.
            ConsentFormListVO consentFormListVO =
                            GetCurrentConsentVO(dataGridViewConsentSelectResult.SelectedRows[0].Index);

            if (consentFormListVO == null)
            {
                return;
            }

            // 반납확인인 경우는 재출력이 불가능 합니다.
            if (consentFormListVO.consentState.Equals("반납확인"))
            {                
                MessageBox.Show("반납확인 서식은 재출력이 불가능 합니다.");
                return ;
            }

            // The Tag is set only for this one preview call so ExecutePreviewWithSelectedConsent
            // takes the reissue path, and cleared right after so later double-clicks do a normal
            // preview.
            dataGridViewConsentSelectResult.SelectedRows[0].Tag = "reissueTarget";
            ExecutePreviewWithSelectedConsent(consentFormListVO);
            dataGridViewConsentSelectResult.SelectedRows[0].Tag = null;

            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            // Enables printing on the main screen before the print call.
            consentMain.setPrintButton(true);
            // reprintStatus is true only for the span of PrintConsentDocument, which tells the
            // print path this is a reprint; it is reset to false right after.
            commandControl.reprintStatus = true;        //재출력임을 묵시적으로 알려줌.

            commandControl.PrintConsentDocument();

            commandControl.reprintStatus = false;

          
        }

        /// <summary>
        /// 조회시작 날짜 초기화.
        /// </summary>
        public void clearSearchStartDate()
        {
            // Empties the saved start date; the search button then leaves it empty because it only
            // refreshes a non-empty value.
            searchStartDate = String.Empty;
        }

        private void dataGridViewConsentSelectResult_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // 미작성 서식은 붉은 색으로 표기.

            foreach (DataGridViewRow row in dataGridViewConsentSelectResult.Rows)
            {
                // Runs after every binding; rows whose hidden "consentStateEng" cell is
                // "UNFINISHED", case-insensitive, get red text, and empty or null cells are
                // skipped.
                if (!String.IsNullOrEmpty(Convert.ToString(row.Cells["consentStateEng"].Value)))
                {
                    if (row.Cells["consentStateEng"].Value.ToString().ToUpper()== "UNFINISHED")
                    {
                        row.DefaultCellStyle.ForeColor = Color.Red;
                    }
                }
            }
        }

        private void dataGridViewConsentSelectResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Returns the checked rows only if every checked row is in "ELECTR_CMP" state; one checked
        /// row in any other state makes the whole result null, and no checked rows gives an empty
        /// list.
        /// </summary>
        public List<ConsentFormListVO> getConfirmedCheckedConsentList()
        {
            List<ConsentFormListVO> rst = new List<ConsentFormListVO>();
            foreach (DataGridViewRow row in dataGridViewConsentSelectResult.Rows)
            {
                // Convert.ToBoolean turns an unset (null) cell into false, so never-clicked rows
                // count as unchecked.
                if (Convert.ToBoolean(row.Cells["colCheck"].Value)) //체크된 항목
                {

                    ConsentFormListVO vo = row.DataBoundItem as ConsentFormListVO;
                    if (!vo.consentStateEng.Equals("ELECTR_CMP")) //환자확인상태가 아니면 리턴
                    {
                        return null;
                    }
                    else
                    {
                        //환자확인상태이면 넣는다.
                        rst.Add(vo);
                    }
                }
            }

            return rst;
        }
        private void ClearCheckBox()
        {
            // Same reset as clicking a "☑" header: glyph back to "□" and every row unchecked.
            bool bFlag = false;
            dataGridViewConsentSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow r in dataGridViewConsentSelectResult.Rows)
            {
                r.Cells["colCheck"].Value = bFlag;
            }
            dataGridViewConsentSelectResult.RefreshEdit();
        }
        /// <summary>
        /// Bulk confirm: both null (a non-"ELECTR_CMP" row is checked) and an empty list show the
        /// same message, and nothing is sent.
        /// </summary>
        private void saveAllCertify_Click(object sender, EventArgs e)
        {
            List<ConsentFormListVO> list = getConfirmedCheckedConsentList();
            if (list == null || list.Count < 1)
            {
                MessageBox.Show("동의서를 선택하거나 확인 저장 동의서만 선택해 주세요.");
            }
            else
            {
                string consentMstRids = "";
                string ocrTags = "";

                int cnt = 0;

                //consentMstRid, OCRTag 
                foreach (ConsentFormListVO vo in list)
                {

                    // A comma goes before every entry except the first. Trace for master ids 11
                    // and 12: "'11'" then ",'12'" gives "'11','12'"; ocrTags is built in the same
                    // order.
                    if (cnt != 0)
                    {
                        consentMstRids += ",";
                        ocrTags += ",";
                    }


                    consentMstRids += "'" + vo.consentMstRid + "'";
                    ocrTags += "'" + vo.ocrTag + "'";
                    cnt++;
                }

                // Both lists and the institution code go to the service in one call; only the
                // answer "Y" counts as success, and any other answer shows nothing.
                string rst = consentWebService.updateCertifyComplete(consentMstRids, ocrTags,consentMain.ConsentExecuteInfo["dutinstcd"]);
                if(rst.Equals("Y"))
                {
                    MessageBox.Show("일괄저장 하였습니다.");
                    // On success the checkboxes are cleared, All is checked, which also clears the
                    // other state boxes through its handler, and the grid is rebuilt and queried
                    // again.
                    ClearCheckBox();
                    try
                    {
                        checkBoxAll.Checked = true;
                        InitDataGrid();
                        BindDataGridRows();
                    }
                    catch (Exception err)
                    {
                        throw err;  //명확한 수행결과를 위해 에러를 발생시킨다.
                    }
                }
            }
            
             
        }

        private void rdoUser_CheckedChanged(object sender, EventArgs e)
        {
            // The name box is shown only in user mode, where BindDataGridRows reads it as the
            // search name.
            if(!rdoUser.Checked)
            {
                searchName.Visible =false;
            }
            else if(rdoUser.Checked)
            {
                searchName.Visible = true;
            }

            
        }

        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only disposes the designer container; the web service client is not released here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewConsentSelectResult = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.searchName = new System.Windows.Forms.TextBox();
            this.saveAllCertify = new System.Windows.Forms.Button();
            this.rdoUser = new System.Windows.Forms.RadioButton();
            this.rdoPatient = new System.Windows.Forms.RadioButton();
            this.checkBoxVerbal = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.checkBoxCertifyCmp = new System.Windows.Forms.CheckBox();
            this.checkBoxAll = new System.Windows.Forms.CheckBox();
            this.buttonConsentSelect = new System.Windows.Forms.Button();
            this.checkBoxElectronicCmp = new System.Windows.Forms.CheckBox();
            this.checkBoxTemp = new System.Windows.Forms.CheckBox();
            this.checkBoxPaperOut = new System.Windows.Forms.CheckBox();
            this.checkBoxUnfinished = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsentSelectResult)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewConsentSelectResult
            // 
            this.dataGridViewConsentSelectResult.AllowUserToAddRows = false;
            this.dataGridViewConsentSelectResult.AllowUserToDeleteRows = false;
            this.dataGridViewConsentSelectResult.AllowUserToResizeRows = false;
            this.dataGridViewConsentSelectResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewConsentSelectResult.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewConsentSelectResult.ColumnHeadersHeight = 32;
            this.dataGridViewConsentSelectResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewConsentSelectResult.Location = new System.Drawing.Point(0, 87);
            this.dataGridViewConsentSelectResult.MultiSelect = false;
            this.dataGridViewConsentSelectResult.Name = "dataGridViewConsentSelectResult";
            this.dataGridViewConsentSelectResult.ReadOnly = true;
            this.dataGridViewConsentSelectResult.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewConsentSelectResult.RowHeadersWidth = 25;
            this.dataGridViewConsentSelectResult.RowTemplate.Height = 23;
            this.dataGridViewConsentSelectResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewConsentSelectResult.Size = new System.Drawing.Size(1105, 504);
            this.dataGridViewConsentSelectResult.TabIndex = 36;
            this.dataGridViewConsentSelectResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConsentSelectResult_CellClick);
            this.dataGridViewConsentSelectResult.CellContextMenuStripNeeded += new System.Windows.Forms.DataGridViewCellContextMenuStripNeededEventHandler(this.dataGridViewConsentSelectResult_CellContextMenuStripNeeded);
            this.dataGridViewConsentSelectResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConsentSelectResult_CellMouseDoubleClick);
            this.dataGridViewConsentSelectResult.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridViewConsentSelectResult_DataBindingComplete);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.searchName);
            this.panel1.Controls.Add(this.saveAllCertify);
            this.panel1.Controls.Add(this.rdoUser);
            this.panel1.Controls.Add(this.rdoPatient);
            this.panel1.Controls.Add(this.checkBoxVerbal);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.dateTimePickerEndDate);
            this.panel1.Controls.Add(this.dateTimePickerStartDate);
            this.panel1.Controls.Add(this.checkBoxCertifyCmp);
            this.panel1.Controls.Add(this.checkBoxAll);
            this.panel1.Controls.Add(this.buttonConsentSelect);
            this.panel1.Controls.Add(this.checkBoxElectronicCmp);
            this.panel1.Controls.Add(this.checkBoxTemp);
            this.panel1.Controls.Add(this.checkBoxPaperOut);
            this.panel1.Controls.Add(this.checkBoxUnfinished);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 81);
            this.panel1.TabIndex = 37;
            // 
            // searchName
            // 
            this.searchName.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.searchName.Location = new System.Drawing.Point(160, 31);
            this.searchName.MaxLength = 20;
            this.searchName.Name = "searchName";
            this.searchName.Size = new System.Drawing.Size(80, 21);
            this.searchName.TabIndex = 37;
            this.searchName.Visible = false;
            // 
            // saveAllCertify
            // 
            this.saveAllCertify.Location = new System.Drawing.Point(246, 3);
            this.saveAllCertify.Name = "saveAllCertify";
            this.saveAllCertify.Size = new System.Drawing.Size(61, 23);
            this.saveAllCertify.TabIndex = 36;
            this.saveAllCertify.Text = "일괄저장";
            this.saveAllCertify.UseVisualStyleBackColor = true;
            this.saveAllCertify.Visible = false;
            this.saveAllCertify.Click += new System.EventHandler(this.saveAllCertify_Click);
            // 
            // rdoUser
            // 
            this.rdoUser.AutoSize = true;
            this.rdoUser.Location = new System.Drawing.Point(70, 33);
            this.rdoUser.Name = "rdoUser";
            this.rdoUser.Size = new System.Drawing.Size(92, 16);
            this.rdoUser.TabIndex = 35;
            this.rdoUser.TabStop = true;
            this.rdoUser.Text = "사용자별(ID)";
            this.rdoUser.UseVisualStyleBackColor = true;
            this.rdoUser.CheckedChanged += new System.EventHandler(this.rdoUser_CheckedChanged);
            // 
            // rdoPatient
            // 
            this.rdoPatient.AutoSize = true;
            this.rdoPatient.Checked = true;
            this.rdoPatient.Location = new System.Drawing.Point(5, 33);
            this.rdoPatient.Name = "rdoPatient";
            this.rdoPatient.Size = new System.Drawing.Size(59, 16);
            this.rdoPatient.TabIndex = 34;
            this.rdoPatient.TabStop = true;
            this.rdoPatient.Text = "환자별";
            this.rdoPatient.UseVisualStyleBackColor = true;
            // 
            // checkBoxVerbal
            // 
            this.checkBoxVerbal.AutoSize = true;
            this.checkBoxVerbal.Location = new System.Drawing.Point(272, 32);
            this.checkBoxVerbal.Name = "checkBoxVerbal";
            this.checkBoxVerbal.Size = new System.Drawing.Size(48, 16);
            this.checkBoxVerbal.TabIndex = 33;
            this.checkBoxVerbal.Tag = "VERBAL";
            this.checkBoxVerbal.Text = "구두";
            this.checkBoxVerbal.UseVisualStyleBackColor = true;
            this.checkBoxVerbal.Visible = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(91, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(14, 21);
            this.label2.TabIndex = 32;
            this.label2.Text = "~";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(106, 5);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(85, 21);
            this.dateTimePickerEndDate.TabIndex = 31;
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(5, 5);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(85, 21);
            this.dateTimePickerStartDate.TabIndex = 30;
            // 
            // checkBoxCertifyCmp
            // 
            this.checkBoxCertifyCmp.AutoSize = true;
            this.checkBoxCertifyCmp.Location = new System.Drawing.Point(162, 57);
            this.checkBoxCertifyCmp.Name = "checkBoxCertifyCmp";
            this.checkBoxCertifyCmp.Size = new System.Drawing.Size(48, 16);
            this.checkBoxCertifyCmp.TabIndex = 22;
            this.checkBoxCertifyCmp.Tag = "CERTIFY_CMP";
            this.checkBoxCertifyCmp.Text = "인증";
            this.checkBoxCertifyCmp.UseVisualStyleBackColor = true;
            this.checkBoxCertifyCmp.CheckedChanged += new System.EventHandler(this.checkBoxCertifyCmp_CheckedChanged);
            // 
            // checkBoxAll
            // 
            this.checkBoxAll.AutoSize = true;
            this.checkBoxAll.Checked = true;
            this.checkBoxAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAll.Location = new System.Drawing.Point(5, 57);
            this.checkBoxAll.Name = "checkBoxAll";
            this.checkBoxAll.Size = new System.Drawing.Size(48, 16);
            this.checkBoxAll.TabIndex = 20;
            this.checkBoxAll.Text = "전체";
            this.checkBoxAll.UseVisualStyleBackColor = true;
            this.checkBoxAll.CheckedChanged += new System.EventHandler(this.checkBoxAll_CheckedChanged);
            // 
            // buttonConsentSelect
            // 
            this.buttonConsentSelect.Location = new System.Drawing.Point(195, 4);
            this.buttonConsentSelect.Name = "buttonConsentSelect";
            this.buttonConsentSelect.Size = new System.Drawing.Size(45, 23);
            this.buttonConsentSelect.TabIndex = 28;
            this.buttonConsentSelect.Text = "조회";
            this.buttonConsentSelect.UseVisualStyleBackColor = true;
            this.buttonConsentSelect.Click += new System.EventHandler(this.buttonConsentSelect_Click);
            // 
            // checkBoxElectronicCmp
            // 
            this.checkBoxElectronicCmp.AutoSize = true;
            this.checkBoxElectronicCmp.Location = new System.Drawing.Point(113, 57);
            this.checkBoxElectronicCmp.Name = "checkBoxElectronicCmp";
            this.checkBoxElectronicCmp.Size = new System.Drawing.Size(48, 16);
            this.checkBoxElectronicCmp.TabIndex = 21;
            this.checkBoxElectronicCmp.Tag = "ELECTR_CMP";
            this.checkBoxElectronicCmp.Text = "확인";
            this.checkBoxElectronicCmp.UseVisualStyleBackColor = true;
            this.checkBoxElectronicCmp.CheckedChanged += new System.EventHandler(this.checkBoxElectronicCmp_CheckedChanged);
            // 
            // checkBoxTemp
            // 
            this.checkBoxTemp.AutoSize = true;
            this.checkBoxTemp.Location = new System.Drawing.Point(54, 57);
            this.checkBoxTemp.Name = "checkBoxTemp";
            this.checkBoxTemp.Size = new System.Drawing.Size(60, 16);
            this.checkBoxTemp.TabIndex = 23;
            this.checkBoxTemp.Tag = "TEMP";
            this.checkBoxTemp.Text = "미작성";
            this.checkBoxTemp.UseVisualStyleBackColor = true;
            this.checkBoxTemp.CheckedChanged += new System.EventHandler(this.checkBoxTemp_CheckedChanged);
            // 
            // checkBoxPaperOut
            // 
            this.checkBoxPaperOut.AutoSize = true;
            this.checkBoxPaperOut.Location = new System.Drawing.Point(210, 57);
            this.checkBoxPaperOut.Name = "checkBoxPaperOut";
            this.checkBoxPaperOut.Size = new System.Drawing.Size(48, 16);
            this.checkBoxPaperOut.TabIndex = 25;
            this.checkBoxPaperOut.Tag = "PAPER_OUT";
            this.checkBoxPaperOut.Text = "종이";
            this.checkBoxPaperOut.UseVisualStyleBackColor = true;
            this.checkBoxPaperOut.CheckedChanged += new System.EventHandler(this.checkBoxPaperOut_CheckedChanged);
            // 
            // checkBoxUnfinished
            // 
            this.checkBoxUnfinished.AutoSize = true;
            this.checkBoxUnfinished.Location = new System.Drawing.Point(212, 33);
            this.checkBoxUnfinished.Name = "checkBoxUnfinished";
            this.checkBoxUnfinished.Size = new System.Drawing.Size(60, 16);
            this.checkBoxUnfinished.TabIndex = 24;
            this.checkBoxUnfinished.Tag = "UNFINISHED";
            this.checkBoxUnfinished.Text = "미작성";
            this.checkBoxUnfinished.UseVisualStyleBackColor = true;
            this.checkBoxUnfinished.Visible = false;
            this.checkBoxUnfinished.CheckedChanged += new System.EventHandler(this.checkBoxUnfinished_CheckedChanged);
            // 
            // ConsentSelectTabPageAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dataGridViewConsentSelectResult);
            this.Controls.Add(this.panel1);
            this.Name = "ConsentSelectTabPageAll";
            this.Size = new System.Drawing.Size(1105, 591);
            this.Load += new System.EventHandler(this.ConsentSelectTabPageAll_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsentSelectResult)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }
       
    }
}
