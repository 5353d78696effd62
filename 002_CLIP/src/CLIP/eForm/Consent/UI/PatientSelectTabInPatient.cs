/*
 * Searches for patients and lists them in a grid. Load fills the ward, department and doctor combo
 * boxes from the hospital web service, preselects the user's ward when it is in the list, and
 * defines the grid columns. The query button checks that at least one filter is set, gathers the
 * date, combo values, registration number, status radio and my-patient flag, and binds the
 * returned PatListVO rows. Enter in the number box either searches at once or opens a search popup
 * first. Other controls read the ticked rows, clear the ticks or read the current filters, and a
 * row double-click hands that patient to the patient list control. Load must run first, because it
 * sets the service client and main interface that most handlers use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 입원 환자 검색
    /// </summary>
    public partial class PatientSelectTabInPatient : UserControl
    {
        /// <summary>
        /// Shared main interface, resolved in Load; it supplies execute info, plugin info, the
        /// command controller and the patient list control.
        /// </summary>
        private IConsentMain consentMain = null;
        /// <summary>
        /// Command controller taken from consentMain; Load reads its CurrentEndUser to decide the
        /// my-patient checkbox and the default ward.
        /// </summary>
        private ConsentCommandCtrl commandControl = null;
        /// <summary>
        /// Web service client built from the "hospitalSvcUrl" plugin setting; every combo and grid
        /// query goes through it.
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        /// <summary>
        /// 기본생성자
        /// </summary>
        public PatientSelectTabInPatient()
        {
            // Builds the designer controls only; data loading waits for Load, so the designer
            // never calls the service.
            InitializeComponent();
        }

        /// <summary>
        /// 로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatientSelectTabInPatient_Load(object sender, System.EventArgs e)
        {
            // Leaves early at design time, so the designer never needs a main interface or a web
            // service.
            if (DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
                return;

            this.consentMain = ConsentMainControl.GetConsentMainInterface(this);
            // Assigned only when still null, and the 'as' cast leaves it null if the controller
            // has another type.
            if (this.commandControl == null)
                this.commandControl = this.consentMain.ConsentCommandCtrl as ConsentCommandCtrl;

            // Must be created before InitComboBind, which calls the service straight away.
            this.hospitalWebService = WebMethodCommon.GetHospitalWebService
                            (this.consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // The checkbox starts hidden in the designer and is shown only when the MY_PATIENT
            // setting is "Y".
            if (ConsentMainControl.SETTING_DATA["MY_PATIENT"].Equals("Y"))
            {
                this.chkMyPatient.Visible = true;
            }
            // Runs after the setting check, so a job kind code whose first two characters are not
            // "11" hides the checkbox again even when the setting is "Y".
            if (this.commandControl.CurrentEndUser != null)
            {
                if (!string.IsNullOrEmpty(this.commandControl.CurrentEndUser.JobKindCd))
                {
                    if(!this.commandControl.CurrentEndUser.JobKindCd.Substring(0, 2).Equals("11"))
                    {
                        this.chkMyPatient.Visible = false;
                    }
                }
            }

            // Replaces the fixed date from the designer with today's date.
            dateTimePickerClnDate.Value = System.DateTime.Now;

            // The combos must be bound before the ward loop below, which walks
            // comboWard.DataSource.
            this.InitComboBind();
            if (comboWard.DataSource != null && this.commandControl.CurrentEndUser != null)
            {
                // Selects the user's department code in the ward list only if some ward has that
                // code; otherwise the ward combo keeps the selection it got from binding.
                foreach (DeptListVO dept in (DeptListVO[])comboWard.DataSource)
                {
                    if(dept.deptCd.Equals(this.commandControl.CurrentEndUser.DeptCode))
                    {
                        this.comboWard.SelectedValue = this.commandControl.CurrentEndUser.DeptCode;
                        break;
                    }
                }
            }
            // Adds the columns after the combos are bound; nothing binds grid rows until a search
            // is run.
            this.InitDataGrid();
        }

        /// <summary>
        /// Initial controls.
        /// </summary>
        private void InitComboBind()
        {
            // Wards and departments are both fetched for the "dutinstcd" execute-info value; a
            // null result leaves that combo unbound and empty.
            DeptListVO[] wardList = this.hospitalWebService.GetWardList(this.consentMain.ConsentExecuteInfo["dutinstcd"]);
            if(wardList != null)
            {
                this.comboWard.DisplayMember = "deptnm";
                this.comboWard.ValueMember = "deptcd";
                this.comboWard.DataSource = wardList;
            }

            // The department list depends on the status radio at this moment, which is "A" after
            // construction because radioGubunAll starts checked.
            DeptListVO[] deptList = this.hospitalWebService.GetDeptList(this.GetSelectGubunValue(), this.consentMain.ConsentExecuteInfo["dutinstcd"]);
            if (deptList != null)
            {
                this.comboDept.DisplayMember = "deptnm";
                this.comboDept.ValueMember = "deptcd";
                // Assigning DataSource selects the first department, which raises
                // comboDept_SelectedIndexChanged and loads the doctor combo.
                this.comboDept.DataSource = deptList;
            }
        }

        /// <summary>
        /// Initial DataGridView.
        /// </summary>
        private void InitDataGrid()
        {
            // setting basic data grid settings.
            this.dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            this.dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            // Wired in code rather than in the designer, so these handlers are added once per call
            // of this method, which Load makes.
            this.dataGridViewPatientSelectResult.ColumnHeaderMouseClick +=
                new DataGridViewCellMouseEventHandler(dataGridViewPatientSelectResult_ColumnHeaderMouseClick);
            this.dataGridViewPatientSelectResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridViewPatientSelectResult_RowPostPaint);

            // add columns.
            //   - add check box columns.
            CommonUtil.AddNewCheckBoxColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            //   - add textbox columns.
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "입원일자", "indd", true, 70, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "병실", "roomcd", true, 40, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "등록번호", "pid", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "과", "deptnm", true, 120, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "주치의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult,
                "구분", "dschnoti", true, 80, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Binds the data grid rows.
        /// </summary>
        private void BindDataGridRows()
        {
            // Resolves the main interface and service client lazily, so a search still works if it
            // runs before Load has set them.
            if (this.consentMain == null)
                this.consentMain = ConsentMainControl.GetConsentMainInterface(this);

            if (this.hospitalWebService == null)
                this.hospitalWebService = WebMethodCommon.GetHospitalWebService
                    (this.consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Turns the picked date into a digit string by dropping dashes; with a "yyyy-MM-dd"
            // short date pattern, 2016-06-01 becomes "20160601".
            string selectDate = this.dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");
            // An empty combo sends an empty string; otherwise the trimmed selected value is sent.
            string selectDept = this.comboDept.Items.Count > 0 ? this.comboDept.SelectedValue.ToString().Trim() : "";
            string selectDoctorId = this.comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string searchText = this.textBoxSearchText.Text.Trim();
            string dutinstcd = this.consentMain.ConsentExecuteInfo["dutinstcd"];
            string selectWard = this.comboWard.Items.Count > 0 ? this.comboWard.SelectedValue.ToString().Trim() : "";
            string loginUserNo = this.consentMain.ConsentExecuteInfo["loginUserNo"];
            // "Y" when the box is ticked, empty otherwise; the box may be hidden, in which case it
            // stays unticked unless set elsewhere.
            string myPatient = chkMyPatient.Checked ? "Y" : string.Empty;
            string gubun = this.GetSelectGubunValue();
            DocListVO selectDoc = comboDoctor.SelectedItem as DocListVO;
            // drKind comes from the selected doctor object, and a null field becomes an empty
            // string.
            string drKind = selectDoc != null ? (selectDoc.drKind ?? "") : "";
            // Both are fixed values passed to the service as they are, along with an empty string
            // in the tenth argument slot.
            string selectKind = "I";
            string drWardYn = "N";

            // Call Web Service.
            Cursor oldCursor = this.Cursor;
            // Shows the wait cursor while the blocking service call runs, then restores the
            // previous cursor.
            this.Cursor = Cursors.WaitCursor;
            PatListVO[] patients = this.hospitalWebService.GetPatientList(
                selectDate, selectDept, selectDoctorId, searchText, gubun, dutinstcd,
                selectWard, loginUserNo, myPatient, string.Empty, drKind, selectKind, drWardYn);
            this.Cursor = oldCursor;

            // A null reply keeps whatever rows the grid already shows.
            if (patients == null)
                return;

            // bind data grid.
            this.dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(patients);
        }

        /// <summary>
        /// Gets the select gubun value.
        /// </summary>
        /// <returns></returns>
        private string GetSelectGubunValue()
        {
            // Returns "A" for radioGubunAll and otherwise the Tag of the checked radio: for
            // example radioGubunOut gives "0", radioGubunFuture "1" and radioGubunIng "C".
            string gubunValue = "";
            if (this.radioGubunAll.Checked)
            {
                gubunValue = "A";
            }
            else
            {
                RadioButton checkedButton = null;
                if (this.radioGubunFuture.Checked)
                    checkedButton = this.radioGubunFuture;
                else if (this.radioGubunIng.Checked)
                    checkedButton = this.radioGubunIng;
                else if (this.radioGubunOut.Checked)
                    checkedButton = this.radioGubunOut;

                // Reads the Tag of the button chosen above; the three Tags are set in the
                // designer.
                gubunValue = checkedButton.Tag.ToString();
            }
            return gubunValue;
        }

        /// <summary>
        /// 부서 선택 시 교수 바인드.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads doctors for today's date and the selected department, not for the date in the
            // picker; an empty department combo sends an empty string.
            DocListVO[] doctors = this.hospitalWebService.GetDoctorList(
                System.DateTime.Now.ToShortDateString().Replace("-", ""),
                this.comboDept.Items.Count > 0 ? this.comboDept.SelectedValue.ToString() : "",
                this.consentMain.ConsentExecuteInfo["dutinstcd"]);

            // A null reply leaves the previous doctor list in place.
            if (doctors != null)
            {
                this.comboDoctor.DisplayMember = "doctornm";
                this.comboDoctor.ValueMember = "doctorid";
                this.comboDoctor.DataSource = doctors;
            }
        }

        /// <summary>
        /// 조회버튼 클릭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            // SelectedIndex is read rather than the value, so the rule below depends only on each
            // combo's position.
            int ward_index = this.comboWard.SelectedIndex; ;
            int dept_index =  this.comboDept.SelectedIndex;
            int doc_index = this.comboDoctor.SelectedIndex;
            string search_text = this.textBoxSearchText.Text;

            // The search is refused only when all three combos sit on their first item and the
            // text is empty; an empty combo has index -1 and lets the search through, and the text
            // is not trimmed, so spaces count as input.
            if (ward_index == 0 && dept_index == 0 && doc_index ==0 && string.Empty.Equals(search_text))
            {
                MessageBox.Show("병동, 진료과, 등록번호 중 1가지 이상 입력해주세요.");
                return;
            }

            // Disables the button, then DoEvents lets it repaint as disabled before the blocking
            // call; the finally block enables it again whether or not the search throws.
            this.buttonPatientSelect.Enabled = false;
            Application.DoEvents();

            try
            {
                BindDataGridRows();
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally 
            {
                this.buttonPatientSelect.Enabled = true;
            }
        }

        /// <summary>
        /// Serach Button Click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            string searchedID = textBoxSearchText.Text.Trim();
            int id = 0;

            // A number longer than six characters searches directly: "1234567" skips the popup,
            // while "12345", text with letters, or a number too large for int.TryParse opens the
            // popup.
            if (int.TryParse(searchedID, out id) && searchedID.Length > 6)
            {
                this.buttonPatientSelect.PerformClick();
                return;
            }

            // The popup gets the raw text and two execute-info values; only an OK result copies
            // its PatientID into the box and runs the search.
            PatientSearchPopup popup = new
                PatientSearchPopup(this.textBoxSearchText.Text, this.consentMain.ConsentExecuteInfo["dutinstcd"], this.consentMain.ConsentExecuteInfo["sysInstNm"]);
            DialogResult result = popup.ShowDialog();

            if (result == DialogResult.OK)
            {
                this.textBoxSearchText.Text = popup.PatientID;
                this.buttonPatientSelect.PerformClick();
            }

            // Closed after ShowDialog on both paths, whether the user chose a patient or
            // cancelled.
            popup.Close();
        }

        /// <summary>
        /// Search Text Box Key Down Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through buttonSearchPop, so the same direct search or popup rule applies
            // as for a click.
            if (e.KeyCode == Keys.Return)
            {
                this.buttonSearchPop.PerformClick();
            }
        }

        /// <summary>
        /// Data Grid View Patient Select Result.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles only the header cell of column 0 (row -1), whose header text chooses the
            // image.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                Image img;
                if (this.dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    img = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    img = Image.FromFile("../../Resources/check.png");
                }
                using (img)
                {
                    // Paints the normal cell first, draws the image over its bounds, then sets
                    // Handled so the grid skips its default painting.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    e.Graphics.DrawImage(img, e.CellBounds);
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Data Grid View Patient Select Result Column Header Mouse Click Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Acts only on the tick column header; a click on any other header does nothing here.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool checkFlag = false;
                // The header text holds the state: "□" becomes "☑" and every row is ticked, "☑"
                // becomes "□" and every row is cleared.
                if (this.dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    this.dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    checkFlag = true;
                }
                else
                {
                    this.dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                foreach (DataGridViewRow row in this.dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = checkFlag;
                }
                // RefreshEdit makes a cell that is in edit mode show the new value too.
                this.dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// Data Grid View Patient Select Result Row Post Paint.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Skips the header row, which has index -1.
            if (e.RowIndex < 0)
                return;

            // Draws the 1-based row number right-aligned 3 pixels inside the row header: if "12"
            // measures 14 wide and RowHeadersWidth is 40, x = 40 - 3 - 14 = 23.
            string rowIndex = (e.RowIndex + 1).ToString();
            SizeF size = e.Graphics.MeasureString(rowIndex, this.Font);
            PointF pointF = new PointF(Convert.ToSingle(this.dataGridViewPatientSelectResult.RowHeadersWidth - 3 - size.Width),
                Convert.ToSingle(e.RowBounds.Y) + this.dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);
            e.Graphics.DrawString(rowIndex, this.Font, Brushes.Black, pointF.X, pointF.Y);
        }

        /// <summary>
        /// 더블클릭 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Ignores header double-clicks and passes the row's bound PatListVO to the patient
            // list control.
            if (e.RowIndex > -1)
            {
                PatListVO selectpat = this.dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;
                consentMain.PatientListCtrl.SetChangePID(selectpat);
            }
        }

        /// <summary>
        /// Clear Check Boxs.
        /// </summary>
        public void ClearCheckBox()
        {
            // Same reset as the header toggle's clear branch, for other controls to call, for
            // example after they have used the ticked rows.
            bool checkFlag = false;

            this.dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in this.dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = checkFlag;
            }
            this.dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// 일자별 동의서 조회 조건: 등록번호, 진료과, 의사, 병동, 내 환자, 의사 구분
        /// </summary>
        public System.Collections.Hashtable getQueryString()
        {
            // Returns the same filters BindDataGridRows sends, without date or status, keyed pid,
            // ordDeptCd, doctorId, wardCd, myPatient and drKind, and with the same empty-string
            // defaults.
            DocListVO selectDoc = comboDoctor.SelectedItem as DocListVO;
            System.Collections.Hashtable ht = new System.Collections.Hashtable();
            ht.Add("pid", this.textBoxSearchText.Text.Trim());
            ht.Add("ordDeptCd", this.comboDept.Items.Count > 0 ? this.comboDept.SelectedValue.ToString().Trim() : "");
            ht.Add("doctorId", this.comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "");
            ht.Add("wardCd", this.comboWard.Items.Count > 0 ? this.comboWard.SelectedValue.ToString().Trim() : "");
            ht.Add("myPatient", chkMyPatient.Checked ? "Y" : string.Empty);
            ht.Add("drKind", selectDoc != null ? (selectDoc.drKind ?? "") : "");
            return ht;
        }

        /// <summary>
        /// Gets the check pat list.
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<PatListVO> GetCheckPatList()
        {
            // Convert.ToBoolean turns a null cell value into false, so rows never ticked are left
            // out; the list keeps grid row order.
            System.Collections.Generic.List<PatListVO> ret = new System.Collections.Generic.List<PatListVO>();
            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                if (Convert.ToBoolean(row.Cells["colCheck"].Value) == true)
                {
                    ret.Add(row.DataBoundItem as PatListVO);
                }
            }
            return ret;
        }

        /// <summary>
        /// Owner-draws each ward item: highlight colour when selected, otherwise the item back
        /// colour, and deptNm text nudged 2.34 pixels down.
        /// </summary>
        private void comboWard_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;
            // draw the background of the ComboBox control for each item.
            e.DrawBackground();

            // draw the current item of the ComboBox control.  
            if (e.Index > -1)
            {
                Graphics g = e.Graphics;
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
                {
                    using (Brush textBrush = new SolidBrush(e.ForeColor))
                    {
                        g.FillRectangle(backgroundBrush, e.Bounds);
                        // Indexes the DataSource array by e.Index, so this needs the DeptListVO[]
                        // assigned in InitComboBind.
                        g.DrawString(((DeptListVO[])cmb.DataSource)[e.Index].deptNm, e.Font, textBrush,
                                e.Bounds.X, e.Bounds.Y + 2.34f);
                    }
                }
            }
            // If the ComboBox control has the focus, draw focus rectangle around the current item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Sets a 20-pixel item height for the ward list.
        /// </summary>
        private void comboWard_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Same drawing as comboWard_DrawItem, reading deptNm from the department array.
        /// </summary>
        private void comboDept_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;

            // draw the background of the ComboBox control for each item.
            e.DrawBackground();

            // draw the current item of the ComboBox control.  
            if (e.Index > -1)
            {
                Graphics g = e.Graphics;
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
                {
                    using (Brush textBrush = new SolidBrush(e.ForeColor))
                    {
                        g.FillRectangle(backgroundBrush, e.Bounds);
                        // Needs DataSource to be the DeptListVO[] from InitComboBind.
                        g.DrawString(((DeptListVO[])cmb.DataSource)[e.Index].deptNm, e.Font, textBrush,
                                e.Bounds.X, e.Bounds.Y + 2.34f);
                    }
                }
            }
            // If the ComboBox control has the focus, draw focus rectangle around the current item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same 20-pixel height as the ward list.
        /// </summary>
        private void comboDept_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Same drawing again, but reads doctorNm from the DocListVO[] that
        /// comboDept_SelectedIndexChanged assigns.
        /// </summary>
        private void comboDoctor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb == null)
                return;

            // draw the background of the ComboBox control for each item.
            e.DrawBackground();

            // draw the current item of the ComboBox control.  
            if (e.Index > -1)
            {
                Graphics g = e.Graphics;
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ? new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
                {
                    using (Brush textBrush = new SolidBrush(e.ForeColor))
                    {
                        g.FillRectangle(backgroundBrush, e.Bounds);
                        // Works only once a doctor array is bound, since the cast expects
                        // DocListVO[].
                        g.DrawString(((DocListVO[])cmb.DataSource)[e.Index].doctorNm, e.Font, textBrush,
                                e.Bounds.X, e.Bounds.Y + 2.34f);
                    }
                }
            }
            // If the ComboBox control has the focus, draw focus rectangle around the current item.
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Same 20-pixel height as the other two combos.
        /// </summary>
        private void comboDoctor_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }
    }
}
