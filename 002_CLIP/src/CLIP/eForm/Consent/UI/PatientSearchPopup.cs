/*
 * Modal patient lookup. On load it reads the hospital service URL from the configuration for the
 * given server name, builds the result grid and the search-type list, and runs a search at once if
 * it was given initial text. Each search sends the trimmed text as one of three fields, chosen by
 * the search type, together with the work-site code, and binds the returned patients to the grid.
 * Clicking a data row stores its pid and presses OK, after which the caller reads PatientID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.UI
{
    public class PatientSearchPopup : Form
    {
        private GroupBox groupBox1;
        private Button buttonPatientSelect;
        private TextBox textboxSearchText;
        private ComboBox comboSearchType;
        private Label label1;
        private DataGridView dataGridViewPatientSelectResult;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// Holds the initial search text until a row is clicked, then that row's pid; closing
        /// without a row click leaves the text as it was passed in.
        /// </summary>
        public string PatientID
        {
            get
            {
                return strSearchText;
            }
            set
            {
                strSearchText = value;
            }
        }

        /// <summary>
        /// Set in Load, which must run before any search, since BindDataGridRows calls it directly.
        /// </summary>
        HospitalSvcSoapClient hospitalWebService = null;

        string strSearchText = "";
        /// <summary>
        /// Work-site institution code, passed unchanged as the last argument of every patient
        /// search; empty when either of the two older constructors is used.
        /// </summary>
        string dutinstcd = "";
        /// <summary>
        /// Key used in Load to fetch the configuration dictionary.
        /// </summary>
        string m_ServerName = string.Empty;

        private System.ComponentModel.IContainer components = null;

        [Obsolete("이 생성자는 근무지기관코드가 추가되지 않았으므로 telrerio에서는 사용하지 마십시요.")]
        public PatientSearchPopup()
        {
            InitializeComponent();
        }

        [Obsolete("이 생성자는 근무지기관코드가 추가되지 않았으므로 telrerio에서는 사용하지 마십시요.")]
        public PatientSearchPopup(string searchText)
        {
            InitializeComponent();
            strSearchText = searchText;
        }

        /// <summary>
        /// Only constructor that sets the work-site code and server name; the other two leave both
        /// empty.
        /// </summary>
        public PatientSearchPopup(string searchText, string dutinstcd, string p_ServerName)
        {
            InitializeComponent();
            strSearchText = searchText;
            this.dutinstcd = dutinstcd;
            m_ServerName = p_ServerName;
        }

        private void PatientSearchPopup_Load(object sender, EventArgs e)
        {
            if (this.DesignMode == true)
            {
                return;
            }

            // The indexer throws KeyNotFoundException if the configuration has no hospitalSvcUrl
            // entry.
            Dictionary<string, string> dicConfig = ConsentMainControl.GetConfigDictionary(m_ServerName);
            hospitalWebService = WebMethodCommon.GetHospitalWebService(dicConfig["hospitalSvcUrl"]);

            // Grid setup and service creation come first, because InitSearchCondition may start a
            // search that needs both.
            InitDataGrid();
            InitSearchCondition();
        }

        private void InitSearchCondition()
        {
            Dictionary<string, string> dicSrchCondition = new Dictionary<string, string>();
            // Display text maps to the search-type code sent to the service: 1 registration
            // number, 2 patient name, 3 resident number; BindDataGridRows branches on these codes.
            dicSrchCondition.Add("등록번호", "1");
            dicSrchCondition.Add("환자명", "2");
            dicSrchCondition.Add("주민번호", "3");

            comboSearchType.DataSource = new System.Windows.Forms.BindingSource(dicSrchCondition, null);
            comboSearchType.DisplayMember = "Key";
            comboSearchType.ValueMember = "Value";

            textboxSearchText.Text = strSearchText;

            if (strSearchText.Length > 0)
            {
                int nCheck = 0;

                // "12345" parses and selects index 0, registration number. A name fails and
                // selects index 1, patient name. So does a digit string too long for int, such as
                // 13 digits.
                if (int.TryParse(strSearchText, out nCheck))
                {
                    // 숫자일때
                    comboSearchType.SelectedIndex = 0;
                }
                else
                {
                    // 숫자가 아닐 때
                    comboSearchType.SelectedIndex = 1;
                }
                // Runs the search through the button handler, so the same empty-text check
                // applies.
                buttonPatientSelect.PerformClick();
            }
        }

        private void InitDataGrid()
        {
            // With auto-generation off, the grid shows only the columns added here.
            dataGridViewPatientSelectResult.AutoGenerateColumns = false;
            dataGridViewPatientSelectResult.AllowUserToAddRows = false;
            // Load calls this method once, so the handler is attached once.
            dataGridViewPatientSelectResult.CellClick += new DataGridViewCellEventHandler(dataGridViewPatientSelectResult_CellClick);

            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "등록번호", "pid", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "환자성명", "hngnm", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "나이", "age", true, 80, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "주민등록번호", "rrgstno1", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "주민등록번호", "rrgstno2", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "주소", "addr", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "휴대전화번호", "mpphontel", true, 120, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "최근보험유형", "lastinsukind", true, 100, DataGridViewContentAlignment.MiddleLeft);
            CommonUtil.AddNewColumnToDataGridView(dataGridViewPatientSelectResult, "최근내원일", "lastorddd", true, 100, DataGridViewContentAlignment.MiddleLeft);

        }

        private void BindDataGridRows()
        {
            string searchType = comboSearchType.SelectedValue.ToString();

            string pid = "";
            string hngnm = "";
            string rrgstno1 = "";
            string rrgstno2 = "";

            // Only the field for the selected type is filled; the others stay empty strings.
            if (searchType == "1")
            {
                pid = textboxSearchText.Text.Trim();
            }
            else if (searchType == "2")
            {
                hngnm = textboxSearchText.Text.Trim();
            }
            else if (searchType == "3")
            {
                string value = textboxSearchText.Text.Trim();

                // Splits after six characters: "1234561234567" gives "123456" and "1234567". Six
                // or fewer characters all go to rrgstno1 with rrgstno2 empty. A hyphen is kept, so
                // "123456-1234567" gives "-1234567".
                rrgstno1 = value.Length > 6 ? value.Substring(0, 6) : value;
                rrgstno2 = value.Length > 6 ? value.Substring(6) : "";
            }

            PatInfoListVO[] result = hospitalWebService.GetSrchPatInfo(searchType, pid, hngnm, rrgstno1, rrgstno2, dutinstcd);

            // A null result leaves the grid's earlier rows in place; otherwise the results replace
            // the data source.
            if (result != null)
            {
                dataGridViewPatientSelectResult.DataSource = new SortableBindingList<PatInfoListVO>(result);
            }
        }

        private void comboSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns focus to the text box after each type change so typing can continue.
            textboxSearchText.Focus();
        }

        private void textboxSearchText_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the text box acts as the search button.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                buttonPatientSelect.PerformClick();
            }
        }

        private void buttonPatientSelect_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty and shows a message instead of calling the
            // service.
            if (textboxSearchText.Text.Trim().Length > 0)
            {
                this.BindDataGridRows();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(string.Format(Properties.Resources.msg_error_search_args), string.Format(Properties.Resources.msg_caption_confirm), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }

        private void dataGridViewPatientSelectResult_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks arrive with RowIndex -1 and are ignored.
            if (e.RowIndex < 0)
            {
                return;
            }

            PatInfoListVO item = dataGridViewPatientSelectResult.Rows[e.RowIndex].DataBoundItem as PatInfoListVO;

            if (item != null)
            {
                // Stores the pid for PatientID before pressing OK, whose DialogResult ends a
                // ShowDialog call.
                strSearchText = item.pid;
                this.buttonOK.PerformClick();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.buttonPatientSelect = new System.Windows.Forms.Button();
            this.textboxSearchText = new System.Windows.Forms.TextBox();
            this.comboSearchType = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridViewPatientSelectResult = new System.Windows.Forms.DataGridView();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatientSelectResult)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.buttonPatientSelect);
            this.groupBox1.Controls.Add(this.textboxSearchText);
            this.groupBox1.Controls.Add(this.comboSearchType);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(564, 53);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // buttonPatientSelect
            // 
            this.buttonPatientSelect.Location = new System.Drawing.Point(482, 17);
            this.buttonPatientSelect.Name = "buttonPatientSelect";
            this.buttonPatientSelect.Size = new System.Drawing.Size(64, 23);
            this.buttonPatientSelect.TabIndex = 0;
            this.buttonPatientSelect.Text = "조회";
            this.buttonPatientSelect.UseVisualStyleBackColor = true;
            this.buttonPatientSelect.Click += new System.EventHandler(this.buttonPatientSelect_Click);
            // 
            // textboxSearchText
            // 
            this.textboxSearchText.Location = new System.Drawing.Point(178, 19);
            this.textboxSearchText.Name = "textboxSearchText";
            this.textboxSearchText.Size = new System.Drawing.Size(150, 21);
            this.textboxSearchText.TabIndex = 2;
            this.textboxSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textboxSearchText_KeyDown);
            // 
            // comboSearchType
            // 
            this.comboSearchType.FormattingEnabled = true;
            this.comboSearchType.Location = new System.Drawing.Point(77, 19);
            this.comboSearchType.Name = "comboSearchType";
            this.comboSearchType.Size = new System.Drawing.Size(95, 20);
            this.comboSearchType.TabIndex = 1;
            this.comboSearchType.SelectedIndexChanged += new System.EventHandler(this.comboSearchType_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "검색조건";
            // 
            // dataGridViewPatientSelectResult
            // 
            this.dataGridViewPatientSelectResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPatientSelectResult.Location = new System.Drawing.Point(8, 67);
            this.dataGridViewPatientSelectResult.Name = "dataGridViewPatientSelectResult";
            this.dataGridViewPatientSelectResult.RowTemplate.Height = 23;
            this.dataGridViewPatientSelectResult.Size = new System.Drawing.Size(563, 315);
            this.dataGridViewPatientSelectResult.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(423, 389);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(71, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "확인";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(500, 388);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(71, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "취소";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // PatientSearchPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 424);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.dataGridViewPatientSelectResult);
            this.Controls.Add(this.groupBox1);
            this.Name = "PatientSearchPopup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "환자기초정보조회";
            this.Load += new System.EventHandler(this.PatientSearchPopup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatientSelectResult)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
