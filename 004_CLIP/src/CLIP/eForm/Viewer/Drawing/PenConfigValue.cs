/*
 * Holds a pen's width, alpha and colour, and serialises them into a small JSON object.
 */
using System.Drawing;

namespace CLIP.eForm.Viewer.Drawing
{
	internal class PenConfigValue
	{
		private int alpha;

		private Color penColor = Color.Black;

		private int penWidth = 1;

		public Color PenColor
		{
			set
			{
				this.penColor = value;
			}
			get
			{
				return this.penColor;
			}
		}

		public int Alpha
		{
			set
			{
				this.alpha = value;
			}
			get
			{
				return this.alpha;
			}
		}

		public int PenWidth
		{
			set
			{
				this.penWidth = value;
			}
			get
			{
				return this.penWidth;
			}
		}

		public PenConfigValue(int width, int a, Color color)
		{
			this.penWidth = width;
			this.alpha = a;
			this.penColor = color;
		}

		/// <summary>
		/// For example, width 3, Alpha 255 and black give
		/// {"width":3,"color":{"a":255,"r":0,"g":0,"b":0}}. The "a" value comes from Alpha, not
		/// from PenColor.A.
		/// </summary>
		public string GetPenConfigValue()
		{
			return string.Concat("{\"width\":", this.PenWidth, ",\"color\":{\"a\":", this.Alpha, ",\"r\":", this.PenColor.R, ",\"g\":", this.PenColor.G, ",\"b\":", this.PenColor.B, "}}");
		}
	}
}
