using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLIP.eForm.DualViewer.Parts;
using CLIP.eForm.DualViewer.VirtualKeyboard;
using CLIP.eForm.Viewer;
using ZalraRia.eForm.Base;
using Xunit;

namespace DualViewer.Tests
{
    // The dual viewer as the viewer loads it (RUN_AS_DUALVIEWER), opened and closed through AxViewerCtrl.
    public class DualViewerTests
    {
        const string FormXml = "<document id=\"D1\" name=\"Dual\" version=\"1\"><global><parameters/><connection/></global><form><body>"
            + "<page id=\"p1\"><field id=\"name\" type=\"text\" label=\"Name\" x=\"150\" y=\"300\" width=\"1500\" height=\"100\" value=\"Hong\"/></page>"
            + "<page id=\"p2\"><field id=\"agree\" type=\"check\" label=\"I agree\" x=\"150\" y=\"300\" width=\"1500\" height=\"80\"/></page>"
            + "</body><pagemanager><order/></pagemanager></form></document>";

        static void WithDualViewer(string[] runOptions, System.Action<AxViewerCtrl, List<string>> test)
        {
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 900, 700) })
            {
                var viewerCtrl = new AxViewerCtrl { Dock = DockStyle.Fill };
                form.Controls.Add(viewerCtrl);
                var events = new List<string>();
                viewerCtrl.OnProcess += (code, value) => { if (code == "DUAL_VIEWER" || code == "PAGING") events.Add(value); };
                form.Show();
                viewerCtrl.OpenEpp(FormXml, false);
                viewerCtrl.SetRunOption("RUN_AS_DUALVIEWER", "CLIP.eForm.DualViewer.dll");
                for (int i = 0; i < runOptions.Length; i += 2)
                    viewerCtrl.SetRunOption(runOptions[i], runOptions[i + 1]);
                viewerCtrl.OpenDualViewer();
                Application.DoEvents();
                test(viewerCtrl, events);
            }
        }

        [Fact]
        public void MirrorShowsThePageAndItsToolBarActsOnTheViewer()
        {
            WithDualViewer(new[] { "DUALVIEWER_TOOL_BAR_ENABLE", "true" }, (viewerCtrl, events) =>
            {
                PageViewBase main = viewerCtrl.GetCurrentViewer().PageView;
                PageViewBase mirror = main.MirrorPageView;
                Form dualForm = mirror.FindForm();
                Assert.Equal(new[] { "OPEN" }, events);
                Assert.True(dualForm.Visible);
                Assert.Same(main.CurrentPage, mirror.CurrentPage);

                var bar = dualForm.Controls.OfType<SlideViewerToolBar>().Single();
                bar._toolStrip.Items.Cast<ToolStripItem>().First(i => (string)i.Tag == "NEXT_PAGE").PerformClick();
                bar._toolStrip.Items.Cast<ToolStripItem>().First(i => (string)i.Tag == "DRAW_MODE").PerformClick();
                Assert.Equal(new[] { "OPEN", "2" }, events);
                Assert.Same(main.CurrentPage, mirror.CurrentPage);
                Assert.Equal("2", bar._toolStripTextBoxPageIndex.Text);
                Assert.True(viewerCtrl.IsDrawMode() && mirror.IsDrawMode);

                viewerCtrl.CloseDualViewer();
                Assert.Equal(new[] { "OPEN", "2", "CLOSE" }, events);
                Assert.Null(main.MirrorPageView);
                Assert.True(dualForm.IsDisposed);
            });
        }

        /// <summary>Taps the page view at a point given in tenths of a millimetre on the page.</summary>
        static void Tap(PageViewBase view, float x, float y)
        {
            float scale = 0.1f * view.Zoom * 96f / 25.4f;
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(view, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)(x * scale), (int)(y * scale), 0) });
            Application.DoEvents();
        }

        [Fact]
        public void EditingATextFieldOnTheDualScreenShowsTheKeyboardWhenAskedAndItTypesIntoTheField()
        {
            WithDualViewer(new[] { "DUALVIEWER_TO_ACTIVATE_CONTROLS", "true" }, (viewerCtrl, events) =>
            {
                PageViewBase mirror = viewerCtrl.GetCurrentViewer().PageView.MirrorPageView;
                Tap(mirror, 400, 350);
                Assert.Empty(Application.OpenForms.OfType<VirtualKeyboardForm>());
                mirror.ReleaseActivatedEditingControl();

                viewerCtrl.SetRunOption("DUALVIEWER_VIRTUAL_KEYBOARD_VISIBLE", "true");
                Tap(mirror, 400, 350);
                var keyboard = Application.OpenForms.OfType<VirtualKeyboardForm>().Single();
                var box = mirror.Controls.OfType<TextBox>().Single();
                Assert.Equal(mirror.RectangleToScreen(box.Bounds).Bottom, keyboard.Top);

                foreach (var key in new[] { "k", "1", "Enter" })
                    keyboard.VirtualKeyDownEvent(key, 0, IME.english);

                Assert.Equal("Hongk1", viewerCtrl.GetCurrentViewer().FormDocument.Form.FindControl("name").Value);
                Assert.True(keyboard.IsDisposed);
            });
        }
    }
}
