/*
 * Shows a form that hosts the Windows Media Player ActiveX control as a strip along its top edge.
 * The constructor lays out the empty form first and then adds and configures the player.
 */
using System.Windows.Forms;
using System.Drawing;
using AxWMPLib;

namespace CLIP.eForm.Viewer.Dialog
{
    public class RecordPlayerDlg : Form
    {
        private AxWindowsMediaPlayer _axWindowsMediaPlayer;
        private System.ComponentModel.IContainer components = null;

        public RecordPlayerDlg()
        {
            InitializeComponent();
            InitializeMediaPlayer();
        }

        private void InitializeMediaPlayer()
        {
            _axWindowsMediaPlayer = new AxWindowsMediaPlayer();
            // The player's saved ActiveX state is read from this form's resources under the key
            // "_axWindowsMediaPlayer.OcxState".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordPlayerDlg));
            ((System.ComponentModel.ISupportInitialize)(this._axWindowsMediaPlayer)).BeginInit();

            this._axWindowsMediaPlayer.Enabled = true;
            this._axWindowsMediaPlayer.Location = new Point(0, 0);
            this._axWindowsMediaPlayer.Name = "_axWindowsMediaPlayer";
            this._axWindowsMediaPlayer.OcxState = ((AxHost.State)(resources.GetObject("_axWindowsMediaPlayer.OcxState")));
            this._axWindowsMediaPlayer.Size = new Size(287, 34);
            this._axWindowsMediaPlayer.TabIndex = 0;
            // Top docking sets the control's width to the form's width and keeps its 34-pixel
            // height, so the 287-pixel width above does not last.
            this._axWindowsMediaPlayer.Dock = System.Windows.Forms.DockStyle.Top;
            this.Controls.Add(this._axWindowsMediaPlayer);
            ((System.ComponentModel.ISupportInitialize)(this._axWindowsMediaPlayer)).EndInit();
            // Set only after the control is on the form and EndInit has run; false stops video
            // from being stretched to fill the control.
            this._axWindowsMediaPlayer.stretchToFit = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With Manual start position the form opens at its Location property rather than centred.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RecordPlayerDlg
            // 
            this.AutoScaleDimensions = new SizeF(7F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(301, 294);
            this.Name = "RecordPlayerDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "RecordPlayerDlg";
            this.ResumeLayout(false);
        }
    }
}
