/*
 * One on-screen key of a virtual keyboard or numpad, drawn as a UserControl with up to three
 * labels (top-left, top-right, center) and reporting presses through KeyDownEvent and KeyUpEvent.
 * A constructor builds the labels, runs InitializeComponent, paints the normal colors and stores
 * the key strings; mouse and resize handlers are attached in VirtualKey_Load and, for the
 * four-string constructor, removed on Disposed. The owning keyboard pushes shared state in through
 * LockKeyDownEvent (lock flags) and IMEKeyDownEvent (input language), and can drive the key with
 * KeyPenEvent, which reuses the mouse handlers. GetCurrentKey combines VirtualKeyType, the IME
 * value and the lock flags to choose which stored string an event carries, while SetKeyColor
 * paints one of three states and a latched lock key keeps its down color.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.VirtualKeyboard
{
    //키보드 입력 타입
    /*
     * SYMBOL 
     * ~ ! @ # % ^ & * ( ) { } _ + - / . , < > ? | ; : " ' = []
       */
    //CharKeyboard ==> [q] Shift--[Q]
    //                 [!] 한/영---[Q]
    //NumPad ==> [9]

    internal class VirtualKey : UserControl
    {
        #region 멤버변수    
        /// <summary>
        /// Status codes passed to SetKeyColor; a value other than these three leaves the background
        /// and all label colors transparent.
        /// </summary>
        const int keyStatusNomal = 0;
        const int keyStatusHighlight = 1;
        const int keyStatsuDown = 2;
        bool _bigKey;
        VirtualKeyType _virtualKeyType;

        /// <summary>
        /// Set on mouse down and cleared on mouse up; KeyPenEvent checks it so a pen click only
        /// counts as a key press when a pen down came first.
        /// </summary>
        bool _keyDown;
        /// <summary>
        /// Latch state of a lock key, toggled by each click and also overwritten by
        /// SetSpecialKeyLockStatus from the shared flags; while it is true, hover and leave do not
        /// repaint the key.
        /// </summary>
        bool _keyLockDown;
        /// <summary>
        /// Holds whatever IMEKeyDownEvent last set; until then it is the enum's zero value, and
        /// GetCurrentKey reads it only for CharKey keys.
        /// </summary>
        IME _ime;
        /// <summary>
        /// Flag set of the keyboard's lock keys as last passed to LockKeyDownEvent; tested with
        /// Util.HasFlag.
        /// </summary>
        KeyLocks _keyLocks;

        private System.ComponentModel.IContainer components;
        
        CustomLabel _centerLabel = new CustomLabel();
        CustomLabel _topRightLabel = new CustomLabel();
        CustomLabel _topLeftLabel = new CustomLabel();

        /// <summary>
        /// These four strings are never null, because SetVirtualKeyValues turns null into "". An
        /// empty _funcKey means the key has no function alternative, and both GetCurrentKey and
        /// SetFuncKeyLock then keep the center string.
        /// </summary>
        string _topLeftKey = string.Empty;
        string _topRightKey = string.Empty;
        string _centerKey = string.Empty;
        string _funcKey = string.Empty;
        #endregion

        #region 속성
        public bool BigKey
        {
            get { return _bigKey; }
            set
            {
                _bigKey = value;
            }
        }

        public VirtualKeyType VirtualKeyType
        {
            get { return _virtualKeyType; }
            set
            {
                _virtualKeyType = value;
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// Raised from the click handler with the string GetCurrentKey resolves at that moment and
        /// this key's type.
        /// </summary>
        public delegate void KeyDownEventHandler(string key, VirtualKeyType keyType);
        event KeyDownEventHandler _keyDownEvent;
        public event KeyDownEventHandler KeyDownEvent
        {
            add { _keyDownEvent += value; }
            remove { _keyDownEvent -= value; }
        }

        /// <summary>
        /// Raised on mouse up, before the key is repainted, with the same resolved string.
        /// </summary>
        public delegate void KeyUpEventHandler(string key, VirtualKeyType keyType);
        event KeyUpEventHandler _keyUpEvent;
        public event KeyUpEventHandler KeyUpEvent
        {
            add { _keyUpEvent += value; }
            remove { _keyUpEvent -= value; }
        }
        #endregion

        #region 생성자
        /// <summary>
        /// Builds a numpad key: only the center string is stored, the corner labels are hidden and
        /// the center label fills the control, while top-left, top-right and func become empty.
        /// </summary>
        public VirtualKey(string key)
        {
            DoubleBuffered = true;
            // Labels are added before InitializeComponent, which then sets the control's 191x160
            // size and its background.
            InitializeKeyLabels(KeyboardType.NumPad);
            InitializeComponent();

            SetKeyColor(keyStatusNomal);
            SetVirtualKeyValues(null, null, key, null);

            // Mouse and resize handlers are attached in VirtualKey_Load, so they start working
            // once the control loads rather than at construction.
            Load += new EventHandler(VirtualKey_Load);
        }

        /// <summary>
        /// Builds a character key with all three labels visible; funcKey is stored but shown only
        /// when the Func flag is set.
        /// </summary>
        public VirtualKey(string topLeftKey, string topRightKey, string centerKey, string funcKey)
        {
            DoubleBuffered = true;
            InitializeKeyLabels(KeyboardType.CharKeyboard);
            InitializeComponent();

            SetKeyColor(keyStatusNomal);
            SetVirtualKeyValues(topLeftKey, topRightKey, centerKey, funcKey);

            Load += new EventHandler(VirtualKey_Load);
            // Paired with the subscriptions made in VirtualKey_Load so that every handler attached
            // there is detached again.
            Disposed += new EventHandler(VirtualKey_Disposed);
        }

        /// <summary>
        /// 키패드의 부품으로 사용되는 버튼이 종료 될 때 일어나는 이벤트이다.
        /// 이벤트 핸들러의 연속적인 생성에 따른 부담감을 줄이기 위해서
        /// 종료 때 핸들러를 강제로 제거 해준다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VirtualKey_Disposed(object sender, EventArgs e)
        {
            // Removal works with new delegate instances because delegates compare equal when their
            // target and method match.
            this.Resize -= new EventHandler(VirtualKey_Resize);
            this.MouseLeave -= new EventHandler(VirtualKey_MouseLeave);

            _topLeftLabel.MouseLeave -= new EventHandler(VirtualKey_MouseLeave);
            _topRightLabel.MouseLeave -= new EventHandler(VirtualKey_MouseLeave);
            _centerLabel.MouseLeave -= new EventHandler(VirtualKey_MouseLeave);

            this.MouseEnter -= new EventHandler(VirtualKey_MouseEnter);
            _topLeftLabel.MouseEnter -= new EventHandler(VirtualKey_MouseEnter);
            _topRightLabel.MouseEnter -= new EventHandler(VirtualKey_MouseEnter);
            _centerLabel.MouseEnter -= new EventHandler(VirtualKey_MouseEnter);

            this.MouseUp -= new MouseEventHandler(VirtualKey_MouseUp);
            this.MouseDown -= new MouseEventHandler(VirtualKey_MouseDown);
            this.MouseClick -= new MouseEventHandler(VirtualKey_MouseClick);
        }

        void VirtualKey_Load(object sender, EventArgs e)
        {
            Resize += new EventHandler(VirtualKey_Resize);
            this.MouseLeave += new EventHandler(VirtualKey_MouseLeave);

            _topLeftLabel.MouseLeave += new EventHandler(VirtualKey_MouseLeave);
            _topRightLabel.MouseLeave += new EventHandler(VirtualKey_MouseLeave);
            _centerLabel.MouseLeave += new EventHandler(VirtualKey_MouseLeave);

            this.MouseEnter += new EventHandler(VirtualKey_MouseEnter);
            _topLeftLabel.MouseEnter += new EventHandler(VirtualKey_MouseEnter);
            _topRightLabel.MouseEnter += new EventHandler(VirtualKey_MouseEnter);
            _centerLabel.MouseEnter += new EventHandler(VirtualKey_MouseEnter);

            this.MouseUp += new MouseEventHandler(VirtualKey_MouseUp);
            this.MouseDown += new MouseEventHandler(VirtualKey_MouseDown);
            this.MouseClick += new MouseEventHandler(VirtualKey_MouseClick);
        }
        #endregion

        /// <summary>
        /// 키패드에서 보여지는 문자가 표시되는 Label의 정보를 초기화 한다.
        /// </summary>
        /// <param name="keyboarType">Label정보</param>
        private void InitializeKeyLabels(KeyboardType keyboarType)
        {
            // These positions and sizes are only the starting layout; SetKeyLabelsPosition
            // recomputes the top-right and center bounds on every resize.
            _centerLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                   | AnchorStyles.Left)
                   | AnchorStyles.Right));
            _centerLabel.BackColor = Color.Transparent;
            _centerLabel.Font = new Font("맑은 고딕", 11.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            _centerLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            _centerLabel.Location = new System.Drawing.Point(0, 69);
            _centerLabel.Name = "centerLabel";
            _centerLabel.Size = new System.Drawing.Size(191, 91);
            _centerLabel.TabIndex = 5;
            // Text set here is replaced by SetVirtualKeyValues right after construction.
            _centerLabel.Text = "Enter";
            _centerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            _topRightLabel.AutoSize = true;
            _topRightLabel.BackColor = Color.Transparent;
            _topRightLabel.Font = new Font("맑은 고딕", 11.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            _topRightLabel.ForeColor = System.Drawing.Color.DeepSkyBlue;
            _topRightLabel.Location = new System.Drawing.Point(106, 0);
            _topRightLabel.Name = "topRigthLabel";
            _topRightLabel.Size = new System.Drawing.Size(80, 37);
            _topRightLabel.TabIndex = 4;
            _topRightLabel.Text = "Enter";
            _topRightLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;

            _topLeftLabel.AutoSize = true;
            _topLeftLabel.BackColor = Color.Transparent;
            _topLeftLabel.Font = new Font("맑은 고딕", 11.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            _topLeftLabel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            _topLeftLabel.Location = new System.Drawing.Point(0, 0);
            _topLeftLabel.Name = "topLeftLabel";
            _topLeftLabel.Size = new System.Drawing.Size(80, 37);
            _topLeftLabel.TabIndex = 3;
            _topLeftLabel.Text = "Enter";

            // A numpad key shows only its center character, docked to fill and in a larger
            // 14-point font.
            if (keyboarType == KeyboardType.NumPad)
            {

                _topLeftLabel.Hide();
                _topRightLabel.Hide();
                _centerLabel.Dock = DockStyle.Fill;
                _centerLabel.Font = new Font("맑은 고딕", 14.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(129)));
            }

            // The three labels are added inside one suspended layout pass, center first.
            this.SuspendLayout();

            this.Controls.Add(_centerLabel);
            this.Controls.Add(_topRightLabel);
            this.Controls.Add(_topLeftLabel);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// 키패드  각 부분마다 나타나는 문자에 해당하는 값을 초기화 한다.
        /// </summary>
        /// <param name="topLeftKey">키패드 좌측 상단에 위치 할 문자</param>
        /// <param name="topRightKey">키패드 우측 상단에 위치 할 문자</param>
        /// <param name="centerKey">키패드 중앙에 위치 할 문자</param>
        ///<param name="funcKey">FUNC KEY가 눌렸을 때 입력 될 문자</param>
        private void SetVirtualKeyValues(string topLeftKey, string topRightKey, string centerKey, string funcKey)
        {
            // Each null argument becomes "" for both the stored string and the label text, so
            // later comparisons against "" and calls such as ToUpper never see null.
            if (topLeftKey != null)
            {
                _topLeftKey = topLeftKey;
                _topLeftLabel.Text = _topLeftKey;
            }
            else
            {
                _topLeftKey = "";
                _topLeftLabel.Text = "";
            }

            if (topRightKey != null)
            {
                _topRightKey = topRightKey;
                _topRightLabel.Text = _topRightKey;
            }
            else
            {
                _topRightKey = "";
                _topRightLabel.Text = "";
            }

            if (centerKey != null)
            {
                _centerKey = centerKey;
                _centerLabel.Text = _centerKey;
            }
            else
            {
                _centerKey = "";
                _centerLabel.Text = "";
            }

            // The func string is not shown here; SetFuncKeyLock swaps it into the center label
            // when the Func flag is set.
            if (funcKey != null)
            {
                _funcKey = funcKey;
            }
            else
            {
                _funcKey = "";
            }

        }

        /// <summary>
        /// 가상 키패드의 크기가 변경 될 때 발생하는 이벤트이다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VirtualKey_Resize(object sender, EventArgs e)
        {
            SetKeyLabelsPosition();
        }

        /// <summary>
        /// 가상 키패드에 나타나는 문자들의 위치를 잡는다.
        /// </summary>
        private void SetKeyLabelsPosition()
        {
            // Right-aligns the auto-sized top-right label and puts the center label under the
            // top-left label's height. Example: a 191x160 key with a 30-wide top-right label and a
            // 20-high top-left label gives the top-right label x = 161 and the center label bounds
            // (0, 20, 191, 140).
            _topRightLabel.SetBounds(this.Bounds.Width - _topRightLabel.Width, 0, _topRightLabel.Width, _topRightLabel.Height);
            _centerLabel.SetBounds(0, _topLeftLabel.Height, this.Bounds.Width, this.Bounds.Height - _topLeftLabel.Height);
        }

        /// <summary>
        /// 가상  키패드에 마우스가 클릭 될 때 발생하는 이벤트이다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VirtualKey_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed look shown as soon as the button goes down; the key string is only sent on
            // click.
            _keyDown = true;

            SetKeyColor(keyStatsuDown);
        }

        /// <summary>
        /// 가상 키패드를 올렸을 때 발생하는 이벤트이다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VirtualKey_MouseUp(object sender, MouseEventArgs e)
        {
            // The key-up string is resolved and sent before _keyDown is cleared and the color
            // reset.
            if (_keyUpEvent != null)
            {
                string key = GetCurrentKey();
                _keyUpEvent(key, _virtualKeyType);
            }

            _keyDown = false;

            // A latched lock key keeps the down color after release, while every other key, or an
            // unlatched lock key, goes back to normal.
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

        /// <summary>
        /// 가상키패드에 마우스가 위치하였을 때 발생하는 이벤트이다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VirtualKey_MouseEnter(object sender, EventArgs e)
        {
            // Hover highlight is skipped for a latched lock key so its down color stays visible.
            if (!(_virtualKeyType == VirtualKeyType.LockKey && _keyLockDown)) SetKeyColor(keyStatusHighlight);
        }

        /// <summary>
        /// 가상 키패드에 마우스가 나갔을 때 발생하는 이벤트이다.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VirtualKey_MouseLeave(object sender, EventArgs e)
        {
            if (!(_virtualKeyType == VirtualKeyType.LockKey && _keyLockDown)) SetKeyColor(keyStatusNomal);
        }

        /// <summary>
        /// 가상 키패트 클릭 될 때 발생하는 이벤트 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void VirtualKey_MouseClick(object sender, MouseEventArgs e)
        {
            // Lock keys flip their latch before the event fires, so handlers of KeyDownEvent see
            // the new state through the key string and type.
            if (_virtualKeyType == VirtualKeyType.LockKey)
            {
                if (_keyLockDown)
                {
                    _keyLockDown = false;
                }
                else _keyLockDown = true;
            }

            // Always paints the down color here; the MouseUp that follows decides the final color
            // from the latch.
            SetKeyColor(keyStatsuDown);

            if (_keyDownEvent != null)
            {
                string key = GetCurrentKey();

                _keyDownEvent(key, _virtualKeyType);
            }
        }

        /// <summary>
        /// 현재 키가 가진 입력 문자를 리턴해준다.
        /// 입력 모드에 따라 다른 문자가 입력된다.
        /// (예를 들어 Char Type, Num Type 따라 각각 다른 문자가 입력된다.)
        /// </summary>
        /// <returns>현재 키의 입력 문자</returns>
        private string GetCurrentKey()
        {
            string key = "";
            // Lock and tool keys always report their top-left string. Number and special-character
            // keys report _funcKey when the Func flag is set and it is non-empty, or else the
            // center string. Example: center "1", func "F1", Func set gives "F1", and with func ""
            // it gives "1". Any other key type returns "".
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
                // A character key reports top-left in english mode and center in kor mode, and ""
                // for any other IME value. The stored string is returned, not the label text, so
                // the uppercase that Shift or Caps puts on the label does not reach the event.
                if (_ime == IME.english) key = _topLeftKey;
                else if (_ime == IME.kor) key = _centerKey;
            }

            return key;
        }
        #region 입력 메소드

        /// <summary>
        /// Lock Key의 Down이 발생 했을 때 수행할 메소드이다.
        /// 키패드는 S, C키가 눌렸을 때 가지는 상태를 Enum에서 확인 후
        /// 상태에 따른 뷰를 변경해준다.
        /// </summary>
        /// <param name="keyLocks">S, C키의 상태를 나타내는 enum변수</param>
        public void LockKeyDownEvent(KeyLocks keyLocks)
        {
            // Stores the new flags and refreshes labels, fonts and lock latch from them.
            _keyLocks = keyLocks;
            SetKeyLockStatus();
        }

        /// <summary>
        /// 한/영키가 눌렸을 때 수행할 메소드이다.
        /// </summary>
        /// <param name="ime">한/영키 상태를 나타내는 enum변수</param>
        public void IMEKeyDownEvent(IME ime)
        {
            // Only stores the mode; nothing is repainted, and the next GetCurrentKey uses it.
            _ime = ime;
        }

        /// <summary>
        /// 키패드 사용에서, 리모컨으로 키를 선택하였을 때 수행할 메소드이다.
        /// </summary>
        /// <param name="key">리모컨으로 선택한 키의 값</param>
        public void VirtualKeyUpEvent(string key)
        {
            // Called for keys other than the one chosen by remote; a key whose string differs is
            // repainted as normal (unless it is a latched lock key), and the matching key is left
            // as is.
            if (GetCurrentKey() != key) VirtualKey_MouseLeave(this, null);
            else return;

        }
        #endregion

        #region SetKeyColor
        /// <summary>
        /// 현재 키가 Special Key인지 검사한다.
        /// </summary>
        /// <param name="virtualKeyType"></param>
        /// <returns></returns>
        private bool IsSpecialKey(VirtualKeyType virtualKeyType)
        {
            // True for SpecialCharKey, ToolKey and LockKey, judged from the _virtualKeyType field;
            // those keys keep their label case and font in SetKeyLockStatus.
            bool result = false;

            if (_virtualKeyType == VirtualKeyType.SpecialCharKey ||
                _virtualKeyType == VirtualKeyType.ToolKey ||
                _virtualKeyType == VirtualKeyType.LockKey)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// 특수키의 눌림 여부에 따라 뷰를 변경한다.
        /// Special Key는 Shift, Alt가 존재한다.
        /// </summary>
        /// <param name="keyLocks">
        /// 키패드의 S, C, A 키의 상태 정보를 갖는 enum</param>
        private void SetSpecialKeyLockStatus(KeyLocks keyLocks)
        {
            // Syncs the latch with the shared flag, so a Shift or Alt key shows pressed whenever
            // its flag is set, whatever its own clicks did.
            if (Util.HasFlag(_keyLocks, keyLocks))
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

        /// <summary>
        /// Shift Key가 눌렸을 때 그에 따른 키패드 뷰 변경을 수행한다.
        /// </summary>
        private void SetShiftKeyLock()
        {
            // Shift uppercases the top-left label and bolds both corner labels; SetKeyLockStatus
            // has already reset them to lowercase and regular, so clearing Shift restores the
            // plain look.
            if (Util.HasFlag(_keyLocks, KeyLocks.ShiftKey))
            {
                _topLeftLabel.Text = _topLeftLabel.Text.ToUpper();
                _topLeftLabel.Font = new System.Drawing.Font(_topLeftLabel.Font, FontStyle.Bold);
                _topRightLabel.Font = new System.Drawing.Font(_topRightLabel.Font, FontStyle.Bold);
            }
        }

        /// <summary>
        /// CAPS Key가 눌렸을 때 그에 따른 키패드 뷰 변경을 수행한다.
        /// </summary>
        private void SetCapsKeyLock()
        {
            // Caps only uppercases the top-left label, without the bold that Shift adds.
            if (Util.HasFlag(_keyLocks, KeyLocks.Caps))
            {
                _topLeftLabel.Text = _topLeftLabel.Text.ToUpper();
            }
        }

        /// <summary>
        /// FUNC Key가 눌렸을 때 그에 따른 키패드 뷰 변경을 수행한다.
        /// </summary>
        private void SetFuncKeyLock()
        {
            // A key without a func string keeps its labels regardless of the Func flag.
            if (_funcKey == "") return;
            if (Util.HasFlag(_keyLocks, KeyLocks.Func))
            {
                _topLeftLabel.Hide();
                _topRightLabel.Hide();

                _centerLabel.Text = _funcKey;
            }
            else
            {
                _topLeftLabel.Show();
                _topRightLabel.Show();

                _centerLabel.Text = _centerKey;
            }
        }

        /// <summary>
        /// 키패드를 구성하는 모든 버트들의 상태에 따른 뷰 변경을 수행한다.
        /// 상태중 SHIFT, CAPS, FUNC의 상태에 따라서 키패드의 뷰가 변경된다.
        /// </summary>
        private void SetKeyLockStatus()
        {
            // Ordinary keys are reset to lowercase and regular fonts, then Shift, Caps and Func
            // are applied in that order. Example: with Shift and Caps both set, the top-left label
            // ends up uppercase and bold.
            if (!IsSpecialKey(_virtualKeyType))
            {
                _topLeftLabel.Text = _topLeftLabel.Text.ToLower();
                _topLeftLabel.Font = new System.Drawing.Font(_topLeftLabel.Font, FontStyle.Regular);
                _topRightLabel.Font = new System.Drawing.Font(_topRightLabel.Font, FontStyle.Regular);

                SetShiftKeyLock();
                SetCapsKeyLock();
                SetFuncKeyLock();
            }
            else
            {
                // Special keys are identified by their top-left label text; only "Shift" and "Alt"
                // are synced with the lock flags.
                if (_topLeftLabel.Text == "Shift") SetSpecialKeyLockStatus(KeyLocks.ShiftKey);
                else if (_topLeftLabel.Text == "Alt") SetSpecialKeyLockStatus(KeyLocks.AltKey);
                // Special-character keys still swap in their func string under the Func flag.
                if (_virtualKeyType == VirtualKeyType.SpecialCharKey) SetFuncKeyLock();
            }
        }
        #endregion

        /// <summary>
        /// 키가 가진 상태에 따라 키패드의 색상을 변경한다.
        /// </summary>
        /// <param name="status">키가 가진 상태를 정의한 자연수 변수</param>
        private void SetKeyColor(int status)
        {
            // Transparent defaults are what an unknown status paints.
            Color backColor = Color.Transparent;
            Color topLeftColor = Color.Transparent;
            Color topRightColor = Color.Transparent;
            Color centerColor = Color.Transparent;
            if (status == keyStatusNomal)
            {
                backColor = Color.FromArgb(64, 64, 64);
                topLeftColor = Color.White;
                topRightColor = Color.DeepSkyBlue;
                centerColor = Color.White;
            }
            else if (status == keyStatusHighlight)
            {
                backColor = Color.LightGray;
                topLeftColor = Color.Black;
                topRightColor = Color.Black;
                centerColor = Color.Black;
            }
            else if (status == keyStatsuDown)
            {
                backColor = Color.DeepSkyBlue;
                topLeftColor = Color.White;
                topRightColor = Color.White;
                centerColor = Color.White;
            }


            // The background and all three label colors are set together so the key never shows a
            // mix of two states.
            this.BackColor = backColor;
            _topLeftLabel.ForeColor = topLeftColor;
            _topRightLabel.ForeColor = topRightColor;
            _centerLabel.ForeColor = centerColor;

        }

        /// <summary>
        /// 이펜이 발생한 이벤트의 종류를 확인하고 그에따라 키패드의 상태를 변경해준다.
        /// </summary>
        /// <param name="e">이펜에서 발생한 이벤트의 종류</param>
        public void KeyPenEvent(PenEvent e)
        {
            // Pen input is mapped onto the mouse handlers with null event args, which those
            // handlers never read.
            switch (e)
            {
                case PenEvent.PenDown:
                    {
                        VirtualKey_MouseDown(this, null);
                    }
                    break;
                case PenEvent.PenClick:
                    {
                        // A pen click fires the key press only after a pen down set _keyDown, then
                        // runs mouse-up to send the key-up and restore the color.
                        if (_keyDown) VirtualKey_MouseClick(this, null);
                        VirtualKey_MouseUp(this, null);
                    }
                    break;
                case PenEvent.PenMove:
                    {
                        // Moving the pen is treated like leaving the key, which drops the
                        // highlight unless the key is a latched lock key.
                        VirtualKey_MouseLeave(this, null);
                    }
                    break;
                default:
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when there is one, then lets the base class release
            // the control and its child labels.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the 191x160 size that matches the labels' starting layout and the same dark
        /// background that SetKeyColor uses for the normal state.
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
            this.DoubleBuffered = true;
            this.Name = "VirtualKey";
            this.Size = new System.Drawing.Size(191, 160);
            this.ResumeLayout(false);

        }
    }

}
