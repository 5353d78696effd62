/*
 * Supplies a label that sends Tabpoint messages through TabpointUtility as mouse messages and
 * reports its own mouse down, up and move to a parent VirtualKey as pen events, so pressing a
 * key's text acts on the key itself. It also adds an enum flag test extension.
 */
using CLIP.eForm.UI.Parts.VirtualKeyboard;
using System;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.VirtualKeyboard
{
    #region CustomLabel 枠線消去タイプ
    /// <summary>
    /// 枠線消去テクスト
    /// </summary>
    class CustomLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// ペンタブWindowsメッセージに対する処理
        /// </summary>
        protected override void WndProc(ref Message message)
        {
            // Conversion comes first; base.WndProc below still handles every message afterwards.
            switch (message.Msg)
            {
                case TabpointUtility.TABPOINT_MSG_TABLET_MOVE:
                case TabpointUtility.TABPOINT_MSG_TABLET_MOVE2:
                    TabpointUtility.ProcTabpointPenTab(message.WParam, message.LParam, this);
                    break;

                case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE:
                case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE2:
                    TabpointUtility.ProcTabpointFingerTab(message.WParam, message.LParam, this);
                    break;
            }

            base.WndProc(ref message);
        }

        /// <summary>
        /// マウスダウン時
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Only a parent that is a VirtualKey is told; any other parent leaves the event to
            // base handling alone.
            if (this.Parent != null)
            {
                VirtualKey key = this.Parent as VirtualKey;
                if (key != null)
                {
                    key.KeyPenEvent(PenEvent.PenDown);
                }
            }

            base.OnMouseDown(e);
        }

        /// <summary>
        /// マウスアップ時
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                VirtualKey key = this.Parent as VirtualKey;
                if (key != null)
                {
                    // Mouse-up is reported as PenClick, so releasing over the label counts as a
                    // key press.
                    key.KeyPenEvent(PenEvent.PenClick);
                }
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// マウスムーブ時
        /// </summary>
        /// <param name="e">マウスイベント引数</param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                VirtualKey key = this.Parent as VirtualKey;
                if (key != null)
                {
                    key.KeyPenEvent(PenEvent.PenMove);
                }
            }

            base.OnMouseMove(e);
        }
    }
    #endregion

    public static class Util
    {
        /// <summary>
        /// 列挙定数に対し、指定したフラグがセットされているか
        /// </summary>
        public static bool HasFlag(this Enum variable, Enum value)
        {
            // Both arguments must be the same enum type; mixing types throws ArgumentException
            // instead of comparing raw numbers.
            if (variable.GetType() != value.GetType())
            {
                throw new ArgumentException("The checked flag is not from the same type as the checked variable.");
            }

            UInt64 num = Convert.ToUInt64(value);
            // True only when every bit of value is set in variable: 0b0110 with value 0b0100 gives
            // true, with 0b1001 false; a zero value always gives true.
            return (Convert.ToUInt64(variable) & num) == num;
        }
    }
}
