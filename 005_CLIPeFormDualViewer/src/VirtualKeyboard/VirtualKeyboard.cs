/*
 * Puts an on-screen keyboard on a WinForms UserControl, as either a five-row character layout or a
 * four-row numeric pad, chosen once in the constructor. The keys are VirtualKey controls held row
 * by row in a jagged array, and SetKeysPosition lays them out again whenever the control is
 * resized. Each key reports presses to KeyDownEvent and KeyUpEvent. Those methods toggle modifier
 * flags or the input language and broadcast the new state to every key, or they forward ordinary
 * keys to the public VirtualKeyDown and VirtualKeyUp events. SendMouseDownEvent and
 * SendMouseClickEvent let a caller feed in a point, which is matched against the key bounds and
 * passed on to the key as a pen event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace CLIP.eForm.DualViewer.VirtualKeyboard
{
    public partial class VirtualKeyboard : UserControl
    {
        /// <summary>
        /// Height in pixels kept free above the first row; SetKeysPosition takes it off the control
        /// height before sharing the rest among the rows, and adds it to every row's Y position.
        /// </summary>
        const int YGap = 35;
        
        /// <summary>
        /// Set from the mouse-down position and reset to (0,0) on mouse up, both for real mouse
        /// events and for the synthesized ones.
        /// </summary>
        private Point _mousePoint;
        private KeyboardType _keyboardType;

        /// <summary>
        /// Number of key rows in the active layout, 5 for the character keyboard and 4 for the
        /// numpad; SetKeysPosition divides the usable height by it.
        /// </summary>
        private int _keysRow;
        private VirtualKey[][] _virtualKeys;
        /// <summary>
        /// For each row, how many keys in that row have BigKey set; SetKeysPosition splits the
        /// width left after the normal keys by this count, so a row holding a BigKey key must have
        /// a count above zero here or the division throws.
        /// </summary>
        private int[] _bigKeysInRow;

        /// <summary>
        /// Bit flags for the modifier keys that are toggled on; SetCurrKeyLockStatus flips them and
        /// each key-down passes them on.
        /// </summary>
        private KeyLocks _keyLocks;
        /// <summary>
        /// Every key subscribes to this during initialization, so one raise tells all keys the new
        /// lock state.
        /// </summary>
        private event LockKeyDownEventHandler _lockKeyDownEvent;
        public delegate void LockKeyDownEventHandler(KeyLocks keyLocks);

        /// <summary>
        /// Current input language; the 한/영 key toggles it, and CurrIME can also set it directly,
        /// but setting it through CurrIME does not notify the keys.
        /// </summary>
        private IME _ime;

        /// <summary>
        /// Every key subscribes to this, so switching language updates all keys at once.
        /// </summary>
        private event IMEKeyDownEventHandler _imeKeyDownEvent;
        public delegate void IMEKeyDownEventHandler(IME ime);
        public IME CurrIME
        {
            get { return this._ime; }
            set { this._ime = value; }
        }

        /// <summary>
        /// Backing delegate for the public VirtualKeyDown event; KeyDownEvent raises it for every
        /// key that is neither a lock key nor 한/영.
        /// </summary>
        private event VirtualKeyDownEventHandler _virtualKeyDown;
        public delegate void VirtualKeyDownEventHandler(String key, KeyLocks locks, IME ime);
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public event VirtualKeyDownEventHandler VirtualKeyDown
        {
            add { this._virtualKeyDown += value; }
            remove { this._virtualKeyDown -= value; }
        }

        /// <summary>
        /// Both outside subscribers and every VirtualKey (through VirtualKeyUpEvent) sit on this
        /// delegate, so one key-up reaches all of them.
        /// </summary>
        private event VirtualKeyUpEventHandler _virtualKeyUp;
        public delegate void VirtualKeyUpEventHandler(String key);
        [SuppressMessage("Microsoft.Design", "CA1030:UseEventsWhereAppropriate")]
        public event VirtualKeyUpEventHandler VirtualKeyUp
        {
            add { this._virtualKeyUp += value; }
            remove { this._virtualKeyUp -= value; }
        }

        /// <summary>
        /// InitializeKeys needs _keyboardType, so that field is set first. The Resize handler is
        /// attached only after the keys exist, which means the designer's initial Size does not lay
        /// them out; keys get their bounds on the first resize after construction. If the type
        /// matches neither layout branch, _virtualKeys stays null and that first resize throws in
        /// SetKeysPosition.
        /// </summary>
        public VirtualKeyboard(KeyboardType keyboardType)
        {
            // Double buffering paints off-screen first, which cuts flicker when many key controls
            // redraw.
            this.DoubleBuffered = true;
            this._keyboardType = keyboardType;

            InitializeComponent();
            InitializeKeys();
            Resize += new EventHandler(VirtualKeyboard_Resize);
            MouseDown += new MouseEventHandler(VirtualKeyboard_MouseDown);
            MouseUp += new MouseEventHandler(VirtualKeyboard_MouseUp);
        }

        void VirtualKeyboard_MouseDown(object sender, MouseEventArgs e)
        {
            this._mousePoint = new Point(e.X, e.Y);
        }

        void VirtualKeyboard_MouseUp(object sender, MouseEventArgs e)
        {
            this._mousePoint = new Point(0, 0);
        }

        /// <summary>
        /// Each resize recomputes every key's size and position from the new Bounds, so the layout
        /// always follows the control's current size.
        /// </summary>
        void VirtualKeyboard_Resize(object sender, EventArgs e)
        {
            SetKeysPosition();
        }

        /// <summary>
        /// Only one of the two builders runs; each sets _keysRow, _virtualKeys and _bigKeysInRow,
        /// which SetKeysPosition depends on.
        /// </summary>
        private void InitializeKeys()
        {
            if(this._keyboardType == KeyboardType.CharKeyboard)
            {
                InitializeCharKeys();
            }
            else if (this._keyboardType == KeyboardType.NumPad)
            {
                InitializeNumpadKeys();
            }
        }

        /// <summary>
        /// Builds rows of 15, 15, 13, 12 and 6 keys. Each key is wired to the keyboard's events
        /// right after its row is filled, and all keys are added as child controls at the end. The
        /// strings passed to each VirtualKey are read by that class.
        /// </summary>
        private void InitializeCharKeys()
        {
            this._keysRow = 5;

            this._virtualKeys = new VirtualKey[this._keysRow][];
            // Matches the BigKey flags set below: Back; Tab; Caps and Enter; the two Shift keys;
            // Space.
            this._bigKeysInRow = new int[] { 1, 1, 2, 2, 1 };

            // 첫 번재 키보드 열
            this._virtualKeys[0] = new VirtualKey[15];
            // Esc has no BigKey flag, so it gets the normal column width.
            this._virtualKeys[0][0] = new VirtualKey("Esc");
            this._virtualKeys[0][0].VirtualKeyType = VirtualKeyType.ToolKey;
            this._virtualKeys[0][1] = new VirtualKey("~", null, "`");
            this._virtualKeys[0][1].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][2] = new VirtualKey("!", null, "1", "F1");
            this._virtualKeys[0][2].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][3] = new VirtualKey("@", null, "2", "F2");
            this._virtualKeys[0][3].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][4] = new VirtualKey("#", null, "3", "F3");
            this._virtualKeys[0][4].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][5] = new VirtualKey("$", null, "4", "F4");
            this._virtualKeys[0][5].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][6] = new VirtualKey("%", null, "5", "F5");
            this._virtualKeys[0][6].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][7] = new VirtualKey("^", null, "6", "F6");
            this._virtualKeys[0][7].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][8] = new VirtualKey("&&", null, "7", "F7");
            this._virtualKeys[0][8].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][9] = new VirtualKey("*", null, "8", "F8");
            this._virtualKeys[0][9].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][10] = new VirtualKey("(", null, "9", "F9");
            this._virtualKeys[0][10].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][11] = new VirtualKey(")", null, "0", "F10");
            this._virtualKeys[0][11].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][12] = new VirtualKey("_", null, "-", "F11");
            this._virtualKeys[0][12].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[0][13] = new VirtualKey("+", null, "=", "F12");
            this._virtualKeys[0][13].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[0][14] = new VirtualKey("Back");
            this._virtualKeys[0][14].VirtualKeyType = VirtualKeyType.ToolKey;
            // Back is the only wide key in the first row, which matches the count of 1 for row 0.
            this._virtualKeys[0][14].BigKey = true;

            // Each key listens to the keyboard's lock, IME and key-up broadcasts, and the keyboard
            // listens to the key's own down and up events; the same wiring is repeated for every
            // row so that all keys take part in both directions.
            foreach (VirtualKey virtualKey in this._virtualKeys[0])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            // 두 번째 키보드 열
            this._virtualKeys[1] = new VirtualKey[15];
            this._virtualKeys[1][0] = new VirtualKey("Tab");
            this._virtualKeys[1][0].BigKey = true;
            this._virtualKeys[1][0].VirtualKeyType = VirtualKeyType.ToolKey;
            this._virtualKeys[1][1] = new VirtualKey("q", "ㅃ", "ㅂ");
            this._virtualKeys[1][1].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][2] = new VirtualKey("w", "ㅉ", "ㅈ");
            this._virtualKeys[1][2].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][3] = new VirtualKey("e", "ㄸ", "ㄷ");
            this._virtualKeys[1][3].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][4] = new VirtualKey("r", "ㄲ", "ㄱ");
            this._virtualKeys[1][4].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][5] = new VirtualKey("t", "ㅆ", "ㅅ");
            this._virtualKeys[1][5].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][6] = new VirtualKey("y", null, "ㅛ");
            this._virtualKeys[1][6].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][7] = new VirtualKey("u", null, "ㅕ");
            this._virtualKeys[1][7].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][8] = new VirtualKey("i", null, "ㅑ");
            this._virtualKeys[1][8].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][9] = new VirtualKey("o", "ㅒ", "ㅐ");
            this._virtualKeys[1][9].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][10] = new VirtualKey("p", "ㅖ", "ㅔ");
            this._virtualKeys[1][10].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[1][11] = new VirtualKey("{", null, "[");
            this._virtualKeys[1][11].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[1][12] = new VirtualKey("}", null, "]");
            this._virtualKeys[1][12].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[1][13] = new VirtualKey("|", null, "\\");
            this._virtualKeys[1][13].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            // Del is not marked BigKey, so Tab is the only wide key in this row.
            this._virtualKeys[1][14] = new VirtualKey("Del");
            this._virtualKeys[1][14].VirtualKeyType = VirtualKeyType.ToolKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[1])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            //세번재 키보드 열
            this._virtualKeys[2] = new VirtualKey[13];
            // Caps is typed LockKey, so pressing it toggles the Caps flag in KeyDownEvent and does
            // not raise VirtualKeyDown.
            this._virtualKeys[2][0] = new VirtualKey("Caps");
            this._virtualKeys[2][0].BigKey = true;
            this._virtualKeys[2][0].VirtualKeyType = VirtualKeyType.LockKey;
            this._virtualKeys[2][1] = new VirtualKey("a", null, "ㅁ");
            this._virtualKeys[2][1].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][2] = new VirtualKey("s", null, "ㄴ");
            this._virtualKeys[2][2].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][3] = new VirtualKey("d", null, "ㅇ");
            this._virtualKeys[2][3].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][4] = new VirtualKey("f", null, "ㄹ");
            this._virtualKeys[2][4].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][5] = new VirtualKey("g", null, "ㅎ");
            this._virtualKeys[2][5].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][6] = new VirtualKey("h", null, "ㅗ");
            this._virtualKeys[2][6].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][7] = new VirtualKey("j", null, "ㅓ");
            this._virtualKeys[2][7].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][8] = new VirtualKey("k", null, "ㅏ");
            this._virtualKeys[2][8].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][9] = new VirtualKey("l", null, "ㅣ");
            this._virtualKeys[2][9].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[2][10] = new VirtualKey(":", null, ";");
            this._virtualKeys[2][10].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            // The escaped quote makes this key's first string a single double-quote character.
            this._virtualKeys[2][11] = new VirtualKey("\"",null, "'");
            this._virtualKeys[2][11].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[2][12] = new VirtualKey("Enter");
            this._virtualKeys[2][12].BigKey = true;
            this._virtualKeys[2][12].VirtualKeyType = VirtualKeyType.ToolKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[2])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            //네번재 키보드 열
            this._virtualKeys[3] = new VirtualKey[12];
            // Both Shift keys in this row report the same "Shift" string, so either one toggles
            // the same flag.
            this._virtualKeys[3][0] = new VirtualKey("Shift");
            this._virtualKeys[3][0].BigKey = true;
            this._virtualKeys[3][0].VirtualKeyType = VirtualKeyType.LockKey;
            this._virtualKeys[3][1] = new VirtualKey("z", null, "ㅋ");
            this._virtualKeys[3][1].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][2] = new VirtualKey("x", null, "ㅌ");
            this._virtualKeys[3][2].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][3] = new VirtualKey("c", null, "ㅊ");
            this._virtualKeys[3][3].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][4] = new VirtualKey("v", null, "ㅍ");
            this._virtualKeys[3][4].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][5] = new VirtualKey("b", null, "ㅠ");
            this._virtualKeys[3][5].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][6] = new VirtualKey("n", null, "ㅜ");
            this._virtualKeys[3][6].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][7] = new VirtualKey("m", null, "ㅡ");
            this._virtualKeys[3][7].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][8] = new VirtualKey("<", null, ",");
            this._virtualKeys[3][8].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[3][9] = new VirtualKey(">", null, ".");
            this._virtualKeys[3][9].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[3][10] = new VirtualKey("?", null, "/");
            this._virtualKeys[3][10].VirtualKeyType = VirtualKeyType.SpecialCharKey;
            this._virtualKeys[3][11] = new VirtualKey("Shift");
            this._virtualKeys[3][11].BigKey = true;
            this._virtualKeys[3][11].VirtualKeyType = VirtualKeyType.LockKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[3])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            //다섯번재 키보드 열
            this._virtualKeys[4] = new VirtualKey[6];
            // Func, Ctrl and both Alt keys are LockKey types; like Shift and Caps they only change
            // _keyLocks.
            this._virtualKeys[4][0] = new VirtualKey("Func");
            this._virtualKeys[4][0].VirtualKeyType = VirtualKeyType.LockKey;
            this._virtualKeys[4][1] = new VirtualKey("Ctrl");
            this._virtualKeys[4][1].VirtualKeyType = VirtualKeyType.LockKey;
            this._virtualKeys[4][2] = new VirtualKey("Alt");
            this._virtualKeys[4][2].VirtualKeyType = VirtualKeyType.LockKey;
            this._virtualKeys[4][3] = new VirtualKey("Space");
            this._virtualKeys[4][3].BigKey = true;
            this._virtualKeys[4][3].VirtualKeyType = VirtualKeyType.ToolKey;
            // 한/영 is typed ToolKey, but KeyDownEvent spots it by its text and switches the input
            // language instead of forwarding it.
            this._virtualKeys[4][4] = new VirtualKey("한/영");
            this._virtualKeys[4][4].VirtualKeyType = VirtualKeyType.ToolKey;
            this._virtualKeys[4][5] = new VirtualKey("Alt");
            this._virtualKeys[4][5].VirtualKeyType = VirtualKeyType.LockKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[4])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            // Layout is suspended while all rows are added, so the control does not run a layout
            // pass for each AddRange. Passing false to ResumeLayout skips an immediate layout, and
            // key positions come from SetKeysPosition in any case.
            this.SuspendLayout();

            for (int i = 0; i < this._keysRow; i++)
            {
                this.Controls.AddRange(this._virtualKeys[i]);
            }

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds four rows of three keys each (1-9, then 0, Back and Enter), with the same event
        /// wiring and control adding as the character layout.
        /// </summary>
        private void InitializeNumpadKeys()
        {
            this._keysRow = 4;
            this._virtualKeys = new VirtualKey[this._keysRow][];
            // No numpad key sets BigKey, so SetKeysPosition never divides by these counts for this
            // layout, and every key gets the plain column width.
            this._bigKeysInRow = new int[] { 0, 0, 0, 1 };

            // 첫 번재 키보드 열
            this._virtualKeys[0] = new VirtualKey[3];
            this._virtualKeys[0][0] = new VirtualKey("1");
            this._virtualKeys[0][0].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][1] = new VirtualKey("2");
            this._virtualKeys[0][1].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[0][2] = new VirtualKey("3");
            this._virtualKeys[0][2].VirtualKeyType = VirtualKeyType.NumberKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[0])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            // 두 번째 키보드 열
            this._virtualKeys[1] = new VirtualKey[3];
            this._virtualKeys[1][0] = new VirtualKey("4");
            this._virtualKeys[1][0].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[1][1] = new VirtualKey("5");
            this._virtualKeys[1][1].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[1][2] = new VirtualKey("6");
            this._virtualKeys[1][2].VirtualKeyType = VirtualKeyType.NumberKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[1])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            // 세번재 키보드 열
            this._virtualKeys[2] = new VirtualKey[3];
            this._virtualKeys[2][0] = new VirtualKey("7");
            this._virtualKeys[2][0].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[2][1] = new VirtualKey("8");
            this._virtualKeys[2][1].VirtualKeyType = VirtualKeyType.NumberKey;
            this._virtualKeys[2][2] = new VirtualKey("9");
            this._virtualKeys[2][2].VirtualKeyType = VirtualKeyType.NumberKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[2])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            // 네번재 키보드 열
            this._virtualKeys[3] = new VirtualKey[3];
            this._virtualKeys[3][0] = new VirtualKey("0");
            this._virtualKeys[3][0].VirtualKeyType = VirtualKeyType.NumberKey;
            // Back and Enter are typed CharKey here. KeyDownEvent treats only LockKey and the 한/영
            // text specially, so these keys reach VirtualKeyDown the same way the digits do.
            this._virtualKeys[3][1] = new VirtualKey("Back");
            this._virtualKeys[3][1].VirtualKeyType = VirtualKeyType.CharKey;
            this._virtualKeys[3][2] = new VirtualKey("Enter");
            this._virtualKeys[3][2].VirtualKeyType = VirtualKeyType.CharKey;

            foreach (VirtualKey virtualKey in this._virtualKeys[3])
            {
                _lockKeyDownEvent += new LockKeyDownEventHandler(virtualKey.LockKeyDownEvent);
                _imeKeyDownEvent += new IMEKeyDownEventHandler(virtualKey.IMEKeyDownEvent);
                virtualKey.KeyDownEvent += new VirtualKey.KeyDownEventHandler(KeyDownEvent);
                virtualKey.KeyUpEvent += new VirtualKey.KeyUpEventHandler(KeyUpEvent);
                _virtualKeyUp += new VirtualKeyUpEventHandler(virtualKey.VirtualKeyUpEvent);
            }

            // Same batched add as the character layout: children are added row by row, and the
            // layout pass is deferred.
            this.SuspendLayout();

            for (int i = 0; i < this._keysRow; i++)
            {
                this.Controls.AddRange(this._virtualKeys[i]);
            }

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Splits the control into equal columns and rows, separated by 2-pixel gaps, below the
        /// YGap strip. The character layout uses 16 column units, which gives room for the wider
        /// keys; the numpad uses 3.
        /// </summary>
        private void SetKeysPosition()
        {
            int xGap = 2;
            int columns = 1;

            if (this._keyboardType == KeyboardType.CharKeyboard)
            {
                columns = 16;
            }
            else if (this._keyboardType == KeyboardType.NumPad)
            {
                columns = 3;
            }

            // Integer division drops the remainder. At the designer size of 1579 by 578 with the
            // character layout, (1579 - 2*15) / 16 = 96 pixels per normal key.
            int xWidth = (this.Bounds.Width - xGap * (columns - 1)) / columns;
            // At 578 pixels high with 5 rows, (578 - 35 - 2*4) / 5 = 107 pixels per row.
            int keyHeight = (this.Bounds.Height - YGap - xGap * (this._keysRow - 1)) / this._keysRow;

            for (int i = 0; i < this._virtualKeys.Length; i++)
            {
                VirtualKey[] virtualKeys = this._virtualKeys[i];

                // X is reset for each row, so every row starts at the control's left edge.
                int xPosition = 0;
                for (int j = 0; j < virtualKeys.Length; j++)
                {
                    if (j == 0)
                    {
                        xPosition = 0;
                    }

                    VirtualKey virtualKey = virtualKeys[j];

                    int xSize = xWidth;	// x방향 크기
                    // A wide key takes the row width minus the space used by the normal keys,
                    // shared among the row's wide keys.
                    if (virtualKey.BigKey == true)
                    {
                        // For row 2 of the character layout (13 keys, 2 wide) at width 1579: count
                        // = 11 and temp = 96*11 + 2*10 = 1076, so Caps and Enter each get (1579 -
                        // 1076) / 2 = 251 pixels. For row 4 (6 keys, 1 wide), Space gets 1579 -
                        // (480 + 8) = 1091.
                        int count = virtualKeys.Length
                        - this._bigKeysInRow[i];
                        int temp = xWidth * count + xGap * (count - 1);
                        xSize = (this.Bounds.Width - temp)
                        / this._bigKeysInRow[i];
                    }

                    // The row's Y is its index times the row height plus one gap, offset by YGap;
                    // at the sizes above, row 4 starts at 4*109 + 35 = 471.
                    virtualKey.SetBounds(xPosition, (i * keyHeight) + (i * xGap)
                        + YGap, xSize, keyHeight);
                    // The next key starts one gap after this key's right edge, so wide keys push
                    // the rest of the row to the right.
                    xPosition = xPosition + xSize + xGap;

                }
            }
        }

        /// <summary>
        /// Called by every key on press. Lock keys toggle their flag and broadcast the full flag
        /// set; 한/영 flips the language and broadcasts it. Because of the else chain, neither of
        /// these ever reaches VirtualKeyDown. Every other key is passed to VirtualKeyDown together
        /// with the current locks and language.
        /// </summary>
        public void KeyDownEvent(String key, VirtualKeyType keyType)
        {
            if (keyType == VirtualKeyType.LockKey)
            {
                // The flag is toggled before the broadcast, so listeners always get the state
                // after this press.
                SetCurrKeyLockStatus(key);
                if (this._lockKeyDownEvent != null)
                {
                    this._lockKeyDownEvent(this._keyLocks);
                    return;
                }
            }
            else if (key == "한/영")
            {
                // Any value other than korean switches to korean, so the first press from the
                // enum's default value depends on how IME is ordered.
                if (this._ime == IME.korean)
                {
                    this._ime = IME.english;
                }
                else
                {
                    this._ime = IME.korean;
                }

                if (this._imeKeyDownEvent != null)
                {
                    this._imeKeyDownEvent(this._ime);
                    return;
                }
            }
            else
            {
                String lowerKey = key;
                // An empty key string is dropped, and nothing is raised when VirtualKeyDown has no
                // subscribers.
                if (this._virtualKeyDown != null && (lowerKey != ""))
                {
                    this._virtualKeyDown(lowerKey, this._keyLocks, this._ime);
                }
            }
        }

        /// <summary>
        /// keyType is ignored here. Every key-up, lock keys included, is broadcast by its text to
        /// outside subscribers and to all keys.
        /// </summary>
        public void KeyUpEvent(String key, VirtualKeyType keyType)
        { 
            if (this._virtualKeyUp != null)
            {
                this._virtualKeyUp(key);
            }
        }

        /// <summary>
        /// Each recognized name toggles one flag: when the flag is set, XOR clears it; otherwise OR
        /// sets it. For example, with Shift|Ctrl on, pressing Shift leaves only Ctrl. Any other
        /// string leaves _keyLocks as it was.
        /// </summary>
        private void SetCurrKeyLockStatus(String str)
        {
            if (str.Equals("Shift"))
            {
                if (Util.HasFlag(this._keyLocks, KeyLocks.ShiftKey))
                {
                    this._keyLocks ^= KeyLocks.ShiftKey;
                }
                else 
                {
                    this._keyLocks |= KeyLocks.ShiftKey;
                }
            }
            else if (str.Equals("Ctrl"))
            {
                if (Util.HasFlag(this._keyLocks, KeyLocks.CtrlKey))
                {
                    this._keyLocks ^= KeyLocks.CtrlKey;
                }
                else
                {
                    this._keyLocks |= KeyLocks.CtrlKey;
                }
            }
            else if (str.Equals("Alt"))
            {
                if (Util.HasFlag(this._keyLocks, KeyLocks.AltKey))
                {
                    this._keyLocks ^= KeyLocks.AltKey;
                }
                else
                {
                    this._keyLocks |= KeyLocks.AltKey;
                }        
            }
            else if (str.Equals("Func"))
            {
                if (Util.HasFlag(this._keyLocks, KeyLocks.Func))
                {
                    this._keyLocks ^= KeyLocks.Func;
                }
                else
                {
                    this._keyLocks |= KeyLocks.Func;
                }
            }
            else if (str.Equals("Caps"))
            {
                if (Util.HasFlag(this._keyLocks, KeyLocks.Caps))
                {
                    this._keyLocks ^= KeyLocks.Caps;
                }
                else
                {
                    this._keyLocks |= KeyLocks.Caps;
                }
            }
        }

        /// <summary>
        /// Acts like a left-button press at a point in this control's client coordinates, which are
        /// the same coordinates the child keys' Bounds use. The point is recorded, and the first
        /// key containing it in each row is looked for. The break only leaves the inner loop, so a
        /// match in a later row would replace an earlier one. A point outside every key sends
        /// nothing.
        /// </summary>
        public void SendMouseDownEvent(Point point)
        {
            MouseButtons buttons = MouseButtons.Left;
            // A synthetic left-button press with a click count of 1 and no wheel delta, built so
            // the real mouse-down handler can be reused.
            MouseEventArgs e = new MouseEventArgs(buttons, 1, point.X, point.Y, 0);

            VirtualKeyboard_MouseDown(this, e);
            
            VirtualKey downKey = null;
            foreach(VirtualKey[] keys in _virtualKeys)
            {
                foreach(VirtualKey key in keys)
                {
                    if (key.Bounds.Contains(point) == true)
                    {
                        downKey = key;
                        break;
                    }
                }
            }

            if(downKey != null)
            {
                downKey.KeyPenEvent(PenEvent.PenDown);
            }
        }

        /// <summary>
        /// Ends a synthetic press: it resets the stored point, hit-tests the point the same way
        /// SendMouseDownEvent does, and sends PenClick to the matching key. The mouse-up handler
        /// ignores its arguments, so passing null is enough.
        /// </summary>
        public void SendMouseClickEvent(Point point)
        {
            VirtualKeyboard_MouseUp(this, null);

            VirtualKey clickKey = null;
            foreach (VirtualKey[] keys in _virtualKeys)
            {
                foreach (VirtualKey key in keys)
                {
                    if (key.Bounds.Contains(point) == true)
                    {
                        clickKey = key;
                        break;
                    }
                }
            }

            if (clickKey != null)
            {
                // Only the key under the release point gets the click, even if the press began on
                // a different key.
                clickKey.KeyPenEvent(PenEvent.PenClick);
            }
        }
    }
}
