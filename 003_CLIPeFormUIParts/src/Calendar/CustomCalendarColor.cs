using System.Drawing;

namespace CLIP.eForm.UI.Parts.Calendar
{
    /// <summary>
    /// Colours shared by every calendar view; the popup and the control set them through their colour properties.
    /// </summary>
    internal static class CustomCalendarColor
    {
        public static Color TextColor = Color.Black;
        public static Color HighlightColor = Color.Blue;
        public static Color DisableColor = Color.DarkGray;
        public static Color SelectedColor = Color.LightSkyBlue;
        public static Color TodayColor = Color.FromArgb(255, 230, 150);
    }
}
