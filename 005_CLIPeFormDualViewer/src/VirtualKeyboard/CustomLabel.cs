/*
 * A label that passes pen, touch and mouse input on to the VirtualKey that holds it, so pressing a
 * label acts like pressing the key. Tabpoint tablet and touch messages go to TabpointUtility with
 * their parameters and the label itself, then get normal handling. Mouse down, up and move become
 * PenDown, PenClick and PenMove on the parent key. A label whose parent is not a VirtualKey gets
 * only the base Label behaviour.
 */
using CLIP.eForm.UI.Parts;
using System.Windows.Forms;

namespace CLIP.eForm.DualViewer.VirtualKeyboard
{
    class CustomLabel : Label
    {
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case TabpointUtility.TABPOINT_MSG_TABLET_MOVE:
                    TabpointUtility.ProcTabpointPenTab(m.WParam, m.LParam, this);
                    break;
                case TabpointUtility.TABPOINT_MSG_TOUCH_MOVE:
                    TabpointUtility.ProcTabpointFingerTab(m.WParam, m.LParam, this);
                    break;
            }

            // Runs for every message, Tabpoint ones included, so the label still handles them
            // itself after the Tabpoint call.
            base.WndProc(ref m);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                // The cast gives null for any other parent type, and then the key is not told.
                VirtualKey parent = this.Parent as VirtualKey;
                if (parent != null)
                {
                    parent.KeyPenEvent(PenEvent.PenDown);
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (this.Parent != null)
            {
                VirtualKey parent = this.Parent as VirtualKey;
                if (parent != null)
                {
                    // Release maps to PenClick, which makes the key raise its click only if a down
                    // was recorded before it, and then its release.
                    parent.KeyPenEvent(PenEvent.PenClick);
                }
            }
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            System.Diagnostics.Trace.WriteLine("OnMouseMove");
            if (this.Parent != null)
            {
                VirtualKey parent = this.Parent as VirtualKey;
                if (parent != null)
                {
                    // Any movement maps to PenMove, which drops the key's hover colour.
                    parent.KeyPenEvent(PenEvent.PenMove);
                }
            }
            base.OnMouseMove(e);
        }

        
    }
}
