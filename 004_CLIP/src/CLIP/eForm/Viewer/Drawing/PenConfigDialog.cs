/*
 * A modal dialog for editing a PenConfigValue's colour, transparency and width. OnLoad fills the
 * controls from PenConfig, converting Alpha into a transparency percentage. The preset buttons,
 * the colour panel, the two sliders and the two text boxes then update one another. OK parses the
 * text boxes, converts the percentage back into Alpha, and writes the results into the same
 * PenConfig object. Tablet pen and touch messages are passed to TabpointUtility before normal
 * message handling.
 */
using System.Drawing;
using ZalraRia.eForm.Base;
using CLIP.eForm.UI.Parts;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZalraRia.eForm.Base.Controls.Dialog;

namespace CLIP.eForm.Viewer.Drawing
{
	public class PenConfigDialog : Form
	{
		private PenConfigValue penConfigValue;

		private IContainer components = null;

		private Label label1;

		private Panel pnlColor;

		private Label label2;

		private Label _lblPenPt;

		private Label label4;

		private Label _lblAlphaPerCent;

		private TabpointButton btnHighlightYellow;

		private TabpointButton btnHighlightGreen;

		private TabpointButton btnHighlightBlue;
		
		private TabpointButton btnPenBlack;

		private TabpointButton btnPenBlue;

		private TabpointButton btnPenRed;

		private Label label6;

		private TabpointButton _btnOK;

		private TabpointButton _btnCancel;

		private ToolTip toolTip;

		private TabpointTraceBar traceBarForColorAlpha;

		private TabpointTraceBar traceBarForPenWidth;

		private TextBox udTransparency;
		
		private TextBox udPenWidth;

		/// <summary>
		/// Must be set before the dialog loads, because OnLoad reads it directly. OK writes into
		/// this same object, so the caller sees the results through its own reference.
		/// </summary>
		internal PenConfigValue PenConfig
		{
			get
			{
				return this.penConfigValue;
			}
			set
			{
				this.penConfigValue = value;
			}
		}

