using System.Windows.Forms;
using CLIP.eForm.Viewer;
using Xunit;

namespace Viewer.Tests
{
    public class AxViewerCtrlTests
    {
        [Fact]
        public void NewControlIsCreatedAndShown()
        {
            using (Form form = new Form { Width = 1000, Height = 760 })
            {
                AxViewerCtrl viewerCtrl = new AxViewerCtrl { Dock = DockStyle.Fill };
                form.Controls.Add(viewerCtrl);
                form.Show();
                Application.DoEvents();

                Assert.True(viewerCtrl.IsHandleCreated);
                Assert.True(viewerCtrl.Visible);
                Assert.Same(viewerCtrl.GetCurrentViewer(), viewerCtrl.Controls.Find("viewer", true)[0]);
            }
        }
    }
}
