/*
 * Managed mirrors of the Win32 pointer input types and the POINTER_INFO structure, for P/Invoke.
 * With sequential layout, field order and sizes must match the native definition exactly, or every
 * later field is read from the wrong offset.
 */
using System;
using System.Runtime.InteropServices;

namespace CLIP.eForm.Viewer.Drawing.PenDeviceEvent
{
    /// <summary>The Win32 pointer types (POINTER_INPUT_TYPE).</summary>
    public enum POINTER_INPUT_TYPE : int
    {
        /// <summary>
        /// The values match the native constants, which start at 1, so a zeroed struct holds no
        /// named type.
        /// </summary>
        PT_POINTER = 1,
        PT_TOUCH = 2,
        PT_PEN = 3,
        PT_MOUSE = 4,
        PT_TOUCHPAD = 5
    }

    /// <summary>The Win32 POINTER_INFO layout filled by GetPointerInfo.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct POINTER_INFO
    {
        public POINTER_INPUT_TYPE pointerType;
        public uint pointerId;
        public uint frameId;
        public uint pointerFlags;
        /// <summary>
        /// IntPtr fields follow the process's bitness, so the struct size differs between 32- and
        /// 64-bit builds.
        /// </summary>
        public IntPtr sourceDevice;
        public IntPtr hwndTarget;
        public POINT ptPixelLocation;
        public POINT ptHimetricLocation;
        public POINT ptPixelLocationRaw;
        public POINT ptHimetricLocationRaw;
        public uint dwTime;
        public uint historyCount;
        public int InputData;
        public uint dwKeyStates;
        /// <summary>
        /// A 64-bit counter, matching the native 64-bit field.
        /// </summary>
        public ulong PerformanceCount;
        public POINTER_BUTTON_CHANGE_TYPE ButtonChangeType;
    }
}
