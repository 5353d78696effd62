/*
 * Makes a WinForms button answer Tabpoint pen and finger messages by having TabpointUtility send
 * them on as mouse messages before normal processing runs. A click also raises the shared
 * monitoring event, and hovering can move focus to the button.
 */
using System;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts
{
    public class TabpointButton : Button
    {
        /// <summary>Whether a hovering pen or mouse takes the focus.</summary>
        public bool UseMouseEnter { get; set; } = true;

        protected override void WndProc(ref Message m)
        {
            switch(m.Msg)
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
            // Runs for every message, converted or not, so the button still gets its own handling
            // of the Tabpoint message as well.
            base.WndProc(ref m);
        }
        protected override void OnClick(EventArgs e)
        {
            // Raised before base.OnClick, so monitoring listeners run ahead of the button's own
            // Click handlers.
            GlobalEvent.FireOnUpdateMonitoring();
            base.OnClick(e);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            if (this.UseMouseEnter)
                this.Focus();
            base.OnMouseEnter(e);
        }
    }
}
