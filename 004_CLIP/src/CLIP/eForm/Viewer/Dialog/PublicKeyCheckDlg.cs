/*
 * Asks the user to retype the first six characters of a public key and closes with OK only when
 * they match. The caller assigns PublicKey, shows the dialog modally and then reads DialogResult.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CLIP.eForm.Viewer.Dialog
{
    public class PublicKeyCheckDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button btnOk;
        private Label label12;
        private Label label11;
        private TextBox textBox;
        private Button btnCancel;

        public PublicKeyCheckDlg()
        {
            InitializeComponent();
        }

        public String PublicKey
        {
            get;
            set;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // PublicKey must hold at least six characters, since Substring(0, 6) throws otherwise.
            // The comparison is exact and case-sensitive, so "AbC123" does not match "abc123".
            if (PublicKey.Substring(0, 6).Equals(this.textBox.Text))
            {
                (this).DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // On a mismatch the dialog stays open so the user can try again.
                MessageBox.Show(Resource.msg_info_viewer_11, Resource.msg_caption_info, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            (this).DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the masked text box confirms the same way as clicking OK.
            if (e.KeyCode == Keys.Return)
            {
                btnOk_Click(this, new EventArgs());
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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.btnOk = new Button();
            this.label12 = new Label();
            this.label11 = new Label();
            this.textBox = new TextBox();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(195, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "공개키의 앞자리 6자를 입력 하세요";
            // 
            // btnOk
            // 
            this.btnOk.Location = new Point(102, 90);
            this.btnOk.Margin = new Padding(3, 2, 3, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(75, 20);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "확인";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = Color.DimGray;
            this.label12.Location = new Point(254, 73);
            this.label12.Name = "label12";
            this.label12.Size = new Size(94, 12);
            this.label12.TabIndex = 76;
            this.label12.Text = " DORLERIO e-Form™";
            // 
            // label11
            // 
            this.label11.BorderStyle = BorderStyle.Fixed3D;
            this.label11.Location = new Point(14, 78);
            this.label11.Name = "label11";
            this.label11.Size = new Size(260, 1);
            this.label11.TabIndex = 77;
            // 
            // textBox
            // 
            this.textBox.Location = new Point(14, 43);
            this.textBox.Name = "textBox";
            this.textBox.PasswordChar = '*';
            this.textBox.Size = new Size(334, 21);
            this.textBox.TabIndex = 0;
            this.textBox.KeyDown += new KeyEventHandler(this.textBox_KeyDown);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(183, 90);
            this.btnCancel.Margin = new Padding(3, 2, 3, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 20);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // PublicKeyCheckDlg
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 121);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PublicKeyCheckDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "디버그 뷰 공개 키 확인";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
