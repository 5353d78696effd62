/*
 * A user control that searches outpatient visits by visit date, department, doctor, registration
 * number and status, and shows them in a grid. Load binds the department list, which cascades into
 * the doctor list, and then builds the grid columns. A search sends the current filter values to
 * the hospital web service and rebinds the grid. Double-clicking a row hands that patient to the
 * main consent screen's patient list. Checkbox rows feed GetCheckPatList, and the header toggle
 * and ClearCheckBox set every row at once.
 */
using DORLERIO.eForm.Consent.Common;
using DORLERIO.eForm.Consent.Norravia.UI.HospitalSvcRef;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace DORLERIO.eForm.Consent.Norravia.UI
{
    public partial class PatientSelectTabOutPatient : UserControl
    {
        /// <summary>
        /// Looked up through ConsentMainControl from this control, first in Load and again lazily
        /// in BindDataGridRows and on row double-click.
        /// </summary>
        private IConsentMain consentMain = null;
        private ConsentCommandCtrl commandControl = null;
        private HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;

        public PatientSelectTabOutPatient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: the web service must exist before InitComboBind, and the department
        /// list must be bound before setSearchDeptCode can select a value in it.
        /// </summary>
        private void PatientSelectTabOutPatient_Load(object sender, EventArgs e)
        {
            // Skipping the rest at design time keeps the designer from calling the web service.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (commandControl == null)
                commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            //환자정보 웹서비스 정보 로딩
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            //관련 컨트롤 초기화
            dateTimePickerClnDate.Value = System.DateTime.Now;
            // Binding the department DataSource can raise SelectedIndexChanged, which loads the
            // doctor list through hospitalWebService, so this must come after the service is
            // created.
            InitComboBind();

            string selectClnDeptCode = "";
            // DeptCode needs at least three characters, or four when it starts with "201", or
            // Substring throws. Traced: a code beginning "2011" becomes "2011000000", other "201"
            // codes leave the selection untouched, and any other code keeps its first three
            // characters plus seven zeros.
            if (commandControl.CurrentEndUser.DeptCode.Substring(0, 3).Equals("201"))
            {
                if (commandControl.CurrentEndUser.DeptCode.Substring(0, 4).Equals("2011"))
                {
                    selectClnDeptCode = commandControl.CurrentEndUser.DeptCode.Substring(0, 4) + "000000"; //전공의 로그인시              
                }
                else
                {
                    selectClnDeptCode = "";
                }
            }
            else
            {
                selectClnDeptCode = commandControl.CurrentEndUser.DeptCode.Substring(0, 3) + "0000000"; //일반 의료진 로그인시 (의사/간호사/유디티 등)               
            }

            setSearchDeptCode(selectClnDeptCode);
            InitDataGrid();
        }

        /// <summary>
        /// Does nothing for null or empty codes. A code that matches no item's deptcd leaves the
        /// combo's selection as WinForms resolves it, and a change of selection reloads the doctor
        /// list.
        /// </summary>
        public void setSearchDeptCode(string clnDeptCode)
        {
            if (!String.IsNullOrEmpty(clnDeptCode) && comboDept != null)
            {
                comboDept.SelectedValue = clnDeptCode;
            }
        }

        private void InitComboBind()
        {
            // The status filter is read here too; at load time the "ALL" radio is checked, so an
            // empty string is sent.
            DeptListVO[] deptLists = hospitalWebService.GetDeptList(GetSelectGubunValue());
            if (deptLists != null)
            {
                //콤보박스 바인딩
                comboDept.DisplayMember = "deptnm";
                comboDept.ValueMember = "deptcd";
                comboDept.DataSource = deptLists;
            }
        }

        /// <summary>
        /// Columns are added by hand because AutoGenerateColumns is off; each data column's name
        /// string must match a PatListVO member for the cell to fill. The header and paint handlers
        /// are attached here instead of in the designer, so calling this twice would attach them
        /// twice and add duplicate columns.
        /// </summary>
        private void InitDataGrid()
        {
            dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            dataGridViewPatientSelectResult.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewPatientSelectResult_ColumnHeaderMouseClick);
            dataGridViewPatientSelectResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridViewPatientSelectResult_RowPostPaint);

            // The unbound checkbox column "colCheck" is what the header toggle, ClearCheckBox and
            // GetCheckPatList read and write, and its "□" header text doubles as the toggle state.
            CommonUtil.AddNewCheckBoxColumnToDataGridView(dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "구분", "elbulbodstat", true, 40, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "초진", "fsexamflag", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료일자", "indd", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "시간", "ordtm", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "과", "deptengabbr", true, 40, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Public, so it may run before Load; consentMain and the service are then fetched on
        /// demand.
        /// </summary>
        public void BindDataGridRows()
        {
            if (consentMain == null)
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (hospitalWebService == null)
                hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            //조회조건             
            string selectedDate = dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");
            string selectedDeptCode = comboDept.Items.Count > 0 && comboDept.SelectedValue != null ? comboDept.SelectedValue.ToString().Trim() : "";
            string selectedDoctorCode = comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string searchText = textBoxSearchText.Text.Trim();
            string selectedStep = GetSelectGubunValue();

            // A null result returns early and leaves the previous rows in the grid.
            PatListVO[] patLists = hospitalWebService.GetOutPatList(selectedDate, selectedDeptCode, selectedDoctorCode, searchText, selectedStep);
            if (patLists == null)
                return;

            dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(patLists);
        }

        /// <summary>
        /// "ALL" maps to an empty string; otherwise the Tag of the checked step radio ("0", "1" or
        /// "2") is sent to the service.
        /// </summary>
        private string GetSelectGubunValue()
        {
            string selectedStep = "";
            if (radioGubunAll.Checked)
            {
                selectedStep = "";
            }
            else
            {
                RadioButton selectedRBTN = null;
                if (radioGubunStep1.Checked) selectedRBTN = radioGubunStep1;
                else if (radioGubunStep2.Checked) selectedRBTN = radioGubunStep2;
                else if (radioGubunStep3.Checked) selectedRBTN = radioGubunStep3;

                selectedStep = selectedRBTN.Tag.ToString();

            }
            return selectedStep;
        }

        /// <summary>
        /// Doctors are looked up with today's date rather than the picker's value, and an empty
        /// department code when nothing is selected.
        /// </summary>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            DocListVO[] deptLists = hospitalWebService.GetDoctorList(System.DateTime.Now.ToShortDateString().Replace("-", ""),
                                                                     comboDept.Items.Count > 0 && comboDept.SelectedValue != null ? comboDept.SelectedValue.ToString() : "");
            if (deptLists != null)
            {
                //콤보박스 바인딩
                comboDoctor.DisplayMember = "doctornm";
                comboDoctor.ValueMember = "doctorid";
                comboDoctor.DataSource = deptLists;
            }
        }

        /// <summary>
        /// The wait cursor is restored in finally, so it resets even when the search throws.
        /// </summary>
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            Cursor prevCursor = this.Cursor;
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
                this.Cursor = prevCursor;
            }
        }

        /// <summary>
        /// Text that parses as Int32 and has more than six characters searches straight away. For
        /// example, "1234567" searches, while "123", a name, or an eleven-digit number that
        /// overflows Int32 opens the popup.
        /// </summary>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            string PID = textBoxSearchText.Text.Trim();
            int numberChk = 0;
            if (Int32.TryParse(PID, out numberChk) && PID.Length > 6)
            {
                buttonPatientSelect.PerformClick();
            }
            else
            {
                PatientSearchPopup popup = new PatientSearchPopup(textBoxSearchText.Text);
                DialogResult diagResult = popup.ShowDialog();
                if (diagResult == DialogResult.OK)
                {
                    // On OK, the popup's chosen ID replaces the typed text before the search runs,
                    // so the query uses that ID.
                    textBoxSearchText.Text = popup.PatientID;
                    buttonPatientSelect.PerformClick();
                }

                popup.Close();
            }
        }

        /// <summary>
        /// Enter goes through the popup button, so it follows the same numeric-or-popup rule as a
        /// click.
        /// </summary>
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                buttonSearchPop.PerformClick();
            }
        }

        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.ColumnIndex == 0) && (e.RowIndex == -1))
            {
                Image img;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    img = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    img = Image.FromFile("../../Resources/check.png");
                }

                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                e.Graphics.DrawImage(img, e.CellBounds);
                img.Dispose();
                e.Handled = true;
            }
        }

        /// <summary>
        /// The header text itself is the toggle state: "□" switches to "☑" and checks every row,
        /// and any other text switches back and clears every row.
        /// </summary>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.ColumnIndex == 0) && (e.RowIndex == -1))
            {
                var check = false;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    check = true;
                }
                else
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = check;
                }

                // RefreshEdit makes a checkbox cell that is currently in edit mode show the new
                // value.
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// Draws a 1-based row number right-aligned in the row header. With the 30-pixel header and
        /// a label 12 pixels wide, x = 30 − 3 − 12 = 15. y sits 30% of the first cell's content
        /// height below the row top.
        /// </summary>
        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0)
                return;

            string rowIndex = (e.RowIndex + 1).ToString();
            SizeF size = e.Graphics.MeasureString(rowIndex, this.Font);
            PointF p = new PointF(Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - size.Width), Convert.ToSingle(e.RowBounds.Y) + dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);
            e.Graphics.DrawString(rowIndex, this.Font, Brushes.Black, p.X, p.Y);
        }

        /// <summary>
        /// Clicks on the header row (index −1) are ignored.
        /// </summary>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                PatListVO selectedPat = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;

                // The patient list control receives the bound PatListVO; CurrentTargetPatient is
                // read only after this call has run.
                consentMain.PatientListCtrl.SetChangePID(selectedPat);

                //기존 선택된 환자의 상세정보를 선택 환자와 일치화시킨다.
                consentMain = ConsentMainControl.GetConsentMainInterface(this);

                if (commandControl == null)
                    commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

                // Clearing Ocrcode and setting Ocrtagprntyn to "Y" on the previewed consent only
                // happens when a preview exists.
                if (commandControl.CurrentPreviewConsent != null)
                {
                    commandControl.CurrentPreviewConsent.Ocrcode = null;
                    commandControl.CurrentPreviewConsent.Ocrtagprntyn = "Y";
                }

                // Moves the department combo to the selected patient's clinic department, which
                // also reloads the doctor list.
                setSearchDeptCode(commandControl.CurrentTargetPatient.clnDeptCode);
            }
        }

        /// <summary>
        /// Resets both the header glyph and every row, so the next header click checks all rows
        /// again.
        /// </summary>
        public void ClearCheckBox()
        {
            var check = false;
            dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = check;
            }

            dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// Convert.ToBoolean treats a null cell value as false, so rows never touched count as
        /// unchecked. The list keeps grid order.
        /// </summary>
        public List<PatListVO> GetCheckPatList()
        {
            List<PatListVO> lstPat = new List<PatListVO>();

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                if (Convert.ToBoolean(row.Cells["colCheck"].Value) == true)
                {
                    lstPat.Add(row.DataBoundItem as PatListVO);
                }
            }

            return lstPat;
        }
    }
}
