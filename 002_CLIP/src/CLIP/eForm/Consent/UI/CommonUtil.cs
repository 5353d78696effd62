/*
 * Adds preconfigured columns to a Windows Forms DataGridView: one helper adds read-only text
 * columns and the other adds editable check-box columns.
 */
using System;
using System.Windows.Forms;

namespace CLIP.eForm.Consent.UI
{
    public class CommonUtil
    {
        /// <summary>
        /// dataPropertyName serves as both the column Name and the bound property, so the column
        /// can be found by that name and fills from the matching field when the grid is data-bound;
        /// width defaults to 100.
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
        /// Same setup as the text helper except that ReadOnly is false, so users can tick and clear
        /// cells in this column.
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
