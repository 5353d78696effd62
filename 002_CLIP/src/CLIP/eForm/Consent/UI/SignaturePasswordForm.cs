/*
 * Dialog that shows the signer as "name (id)" and collects a certificate password in a masked box.
 * OK and Cancel set DialogResult, and the caller reads GetPassword afterwards. With dualViewer on
 * and more than one screen, OnLoad centres the dialog on the last screen in Screen.AllScreens.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Consent.UI
{
    /// <summary>
    /// 인증서 비밀번호 입력 폼
    /// </summary>
    public class SignaturePasswordForm : Form
    {
        private Label labelUser;
        private Label labelPassword;
        private TextBox textBoxPassword;
        private Button btnOK;
        private Button btnCancel;
        private bool dualViewer;

        /// <param name="userName">사용자명</param>
        /// <param name="userId">사용자ID</param>
        /// <param name="dualViewer">듀얼 뷰어 사용여부: 사용하면 듀얼 뷰어 화면(마지막 모니터)에 띄운다</param>
        public SignaturePasswordForm(string userName, string userId, bool dualViewer)
        {
            InitializeComponent();
            this.dualViewer = dualViewer;
            labelUser.Text = string.Format("{0} ({1})", userName, userId);
        }

        /// <summary>
        /// 입력받은 인증서 비밀번호
        /// </summary>
        public string GetPassword()
        {
            return textBoxPassword.Text;
        }

        protected override void OnLoad(EventArgs e)
        {
            // With a single screen, or with dualViewer off, the designer's CenterScreen position
            // stays.
            if (dualViewer && Screen.AllScreens.Length > 1)
            {
                Rectangle area = Screen.AllScreens[Screen.AllScreens.Length - 1].WorkingArea;
                StartPosition = FormStartPosition.Manual;
                // Centres the form in the working area: a form 300 wide on a 1920-wide area whose
                // Left is 1920 gets X = 1920 + (1920 - 300) / 2 = 2730.
                Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            }
            base.OnLoad(e);
        }

        private void InitializeComponent()
        {
            this.labelUser = new Label();
            this.labelPassword = new Label();
            this.textBoxPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.labelUser.AutoSize = true;
            this.labelUser.Location = new Point(12, 15);
            this.labelUser.Name = "labelUser";
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(12, 45);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.Text = "인증서 비밀번호";
            this.textBoxPassword.Location = new Point(110, 42);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new Size(170, 21);
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.textBoxPassword.TabIndex = 0;
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(124, 78);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "확인";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(205, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "취소";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(294, 115);
            this.Controls.Add(this.labelUser);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.textBoxPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SignaturePasswordForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "전자서명";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
