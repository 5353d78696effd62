/*
 * Searches operation patients through the hospital web service and lists them in a grid that the
 * host consent screen can read or take a row from. Load gets the host interface and the service
 * client, fills the department combo (binding it also fills the doctor combo) and builds the grid
 * columns, in that order. The search button, reached directly, through Enter or through the
 * patient popup, runs BindDataGridRows, which reads every filter control and rebinds the grid. The
 * header text of column 0 holds the select-all state, shared by the header click handler and
 * ClearCheckBox, while GetCheckPatList returns the checked rows and a double click sends one row
 * to the host.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.Norravia.UI
{
    public partial class PatientSelectTabOperatePatient : UserControl
    {
        /// <summary>
        /// Host interface, set in Load or lazily by BindDataGridRows; the double-click handler uses
        /// it without a null check, so it relies on Load having run.
        /// </summary>
        private IConsentMain consentMain = null;
        /// <summary>
        /// SOAP client built from the host's "hospitalSvcUrl" plugin setting; every lookup in this
        /// control goes through it.
        /// </summary>
        private HospitalSvcSoapClient hospitalWebService = null;

        public PatientSelectTabOperatePatient()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 로드 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PatientSelectTabOperatePatient_Load(object sender, EventArgs e)
        {
            // DesignMode alone can be false for a control nested inside another designer, so
            // LicenseManager.UsageMode is also checked to keep the designer from calling the host
            // or the service.
            if (this.DesignMode || LicenseManager.UsageMode == LicenseUsageMode.Designtime)
            {
                return;
            }
            else
            {
                consentMain = ConsentMainControl.GetConsentMainInterface(this);
                // The service must be assigned before InitComboBind, because binding the
                // department combo raises comboDept_SelectedIndexChanged, which calls the service
                // for doctors.
                hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
                dateTimePickerClnDate.Value = DateTime.Now;
                InitComboBind();
                InitDataGrid();
            }

        }

        /// <summary>
        /// 콤보 초기화
        /// </summary>
        private void InitComboBind()
        {
            //1. 집도과
            DeptListVO[] deptVOArr = hospitalWebService.GetDeptList(GetSelectGubunValue());
            // A null result leaves the combo empty, and later searches then send an empty
            // department id.
            if (deptVOArr != null)
            {
                // Member names are set before DataSource so the first binding already uses them;
                // setting DataSource raises SelectedIndexChanged and loads the doctors.
                comboDept.DisplayMember = "deptnm";
                comboDept.ValueMember = "deptcd";
                comboDept.DataSource = deptVOArr;
            }

        }

        /// <summary>
        /// 데이타 그리드 초기화
        /// </summary>
        private void InitDataGrid()
        {
            // With auto-generation off, only the columns added below appear.
            dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            dataGridViewPatientSelectResult.AllowUserToAddRows = false;

            // These handlers are added here rather than in the designer, so InitDataGrid must run
            // only once or both the handlers and the columns would be doubled.
            dataGridViewPatientSelectResult.ColumnHeaderMouseClick += dataGridViewPatientSelectResult_ColumnHeaderMouseClick;
            dataGridViewPatientSelectResult.RowPostPaint += dataGridViewPatientSelectResult_RowPostPaint;

            //1. 컬럼정보 세팅
            CommonUtil.AddNewCheckBoxColumnToDataGridView(dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            // The checkbox column is named "colCheck" and its header starts as "□"; ClearCheckBox,
            // GetCheckPatList and the header click handler depend on that name and that text.
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "수술방", "oproomnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "병실", "roomcd", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "집도과", "deptnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "집도의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "마취방법", "anstreqflag", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "마취의", "anstdrnm", true, 80, DataGridViewContentAlignment.MiddleLeft);

        }

        /// <summary>
        /// 데이터 그리드 로우 데이터 바인드
        /// </summary>
        private void BindDataGridRows()
        {
            // These lines repeat the Load setup in case a search runs before Load has set the
            // fields.
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (hospitalWebService == null) hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // The short date has its dashes removed, so under a culture whose short format is
            // yyyy-MM-dd, 2016-06-01 becomes "20160601".
            string selectDate = dateTimePickerClnDate.Value.ToShortDateString().Replace("-", ""); //조회일자
            string deptid = comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString().Trim() : "";
            string doctorid = comboDoctor.Items.Count > 0 ? comboDoctor.SelectedValue.ToString().Trim() : "";
            string keyWord = textBoxSearchText.Text.Trim();
            string sstate = GetSelectGubunValue();

            PatListVO[] list = hospitalWebService.GetOpPatList(selectDate, deptid, doctorid, keyWord, sstate);

            // A null result keeps whatever rows the grid already shows.
            if (list == null) return;

            dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatListVO>(list);
        }

        /// <summary>
        /// Returns the Tag of the first checked status radio, tested in the order All, Step1 to
        /// Step4; the designer checks All by default, so the first call at load returns "A".
        /// </summary>
        private string GetSelectGubunValue()
        {
            string rtnValue = "";
            RadioButton targetRadio = null;

            if (radioGubunAll.Checked) targetRadio = radioGubunAll;
            else if (radioGubunStep1.Checked) targetRadio = radioGubunStep1;
            else if (radioGubunStep2.Checked) targetRadio = radioGubunStep2;
            else if (radioGubunStep3.Checked) targetRadio = radioGubunStep3;
            else if (radioGubunStep4.Checked) targetRadio = radioGubunStep4;

            rtnValue = targetRadio.Tag.ToString();

            return rtnValue;
        }

        /// <summary>
        /// 집도과를 선택시에 <br>
        /// 선택된 집도과에 속한 집도의가 콤보박스에 표시된다
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">EventArg</param>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The doctor list is asked for with today's date, not the date in the picker, and with
            // an empty department id when the combo has no items.
            DocListVO[] doctorVOArr = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-",""), comboDept.Items.Count > 0 ? comboDept.SelectedValue.ToString() : "");
            if (doctorVOArr != null)
            {
                comboDoctor.DisplayMember = "doctornm";
                comboDoctor.ValueMember = "doctorid";
                comboDoctor.DataSource = doctorVOArr;
            }
        }

        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            // The cursor is restored in finally, so a failed search does not leave the wait cursor
            // showing.
            Cursor currCursor = this.Cursor;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                BindDataGridRows();

            }
            catch(Exception ee)
            {
                throw ee;
            }
            finally
            {
                this.Cursor = currCursor;
            }
        }

        /// <summary>
        /// 사용자 조회 팝업 보여주기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">EventArg</param>
        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            string searchText = textBoxSearchText.Text.Trim();
            int outInt = 0;

            // Text that parses as an Int32 and is longer than 6 characters is taken as a
            // registration number and searched at once; "1234567" searches directly, while
            // "12345", a name, or 11 digits that overflow Int32 open the popup.
            if (Int32.TryParse(searchText, out outInt) && searchText.Length > 6)
            {
                buttonPatientSelect.PerformClick();
            }
            else
            {
                // The popup gets the untrimmed text; only when it returns OK is its PatientID
                // copied into the box and a search run.
                PatientSearchPopup patientSearchPopup = new PatientSearchPopup(textBoxSearchText.Text);
                DialogResult rv = patientSearchPopup.ShowDialog();

                if (rv == DialogResult.OK)
                {
                    this.textBoxSearchText.Text = patientSearchPopup.PatientID;
                    buttonPatientSelect.PerformClick();
                }
                patientSearchPopup.Close();
            }
        }

        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                // Enter goes through the same branch as the search button, so the popup-or-search
                // rule applies to typed input too.
                buttonSearchPop.PerformClick();
            }
        }

        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only the header cell of column 0 (row -1) is custom painted; it chooses the image
            // from the header text, paints the default cell first, then draws the image over it.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                Image image;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    // The relative path is resolved against the process's current directory.
                    image = Image.FromFile("../../Resources/uncheck.png");
                }
                else
                {
                    image = Image.FromFile("../../Resources/check.png");
                }
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                e.Graphics.DrawImage(image, e.CellBounds);
                image.Dispose();
                e.Handled = true;
            }

        }

        /// <summary>
        /// 체크 박스 행 클릭 시 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicking the column-0 header flips its text between "□" and "☑" and writes the
            // matching value into every row, so the header text is the only record of the
            // select-all state.
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool isCheck = false;

                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "☑";
                    isCheck = true;
                }
                else
                {
                    dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";
                }

                foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
                {
                    row.Cells["colCheck"].Value = isCheck;
                }

                // RefreshEdit pushes the new values into a checkbox cell that may be in edit mode,
                // so it shows the change.
                dataGridViewPatientSelectResult.RefreshEdit();
            }

        }

        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Header rows have negative indexes and get no number.
            if (e.RowIndex < 0) return;

            string rowIdx = (e.RowIndex + 1).ToString(); SizeF size = e.Graphics.MeasureString(rowIdx, this.Font);

            PointF textPoint = new PointF();

            // The 1-based number is right-aligned with 3 pixels of padding; with RowHeadersWidth
            // 40 and text 10 pixels wide, X is 27.
            textPoint.X = Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - size.Width);


            //0번째 셀에 체크박스 타입 넣고 체크박스와 겹치게 출력하려면 과정 필요
            textPoint.Y = Convert.ToSingle(e.RowBounds.Y) + (dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);

            e.Graphics.DrawString(rowIdx, this.Font, Brushes.Black, textPoint.X, textPoint.Y);
        }

        #region 그리드 셀 버튼 컨트롤

        /// <summary>
        /// 데이터 그리드 안에 버튼 이벤트
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double clicks on the header row have RowIndex -1 and are ignored.
            if (e.RowIndex > -1)
            {
                PatListVO vo = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatListVO;
                this.consentMain.PatientListCtrl.SetChangePID(vo);
            }
        }

        #endregion  // 그리드 셀 버튼 컨트롤
        #region 외부에서 호출
        /// <summary>
        /// For outside callers to reset selection: the header goes back to "□" to match the cleared
        /// rows, so the next header click checks all rows again.
        /// </summary>
        public void ClearCheckBox()
        {
            bool isCheck = false;
            dataGridViewPatientSelectResult.Columns[0].HeaderText = "□";

            foreach (DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                row.Cells["colCheck"].Value = isCheck;
            }

            dataGridViewPatientSelectResult.RefreshEdit();
        }

        public List<PatListVO> GetCheckPatList()
        {
            List<PatListVO> rtnList = new List<PatListVO>();

            foreach(DataGridViewRow row in dataGridViewPatientSelectResult.Rows)
            {
                // Convert.ToBoolean returns false for a null cell value, so rows that were never
                // ticked are skipped; the result follows the grid's current row order.
                if(Convert.ToBoolean(row.Cells["colCheck"].Value))
                {
                    rtnList.Add(row.DataBoundItem as PatListVO);
                }
            }

            return rtnList;

        }

        #endregion


    }
}
