using CLIP.eForm.UI.Parts.Tabpoint;

namespace CLIP.eForm.UI.Parts.DropDown
{
    partial class DropDownPopup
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

        #region Windows Form 디자이너에서 생성한 코드

        private void InitializeComponent()
        {
            this._panelMain = new System.Windows.Forms.Panel();
            this._listBox = new CLIP.eForm.UI.Parts.Tabpoint.TabpointListBox();
            this._vScrollBar = new CLIP.eForm.UI.Parts.Tabpoint.TabpointVScrollBar();
            this._popupTitleLabel = new System.Windows.Forms.Label();
            this._cancelButton = new TabpointButton();
            this._panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panelMain
            // 
            this._panelMain.Controls.Add(this._listBox);
            this._panelMain.Controls.Add(this._vScrollBar);
            this._panelMain.Location = new System.Drawing.Point(2, 60);
            this._panelMain.Margin = new System.Windows.Forms.Padding(6);
            this._panelMain.Name = "_panelMain";
            this._panelMain.Size = new System.Drawing.Size(659, 650);
            this._panelMain.TabIndex = 3;
            // 
            // _listBox
            // 
            this._listBox.BackColor = System.Drawing.Color.White;
            this._listBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this._listBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this._listBox.FormattingEnabled = true;
            this._listBox.ItemHeight = 40;
            this._listBox.Location = new System.Drawing.Point(0, 0);
            this._listBox.Name = "_listBox";
            this._listBox.ScrollAlwaysVisible = true;
            this._listBox.ShowScrollbar = true;
            this._listBox.Size = new System.Drawing.Size(628, 650);
            this._listBox.TabIndex = 3;
            this._listBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this._listBox_DrawItem);
            this._listBox.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this._listBox_MeasureItem);
            this._listBox.SelectedIndexChanged += new System.EventHandler(this._listBox_SelectedIndexChanged);
            this._listBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this._listBox_KeyDown);
            // 
            // _vScrollBar
            // 
            this._vScrollBar.Dock = System.Windows.Forms.DockStyle.Right;
            this._vScrollBar.Location = new System.Drawing.Point(628, 0);
            this._vScrollBar.Name = "_vScrollBar";
            this._vScrollBar.Size = new System.Drawing.Size(31, 650);
            this._vScrollBar.TabIndex = 1;
            this._vScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this._vScrollBar_Scroll);
            // 
            // _popupTitleLabel
            // 
            this._popupTitleLabel.Font = new System.Drawing.Font("맑은 고딕", 10.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._popupTitleLabel.Location = new System.Drawing.Point(12, 7);
            this._popupTitleLabel.Name = "_popupTitleLabel";
            this._popupTitleLabel.Size = new System.Drawing.Size(502, 45);
            this._popupTitleLabel.TabIndex = 5;
            this._popupTitleLabel.Text = "Popup Title";
            this._popupTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _cancelButton
            // 
            this._cancelButton.BackColor = System.Drawing.Color.Transparent;
            this._cancelButton.FlatAppearance.BorderSize = 0;
            this._cancelButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this._cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this._cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this._cancelButton.Font = new System.Drawing.Font("맑은 고딕", 10.875F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._cancelButton.Location = new System.Drawing.Point(520, 5);
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.Size = new System.Drawing.Size(130, 49);
            this._cancelButton.TabIndex = 4;
            this._cancelButton.Text = "X";
            this._cancelButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this._cancelButton.UseVisualStyleBackColor = false;
            this._cancelButton.Click += new System.EventHandler(this._cancelButton_Click);
            // 
            // DropDownPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(663, 713);
            this.ControlBox = false;
            this.Controls.Add(this._popupTitleLabel);
            this.Controls.Add(this._cancelButton);
            this.Controls.Add(this._panelMain);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(6);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DropDownPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "DropDownPopup";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.DropDownPopup_Load);
            this._panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel _panelMain;
        private CLIP.eForm.UI.Parts.Tabpoint.TabpointVScrollBar _vScrollBar;
        private CLIP.eForm.UI.Parts.Tabpoint.TabpointListBox _listBox;
        private TabpointButton _cancelButton;
        private System.Windows.Forms.Label _popupTitleLabel;
    }
}
