using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLIP.eForm.DualViewer.Parts;
using Xunit;

namespace DualViewer.Tests
{
    // The slide toolbar on a shown host form: paging buttons and the page box raise their events.
    public class ToolBarTests
    {
        static void WithToolBar(System.Action<SlideViewerToolBar, List<string>> test)
        {
            using (var host = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 1200, 200) })
            {
                var bar = new SlideViewerToolBar();
                host.Controls.Add(bar);
                var seen = new List<string>();
                bar.FirstPageButtonClick += (s, e) => seen.Add("first");
                bar.PrevPageButtonClick += (s, e) => seen.Add("prev");
                bar.NextPageButtonClick += (s, e) => seen.Add("next");
                bar.LastPageButtonClick += (s, e) => seen.Add("last");
                bar.PageIndexChanged += (s, page) => seen.Add("page " + page);
                host.Show();
                Application.DoEvents();
                test(bar, seen);
            }
        }

        static void Click(SlideViewerToolBar bar, string tag)
        {
            bar._toolStrip.Items.Cast<ToolStripItem>().First(i => (string)i.Tag == tag).PerformClick();
        }

        [Fact]
        public void PagingButtonsRaiseTheirEvents()
        {
            WithToolBar((bar, seen) =>
            {
                foreach (var tag in new[] { "FIRST_PAGE", "PREV_PAGE", "NEXT_PAGE", "LAST_PAGE" }) Click(bar, tag);
                Assert.Equal(new[] { "first", "prev", "next", "last" }, seen);
            });
        }

        [Fact]
        public void PageIndexRaisedForShownAndTypedPagesUpToTheTotal()
        {
            WithToolBar((bar, seen) =>
            {
                bar.UpdatePageIndexUI(5, 2);
                bar._toolStripTextBoxPageIndex.TextBox.Text = "9";
                bar._toolStripTextBoxPageIndex.TextBox.Text = "4";
                Assert.Equal("5", bar._toolStripLableTotalPages.Text);
                Assert.Equal(new[] { "page 2", "page 4" }, seen);
            });
        }

        [Fact]
        public void DisabledActionsRaiseNothing()
        {
            WithToolBar((bar, seen) =>
            {
                bar.SetButtonsActionDisable();
                Click(bar, "NEXT_PAGE");
                bar.SetButtonsActionEnable();
                Click(bar, "LAST_PAGE");
                Assert.Equal(new[] { "last" }, seen);
            });
        }
    }
}
