/*
 * Declares Windows pointer message ids and user32 pointer-info imports, and turns pointer messages
 * into pen-only down, up and move events that carry pixel coordinates. A window procedure passes
 * each message to PointEvent. PointEvent reads POINTER_INFO for the pointer id held in WParam,
 * rejects any input that is not a pen, and raises the event that matches the message.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Drawing.PenDeviceEvent
{
	public static class PenPointer
	{
		public const int WM_POINTERDEVICECHANGE = 568;
		public const int WM_POINTERDEVICEINRANGE = 569;
		public const int WM_POINTERDEVICEOUTOFRANGE = 570;
		public const int WM_NCPOINTERUPDATE = 577;
		public const int WM_NCPOINTERDOWN = 578;
		public const int WM_NCPOINTERUP = 579;
		public const int WM_POINTERUPDATE = 581;
		public const int WM_POINTERDOWN = 582;
		public const int WM_POINTERUP = 583;
		public const int WM_POINTERENTER = 585;
		public const int WM_POINTERLEAVE = 586;
		public const int WM_POINTERACTIVATE = 587;
		public const int WM_POINTERCAPTURECHANGED = 588;
		public const int WM_TOUCHHITTESTING = 589;
		public const int WM_POINTERWHEEL = 590;
		public const int WM_POINTERHWHEEL = 591;

		[DllImport("user32.dll")]
		public static extern bool GetPointerInfo(uint pointerId, ref POINTER_INFO pointerInfo);

		[DllImport("user32.dll")]
		public static extern bool GetPointerInfoHistory(uint pointerId, ref uint entriesCount, ref IntPtr pointerInfo);

		/// <summary>
		/// The pointer id is in the low 16 bits of WParam. For example, 0x00010005 gives 5.
		/// </summary>
		public static uint GET_POINTERID_WPARAM(uint wParam)
		{
			return wParam & 65535U;
		}

		public static void WritePointInfo(ref POINTER_INFO info)
		{
		}
	}
	
	public class PenPointerEventProcess
	{
		public event PenPointerEventProcess.PointerDownHandler PenPointerDown;

		public event PenPointerEventProcess.PointerUpHandler PenPointerUp;

		public event PenPointerEventProcess.PointerMoveHandler PenPointerMove;

		/// <summary>
		/// Returns false for pointers that are not pens, so the caller can handle the message
		/// normally. Returns true for any pen message, including message kinds that are not handled
		/// here and cases where no handler is subscribed.
		/// </summary>
		public bool PointEvent(ref Message m, bool debugWrite = false)
		{
			POINTER_INFO info = new POINTER_INFO();
			this.GetPointerInfo(m.WParam, ref info);
			// The point is passed to handlers exactly as POINTER_INFO reports it, without
			// converting it to client coordinates.
			Point pt = new Point((int) info.ptPixelLocation.x, (int) info.ptPixelLocation.y);
			if (!this.CheckPenDevice(ref info))
				return false;
			switch (m.Msg)
			{
				case 582:
					if (this.PenPointerDown != null)
					{
						this.PenPointerDown(pt);
						break;
					}
					break;
				case 583:
				// A pointer-leave message is reported as pen-up, so a stroke ends when the pen
				// leaves.
				case 586:
					if (this.PenPointerUp != null)
					{
						this.PenPointerUp(pt);
						break;
					}
					break;
				case 581:
					if (this.PenPointerMove != null)
					{
						this.PenPointerMove(pt);
						break;
					}
					break;
			}
			if (debugWrite)
				PenPointer.WritePointInfo(ref info);
			return true;
		}

		private void GetPointerInfo(IntPtr wParam, ref POINTER_INFO info)
		{
			PenPointer.GetPointerInfo(PenPointer.GET_POINTERID_WPARAM((uint) wParam.ToInt32()), ref info);
		}

		private bool CheckPenDevice(ref POINTER_INFO info)
		{
			return info.pointerType == POINTER_INPUT_TYPE.PT_PEN;
		}

		public delegate void PointerDownHandler(Point pt);

		public delegate void PointerMoveHandler(Point pt);

		public delegate void PointerUpHandler(Point pt);
	}
}
