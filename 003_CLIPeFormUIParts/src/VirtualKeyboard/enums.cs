namespace CLIP.eForm.UI.Parts.VirtualKeyboard
{
	/// <summary>
	/// Virtual key types
	/// </summary>
	public enum VirtualKeyType {
		/// <summary>
		/// 숫자 키
		/// </summary>
		NumberKey=1,
		/// <summary>
		/// 특수 문자 키
		/// </summary>
		SpecialCharKey = 2,
		/// <summary>
		/// 일반 문자 키
		/// </summary>
		CharKey = 3,
		/// <summary>
		/// 도구 키 (ESC,Space,Back,Enter)
		/// </summary>
		ToolKey = 4,
		/// <summary>
		/// 기능키
		/// </summary>
		LockKey = 5
	}
	
	/// <summary>
	/// Keyboard Types
	/// </summary>
	public enum KeyboardType {
		/// <summary>
		/// Full Keyboard
		/// </summary>
		CharKeyboard=0,

		/// <summary>
		/// 숫자 패드
		/// </summary>
		NumPad=1
	}

	/// <summary>
	/// Pen Event Type
	/// </summary>
	public enum PenEvent{
		PenDown=0,
		PenClick=1,
		PenMove=2
	}
	
	/// <summary>
	/// IME
	/// </summary>
	public enum IME{
		/// <summary>
		/// Korean is 0, so a default IME value is Korean input.
		/// </summary>
		korean = 0, // 한글
		english = 1
	}
	
	/// <summary>
	/// Key Lock types
	/// </summary>
	[System.Flags]
	public enum KeyLocks {
		ShiftKey = 0x1,
		CtrlKey = 0x2,
		AltKey = 0x4,
		Func = 0x8,
		Caps = 0x10
	}
}