		public PenConfigDialog()
		{
			this.InitializeComponent();
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		protected override void OnLoad(EventArgs e)
		{
			// Alpha 255 means opaque and maps to 0%. For example, Alpha 128 gives 127/255*100 =
			// 49.8, which is truncated to 49. Setting the text triggers
			// udTransparency_TextChanged, which clamps the value to 1..50, so Alpha 255 appears as
			// 1.
			this.udTransparency.Text = ((int) ((255 - this.PenConfig.Alpha) / 255f * 100f)).ToString();
			this.udPenWidth.Text = ((double) this.PenConfig.PenWidth).ToString();
			this.pnlColor.BackColor = this.PenConfig.PenColor;
			this.SetControlsToolTip();
			base.OnLoad(e);
		}

		private void SetControlsToolTip()
		{
			this.toolTip.SetToolTip(this.btnHighlightYellow, "노란색 형광펜");
			this.toolTip.SetToolTip(this.btnHighlightGreen, "녹색 형광펜");
			this.toolTip.SetToolTip(this.btnHighlightBlue, "파란색 형광펜");
			this.toolTip.SetToolTip(this.btnPenBlack, "검은색 펜");
			this.toolTip.SetToolTip(this.btnPenBlue, "파란색 펜");
			this.toolTip.SetToolTip(this.btnPenRed, "빨간색 펜");
			this.toolTip.SetToolTip(this.pnlColor, "사용자 색 선택");
		}

		/// <summary>
		/// The highlighter presets set 50% transparency and width 9. Both values pass through the
		/// TextChanged handlers, which also move the sliders.
		/// </summary>
		private void btnHighlightYellow_Click(object sender, EventArgs e)
		{
			this.pnlColor.BackColor = System.Drawing.Color.Yellow;
			this.udTransparency.Text = 50.ToString();
			this.udPenWidth.Text = 9.ToString();
		}

		private void btnHighlightGreen_Click(object sender, EventArgs e)
		{
			this.pnlColor.BackColor = System.Drawing.Color.YellowGreen;
			this.udTransparency.Text = 50.ToString();
			this.udPenWidth.Text = 9.ToString();
		}

		private void btnHighlightBlue_Click(object sender, EventArgs e)
		{
			this.pnlColor.BackColor = System.Drawing.Color.Blue;
			this.udTransparency.Text = 50.ToString();
			this.udPenWidth.Text = 9.ToString();
		}
		
		/// <summary>
		/// The pen presets write 0% transparency, which udTransparency_TextChanged raises to 1, and
		/// width 3.
		/// </summary>
		private void btnPenBlack_Click(object sender, EventArgs e)
		{
			this.pnlColor.BackColor = System.Drawing.Color.Black;
			this.udTransparency.Text = 0.ToString();
			this.udPenWidth.Text = 3.ToString();
		}

		private void btnPenBlue_Click(object sender, EventArgs e)
		{
			this.pnlColor.BackColor = System.Drawing.Color.Blue;
			this.udTransparency.Text = 0.ToString();
			this.udPenWidth.Text = 3.ToString();
		}

		private void btnPenRed_Click(object sender, EventArgs e)
		{
			this.pnlColor.BackColor = System.Drawing.Color.Red;
			this.udTransparency.Text = 0.ToString();
			this.udPenWidth.Text = 3.ToString();
		}

		/// <summary>
		/// Seeds the colour dialog's single custom-colour slot with the current colour, converted
		/// with ToOle. If the user cancels, the panel keeps its colour.
		/// </summary>
		private void pnlColor_Click(object sender, EventArgs e)
		{
			UserColorDialog userColorDialog = new UserColorDialog();
			int[] customColors = new int[1];
			customColors[0] = ColorTranslator.ToOle(this.pnlColor.BackColor);
			((ColorDialog) userColorDialog).CustomColors = customColors;
			((ColorDialog) userColorDialog).Color = this.pnlColor.BackColor;
			if (((CommonDialog) userColorDialog).ShowDialog((IWin32Window) this) != System.Windows.Forms.DialogResult.OK)
				return;
			this.pnlColor.BackColor = ((ColorDialog) userColorDialog).Color;
		}

		/// <summary>
		/// If either box fails to parse, the click does nothing and the dialog stays open. For
		/// example, 50% becomes 127.5, and 255 - 127.5 = 127.5, which is truncated to Alpha 127.
		/// DialogResult is set before Close so that ShowDialog returns OK.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			float num;
			int penWidth;
			if (!float.TryParse(this.udTransparency.Text, out num) || !int.TryParse(this.udPenWidth.Text, out penWidth))
				return;
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			num = num / 100f * 255f;
			this.PenConfig.Alpha = (int) (255f - num);
			this.PenConfig.PenWidth = penWidth;
			this.PenConfig.PenColor = this.pnlColor.BackColor;
			this.Close();
		}

		/// <summary>
		/// Tablet pen and touch move messages go to TabpointUtility first. Every message still
		/// reaches base.WndProc afterwards.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				case TabpointUtility.TABPOINT_MSG_TABLET_MOVE:
				case TabpointUtility.TABPOINT_MSG_TABLET_MOVE2:
					TabpointUtility.ProcTabpointPenTab(m.WParam, m.LParam, this);
					break;
				case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE:
				case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE2:
					TabpointUtility.ProcTabpointFingerTab(m.WParam, m.LParam, this);
					break;
			}

