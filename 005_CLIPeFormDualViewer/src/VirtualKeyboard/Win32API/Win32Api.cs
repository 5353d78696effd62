/*
 * Each public wrapper checks the IsWindows flag, which is read once when the class is first used,
 * and forwards its arguments to the matching declaration in the private Native class. Otherwise it
 * returns a neutral value: IntPtr.Zero, 0 or false. The hook delegate, the enums and the structs
 * are the types a caller passes through these wrappers.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CLIP.eForm.DualViewer.VirtualKeyboard.Win32API
{
    /// <summary>
    /// Win32 calls the keyboard form uses: the low-level mouse hook, key injection and the IME window query.
    /// Where Windows is absent (mono on Linux has no user32/imm32) each call does nothing and returns zero,
    /// so the keyboard still opens and raises its events.
    /// </summary>
    public static class Win32Api
    {
        /// <summary>
        /// Native code keeps only a function pointer to this delegate, so the caller must hold a
        /// reference to the delegate for as long as the hook is installed, or the garbage collector
        /// may free it.
        /// </summary>
        public delegate IntPtr HookProc(int nCode, IntPtr wParam, IntPtr lParam);

        public enum HookType
        {
            /// <summary>
            /// The Win32 id of the global low-level mouse hook, cast to int for SetWindowsHookEx;
            /// the hook procedure runs on the thread that installed it.
            /// </summary>
            WH_MOUSE_LL = 14
        }

        public enum MouseMessages
        {
            /// <summary>
            /// The hook procedure receives these message ids in wParam.
            /// </summary>
            WM_LBUTTONDOWN = 0x0201,
            WM_LBUTTONUP = 0x0202
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int x;
            public int y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct MOUSEHOOKSTRUCT
        {
            public POINT pt;
            public IntPtr hwnd;
            public uint wHitTestCode;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// The payload of a WM_COPYDATA message sent through SendMessage; cbData is the byte length
        /// of the block at lpData, which must stay valid until SendMessage returns.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// On mono under Linux Platform is Unix, so this is false and no DllImport is ever
        /// resolved, which avoids a DllNotFoundException.
        /// </summary>
        private static readonly bool IsWindows = Environment.OSVersion.Platform == PlatformID.Win32NT;

        public static void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo)
        {
            // Off Windows the key press is dropped silently, because this call has no result to
            // report it.
            if (IsWindows) Native.keybd_event(bVk, bScan, dwFlags, dwExtraInfo);
        }

        public static IntPtr GetForegroundWindow()
        {
            return IsWindows ? Native.GetForegroundWindow() : IntPtr.Zero;
        }

        public static int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount)
        {
            // Returns the number of characters copied, so 0 means either an empty title or a
            // failure; nMaxCount should not exceed lpString's capacity.
            return IsWindows ? Native.GetWindowText(hWnd, lpString, nMaxCount) : 0;
        }

        public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam)
        {
            return IsWindows ? Native.SendMessage(hWnd, msg, wParam, ref lParam) : IntPtr.Zero;
        }

        public static IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId)
        {
            // Zero is also what Windows returns on failure, so callers handle both cases alike;
            // SetLastError lets Marshal.GetLastWin32Error give the reason.
            return IsWindows ? Native.SetWindowsHookEx(idHook, lpfn, hMod, dwThreadId) : IntPtr.Zero;
        }

        public static bool UnhookWindowsHookEx(IntPtr hhk)
        {
            // The && short-circuits, so off Windows Native is never touched and the result is
            // false.
            return IsWindows && Native.UnhookWindowsHookEx(hhk);
        }

        public static IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam)
        {
            return IsWindows ? Native.CallNextHookEx(hhk, nCode, wParam, lParam) : IntPtr.Zero;
        }

        public static IntPtr ImmGetDefaultIMEWnd(IntPtr hWnd)
        {
            return IsWindows ? Native.ImmGetDefaultIMEWnd(hWnd) : IntPtr.Zero;
        }

        public static int GetCurrentThreadId()
        {
            // This is the native thread id, not the managed thread id.
            return IsWindows ? Native.GetCurrentThreadId() : 0;
        }

        public static IntPtr GetModuleHandle(string lpModuleName)
        {
            return IsWindows ? Native.GetModuleHandle(lpModuleName) : IntPtr.Zero;
        }

        /// <summary>
        /// P/Invoke targets are bound on their first call, so these declarations load user32, imm32
        /// and kernel32 only when a wrapper reaches them.
        /// </summary>
        private static class Native
        {
            [DllImport("user32.dll")]
            public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

            [DllImport("user32.dll")]
            public static extern IntPtr GetForegroundWindow();

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

            [DllImport("user32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, ref COPYDATASTRUCT lParam);

            [DllImport("user32.dll", SetLastError = true)]
            public static extern IntPtr SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hMod, int dwThreadId);

            [DllImport("user32.dll", SetLastError = true)]
            public static extern bool UnhookWindowsHookEx(IntPtr hhk);

            [DllImport("user32.dll")]
            public static extern IntPtr CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

            [DllImport("imm32.dll")]
            public static extern IntPtr ImmGetDefaultIMEWnd(IntPtr hWnd);

            [DllImport("kernel32.dll")]
            public static extern int GetCurrentThreadId();

            [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
            public static extern IntPtr GetModuleHandle(string lpModuleName);
        }
    }
}
