/*
 * Drives the viewer control end to end with xUnit. Each test gets a new shown window hosting the
 * control, opens the sample consent form, calls the control's public methods, and checks field
 * values, page indices and the codes the control reports. OnProcess and OnError are recorded in
 * arrival order as "code=value" text. Value reads the latest match, so assertions rely on the
 * order in which the control raises them. Modal dialogs are answered by a timer armed through
 * OnDialog before the blocking call. Private members such as the file dialog, the print manager
 * and the mouse handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using CLIP.eForm.Viewer;
using Xunit;

namespace Viewer.Tests
{
    /// <summary>The viewer's jobs through AxViewerCtrl on the small form Forms/consent-test.xml.</summary>
    public class AxViewerCtrlTests : IDisposable
    {
        /// <summary>
        /// Resolved beside the test assembly, so the form must be copied into the build output's
        /// Forms folder.
        /// </summary>
        static readonly string FormPath = Path.Combine(Path.GetDirectoryName(typeof(AxViewerCtrlTests).Assembly.Location), "Forms", "consent-test.xml");

        /// <summary>
        /// The zoom checks for pagewidth and wholepage measure against the viewer's client area,
        /// which follows from this size.
        /// </summary>
        readonly Form host = new Form { Width = 1000, Height = 800 };
        readonly AxViewerCtrl ctrl = new AxViewerCtrl { Dock = DockStyle.Fill, RunAsConsole = true };
        /// <summary>
        /// Process codes are stored as "code=value" and errors as "ERROR code=message", so
        /// Value("ERROR X") finds errors with the same lookup.
        /// </summary>
        readonly List<string> events = new List<string>();

        public AxViewerCtrlTests()
        {
            host.Controls.Add(ctrl);
            ctrl.OnProcess += (code, value) => events.Add(code + "=" + value);
            ctrl.OnError += (code, message) => events.Add("ERROR " + code + "=" + message);
            // Showing the form and pumping pending messages lets the control create its handle and
            // lay out before any test calls it.
            host.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Only the latest timer from OnDialog is kept, so Dispose can stop one that never found a
        /// dialog.
        /// </summary>
        Timer timer;

        public void Dispose()
        {
            // Tests that show no dialog never create a timer.
            if (timer != null)
                timer.Dispose();
            host.Dispose();
        }

        /// <summary>
        /// Builds fos text with one global parameter and one form (open-sequence 1) whose
        /// parameters come before formExtra inside the form element. The first test shows parWard
        /// filling the ward field and parPatientName filling patientName.
        /// </summary>
        static string Fos(string path, string formExtra)
        {
            return "<fos><global><parameters><param key=\"parWard\">7W</param></parameters></global><form-list>"
                + "<form open-sequence=\"1\" name=\"test\" path=\"" + path + "\"><parameters><param key=\"parPatientName\">Hong</param></parameters>"
                + formExtra + "</form></form-list></fos>";
        }

        string Value(string code)
        {
            // The "=" in the prefix keeps Value("PAGING") from matching a longer code such as
            // "PAGING_X=". It returns null when no event matches.
            string e = events.LastOrDefault(x => x.StartsWith(code + "="));
            // Only the first "=" is skipped, so values that hold their own "key=value" pairs, as
            // WRITTEN_IMAGE_FILE does, come back whole.
            return e == null ? null : e.Substring(code.Length + 1);
        }

        string Field(string id) { return ctrl.GetCurrentViewer().FormDocument.Form.FindControl(id).Value; }

        void Fill(string id, string value) { ctrl.GetCurrentViewer().SetControlValueById(id, value); }

        /// <summary>
        /// Takes flat x,y pairs in page-view coordinates. The first pair is the press, each later
        /// pair a move, and the last pair the release. For example, Stroke(50,50,100,80,150,60)
        /// presses at (50,50), moves to (100,80) and (150,60), and releases at (150,60). It needs
        /// at least one pair.
        /// </summary>
        void Stroke(params int[] xy)
        {
            Control page = ctrl.GetCurrentViewer().PageView;
            // The mouse handlers are protected members of Control, so they are called by
            // reflection on the page view rather than through real input.
            Action<string, int> mouse = (name, i) => typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(page, new object[] { new MouseEventArgs(MouseButtons.Left, 1, xy[i], xy[i + 1], 0) });
            mouse("OnMouseDown", 0);
            for (int i = 2; i < xy.Length; i += 2)
                mouse("OnMouseMove", i);
            // xy.Length - 2 is the index of the last pair's x, so the release happens where the
            // last move ended.
            mouse("OnMouseUp", xy.Length - 2);
        }

        /// <summary>Runs the action on the next modal dialog once it shows.</summary>
        void OnDialog(Action<Form> action)
        {
            // Ticks keep arriving while the modal dialog runs its own message loop, so the action
            // runs while the control's call is still blocked.
            timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The host form is not modal, so the first modal open form is the dialog.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null)
                    return;
                // Disposing before the action makes it run once, even if the action opens another
                // dialog.
                timer.Dispose();
                action(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void OpenedFosFileFillsParametersAndDataAndOpenEppOpensTheForm()
        {
            // The data file and the .fos share one temp name and differ only in extension. The
            // .fos points to the form by file URI and to the data by plain path.
            string data = Path.GetTempFileName();
            File.WriteAllText(data, "<form-data><phone>010-1234</phone></form-data>");
            string fos = Path.ChangeExtension(data, ".fos");
            File.WriteAllText(fos, Fos(new Uri(FormPath).AbsoluteUri, "<form-data type=\"xml\">" + data + "</form-data>"));
            FileDialog dialog = (FileDialog)typeof(AxViewerCtrl).GetField("openFileDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ctrl);
            dialog.InitialDirectory = Path.GetDirectoryName(fos);
            OnDialog(d =>
            {
                // Mono's file dialog: type the name and press its open button.
                Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                ((ComboBox)part("fileNameComboBox")).Text = fos;
                ((Button)part("openSaveButton")).PerformClick();
            });
            // Open blocks inside the file dialog until the timer types the .fos path and presses
            // open.
            ctrl.Open();

            // Three sources meet here: a form parameter, a global parameter and the data file.
            Assert.Equal(new[] { "Hong", "7W", "010-1234" }, new[] { Field("patientName"), Field("ward"), Field("phone") });
            Assert.Contains("INITIALIZE_STATE=FormViewInitialized", events);
            Assert.Equal(2, ctrl.GetTotalPageCount());

            // Opening the bare form afterwards drops the earlier values, so patientName comes back
            // empty.
            ctrl.OpenEpp(FormPath, true);
            Assert.Equal("", Field("patientName"));
        }

        [Fact]
        public void OpenFosPostsForTheFormToTheFormServer()
        {
            string seed = Path.Combine(Path.GetDirectoryName(FormPath), "..", "HospitalServer.seed.xml");
            // The server serves from the seed file one folder above Forms on port 18931. The form
            // must finish loading before the using block disposes it.
            using (HospitalServer.Server server = new HospitalServer.Server(seed, 18931, Path.GetTempPath()))
            {
                server.Start();
                // OpenFos takes the fos text itself, not a path. The form path is the server's
                // URL, and the post parameters travel with the request.
                ctrl.OpenFos(Fos("http://127.0.0.1:18931/form/", "<form-get-parameters><post-param key=\"OP\">VIEWER_FORM</post-param>"
                    + "<post-param key=\"PD\"><![CDATA[<data><action>GET</action><params><param name='guid'>6a1f0e2c-0001-4c55-9a51-0a6f1f000001</param></params></data>]]></post-param></form-get-parameters>"));
            }

            Assert.Equal("F0001", ctrl.GetCurrentViewer().FormDocument.Id);
            Assert.Equal(2, ctrl.GetTotalPageCount());
        }

        [Fact]
        public void PagesMoveAndZoom()
        {
            ctrl.OpenEpp(FormPath, true);
            Fill("agree", "true");
            ctrl.MoveLastPage();
            // Page indices from the control are 1-based: the last of two pages is 2.
            Assert.Equal(2, ctrl.GetCurrentPageIndex());
            ctrl.MoveNextPage();
            // A move past the last page reports PAGING=LAST instead of a number.
            Assert.Equal("LAST", Value("PAGING"));
            ctrl.MovePrevPage();
            Assert.Equal(1, ctrl.GetCurrentPageIndex());
            ctrl.MoveToPageIndex(2);
            Assert.Equal("2", Value("PAGING"));
            ctrl.MoveFirstPage();
            Assert.Equal(1, ctrl.GetCurrentPageIndex());

            ctrl.SetZoomRate("50");
            int half = ctrl.GetCurrentViewer().PageView.Width;
            ctrl.SetZoomRate("100");
            // 100% should be twice the 50% width, give or take a pixel of rounding.
            Assert.InRange(ctrl.GetCurrentViewer().PageView.Width - half * 2, -1, 1);
            ctrl.SetZoomRate("pagewidth");
            // At pagewidth the page fills the viewer's width, with between 1 and 60 pixels left
            // over.
            Assert.InRange(ctrl.GetCurrentViewer().ClientSize.Width - ctrl.GetCurrentViewer().PageView.Width, 1, 60);
            ctrl.SetZoomRate("wholepage");
            Assert.True(ctrl.GetCurrentViewer().PageView.Height <= ctrl.GetCurrentViewer().ClientSize.Height);
        }

        [Fact]
        public void PenStrokesUndoRedoRemoveAndPenDialog()
        {
            ctrl.OpenEpp(FormPath, true);
            int[] counts = null;
            // The handler receives the undo, redo, stroke and total counts, kept in that order.
            ctrl.GetCurrentViewer().UIUpdateOnDrawing += (s, undo, redo, strokes, all) => counts = new[] { undo, redo, strokes, all };

            ctrl.EnableDrawing(true);
            Assert.True(ctrl.IsDrawMode());
            Stroke(50, 50, 100, 80, 150, 60);
            Stroke(60, 200, 200, 220);
            // Two strokes give two undo steps, no redo and two strokes.
            Assert.Equal(new[] { 2, 0, 2, 2 }, counts);
            ctrl.UndoDrawing();
            // One undo moves one step to redo and leaves one stroke.
            Assert.Equal(new[] { 1, 1, 1, 1 }, counts);
            ctrl.RedoDrawing();
            Assert.Equal(new[] { 2, 0, 2, 2 }, counts);
            ctrl.RemoveAllDrawing();
            Assert.Equal(0, counts[2]);
            ctrl.EnableDrawing(false);
            Assert.False(ctrl.IsDrawMode());

            // Accepting the pen dialog with OK makes the control report CONFIG_DRAWING_PEN_RESULT.
            OnDialog(d => d.DialogResult = DialogResult.OK);
            ctrl.ConfigDrawingPen();
            Assert.NotNull(Value("CONFIG_DRAWING_PEN_RESULT"));
        }

        [Fact]
        public void AttachedPageIsInsertedAndDeleted()
        {
            ctrl.OpenEpp(FormPath, true);
            // The button is searched for by name through all nested controls of the dialog.
            OnDialog(d => ((Button)d.Controls.Find("_btnNextInsertAttach", true)[0]).PerformClick());
            ctrl.InsertAttach();
            // The attached page goes in after page 1 and becomes the current page 2 of 3.
            Assert.Equal(3, ctrl.GetTotalPageCount());
            Assert.Equal(2, ctrl.GetCurrentPageIndex());

            // Answering Yes confirms the delete.
            OnDialog(d => d.DialogResult = DialogResult.Yes);
            ctrl.DeleteAttach();
            Assert.Equal(2, ctrl.GetTotalPageCount());
        }

        [Fact]
        public void SaveWithEmptyRequiredFieldShowsItsPage()
        {
            ctrl.OpenEpp(FormPath, true);
            // Nothing is filled, so Save stops at the empty required field. It reports the
            // violation, shows page 2 and writes no data file.
            ctrl.Save();
            Assert.NotNull(Value("REQUIRED_INPUT_VIOLATION"));
            Assert.Equal(2, ctrl.GetCurrentPageIndex());
            Assert.Null(Value("DATA_XML_PATH"));
        }

        [Fact]
        public void SaveWritesPageImagesAndDataXml()
        {
            ctrl.OpenEpp(FormPath, true);
            Fill("patientName", "Kim");
            Fill("agree", "true");
            ctrl.Save();

            // The report is "key=value" pairs separated by semicolons, for example path, key,
            // base-index, extention and total-files.
            Dictionary<string, string> written = Value("WRITTEN_IMAGE_FILE").Split(';').Select(p => p.Split('=')).ToDictionary(p => p[0], p => p[1]);
            Assert.Equal("2", written["total-files"]);
            for (int i = 0; i < 2; i++)
                Assert.True(File.Exists(Path.Combine(written["path"], written["key"] + "_" + (i + int.Parse(written["base-index"])) + "." + written["extention"])));
            XmlDocument data = new XmlDocument();
            data.Load(Value("DATA_XML_PATH"));
            Assert.Equal("Kim", data.SelectSingleNode("//patientName").InnerText);
            // GetDataXml returns the current data as XML text, so the checkbox value can be read
            // without the saved file.
            Assert.Equal("true", new XmlDocument { InnerXml = ctrl.GetDataXml() }.SelectSingleNode("//agree").InnerText);
            ctrl.ConfirmSave(true, "");
        }

        [Fact]
        public void TempSavedFormReopensWithValuesAndStrokes()
        {
            // Both options are set before the form opens, so they apply to the temp document being
            // written.
            ctrl.SetRunOption("INCLUDES_DRAWING_ON_TEMP_DOCUMENT", "true");
            ctrl.SetRunOption("ENABLE_RESTORE_PEN_DRAWING", "true");
            ctrl.OpenEpp(FormPath, true);
            Fill("patientName", "Lee");
            ctrl.EnableDrawing(true);
            Stroke(50, 50, 120, 90);
            ctrl.TempSave();
            string path = Value("TEMP_SAVE_PATH");
            Assert.True(File.Exists(path));
            Assert.Contains("Lee", ctrl.GetTempSaveForm());

            // The blank form is opened first, so the value and stroke checked below can only come
            // from the temp file.
            ctrl.OpenEpp(FormPath, true);
            ctrl.OpenEpt(path, true);
            Assert.Equal("Lee", Field("patientName"));
            // PageManager pages are 0-based, so GetPage(0) is the first page, where the one stroke
            // was drawn.
            Assert.Single(ctrl.GetCurrentViewer().FormDocument.Form.PageManager.GetPage(0).DrawingManager.ListDrawingInfo);
        }

        [Fact]
        public void TempSaveThatCannotBeWrittenAsAskedWritesNothingAndGivesTheSaveBack()
        {
            int confirms = 0;
            ctrl.OnSaveConfirm += () => confirms++;
            ctrl.OpenEpp(FormPath, true);
            // With SECURE_TEMP_SAVE on in this setup, TempSave and TempSave2 each write nothing,
            // report TEMP_SAVE_FAIL and raise OnSaveConfirm once, so confirms reaches 2.
            ctrl.SetRunOption("SECURE_TEMP_SAVE", "true");
            ctrl.TempSave();
            ctrl.TempSave2();
            Assert.Null(Value("TEMP_SAVE_PATH"));
            Assert.Null(Value("TEMP_SAVE_PATH2"));
            Assert.NotNull(Value("ERROR TEMP_SAVE_FAIL"));
            Assert.Equal(2, confirms);

            // The user names a file where a folder of that name stands.
            ctrl.SetRunOption("SECURE_TEMP_SAVE", "false");
            ctrl.SetRunOption("USER_TEMP_SAVE_AS", "true");
            // A uniquely named folder holds a subfolder called form.ept. The test keeps the outer
            // folder's path.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "form.ept")).Parent.FullName;
            OnDialog(d =>
            {
                // Here the modal form is the save dialog's own window, and its private owner field
                // holds the FileDialog whose parts are filled in.
                object dialog = d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                Func<string, object> part = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                ((ComboBox)part("fileNameComboBox")).Text = Path.Combine(folder, "form.txt");
                ((Button)part("openSaveButton")).PerformClick();
            });
            ctrl.TempSave();
            Assert.Null(Value("TEMP_SAVE_PATH"));
            // The typed form.txt becomes form.ept, which is already taken by the folder, so the
            // save fails and the message names form.ept.
            Assert.Contains("form.ept", Value("ERROR TEMP_SAVE_FAIL"));
            // The failed save-as also raises one save confirm, bringing the count to 3.
            Assert.Equal(3, confirms);
        }

        [Fact]
        public void PrintByPrinterNamePrintsEveryPage()
        {
            ctrl.OpenEpp(FormPath, true);
            // An empty printer name is passed, and PRINT_COMPLETE reports the form's title.
            ctrl.PrintByPrinterName("");
            Assert.Equal("Test consent", Value("PRINT_COMPLETE"));
            Assert.All(ctrl.GetCurrentViewer().FormDocument.Form.PageManager.GetAllPagesForViewer(), page => Assert.NotNull(page.PageViewRef));
        }

        [Fact]
        public void PrintSkipsAPageExcludedFromPrintingAndPrintsEachOtherOnce()
        {
            string path = Path.Combine(Path.GetTempPath(), "print-except-test.xml");
            // Copies the form with a designer-version attribute and inserts page p0, marked
            // except-print, before p1. That gives three pages, two of them printable.
            File.WriteAllText(path, File.ReadAllText(FormPath).Replace("version=\"1\">", "version=\"1\" designer-version=\"2\">")
                .Replace("<page id=\"p1\">", "<page id=\"p0\" except-print=\"true\" /><page id=\"p1\">"));
            ctrl.OpenEpp(path, true);
            object printManager = typeof(AxViewerCtrl).GetField("printManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ctrl);
            // Sheets are counted through PrintPage on the print manager's private PrintDocument.
            var document = (System.Drawing.Printing.PrintDocument)printManager.GetType().GetField("printDocument", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(printManager);
            int sheets = 0;
            document.PrintPage += (s, e) => sheets++;

            ctrl.PrintByPrinterName("");

            // Two sheets means the excluded page was skipped and each other page printed once.
            Assert.Equal(2, sheets);
        }

        [Fact]
        public void ConsentUiRunOptionsTakeEffect()
        {
            // Every option is set before OpenEpp so it takes effect on the opened form.
            ctrl.SetRunOption("DEFAULT_ZOOM_RATE", "pagewidth");
            ctrl.SetRunOption("DEFAULT_TOOL_BAR_VISIBLE", "false");
            ctrl.SetRunOption("USE_EITHER_SIDE_MOVE_BUTTON", "true");
            ctrl.SetRunOption("SET_VISIBLE_BUTTONS", "PAGE_ATTACH=true");
            // Width 5 and opaque red, which the page view shows as ARGB(255, 255, 0, 0).
            ctrl.SetRunOption("DRAWING_PEN", "{ \"width\":\"5\",\"color\":{ \"a\":\"255\", \"r\":\"255\", \"g\":\"0\", \"b\":\"0\"} }");
            // JPEG encoding with base-index 1 is reported as extention=jpg;base-index=1 after the
            // save.
            ctrl.SetRunOption("IMAGE_SAVE_OPTION", "{\"dpi\":\"150\",\"gray\":\"false\",\"encode\":\"jpeg\",\"base-index\":\"1\",\"quality\":\"100\"}");
            ctrl.OpenEpp(FormPath, true);

            Assert.False(ctrl.Controls.Find("toolStrip", true)[0].Visible);
            // USE_EITHER_SIDE_MOVE_BUTTON shows the side next-page panel even though the toolbar
            // is hidden.
            Assert.True(ctrl.Controls.Find("_panelNextPage", true)[0].Visible);
            Assert.True(((ToolStrip)ctrl.Controls.Find("toolStrip", true)[0]).Items["toolStripDropDownBtnInsertPage"].Available);
            Assert.Equal(System.Drawing.Color.FromArgb(255, 255, 0, 0), ctrl.GetCurrentViewer().PageView.PenColor);
            Assert.InRange(ctrl.GetCurrentViewer().ClientSize.Width - ctrl.GetCurrentViewer().PageView.Width, 1, 60);
            // Filling the required checkbox lets Save get past the required-field check and write
            // images.
            Fill("agree", "true");
            ctrl.Save();
            Assert.Contains("extention=jpg;base-index=1", Value("WRITTEN_IMAGE_FILE"));
        }
    }
}
