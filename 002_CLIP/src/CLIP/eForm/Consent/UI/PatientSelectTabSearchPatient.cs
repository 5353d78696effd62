/*
 * Provides a patient search tab that queries a hospital web service and shows the results in a
 * grid. On load it finds the consent host, builds the service client from its settings, fills the
 * department combo and sets up the grid columns. Picking a department reloads the doctor combo.
 * The search button, Enter key or popup fills the grid via BindDataGridRows. Rows can be checked
 * one by one or all at once from the header, and are read back through GetCheckPatList; a
 * double-click hands one patient straight to the host's patient list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using Cursor = System.Windows.Forms.Cursor;

namespace CLIP.eForm.Consent.UI
{
    public partial class PatientSelectTabSearchPatient : UserControl
    {
        /// <summary>
        /// Host interface that supplies PluginExecuteInfo and ConsentExecuteInfo settings and the
        /// PatientListCtrl. It is set in Load, or lazily in BindDataGridRows.
        /// </summary>
        private IConsentMain consentMain = null;

        /// <summary>
        /// Web service client built from the host's "hospitalSvcUrl" setting. Every combo and grid
        /// query goes through it.
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        public PatientSelectTabSearchPatient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs only at run time. The guards keep the Visual Studio designer, whose process is
        /// "devenv", from reaching the host lookup and the web service calls.
        /// </summary>
        private void PatientSelectTabSearchPatient_Load(object sender, EventArgs e)
        {
            if (System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime
                || System.Diagnostics.Process.GetCurrentProcess().ProcessName == "devenv")
            {
                return;  // it will get here if you are using VS Designer
            }
            else
            {
                if (this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime) //컨트롤이 수정할때 무한 루프 돌지 않도록 
                    return;
                
                // consentMain and hospitalWebService must be set before InitComboBind, because
                // binding departments triggers the doctor query, which uses both.
                consentMain = ConsentMainControl.GetConsentMainInterface(this);
                hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
                dateTimePickerClnDate.Value = DateTime.Now;
                    
                // Called after the date is set so the combos are filled before any search can run.
                InitComboBind();

                InitDataGrid();
            }
        }

        /// <summary>
        /// Requests departments for the selected visit type and the host's "dutinstcd" setting.
        /// Binding a non-empty array selects its first item, which raises
        /// comboDept_SelectedIndexChanged and so loads the doctor combo. If the service returns
        /// null, the combo keeps whatever it had.
        /// </summary>
        private void InitComboBind()
        {
            DeptListVO[] deptListvo = hospitalWebService.GetDeptList(GetSelectGubunValue(), consentMain.ConsentExecuteInfo["dutinstcd"]);
            if (deptListvo != null)
            {
                comboDept.DisplayMember = "deptnm";
                comboDept.ValueMember = "deptcd";
                comboDept.DataSource = deptListvo;
            }
        }

        private void InitDataGrid()
        {
            // Columns are added by hand below. With auto-generation off, only these six columns
            // show, even though PatListVO may carry more properties.
            dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            dataGridViewPatientSelectResult.ColumnHeaderMouseClick += dataGridViewPatientSelectResult_ColumnHeaderMouseClick;
            dataGridViewPatientSelectResult.RowPostPaint += dataGridViewPatientSelectResult_RowPostPaint;
            // Column 0 is the checkbox column named "colCheck". Its header text "□" doubles as the
            // select-all state read by the header click handler and ClearCheckBox.
            CommonUtil.AddNewCheckBoxColumnToDataGridView(dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료/입원일자", "indd", true, 120, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료과", "deptnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);
        }

        /// <summary>
        /// Collects the search filters from the controls, queries the patient list and binds it as
        /// a sortable list. If the service returns null, the previous rows stay on screen.
        /// </summary>
        private void BindDataGridRows()
        {
            // Falls back to creating the host and service references here in case Load has not set
            // them.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (hospitalWebService == null) hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Strips dashes from the short date string. With a yyyy-MM-dd short date pattern, June
            // 1 2016 becomes "20160601".
            string dutyDate = dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");
            // An empty combo sends an empty code rather than reading SelectedValue.
            string deptCd = comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString().Trim() : "";
            string doctorId = comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string searchText = textBoxSearchText.Text.Trim();
            string searchGubun = GetSelectGubunValue();

            Cursor oldCusor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // The doctor kind comes from the bound DocListVO itself, not from ValueMember. It
            // stays "" when nothing is selected or drKind is null.
            DocListVO selectedDoctor = comboDoctor.SelectedItem as DocListVO;
            string drKind = "";
            if (selectedDoctor != null)
            {
                if (selectedDoctor.drKind != null)
                {
                    drKind = selectedDoctor.drKind.Trim();
                }
            }

            PatListVO[] ptVo = hospitalWebService.GetPatientList(dutyDate, deptCd, doctorId, searchText, searchGubun, consentMain.ConsentExecuteInfo["dutinstcd"], "", consentMain.ConsentExecuteInfo["loginUserNo"],"", string.Empty, drKind??"", "SR", "Y");

            this.Cursor = oldCusor;
            if (ptVo == null)
            {
                return;
            }
            
            dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(ptVo);
        }

        /// <summary>
        /// Returns the Tag string of the first checked visit-type radio, checked in the order Out,
        /// In, ER. radioGubunOut is checked in the designer, so the default result is its Tag "0".
        /// </summary>
        private string GetSelectGubunValue()
        {
            string result = "";
            RadioButton gubun = null;
            if (radioGubunOut.Checked)
                gubun = radioGubunOut;
            else if (radioGubunIn.Checked)
                gubun = radioGubunIn;
            else if (radioGubunER.Checked)
                gubun = radioGubunER;
            result = gubun.Tag.ToString();
            return result;
        }

        /// <summary>
        /// Reloads the doctor list whenever the department changes. It uses today's date rather
        /// than the picker's value, plus the department code and "dutinstcd".
        /// </summary>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            DocListVO[] docListvo = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-", ""), comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString() : "", consentMain.ConsentExecuteInfo["dutinstcd"]);
            if (docListvo != null)
            {
                comboDoctor.DisplayMember = "doctornm";
                comboDoctor.ValueMember = "doctorid";
                comboDoctor.DataSource = docListvo;
            }
        }

        /// <summary>
        /// Blocks a search only when both combos are on their first item and the search box is
        /// exactly empty. Changing either combo or typing anything lets the search run.
        /// </summary>
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            int deptIndex = comboDept.SelectedIndex;
            int doctorIndex = comboDoctor.SelectedIndex;
            string searchText = textBoxSearchText.Text;

            if (deptIndex == 0 && doctorIndex == 0 && string.Empty.Equals(searchText))
            {
                MessageBox.Show("조회할 등록번호를 입력해주세요.");
            }
            else
            {
                // The finally block restores the cursor even when BindDataGridRows throws.
                Cursor originalCursor = Cursor;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    BindDataGridRows();
                }
                catch (Exception ee)
                {
                    throw ee;
                }
                finally
                {
                    Cursor = originalCursor;
                }
            }
        }

        /// <summary>
        /// A numeric entry longer than six characters searches directly. For example, "12345678"
        /// runs the search, while "12345" or a name opens the popup. Int32.TryParse fails past ten
        /// digits, so such input also opens the popup.
        /// </summary>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            string searchPid = textBoxSearchText.Text.Trim();
            int pidNumber;

            // 텍스트상자 값이 숫자고 길이가 6 초과이면 조회를 바로 실행합니다. 
            if (Int32.TryParse(searchPid, out pidNumber) && searchPid.Length > 6)
            {
                buttonPatientSelect.PerformClick();
            }
            else
            {
                // The popup is seeded with the current text and institution settings. On OK its
                // PatientID replaces the text and the search runs.
                PatientSearchPopup popup = new PatientSearchPopup(textBoxSearchText.Text, consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["sysInstNm"]);
                DialogResult result = popup.ShowDialog();
                if (result == DialogResult.OK)
                {
                    textBoxSearchText.Text = popup.PatientID;
                    buttonPatientSelect.PerformClick();
                }
                popup.Close();
            }
        }

        /// <summary>
        /// Enter goes through buttonSearchPop, so it follows the same direct-or-popup choice as the
        /// button.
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
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                // Draw the image clipped to the cell. 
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
        /// The header text is the select-all state: "□" switches to "☑" and checks every row, and
        /// any other text switches back to "□" and unchecks them.
        /// </summary>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool isChecked = false;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Trim().Equals("□"))
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    isChecked = true;
                }
                else
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = isChecked;   
                }
                // RefreshEdit makes a cell that is in edit mode show the new value.
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// Paints the 1-based row number right-aligned in the 40-pixel row header. For row index 0
        /// the text is "1", drawn at x = 40 - 3 - its measured width, and moved down by 30% of
        /// column 0's content height.
        /// </summary>
        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // 로우헤드의 숫자에 그리기
            if (e.RowIndex < 0) return;

            string indexStr = (e.RowIndex + 1).ToString();
            System.Drawing.SizeF measureString = e.Graphics.MeasureString(indexStr, this.Font);
            System.Drawing.PointF location =
              new System.Drawing.PointF(Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - measureString.Width),
                                        Convert.ToSingle(e.RowBounds.Y) + dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);

            e.Graphics.DrawString((e.RowIndex + 1).ToString(),
                                  this.Font,
                                  System.Drawing.Brushes.Black,
                                  location.X,
                                  location.Y);
        }

        /// <summary>
        /// Clicks on the header row (index -1) are ignored. Otherwise the bound PatListVO goes
        /// straight to the host's patient list control.
        /// </summary>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                var patientVo = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO; //환자 바인딩 리스트에서 바로 가는 방법
                consentMain.PatientListCtrl.SetChangePID(patientVo);
            }
        }

        /// <summary>
        /// Resets the header to "□" and unchecks every row. This matches the header-click "uncheck
        /// all" branch.
        /// </summary>
        public void ClearCheckBox()
        {
            bool isChecked = false;
            dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = isChecked;
            }
            dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// Returns the bound PatListVO of each checked row in grid order. Convert.ToBoolean turns a
        /// null cell value into false, so rows never touched are left out.
        /// </summary>
        public System.Collections.Generic.List<PatListVO> GetCheckPatList()
        {
            System.Collections.Generic.List<PatListVO> rtnList = new System.Collections.Generic.List<PatListVO>();
            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                if (Convert.ToBoolean(row.Cells["colCheck"].Value))
                {
                    rtnList.Add((row.DataBoundItem as PatListVO));
                }
            }
            return rtnList;
        }

        #region 콤보박스 아이템 그리기
        //콤보 박스 DropDownWide 속성이 통하지 않으므로, 따로 내용이 길 경우 재정의
        private void comboDept_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null) return;

            // Draw the default background
            e.DrawBackground();

            if (e.Index >= 0)
            {
                Graphics g = e.Graphics;

                using (Brush background = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                    new SolidBrush(System.Drawing.SystemColors.Highlight) : new SolidBrush(e.BackColor))
                using (Brush foreround = new SolidBrush(e.ForeColor))
                {
                    g.FillRectangle(background, e.Bounds);
                    g.DrawString((combo.DataSource as DeptListVO[])[e.Index].deptNm, e.Font, foreround, e.Bounds.X, e.Bounds.Y + 2.34F);
                }
            }
            e.DrawFocusRectangle();
        }

        private void comboDept_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Same drawing as comboDept_DrawItem, but reads doctorNm from the bound DocListVO array.
        /// </summary>
        private void comboDoctor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null) return;

            // Draw the default background
            e.DrawBackground();

            if (e.Index >= 0)
            {
                Graphics g = e.Graphics;

                using (Brush background = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                    new SolidBrush(System.Drawing.SystemColors.Highlight) : new SolidBrush(e.BackColor))
                using (Brush foreround = new SolidBrush(e.ForeColor))
                {
                    g.FillRectangle(background, e.Bounds);
                    g.DrawString((combo.DataSource as DocListVO[])[e.Index].doctorNm, e.Font, foreround, e.Bounds.X, e.Bounds.Y + 2.34F);
                }
            }
            e.DrawFocusRectangle();
        }

        private void comboDoctor_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        #endregion
    }
}
