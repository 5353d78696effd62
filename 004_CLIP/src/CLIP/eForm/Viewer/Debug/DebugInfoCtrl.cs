/*
 * Shows one of two text buffers, the open information or the accumulated debug trace, in a
 * read-only text box; a toolbar combo box picks which one. Callers push text through SetOpenInfo
 * and AppendDebugTraceInfo. Each writes its own buffer and refreshes the text box only when that
 * buffer is the one currently selected. Switching the combo item changes infoKind and repaints
 * from the stored buffer, so text written while the other buffer was shown is kept. Every text
 * change re-evaluates the save, copy and delete buttons, which stay disabled while the box is
 * empty.
 */
namespace CLIP.eForm.Viewer.Debug
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class DebugInfoCtrl : UserControl
    {
        private IContainer components = null;
        private ToolStrip toolStrip;
        private ToolStripComboBox toolStripComboBox;
        private TextBox textBox;
        private ToolStripButton btnCopyText;
        private ToolStripButton btnDeleteAll;
        private ToolStripButton btnSaveText;
        /// <summary>
        /// Holds "OpenSource" or "DebugInfo", the Value of the selected ComboItem; it starts at
        /// "OpenSource" to match the first combo entry that OnLoad selects.
        /// </summary>
        private string infoKind = "OpenSource";
        private string debugTraceInfo = string.Empty;
        private string openInfo = string.Empty;

        public DebugInfoCtrl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The delete button clears the trace through this setter, which refreshes the display only
        /// when the debug trace is the visible buffer.
        /// </summary>
        private string DebugTraceInfo
        {
            get
            {
                return this.debugTraceInfo;
            }

            set
            {
                this.debugTraceInfo = value;

                if (infoKind.Equals("DebugInfo"))
                {
                    this.UpdateDebugInfo();
                }
            }
        }

        private string OpenInfo
        {
            get
            {
                return this.openInfo;
            }

            set
            {
                this.openInfo = value;

                if (infoKind.Equals("OpenSource"))
                {
                    this.UpdateDebugInfo();
                }
            }
        }

        /// <summary>
        /// Appends rather than replaces, so the trace grows with each call: appending "a" then "b"
        /// leaves "ab". It writes the field directly but follows the same refresh rule as the
        /// DebugTraceInfo setter.
        /// </summary>
        public void AppendDebugTraceInfo(string info)
        {
            this.debugTraceInfo += info;

            if (infoKind.Equals("DebugInfo"))
            {
                this.UpdateDebugInfo();
            }
        }

        /// <summary>
        /// Replaces the whole open-information buffer instead of appending to it.
        /// </summary>
        public void SetOpenInfo(string info)
        {
            this.openInfo = info;

            if (infoKind.Equals("OpenSource"))
            {
                this.UpdateDebugInfo();
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            this.toolStripComboBox.Items.Add(new ComboItem(Resource.msg_info_viewer_09, "OpenSource"));
            this.toolStripComboBox.Items.Add(new ComboItem(Resource.msg_info_viewer_10, "DebugInfo"));

            // Selecting index 0 raises SelectedIndexChanged, but infoKind already equals
            // "OpenSource", so the handler returns without refreshing.
            this.toolStripComboBox.SelectedIndex = 0;
            // The text box is still empty at load, so all three buttons start disabled.
            this.btnSaveText.Enabled = false;
            this.btnCopyText.Enabled = false;
            this.btnDeleteAll.Enabled = false;

            base.OnLoad(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // Re-syncs the button states whenever the control is shown or hidden.
            this.UpdateToolbarButtonState();

            base.OnVisibleChanged(e);
        }

        private void btnSaveText_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AutoUpgradeEnabled = false;
            saveFileDialog.Filter = "텍스트 파일|*.txt";

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                File.WriteAllText(saveFileDialog.FileName, this.textBox.Text);
            }
        }

        private void btnCopyText_Click(object sender, EventArgs e)
        {
            // The copy button is enabled only while the text box has text, which keeps an empty
            // string away from Clipboard.SetText.
            Clipboard.SetText(this.textBox.Text);
        }

        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            // Only the debug trace can be cleared; UpdateToolbarButtonState disables this button
            // while open information is shown.
            this.DebugTraceInfo = string.Empty;
        }

        private void toolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboItem selComboItem = this.toolStripComboBox.SelectedItem as ComboItem;
            if (selComboItem != null)
            {
                // Reselecting the kind that is already shown is ignored, so there is no redundant
                // repaint.
                if (this.infoKind == selComboItem.Value)
                {
                    return;
                }

                this.infoKind = selComboItem.Value;
                this.UpdateDebugInfo();
            }
        }

        /// <summary>
        /// Copies the buffer that matches infoKind into the text box; any other infoKind value
        /// leaves the text unchanged.
        /// </summary>
        private void UpdateDebugInfo()
        {
            if (this.infoKind.Equals("OpenSource"))
            {
                this.textBox.Text = this.OpenInfo;
                return;
            }

            if (this.infoKind.Equals("DebugInfo"))
            {
                this.textBox.Text = this.DebugTraceInfo;
            }
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateToolbarButtonState();
        }

        /// <summary>
        /// Enables all three buttons when the box has text, then disables delete in OpenSource
        /// mode, so open information can be saved or copied but not cleared.
        /// </summary>
        private void UpdateToolbarButtonState()
        {
            if (string.IsNullOrEmpty(this.textBox.Text))
            {
                this.btnSaveText.Enabled = false;
                this.btnCopyText.Enabled = false;
                this.btnDeleteAll.Enabled = false;
            }
            else
            {
                this.btnSaveText.Enabled = true;
                this.btnCopyText.Enabled = true;
                this.btnDeleteAll.Enabled = true;
            }

            if (this.infoKind.Equals("OpenSource"))
            {
                this.btnDeleteAll.Enabled = false;
            }
        }

        private void toolStrip_MouseEnter(object sender, EventArgs e)
        {
            this.toolStrip.Focus();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DebugInfoCtrl));
            this.toolStrip = new ToolStrip();
            this.toolStripComboBox = new ToolStripComboBox();
            this.btnSaveText = new ToolStripButton();
            this.btnCopyText = new ToolStripButton();
            this.btnDeleteAll = new ToolStripButton();
            this.textBox = new TextBox();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();

            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.toolStripComboBox, this.btnSaveText, this.btnCopyText, this.btnDeleteAll });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new Size(982, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.MouseEnter += new EventHandler(this.toolStrip_MouseEnter);

            this.toolStripComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.toolStripComboBox.Name = "toolStripComboBox";
            this.toolStripComboBox.Size = new Size(121, 25);
            this.toolStripComboBox.SelectedIndexChanged += new EventHandler(this.toolStripComboBox_SelectedIndexChanged);

            this.btnSaveText.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSaveText.Image = (Image)resources.GetObject("btnSaveText.Image");
            this.btnSaveText.ImageTransparentColor = Color.Magenta;
            this.btnSaveText.Name = "btnSaveText";
            this.btnSaveText.Size = new Size(23, 22);
            this.btnSaveText.Text = "현재 실행정보 저장";
            this.btnSaveText.Click += new EventHandler(this.btnSaveText_Click);

            this.btnCopyText.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnCopyText.Image = (Image)resources.GetObject("btnCopyText.Image");
            this.btnCopyText.ImageTransparentColor = Color.Magenta;
            this.btnCopyText.Name = "btnCopyText";
            this.btnCopyText.Size = new Size(23, 22);
            this.btnCopyText.Text = "클립보드로 복사";
            this.btnCopyText.Click += new EventHandler(this.btnCopyText_Click);

            this.btnDeleteAll.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDeleteAll.Image = (Image)resources.GetObject("btnDeleteAll.Image");
            this.btnDeleteAll.ImageTransparentColor = Color.Magenta;
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new Size(23, 22);
            this.btnDeleteAll.Text = "Debug정보 삭제";
            this.btnDeleteAll.Click += new EventHandler(this.btnDeleteAll_Click);

            this.textBox.BackColor = Color.FromArgb(224, 224, 224);
            this.textBox.Dock = DockStyle.Fill;
            this.textBox.Location = new Point(0, 25);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = ScrollBars.Vertical;
            this.textBox.Size = new Size(982, 559);
            this.textBox.TabIndex = 1;
            this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);

            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.toolStrip);
            this.Name = "DebugInfoCtrl";
            this.Size = new Size(982, 584);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    /// <summary>
    /// Pairs the text shown in the combo box with the key that is stored in infoKind.
    /// </summary>
    internal class ComboItem
    {
        public ComboItem(string disp, string val)
        {
            this.Disp = disp;
            this.Value = val;
        }

        public string Disp
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// The combo box displays items through ToString, so a null or empty Disp shows as a blank
        /// entry.
        /// </summary>
        public override string ToString()
        {
            if (string.IsNullOrEmpty(this.Disp))
            {
                return string.Empty;
            }

            return this.Disp;
        }
    }
}
