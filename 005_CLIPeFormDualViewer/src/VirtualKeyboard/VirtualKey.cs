/*
 * An on-screen keyboard key drawn as a user control with three labels: top-left, top-right and
 * center. A click raises KeyDownEvent and a release raises KeyUpEvent. Both carry a string that
 * GetCurrentKey picks from the key type, the Func lock and the IME. The keyboard pushes shared
 * state in through LockKeyDownEvent and IMEKeyDownEvent, and that state also restyles the labels.
 * Mouse events on the control, and pen events passed up from the labels through KeyPenEvent, drive
 * three colour states: normal, highlight and down. A latched lock key keeps its down colour. Event
 * handlers are attached only when Load fires.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CLIP.eForm.DualViewer.VirtualKeyboard
{
    public enum PenEvent
    {
        PenDown,
        PenClick,
        PenMove
    }

    public class VirtualKey : UserControl
    {
        public delegate void KeyDownEventHandler(string key, VirtualKeyType keyType);
        public delegate void KeyUpEventHandler(string key, VirtualKeyType keyType);
        /// <summary>
        /// These are CustomLabels, so presses on the labels reach KeyPenEvent even though the
        /// labels cover the control.
        /// </summary>
        private CustomLabel _centerLabel = new CustomLabel();
        private CustomLabel _topRightLabel = new CustomLabel();
        private CustomLabel _topLeftLabel = new CustomLabel();

        #region defaultVar
        private string _topLeftKey = "";
        private string _topRightKey = "";
        private string _centerKey = "";
        /// <summary>
        /// An empty _funcKey means the key has no function character. GetCurrentKey and
        /// SetKeyLockStatus both test for "".
        /// </summary>
        private string _funcKey = "";

        /// <summary>
        /// Status codes for SetKeyColor. Any other value leaves every colour transparent.
        /// </summary>
        private const int keyStatusNomal = 0;
        private const int keyStatusHighlight = 1;
        private const int keyStatsuDown = 2;

        private bool _bigKey = false;

        public bool BigKey
        {
            get { return _bigKey; }
            set { _bigKey = value; }
        }
        #endregion

        #region specialKeyVar

        /// <summary>
        /// The default value 0 matches no member, so until this is set GetCurrentKey returns "" and
        /// SetKeyLockStatus takes its character-key branch.
        /// </summary>
        private VirtualKeyType _virtualKeyType;

        public VirtualKeyType VirtualKeyType
        {
            get { return _virtualKeyType; }
            set { _virtualKeyType = value; }
        }

        /// <summary>
        /// _keyDown is set by a press and cleared by a release; KeyPenEvent raises a click only
        /// while it is set. _keyLockDown is the latch of a lock key: clicks toggle it and
        /// SetKeyLockStatus overwrites it for Shift and Alt.
        /// </summary>
        private bool _keyDown = false;
        private bool _keyLockDown = false;

        #endregion

        #region KeyLocks SpecialKeyEvent

        /// <summary>
        /// The last lock set pushed in by LockKeyDownEvent. It holds no flags until the first push.
        /// </summary>
        KeyLocks _keyLocks;

        #endregion

        #region DownEvent

        private event KeyDownEventHandler _keyDownEvent;

        public event KeyDownEventHandler KeyDownEvent
        {
            add { _keyDownEvent += value; }
            remove { _keyDownEvent -= value; }
        }


        private event KeyUpEventHandler _keyUpEvent;

        public event KeyUpEventHandler KeyUpEvent
        {
            add { _keyUpEvent += value; }
            remove { _keyUpEvent -= value; }
        }

        #endregion

        #region virtualKey

        /// <summary>
        /// Builds a NumPad key. Only the center label shows and it fills the control; the key has
        /// no function character.
        /// </summary>
        public VirtualKey(string key)
        {
            this.DoubleBuffered = true;

            InitializeKeyLabels(KeyboardType.NumPad);

            InitializeComponent();

            SetKeyColor(keyStatusNomal);

            // A null key leaves _centerKey as "", so the top-left text is empty too.
            if (key != null)
            {
                _centerKey = key;
                _centerLabel.Text = _centerKey;
            }
            else
            {
                _centerLabel.Text = "";
            }
            // Tool and lock keys report their top-left text, so it holds the key's name as well.
            _topLeftKey = _centerKey;
            _topLeftLabel.Text = _topLeftKey;

            _topRightKey = "";
            _topRightLabel.Text = _topRightKey;

            _funcKey = "";

            // Wiring is deferred to Load, so hover, press and resize handling start only once the
            // control is loaded.
            this.Load += VirtualKey_Load;

        }

        /// <summary>
        /// Builds a CharKeyboard key with corner labels. A null argument leaves its field "" and
        /// its label empty; a null or omitted funcKey means no function character.
        /// </summary>
        public VirtualKey(string topLeftKey, string topRightKey, string centerKey, string funcKey = null)
        {
            this.DoubleBuffered = true;

            InitializeKeyLabels(KeyboardType.CharKeyboard);

            InitializeComponent();

            SetKeyColor(keyStatusNomal);

            if (topLeftKey != null)
            {
                _topLeftKey = topLeftKey;
                _topLeftLabel.Text = _topLeftKey;
            }
            else
            {
                _topLeftLabel.Text = "";
            }

            if (topRightKey != null)
            {
                _topRightKey = topRightKey;
                _topRightLabel.Text = _topRightKey;
            }
            else
            {
                _topRightLabel.Text = "";
            }

            if (centerKey != null)
            {
                _centerKey = centerKey;
                _centerLabel.Text = _centerKey;
            }
            else
            {
                _centerLabel.Text = "";
            }

            if (funcKey != null)
            {
                _funcKey = funcKey;
            }

            this.Load += VirtualKey_Load;
        }

        /// <summary>
        /// Enter and Leave are also hooked on the labels, since the labels cover most of the key.
        /// Press, release and click are hooked only on the control itself; presses on a label
        /// arrive through CustomLabel and KeyPenEvent instead.
        /// </summary>
        void VirtualKey_Load(object sender, System.EventArgs e)
        {
            this.Resize += VirtualKey_Resize;

            this.MouseLeave += VirtualKey_MouseLeave;
            _topLeftLabel.MouseLeave += VirtualKey_MouseLeave;
            _topRightLabel.MouseLeave += VirtualKey_MouseLeave;
            _centerLabel.MouseLeave += VirtualKey_MouseLeave;

            this.MouseEnter += VirtualKey_MouseEnter;
            _topLeftLabel.MouseEnter += VirtualKey_MouseEnter;
            _topRightLabel.MouseEnter += VirtualKey_MouseEnter;
            _centerLabel.MouseEnter += VirtualKey_MouseEnter;

            this.MouseUp += VirtualKey_MouseUp;
            this.MouseDown += VirtualKey_MouseDown;
            this.MouseClick += VirtualKey_MouseClick;

        }

        /// <summary>
        /// Label geometry suits the 191x160 size set in InitializeComponent. A NumPad key hides
        /// both corner labels and docks the center label to fill the key at 14 point. Otherwise the
        /// center label is anchored on all four sides below the top row.
        /// </summary>
        private void InitializeKeyLabels(KeyboardType keyboarType)
        {
            this._centerLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this._centerLabel.BackColor = System.Drawing.Color.Transparent;
            this._centerLabel.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._centerLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this._centerLabel.Location = new System.Drawing.Point(0, 69);
            this._centerLabel.Name = "centerLabel";
            this._centerLabel.Size = new System.Drawing.Size(191, 91);
            this._centerLabel.TabIndex = 5;
            // The "Enter" texts are placeholders; both constructors overwrite every label's text
            // afterwards.
            this._centerLabel.Text = "Enter";
            this._centerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // topRigthLabel
            // 
            this._topRightLabel.AutoSize = true;
            this._topRightLabel.BackColor = System.Drawing.Color.Transparent;
            this._topRightLabel.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._topRightLabel.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this._topRightLabel.Location = new System.Drawing.Point(106, 0);
            this._topRightLabel.Name = "topRigthLabel";
            this._topRightLabel.Size = new System.Drawing.Size(80, 37);
            this._topRightLabel.TabIndex = 4;
            this._topRightLabel.Text = "Enter";
            this._topRightLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // topLeftLabel
            // 
            this._topLeftLabel.AutoSize = true;
            this._topLeftLabel.BackColor = System.Drawing.Color.Transparent;
            this._topLeftLabel.Font = new System.Drawing.Font("맑은 고딕", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this._topLeftLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this._topLeftLabel.Location = new System.Drawing.Point(0, 0);
            this._topLeftLabel.Name = "topLeftLabel";
            this._topLeftLabel.Size = new System.Drawing.Size(80, 37);
            this._topLeftLabel.TabIndex = 3;
            this._topLeftLabel.Text = "Enter";

            if (keyboarType == KeyboardType.NumPad)
            {
                _topLeftLabel.Hide();
                _topRightLabel.Hide();
                _centerLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                _centerLabel.Font = new System.Drawing.Font("맑은 고딕", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            }
            // Layout is suspended while the three labels are added, and resumed without forcing an
            // immediate layout pass.
            this.SuspendLayout();
            this.Controls.Add(this._centerLabel);
            this.Controls.Add(this._topRightLabel);
            this.Controls.Add(this._topLeftLabel);
            this.ResumeLayout(false);
        }

        void VirtualKey_MouseDown(object sender, MouseEventArgs e)
        {
            _keyDown = true;
            SetKeyColor(keyStatsuDown);
        }

        /// <summary>
        /// KeyUpEvent fires on every release, before the colour is restored, even when no press
        /// came first. A latched lock key goes back to the down colour; every other key goes back
        /// to normal.
        /// </summary>
        void VirtualKey_MouseUp(object sender, MouseEventArgs e)
        {
            if (_keyUpEvent != null)
            {
                string key = GetCurrentKey();
                _keyUpEvent(key, _virtualKeyType);
            }

            _keyDown = false;

            if (_virtualKeyType == VirtualKeyType.LockKey)
            {
                if (_keyLockDown)
                {
                    SetKeyColor(keyStatsuDown);
                }
                else
                {
                    SetKeyColor(keyStatusNomal);
                }
            }
            else
            {
                SetKeyColor(keyStatusNomal);
            }
        }

        void VirtualKey_MouseEnter(object sender, System.EventArgs e)
        {
            // A latched lock key keeps its down colour rather than taking the hover colour.
            if (_virtualKeyType != VirtualKeyType.LockKey || _keyLockDown == false)
                SetKeyColor(keyStatusHighlight);
        }

        void VirtualKey_MouseLeave(object sender, System.EventArgs e)
        {
            // Likewise, leaving does not clear the down colour of a latched lock key.
            if (_virtualKeyType != VirtualKeyType.LockKey || _keyLockDown == false)
                SetKeyColor(keyStatusNomal);
        }

        void VirtualKey_Resize(object sender, System.EventArgs e)
        {
            SetKeyLabelsPosition();
        }

        /// <summary>
        /// A click shows the down colour and raises KeyDownEvent. The KeyPenEvent path runs it just
        /// before MouseUp, so a KeyDownEvent is followed at once by a KeyUpEvent.
        /// </summary>
        void VirtualKey_MouseClick(object sender, MouseEventArgs e)
        {
            // The latch flips on each click, so two clicks leave it unlatched. MouseUp then paints
            // from the new value.
            if (_virtualKeyType == VirtualKeyType.LockKey)
            {
                if (_keyLockDown)
                {
                    _keyLockDown = false;
                }
                else
                {
                    _keyLockDown = true;
                }
            }

            SetKeyColor(keyStatsuDown);

            if (_keyDownEvent != null)
            {
                string key = GetCurrentKey();
                _keyDownEvent(key, _virtualKeyType);
            }
        }

        /// <summary>
        /// Tool and lock keys report their top-left text. Number and special keys report the
        /// function character when the Func lock is on and one exists, and the center text
        /// otherwise. Character keys report the top-left text in English and the center text in
        /// Korean. Any other type gives "". The fields are read, not the labels, so a Shift or Caps
        /// capital on the label does not change the string.
        /// </summary>
        private string GetCurrentKey()
        {
            string key = "";
            if (_virtualKeyType == VirtualKeyType.LockKey || _virtualKeyType == VirtualKeyType.ToolKey)
            {
                key = _topLeftKey;
            }
            else if (_virtualKeyType == VirtualKeyType.NumberKey || _virtualKeyType == VirtualKeyType.SpecialCharKey)
            {
                if (Util.HasFlag(_keyLocks, KeyLocks.Func) && _funcKey != "")
                {
                    key = _funcKey;
                }
                else
                {
                    key = _centerKey;
                }
            }
            else if (_virtualKeyType == VirtualKeyType.CharKey)
            {
                if(_ime == IME.english)
                {
                    key = _topLeftKey;
                }
                else if (_ime == IME.korean)
                {
                    key = _centerKey;
                }
            }
            return key;
        }

        #endregion

        #region FunctionKey

        /// <summary>
        /// Stores the lock set and restyles the key at once.
        /// </summary>
        public void LockKeyDownEvent(KeyLocks keyLocks)
        {
            _keyLocks = keyLocks;
            SetKeyLockStatus();
        }

        private IME _ime;
        /// <summary>
        /// Only stored. It changes the string of the next character-key event, but not the labels.
        /// </summary>
        public void IMEKeyDownEvent(IME ime)
        {
            _ime = ime;
        }

        /// <summary>
        /// Resets the colour of every key whose current string differs from key, using the same
        /// rule as MouseLeave. A matching key keeps its state.
        /// </summary>
        public void VirtualKeyUpEvent(string key)
        {
            string checkKey = this.GetCurrentKey();
            if (checkKey != key)
            {
                VirtualKey_MouseLeave(this, null);
            }
        }

        /// <summary>
        /// Special, tool and lock keys labelled "Shift" or "Alt" set their latch and colour from
        /// the matching flag. For every other type the top-left label follows the locks: Shift
        /// gives capitals and bold on both corner labels, and Caps alone gives a capital in regular
        /// weight.
        /// </summary>
        private void SetKeyLockStatus()
        {
            if (_virtualKeyType == VirtualKeyType.SpecialCharKey || _virtualKeyType == VirtualKeyType.ToolKey || _virtualKeyType == VirtualKeyType.LockKey)
            {
                #region ShiftEvent
                if (_topLeftLabel.Text == "Shift")
                {
                    if (Util.HasFlag(_keyLocks, KeyLocks.ShiftKey))
                    {
                        _keyLockDown = true;
                        SetKeyColor(keyStatsuDown);
                    }
                    else
                    {
                        _keyLockDown = false;
                        SetKeyColor(keyStatusNomal);
                    }
                }
                #endregion
                #region AltEvent
                else if (_topLeftLabel.Text == "Alt")
                {
                    if (Util.HasFlag(_keyLocks, KeyLocks.AltKey))
                    {
                        _keyLockDown = true;
                        SetKeyColor(keyStatsuDown);
                    }
                    else
                    {
                        _keyLockDown = false;
                        SetKeyColor(keyStatusNomal);
                    }
                }
                #endregion
            }
            else
            {
                // Resetting to lower case and regular weight first makes the result depend only on
                // the current flags, not on earlier calls.
                _topLeftLabel.Text = _topLeftLabel.Text.ToLower();
                _topLeftLabel.Font = new Font(_topLeftLabel.Font, FontStyle.Regular);
                _topRightLabel.Font = new Font(_topRightLabel.Font, FontStyle.Regular);
                if (Util.HasFlag(_keyLocks, KeyLocks.ShiftKey))
                {
                    _topLeftLabel.Text = _topLeftLabel.Text.ToUpper();
                    _topLeftLabel.Font = new Font(_topLeftLabel.Font, FontStyle.Bold);
                    _topRightLabel.Font = new Font(_topRightLabel.Font, FontStyle.Bold);
                }
                if (Util.HasFlag(_keyLocks, KeyLocks.Caps))
                {
                    _topLeftLabel.Text = _topLeftLabel.Text.ToUpper();
                }
            }
            // Only keys that have a function character swap their labels when the Func lock
            // changes; tool and lock keys never do.
            if (_funcKey != "" && _virtualKeyType != VirtualKeyType.ToolKey && _virtualKeyType != VirtualKeyType.LockKey)
            {
                // With Func on, only the function character shows in the center. With Func off,
                // the corner labels come back and the center shows its normal text.
                if (Util.HasFlag(_keyLocks, KeyLocks.Func))
                {
                    this._topLeftLabel.Hide();
                    this._topRightLabel.Hide();
                    _centerLabel.Text = _funcKey;
                }
                else
                {
                    this._topLeftLabel.Show();
                    this._topRightLabel.Show();

                    _centerLabel.Text = _centerKey;
                }
            }
        }

        /// <summary>
        /// Pins the top-right label to the right edge and puts the center label below the top row.
        /// For example, a 191-wide key with an 80-wide top-right label puts that label at x = 111.
        /// </summary>
        private void SetKeyLabelsPosition()
        {
            _topRightLabel.SetBounds(this.Bounds.Width - _topRightLabel.Width, 0, _topRightLabel.Width, _topRightLabel.Height);
            _centerLabel.SetBounds(0, _topLeftLabel.Height, this.Bounds.Width, this.Bounds.Height - _topLeftLabel.Height);
        }

        #endregion

        #region KeyColor

        /// <summary>
        /// Maps a status code to the background and the three label colours.
        /// </summary>
        private void SetKeyColor(int status)
        {
            Color backColor = Color.Transparent;
            Color topLeftLabelColor = Color.Transparent;
            Color topRightLabelColor = Color.Transparent;
            Color centerLabelColor = Color.Transparent;

            if (status == keyStatusNomal)
            {
                backColor = Color.FromArgb(64, 64, 64);
                topLeftLabelColor = Color.White;
                topRightLabelColor = Color.DeepSkyBlue;
                centerLabelColor = Color.White;
            }
            else if (status == keyStatusHighlight)
            {
                backColor = Color.LightGray;
                topLeftLabelColor = Color.Black;
                topRightLabelColor = Color.Black;
                centerLabelColor = Color.Black;
            }
            else if (status == keyStatsuDown)
            {
                backColor = Color.DeepSkyBlue;
                topLeftLabelColor = Color.White;
                topRightLabelColor = Color.White;
                centerLabelColor = Color.White;
            }

            this.BackColor = backColor;
            _topLeftLabel.ForeColor = topLeftLabelColor;
            _topRightLabel.ForeColor = topRightLabelColor;
            _centerLabel.ForeColor = centerLabelColor;
        }

        #endregion

        #region filter reference eform_tablet 2012.07.06

        /// <summary>
        /// Turns label input into the control's mouse handlers, passing null arguments, which those
        /// handlers do not read. PenClick raises a click only after a recorded press, then always a
        /// release. PenMove works like leaving the key.
        /// </summary>
        public void KeyPenEvent(PenEvent e)
        {
            switch (e)
            {
                case PenEvent.PenDown:
                    VirtualKey_MouseDown(this, null);
                    break;
                case PenEvent.PenClick:
                    if (_keyDown == true)
                    {
                        VirtualKey_MouseClick(this, null);
                    }
                    VirtualKey_MouseUp(this, null);
                    break;
                case PenEvent.PenMove:
                    VirtualKey_MouseLeave(this, null);
                    break;
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the component container when there is one. The labels are child controls and go
        /// with the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Sets the 191x160 size that the label geometry in InitializeKeyLabels assumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // VirtualKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.Name = "VirtualKey";
            this.Size = new System.Drawing.Size(191, 160);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
