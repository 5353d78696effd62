namespace CLIP.eForm.UI.Parts.Tabpoint
{
	// Enumeration containing constants for WIN32 API ShowScrollBar function
	public enum ScrollBarConstants
	{
		/// <summary>
		/// Values must match the Win32 ShowScrollBar bar codes because they are passed through
		/// unchanged.
		/// </summary>
		SB_HORZ = 0,
		SB_VERT = 1,
		SB_CTL = 2,
		SB_BOTH = 3,
	}

	public enum VerticalScrollDirection
	{
		/// <summary>
		/// Zero means no scrolling, so it is also the default value.
		/// </summary>
		None = 0,
		UP = 1,
		Down = 2
    }
}
