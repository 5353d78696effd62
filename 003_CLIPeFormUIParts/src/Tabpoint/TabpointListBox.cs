using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.Tabpoint
{
    /// <summary>
    /// Turns Tabpoint pen and finger messages into ordinary mouse messages, as TabpointButton does.
    /// ShowScrollbar = false takes the list's own vertical scrollbar away, so an outside one can stand in.
    /// </summary>
    public class TabpointListBox : ListBox
    {
        private const int WS_VSCROLL = 0x00200000;
        private bool _showScrollbar = true;

        public bool ShowScrollbar
        {
            get { return _showScrollbar; }
            set
            {
                if (_showScrollbar == value) return;
                _showScrollbar = value;
                if (IsHandleCreated) RecreateHandle();
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                if (!_showScrollbar) cp.Style &= ~WS_VSCROLL;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            TabpointUtility.ProcTabpointMessage(m, this);
            base.WndProc(ref m);
        }
    }
}
