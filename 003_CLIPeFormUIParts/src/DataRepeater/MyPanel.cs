namespace CLIP.eForm.UI.Parts.DataRepeater {
    using System.Windows.Forms;

    /// <summary>
    /// This class is a wrapper for a Panel that turns DoubleBuffered=true, and ResizeRedraw=true by default.
    /// This helps develop smoother drawing for custom Panels.
    /// In the DataRepeater case, this helps prevent flickering of the panels when they are being generated with data.
    /// Another solution would be setting DoubleBuffered=true, and ResizeRedraw=true for DataRepeater
    /// and all of its parent container controls.
    /// See: http://stackoverflow.com/questions/2612487/how-to-fix-the-flickering-in-user-controls
    /// </summary>
    internal class MyPanel : Panel {
        /// <summary>
        /// Sets DoubleBuffered=true and ResizeRedraw=true in the constructor.
        /// </summary>
        public MyPanel() {
            // Painting goes to an off-screen buffer and is copied to the screen at once, so a
            // panel filled with data does not flicker through partial draws.
            this.DoubleBuffered = true;
            // Without this, a resize repaints only the newly exposed area, leaving stale content.
            this.ResizeRedraw = true;
        }
    }
}
