/*
 * Mirrors the Win32 pointer button-change values (0 through 10 in declaration order) and the Win32
 * POINT struct of two ints, laid out sequentially for interop.
 */
namespace CLIP.eForm.Viewer.Drawing.PenDeviceEvent
{
    using System;
    using System.Runtime.InteropServices;

    [Serializable]
    [ComVisible(true)]
    public enum POINTER_BUTTON_CHANGE_TYPE : int
    {
        POINTER_CHANGE_NONE,
        POINTER_CHANGE_FIRSTBUTTON_DOWN,
        POINTER_CHANGE_FIRSTBUTTON_UP,
        POINTER_CHANGE_SECONDBUTTON_DOWN,
        POINTER_CHANGE_SECONDBUTTON_UP,
        POINTER_CHANGE_THIRDBUTTON_DOWN,
        POINTER_CHANGE_THIRDBUTTON_UP,
        POINTER_CHANGE_FOURTHBUTTON_DOWN,
        POINTER_CHANGE_FOURTHBUTTON_UP,
        POINTER_CHANGE_FIFTHBUTTON_DOWN,
        POINTER_CHANGE_FIFTHBUTTON_UP
    }

    public struct POINT 
    {
        public int x;
        public int y;
    }
}
