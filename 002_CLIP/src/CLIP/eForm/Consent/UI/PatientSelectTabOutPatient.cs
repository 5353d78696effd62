/*
 * Provides a user control for searching an outpatient list through the hospital SOAP service and
 * picking patients from a grid. On Load it resolves the consent main interface, the command
 * control and the service client. It then fills the department combo, preselects the current
 * user's department and builds the grid columns, and each department change reloads the doctor
 * combo. A search reads the date picker, both combos, the search text and the checked radio's Tag,
 * then binds the result. A double-click hands one row to the main control's patient list, while
 * the header checkbox, ClearCheckBox and GetCheckPatList manage a multi-row selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Consent.UI
{
    public class PatientSelectTabOutPatient : UserControl
    {
        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Resolved from the enclosing control tree on Load, and again by BindDataGridRows or the
        /// double-click handler when needed; the dutinstcd value from its ConsentExecuteInfo is
        /// passed to each service call and to the search popup.
        /// </summary>
        private IConsentMain consentMain = null;

        /// <summary>
        /// Taken from consentMain only while still null, so an instance that is already set is
        /// kept; it supplies the current end user's department and the current target patient's
        /// department.
        /// </summary>
        private ConsentCommandCtrl commandControl = null;

        /// <summary>
        /// Built from the hospitalSvcUrl plugin setting; comboDept_SelectedIndexChanged uses it
        /// without a null check, so it must exist before the department combo is bound.
        /// </summary>
        private CLIP.eForm.Consent.UI.HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;        
        
        public PatientSelectTabOutPatient()
        {
            InitializeComponent();
        }

 
        /// <summary>
        /// Returns early in the designer so no service call runs at design time. The order matters:
        /// the service client must exist before InitComboBind, and the department list must be
        /// bound before setSearchDeptCode can match a code against it.
        /// </summary>
        private void PatientSelectTabOutPatient_Load(object sender, EventArgs e)
        {
            if (this.DesignMode || System.ComponentModel.LicenseManager.UsageMode == System.ComponentModel.LicenseUsageMode.Designtime)
            {
                return;
            }

            consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
            hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);
            
            // Replaces the fixed designer value so that searches default to today.
            this.dateTimePickerClnDate.Value = DateTime.Now;
            InitComboBind();
            // The null-conditional passes null when there is no current end user, and
            // setSearchDeptCode ignores null.
            setSearchDeptCode(commandControl.CurrentEndUser?.DeptCode);
            InitDataGrid();
        }

        /// <summary>
        /// Selects clnDeptCode only when it appears in the bound DeptListVO array, using exact,
        /// case-sensitive equality on deptCd; an empty code, an unbound combo or an unknown code
        /// leaves the selection as it was. When the selection does change, SelectedIndexChanged
        /// fires and reloads the doctor list.
        /// </summary>
        public void setSearchDeptCode(string clnDeptCode) 
        {
            if (!string.IsNullOrEmpty(clnDeptCode) && comboDept != null)
            {
                HospitalSvcRef.DeptListVO[] deptList = this.comboDept.DataSource as HospitalSvcRef.DeptListVO[];
                if (deptList == null) { return; }
                foreach (HospitalSvcRef.DeptListVO item in deptList)
                {
                    if (item.deptCd.Equals(clnDeptCode))
                    {
                        comboDept.SelectedValue = clnDeptCode;
                        break;
                    }
                }
            }
        }

        private void InitComboBind()
        {
            // The list depends on the status code from the radio buttons; at Load the designer
            // default radioGubunAll is checked, so "A" is sent. A null result leaves the combo
            // unbound.
            HospitalSvcRef.DeptListVO[] deptList = hospitalWebService.GetDeptList(GetSelectGubunValue(), consentMain.ConsentExecuteInfo["dutinstcd"]);
            if (deptList != null)
            {
                this.comboDept.DisplayMember = "deptnm";
                this.comboDept.ValueMember = "deptcd";
                // DataSource is assigned after the display and value members; binding a non-empty
                // list selects its first item, which raises SelectedIndexChanged and fills the
                // doctor combo.
                this.comboDept.DataSource = deptList;
            }
        }        

        /// <summary>
        /// Each call attaches the header-click and row-number handlers again, so it is called only
        /// once, from Load.
        /// </summary>
        private void InitDataGrid()
        {
            #region DataGrid HeaderText 설정

            this.dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            this.dataGridViewPatientSelectResult.AllowUserToAddRows = false;

            this.dataGridViewPatientSelectResult.ColumnHeaderMouseClick += new DataGridViewCellMouseEventHandler(dataGridViewPatientSelectResult_ColumnHeaderMouseClick);
            this.dataGridViewPatientSelectResult.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridViewPatientSelectResult_RowPostPaint);

            #region DataGrid Column 설정

            // The checkbox column must stay first and keep the name colCheck: the header handlers
            // test column index 0 and its header text, and the selection methods read cells by
            // that name. Its header text "□" also serves as the select-all state.
            CommonUtil.AddNewCheckBoxColumnToDataGridView(this.dataGridViewPatientSelectResult, "□", "colCheck", true, 30, DataGridViewContentAlignment.MiddleCenter);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "성명", "hngnm", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "구분", "elbulbodstat", true, 40, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "초진", "fsexamflag", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료일자", "indd", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "시간", "ordtm", true, 60, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "과", "deptengabbr", true, 40, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "진료의", "doctornm", true, 80, DataGridViewContentAlignment.MiddleLeft);

            #endregion

            #endregion
        }

        /// <summary>
        /// Public so that other code can refresh the grid; it resolves consentMain and the service
        /// client lazily in case it runs before Load.
        /// </summary>
        public void BindDataGridRows()
        {
            if (consentMain == null) consentMain = ConsentMainControl.GetConsentMainInterface(this);
            if (hospitalWebService == null) hospitalWebService = WebMethodCommon.GetHospitalWebService(consentMain.PluginExecuteInfo["hospitalSvcUrl"]);

            // Removes the dashes from the culture's short date, so a yyyy-MM-dd pattern yields a
            // yyyyMMdd string; the result depends on the current culture's short date pattern.
            string searchDate = this.dateTimePickerClnDate.Value.ToShortDateString().Replace("-", "");
            // An empty combo sends an empty code; otherwise the selected value is sent trimmed.
            string deptcd = this.comboDept.Items.Count > 0 ? this.comboDept.SelectedValue.ToString().Trim() : "";
            string doctorid = this.comboDoctor.Items.Count > 0 ? this.comboDoctor.SelectedValue.ToString().Trim() : "";
       
            string searchId = this.textBoxSearchText.Text.Trim();
            string gubun = GetSelectGubunValue();

            Cursor prevCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // drKind comes from the selected DocListVO and stays an empty string when no doctor or
            // no kind is set.
            HospitalSvcRef.DocListVO docVo = comboDoctor.SelectedItem as HospitalSvcRef.DocListVO;
            string drKind = "";
            if (docVo != null && docVo.drKind != null)
            {
                drKind = docVo.drKind.Trim();
            }
            
            // The call blocks the UI thread until the service answers; the wait cursor set above
            // is restored right after it.
            HospitalSvcRef.PatListVO[] pats = hospitalWebService.GetPatientList(searchDate, deptcd, doctorid, searchId, gubun, consentMain.ConsentExecuteInfo["dutinstcd"]
                                                                                , "", consentMain.ConsentExecuteInfo["loginUserNo"], "", string.Empty, (drKind ?? ""), "O", "N");
         
            this.Cursor = prevCursor;

            // A null result leaves the previous rows in the grid.
            if (pats == null) { return; }

            // Rebinding replaces every row, so any checkbox values set earlier are lost; each
            // row's DataBoundItem is then its PatListVO.
            this.dataGridViewPatientSelectResult.DataSource = new SortableBindingList<HospitalSvcRef.PatListVO>(pats);
        }

        /// <summary>
        /// Returns "A" when the all option is checked, otherwise the Tag of the checked step
        /// button: "0", "1", "2" or "C", as set in InitializeComponent. All five radios share
        /// panel1, so at most one is checked at a time.
        /// </summary>
        private string GetSelectGubunValue()
        {
            string gubun = "";

            if (this.radioGubunAll.Checked)
            {
                gubun = "A";
            }
            else
            {
                RadioButton selectedButton = null;

                if (this.radioGubunStep1.Checked) { selectedButton = this.radioGubunStep1; }
                else if (this.radioGubunStep2.Checked) { selectedButton = this.radioGubunStep2; }
                else if (this.radioGubunStep3.Checked) { selectedButton = this.radioGubunStep3; }
                else if (this.radioGubunStep4.Checked) { selectedButton = this.radioGubunStep4; }
              

                gubun = selectedButton.Tag.ToString();
            }

            return gubun;
        }

        /// <summary>
        /// Loads doctors for today's date rather than the picker date, together with the selected
        /// department, sending an empty code when nothing is selected. A null result keeps the
        /// previous doctor list.
        /// </summary>
        private void comboDept_SelectedIndexChanged(object sender, EventArgs e)
        {
            HospitalSvcRef.DocListVO[] docList = hospitalWebService.GetDoctorList(DateTime.Now.ToShortDateString().Replace("-", "")
                                                                                  , (((this.comboDept.Items.Count > 0 && this.comboDept.SelectedValue != null) ? this.comboDept.SelectedValue.ToString() : ""))
                                                                                  , consentMain.ConsentExecuteInfo["dutinstcd"]);

            if (docList != null)
            {
                this.comboDoctor.DisplayMember = "doctornm";
                this.comboDoctor.ValueMember = "doctorid";
                this.comboDoctor.DataSource = docList;
            }
        }

        #region Events

        /// <summary>
        /// Refuses to search when both combos are on their first item and the search text is empty,
        /// showing a message instead of calling the service. The text is not trimmed here, so a
        /// text of only spaces passes this check.
        /// </summary>
        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {

            int deptCombobox = comboDept.SelectedIndex;
            int doctCombobox = comboDoctor.SelectedIndex;
            string textSearch = textBoxSearchText.Text;
            if (deptCombobox == 0 && doctCombobox == 0 && string.Empty.Equals(textSearch))
            {
                MessageBox.Show("진료과, 등록번호 중 1가지 이상 입력해주세요.");
                return;
            }

            // The finally block restores the cursor even when BindDataGridRows throws, and the
            // exception then reaches the caller.
            Cursor prevCursor = this.Cursor;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                BindDataGridRows();
               
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                this.Cursor = prevCursor;
            }
        }

        /// <summary>
        /// Event handler. Called by buttonSearchPop for click events.
        /// </summary>
        ///
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">Event information.</param>

        private void buttonSearchPop_Click(object sender, EventArgs e)
        {
            // A numeric text longer than six characters is searched directly, and any other text
            // opens PatientSearchPopup seeded with the raw text. For example, "1234567" searches
            // at once, while "123456" opens the popup. A digit string longer than ten characters
            // overflows int.TryParse and also goes to the popup.
            string searchId = this.textBoxSearchText.Text.Trim();
            int searchIdInt;
            if (int.TryParse(searchId, out searchIdInt) && searchId.Length > 6)
            {
                buttonPatientSelect.PerformClick();
            }
            else
            {
                PatientSearchPopup popup = new PatientSearchPopup(this.textBoxSearchText.Text, consentMain.ConsentExecuteInfo["dutinstcd"], consentMain.ConsentExecuteInfo["sysInstNm"]);
                DialogResult result = popup.ShowDialog();
                // Only an OK result copies the popup's PatientID into the text box and runs the
                // search; any other result leaves the text as typed.
                if (result == DialogResult.OK)
                {
                    this.textBoxSearchText.Text = popup.PatientID;
                    buttonPatientSelect.PerformClick();
                }

                popup.Close();
            }
        }

        private void textBoxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter goes through buttonSearchPop, so typed ids follow the same choice between a
            // direct search and the popup.
            if (e.KeyCode == Keys.Return)
            {
                this.buttonSearchPop.PerformClick();
            }

        }
        

        #endregion Events

        #region DataGridView Event

        private void dataGridViewPatientSelectResult_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 첫 번째 컬럼의 헤더셀에만 이미지 출력
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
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
                e.Paint(e.CellBounds, DataGridViewPaintParts.All); //그리드로 알아서 그리게한다.
                e.Graphics.DrawImage(img, e.CellBounds); //e.CellBounds에 이미지 그리기
                img.Dispose();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Toggles select-all: the header text "□" means nothing is checked and "☑" means
        /// everything is. Every row's colCheck value is set to the new state, and RefreshEdit
        /// pushes that value into any cell being edited.
        /// </summary>
        private void dataGridViewPatientSelectResult_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 0 && e.RowIndex == -1)
            {
                bool isChecked = false;
                if (dataGridViewPatientSelectResult.Columns[0].HeaderText.Equals("□"))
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
                dataGridViewPatientSelectResult.RefreshEdit();
            }
        }

        /// <summary>
        /// Draws the 1-based row number right-aligned in the row header with a 3-pixel margin. For
        /// example, with RowHeadersWidth 30 and a text width of 10, x is 30 - 3 - 10 = 17. The
        /// vertical offset is 30% of the first cell's content height below the row top.
        /// </summary>
        private void dataGridViewPatientSelectResult_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string strRowNumber = (e.RowIndex + 1).ToString();
                SizeF size = e.Graphics.MeasureString(strRowNumber, this.Font);

                PointF pos = new PointF(Convert.ToSingle(dataGridViewPatientSelectResult.RowHeadersWidth - 3 - size.Width), Convert.ToSingle(e.RowBounds.Y) + dataGridViewPatientSelectResult[0, e.RowIndex].ContentBounds.Height * 0.3f);
                e.Graphics.DrawString(strRowNumber, this.Font, Brushes.Black, pos.X, pos.Y);
            }
        }

        /// <summary>
        /// Header double-clicks, which have RowIndex -1, are ignored. The bound PatListVO goes to
        /// the main control's patient list. After SetChangePID has run, consentMain is resolved
        /// again and the department combo moves to the current target patient's department, which
        /// reloads the doctor list if the department differs.
        /// </summary>
        private void dataGridViewPatientSelectResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                HospitalSvcRef.PatListVO selectPatient = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as HospitalSvcRef.PatListVO;
                consentMain.PatientListCtrl.SetChangePID(selectPatient);

                consentMain = ConsentMainControl.GetConsentMainInterface(this);
                if (commandControl == null) commandControl = consentMain.ConsentCommandCtrl as ConsentCommandCtrl;
                setSearchDeptCode(commandControl.CurrentTargetPatient.clnDeptCode);
            }
        }

        #endregion DataGridView Event

        #region 개별 진료지원 실행

        /// <summary>
        /// Puts the header back to "□" and clears every row, the same state the header click gives
        /// when toggling off.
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
        /// Collects the bound PatListVO of each row whose colCheck converts to true; a null cell
        /// converts to false, so untouched rows are skipped. The list is empty when nothing is
        /// checked and follows the grid's current display order.
        /// </summary>
        public List<HospitalSvcRef.PatListVO> GetCheckPatList()
        {
            List<HospitalSvcRef.PatListVO> listChecked = new List<HospitalSvcRef.PatListVO>();

            foreach (DataGridViewRow gridRow in dataGridViewPatientSelectResult.Rows)
            {
                if (Convert.ToBoolean(gridRow.Cells["colCheck"].Value))
                {
                    listChecked.Add(gridRow.DataBoundItem as HospitalSvcRef.PatListVO);
                }
            }

            return listChecked;
        }

        #endregion 개별 진료지원 실행

        #region 과, 의사 콤보박스 컨트롤

        /// <summary>
        /// Owner-draws each item, using the highlight color when it is selected, and reads deptNm
        /// straight from the bound array by index, so DataSource must be a DeptListVO array.
        /// </summary>
        private void comboDept_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null)
                return;
            // Always draw the background
            e.DrawBackground();
            // Check for an invalid index. This can happen
            // if the ComboBox DataSource is manipulated
            // from a different thread.
            if (e.Index < 0)
                return;
            Graphics g = e.Graphics;
            using (Brush backgroundBrush = (e.State & DrawItemState.Selected) == DrawItemState.Selected ?
                  new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
            using (Brush textBrush = new SolidBrush(e.ForeColor))
            {
                // Draw the background of the item.
                g.FillRectangle(backgroundBrush, e.Bounds);
                // Draw the current item text
                g.DrawString(((HospitalSvcRef.DeptListVO[])combo.DataSource)[e.Index].deptNm, e.Font, textBrush, e.Bounds.X, e.Bounds.Y + 2.34f);
            }
            // If the ComboBox has focus, draw the focus rectangle around the item's bounds.
            e.DrawFocusRectangle();
        }

        private void comboDept_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        /// <summary>
        /// Draws items the same way as the department combo, but reads doctorNm from a bound
        /// DocListVO array, so DataSource must be of that type.
        /// </summary>
        private void comboDoctor_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            if (combo == null)
                return;
            // Always draw the background
            e.DrawBackground();
            // Check for an invalid index. This can happen
            // if the ComboBox DataSource is manipulated
            // from a different thread.
            if (e.Index < 0)
                return;
            Graphics g = e.Graphics;
            using (Brush backgroundBrush = (e.State & DrawItemState.Selected) == DrawItemState.Selected ?
                  new SolidBrush(SystemColors.Highlight) : new SolidBrush(e.BackColor))
            using (Brush textBrush = new SolidBrush(e.ForeColor))
            {
                // Draw the background of the item.
                g.FillRectangle(backgroundBrush, e.Bounds);
                // Draw the current item text
                g.DrawString(((HospitalSvcRef.DocListVO[])combo.DataSource)[e.Index].doctorNm, e.Font, textBrush, e.Bounds.X, e.Bounds.Y + 2.34f); 
            }
            // If the ComboBox has focus, draw the focus rectangle around the item's bounds.
            e.DrawFocusRectangle();
        }

        private void comboDoctor_MeasureItem(object sender, MeasureItemEventArgs e)
        {
            e.ItemHeight = 20;
        }

        #endregion 과, 의사 콤보박스 컨트롤

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// 
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on explicit disposal; the finalizer path only
            // reaches the base class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientSelectTabOutPatient));
            this.dataGridViewPatientSelectResult = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioGubunStep4 = new System.Windows.Forms.RadioButton();
            this.radioGubunStep3 = new System.Windows.Forms.RadioButton();
            this.radioGubunStep2 = new System.Windows.Forms.RadioButton();
            this.radioGubunStep1 = new System.Windows.Forms.RadioButton();
            this.radioGubunAll = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonSearchPop = new System.Windows.Forms.Button();
            this.textBoxSearchText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboDoctor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboDept = new System.Windows.Forms.ComboBox();
            this.labelSelectPeriod = new System.Windows.Forms.Label();
            this.dateTimePickerClnDate = new System.Windows.Forms.DateTimePicker();
            this.buttonPatientSelect = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatientSelectResult)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewPatientSelectResult
            // 
            this.dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            this.dataGridViewPatientSelectResult.AllowUserToDeleteRows = false;
            this.dataGridViewPatientSelectResult.AllowUserToResizeRows = false;
            this.dataGridViewPatientSelectResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPatientSelectResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPatientSelectResult.Location = new System.Drawing.Point(0, 174);
            this.dataGridViewPatientSelectResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewPatientSelectResult.MultiSelect = false;
            this.dataGridViewPatientSelectResult.Name = "dataGridViewPatientSelectResult";
            this.dataGridViewPatientSelectResult.RowHeadersWidth = 30;
            this.dataGridViewPatientSelectResult.RowTemplate.Height = 23;
            this.dataGridViewPatientSelectResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPatientSelectResult.ShowEditingIcon = false;
            this.dataGridViewPatientSelectResult.Size = new System.Drawing.Size(1263, 564);
            this.dataGridViewPatientSelectResult.TabIndex = 38;
            this.dataGridViewPatientSelectResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPatientSelectResult_CellDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioGubunStep4);
            this.panel1.Controls.Add(this.radioGubunStep3);
            this.panel1.Controls.Add(this.radioGubunStep2);
            this.panel1.Controls.Add(this.radioGubunStep1);
            this.panel1.Controls.Add(this.radioGubunAll);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.buttonSearchPop);
            this.panel1.Controls.Add(this.textBoxSearchText);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboDoctor);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboDept);
            this.panel1.Controls.Add(this.labelSelectPeriod);
            this.panel1.Controls.Add(this.dateTimePickerClnDate);
            this.panel1.Controls.Add(this.buttonPatientSelect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1263, 166);
            this.panel1.TabIndex = 39;
            // 
            // radioGubunStep4
            // 
            this.radioGubunStep4.AutoSize = true;
            this.radioGubunStep4.Location = new System.Drawing.Point(117, 102);
            this.radioGubunStep4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunStep4.Name = "radioGubunStep4";
            this.radioGubunStep4.Size = new System.Drawing.Size(73, 19);
            this.radioGubunStep4.TabIndex = 70;
            this.radioGubunStep4.TabStop = true;
            this.radioGubunStep4.Tag = "C";
            this.radioGubunStep4.Text = "미작성";
            this.radioGubunStep4.UseVisualStyleBackColor = true;
            // 
            // radioGubunStep3
            // 
            this.radioGubunStep3.AutoSize = true;
            this.radioGubunStep3.Location = new System.Drawing.Point(57, 102);
            this.radioGubunStep3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunStep3.Name = "radioGubunStep3";
            this.radioGubunStep3.Size = new System.Drawing.Size(58, 19);
            this.radioGubunStep3.TabIndex = 69;
            this.radioGubunStep3.TabStop = true;
            this.radioGubunStep3.Tag = "2";
            this.radioGubunStep3.Text = "완료";
            this.radioGubunStep3.UseVisualStyleBackColor = true;
            // 
            // radioGubunStep2
            // 
            this.radioGubunStep2.AutoSize = true;
            this.radioGubunStep2.Location = new System.Drawing.Point(181, 76);
            this.radioGubunStep2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunStep2.Name = "radioGubunStep2";
            this.radioGubunStep2.Size = new System.Drawing.Size(58, 19);
            this.radioGubunStep2.TabIndex = 68;
            this.radioGubunStep2.TabStop = true;
            this.radioGubunStep2.Tag = "1";
            this.radioGubunStep2.Text = "대기";
            this.radioGubunStep2.UseVisualStyleBackColor = true;
            // 
            // radioGubunStep1
            // 
            this.radioGubunStep1.AutoSize = true;
            this.radioGubunStep1.Location = new System.Drawing.Point(117, 75);
            this.radioGubunStep1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunStep1.Name = "radioGubunStep1";
            this.radioGubunStep1.Size = new System.Drawing.Size(58, 19);
            this.radioGubunStep1.TabIndex = 67;
            this.radioGubunStep1.TabStop = true;
            this.radioGubunStep1.Tag = "0";
            this.radioGubunStep1.Text = "접수";
            this.radioGubunStep1.UseVisualStyleBackColor = true;
            // 
            // radioGubunAll
            // 
            this.radioGubunAll.AutoSize = true;
            this.radioGubunAll.Checked = true;
            this.radioGubunAll.Location = new System.Drawing.Point(57, 75);
            this.radioGubunAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunAll.Name = "radioGubunAll";
            this.radioGubunAll.Size = new System.Drawing.Size(58, 19);
            this.radioGubunAll.TabIndex = 66;
            this.radioGubunAll.TabStop = true;
            this.radioGubunAll.Tag = "A";
            this.radioGubunAll.Text = "전체";
            this.radioGubunAll.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 76);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 15);
            this.label5.TabIndex = 65;
            this.label5.Text = "구분";
            // 
            // buttonSearchPop
            // 
            this.buttonSearchPop.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearchPop.Image")));
            this.buttonSearchPop.Location = new System.Drawing.Point(165, 128);
            this.buttonSearchPop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSearchPop.Name = "buttonSearchPop";
            this.buttonSearchPop.Size = new System.Drawing.Size(29, 30);
            this.buttonSearchPop.TabIndex = 64;
            this.buttonSearchPop.UseVisualStyleBackColor = true;
            this.buttonSearchPop.Click += new System.EventHandler(this.buttonSearchPop_Click);
            // 
            // textBoxSearchText
            // 
            this.textBoxSearchText.Location = new System.Drawing.Point(72, 130);
            this.textBoxSearchText.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSearchText.Name = "textBoxSearchText";
            this.textBoxSearchText.Size = new System.Drawing.Size(91, 25);
            this.textBoxSearchText.TabIndex = 63;
            this.textBoxSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchText_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 134);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 62;
            this.label4.Text = "등록번호";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 15);
            this.label3.TabIndex = 61;
            this.label3.Text = "진료의";
            // 
            // comboDoctor
            // 
            this.comboDoctor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDoctor.DropDownWidth = 70;
            this.comboDoctor.FormattingEnabled = true;
            this.comboDoctor.Location = new System.Drawing.Point(229, 41);
            this.comboDoctor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboDoctor.MaxDropDownItems = 20;
            this.comboDoctor.Name = "comboDoctor";
            this.comboDoctor.Size = new System.Drawing.Size(79, 26);
            this.comboDoctor.TabIndex = 60;
            this.comboDoctor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboDoctor_DrawItem);
            this.comboDoctor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboDoctor_MeasureItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 59;
            this.label2.Text = "진료과";
            // 
            // comboDept
            // 
            this.comboDept.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDept.DropDownWidth = 150;
            this.comboDept.FormattingEnabled = true;
            this.comboDept.ItemHeight = 16;
            this.comboDept.Location = new System.Drawing.Point(57, 41);
            this.comboDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboDept.MaxDropDownItems = 20;
            this.comboDept.Name = "comboDept";
            this.comboDept.Size = new System.Drawing.Size(114, 22);
            this.comboDept.TabIndex = 58;
            this.comboDept.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboDept_DrawItem);
            this.comboDept.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboDept_MeasureItem);
            this.comboDept.SelectedIndexChanged += new System.EventHandler(this.comboDept_SelectedIndexChanged);
            // 
            // labelSelectPeriod
            // 
            this.labelSelectPeriod.AutoSize = true;
            this.labelSelectPeriod.Location = new System.Drawing.Point(6, 16);
            this.labelSelectPeriod.Name = "labelSelectPeriod";
            this.labelSelectPeriod.Size = new System.Drawing.Size(52, 15);
            this.labelSelectPeriod.TabIndex = 53;
            this.labelSelectPeriod.Text = "진료일";
            // 
            // dateTimePickerClnDate
            // 
            this.dateTimePickerClnDate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerClnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerClnDate.Location = new System.Drawing.Point(57, 11);
            this.dateTimePickerClnDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePickerClnDate.Name = "dateTimePickerClnDate";
            this.dateTimePickerClnDate.Size = new System.Drawing.Size(97, 25);
            this.dateTimePickerClnDate.TabIndex = 54;
            this.dateTimePickerClnDate.Value = new System.DateTime(2016, 6, 1, 0, 0, 0, 0);
            // 
            // buttonPatientSelect
            // 
            this.buttonPatientSelect.Location = new System.Drawing.Point(251, 128);
            this.buttonPatientSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPatientSelect.Name = "buttonPatientSelect";
            this.buttonPatientSelect.Size = new System.Drawing.Size(57, 29);
            this.buttonPatientSelect.TabIndex = 56;
            this.buttonPatientSelect.Text = "조회";
            this.buttonPatientSelect.UseVisualStyleBackColor = true;
            this.buttonPatientSelect.Click += new System.EventHandler(this.buttonPatientSelect_Click);
            // 
            // PatientSelectTabOutPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewPatientSelectResult);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PatientSelectTabOutPatient";
            this.Size = new System.Drawing.Size(1263, 739);
            this.Load += new System.EventHandler(this.PatientSelectTabOutPatient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatientSelectResult)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls: panel1 is docked to the top and holds every search input, and
        /// the grid sits below it, anchored on all four sides.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewPatientSelectResult;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBoxSearchText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboDoctor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboDept;
        private System.Windows.Forms.Label labelSelectPeriod;
        private System.Windows.Forms.DateTimePicker dateTimePickerClnDate;
        private System.Windows.Forms.Button buttonPatientSelect;
        private System.Windows.Forms.Button buttonSearchPop;
        private System.Windows.Forms.RadioButton radioGubunStep3;
        private System.Windows.Forms.RadioButton radioGubunStep2;
        private System.Windows.Forms.RadioButton radioGubunStep1;
        private System.Windows.Forms.RadioButton radioGubunAll;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton radioGubunStep4;
    }
}
