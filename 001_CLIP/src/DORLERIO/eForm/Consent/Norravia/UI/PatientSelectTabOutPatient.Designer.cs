namespace DORLERIO.eForm.Consent.Norravia.UI
{
    partial class PatientSelectTabOutPatient
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientSelectTabOutPatient));
            this.dataGridViewPatientSelectResult = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.dataGridViewPatientSelectResult.Location = new System.Drawing.Point(0, 117);
            this.dataGridViewPatientSelectResult.MultiSelect = false;
            this.dataGridViewPatientSelectResult.Name = "dataGridViewPatientSelectResult";
            this.dataGridViewPatientSelectResult.RowHeadersWidth = 30;
            this.dataGridViewPatientSelectResult.RowTemplate.Height = 23;
            this.dataGridViewPatientSelectResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPatientSelectResult.ShowEditingIcon = false;
            this.dataGridViewPatientSelectResult.Size = new System.Drawing.Size(1105, 474);
            this.dataGridViewPatientSelectResult.TabIndex = 38;
            this.dataGridViewPatientSelectResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPatientSelectResult_CellDoubleClick);
            // 
            // panel1
            // 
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
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 111);
            this.panel1.TabIndex = 39;
            // 
            // radioGubunStep3
            // 
            this.radioGubunStep3.AutoSize = true;
            this.radioGubunStep3.Location = new System.Drawing.Point(212, 60);
            this.radioGubunStep3.Name = "radioGubunStep3";
            this.radioGubunStep3.Size = new System.Drawing.Size(47, 16);
            this.radioGubunStep3.TabIndex = 69;
            this.radioGubunStep3.TabStop = true;
            this.radioGubunStep3.Tag = "2";
            this.radioGubunStep3.Text = "완료";
            this.radioGubunStep3.UseVisualStyleBackColor = true;
            // 
            // radioGubunStep2
            // 
            this.radioGubunStep2.AutoSize = true;
            this.radioGubunStep2.Location = new System.Drawing.Point(159, 60);
            this.radioGubunStep2.Name = "radioGubunStep2";
            this.radioGubunStep2.Size = new System.Drawing.Size(47, 16);
            this.radioGubunStep2.TabIndex = 68;
            this.radioGubunStep2.TabStop = true;
            this.radioGubunStep2.Tag = "1";
            this.radioGubunStep2.Text = "대기";
            this.radioGubunStep2.UseVisualStyleBackColor = true;
            // 
            // radioGubunStep1
            // 
            this.radioGubunStep1.AutoSize = true;
            this.radioGubunStep1.Location = new System.Drawing.Point(111, 60);
            this.radioGubunStep1.Name = "radioGubunStep1";
            this.radioGubunStep1.Size = new System.Drawing.Size(47, 16);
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
            this.radioGubunAll.Location = new System.Drawing.Point(63, 60);
            this.radioGubunAll.Name = "radioGubunAll";
            this.radioGubunAll.Size = new System.Drawing.Size(47, 16);
            this.radioGubunAll.TabIndex = 66;
            this.radioGubunAll.TabStop = true;
            this.radioGubunAll.Tag = "ALL";
            this.radioGubunAll.Text = "전체";
            this.radioGubunAll.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 61);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 65;
            this.label5.Text = "진료구분";
            // 
            // buttonSearchPop
            // 
            this.buttonSearchPop.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearchPop.Image")));
            this.buttonSearchPop.Location = new System.Drawing.Point(144, 80);
            this.buttonSearchPop.Name = "buttonSearchPop";
            this.buttonSearchPop.Size = new System.Drawing.Size(25, 24);
            this.buttonSearchPop.TabIndex = 64;
            this.buttonSearchPop.UseVisualStyleBackColor = true;
            this.buttonSearchPop.Click += new System.EventHandler(this.buttonSearchPop_Click);
            // 
            // textBoxSearchText
            // 
            this.textBoxSearchText.Location = new System.Drawing.Point(63, 82);
            this.textBoxSearchText.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSearchText.Name = "textBoxSearchText";
            this.textBoxSearchText.Size = new System.Drawing.Size(80, 21);
            this.textBoxSearchText.TabIndex = 63;
            this.textBoxSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchText_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 62;
            this.label4.Text = "등록번호";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(170, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 12);
            this.label3.TabIndex = 61;
            this.label3.Text = "진 료 의";
            // 
            // comboDoctor
            // 
            this.comboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDoctor.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.comboDoctor.FormattingEnabled = true;
            this.comboDoctor.Location = new System.Drawing.Point(228, 33);
            this.comboDoctor.Name = "comboDoctor";
            this.comboDoctor.Size = new System.Drawing.Size(95, 23);
            this.comboDoctor.TabIndex = 60;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 37);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 12);
            this.label2.TabIndex = 59;
            this.label2.Text = "진 료 과";
            // 
            // comboDept
            // 
            this.comboDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDept.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.comboDept.FormattingEnabled = true;
            this.comboDept.ItemHeight = 15;
            this.comboDept.Location = new System.Drawing.Point(63, 33);
            this.comboDept.MaxDropDownItems = 20;
            this.comboDept.Name = "comboDept";
            this.comboDept.Size = new System.Drawing.Size(98, 23);
            this.comboDept.TabIndex = 58;
            this.comboDept.SelectedIndexChanged += new System.EventHandler(this.comboDept_SelectedIndexChanged);
            // 
            // labelSelectPeriod
            // 
            this.labelSelectPeriod.AutoSize = true;
            this.labelSelectPeriod.Location = new System.Drawing.Point(5, 13);
            this.labelSelectPeriod.Name = "labelSelectPeriod";
            this.labelSelectPeriod.Size = new System.Drawing.Size(53, 12);
            this.labelSelectPeriod.TabIndex = 53;
            this.labelSelectPeriod.Text = "진료일자";
            // 
            // dateTimePickerClnDate
            // 
            this.dateTimePickerClnDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerClnDate.Location = new System.Drawing.Point(63, 9);
            this.dateTimePickerClnDate.Name = "dateTimePickerClnDate";
            this.dateTimePickerClnDate.Size = new System.Drawing.Size(98, 21);
            this.dateTimePickerClnDate.TabIndex = 54;
            this.dateTimePickerClnDate.Value = new System.DateTime(2016, 6, 1, 0, 0, 0, 0);
            // 
            // buttonPatientSelect
            // 
            this.buttonPatientSelect.Location = new System.Drawing.Point(248, 80);
            this.buttonPatientSelect.Name = "buttonPatientSelect";
            this.buttonPatientSelect.Size = new System.Drawing.Size(71, 23);
            this.buttonPatientSelect.TabIndex = 56;
            this.buttonPatientSelect.Text = "조회";
            this.buttonPatientSelect.UseVisualStyleBackColor = true;
            this.buttonPatientSelect.Click += new System.EventHandler(this.buttonPatientSelect_Click);
            // 
            // PatientSelectTabOutPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewPatientSelectResult);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PatientSelectTabOutPatient";
            this.Size = new System.Drawing.Size(1105, 591);
            this.Load += new System.EventHandler(this.PatientSelectTabOutPatient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatientSelectResult)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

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
    }
}
