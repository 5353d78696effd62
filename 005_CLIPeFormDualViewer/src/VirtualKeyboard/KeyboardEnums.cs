/*
 * Shared enums for the keyboard: input language, lock keys as bit flags, keyboard layout and key
 * kinds.
 */
using System;

namespace CLIP.eForm.DualViewer.VirtualKeyboard
{
    public enum IME
    {
        korean = 0,
        english = 1
    }

    /// <summary>
    /// Each value is its own bit, so locks combine, e.g. ShiftKey | Caps = 17.
    /// </summary>
    [Flags]
    public enum KeyLocks
    {
        ShiftKey = 1,
        CtrlKey = 2,
        AltKey = 4,
        Func = 8,
        Caps = 16
    }

    public enum KeyboardType
    {
        CharKeyboard = 0,
        NumPad = 1
    }

    public enum VirtualKeyType
    {
        NumberKey = 1,
        SpecialCharKey = 2,
        CharKey = 3,
        ToolKey = 4,
        LockKey = 5
    }
}
