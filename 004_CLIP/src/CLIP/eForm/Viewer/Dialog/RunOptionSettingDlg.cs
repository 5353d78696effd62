/*
 * Edits a RunOptionProperties object in a property grid and returns OK or Cancel. A hidden
 * Ctrl+Shift+D shortcut opens the developer dialog and keeps its name-value dictionary. The grid
 * is bound only on Load, so the caller sets RunOption before showing the dialog. Afterwards the
 * caller reads RunOption and DevRunOptionDic.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Dialog
{
    public class RunOptionSettingDlg : Form
    {        
        private RunOptionProperties runOption;
        private System.ComponentModel.IContainer components = null;
        private Button btnCancel;
        private Button btnOk;
        private Label label12;
        private Label label11;
        private PropertyGrid propertyGrid;

        public RunOptionProperties RunOption
        {
            get
            {
                return this.runOption;
            }
            set
            {
                this.runOption = value;
            }
        }

        public Dictionary<string, string> DevRunOptionDic
        {
            get
            {
                return _devRunOptionDic;
            }
        }

        private Dictionary<string, string> _devRunOptionDic = new Dictionary<string, string>();

        public RunOptionSettingDlg()
        {
            InitializeComponent();
            // KeyPreview is on, so this handler sees the shortcut even while the property grid has
            // focus.
            this.KeyDown += new KeyEventHandler(RunOptionSettingDlg_KeyDown);
        }

        private void RunOptionSettingDlg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.D)
            {
                RunOptionSettingDevModeDlg newDlg = new RunOptionSettingDevModeDlg();

                if (newDlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Each developer dialog starts with an empty dictionary, so accepting it
                    // replaces entries from an earlier use instead of merging with them. Cancel
                    // keeps the previous dictionary.
                    this._devRunOptionDic = newDlg.DevRunOptionDic;
                }
            }
        }

        private void RunOptionSettingDlg_Load(object sender, EventArgs e)
        {
            // With no RunOption assigned, the grid stays empty.
            if (this.runOption != null)
            {
                // The grid writes edits straight into this object, so changes remain even if the
                // user then cancels.
                this.propertyGrid.SelectedObject = this.runOption;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            (this).DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            (this).DialogResult = DialogResult.Cancel;
            this.Close();
        }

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
            this.btnCancel = new Button();
            this.btnOk = new Button();
            this.label12 = new Label();
            this.label11 = new Label();
            this.propertyGrid = new PropertyGrid();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(334, 364);
            this.btnCancel.Margin = new Padding(6, 4, 6, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(139, 40);
            this.btnCancel.TabIndex = 79;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(184, 364);
            this.btnOk.Margin = new Padding(6, 4, 6, 4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(139, 40);
            this.btnOk.TabIndex = 78;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.DimGray;
            this.label12.Location = new Point(475, 330);
            this.label12.Margin = new Padding(6, 0, 6, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(175, 24);
            this.label12.TabIndex = 80;
            this.label12.Text = " DORLERIO e-Form™";
            // 
            // label11
            // 
            this.label11.BorderStyle = BorderStyle.Fixed3D;
            this.label11.Location = new Point(2, 340);
            this.label11.Margin = new Padding(6, 0, 6, 0);
            this.label11.Name = "label11";
            this.label11.Size = new Size(650, 2);
            this.label11.TabIndex = 81;
            // 
            // propertyGrid
            // 
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new Point(2, 2);
            this.propertyGrid.Margin = new Padding(6, 6, 6, 6);
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.Size = new Size(650, 320);
            this.propertyGrid.TabIndex = 82;
            // 
            // RunOptionSettingDlg
            // 
            this.AutoScaleDimensions = new SizeF(13F, 24F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(656, 428);
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new Padding(6, 6, 6, 6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RunOptionSettingDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "실행옵션 설정";
            this.Load += new EventHandler(this.RunOptionSettingDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
