/*
 * Adds columns to a WinForms DataGridView, each bound to a data property by name: read-only text
 * columns or editable checkbox columns.
 */
using System;
using System.Windows.Forms;

namespace CLIP.eForm.Consent.Norravia.UI
{
  public class CommonUtil
  {
    /// <summary>
    /// The column's Name is set to dataPropertyName, so code can find it by the bound property's
    /// name. Cells are typed as string and can't be edited. Width defaults to 100 and alignment to
    /// middle-left.
    /// </summary>
    public static void AddNewColumnToDataGridView(DataGridView dataGrid, string headerText, string dataPropertyName, bool visibility, int colWidth = 100, DataGridViewContentAlignment textAlign = DataGridViewContentAlignment.MiddleLeft)
    {
      DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
      col.Name = dataPropertyName;
      col.DefaultCellStyle.Alignment = textAlign;
      col.HeaderText = headerText;
      col.DataPropertyName = dataPropertyName;
      col.Width = colWidth;
      col.Visible = visibility;
      col.ValueType = typeof(string);
      col.ReadOnly = true;

      dataGrid.Columns.Add(col);
    }

    /// <summary>
    /// Unlike the text column, this one is left editable so the user can tick the box. Its
    /// ValueType is still set to string.
    /// </summary>
    public static void AddNewCheckBoxColumnToDataGridView(DataGridView dataGrid, string headerText, string dataPropertyName, bool visibility, int colWidth = 100, DataGridViewContentAlignment textAlign = DataGridViewContentAlignment.MiddleLeft)
    {
      DataGridViewCheckBoxColumn col = new DataGridViewCheckBoxColumn();
      col.Name = dataPropertyName;
      col.DefaultCellStyle.Alignment = textAlign;
      col.HeaderText = headerText;
      col.DataPropertyName = dataPropertyName;
      col.Width = colWidth;
      col.Visible = visibility;
      col.ValueType = typeof(string);
      col.ReadOnly = false;

      dataGrid.Columns.Add(col);
    }
  }
}
