using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Dialog
{
    /// <summary>
    /// Asks what to do at the end of a form when another form follows: move to it, save, temp save
    /// (1 or 2) or cancel. visibleButtons lists the shown choices ("MOVE_FORM,SAVE,TEMP_SAVE,TEMP_SAVE2,CANCEL";
    /// empty shows all). Each button shows what it does and returns its code.
    /// </summary>
    public class MoveNextFormConfirmDlg : Form
    {
        private string result = "CANCEL";

        private MoveNextFormConfirmDlg(string visibleButtons, string nextFormName)
        {
            Text = "e-Form";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(460, 110);
            Controls.Add(new Label { Text = string.Format("[{0}]", nextFormName), Location = new Point(12, 12), Size = new Size(436, 40) });
            List<string> shown = new List<string>();
            foreach (string b in (visibleButtons ?? "").Split(new[] { ',', ';', '|' }, StringSplitOptions.RemoveEmptyEntries))
                shown.Add(b.Trim().ToUpperInvariant());
            int x = 12;
            string[] labels = { "다음 서식", "저장", "임시저장", "임시저장 2", "취소" };
            string[] codes = { "MOVE_FORM", "SAVE", "TEMP_SAVE", "TEMP_SAVE2", "CANCEL" };
            for (int i = 0; i < codes.Length; i++)
            {
                string code = codes[i];
                if (shown.Count > 0 && !shown.Contains(code) && code != "CANCEL")
                    continue;
                string value = code;
                Button button = new Button { Text = labels[i], Location = new Point(x, 64), Size = new Size(84, 30) };
                button.Click += (s, e) => { result = value; DialogResult = DialogResult.OK; Close(); };
                Controls.Add(button);
                x += 88;
            }
        }

        public static string Show(string visibleButtons, string nextFormName)
        {
            using (MoveNextFormConfirmDlg dlg = new MoveNextFormConfirmDlg(visibleButtons, nextFormName))
            {
                dlg.ShowDialog();
                return dlg.result;
            }
        }
    }
}
