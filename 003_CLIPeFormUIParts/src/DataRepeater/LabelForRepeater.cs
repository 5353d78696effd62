/*
 * Paints one row of a repeater with a Label's look instead of creating a control for each row. The
 * label's own properties give the defaults, bound columns of the row override them, and the result
 * is drawn at the row's vertical offset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.UI.Parts.DataRepeater
{
    /// <summary>
    /// The repeater's copy of a Label: instead of one control per row it draws itself into each row,
    /// taking Text, Image, ForeColor and BackColor from the row's columns where they are bound.
    /// </summary>
    public class LabelForRepeater : Label, IRepeaterMember
    {
        public void DrawControl(Graphics g, int rowIndex, int rowHeight, DataItem dataItem, ControlBindInfo bindInfo, bool isSelected, Color selectedItemColor)
        {
            // Rows stack at a fixed height: with rowHeight 30 and Top 5, row 2 draws at y = 65.
            var bounds = new Rectangle(this.Left, rowIndex * rowHeight + this.Top, this.Width, this.Height);
            string text = this.Text;
            Image image = this.Image;
            Color foreColor = this.ForeColor;
            // The selection colour takes priority over both the label's colour and any bound
            // BackColor.
            Color backColor = isSelected ? selectedItemColor : this.BackColor;

            DataRow row = dataItem == null ? null : dataItem.DataRow;
            if (row != null && bindInfo != null && bindInfo.ControlProperty != null)
            {
                foreach (var bind in bindInfo.ControlProperty)
                {
                    object value = row[bind.Value];
                    // Null or DBNull cells keep the label's own value for that property.
                    if (value == null || value == DBNull.Value) continue;
                    switch (bind.Key)
                    {
                        case BindProperty.Text: text = value.ToString(); break;
                        // An Image binding needs an Image object in the cell; any other type gives
                        // null, and no image is drawn.
                        case BindProperty.Image: image = value as Image; break;
                        // Colours arrive as Color values or as names; Color.FromName gives an ARGB
                        // value of 0 for an unknown name.
                        case BindProperty.ForeColor: foreColor = value is Color ? (Color)value : Color.FromName(value.ToString()); break;
                        case BindProperty.BackColor: if (!isSelected) backColor = value is Color ? (Color)value : Color.FromName(value.ToString()); break;
                    }
                }
            }

            // Transparent skips the fill, so whatever is already painted underneath shows through.
            if (backColor != Color.Transparent)
                using (var brush = new SolidBrush(backColor)) g.FillRectangle(brush, bounds);
            if (image != null)
                g.DrawImage(image, bounds.Left, bounds.Top + (bounds.Height - image.Height) / 2);
            TextRenderer.DrawText(g, text, this.Font, bounds, foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
