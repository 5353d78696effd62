/*
 * Hosts an on-screen keyboard control in a topmost, resizable window and turns its key presses
 * into synthetic system keystrokes aimed at whatever window has focus. While the form is shown, a
 * desktop-wide low-level mouse hook catches left-button down and up events inside the form's
 * bounds. It converts them to window-relative points, hands them to the keyboard control and
 * swallows them so no other window sees them; pen input reaches the control through
 * CallWinTabPoint instead. When the control reports a key, the input mode is aligned, modifiers
 * are pressed, the mapped key is tapped, modifiers are released and subscribers are notified. Hook
 * state lives in static fields shared by every instance, and the most recently loaded form
 * receives hooked clicks.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CLIP.eForm.DualViewer.VirtualKeyboard.Win32API;
using static CLIP.eForm.DualViewer.VirtualKeyboard.Win32API.Win32Api;

namespace CLIP.eForm.DualViewer.VirtualKeyboard
{
    public class VirtualKeyboardForm : Form
    {
        private const int WM_SETFOCUS = 0x0007;

        private const int KEYEVENT_KEYDOWN = 0x0000; // Key down flag
        private const int KEYEVENT_EXTENDEDKEY = 0x0001; // Extended key flag
        private const int KEYEVENT_KEYUP = 0x0002; // Key up flag

        private const int WM_IME_COMPOSITION = 0x010F;

        /// <summary>
        /// Used by CreateParams as the entire window style, giving a sizing border.
        /// </summary>
        private const int WS_THICKFRAME = 0x00040000;

        /// <summary>
        /// Static because the static hook callback must reach the control; it stays null until Load
        /// runs.
        /// </summary>
        private static VirtualKeyboard _vrKeyboard = null;
        /// <summary>
        /// Gates IsHookingArea: true from the Shown event until FormClosed, so clicks are only
        /// intercepted while the window is actually displayed.
        /// </summary>
        private static bool _keyboardShow = false;

        private static IntPtr _handle = IntPtr.Zero;
        private static IntPtr _hModule = IntPtr.Zero;
        /// <summary>
        /// Hook handle from SetWindowsHookEx, needed by CallNextHookEx and UnhookWindowsHookEx.
        /// </summary>
        private static IntPtr _mouseId = IntPtr.Zero;

        /// <summary>
        /// Its Location is the origin subtracted from hooked screen points.
        /// </summary>
        private static Form _mainForm = null;

        private IME _startIME;
        private KeyboardType _keyboardType;

        /// <summary>
        /// Remembers that a pen-down was already forwarded, so each pen contact yields exactly one
        /// down and one click, however many pressure samples arrive.
        /// </summary>
        private bool _penDownMode;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the settings; the keyboard control and the mouse hook are created later in
        /// Load.
        /// </summary>
        public VirtualKeyboardForm(IME startIME, KeyboardType keyboardType)
        {
            InitializeComponent();

            _startIME = startIME;
            _keyboardType = keyboardType;

            Load += VirtualKeyboardForm_Load;
            LocationChanged += VirtualKeyboardForm_LocationChanged;
            SizeChanged += VirtualKeyboardForm_LocationChanged;
            FormClosed += VirtualKeyboardForm_FormClosed;

            Shown += VirtualKeyboardForm_Shown;
        }


        private void VirtualKeyboardForm_Shown(object sender, EventArgs e)
        {
            _keyboardShow = true;
        }

        /// <summary>
        /// The delegate is kept in a static field so the garbage collector cannot reclaim it while
        /// native code still holds the callback pointer.
        /// </summary>
        private static Win32Api.HookProc _mouseProc = MouseProc;
        private static Win32Api.MOUSEHOOKSTRUCT _mouseParam;
        /// <summary>
        /// Screen rectangle tested against the cursor position; it starts as DesktopBounds in
        /// StartMouseHooking and follows every later move or resize.
        /// </summary>
        private static Rectangle _hookingArea;

        /// <summary>
        /// The hook area follows the window's outer bounds. It is updated on both move and resize.
        /// </summary>
        private void VirtualKeyboardForm_LocationChanged(object sender, EventArgs e)
        {
            _hookingArea = this.DesktopBounds;
        }

        private void VirtualKeyboardForm_Load(object sender, EventArgs e)
        {
            this.DoubleBuffered = true;
            this.TopMost = true;
            // The control is built here rather than in the constructor, using the keyboard type
            // and starting input mode passed in.
            _vrKeyboard = new VirtualKeyboard(_keyboardType);
            _vrKeyboard.CurrIME = _startIME;
            _vrKeyboard.VirtualKeyDown += VirtualKeyDownEvent;

            _vrKeyboard.Dock = DockStyle.Fill;

            // Layout is suspended so the docked, fill-sized control is laid out only once.
            this.SuspendLayout();
            this.Controls.Add(_vrKeyboard);
            this.ResumeLayout(false);

            _mainForm = this;

            // The hook is installed only after _vrKeyboard and _mainForm are set, because
            // MouseProc dereferences both.
            StartMouseHooking(this.DesktopBounds);
        }

        private void VirtualKeyboardForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            _keyboardShow = false;
            // Removes the hook using the handle stored by StartMouseHooking.
            EndMouseHooking();
        }
        
        /// <summary>
        /// Raised after the keystrokes are injected, carrying the mapped virtual key.
        /// </summary>
        public event KeyEventHandler OnKeyPrecessEvent;

        /// <summary>
        /// Order matters. Input mode is aligned first, then modifiers go down, the key is tapped
        /// and modifiers are released. For example, key "ㅂ" with ShiftKey while the system reports
        /// English: HanguelMode is tapped once, Shift goes down, Q is pressed and released, then
        /// Alt, Ctrl and Shift are released, so the focused window receives Shift+Q in Korean mode.
        /// </summary>
        public void VirtualKeyDownEvent(string key, KeyLocks locks, IME ime)
        {
            // Toggles the Korean/English mode only when the detected mode differs from the one the
            // control asked for, since each HanguelMode tap flips the state.
            if (!GetSystemIME().Equals(ime))
            {
                Win32API.Win32Api.keybd_event((byte)Keys.HanguelMode, 0, KEYEVENT_KEYDOWN, 0);
                Win32API.Win32Api.keybd_event((byte)Keys.HanguelMode, 0, KEYEVENT_KEYUP, 0);
            }

            if (Util.HasFlag(locks, KeyLocks.AltKey))
            {
                Win32API.Win32Api.keybd_event((byte)Keys.Menu, 0, KEYEVENT_KEYDOWN, 0);
            }
            if (Util.HasFlag(locks, KeyLocks.CtrlKey))
            {
                Win32API.Win32Api.keybd_event((byte)Keys.ControlKey, 0, KEYEVENT_KEYDOWN, 0);
            }
            // Caps Lock is tapped rather than held, so it toggles the lock state instead of acting
            // as a modifier for this one key.
            if (Util.HasFlag(locks, KeyLocks.Caps))
            {
                Win32API.Win32Api.keybd_event((byte)Keys.CapsLock, 0, KEYEVENT_KEYDOWN, 0);
                Win32API.Win32Api.keybd_event((byte)Keys.CapsLock, 0, KEYEVENT_KEYUP, 0);
            }
            if (Util.HasFlag(locks, KeyLocks.ShiftKey))
            {
                Win32API.Win32Api.keybd_event((byte)Keys.ShiftKey, 0, KEYEVENT_KEYDOWN, 0);
            }

            // An unrecognised label maps to Keys.None, which is still sent as a key event.
            Keys inputKey = GetInputKeyData(key);
            Win32API.Win32Api.keybd_event((byte)inputKey, 0, KEYEVENT_KEYDOWN, 0);
            Win32API.Win32Api.keybd_event((byte)inputKey, 0, KEYEVENT_EXTENDEDKEY | KEYEVENT_KEYUP, 0);

            // 강제로 남아있는 키들 모두 UnLock검사해서 Unlock시킨다.
            Win32API.Win32Api.keybd_event((byte)Keys.Menu, 0, KEYEVENT_KEYUP, 0);
            Win32API.Win32Api.keybd_event((byte)Keys.ControlKey, 0, KEYEVENT_KEYUP, 0);
            //(byte)Keys.Shift 는 강제 UnLock이 되어버려서 문제됨...
            Win32API.Win32Api.keybd_event((byte)Keys.ShiftKey, 0, KEYEVENT_KEYUP, 0);

            if (OnKeyPrecessEvent != null)
            {
                KeyEventArgs e = new KeyEventArgs(inputKey);
                OnKeyPrecessEvent(this, e);
            }
        }

        /// <summary>
        /// Compares labels exactly and case-sensitively in a fixed chain, returning the first
        /// match. Each Latin letter and the jamo it is paired with share one virtual key, so the
        /// active input mode decides which character is produced. A null key throws from
        /// key.Equals, and unknown labels fall through to Keys.None.
        /// </summary>
        private Keys GetInputKeyData(string key)
        {
            Keys result = Keys.None;
            if (key.Equals("q") || key.Equals("ㅂ"))
            {
                result = Keys.Q;
            }
            else if (key.Equals("w") || key.Equals("ㅈ"))
            {
                result = Keys.W;
            }
            else if (key.Equals("e") || key.Equals("ㄷ"))
            {
                result = Keys.E;
            }
            else if (key.Equals("r") || key.Equals("ㄱ"))
            {
                result = Keys.R;
            }
            else if (key.Equals("t") || key.Equals("ㅅ"))
            {
                result = Keys.T;
            }
            else if (key.Equals("y") || key.Equals("ㅛ"))
            {
                result = Keys.Y;
            }
            else if (key.Equals("u") || key.Equals("ㅕ"))
            {
                result = Keys.U;
            }
            else if (key.Equals("i") || key.Equals("ㅑ"))
            {
                result = Keys.I;
            }
            else if (key.Equals("o") || key.Equals("ㅐ"))
            {
                result = Keys.O;
            }
            else if (key.Equals("p") || key.Equals("ㅔ"))
            {
                result = Keys.P;
            }

            //------------------ middle -----------------
            else if (key.Equals("a") || key.Equals("ㅁ"))
            {
                result = Keys.A;
            }
            else if (key.Equals("s") || key.Equals("ㄴ"))
            {
                result = Keys.S;
            }
            else if (key.Equals("d") || key.Equals("ㅇ"))
            {
                result = Keys.D;
            }
            else if (key.Equals("f") || key.Equals("ㄹ"))
            {
                result = Keys.F;
            }
            else if (key.Equals("g") || key.Equals("ㅎ"))
            {
                result = Keys.G;
            }
            else if (key.Equals("h") || key.Equals("ㅗ"))
            {
                result = Keys.H;
            }
            else if (key.Equals("j") || key.Equals("ㅓ"))
            {
                result = Keys.J;
            }
            else if (key.Equals("k") || key.Equals("ㅏ"))
            {
                result = Keys.K;
            }
            else if (key.Equals("l") || key.Equals("ㅣ"))
            {
                result = Keys.L;
            }
                //------------------ bottom -----------------
            else if (key.Equals("z") || key.Equals("ㅋ"))
            {
                result = Keys.Z;
            }
            else if (key.Equals("x") || key.Equals("ㅌ"))
            {
                result = Keys.X;
            }
            else if (key.Equals("c") || key.Equals("ㅊ"))
            {
                result = Keys.C;
            }
            else if (key.Equals("v") || key.Equals("ㅍ"))
            {
                result = Keys.V;
            }
            else if (key.Equals("b") || key.Equals("ㅠ"))
            {
                result = Keys.B;
            }
            else if (key.Equals("n") || key.Equals("ㅜ"))
            {
                result = Keys.N;
            }
            else if (key.Equals("m") || key.Equals("ㅡ"))
            {
                result = Keys.M;
            }

            else if (key.Equals("Esc"))
            {
                result = Keys.Escape;
            }
            else if (key.Equals("Tab"))
            {
                result = Keys.Tab;
            }
            else if (key.Equals("Back"))
            {
                result = Keys.Back;
            }
            else if (key.Equals("Del"))
            {
                result = Keys.Delete;
            }
            else if (key.Equals("Enter"))
            {
                result = Keys.Enter;
            }
            else if (key.Equals("Space"))
            {
                result = Keys.Space;
            }
            else if (key.Equals("1"))
            {
                result = Keys.D1;
            }
            else if (key.Equals("2"))
            {
                result = Keys.D2;
            }
            else if (key.Equals("3"))
            {
                result = Keys.D3;
            }
            else if (key.Equals("4"))
            {
                result = Keys.D4;
            }
            else if (key.Equals("5"))
            {
                result = Keys.D5;
            }
            else if (key.Equals("6"))
            {
                result = Keys.D6;
            }
            else if (key.Equals("7"))
            {
                result = Keys.D7;
            }
            else if (key.Equals("8"))
            {
                result = Keys.D8;
            }
            else if (key.Equals("9"))
            {
                result = Keys.D9;
            }
            else if (key.Equals("0"))
            {
                result = Keys.D0;
            }
            else if (key.Equals("`"))
            {
                result = Keys.Oemtilde; // 192
            }
            else if (key.Equals("-"))
            {
                result = Keys.OemMinus; // 189
            }
            else if (key.Equals("="))
            {
                result = Keys.Oemplus; // 187
            }
            else if (key.Equals("["))
            {
                result = Keys.OemOpenBrackets; // 219
            }
            else if (key.Equals("]"))
            {
                result = Keys.OemCloseBrackets; // 221
            }
            else if (key.Equals("\\"))
            {
                result = Keys.OemPipe; // 220
            }
            else if (key.Equals(";"))
            {
                result = Keys.OemSemicolon; //186
            }
            else if (key.Equals("'"))
            {
                result = Keys.OemQuotes; //222
            }
            else if (key.Equals(","))
            {
                result = Keys.Oemcomma; // 188
            }
            else if (key.Equals("."))
            {
                result = Keys.OemPeriod; //190
            }
            else if (key.Equals("/"))
            {
                result = Keys.OemQuestion; //191
            }
            else if (key.Equals("F1"))
            {
                result = Keys.F1;
            }
            else if (key.Equals("F2"))
            {
                result = Keys.F2;
            }
            else if (key.Equals("F3"))
            {
                result = Keys.F3;
            }
            else if (key.Equals("F4"))
            {
                result = Keys.F4;
            }
            else if (key.Equals("F5"))
            {
                result = Keys.F5;
            }
            else if (key.Equals("F6"))
            {
                result = Keys.F6;
            }
            else if (key.Equals("F7"))
            {
                result = Keys.F7;
            }
            else if (key.Equals("F8"))
            {
                result = Keys.F8;
            }
            else if (key.Equals("F9"))
            {
                result = Keys.F9;
            }
            else if (key.Equals("F10"))
            {
                result = Keys.F10;
            }
            else if (key.Equals("F11"))
            {
                result = Keys.F11;
            }
            else if (key.Equals("F12"))
            {
                result = Keys.F12;
            }
            return result;
        }

        /// <summary>
        /// Converts a screen point to client coordinates by subtracting the window origin and the
        /// window-minus-client height. For example, Location (100, 200), Bounds.Height 600, client
        /// height 570 and point (150, 260) give (50, 30). The first positive pressure sends a
        /// mouse-down; the next pressure of zero or less sends a click at that point and re-arms.
        /// </summary>
        public void CallWinTabPoint(Point point, int pressure)
        {
            int cilentX = point.X - this.Location.X;
            int cilentY = point.Y - this.Location.Y - (Bounds.Height - ClientRectangle.Height);

            if (pressure > 0 && !_penDownMode)
            {
                _vrKeyboard.SendMouseDownEvent(new Point(cilentX, cilentY));
                _penDownMode = true;
            }

            if (pressure < 1 && _penDownMode)
            {
                _vrKeyboard.SendMouseClickEvent(new Point(cilentX, cilentY));
                _penDownMode = false;
            }
        }

        /// <summary>
        /// Detects the current input mode of the foreground window by sending a message to that
        /// window's default IME window; a zero reply is read as English and anything else as
        /// Korean.
        /// </summary>
        private IME GetSystemIME()
        {
            IME result = IME.korean;

            IntPtr hKLCur = GetForegroundWindow();
            IntPtr hKLTarget = ImmGetDefaultIMEWnd(hKLCur);

            string title = GetActiveWindowTitle();
            Win32Api.COPYDATASTRUCT cds;
            cds = new Win32Api.COPYDATASTRUCT();

            // The message code 0x283 and parameter 0x005 are passed through as given; only whether
            // the reply is zero is used.
            IntPtr rst = Win32Api.SendMessage(hKLTarget, 0x283, 0x005, ref cds); 
  
            if(rst == IntPtr.Zero)
            {
                result = IME.english;
            }
            else
            {
                result = IME.korean;
            }
            return result;
        }

        /// <summary>
        /// Reads up to 255 characters of the foreground window's title, returning null when the
        /// title is empty or the call fails.
        /// </summary>
        private string GetActiveWindowTitle()
        {
            const int nChar=256;
            StringBuilder Buff = new StringBuilder(nChar);

            IntPtr handle = Win32API.Win32Api.GetForegroundWindow();

            if (Win32API.Win32Api.GetWindowText(handle, Buff, nChar) > 0)
            {
                return Buff.ToString();
            }

             return null;
        }
       
        /// <summary>
        /// Installs a low-level mouse hook with thread id 0, which covers every thread on the
        /// desktop; the module handle comes from this process's main module.
        /// </summary>
        private static void StartMouseHooking(Rectangle hookingArea)
        {
            _hookingArea = hookingArea;
            Win32Api.GetCurrentThreadId();
            using (Process thisProcess = Process.GetCurrentProcess())
            using (ProcessModule module = thisProcess.MainModule)
            {
                // The process's main window handle is kept in a static field.
                _handle = thisProcess.MainWindowHandle;
                _hModule = Win32Api.GetModuleHandle(module.ModuleName);
                _mouseId = Win32Api.SetWindowsHookEx( (int)Win32Api.HookType.WH_MOUSE_LL, _mouseProc, _hModule, 0);
            }          
        }

        private static void EndMouseHooking()
        {
            Win32Api.UnhookWindowsHookEx(_mouseId);
        }
        /// <summary>
        /// Negative nCode values and clicks outside the keyboard go straight to the next hook.
        /// Inside the area, left-button down and up are forwarded as points relative to the
        /// window's outer origin and answered with 1, which stops them reaching the window beneath.
        /// Moves and other buttons pass through.
        /// </summary>
        private static IntPtr MouseProc(int nCode, IntPtr wParam, IntPtr lParam)
        {
            if ( nCode >= 0 )
            {
                _mouseParam = (Win32Api.MOUSEHOOKSTRUCT)Marshal.PtrToStructure(lParam, typeof(Win32Api.MOUSEHOOKSTRUCT));
                Win32Api.MouseMessages mouseType = (Win32Api.MouseMessages)(int)wParam;

                // The test uses Control.MousePosition, not the point in the hook structure, and is
                // false whenever the form is not shown.
                if (!IsHookingArea())
                {
                    return Win32Api.CallNextHookEx(_mouseId, nCode, wParam, lParam);
                }

                Point newPoint = new Point( _mouseParam.pt.x - _mainForm.Location.X, _mouseParam.pt.y - _mainForm.Location.Y);
                if (mouseType == Win32Api.MouseMessages.WM_LBUTTONUP)
                {
                    _vrKeyboard.SendMouseClickEvent(newPoint);
                    return (IntPtr)1;
                }
                else if (mouseType == Win32Api.MouseMessages.WM_LBUTTONDOWN)
                {
                    _vrKeyboard.SendMouseDownEvent(newPoint);
                    return (IntPtr)1;
                }              
            }
                
            return Win32Api.CallNextHookEx(_mouseId, nCode, wParam, lParam);
        }

        /// <summary>
        /// True only while the form is shown and the cursor lies inside the stored screen
        /// rectangle.
        /// </summary>
        private static bool IsHookingArea()
        {
            bool result = false;
            if (_keyboardShow)
            {
                Point p = MousePosition;
                result = _hookingArea.Contains(p);
            }
            
            return result;
        }

        /// <summary>
        /// Replaces the base style entirely rather than adding a flag, so the window is created
        /// with a sizing border plus whatever styles WinForms sets separately, at the form's
        /// current Location.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = WS_THICKFRAME;

                cp.X = this.Location.X;
                cp.Y = this.Location.Y;
                return cp;
            }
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
        /// Designer-style setup: a 1651 by 570 client area, scaled at runtime against a 13 by 24
        /// font base.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(13F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1651, 570);
            this.Name = "VirtualKeyboardForm";
            this.Text = "VirtualKeyboardForm";
            this.ResumeLayout(false);
        }
    }
}
