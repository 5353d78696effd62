using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts
{
    /// <summary>
    /// Turns Tabpoint pen and finger messages into ordinary mouse messages, as TabpointButton does.
    /// </summary>
    public class TabpointCheckBox : CheckBox
    {
        protected override void WndProc(ref Message m)
        {
            TabpointUtility.ProcTabpointMessage(m, this);
            base.WndProc(ref m);
        }
    }
}
