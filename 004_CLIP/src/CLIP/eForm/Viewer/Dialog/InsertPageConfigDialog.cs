/*
 * Runs as a modal chooser: the caller sets the public fields before showing it and reads the
 * result fields afterwards. Each of the three actions closes the dialog with OK. The attach button
 * sets _isInsertAttach, the delete button sets _isDeleteAttach, and double-clicking a template
 * sets _selectedItemPageTemplate. Cancel leaves all three unset. OnLoad fills the list from the
 * template items' texts and applies any caption overrides from the JSON.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CLIP.eForm.Viewer.Dialog
{
    /// <summary>
    /// Chooses how to add or remove pages: insert an attachment page, delete the attached page, or
    /// insert one of the page templates (the toolbar's template menu items). SetInsertPageConfigDialogJson
    /// may give "title", "insert-attach-text" and "delete-attach-text".
    /// </summary>
    public class InsertPageConfigDialog : Form
    {
        /// <summary>
        /// Read only in OnLoad, so it must be set before the dialog is shown.
        /// </summary>
        public string SetInsertPageConfigDialogJson;
        /// <summary>
        /// Also read in OnLoad; a null list leaves the template list empty.
        /// </summary>
        public List<ToolStripMenuItem> _toolStripItemPageTemplate;
        public bool _isInsertAttach;
        public bool _isDeleteAttach;
        /// <summary>
        /// Stays null unless a template was double-clicked.
        /// </summary>
        public ToolStripMenuItem _selectedItemPageTemplate;

        private readonly Button btnInsertAttach;
        private readonly Button btnDeleteAttach;
        private readonly ListBox listPageTemplate;

        public InsertPageConfigDialog()
        {
            Text = "첨지 추가";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(320, 260);
            btnInsertAttach = new Button { Text = "첨지 추가", Location = new Point(12, 12), Size = new Size(144, 32) };
            btnDeleteAttach = new Button { Text = "현재 페이지 삭제", Location = new Point(164, 12), Size = new Size(144, 32) };
            listPageTemplate = new ListBox { Location = new Point(12, 54), Size = new Size(296, 160) };
            Button btnCancel = new Button { Text = "취소", Location = new Point(228, 222), Size = new Size(80, 28), DialogResult = DialogResult.Cancel };
            btnInsertAttach.Click += (s, e) => { _isInsertAttach = true; DialogResult = DialogResult.OK; Close(); };
            btnDeleteAttach.Click += (s, e) => { _isDeleteAttach = true; DialogResult = DialogResult.OK; Close(); };
            listPageTemplate.DoubleClick += (s, e) =>
            {
                // A double-click that selects no row gives −1 and is ignored.
                if (listPageTemplate.SelectedIndex < 0)
                    return;
                // List rows were added in the same order as this list, so the row index maps
                // straight back to its menu item.
                _selectedItemPageTemplate = _toolStripItemPageTemplate[listPageTemplate.SelectedIndex];
                DialogResult = DialogResult.OK;
                Close();
            };
            Controls.AddRange(new Control[] { btnInsertAttach, btnDeleteAttach, listPageTemplate, btnCancel });
            CancelButton = btnCancel;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (_toolStripItemPageTemplate != null)
                foreach (ToolStripMenuItem item in _toolStripItemPageTemplate)
                    listPageTemplate.Items.Add(item.Text);
            // With no JSON, the built-in Korean captions stay.
            if (string.IsNullOrEmpty(SetInsertPageConfigDialogJson))
                return;
            // If the text does not parse to a JSON object, the cast yields null and no captions
            // change.
            Dictionary<string, object> style = fastJSON.JSON.Parse(SetInsertPageConfigDialogJson) as Dictionary<string, object>;
            if (style == null)
                return;
            // Each key is optional, and a missing key keeps its default caption. Convert.ToString
            // also accepts numeric values.
            if (style.ContainsKey("title")) Text = Convert.ToString(style["title"]);
            if (style.ContainsKey("insert-attach-text")) btnInsertAttach.Text = Convert.ToString(style["insert-attach-text"]);
            if (style.ContainsKey("delete-attach-text")) btnDeleteAttach.Text = Convert.ToString(style["delete-attach-text"]);
        }
    }
}
