/*
 * Shows a fixed-size dialog, centred on its parent, with the product name and the executing
 * assembly's version.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Dialog
{
    /// <summary>Shows the viewer's name and version.</summary>
    public class InformationDlg : Form
    {
        public InformationDlg()
        {
            Text = "제품정보";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 120);
            // Environment.NewLine puts the version on a second line of the centred label.
            Label label = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = string.Format("CLIP e-Form Viewer{0}Version {1}", Environment.NewLine, Assembly.GetExecutingAssembly().GetName().Version)
            };
            Button ok = new Button { Text = "확인", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(label);
            Controls.Add(ok);
            // The OK button closes the dialog through its DialogResult, and AcceptButton lets
            // Enter do the same.
            AcceptButton = ok;
        }
    }
}
