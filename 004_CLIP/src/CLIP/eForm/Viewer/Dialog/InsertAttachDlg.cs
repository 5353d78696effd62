/*
 * A modal dialog that asks where to insert an attachment relative to the current page: before it,
 * after it, or at the end. The caller sets the public *Button flags and IsUseBackground before
 * showing it, and the Load handler applies them to button enablement and checkbox visibility. Each
 * placement button sets its matching flag, returns OK and closes. The caller then reads the flags
 * and _checkBoxUseBackground. Cancel returns Cancel and leaves the flags unchanged.
 */
namespace CLIP.eForm.Viewer.Dialog
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalraRia.eForm.Base;
    using CLIP.eForm.UI.Parts;

    public class InsertAttachDlg : Form
    {
        /// <summary>
        /// Result flags. No handler clears them, so only a new instance is sure to start with all
        /// three false.
        /// </summary>
        public bool _prevInsert = false;
        public bool _nextInsert = false;
        public bool _lastinsert = false;
        private IContainer components = null;
        private TabpointButton _btnPrevInsertAttach;
        private Label label12;
        private Label label11;
        private TabpointButton btnCancel;
        private Label label1;
        private TabpointButton _btnNextInsertAttach;
        public TabpointCheckBox _checkBoxUseBackground;
        private TabpointButton _btnLastInsertAttach;
        /// <summary>
        /// Inputs that the Load handler reads; assign them before the dialog is shown.
        /// </summary>
        public bool _prevInsertButton = true;
        public bool _nextInsertButton = true;
        public bool _lastInsertButton = true;
        public bool IsUseBackground = true;

        public InsertAttachDlg()
        {
            this.InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void _btnPrevInsertAttach_Click(object sender, EventArgs e)
        {
            this._prevInsert = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void _btnNextInsertAttach_Click(object sender, EventArgs e)
        {
            this._nextInsert = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void InsertAttachDlg_Load(object sender, EventArgs e)
        {
            this._checkBoxUseBackground.Visible = this.IsUseBackground;
            this._btnPrevInsertAttach.Enabled = this._prevInsertButton;
            this._btnNextInsertAttach.Enabled = this._nextInsertButton;
            this._btnLastInsertAttach.Enabled = this._lastInsertButton;
        }

        private void _btnLastAttach_Click(object sender, EventArgs e)
        {
            this._lastinsert = true;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this._btnPrevInsertAttach = new TabpointButton();
            this.label12 = new Label();
            this.label11 = new Label();
            this.btnCancel = new TabpointButton();
            this.label1 = new Label();
            this._btnNextInsertAttach = new TabpointButton();
            this._checkBoxUseBackground = new TabpointCheckBox();
            this._btnLastInsertAttach = new TabpointButton();
            this.SuspendLayout();

            this._btnPrevInsertAttach.Location = new Point(15, 90);
            this._btnPrevInsertAttach.Margin = new Padding(3, 2, 3, 2);
            this._btnPrevInsertAttach.Name = "_btnPrevInsertAttach";
            this._btnPrevInsertAttach.Size = new Size(103, 23);
            this._btnPrevInsertAttach.TabIndex = 1;
            this._btnPrevInsertAttach.Text = "이전 페이지";
            this._btnPrevInsertAttach.UseMouseEnter = true;
            this._btnPrevInsertAttach.UseVisualStyleBackColor = true;
            this._btnPrevInsertAttach.Click += new EventHandler(this._btnPrevInsertAttach_Click);

            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.DimGray;
            this.label12.Location = new Point(365, 73);
            this.label12.Name = "label12";
            this.label12.Size = new Size(94, 12);
            this.label12.TabIndex = 76;
            this.label12.Text = " CLIP e-Form™";

            this.label11.BorderStyle = BorderStyle.Fixed3D;
            this.label11.Location = new Point(14, 78);
            this.label11.Name = "label11";
            this.label11.Size = new Size(350, 1);
            this.label11.TabIndex = 77;

            this.btnCancel.Location = new Point(384, 90);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseMouseEnter = true;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 21);
            this.label1.Name = "label1";
            this.label1.Size = new Size(283, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "현재 페이지를 기준으로 어디에 추가 하시겠습니까?";

            this._btnNextInsertAttach.Location = new Point(124, 90);
            this._btnNextInsertAttach.Margin = new Padding(3, 2, 3, 2);
            this._btnNextInsertAttach.Name = "_btnNextInsertAttach";
            this._btnNextInsertAttach.Size = new Size(103, 23);
            this._btnNextInsertAttach.TabIndex = 78;
            this._btnNextInsertAttach.Text = "다음 페이지";
            this._btnNextInsertAttach.UseMouseEnter = true;
            this._btnNextInsertAttach.UseVisualStyleBackColor = true;
            this._btnNextInsertAttach.Click += new EventHandler(this._btnNextInsertAttach_Click);

            this._checkBoxUseBackground.AutoSize = true;
            this._checkBoxUseBackground.Location = new Point(30, 53);
            this._checkBoxUseBackground.Name = "_checkBoxUseBackground";
            this._checkBoxUseBackground.Size = new Size(72, 16);
            this._checkBoxUseBackground.TabIndex = 79;
            this._checkBoxUseBackground.Text = "배경사용";
            this._checkBoxUseBackground.UseVisualStyleBackColor = true;

            this._btnLastInsertAttach.Location = new Point(247, 90);
            this._btnLastInsertAttach.Margin = new Padding(3, 2, 3, 2);
            this._btnLastInsertAttach.Name = "_btnLastAttach";
            this._btnLastInsertAttach.Size = new Size(103, 23);
            this._btnLastInsertAttach.TabIndex = 80;
            this._btnLastInsertAttach.Text = "마지막 페이지";
            this._btnLastInsertAttach.UseMouseEnter = true;
            this._btnLastInsertAttach.UseVisualStyleBackColor = true;
            this._btnLastInsertAttach.Click += new EventHandler(this._btnLastAttach_Click);

            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(471, 122);
            this.Controls.Add(this._btnLastInsertAttach);
            this.Controls.Add(this._checkBoxUseBackground);
            this.Controls.Add(this._btnNextInsertAttach);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this._btnPrevInsertAttach);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InsertAttachDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "첨지 추가";
            this.Load += new EventHandler(this.InsertAttachDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
