/*
 * Declares which property a repeater binding targets and how each repeated member draws itself.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.DataRepeater
{
	public enum BindProperty
	{
		/// <summary>
		/// Numbering starts at 1, so a default zero matches no member.
		/// </summary>
		Text = 1,
		Image,
		ForeColor,
		BackColor
	};

	public interface IRepeaterMember
	{
		void DrawControl(Graphics g, int rowIndex, int rowHeight, DataItem dataItem, ControlBindInfo bindInfo, bool isSelected, Color selectedItemColor);
	}
}