			base.WndProc(ref m);
		}

		/// <summary>
		/// The slider and the text box feed each other. The text handler validates the value and
		/// writes it back to the slider.
		/// </summary>
		private void traceBarForColorAlpha_ValueChanged(object sender, EventArgs e)
		{
			this.udTransparency.Text = this.traceBarForColorAlpha.Value.ToString();
		}

		private void traceBarForPenWidth_ValueChanged(object sender, EventArgs e)
		{
			this.udPenWidth.Text = this.traceBarForPenWidth.Value.ToString();
		}

		/// <summary>
		/// Empty or non-numeric text is left as typed. An out-of-range value is replaced by the
		/// nearest bound, which fires this handler again with the clamped text. For example, 70
		/// becomes "50", which then moves the slider to 50.
		/// </summary>
		private void udTransparency_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.udTransparency.Text))
				return;
			int num;
			if (!int.TryParse(this.udTransparency.Text, out num))
				return;
			if (num > 50)
				this.udTransparency.Text = "50";
			else if (num < 1)
				this.udTransparency.Text = "1";
			else
				this.traceBarForColorAlpha.Value = num;
		}
		
		/// <summary>
		/// Uses the same clamping as the transparency box, with a range of 1..20. For example, 0
		/// becomes "1" and the slider moves to 1.
		/// </summary>
		private void udPenWidth_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(this.udPenWidth.Text))
				return;
			int num;
			if (!int.TryParse(this.udPenWidth.Text, out num))
				return;
			if (num > 20)
				this.udPenWidth.Text = "20";
			else if (num < 1)
				this.udPenWidth.Text = "1";
			else
				this.traceBarForPenWidth.Value = num;
		}

		/// <summary>
		/// Lets through only digits, backspace (character 8) and '-', and marks any other key as
		/// handled.
		/// </summary>
		private void udTransparency_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && (int) e.KeyChar != 8 && e.KeyChar != '-')
				e.Handled = true;
		}
		
		private void udPenWidth_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && (int) e.KeyChar != 8 && e.KeyChar != '-')
				e.Handled = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
				this.components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// The pen-width slider runs from 1 to 20 and the alpha slider has a maximum of 50,
		/// matching the clamps in the TextChanged handlers. Cancel is registered as the form's
		/// CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = (IContainer) new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof (PenConfigDialog));
			this.label1 = new Label();
			this.pnlColor = new Panel();
			this.label2 = new Label();
			this._lblPenPt = new Label();
			this.label4 = new Label();
			this._lblAlphaPerCent = new Label();
			this.btnHighlightYellow = new TabpointButton();
			this.btnHighlightGreen = new TabpointButton();
			this.btnHighlightBlue = new TabpointButton();
			this.btnPenBlack = new TabpointButton();
			this.btnPenBlue = new TabpointButton();
			this.btnPenRed = new TabpointButton();
			this.label6 = new Label();
			this._btnOK = new TabpointButton();
			this._btnCancel = new TabpointButton();
			this.toolTip = new ToolTip(this.components);
			this.traceBarForPenWidth = new TabpointTraceBar();
			this.traceBarForColorAlpha = new TabpointTraceBar();
			udTransparency = new TextBox();
			udPenWidth = new TextBox();
			((ISupportInitialize) this.traceBarForPenWidth).BeginInit();
			((ISupportInitialize) this.traceBarForColorAlpha).BeginInit();
			this.SuspendLayout();
			this.label1.Location = new Point(12, 136);
			this.label1.Name = "label1";
			this.label1.Size = new Size(63, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "펜 색상";
			this.pnlColor.BackColor = Color.Black;
			this.pnlColor.BorderStyle = BorderStyle.FixedSingle;
			this.pnlColor.Location = new Point(94, 129);
			this.pnlColor.Name = "pnlColor";
			this.pnlColor.Size = new Size(132, 28);
			this.pnlColor.TabIndex = 1;
			this.pnlColor.Click += new EventHandler(this.pnlColor_Click);
			this.label2.Location = new Point(13, 257);
			this.label2.Name = "label2";
			this.label2.Size = new Size(63, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "펜 두께";
			this._lblPenPt.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 129);
			this._lblPenPt.Location = new Point(125, 252);
			this._lblPenPt.Name = "_lblPenPt";
			this._lblPenPt.Size = new Size(26, 22);
			this._lblPenPt.TabIndex = 5;
			this._lblPenPt.Text = "pt";
			this._lblPenPt.TextAlign = ContentAlignment.MiddleRight;
			this.label4.Location = new Point(13, 205);
			this.label4.Name = "label4";
			this.label4.Size = new Size(63, 17);
			this.label4.TabIndex = 6;
			this.label4.Text = "색투명도";
			this._lblAlphaPerCent.Font = new Font("굴림", 9.75f, FontStyle.Regular, GraphicsUnit.Point, (byte) 129);
			this._lblAlphaPerCent.Location = new Point(127, 199);
			this._lblAlphaPerCent.Name = "_lblAlphaPerCent";
			this._lblAlphaPerCent.Size = new Size(25, 22);
			this._lblAlphaPerCent.TabIndex = 8;
			this._lblAlphaPerCent.Text = "%";
			this._lblAlphaPerCent.TextAlign = ContentAlignment.MiddleRight;
			this.btnHighlightYellow.Image = (Image) componentResourceManager.GetObject("btnHighlightYellow.Image");
			this.btnHighlightYellow.Location = new Point(94, 21);
			this.btnHighlightYellow.Name = "btnHighlightYellow";
			this.btnHighlightYellow.Size = new Size(40, 42);
			this.btnHighlightYellow.TabIndex = 9;
			this.btnHighlightYellow.UseVisualStyleBackColor = true;
			this.btnHighlightYellow.Click += new EventHandler(this.btnHighlightYellow_Click);
			this.btnHighlightGreen.Image = (Image) componentResourceManager.GetObject("btnHighlightGreen.Image");
			this.btnHighlightGreen.Location = new Point(140, 21);
			this.btnHighlightGreen.Name = "btnHighlightGreen";
			this.btnHighlightGreen.Size = new Size(40, 42);
			this.btnHighlightGreen.TabIndex = 10;
			this.btnHighlightGreen.UseVisualStyleBackColor = true;
			this.btnHighlightGreen.Click += new EventHandler(this.btnHighlightGreen_Click);
			this.btnHighlightBlue.Image = (Image) componentResourceManager.GetObject("btnHighlightBlue.Image");
			this.btnHighlightBlue.Location = new Point(186, 21);
			this.btnHighlightBlue.Name = "btnHighlightBlue";
			this.btnHighlightBlue.Size = new Size(40, 42);
			this.btnHighlightBlue.TabIndex = 11;
			this.btnHighlightBlue.UseVisualStyleBackColor = true;
			this.btnHighlightBlue.Click += new EventHandler(this.btnHighlightBlue_Click);
			this.btnPenBlack.Image = (Image) componentResourceManager.GetObject("btnPenBlack.Image");
			this.btnPenBlack.Location = new Point(94, 69);
			this.btnPenBlack.Name = "btnPenBlack";
			this.btnPenBlack.Size = new Size(40, 42);
			this.btnPenBlack.TabIndex = 12;
			this.btnPenBlack.UseVisualStyleBackColor = true;
			this.btnPenBlack.Click += new EventHandler(this.btnPenBlack_Click);
			this.btnPenBlue.Image = (Image) componentResourceManager.GetObject("btnPenBlue.Image");
			this.btnPenBlue.Location = new Point(140, 69);
			this.btnPenBlue.Name = "btnPenBlue";
			this.btnPenBlue.Size = new Size(40, 42);
			this.btnPenBlue.TabIndex = 13;
			this.btnPenBlue.UseVisualStyleBackColor = true;
			this.btnPenBlue.Click += new EventHandler(this.btnPenBlue_Click);
			this.btnPenRed.Image = (Image) componentResourceManager.GetObject("btnPenRed.Image");
			this.btnPenRed.Location = new Point(186, 69);
			this.btnPenRed.Name = "btnPenRed";
			this.btnPenRed.Size = new Size(40, 42);
			this.btnPenRed.TabIndex = 14;
			this.btnPenRed.UseVisualStyleBackColor = true;
			this.btnPenRed.Click += new EventHandler(this.btnPenRed_Click);
			this.label6.Location = new Point(12, 21);
			this.label6.Name = "label6";
			this.label6.Size = new Size(63, 14);
			this.label6.TabIndex = 15;
			this.label6.Text = "도구 선택";
			this._btnOK.Location = new Point(40, 293);
			this._btnOK.Name = "_btnOK";
			this._btnOK.Size = new Size(75, 23);
			this._btnOK.TabIndex = 16;
			this._btnOK.Text = "확인";
			this._btnOK.UseVisualStyleBackColor = true;
			this._btnOK.Click += new EventHandler(this.btnOK_Click);
			this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this._btnCancel.Location = new Point(123, 293);
			this._btnCancel.Name = "_btnCancel";
			this._btnCancel.Size = new Size(75, 23);
			this._btnCancel.TabIndex = 17;
			this._btnCancel.Text = "취소";
			this._btnCancel.UseVisualStyleBackColor = true;
			this.traceBarForPenWidth.AutoSize = false;
			this.traceBarForPenWidth.LargeChange = 1;
			this.traceBarForPenWidth.Location = new Point(14, 223);
			this.traceBarForPenWidth.Maximum = 20;
			this.traceBarForPenWidth.Minimum = 1;
			this.traceBarForPenWidth.Name = "traceBarForPenWidth";
			this.traceBarForPenWidth.Size = new Size(211, 26);
			this.traceBarForPenWidth.TabIndex = 21;
			this.traceBarForPenWidth.Value = 1;
			this.traceBarForPenWidth.ValueChanged += new EventHandler(this.traceBarForPenWidth_ValueChanged);
			this.traceBarForColorAlpha.AutoSize = false;
			this.traceBarForColorAlpha.LargeChange = 1;
			this.traceBarForColorAlpha.Location = new Point(14, 168);
			this.traceBarForColorAlpha.Maximum = 50;
			this.traceBarForColorAlpha.Name = "traceBarForColorAlpha";
			this.traceBarForColorAlpha.Size = new Size(211, 26);
			this.traceBarForColorAlpha.TabIndex = 20;
			this.traceBarForColorAlpha.ValueChanged += new EventHandler(this.traceBarForColorAlpha_ValueChanged);
			udTransparency.Location = new Point(93, 200);
			udTransparency.Name = "udTransparency";
			udTransparency.Size = new System.Drawing.Size(41, 21);
			udTransparency.TabIndex = 22;
			udTransparency.TextChanged += new EventHandler(this.udTransparency_TextChanged);
			udTransparency.KeyPress += new KeyPressEventHandler(this.udTransparency_KeyPress);
			udPenWidth.Location = new Point(93, 252);
			udPenWidth.Name = "udPenWidth";
			udPenWidth.Size = new System.Drawing.Size(41, 21);
			udPenWidth.TabIndex = 23;
			udPenWidth.TextChanged += new EventHandler(this.udPenWidth_TextChanged);
			udPenWidth.KeyPress += new KeyPressEventHandler(this.udPenWidth_KeyPress);
			this.AutoScaleDimensions = new SizeF(7f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = (IButtonControl) this._btnCancel;
			this.ClientSize = new Size(238, 325);
			this.Controls.Add(udPenWidth);
			this.Controls.Add(udTransparency);
			this.Controls.Add(this.traceBarForPenWidth);
			this.Controls.Add(this.traceBarForColorAlpha);
			this.Controls.Add(this._btnCancel);
			this.Controls.Add(this._btnOK);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.btnPenRed);
			this.Controls.Add(this.btnPenBlue);
			this.Controls.Add(this.btnPenBlack);
			this.Controls.Add(this.btnHighlightBlue);
			this.Controls.Add(this.btnHighlightGreen);
			this.Controls.Add(this.btnHighlightYellow);
			this.Controls.Add(this._lblAlphaPerCent);
			this.Controls.Add(this.label4);
			this.Controls.Add(this._lblPenPt);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.pnlColor);
			this.Controls.Add(this.label1);
			this.Icon = (Icon) componentResourceManager.GetObject("$this.Icon");
			this.Name = "PenConfigDialog";
			this.ShowIcon = false;
			this.Text = "펜 도구 설정";
			((ISupportInitialize) this.traceBarForPenWidth).EndInit();
			((ISupportInitialize) this.traceBarForColorAlpha).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
