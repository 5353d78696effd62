/*
 * Presents a PageView to accessibility clients as a read-only chart. Its children are the
 * accessibility objects in the view's AccessibleControlsInPage list, and that list is read again
 * on every call.
 */
using System.Windows.Forms;


using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;


namespace CLIP.eForm.Viewer
{
	internal class PageViewAccessibleObject : System.Windows.Forms.Control.ControlAccessibleObject
	{
		private PageView pageView;

		public PageViewAccessibleObject(PageView ctrl) : base(ctrl)
		{
			this.pageView = ctrl;
		}

		public override AccessibleRole Role
		{
			get
			{
				return AccessibleRole.Chart;
			}
		}

		public override AccessibleStates State
		{
			get
			{
				return AccessibleStates.ReadOnly;
			}
		}

		public override int GetChildCount()
		{
			// A missing view or list reports zero children. This matches GetChild returning null
			// for the same case, so the count and the lookups always agree.
			if (this.pageView == null || this.pageView.AccessibleControlsInPage == null)
			{
				return 0;
			}

			return this.pageView.AccessibleControlsInPage.Count;
		}

		/// <summary>
		/// Returns the control at the given index. Returns null when
		/// that index is out of range or the list is absent.
		/// </summary>
		public override AccessibleObject GetChild(int index)
		{
			if (this.pageView == null || this.pageView.AccessibleControlsInPage == null || index < 0 || index >= this.pageView.AccessibleControlsInPage.Count)
			{
				return null;
			}

			return this.pageView.AccessibleControlsInPage[index].AccessibilityObject;
		}
	}
}
