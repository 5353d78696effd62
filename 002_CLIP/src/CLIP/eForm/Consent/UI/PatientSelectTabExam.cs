/*
 * Lets the user look up exam patients and pick one to work with. Load resolves the hosting consent
 * control, its command control and the hospital web service, and later handlers rely on all three.
 * The search button reads the date range, the patient-state radio buttons, the patient number, the
 * reading-doctor text and checkbox, plus the current user's support department and base codes, and
 * binds the returned list to the grid. The support-department button edits those two user codes
 * through a dialog. getQueryString returns the same criteria as a Hashtable for callers outside
 * this control.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.UI {
    public partial class PatientSelectTabExam : UserControl {
        /// <summary>
        /// 종합 컨트롤 객체
        /// </summary>
        IConsentMain consentMain = null;
        /// <summary>
        /// ConsentControl의 CommnadControl 
        /// </summary>
        ConsentCommandCtrl commandControl = null;
        /// <summary>
        /// HospitalWebService
        /// </summary>
        HospitalSvcSoapClient hospitalWebService = null;

        string userSelectedBaseCds = string.Empty;
        
        /// <summary>
        /// 생성자
        /// </summary>
        public PatientSelectTabExam() {
            InitializeComponent();
        }

        private void PatientSelectTabExam_Load(object sender, EventArgs e) {
            // Return before any lookup when hosted in a designer, because GetConsentMainInterface
            // and the web service would fail there.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime) {
                return; // 이거 안하면 누젯 디자이너 깨짐
            }

            // Finds the enclosing consent control from this control; every handler below uses
            // consentMain, so Load must run before them.
            consentMain = ConsentMainControl.GetConsentMainInterface(this);

            commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
            // Both pickers start at today, so the first search covers a single day.
            this.todt.Value = DateTime.Now;
            this.fromdt.Value = DateTime.Now;

            // 그리드 초기화
            initGrid();
        }

        private void initGrid() {
            // Turning off auto-generation keeps only the columns added below, even though
            // PatListVO may expose more properties.
            gridPatientList.AutoGenerateColumns = false;
            gridPatientList.AllowUserToAddRows = false;

            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "성명", "hngnm", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "진료/입원일", "indd", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "진료과", "deptnm", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "진료의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "ER접수과", "erorddeptnm", false, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(gridPatientList, "ER진료의", "ermedispclnm", false, 80, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// 지원과/병변/진찰실 설정 버튼 클릭시 팝업
        /// </summary>
        private void setSupportDepts_Click(object sender, EventArgs e) {
            // The using block disposes the dialog after it closes. The user's current codes are
            // passed in so the dialog can preselect them.
            using (SetSupportDeptsForm _form = new SetSupportDeptsForm(consentMain.ConsentExecuteInfo["dutinstcd"],
                                               commandControl.CurrentEndUser.UserNo,
                                               commandControl.CurrentEndUser.supportDeptcd,
                                               commandControl.CurrentEndUser.supportBaseCd,
                                               consentMain.ConsentExecuteInfo["sysInstNm"])) {

                DialogResult dr = _form.ShowDialog();
                // The dialog's close button sets OK, but its save button does not, so the codes
                // are copied back only after the dialog is closed that way.
                if (dr == DialogResult.OK) {
                    commandControl.CurrentEndUser.supportBaseCd = _form.supportBaseCd;
                    commandControl.CurrentEndUser.supportDeptcd = _form.supportDeptCd;
                }
            }
        }

        /// <summary>
        /// Builds a fresh table of search criteria on each call, so the fixed set of keys cannot
        /// collide. Dates use the yyyyMMdd format, e.g. "20240105".
        /// </summary>
        public Hashtable getQueryString() {
            string fromDate = fromdt.Value.ToString("yyyyMMdd");
            string toDate = todt.Value.ToString("yyyyMMdd");
            string searchText = txtBoxPid.Text;
            string searchMainDr = mainDr.Text;
            string searchPatientState = "";
            string mainDrChked = "Y";
            string supportBaseCd = commandControl.CurrentEndUser.supportBaseCd;
            string supportDeptCd = commandControl.CurrentEndUser.supportDeptcd;
            
            // 환자상태 검색조건 추가
            if (radioGubunAll.Checked) {
                // The All option sends an empty state, meaning no filter on state.
                searchPatientState = "";
            } else {
                RadioButton selectedRadioButton = null;
                if (radioGubunOut.Checked) {
                    selectedRadioButton = radioGubunOut;
                } else if (radioGubunIn.Checked) {
                    selectedRadioButton = radioGubunIn;
                } else if (radioGubunEx.Checked) {
                    selectedRadioButton = radioGubunEx;
                }

                // Each radio button's Tag holds the state code that is sent: "RC", "AC" or "RE".
                searchPatientState = selectedRadioButton.Tag.ToString();
            }

            // 판독의 체크
            if (chkIsMainD.Checked) {
                // Checking the reading-doctor box sends "N". Leaving it clear sends "Y".
                mainDrChked = "N";
            }

            Hashtable ht = new Hashtable();
            ht.Add("pid", searchText);
            ht.Add("srchDd", fromDate);
            ht.Add("toDd", toDate);
            ht.Add("mainDr", searchMainDr);
            ht.Add("mainDrChecked", mainDrChked);
            ht.Add("supportBaseCd", supportBaseCd);
            ht.Add("supportDeptCd", supportDeptCd);
            ht.Add("patientState", searchPatientState);
            // The order type is always "EX" for this tab.
            ht.Add("ordType", "EX");


            return ht;
        }
        #region Control EventHandler
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e) {
            // Pressing Enter in the patient number box runs the same search as the button.
            if (e.KeyCode == Keys.Return) {
                this.buttonPatientSelect.PerformClick();
            }
        }
        #endregion
        // 환자 상태 구분얻기 
        private string getSelectedPatientState() {
            RadioButton selectedRadioButton = null;
            if (radioGubunAll.Checked) {
                selectedRadioButton = radioGubunAll;
            } else if (radioGubunIn.Checked) {
                selectedRadioButton = radioGubunIn;
            } else if (radioGubunOut.Checked) {
                selectedRadioButton = radioGubunOut;
            } else if (radioGubunEx.Checked) {
                selectedRadioButton = radioGubunEx;
            }

            // Returns the Tag of the checked radio button. For All this is the empty string.
            return selectedRadioButton.Tag.ToString();
        }

        /// <summary>
        /// 환자조회 버튼 클릭이벤트
        /// </summary>
        private void buttonPatientSelect_Click(object sender, EventArgs e) {
            // Unlike getQueryString, the patient number and doctor text are trimmed here before
            // they are sent.
            string pid = txtBoxPid.Text.Trim();
            string patientState = getSelectedPatientState();
            string mainDr = this.mainDr.Text.Trim();
            bool isMain = chkIsMainD.Checked;

            string _mainDrChked = "Y";
            if (isMain) {
                _mainDrChked = "N";
            }


            // The current cursor is saved so the finally block can restore it whether or not the
            // call throws.
            Cursor cur = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            PatListVO[] resultList = null;
            // Any exception leaves resultList null. The grid is then cleared and the error
            // message is shown to the user.
            try {
                // 웹서비스 호출
                resultList = hospitalWebService.GetPatientExListPC("EX",
                                                        todt.Value.ToString("yyyyMMdd"),
                                                        fromdt.Value.ToString("yyyyMMdd"),
                                                        commandControl.CurrentEndUser.supportBaseCd,
                                                        commandControl.CurrentEndUser.supportDeptcd,
                                                        pid,
                                                        patientState,
                                                         _mainDrChked,
                                                        mainDr);
            } catch (Exception ex) {
                gridPatientList.DataSource = null;
                MessageBox.Show(ex.Message);
            } finally {
                this.Cursor = cur;
            }

            // A failed call has already cleared the grid and shown the error, so the existing
            // binding stays empty.
            if (resultList == null) {
                return;
            }

            // 바인딩
            gridPatientList.DataSource = new SortableBindingList<PatListVO>(resultList);
        }

        /// <summary>
        /// 대상환자목록 클릭 이벤트 핸들러
        /// </summary>
        private void gridPatientList_CellContentClick(object sender, DataGridViewCellEventArgs e) {
            // Header clicks report row index -1 and are ignored. A data row passes its bound
            // PatListVO to the patient list control to switch the current patient.
            if (e.RowIndex > -1) {
                PatListVO _vo = gridPatientList.Rows[e.RowIndex].DataBoundItem as PatListVO;
                consentMain.PatientListCtrl.SetChangePID(_vo);
            }
        }
    }
}
