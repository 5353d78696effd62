using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("ConsentUI.Tests")]

namespace CLIP.eForm.Consent.Norravia.UI
{
    static class Program
    {
        /// <summary>
        /// Starts the consent program: CLIP.eForm.Consent.Norravia.UI.exe &lt;call parameter JSON file&gt;
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Under mono a service call made on the UI thread can wait forever on the WinForms synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            if (Type.GetType("Mono.Runtime") != null) Application.AddMessageFilter(new CellMenuFilter());
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }

        /// <summary>
        /// Mono's DataGridView doesn't raise CellContextMenuStripNeeded on a right-click: raised here, so that the
        /// consent lists' row menus (삭제, 재출력, 즐겨찾기 추가) open as they do under .NET.
        /// </summary>
        class CellMenuFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                DataGridView grid = m.Msg == 0x0205 ? Control.FromHandle(m.HWnd) as DataGridView : null;   // WM_RBUTTONUP
                if (grid == null) return false;
                Point p = grid.PointToClient(Control.MousePosition);
                DataGridView.HitTestInfo hit = grid.HitTest(p.X, p.Y);
                DataGridViewCellContextMenuStripNeededEventArgs e = new DataGridViewCellContextMenuStripNeededEventArgs(hit.ColumnIndex, hit.RowIndex);
                typeof(DataGridView).GetMethod("OnCellContextMenuStripNeeded", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
                if (e.ContextMenuStrip != null) e.ContextMenuStrip.Show(grid, p);
                return false;
            }
        }
    }
}
