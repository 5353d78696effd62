/*
 * Searches patients through the hospital SOAP service and lists them in a grid where one row can
 * be opened by double-click or several rows can be checked. On Load it first gets the main consent
 * interface, then builds the service client from that interface's URL entry, fills the department
 * combo and builds the grid columns; a department change then loads that department's doctors. The
 * search button and the Enter key either run the query at once or open a lookup popup first.
 * ClearCheckBox and GetCheckPatList let other code reset or collect the checked rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.Norravia.UI
{
    /// <summary>
    /// 환자선택 화면의 '환자조회' 컨트롤.
    /// </summary>
    public partial class PatientSelectTabSearchPatient : UserControl
    {
        #region Variables

        /// <summary>
        /// Set in Load, or lazily by BindDataGridRows; CellDoubleClick passes the chosen row to its
        /// PatientListCtrl.
        /// </summary>
        IConsentMain consentMain = null;
        /// <summary>
        /// Built from the "hospitalSvcUrl" entry of consentMain.PluginExecuteInfo, so it can only
        /// be created after consentMain is set.
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        #endregion

        #region Constructor

        /// <summary>
        /// 생성자.
        /// </summary>
        public PatientSelectTabSearchPatient()
        {
            InitializeComponent();
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Skips all service calls when hosted in the designer, where consentMain and the web
        /// service cannot be reached.
        /// </summary>
        private void PatientSelectTabSearchPatient_Load(object sender, EventArgs e)
        {
            // 디자이너 지원을 위해 메서드 시작부분에 추가
            bool designMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
            // Also checks the process name, because a control nested inside a designed form can
            // report runtime usage while Visual Studio hosts it.
            bool designTimeApp = Process.GetCurrentProcess().ProcessName == "devenv";
            if (designMode || designTimeApp)
                return;

            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            // Must run before the next line, which reads the service URL from this interface.
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Replaces the fixed designer date with today.
            dateTimePickerClnDate.Value = DateTime.Now;
            // Binding the department DataSource normally selects the first item and raises
            // SelectedIndexChanged, which loads the doctor combo.
            InitComboBind();
            InitDataGrid();
        }

        /// <summary>
        /// 진료과, 진료의 combobox 초기화.
        /// </summary>
        private void InitComboBind()
        {
            // The visit type is read only here, so departments match whichever radio is checked at
            // load time ("O" by default from the designer).
            DeptListVO[] deptListItems = hospitalWebService.GetDeptList(GetSelectGubunValue());
            if (deptListItems != null) 
            {
                // DisplayMember and ValueMember are set before DataSource so the binding uses
                // these properties; a null result leaves the combo empty.
                comboDept.DisplayMember = "deptnm";
                comboDept.ValueMember = "deptcd";
                comboDept.DataSource = deptListItems;
            }
        }

        /// <summary>
        /// 환자리스트 DataGrid 초기화.
        /// </summary>
        private void InitDataGrid()
        {
            // Only the columns added below are shown. The checkbox column is named "colCheck", and
            // the header handler, ClearCheckBox and GetCheckPatList all find it by that name.
            dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            dataGridViewPatientSelectResult.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewPatientSelectResult_ColumnHeaderMouseClick);
            dataGridViewPatientSelectResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridViewPatientSelectResult_RowPostPaint);

            // The "□" header text also serves as the select-all state that the header click
            // toggles.
            CommonUtil.AddNewCheckBoxColumnToDataGridView(dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료/입원일자", "indd", true, 120, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료과", "deptnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// 환자선택 리스트를 조회해서 평가 환자 선택 리스트를 바인딩.
        /// </summary>
        private void BindDataGridRows()
        {
            // Lazy fallback so a search still works if Load has not initialized these fields.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (hospitalWebService == null) hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // A short date such as "yyyy-MM-dd" becomes "yyyyMMdd"; the result depends on the
            // culture's short-date format.
            string clnDate = dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");
            // Sends an empty code when the combo has no items.
            string clnDeptCd = comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString().Trim() : "";
            string clnDoctorCd = comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string searchText = textBoxSearchText.Text.Trim();
            string selectGubun = GetSelectGubunValue(); // O: 외래,  I: 입원, ER: 응급

            PatListVO[] patientList = hospitalWebService.GetSrPatList(clnDate, clnDeptCd, clnDoctorCd, searchText, selectGubun);
            
            // A null result keeps whatever rows the grid already shows.
            if (patientList == null)
                return;

            dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(patientList);
        }

        /// <summary>
        /// Returns the Tag of the first checked radio in the order outpatient, inpatient, ER,
        /// giving "O", "I" or "ER".
        /// </summary>
        private string GetSelectGubunValue()
        {
            string result = "";
            RadioButton selRadio = null;
            if (radioGubunOut.Checked) selRadio = radioGubunOut;
            else if (radioGubunIn.Checked) selRadio = radioGubunIn;
            else if (radioGubunER.Checked) selRadio = radioGubunER;

            result = selRadio.Tag.ToString();
            return result;
        }

        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Doctors are queried with today's date, not the date in the picker, for the selected
            // department code.
            DocListVO[] doctorList = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-", ""), 
                                                                      comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString() : "");
            if (doctorList != null)
            {
                comboDoctor.DisplayMember = "doctornm";
                comboDoctor.ValueMember = "doctorid";
                comboDoctor.DataSource = doctorList;
            }
        }

        /// <summary>
        /// The original cursor is restored in finally whether or not the search throws, and any
        /// exception is passed on to the caller.
        /// </summary>
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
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
        /// Numeric text longer than six digits runs the search directly. For example, "1234567"
        /// searches at once, while "12345" or a name opens the popup. Digit strings too large for
        /// int also go to the popup.
        /// </summary>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            string searchText = textBoxSearchText.Text.Trim();
            int tmp;
            if (int.TryParse(searchText, out tmp))
            {
                if (searchText.Length > 6)
                {
                    buttonPatientSelect.PerformClick();
                    return;
                }
            }

            PatientSearchPopup popup = new PatientSearchPopup(textBoxSearchText.Text);

            // On OK the chosen PatientID replaces the search text and the search runs; any other
            // result leaves the text unchanged.
            DialogResult result = popup.ShowDialog();
            if (result == DialogResult.OK)
            {
                textBoxSearchText.Text = popup.PatientID;
                buttonPatientSelect.PerformClick();
            }
            popup.Close();
        }

        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through the same popup-or-search choice as the magnifier button.
            if (e.KeyCode == Keys.Return)
            {
                buttonSearchPop.PerformClick();
            }
        }

        /// <summary>
        /// For the checkbox column header (row -1), paints the normal cell, draws an image chosen
        /// by the header text over it, and marks the event handled so the default painting is
        /// skipped.
        /// </summary>
        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                Image headerImage;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    headerImage = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    headerImage = Image.FromFile("../../Resources/check.png");
                }

                using (headerImage)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    e.Graphics.DrawImage(headerImage, e.CellBounds);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Clicking the checkbox header flips its text between "□" and "☑" and sets every row's
        /// check to match.
        /// </summary>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool setChekced = false;

                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Trim().Equals("□"))
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    setChekced = true;
                }
                else
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }
                
                foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = setChekced;
                }
                // Commits the new values so a cell that is being edited shows them too.
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// Draws 1-based row numbers right-aligned in the row header. For example, with a width of
        /// 40 and a label 14 pixels wide, x = 40 − 3 − 14 = 23.
        /// </summary>
        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            // Get rowindex
            string index = (e.RowIndex + 1).ToString();
            // Put the rowindex and the header style font in size format
            SizeF indexSize = e.Graphics.MeasureString(index, this.Font);
            // Positioning the content into the cells
            PointF position = new PointF(Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - indexSize.Width),
                                        Convert.ToSingle(e.RowBounds.Y) + (dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f));
            // Draw the content
            e.Graphics.DrawString(index, this.Font, Brushes.Black, position.X, position.Y);
        }

        /// <summary>
        /// RowIndex −1 is the header row, so header double-clicks are ignored.
        /// </summary>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                PatListVO patientItem = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;
                consentMain.PatientListCtrl.SetChangePID(patientItem);
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Resets the header and all row checks without going through the header click handler.
        /// </summary>
        public void ClearCheckBox()
        {
            bool setChekced = false;
            dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = setChekced;
            }

            dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// Convert.ToBoolean turns a null cell value into false, so rows never checked are left
        /// out.
        /// </summary>
        public List<PatListVO> GetCheckPatList()
        {
            List<PatListVO> resultList = new List<PatListVO>();

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                if (Convert.ToBoolean(row.Cells["colCheck"].Value))
                {
                    resultList.Add(row.DataBoundItem as PatListVO);
                }
            }

            return resultList;
        }

        #endregion
    }
}
