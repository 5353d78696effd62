using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts
{
    /// <summary>
    /// Turns Tabpoint pen and finger messages into ordinary mouse messages, as TabpointButton does.
    /// </summary>
    public class TabpointToolStrip : ToolStrip
    {
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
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
            base.WndProc(ref m);
        }
    }
}
