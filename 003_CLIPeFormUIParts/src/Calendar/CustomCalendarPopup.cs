/*
 * Presents the calendar as a borderless, topmost popup form holding a cancel label, a delete label
 * and a CustomCalendarControl, and returns the result through Value and DialogResult. When a
 * parent rectangle is given, the constructor at once shows a separate translucent black form over
 * it; a full-size label on that form and the popup's Deactivate event close the popup when outside
 * closing is on. The calendar control is sized and wired only when the popup is first shown.
 * Picking a day gives OK with that date, the delete label gives OK with DateTime(1, 1, 1), and the
 * cancel label or Escape give Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.Calendar
{
    #region enumerations...
    enum PenEvent
    {
        None,
        PenDown,  //펜이 내려간 순간
        PenUp,    //펜이 위로 올라간 순간
        PenMove,  //펜을 위로 움직이고 있는 시점
    }
    #endregion

    public class CustomCalendarPopup : Form
    {
        #region const..

        /// <summary>
        /// Pixel margin between the popup edge, the top labels and the calendar.
        /// </summary>
        private const int uiGap = 2;
        #endregion

        #region member variables..

        CustomCalendarLabel _cancelLabel;
        CustomCalendarLabel _deleteLabel;
        /// <summary>
        /// Created with the popup but given bounds and added to Controls only in
        /// InitializeCalendar.
        /// </summary>
        CustomCalendarControl _customCalendar = new CustomCalendarControl();
        /// <summary>
        /// Rectangle.Empty means no dimming form is created.
        /// </summary>
        Rectangle _parentRect = Rectangle.Empty;
        /// <summary>
        /// 선택한 Date
        /// </summary>
        private DateTime _selectedDate = new DateTime(1, 1, 1);
        /// <summary>
        /// Null when no parent rectangle was given; the close handlers check it, so outside closing
        /// works only while the dimming form exists.
        /// </summary>
        Form _backForm;
        CustomCalendarLabel _closelabel;

        #endregion

        #region public properties..
        /// <summary>
        /// When true, deactivating the popup or clicking the dimming form calls Close without
        /// setting DialogResult here.
        /// </summary>
        public bool IsOutsideClose
        {
            get { return _isOutsideClose; }
            set { _isOutsideClose = value; }
        }

        /// <summary>
        /// 텍스트 색
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color TextColor
        {
            // These color properties read and write static members of CustomCalendarColor, so a
            // change made through one popup affects every calendar part that reads them.
            get { return CustomCalendarColor.TextColor; }
            set { CustomCalendarColor.TextColor = value; }
        }

        /// <summary>
        /// 글자가 있는 셀의 포커싱 시 텍스트 색
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color HighlightColor
        {
            get { return CustomCalendarColor.HighlightColor; }
            set { CustomCalendarColor.HighlightColor = value; }
        }

        /// <summary>
        /// 해당달이 아니여서 글자를 넣을 수 없는 셀의 글자 색
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color DisableColor
        {
            get { return CustomCalendarColor.DisableColor; }
            set { CustomCalendarColor.DisableColor = value; }
        }

        /// <summary>
        /// 선택한 셀의 경우 배경색
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color SelectedColor
        {
            get { return CustomCalendarColor.SelectedColor; }
            set { CustomCalendarColor.SelectedColor = value; }
        }

        /// <summary>
        /// 오늘날짜의 글자색
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Color TodayColor
        {
            get { return CustomCalendarColor.TodayColor; }
            set { CustomCalendarColor.TodayColor = value; }
        }

        /// <summary>
        /// 선택한 Date 리턴
        /// </summary>
        [Browsable(false)]
        public DateTime Value
        {
            // Set before showing to choose the date the calendar opens on, since
            // InitializeCalendar copies it on Shown; DateTime(1, 1, 1) is both the initial value
            // and what the delete label stores.
            get { return _selectedDate; }
            set { _selectedDate = value; }
        }

        #endregion

        #region constructors..

        public CustomCalendarPopup(Rectangle parentRect, bool isOutsideClose = false)
        {
            this._parentRect = parentRect;
            this._isOutsideClose = isOutsideClose;

            // InitalizeUI places the X label from Width, so it must run after InitializeComponent
            // has set the size.
            InitializeComponent();
            InitalizeUI();

            // The dimming form appears here, at construction, before the popup itself is shown.
            InitializeBackForm();

            Disposed += new EventHandler(CustomCalendarPopup_Disposed);
            Shown += new EventHandler(CustomCalendarPopup_Shown);
            BackColorChanged += new EventHandler(CustomCalendarPopup_BackColorChanged);
            FormClosing += new FormClosingEventHandler(CustomCalendarPopup_FormClosing);
            VisibleChanged += new EventHandler(CustomCalendarPopup_VisibleChanged);
            Deactivate += new EventHandler(CustomCalendarPopup_Deactivate);
            KeyDown += new KeyEventHandler(CustomCalendarPopup_KeyDown);
        }
        void CustomCalendarPopup_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels the same way the X label does.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;

                Close();
            }
        }

        void CustomCalendarPopup_Disposed(object sender, EventArgs e)
        {
            // Shrinks the dimming form, unhooks and disposes its close label, then disposes the
            // form, so the overlay goes away with the popup.
            if (_backForm != null)
            {
                _backForm.Bounds = new Rectangle(0, 0, 0, 0);
                _closelabel.Click -= new EventHandler(Closelabel_Click);
                _closelabel.Dispose();
                _closelabel = null;
                _backForm.Dispose();
                _backForm = null;
            }
        }

        void CustomCalendarPopup_Deactivate(object sender, EventArgs e)
        {
            // Outside closing needs both the dimming form and IsOutsideClose; without a parent
            // rectangle, deactivation does nothing.
            if (_backForm != null)
            {
                if (_isOutsideClose)
                {
                    Close();
                }
            }
        }

        void CustomCalendarPopup_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The dimming form follows the popup: it shrinks to nothing when the popup is hidden on
        /// close and covers the parent again when the same popup is shown again. Resizing rather
        /// than hiding it keeps it from taking the activation from the popup on a new show.
        /// </summary>
        void CustomCalendarPopup_VisibleChanged(object sender, EventArgs e)
        {
            if (_backForm != null)
                _backForm.Bounds = Visible ? _parentRect : new Rectangle(0, 0, 0, 0);
        }

        void

        CustomCalendarPopup_BackColorChanged(object sender, EventArgs e)
        {
            _customCalendar.BackColor = BackColor;
        }
        void CustomCalendarPopup_Shown(object sender, EventArgs e)
        {
            // Shown is raised only the first time a form is displayed, so the calendar is
            // configured and its SelectDayCell handler attached once.
            InitializeCalendar();
        }

        void InitializeCalendar()
        {
            _customCalendar.PopupMode = true;

            _customCalendar.Value = _selectedDate;
            // The calendar sits under the top labels: with 30-pixel labels, y = 2 + 30 + 2 = 34,
            // width is the form width minus 4 and height is the form height minus 36.
            _customCalendar.SetBounds(uiGap,
                _cancelLabel.Bounds.Y + _cancelLabel.Height + uiGap,
                Width - uiGap * 2,
                Bounds.Height - (uiGap * 3) - _cancelLabel.Height);
            _customCalendar.SelectDayCell +=
                 new CustomCalendarControl.SelectDayCellEventHandler(
                    _customCalendar_SelectDayCell);

            Controls.Add(_customCalendar);
        }

        private bool _isOutsideClose;

        private void InitializeBackForm()
        {
            if (_parentRect != Rectangle.Empty)
            {
                _backForm = new Form();
                _backForm.StartPosition = FormStartPosition.Manual;
                _backForm.Bounds = _parentRect;
                _backForm.ShowInTaskbar = false;
                _backForm.FormBorderStyle = FormBorderStyle.None;
                _backForm.BackColor = Color.Black;
                // Black at 60% opacity dims whatever the parent rectangle covers.
                _backForm.Opacity = 0.6d;

                _closelabel = new CustomCalendarLabel();
                _closelabel.BackColor = Color.Transparent;
                _closelabel.Dock = DockStyle.Fill;
                _closelabel.Text = string.Empty;
                _closelabel.Click += new EventHandler(Closelabel_Click);
                _closelabel.Hide();
                _backForm.Controls.Add(_closelabel);

                _backForm.TopMost = true;
                TopMost = true;
                // When this runs from the constructor Owner has not been set yet, so the
                // parameterless Show is the one used there.
                if (Owner != null)
                {
                    _backForm.Show(Owner);
                }
                else
                {
                    _backForm.Show();

                }
                _closelabel.Show();
            }
        }
        void Closelabel_Click(object sender, EventArgs e)
        {
            if (_backForm != null)
            {
                // Clicks anywhere on the dimming form land on this label, because it fills the
                // form.
                if (_isOutsideClose == true)
                {
                    Close();
                }
            }
        }

        void _customCalendar_SelectDayCell(
            object sender,
            DateTime date)
        {
            // The chosen day becomes Value and the popup closes with OK.
            _selectedDate = date;
            DialogResult = DialogResult.OK;
            Close();
        }

        #endregion

        #region InitalizeUI..

        void InitalizeUI()
        {
            int closeButtonWidth = 50;
            int closeButtonHeight = 30;

            _cancelLabel = new CustomCalendarLabel();
            _cancelLabel.BackColor = Color.Transparent;
            _cancelLabel.ForeColor = Color.Black;
            _cancelLabel.Font = new Font("맑은 고딕", 11.0f, FontStyle.Bold, GraphicsUnit.Point, ((Byte)(129)));
            _cancelLabel.Text = "X";
            _cancelLabel.TextAlign = ContentAlignment.MiddleCenter;
            // X is Width − 2 − 50, so the label hugs the right edge of the form as sized at
            // construction; it keeps the default anchor, so later size changes do not move it.
            _cancelLabel.SetBounds(Width - uiGap - closeButtonWidth, uiGap, closeButtonWidth, closeButtonHeight);

            _deleteLabel = new CustomCalendarLabel();
            _deleteLabel.BackColor = Color.Transparent;
            _deleteLabel.Image = Resource.delete;
            // The delete label sits at the top left, opposite the X label.
            _deleteLabel.SetBounds(uiGap, uiGap, closeButtonWidth, closeButtonHeight);

            _cancelLabel.Click += new EventHandler(_cancelLabel_Click);
            _deleteLabel.Click += new EventHandler(_deleteLabel_Click);

            Controls.Add(_cancelLabel);
            Controls.Add(_deleteLabel);
        }

        void _deleteLabel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            // Delete reports OK too, so callers tell it apart from a picked day by checking for
            // DateTime(1, 1, 1) in Value.
            Value = new DateTime(1, 1, 1);

            Close();
        }

        void _cancelLabel_Click(object sender, EventArgs e)
        {
            // Cancel leaves Value as it was.
            DialogResult = DialogResult.Cancel;

            Close();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CustomCalendarPopup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ClientSize = new System.Drawing.Size(693, 659);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomCalendarPopup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "CustomCalendarPopup";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion

        #region Window messages

        /// <summary>
        /// Win32 message identifiers for the left mouse button going down and going up.
        /// </summary>
        const uint WM_LBUTTONDOWN = 0x0201;
        const uint WM_LBUTTONUP = 0x0202;

        #endregion
    }
}
