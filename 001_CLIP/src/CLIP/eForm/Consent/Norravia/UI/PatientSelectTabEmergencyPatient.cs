/*
 * Lets the user search emergency-room patients by date, department, doctor, registration number
 * and stay status, and pick one or several of them from a grid. On load it finds the host's
 * IConsentMain, builds the hospital web service from its URL, fills the department combo and
 * defines the grid columns. Choosing a department reloads the doctor combo, and the query button
 * passes the current filter values to GetErPatList. A double-click hands one row to the patient
 * list control, while the header checkbox, ClearCheckBox and GetCheckPatList manage and read the
 * multi-row check state.
 */
#region 사용하는 using문
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
#endregion

namespace CLIP.eForm.Consent.UI
{
    public partial class PatientSelectTabEmergencyPatient : UserControl
    {
        #region [멤버 변수 영역]
        /// <summary>
        /// Host interface; supplies plugin settings, execute info such as "dutinstcd", and the
        /// patient list control.
        /// </summary>
        IConsentMain consentMain = null;
        /// <summary>
        /// Hospital SOAP client used for department, doctor and patient lookups; created from
        /// consentMain's "hospitalSvcUrl", so consentMain must be set first.
        /// </summary>
        HospitalSvcSoapClient hospitalWebService = null;
        #endregion           
        public PatientSelectTabEmergencyPatient()
        {
            InitializeComponent();
        }
        #region [폼 이벤트 영역]
        private void PatientSelectTabEmergencyPatient_Load(object sender, EventArgs e)
        {
            // Skips service calls while hosted in the designer, where no consent host or web
            // service exists.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
            this.dateTimePickerClnDate.Value = DateTime.Now;
            // Binding the department combo can raise SelectedIndexChanged, whose handler uses both
            // fields set above, so they must be assigned before this call.
            this.InitComboBind();
            this.InitDataGrid();
        }        
        void InitComboBind()
        {
            // Departments are requested for the current stay status, so with the default "All"
            // radio this passes "-".
            DeptListVO[] deptListVOs = hospitalWebService.GetDeptList(GetSelectGubunValue(), consentMain.ConsentExecuteInfo["dutinstcd"]);
            if (deptListVOs != null)
            {
                this.comboDept.DisplayMember = "deptnm";
                this.comboDept.ValueMember = "deptcd";
                // DataSource is set last, after the member names, so the combo shows deptnm and
                // returns deptcd from SelectedValue; a null result leaves the combo as it was.
                this.comboDept.DataSource = deptListVOs;
            }
        }        
        void InitDataGrid()
        {
            // Columns are added by hand below with their data property names, so auto-generation
            // is turned off to avoid duplicate columns.
            this.dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            this.dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            this.dataGridViewPatientSelectResult.ColumnHeaderMouseClick += dataGridViewPatientSelectResult_ColumnHeaderMouseClick;
            this.dataGridViewPatientSelectResult.RowPostPaint += dataGridViewPatientSelectResult_RowPostPaint;
            //---------------- header checkbox
            CommonUtil.AddNewCheckBoxColumnToDataGridView(this.dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "입원일자", "indd", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "진료과", "deptnm", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "진료의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "ER접수과", "erorddeptnm", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "ER진료의", "ermedispclnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
        }        
        void BindDataGridRows()
        {
            // Gets the host and service lazily in case this runs before Load has set them.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (hospitalWebService == null) hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Turns the picker date into digits only where the short date uses dashes; for example
            // "2016-06-01" becomes "20160601".
            string clnDate = this.dateTimePickerClnDate.Value.ToShortDateString().Replace("-", ""); ;
            // An empty combo sends an empty code instead of reading SelectedValue.
            string deptCd = comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString().Trim() : "";
            string doctorId = comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string searchText = this.textBoxSearchText.Text.Trim();
            string ondGbn = GetSelectGubunValue();              
             
            PatListVO[] patListVOs = hospitalWebService.GetErPatList(clnDate, deptCd, doctorId, searchText, ondGbn, "");
            // A null reply keeps the previous rows on screen.
            if (patListVOs == null) return;
            // Wraps the result in SortableBindingList before binding it to the grid.
            this.dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(patListVOs);
        }
        /// <summary>
        /// Maps the stay-status radios to the code the service expects: "All" gives "-", otherwise
        /// the checked radio's Tag, which is "1", "2" or "3".
        /// </summary>
        private string GetSelectGubunValue()
        {
            string selectGubun = "";

            if (radioGubunAll.Checked)
            {
                selectGubun = "-";
            }
            else
            {
                RadioButton selectRadio = null;

                if (radioGubunOutIng.Checked) selectRadio = radioGubunOutIng;
                else if (radioGubunIng.Checked) selectRadio = radioGubunIng;
                else if (radioGubunOut.Checked) selectRadio = radioGubunOut;
                
                selectGubun = selectRadio.Tag.ToString();
            }

            return selectGubun;
        }
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Doctors are fetched for today's date, not the picker date, and for the newly
            // selected department, or an empty code when there are no departments.
            DocListVO[] docListVOs = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-", ""), (this.comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString() : ""), consentMain.ConsentExecuteInfo["dutinstcd"]);
            if (docListVOs != null)
            {
                this.comboDoctor.DisplayMember = "doctornm";
                this.comboDoctor.ValueMember = "doctorid";
                this.comboDoctor.DataSource = docListVOs;
            }
        }        
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            // Saves the current cursor so the finally block restores it even if the query fails.
            Cursor cursor = this.Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;
                this.BindDataGridRows();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                Cursor = cursor;
            }
        }
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter in the search box goes through the search button, so the length and number
                // check below decides between a direct query and the popup.
                this.buttonSearchPop.PerformClick();
            }
        }
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            // 등록번호는 7자리 이상
            string pid = textBoxSearchText.Text.Trim();
            int intPid = 0;

            // Text that parses as an int and is longer than six characters is treated as a
            // registration number: "1234567" queries at once, while "12345" or a name opens the
            // search popup. Digit strings too large for int also go to the popup.
            if (int.TryParse(pid, out intPid) && pid.Length > 6)
            {
                buttonPatientSelect.PerformClick();
            }
            else
            {
                PatientSearchPopup searchFormShow = new PatientSearchPopup(this.textBoxSearchText.Text, consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["sysInstNm"]);
                DialogResult dr = searchFormShow.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // The chosen patient's ID replaces the typed text before the query runs, so
                    // the grid is filtered by that ID.
                    this.textBoxSearchText.Text = searchFormShow.PatientID;
                    this.buttonPatientSelect.PerformClick(); 
                }
                searchFormShow.Close();
            }            
        }

        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                Image checkedImg;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    checkedImg = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    checkedImg = Image.FromFile("../../Resources/check.png");
                }

                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                e.Graphics.DrawImage(checkedImg, e.CellBounds);
                checkedImg.Dispose();
                e.Handled = true;
            }
        }
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the checkbox column's header reacts; its header text also stores the toggle
            // state, "□" meaning unchecked.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool checkValue = false;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    checkValue = true;
                }
                else
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                // Check the checkbox for all rows
                foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
                {
                    // Writes the new value to every row, so one header click checks or clears all
                    // of them.
                    row.Cells["colCheck"].Value = checkValue;
                }

                // Refreshes the cell being edited so it shows the new value.
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            // Rows are numbered from 1 in the row header, which is 40 pixels wide.
            string rowNum = (e.RowIndex + 1).ToString();
            SizeF size = e.Graphics.MeasureString(rowNum, this.Font);
            // Places the number 3 pixels from the right edge of the row header, so numbers are
            // right-aligned, and 30% of the first cell's content height below the row's top.
            PointF location = new PointF(Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - size.Width), Convert.ToSingle(e.RowBounds.Y) + dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);
            e.Graphics.DrawString(rowNum, this.Font, Brushes.Black, location.X, location.Y);
        }

        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so double-clicks there are ignored.
            if (e.RowIndex > -1)
            {
                PatListVO patListVO = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;
                consentMain.PatientListCtrl.SetChangePID(patListVO);
            }
        }
        #endregion

        /// <summary>
        /// Resets the header to "□" as well as clearing the rows, so the next header click checks
        /// all rows again.
        /// </summary>
        public void ClearCheckBox()
        {
            bool checkValue = false;

            dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = checkValue;
            }

            dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// Collects the bound PatListVO of each checked row in grid order; rows never checked hold
        /// null, which Convert.ToBoolean turns into false, so they are left out. Returns an empty
        /// list when nothing is checked.
        /// </summary>
        public List<PatListVO> GetCheckPatList()
        {
            List<PatListVO> returnList = new List<PatListVO>();

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                if ((Convert.ToBoolean(row.Cells["colCheck"].Value)))
                {
                    returnList.Add(row.DataBoundItem as PatListVO);
                }
            }

            return returnList;
        }
    }
}
