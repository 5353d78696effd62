/*
 * A user control that lists surgery patients for a chosen operation date, operating department,
 * surgeon, status and registration number. It hands a double-clicked patient to the main consent
 * screen, and returns the checked ones on request. On Load it resolves the consent main interface
 * and the hospital web service, sets the date to today, fills the department combo (whose
 * selection change in turn fills the doctor combo) and adds the grid columns. A search reads every
 * filter, calls GetPatientList once and binds the result to the grid. The first grid column holds
 * per-row check boxes, and its header text doubles as the select-all state shared by the header
 * click handler, ClearCheckBox and GetCheckPatList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using CLIP.eForm.Consent.Common;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 환자선택 - 수술환자 탭
    /// 설  명 : 수술 환자를 리스트에서 선택한 후 이벤트 발생시키기
    /// </summary>
    public partial class PatientSelectTabOperatePatient : UserControl
    {
        #region 멤버 변수

        /// <summary>
        /// 동의서 Main 화면 인터페이스
        /// </summary>
        private IConsentMain consentMain = null;

        /// <summary>
        /// 서비스 호출 객체
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        #endregion

        #region 생성자

        public PatientSelectTabOperatePatient()
        {
            InitializeComponent();
        }

        #endregion

        #region 폼 이벤트 핸들러

        /// <summary>
        /// 폼로드시
        /// 이벤트 핸들러
        /// </summary>
        private void PatientSelectTabOperatePatient_Load(object sender, EventArgs e)
        {
            // Skips the service lookups and data loading when the control is only being shown in
            // the designer.
            if (DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;
            
            // consentMain must be set before the web service, whose URL comes from its
            // PluginExecuteInfo["hospitalSvcUrl"]. Both must be set before InitComboBind, because
            // that call and the department change handler it triggers use them.
            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Replaces the designer's fixed date so the first search defaults to today's
            // operations.
            this.dateTimePickerClnDate.Value = DateTime.Now;

            // Combo / Grid 초기화 methods
            InitComboBind();
            // InitDataGrid attaches grid event handlers as well as adding columns, so it is meant
            // to run once per control; a second call would attach the handlers again.
            InitDataGrid();
        }

        #endregion

        #region 내부 메소드

        /// <summary>
        /// 초기화중 데이터 바인딩 중 에러 발생 시 아래코드 참조
        /// 그리드뷰 중 ReadOnly = true 이면 에러 발생
        /// </summary>
        private void InitComboBind()
        {
            // The department list is filtered by the current status radio tag ("A" on first load,
            // since radioGubunAll starts checked) and by the dutinstcd value from the main
            // screen's execute info.
            DeptListVO[] deptResults = hospitalWebService.GetDeptList(GetSelectGubunValue(), this.consentMain.ConsentExecuteInfo["dutinstcd"]);

            // On a null reply the combo stays empty, and BindDataGridRows and the doctor lookup
            // then send an empty department code because Items.Count is 0.
            if (deptResults != null)
            {
                // DisplayMember and ValueMember are set before DataSource so that binding uses
                // them at once. Assigning a non-empty DataSource selects the first item and raises
                // SelectedIndexChanged, which loads the doctor combo for that department.
                this.comboDept.DisplayMember = "deptnm";
                this.comboDept.ValueMember = "deptcd";
                this.comboDept.DataSource = deptResults;
            }
        }

        private void InitDataGrid()
        {
            // With AutoGenerateColumns off, only the columns added below appear, instead of one
            // column per property of the bound PatListVO objects.
            this.dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            this.dataGridViewPatientSelectResult.AllowUserToAddRows = false;

            // The header click toggles all row check boxes, and RowPostPaint numbers the rows.
            this.dataGridViewPatientSelectResult.ColumnHeaderMouseClick += dataGridViewPatientSelectResult_ColumnHeaderMouseClick;
            this.dataGridViewPatientSelectResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridViewPatientSelectResult_RowPostPaint);

            // 선택여부
            CommonUtil.AddNewCheckBoxColumnToDataGridView(this.dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);

            // 수술실
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "수술방", "oproomnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            // 병실
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "병실", "roomcd", true, 60, DataGridViewContentAlignment.MiddleLeft);            

            // 등록번호
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);

            // 성명
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            // 집도과
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "집도과", "deptnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            // 집도의
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "집도의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            // 마취방법
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "마취방법", "anstreqflag", true, 80, DataGridViewContentAlignment.MiddleLeft);

            // 마취의
            CommonUtil.AddNewColumnToDataGridView(this.dataGridViewPatientSelectResult, "마취의", "anstdrnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

        }

        private void BindDataGridRows()
        {
            // Resolved again if still null, so a search does not depend on Load having finished
            // its setup.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (hospitalWebService == null) hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);


            // Turns the picker date into a digit-only string: a short date shown as yyyy-MM-dd
            // becomes yyyyMMdd. The result follows the current culture's short date pattern, and
            // only '-' separators are removed.
            string afterOpDate = this.dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");

            // An empty combo sends an empty code; otherwise the trimmed SelectedValue is sent,
            // which is the deptcd of the selected DeptListVO (doctorid for the doctor combo
            // below).
            string afterDeptCd = this.comboDept.Items.Count > 0 ? this.comboDept.SelectedValue.ToString().Trim() : "";
            string afterDoctorCd = this.comboDoctor.Items.Count > 0 ? this.comboDoctor.SelectedValue.ToString().Trim() : "";
            string afterSearchText = this.textBoxSearchText.Text.Trim();
            string afterGubun = GetSelectGubunValue();
            // When called from buttonPatientSelect_Click the saved cursor is already WaitCursor,
            // so restoring it below keeps the wait cursor until that handler's finally block
            // restores the original.
            Cursor beforeCursor = this.Cursor;

            // The doctor kind comes from the selected DocListVO object itself rather than from a
            // value member; a missing doctor or a null drKind leaves it empty.
            DocListVO docVo = this.comboDoctor.SelectedItem as DocListVO;
            string afterDocKind = "";
            if (docVo != null&&docVo.drKind!=null)
            {
                afterDocKind = docVo.drKind.Trim();
            }
            this.Cursor = Cursors.WaitCursor;
            // A single service call carries every filter (date, department, doctor, search text,
            // status tag, dutinstcd, login user number and doctor kind) alongside fixed literal
            // arguments.
            PatListVO[] patResults = hospitalWebService.GetPatientList(afterOpDate, afterDeptCd, afterDoctorCd, afterSearchText, afterGubun, this.consentMain.ConsentExecuteInfo["dutinstcd"], "", this.consentMain.ConsentExecuteInfo["loginUserNo"],"",string.Empty,afterDocKind, "OP", "N");
            // If GetPatientList throws, this line is skipped, but the calling click handler's
            // finally block still restores the cursor.
            this.Cursor = beforeCursor;

            // A null reply leaves the grid showing the rows from the previous search.
            if (patResults == null)
            {
                return;
            }

            // Each search replaces the DataSource with a new SortableBindingList over the returned
            // array, which rebuilds the grid rows.
            this.dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(patResults);
        }

        /// <summary>
        /// 라디오 버튼 상태값 가져오기
        /// </summary>
        /// <returns></returns>
        private string GetSelectGubunValue()
        {
            string retVal = "";
            RadioButton radiobutton = null;

            // The buttons are tested in a fixed order and the Tag of the first checked one is
            // returned: "A" for 전체, "0" to "3" for the four steps; for example, 진행 gives "2".
            if (radioGubunAll.Checked)
            {
                radiobutton = radioGubunAll;
            }
            else if (radioGubunStep1.Checked)
            {
                radiobutton = radioGubunStep1;
            }
            else if (radioGubunStep2.Checked)
            {
                radiobutton = radioGubunStep2;
            }
            else if (radioGubunStep3.Checked)
            {
                radiobutton = radioGubunStep3;
            }
            else if (radioGubunStep4.Checked)
            {
                radiobutton = radioGubunStep4;
            }

            // This relies on one button being checked. The designer starts radioGubunAll checked,
            // and the buttons share panel1, so clicking one unchecks the others.
            retVal = radiobutton.Tag.ToString();

            return retVal;
        }

        #endregion        

        #region 폼 이벤트 핸들러
        /// <summary>
        /// Runs whenever the department selection changes, including when InitComboBind assigns the
        /// DataSource.
        /// </summary>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Doctors are looked up for today's date in the same digit-only form, not for the
            // picker's date, together with the selected deptcd.
            DocListVO[] doctorResult = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-", ""), this.comboDept.Items.Count > 0 ? this.comboDept.SelectedValue.ToString() : "", this.consentMain.ConsentExecuteInfo["dutinstcd"]);

            // On a null reply the doctor combo keeps the previous department's doctors.
            if (doctorResult != null)
            {
                this.comboDoctor.DisplayMember = "doctornm";
                this.comboDoctor.ValueMember = "doctorid";
                // This DocListVO array is what comboDoctor_DrawItem casts DataSource back to when
                // painting items.
                this.comboDoctor.DataSource = doctorResult;
            }
        }

        /// <summary>
        /// 조회버튼 클릭시 조회
        /// HospitalSvcClient.GetPatientList
        /// </summary>    
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            int a = comboDept.SelectedIndex;
            int b = comboDoctor.SelectedIndex;
            string afterText = this.textBoxSearchText.Text;

            // The cursor is restored in finally, so it returns to its original shape whether
            // BindDataGridRows finishes, returns early on a null reply, or throws.
            Cursor beforeCursor = this.Cursor;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                // 그리드에 데이터 바인딩
                BindDataGridRows();
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                this.Cursor = beforeCursor;
            }
        }

        /// <summary>
        /// 등록번호 조회 팝업 버튼
        /// </summary>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {

            string afterSearchText = this.textBoxSearchText.Text.Trim();
            int num;
            // Text that parses as an int and is longer than six characters, such as "1234567", is
            // treated as a full registration number and searched at once. Shorter numbers, names
            // such as "12345" or "Kim", and digit strings beyond int range open the popup instead.
            if (int.TryParse(afterSearchText, out num) && afterSearchText.Length > 6)
            {
                // PerformClick goes through buttonPatientSelect_Click, so that handler's cursor
                // handling applies.
                this.buttonPatientSelect.PerformClick();
            }
            else
            {
                // The popup starts from the untrimmed text, plus dutinstcd and sysInstNm from the
                // main screen's execute info.
                PatientSearchPopup popup = new PatientSearchPopup(this.textBoxSearchText.Text, consentMain.ConsentExecuteInfo["dutinstcd"],consentMain.ConsentExecuteInfo["sysInstNm"]);

                DialogResult result = popup.ShowDialog();

                // Only an OK result copies the chosen PatientID into the box and runs the search;
                // any other result leaves the text and the grid unchanged.
                if (result == DialogResult.OK)
                {
                    textBoxSearchText.Text = popup.PatientID;
                    this.buttonPatientSelect.PerformClick();
                }

                popup.Close();
            }

        }

        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter goes through the popup button, so the same digit-and-length rule decides
                // between an immediate search and the popup.
                this.buttonSearchPop.PerformClick();
            }
        }

        /// <summary>
        /// 선택여부 체크 표 그리기
        /// </summary>
        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                Image image;

                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    image = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    image = Image.FromFile("../../Resources/check.png");
                }
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                e.Graphics.DrawImage(image, e.CellBounds );
                image.Dispose();
                e.Handled = true;
            }
        }

        /// <summary>
        /// 선택여부 체크박스 체크시 모든 체크박스 체크 처리
        /// </summary>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                Boolean chk = false;
                // The header text is the only record of the select-all state. □ means nothing is
                // selected, so a click switches it to ☑ and checks every row; any other text
                // switches it back to □ and unchecks every row.
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    this.dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    chk = true;
                }
                else
                {
                    this.dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                // Every row gets the same value, including rows the user had toggled one by one.
                foreach (DataGridViewRow row in this.dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = chk;
                }

                // RefreshEdit pushes the new value into a cell that is currently being edited,
                // which would otherwise keep showing its old state.
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// 그리드뷰 Row Head 에 index 표시
        /// </summary>
        void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Negative indexes are skipped so only data rows get a number.
            if (e.RowIndex < 0)
                return;
            string rowIndex = (e.RowIndex + 1).ToString();
            SizeF textSize = e.Graphics.MeasureString(rowIndex, this.Font);
            // The 1-based number is right-aligned 3 pixels inside the row header. With
            // RowHeadersWidth 40 and a text width of 10, x is 40 - 3 - 10 = 27; y sits below the
            // row top by 30% of the first cell's content height.
            PointF headerPosition = new PointF((float)this.dataGridViewPatientSelectResult.RowHeadersWidth - 3 - textSize.Width, Convert.ToSingle(e.RowBounds.Y) + this.dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * .30f);
            e.Graphics.DrawString(rowIndex, this.Font, Brushes.Black, headerPosition.X, headerPosition.Y);
        }

        /// <summary>
        /// 환자 리스트 - 더블클릭시 동의서 화면으로 이동
        /// </summary>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicks on the header give RowIndex -1 and are ignored.
            if (e.RowIndex > -1)
            {
                PatListVO patient = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;
                // The row's bound PatListVO is handed to the main screen's patient list control
                // through SetChangePID.
                consentMain.PatientListCtrl.SetChangePID(patient);
            }
        }

    #endregion

        #region 공개된 메소드

        /// <summary>
        /// 모든 체크박스 선택을 해제함
        /// </summary>
        public void ClearCheckBox()
        {
            Boolean chk = false;
            // The header is reset to □ as well, so the next header click selects all rows again
            // instead of clearing them.
            this.dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in this.dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = chk;
            }

            dataGridViewPatientSelectResult.RefreshEdit();
        }

        /// <summary>
        /// 선택된 환자 리스트를 반환함
        /// </summary>
        /// <returns></returns>
        public List<PatListVO> GetCheckPatList()
        {
            List<PatListVO> ListPatient = new List<PatListVO>();
            foreach (DataGridViewRow row in this.dataGridViewPatientSelectResult.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows that were never
                // clicked count as unchecked.
                if (Convert.ToBoolean(row.Cells["colCheck"].Value))
                {
                    ListPatient.Add(row.DataBoundItem as CLIP.eForm.Consent.UI.HospitalSvcRef.PatListVO);  
                }
            }

            // Rows come back in grid order; the list is empty, not null, when nothing is checked.
            return ListPatient;
        }
        #endregion

        #region 진료과, 의사명 콤보 가운데 정렬

        private void comboDept_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null) return;

            // With owner drawing the combo shows nothing unless this handler paints it: first the
            // background, then the item text, then the focus rectangle.
            e.DrawBackground();

            // Index is -1 when there is no item to draw, for example in an empty list; then only
            // the background and focus rectangle are drawn.
            if (e.Index >= 0)
            {
                Graphics g = e.Graphics;
                // Selected items use the system highlight colour and others use the item's back
                // colour; the using blocks dispose both brushes.
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                    new SolidBrush(System.Drawing.SystemColors.Highlight) : new SolidBrush(e.BackColor))
                {
                    using (Brush foreBrush = new SolidBrush(e.ForeColor))
                    {
                        g.FillRectangle(backgroundBrush, e.Bounds);

                        // The text is read from the DeptListVO array by index, so DataSource must
                        // still be the array set in InitComboBind. It is drawn at the item's left
                        // edge, 2.34 pixels down.
                        g.DrawString(((DeptListVO[])combo.DataSource)[e.Index].deptNm, e.Font, foreBrush, e.Bounds.X, e.Bounds.Y + 2.34F);
                    }
                }
            }
            e.DrawFocusRectangle();
        }

        private void comboDept_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        private void comboDoctor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null) return;

            e.DrawBackground();

            if (e.Index >= 0)
            {
                Graphics g = e.Graphics;
                using (Brush backgroundBrush = ((e.State & DrawItemState.Selected) == DrawItemState.Selected) ?
                    new SolidBrush(System.Drawing.SystemColors.Highlight) : new SolidBrush(e.BackColor))
                {
                    using (Brush foreBrush = new SolidBrush(e.ForeColor))
                    {
                        g.FillRectangle(backgroundBrush, e.Bounds);

                        // Same drawing as the department combo, but reading doctorNm from the
                        // DocListVO array set in comboDept_SelectedIndexChanged.
                        g.DrawString(((DocListVO[])combo.DataSource)[e.Index].doctorNm, e.Font, foreBrush, e.Bounds.X, e.Bounds.Y + 2.34F);
                    }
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
