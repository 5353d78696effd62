/*
 * Searches inpatients for the consent screen and lets the user pick one or several. On Load the
 * control resolves the main consent interface, opens the hospital web service from its
 * "hospitalSvcUrl" setting, fills the ward and department combos and builds the grid columns. A
 * search reads the date, department, doctor, patient number, ward and status filter, calls
 * GetInPatList and binds the result to the grid. Double-clicking a row hands that patient to the
 * main control's patient list. Clicking the first column's header checks or unchecks every row,
 * and other code reads the checked rows through GetCheckPatList.
 */
using DORLERIO.eForm.Consent.Norravia.UI.HospitalSvcRef;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DORLERIO.eForm.Consent.Norravia.UI
{
    public partial class PatientSelectTabInPatient : UserControl
    {
        /// <summary>
        /// Set on Load or on the first search; the double-click handler uses it without a null
        /// check.
        /// </summary>
        IConsentMain consentMain = null;

        /// <summary>
        /// SOAP client for all lookups here; its URL comes from consentMain, so it is created after
        /// consentMain.
        /// </summary>
        HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;

        public PatientSelectTabInPatient()
        {
            InitializeComponent();
        }

        private void PatientSelectTabInPatient_Load(object sender, EventArgs e)
        {
            // Stops here in the designer, where the host interface and service settings are not
            // available.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }

            // Order matters: the service URL is read from consentMain, and both combos and the
            // grid need the service.
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Replaces the fixed designer date with today.
            dateTimePickerClnDate.Value = DateTime.Now;

            // Setting comboDept.DataSource inside InitComboBind can raise SelectedIndexChanged,
            // which calls the service to load doctors, so hospitalWebService must be set first.
            InitComboBind();
            InitDataGrid();
        }

        /// <summary>
        /// ComboBox 데이터 바인딩
        /// </summary>
        private void InitComboBind()
        {
            // Wards come back as DeptListVO, so both combos bind on the same deptnm and deptcd
            // members. On null the combo stays empty and searches send "" for it.
            DeptListVO[] wardListVO = hospitalWebService.GetWardList();
            if (wardListVO != null)
            {
                comboWard.DisplayMember = "deptnm";
                comboWard.ValueMember = "deptcd";
                comboWard.DataSource = wardListVO;
            }

            // Uses the status filter at load time; "All" is checked in the designer, so "" is
            // passed.
            DeptListVO[] deptListVO = hospitalWebService.GetDeptList(GetSelectGubunValue());
            if (deptListVO != null)
            {
                comboDept.DisplayMember = "deptnm";
                comboDept.ValueMember = "deptcd";
                comboDept.DataSource = deptListVO;
            }
        }

        /// <summary>
        /// DataGrid 초기화
        /// </summary>
        private void InitDataGrid()
        {

            // Only the columns added below are shown.
            dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            dataGridViewPatientSelectResult.AllowUserToAddRows = false;

            // Wired here, once per Load, rather than in the designer.
            dataGridViewPatientSelectResult.ColumnHeaderMouseClick += dataGridViewPatientSelectResult_ColumnHeaderMouseClick;
            dataGridViewPatientSelectResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridViewPatientSelectResult_RowPostPaint);

            // The header-click handler, ClearCheckBox and GetCheckPatList find this column by
            // index 0 and by the name "colCheck", so it must stay first and keep that name.
            CommonUtil.AddNewCheckBoxColumnToDataGridView(dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "입원일자", "indd", true, 70, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "병실", "roomcd", true, 40, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "과", "deptnm", true, 120, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "주치의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "구분", "dschnoti", true, 80, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Maps the checked radio button to its Tag. "All" gives "", 입원 gives "P", 재원 gives "F" and
        /// 퇴원 gives "D", so with 퇴원 checked this returns "D".
        /// </summary>
        private string GetSelectGubunValue()
        {
            string gubun = "";
            if (radioGubunAll.Checked)
            {
                gubun = "";
            }
            else
            {
                RadioButton radioButton = null;
                if (radioGubunFuture.Checked) radioButton = radioGubunFuture;
                else if (radioGubunIng.Checked) radioButton = radioGubunIng;
                else if (radioGubunOut.Checked) radioButton = radioGubunOut;
                gubun = radioButton.Tag.ToString();
            }
            return gubun;
        }

        /// <summary>
        /// dataGridView row 생성 및 binding
        /// </summary>
        private void BindDataGridRows()
        {
            // Resolves the interface and service the same way Load does if they are still null.
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (hospitalWebService == null)
                hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Removes only "-" from the culture's short date. With a yyyy-MM-dd pattern, 1 June
            // 2016 becomes "20160601".
            string date = dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");
            // An empty combo sends "" for that filter.
            string dept = comboDept.Items.Count>0 ? comboDept.SelectedValue.ToString().Trim() : "";
            string doctor = comboDoctor.Items.Count> 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string searchtext = textBoxSearchText.Text.Trim();
            string ward = comboWard.Items.Count>0 ? comboWard.SelectedValue.ToString().Trim() : "";
            string gbn = GetSelectGubunValue();
            
            // Argument order is date, department, doctor, search text, ward, status filter and an
            // empty last value.
            PatListVO[] patientVOList = hospitalWebService.GetInPatList(date, dept, doctor, searchtext, ward, gbn, "");

            // On a null result the grid keeps the rows from the previous search.
            if (patientVOList != null) // web서비스 결과 검색
                dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(patientVOList); // 데이터그리드에 셋
        }

        /// <summary>
        /// 진료과 선택 변경시 전문의 Combo에 데이터 로딩
        /// </summary>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads doctors for today's date, not the picker date, using the untrimmed department
            // code.
            DocListVO[] docListVO = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-", ""), comboDept.Items.Count>0 ? comboDept.SelectedValue.ToString() : "");
            if (docListVO != null)
            {
                comboDoctor.DisplayMember = "doctornm";
                comboDoctor.ValueMember = "doctorid";
                comboDoctor.DataSource = docListVO;
            }
        }

        /// <summary>
        /// 환자검색 버튼 클릭 이벤트
        /// </summary>
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            // The saved cursor is restored in finally, whether the search succeeds or throws.
            Cursor tmpCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                BindDataGridRows();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.Cursor = tmpCursor;
            }
        }

        /// <summary>
        /// 텍스트 박스 검색버튼 클릭 이벤트
        /// </summary>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            string searchText = textBoxSearchText.Text.Trim();
            // 바코드 번호 입력시 바로 조회 되도록 한다.
            int patientSearchTextToInt;
            // All-digit text of seven or more characters, such as "1234567", searches at once.
            // Shorter text, or digits beyond the int range such as "2147483648", opens the search
            // popup instead.
            if (int.TryParse(searchText, out patientSearchTextToInt) && searchText.Length > 6)         // 검사자바코드  번호(7자리 이상) 입력했을 경우... 
            {
                buttonPatientSelect.PerformClick();
            }
            else                                                                    // 번호(7자리 이하) 아니면...검사자 검색 창 띄우기 
            {
                // The popup gets the untrimmed text. Only on OK is its PatientID copied back and
                // the search run.
                PatientSearchPopup patientSearchPopup = new PatientSearchPopup(textBoxSearchText.Text);
                DialogResult dialogResult = patientSearchPopup.ShowDialog();

                if (dialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    textBoxSearchText.Text = patientSearchPopup.PatientID;
                    buttonPatientSelect.PerformClick();
                }
                // Runs after both OK and cancel.
                patientSearchPopup.Close();
            }
        }

        /// <summary>
        /// 텍스트 박스 검색 키이벤트
        /// </summary>
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through buttonSearchPop, so the same number-or-popup rule applies as for
            // a click.
            if (e.KeyCode == Keys.Enter)
            {
                // 텍스트 박스 입력후 엔터 키
                buttonSearchPop.PerformClick();
            }
        }



        /// <summary>
        /// 체크 상태 반영 이미지 보여주기
        /// </summary>
        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            //열 지정
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                // Only the header cell of column 0 gets here. The image follows the header text,
                // the same flag the header-click handler toggles.
                Image img;

                //체크상태
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    // The path is relative to the working directory.
                    img = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    img = Image.FromFile("../../Resources/check.png");
                }

                // Draws the normal header first, stretches the image over the whole cell, then
                // sets Handled so the default painting is skipped.
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                e.Graphics.DrawImage(img, e.CellBounds);
                img.Dispose();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 열 체크 상태 반영
        /// </summary>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The header text itself holds the check-all state: "□" means unchecked, and a click
            // flips it to "☑" and checks every row.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool CheckStatus = false;

                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    CheckStatus = true;
                }
                else
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = CheckStatus;
                }
                // Updates a checkbox cell that is in edit mode, so it shows the new value.
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// 행 번호
        /// </summary>
        void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Header rows have negative indexes and get no number.
            if (e.RowIndex < 0)
                return;

            // Numbers are one-based, so RowIndex 4 draws "5". The text is right-aligned 3 pixels
            // inside the row header, and drops 30% of column 0's content height below the row top.
            string strRowNumber = (e.RowIndex + 1).ToString();
            SizeF size = e.Graphics.MeasureString(strRowNumber, this.Font);
            PointF location = new PointF(Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - size.Width),
                                           Convert.ToSingle(e.RowBounds.Y) + dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);
            e.Graphics.DrawString(strRowNumber, this.Font, Brushes.Black, location.X, location.Y);
        }

        /// <summary>
        /// DataGrid 더블 클릭 이벤트
        /// </summary>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Skips double-clicks on the header, which has RowIndex -1.
            if (e.RowIndex > -1)
            {
                PatListVO patientListVO = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;
                // Passes the bound patient to the main control's patient list.
                consentMain.PatientListCtrl.SetChangePID(patientListVO);  // 켜있는 화면의 환자 정보 변경
            }
        }

        /// <summary>
        /// 체크박스 모두 체크해제
        /// </summary>
        public void ClearCheckBox()
        {
            bool CheckStatus = false;

            // Resets the header to "□", so the next header click checks all rows again.
            dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = CheckStatus;
            }
            dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// 체크 선택된 환자 리스트 반환
        /// </summary>
        public List<HospitalSvcRef.PatListVO> GetCheckPatList()
        {
            List<HospitalSvcRef.PatListVO> selectedPatientList = new List<HospitalSvcRef.PatListVO>();
            foreach (DataGridViewRow row in this.dataGridViewPatientSelectResult.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows never touched
                // count as unchecked.
                if (Convert.ToBoolean(row.Cells["colCheck"].Value))
                {
                    // Returns the bound PatListVO objects themselves, in grid order.
                    selectedPatientList.Add(row.DataBoundItem as HospitalSvcRef.PatListVO);
                }
            }
            return selectedPatientList;
        }

    }
}
