namespace CLIP.eForm.Consent.UI
{
    partial class PatientSelectTabInPatient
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PatientSelectTabInPatient));
            this.dataGridViewPatientSelectResult = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkMyPatient = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboWard = new System.Windows.Forms.ComboBox();
            this.radioGubunIng = new System.Windows.Forms.RadioButton();
            this.radioGubunFuture = new System.Windows.Forms.RadioButton();
            this.radioGubunOut = new System.Windows.Forms.RadioButton();
            this.radioGubunAll = new System.Windows.Forms.RadioButton();
            this.buttonSearchPop = new System.Windows.Forms.Button();
            this.textBoxSearchText = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.comboDoctor = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboDept = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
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
            this.dataGridViewPatientSelectResult.Location = new System.Drawing.Point(0, 146);
            this.dataGridViewPatientSelectResult.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewPatientSelectResult.MultiSelect = false;
            this.dataGridViewPatientSelectResult.Name = "dataGridViewPatientSelectResult";
            this.dataGridViewPatientSelectResult.RowHeadersWidth = 40;
            this.dataGridViewPatientSelectResult.RowTemplate.Height = 23;
            this.dataGridViewPatientSelectResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPatientSelectResult.ShowEditingIcon = false;
            this.dataGridViewPatientSelectResult.Size = new System.Drawing.Size(1263, 592);
            this.dataGridViewPatientSelectResult.TabIndex = 40;
            this.dataGridViewPatientSelectResult.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewPatientSelectResult_CellDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.chkMyPatient);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.comboWard);
            this.panel1.Controls.Add(this.radioGubunIng);
            this.panel1.Controls.Add(this.radioGubunFuture);
            this.panel1.Controls.Add(this.radioGubunOut);
            this.panel1.Controls.Add(this.radioGubunAll);
            this.panel1.Controls.Add(this.buttonSearchPop);
            this.panel1.Controls.Add(this.textBoxSearchText);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboDoctor);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboDept);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.labelSelectPeriod);
            this.panel1.Controls.Add(this.dateTimePickerClnDate);
            this.panel1.Controls.Add(this.buttonPatientSelect);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1263, 139);
            this.panel1.TabIndex = 41;
            // 
            // chkMyPatient
            // 
            this.chkMyPatient.AutoSize = true;
            this.chkMyPatient.Location = new System.Drawing.Point(181, 106);
            this.chkMyPatient.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkMyPatient.Name = "chkMyPatient";
            this.chkMyPatient.Size = new System.Drawing.Size(79, 19);
            this.chkMyPatient.TabIndex = 62;
            this.chkMyPatient.Text = "내 환자";
            this.chkMyPatient.UseVisualStyleBackColor = true;
            this.chkMyPatient.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(175, 18);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 15);
            this.label5.TabIndex = 61;
            this.label5.Text = "병동";
            // 
            // comboWard
            // 
            this.comboWard.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboWard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboWard.FormattingEnabled = true;
            this.comboWard.Location = new System.Drawing.Point(224, 11);
            this.comboWard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboWard.MaxDropDownItems = 20;
            this.comboWard.Name = "comboWard";
            this.comboWard.Size = new System.Drawing.Size(102, 26);
            this.comboWard.TabIndex = 60;
            this.comboWard.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboWard_DrawItem);
            this.comboWard.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboWard_MeasureItem);
            // 
            // radioGubunIng
            // 
            this.radioGubunIng.AutoSize = true;
            this.radioGubunIng.Location = new System.Drawing.Point(235, 75);
            this.radioGubunIng.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunIng.Name = "radioGubunIng";
            this.radioGubunIng.Size = new System.Drawing.Size(73, 19);
            this.radioGubunIng.TabIndex = 59;
            this.radioGubunIng.TabStop = true;
            this.radioGubunIng.Tag = "C";
            this.radioGubunIng.Text = "미작성";
            this.radioGubunIng.UseVisualStyleBackColor = true;
            // 
            // radioGubunFuture
            // 
            this.radioGubunFuture.AutoSize = true;
            this.radioGubunFuture.Location = new System.Drawing.Point(176, 75);
            this.radioGubunFuture.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunFuture.Name = "radioGubunFuture";
            this.radioGubunFuture.Size = new System.Drawing.Size(58, 19);
            this.radioGubunFuture.TabIndex = 58;
            this.radioGubunFuture.TabStop = true;
            this.radioGubunFuture.Tag = "1";
            this.radioGubunFuture.Text = "퇴원";
            this.radioGubunFuture.UseVisualStyleBackColor = true;
            // 
            // radioGubunOut
            // 
            this.radioGubunOut.AutoSize = true;
            this.radioGubunOut.Location = new System.Drawing.Point(117, 75);
            this.radioGubunOut.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunOut.Name = "radioGubunOut";
            this.radioGubunOut.Size = new System.Drawing.Size(58, 19);
            this.radioGubunOut.TabIndex = 57;
            this.radioGubunOut.TabStop = true;
            this.radioGubunOut.Tag = "0";
            this.radioGubunOut.Text = "입원";
            this.radioGubunOut.UseVisualStyleBackColor = true;
            // 
            // radioGubunAll
            // 
            this.radioGubunAll.AutoSize = true;
            this.radioGubunAll.Checked = true;
            this.radioGubunAll.Location = new System.Drawing.Point(57, 75);
            this.radioGubunAll.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioGubunAll.Name = "radioGubunAll";
            this.radioGubunAll.Size = new System.Drawing.Size(58, 19);
            this.radioGubunAll.TabIndex = 56;
            this.radioGubunAll.TabStop = true;
            this.radioGubunAll.Tag = "A";
            this.radioGubunAll.Text = "재원";
            this.radioGubunAll.UseVisualStyleBackColor = true;
            // 
            // buttonSearchPop
            // 
            this.buttonSearchPop.Image = ((System.Drawing.Image)(resources.GetObject("buttonSearchPop.Image")));
            this.buttonSearchPop.Location = new System.Drawing.Point(142, 100);
            this.buttonSearchPop.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonSearchPop.Name = "buttonSearchPop";
            this.buttonSearchPop.Size = new System.Drawing.Size(29, 30);
            this.buttonSearchPop.TabIndex = 55;
            this.buttonSearchPop.UseVisualStyleBackColor = true;
            this.buttonSearchPop.Click += new System.EventHandler(this.buttonSearchPop_Click);
            // 
            // textBoxSearchText
            // 
            this.textBoxSearchText.Location = new System.Drawing.Point(72, 102);
            this.textBoxSearchText.Margin = new System.Windows.Forms.Padding(0);
            this.textBoxSearchText.Name = "textBoxSearchText";
            this.textBoxSearchText.Size = new System.Drawing.Size(68, 25);
            this.textBoxSearchText.TabIndex = 54;
            this.textBoxSearchText.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSearchText_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 106);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 15);
            this.label4.TabIndex = 53;
            this.label4.Text = "등록번호";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(177, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 52;
            this.label3.Text = "담당교수";
            // 
            // comboDoctor
            // 
            this.comboDoctor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDoctor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDoctor.FormattingEnabled = true;
            this.comboDoctor.Location = new System.Drawing.Point(247, 41);
            this.comboDoctor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboDoctor.MaxDropDownItems = 20;
            this.comboDoctor.Name = "comboDoctor";
            this.comboDoctor.Size = new System.Drawing.Size(79, 26);
            this.comboDoctor.TabIndex = 51;
            this.comboDoctor.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboDoctor_DrawItem);
            this.comboDoctor.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboDoctor_MeasureItem);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 15);
            this.label2.TabIndex = 50;
            this.label2.Text = "진료과";
            // 
            // comboDept
            // 
            this.comboDept.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboDept.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDept.DropDownWidth = 150;
            this.comboDept.FormattingEnabled = true;
            this.comboDept.Location = new System.Drawing.Point(57, 41);
            this.comboDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.comboDept.MaxDropDownItems = 20;
            this.comboDept.Name = "comboDept";
            this.comboDept.Size = new System.Drawing.Size(114, 26);
            this.comboDept.TabIndex = 49;
            this.comboDept.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboDept_DrawItem);
            this.comboDept.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.comboDept_MeasureItem);
            this.comboDept.SelectedIndexChanged += new System.EventHandler(this.comboDept_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 15);
            this.label1.TabIndex = 48;
            this.label1.Text = "구분";
            // 
            // labelSelectPeriod
            // 
            this.labelSelectPeriod.AutoSize = true;
            this.labelSelectPeriod.Location = new System.Drawing.Point(6, 16);
            this.labelSelectPeriod.Name = "labelSelectPeriod";
            this.labelSelectPeriod.Size = new System.Drawing.Size(52, 15);
            this.labelSelectPeriod.TabIndex = 45;
            this.labelSelectPeriod.Text = "입원일";
            // 
            // dateTimePickerClnDate
            // 
            this.dateTimePickerClnDate.CustomFormat = "yyyy-MM-dd";
            this.dateTimePickerClnDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerClnDate.Location = new System.Drawing.Point(57, 11);
            this.dateTimePickerClnDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dateTimePickerClnDate.Name = "dateTimePickerClnDate";
            this.dateTimePickerClnDate.Size = new System.Drawing.Size(97, 25);
            this.dateTimePickerClnDate.TabIndex = 46;
            this.dateTimePickerClnDate.Value = new System.DateTime(2016, 6, 1, 0, 0, 0, 0);
            // 
            // buttonPatientSelect
            // 
            this.buttonPatientSelect.Location = new System.Drawing.Point(266, 102);
            this.buttonPatientSelect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonPatientSelect.Name = "buttonPatientSelect";
            this.buttonPatientSelect.Size = new System.Drawing.Size(57, 29);
            this.buttonPatientSelect.TabIndex = 47;
            this.buttonPatientSelect.Text = "조회";
            this.buttonPatientSelect.UseVisualStyleBackColor = true;
            this.buttonPatientSelect.Click += new System.EventHandler(this.buttonPatientSelect_Click);
            // 
            // PatientSelectTabInPatient
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridViewPatientSelectResult);
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "PatientSelectTabInPatient";
            this.Size = new System.Drawing.Size(1263, 739);
            this.Load += new System.EventHandler(this.PatientSelectTabInPatient_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPatientSelectResult)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dataGridViewPatientSelectResult;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioGubunIng;
        private System.Windows.Forms.RadioButton radioGubunFuture;
        private System.Windows.Forms.RadioButton radioGubunOut;
        private System.Windows.Forms.RadioButton radioGubunAll;
        private System.Windows.Forms.Button buttonSearchPop;
        private System.Windows.Forms.TextBox textBoxSearchText;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboDoctor;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboDept;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelSelectPeriod;
        private System.Windows.Forms.DateTimePicker dateTimePickerClnDate;
        private System.Windows.Forms.Button buttonPatientSelect;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboWard;
        private System.Windows.Forms.CheckBox chkMyPatient;
    }
}
