/*
 * Turns Tabpoint pen and finger window messages into left-button mouse messages sent straight to
 * the receiving control's window. Both handlers first store the receiver in CurrentRecvHandle,
 * which raises RecvHandleChanged when the receiver differs from the last one. They then unpack the
 * tool state from wParam and screen coordinates from lParam, convert the point to client
 * coordinates and repack it. Static flags track whether a pen or finger press is active, so each
 * press sends one down and one up; every control that routes messages here shares these flags.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts
{
    public class TabpointUtility
    {
        public delegate void HandleChangeEventHandler(IntPtr handle);

        //ホバー操作
        private static bool _penTipDown = false;
        private static bool _fingerTipDown = false;
        private static IntPtr _prevRecvHandle = IntPtr.Zero;

        public static event HandleChangeEventHandler RecvHandleChanged = null;
        /// <summary>
        /// Holds the handle of the control that last took a Tabpoint message; both pen and finger
        /// handling set it first.
        /// </summary>
        public static IntPtr CurrentRecvHandle
        {
            get { return _prevRecvHandle; }

            set
            {
                //発火
                if (value != _prevRecvHandle && RecvHandleChanged != null)
                {
                    // Fires with the old handle before it is overwritten, and only on a real
                    // change, so setting the same handle again raises nothing.
                    RecvHandleChanged(_prevRecvHandle);
                }

                _prevRecvHandle = value;
            }
        }

        public const int TABPOINT_MSG_TABLET_MOVE = 0x2340;  //[Tabpoint]ペンモード
        public const int TABPOINT_MSG_TABLET_MOVE2 = 0x23A4;
        public const int TABPOINT_MSG_TOUCH_MOVE = 0x2343;   //[Tabpoint]指・マウスモード
        public const int TABPOINT_MSG_TOUCH_MOVE2 = 0x23A7;

        //マウス関連
        private const int MCM_FIRST = 0x1000;
        private const int MCS_WEEKNUMBERS = 0x0004;
        private const int DTM_FIRST = 0x1000;
        private const int DTM_GETMONTHCAL = (DTM_FIRST + 8);
        private const int MCM_GETMINREQRECT = (MCM_FIRST + 9);
        private const int WM_CLOSE = 0x0010;
        private const int WM_KILLFOCUS = 0x0008;

        /// <summary>
        /// 対象の座標に存在するコントロールを取得
        /// </summary>
        public static Control FindChildControl(Point point, Control receiverControl)
        {
            // Checks only direct children, in Controls order, against their Location and Size, so
            // point must be in receiverControl's client coordinates; the first child containing it
            // wins, and null means none does.
            foreach(Control ctl in receiverControl.Controls)
            {
                Rectangle rt = new Rectangle(ctl.Location, ctl.Size);

                if(rt.Contains(point) == true)
                {
                    return ctl;
                }
            }
            return null;
        }

        /// <summary>
        /// Passes a Tabpoint pen or finger message of a control's WndProc on as mouse messages; other messages are left alone.
        /// </summary>
        public static void ProcTabpointMessage(Message m, Control receiverControl)
        {
            switch (m.Msg)
            {
                case TABPOINT_MSG_TABLET_MOVE:
                case TABPOINT_MSG_TABLET_MOVE2:
                    ProcTabpointPenTab(m.WParam, m.LParam, receiverControl);
                    break;
                case TABPOINT_MSG_TOUCH_MOVE:
                case TABPOINT_MSG_TOUCH_MOVE2:
                    ProcTabpointFingerTab(m.WParam, m.LParam, receiverControl);
                    break;
            }
        }

        //Tabpoint下線利用
        public static void ProcTabpointPenTab(IntPtr wParam, IntPtr lParam, Control receiverControl)
        {
            CurrentRecvHandle = receiverControl.Handle;

            // Low word is the tool, high word is 1 while the tip is down; for example wParam
            // 0x00010002 gives penTool 2 and isDown 1.
            var penTool = LOWORD(wParam);
            var isDown = HIWORD(wParam);
            // lParam carries X in its high word and Y in its low word, the reverse of the layout
            // PointToLParam builds.
            var x = HIWORD(lParam);
            var y = LOWORD(lParam);
            var point = new Point(x, y);

            point = receiverControl.PointToClient(point);    //マウスポインタの座標を変換

            int wm = 0;
            int lp = PointToLParam(point);

            // Sends left-button-down (0x0201) only for the first down message of a press; further
            // down messages while the flag is set send nothing.
            if (isDown == 1)
            {
                wm = 1;
                //画面をはみ出して下部をタッチした時のエラーメッセージ対策
                if (_penTipDown == false)
                {
                    _penTipDown = true;
                    SendMessage(receiverControl.Handle, 0x0201, wm, lp);
                }
            }
            else
            {
                wm = 0;
                if (_penTipDown == true){
                    _penTipDown = false;

                    // A negative Y means the pen lifted above the client area, over the title bar;
                    // adding the caption height maps it into the caption for the close-button
                    // check.
                    if (point.Y < 0)
                    {
                        if (PointInCaption(receiverControl as Form, new Point(point.X, SystemInformation.CaptionHeight + point.Y)) == true)
                        {
                            // The form has already been closed by PointInCaption, so no button-up
                            // is sent; the flag is still cleared.
                            return;
                        }
                    }

                    // Left-button-up (0x0202), sent only if a press was active.
                    SendMessage(receiverControl.Handle, 0x0202, wm, lp);
                }
            }
        }


        //ボタンがクリックされたかを判定
        private static bool PointInCaption(Form form,Point point)
        {
            // A receiver that is not a Form has no caption to hit, so the pen-up goes on as a
            // normal button-up.
            if (form == null)
            {
                return false;
            }

            var isMinBox = form.MinimizeBox;
            var isMaxBox = form.MaximizeBox;
            //X座標はテスト結果
            var rt = new Rectangle(form.Size.Width - 30, 3, form.Size.Width - 3, SystemInformation.CaptionHeight - 3);   //右上の×ボタン判定用
            
            // A hit closes the form here as a side effect before returning true.
            if (true == rt.Contains(point))
            {
                form.Close();
                return true;
            }

            return false;
        }

        //Tabpoint指利用
        public static void ProcTabpointFingerTab(IntPtr wParam, IntPtr lParam, Control receiverControl)
        {
            CurrentRecvHandle = receiverControl.Handle;

            var touchUDKind = LOWORD(wParam);
            var touchDown = HIWORD(wParam);
            var x = HIWORD(lParam);
            var y = LOWORD(lParam);
            var point = new Point(x, y);

            // 動く
			point = receiverControl.PointToClient(point);    //マウスポインタの座標を変換
            int wm = 0;
            int lp = PointToLParam(point);
            // Every finger message first sends a mouse-move (0x0200) to the new point, pressed or
            // not, so hover reaches the control.
            SendMessage(receiverControl.Handle, 0x0200, wm, lp);

            // A press is high word 0 with low word 1; every other combination counts as a release,
            // which sends button-up only if a press is active.
            if (touchDown == 0 && touchUDKind == 1)
            {
                wm = 1;
                if (_fingerTipDown == false)
                {
                    _fingerTipDown = true;
                    SendMessage(receiverControl.Handle, 0x0201, wm, lp);
                }
            }
            else
            {
                wm = 0;
                if (_fingerTipDown == true)
                {
                    _fingerTipDown = false;
                    SendMessage(receiverControl.Handle, 0x0202, wm, lp);
                }
            }
        }

        [DllImport("user32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, uint msg, int wParam, int lParam);

        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        private static extern Int32 SendMessage(IntPtr hWnd, UInt32 Msg, Int32 wParam, ref Rectangle data);

        [DllImport("user32.dll")]
        private static extern void mouse_event(UInt32 dwFlags, UInt32 dx, UInt32 dy, UInt32 dwData, UIntPtr dwExtraInfo);

        [DllImport("user32.dll")]
        private static extern IntPtr GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        /// <summary>
        /// Packs Y into the high 16 bits and X into the low: (10, 20) gives (20 &lt;&lt; 16) | 10 =
        /// 1310730.
        /// </summary>
        private static int PointToLParam(Point pt)
        {
            return (pt.Y << 0x10) | pt.X;
        }

        private static int LOWORD(IntPtr param)
        {
            // The Int16 cast returns the low 16 bits sign-extended, so 0xFFFF yields -1; on 64-bit
            // only the lower 32 bits are read.
            return IntPtr.Size == 8 ?
                (Int16)(UInt32)param.ToInt64() :
                (Int16)param.ToInt32();
        }

        private static int HIWORD(IntPtr param)
        {
            // Same as LOWORD for bits 16 to 31: 0xFFFF0000 yields -1.
            return IntPtr.Size == 8 ?
                (Int16)((UInt32)param.ToInt64() >> 16) :
                (Int16)(param.ToInt32() >> 16);
        }
    }
}
