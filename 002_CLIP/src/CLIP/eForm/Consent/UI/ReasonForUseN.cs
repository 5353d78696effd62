/*
 * Dialog that asks why a consent record is removed or made unusable. The constructor picks one of
 * two label messages. The user chooses a preset reason or the manual-entry item, and after OK the
 * caller reads the answer from GetReasonForUseN.
 */
using System;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI.Properties;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 폼 사용불가능 사유를 입력받는 폼
    /// </summary>
    public class ReasonForUseN : Form
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox textBoxReasonForUseN;
        private Label labelReasonForUseN;
        private Button btnOK;
        private ComboBox comboReason;

        /// <summary>
        /// 사용불가능 사유를 입력받는 폼 생성자
        /// </summary>
        /// <param name="bDel">사용불가로 인해 삭제됨</param>
        public ReasonForUseN(bool bDel)
        {
            InitializeComponent();
            // True shows the deleted-record message and false the paper-out message; only the
            // label text differs.
            if (bDel == true)
            {
                labelReasonForUseN.Text = string.Format(Resources.msg_show_consent_record_deleted);
            }
            else
            {
                labelReasonForUseN.Text = string.Format(Resources.msg_show_paper_out_consent_record_deleted);
            }
        }

        /// <summary>
        /// btnOK's DialogResult of OK closes the dialog, so this handler does nothing.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 입력받은 사용불가 사유를 스트링으로 출력
        /// </summary>
        /// <returns>입력 받은 사용 불가 사유</returns>
        public string GetReasonForUseN()
        {
            // The manual-entry item returns the text box contents, which may be empty; otherwise
            // the combo text is returned, including text typed into the editable combo.
            if (comboReason.Text == "(직접입력)")
                return this.textBoxReasonForUseN.Text.ToString();
            else
                return comboReason.Text;
        }

        private void ReasonForUseN_Load(object sender, EventArgs e)
        {
            // Selecting index 0 fires SelectedIndexChanged, which keeps the text box disabled and
            // empty.
            comboReason.SelectedIndex = 0;
        }

        private void comboReason_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboReason.SelectedItem.ToString() == "(직접입력)")
            {
                textBoxReasonForUseN.Enabled = true;
                textBoxReasonForUseN.TabIndex = 0;
            }
            else
            {
                // Clearing here drops any reason typed earlier once a preset is chosen.
                textBoxReasonForUseN.Text = "";
                textBoxReasonForUseN.Enabled = false;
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
            this.textBoxReasonForUseN = new System.Windows.Forms.TextBox();
            this.labelReasonForUseN = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.comboReason = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // textBoxReasonForUseN
            // 
            this.textBoxReasonForUseN.Enabled = false;
            this.textBoxReasonForUseN.Location = new System.Drawing.Point(15, 54);
            this.textBoxReasonForUseN.Name = "textBoxReasonForUseN";
            this.textBoxReasonForUseN.Size = new System.Drawing.Size(293, 21);
            this.textBoxReasonForUseN.TabIndex = 6;
            // 
            // labelReasonForUseN
            // 
            this.labelReasonForUseN.AutoSize = true;
            this.labelReasonForUseN.Location = new System.Drawing.Point(12, 9);
            this.labelReasonForUseN.Name = "labelReasonForUseN";
            this.labelReasonForUseN.Size = new System.Drawing.Size(153, 12);
            this.labelReasonForUseN.TabIndex = 5;
            this.labelReasonForUseN.Text = "삭제 사유를 입력 바랍니다.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(241, 83);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(67, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "확인";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // comboReason
            // 
            this.comboReason.FormattingEnabled = true;
            this.comboReason.Items.AddRange(new object[] {
            "처방 변경으로 인한 삭제",
            "중복 작성으로 인한 삭제",
            "미해당",
            "(직접입력)"});
            this.comboReason.Location = new System.Drawing.Point(15, 32);
            this.comboReason.Name = "comboReason";
            this.comboReason.Size = new System.Drawing.Size(293, 20);
            this.comboReason.TabIndex = 7;
            this.comboReason.SelectedIndexChanged += new System.EventHandler(this.comboReason_SelectedIndexChanged);
            // 
            // ReasonForUseN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 113);
            this.Controls.Add(this.comboReason);
            this.Controls.Add(this.textBoxReasonForUseN);
            this.Controls.Add(this.labelReasonForUseN);
            this.Controls.Add(this.btnOK);
            this.Name = "ReasonForUseN";
            this.Text = "입력";
            this.Load += new System.EventHandler(this.ReasonForUseN_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
