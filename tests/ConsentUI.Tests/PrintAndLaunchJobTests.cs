extern alias server;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI;
using CLIP.eForm.Consent.UI.ConsentListTabElements;
using Xunit;
using AxViewer = CLIP.eForm.Viewer.AxViewerCtrl;

namespace ConsentUI.Tests
{
    /// <summary>Print, the viewing tools, the config dialog and the launch options, run from the program's start.</summary>
    public class PrintAndLaunchJobTests
    {
        /// <summary>The sample call with its patient and launch options replaced.</summary>
        private static Dictionary<string, object> Call(string[] patient, params string[] options)
        {
            var call = ConsentProgram.SampleCall();
            var info = (Dictionary<string, object>)call["PATIENT_INFO"];
            // The order is patient number, visit type, CRETNO, department. Null keeps the sample
            // patient.
            if (patient != null) { info["PTNT_NO"] = patient[0]; info["VISIT_TYPE"] = patient[1]; info["CRETNO"] = patient[2]; info["CLN_DEPT"] = patient[3]; }
            var execOpt = (Dictionary<string, object>)call["EXEC_OPT"];
            // Options come as key and value pairs; an odd count throws IndexOutOfRangeException.
            for (int i = 0; i < options.Length; i += 2) execOpt[options[i]] = options[i + 1];
            return call;
        }

        private static ToolStrip Tools(ConsentProgram program)
        {
            return ConsentProgram.Find<ToolStrip>(program.Main, "toolStripButtons");
        }

        private static void Click(ConsentProgram program, string button)
        {
            Tools(program).Items[button].PerformClick();
            ConsentProgram.Pump(300);
        }

        private static ConsentCommandCtrl Command(ConsentProgram program)
        {
            return ConsentProgram.Find<ConsentCommandCtrl>(program.Main, "consentCommandCtrl");
        }

        private static AxViewer Viewer(ConsentProgram program)
        {
            return ConsentProgram.Find<AxViewer>(program.Main, "eFormViewerCtrl");
        }

        private static void Invoke(object target, string method, params object[] args)
        {
            // Calls a private handler directly. GetMethod returns null for a missing name, and the
            // call then fails with NullReferenceException.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
            ConsentProgram.Pump(500);
        }

        /// <summary>Shows the consent-list tab of the index, as a click on it does.</summary>
        private static T Tab<T>(ConsentProgram program, int index) where T : Control
        {
            ConsentProgram.Find<TabControl>(program.Main, "tabControlConsentSelect").SelectedIndex = index;
            ConsentProgram.Pump(300);
            // The control is first looked up by its type name anywhere under Main, then among the
            // selected page's children; First throws when neither finds one.
            return program.Main.Controls.Find(typeof(T).Name, true).OfType<T>().FirstOrDefault()
                ?? ConsentProgram.Find<TabControl>(program.Main, "tabControlConsentSelect").SelectedTab.Controls.OfType<T>().First();
        }

        /// <summary>Opens the form found by the keyword in the form-search tab, as a double-click on its row does.</summary>
        private static void Open(ConsentProgram program, string keyword)
        {
            // Index 3 is the form-search tab.
            var search = Tab<ConsentSelectTabConsentSearch>(program, 3);
            ConsentProgram.Find<TextBox>(search, "textBoxConsentSearchKeyWord").Text = keyword;
            ConsentProgram.Find<Button>(search, "buttonConsentSelect").PerformClick();
            var grid = ConsentProgram.Find<DataGridView>(search, "dataGridViewConsentSelectResult");
            // The first search result is the one opened.
            Invoke(search, "dataGridViewConsentSelectResult_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, 0));
        }

        private static void Stroke(ConsentProgram program, int x, int y)
        {
            Control page = Viewer(program).GetCurrentViewer().PageView;
            foreach (var step in new[] { "OnMouseDown", "OnMouseMove", "OnMouseUp" })
                typeof(Control).GetMethod(step, BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(page, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y += 40, 0) });
            ConsentProgram.Pump(100);
        }

        private static IEnumerable<server::HospitalServer.ConsentRecord> Records(ConsentProgram program)
        {
            return program.Server.Store.Records.Values;
        }

        [Fact]
        public void PrintRecordsThePrintOutAndReprintCountsOnIt()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Open(program, "수혈");
                Click(program, "toolStripButtonPrint");
                var record = Records(program).Single();
                // The first print stores one PAPER_OUT record with a count of 1 and clears the
                // preview.
                Assert.Equal(new[] { "PAPER_OUT", "F0002", "00012345", "1" }, new[] { record.State, record.FormCd, record.Pid, record.PrintCnt.ToString() });
                Assert.Null(Command(program).CurrentPreviewConsent);

                var all = Tab<ConsentSelectTabPageAll>(program, 0);
                var grid = ConsentProgram.Find<DataGridView>(all, "dataGridViewConsentSelectResult");
                // The row is selected first, as a right-click on it would do, before the context
                // menu is asked for.
                grid.Rows[0].Selected = true;
                var e = new DataGridViewCellContextMenuStripNeededEventArgs(1, 0);
                Invoke(all, "dataGridViewConsentSelectResult_CellContextMenuStripNeeded", grid, e);
                e.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == "재출력").PerformClick();
                ConsentProgram.Pump(500);
                // A reprint counts on the same record: there is still one record, now at 2.
                Assert.Equal(2, Records(program).Single().PrintCnt);
            }
        }

        /// <summary>Checks every inpatient of the ward, then prints the transfusion form.</summary>
        private static void PrintForWard(ConsentProgram program, string ward)
        {
            var patients = ConsentProgram.Find<TabControl>(program.Main, "tabControlPatientSelect");
            // Index 3 is the page with the ward combo.
            patients.SelectedIndex = 3;
            ConsentProgram.Pump(300);
            ConsentProgram.Find<ComboBox>(patients.SelectedTab, "comboWard").SelectedValue = ward;
            ConsentProgram.Find<Button>(patients.SelectedTab, "buttonPatientSelect").PerformClick();
            ConsentProgram.Pump(300);
            foreach (DataGridViewRow row in ConsentProgram.Find<DataGridView>(patients.SelectedTab, "dataGridViewPatientSelectResult").Rows)
                row.Cells["colCheck"].Value = true;
            Open(program, "수혈");
            Click(program, "toolStripButtonPrint");
        }

        [Fact]
        public void PrintForCheckedPatientsRecordsEachPatient()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                PrintForWard(program, "71");
                // Ward 71 holds two patients, and each gets its own record.
                Assert.Equal(new[] { "00012345", "00012349" }, Records(program).Select(r => r.Pid).OrderBy(p => p));
                Assert.All(Records(program), r => Assert.Equal(new[] { "PAPER_OUT", "F0002", "1" }, new[] { r.State, r.FormCd, r.PrintCnt.ToString() }));
            }
        }

        [Fact]
        public void PrintForCheckedPatientsIsRefusedWhenOneVisitIsBlocked()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                PrintForWard(program, "72");   // 00012347, whose visit the seed blocks from print, and 00012348
                Assert.Contains(program.Messages, m => m.Contains("다중 선택된 환자 중 출력할 수 없는 수진이력이 있습니다."));
                // One blocked visit refuses the whole batch, so no patient gets a record.
                Assert.Empty(Records(program));
            }
        }

        [Fact]
        public void PrintIsRefusedByTheVisitTypesControlMessage()
        {
            using (var program = new ConsentProgram(Call(new[] { "00012347", "E", "1", "ER" })))
            {
                Open(program, "수혈");
                Click(program, "toolStripButtonPrint");
                Assert.Contains(program.Messages, m => m.Contains("응급 환자의 동의서는 전자동의서로 작성하십시오."));
                Assert.Empty(Records(program));
            }
        }

        [Fact]
        public void PrintIsRefusedForABlockedVisit()
        {
            // The visit date is kept relative to today, so the test runs the same on any day.
            using (var program = new ConsentProgram(Call(new[] { "00012347", "I", "2", "IM" }, "CLN_DATE", System.DateTime.Today.AddDays(-10).ToString("yyyyMMdd"))))
            {
                Open(program, "수혈");
                Click(program, "toolStripButtonPrint");
                Assert.Contains(program.Messages, m => m.Contains("출력할 수 없는 수진이력입니다."));
                Assert.Empty(Records(program));
            }
        }

        [Fact]
        public void ToolbarPagesZoomsDrawsAndAttaches()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Open(program, "수술 동의서");
                var viewer = Viewer(program);
                var box = Tools(program).Items["toolStripTextBoxPageIndex"];
                // The page box shows page 1 of 2 total.
                Assert.Equal(new[] { "1", "2" }, new[] { box.Text, Tools(program).Items["toolStripLabelTotalPages"].Text });
                foreach (var field in new[] { "agreeExplain", "agreeOperation" })
                    viewer.GetCurrentViewer().SetControlValueById(field, "true");
                viewer.GetCurrentViewer().SetControlValueById("patientSign", "0.1,0.2,0.8,0.6");
                Click(program, "toolStripButtonNextPage");
                Assert.Equal(new[] { 2, 2 }, new[] { viewer.GetCurrentPageIndex(), int.Parse(box.Text) });
                Click(program, "toolStripButtonFirstPage");
                Assert.Equal(1, viewer.GetCurrentPageIndex());
                Click(program, "toolStripButtonLastPage");
                Click(program, "toolStripButtonPrevPage");
                // With two pages, the last page and then the previous one lead back to page 1.
                Assert.Equal(1, viewer.GetCurrentPageIndex());
                Assert.Equal(40, box.Width);
                // Typing in the page box moves the viewer without a button click.
                box.Text = "2";
                Assert.Equal(2, viewer.GetCurrentPageIndex());

                var zoom = (ToolStripComboBox)Tools(program).Items["toolStripComboBoxZoom"];
                zoom.SelectedIndex = 2;
                int width = viewer.GetCurrentViewer().PageView.Width;
                zoom.SelectedIndex = 0;
                // The zoom at index 2 is twice the one at index 0, within 2 px of rounding: 800 px
                // wide at index 2 means 400 px at index 0.
                Assert.InRange(viewer.GetCurrentViewer().PageView.Width * 2 - width, -2, 2);

                Click(program, "toolStripButtonPen");
                Assert.True(viewer.IsDrawMode());
                Stroke(program, 50, 50);
                Stroke(program, 80, 200);
                System.Func<int> strokes = () => viewer.GetCurrentViewer().FormDocument.Form.PageManager.GetPage(1).DrawingManager.ListDrawingInfo.Count;
                Assert.Equal(2, strokes());
                Click(program, "toolStripButtonUndo");
                Assert.Equal(1, strokes());
                Click(program, "toolStripButtonRedo");
                Assert.Equal(2, strokes());
                Click(program, "toolStripButtonDelAllDraw");
                Assert.Equal(0, strokes());
                // After all drawings are deleted, undo and delete-all are not both left enabled.
                Assert.False(Tools(program).Items["toolStripButtonUndo"].Enabled && Tools(program).Items["toolStripButtonDelAllDraw"].Enabled);
                Click(program, "toolStripButtonPenConfig");
                // Only checks that the pen settings showed a dialog with some text.
                Assert.Contains(program.Messages, m => m.Length > 0);
                Click(program, "toolStripButtonPen");
                // A second click on the pen button turns draw mode off again.
                Assert.False(viewer.IsDrawMode());

                Click(program, "toolStripButtonInsertAttach");
                // Inserting an attachment adds one page to the two.
                Assert.Equal("3", Tools(program).Items["toolStripLabelTotalPages"].Text);
                Click(program, "toolStripButtonLastPage");
                // Deleting from the last page removes the added attachment page.
                Click(program, "toolStripButtonDeleteAttach");
                Assert.Equal("2", Tools(program).Items["toolStripLabelTotalPages"].Text);
            }
        }

        [Fact]
        public void ConfigDialogWritesTheMonitorNumber()
        {
            // The test writes this file, so its content is kept here and put back in finally.
            string ini = Path.Combine(Path.GetDirectoryName(Application.StartupPath), "config.ini");
            string kept = File.Exists(ini) ? File.ReadAllText(ini) : null;
            try
            {
                using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
                {
                    Click(program, "toolStripButtonConfig");
                    // The toolbar's dialog is modal and is answered by the closer, so the value is
                    // set on a separate ConfigForm below.
                    Assert.Contains(program.Messages, m => m.Contains("고정할 모니터 번호"));
                }
                using (var dialog = new ConfigForm())
                {
                    // Shown non-modally, so the closer, which answers only modal forms, leaves it
                    // alone.
                    dialog.Show();
                    ConsentProgram.Find<NumericUpDown>(dialog, "numericUpDownMoniterNumberNumber").Value = 2;
                    ConsentProgram.Find<Button>(dialog, "btnOK").PerformClick();
                }
                Assert.Equal("2", new iniUtil(ini).GetIniValue("NORRAVIA", "MONITER_NUMBER"));
                using (var dialog = new ConfigForm())
                {
                    dialog.Show();
                    Assert.Equal(2, ConsentProgram.Find<NumericUpDown>(dialog, "numericUpDownMoniterNumberNumber").Value);
                }
            }
            finally
            {
                // A file that did not exist before is removed rather than left behind.
                if (kept == null) File.Delete(ini); else File.WriteAllText(ini, kept);
            }
        }

        [Fact]
        public void FormsOpenedOnStartAreTempSavedAndRefusePrint()
        {
            // FORMCD lists the forms comma-separated; with TEMP_SAVE Y each is saved as TEMP at
            // start.
            using (var program = new ConsentProgram(Call(null, "FORMCD", "F0002,F0003", "PRINT_YN", "N", "TEMP_SAVE", "Y")))
            {
                Assert.Equal(new[] { "F0002", "F0003" }, Records(program).Select(r => r.FormCd).OrderBy(f => f));
                Assert.All(Records(program), r => Assert.Equal("TEMP", r.State));
                var all = Tab<ConsentSelectTabPageAll>(program, 0);
                // Opens the first temp-saved record in the preview.
                Invoke(all, "dataGridViewConsentSelectResult_CellMouseDoubleClick", ConsentProgram.Find<DataGridView>(all, "dataGridViewConsentSelectResult"), new DataGridViewCellEventArgs(1, 0));
                Assert.Equal("TEMP", Command(program).CurrentPreviewConsent.consentState);
                Click(program, "toolStripButtonPrint");
                Assert.Contains(program.Messages, m => m.Contains("임시저장 또는 미작성 상태의 동의서는 출력할 수 없습니다."));
                // The refused print leaves every count at 0.
                Assert.All(Records(program), r => Assert.Equal(0, r.PrintCnt));
            }
        }

        [Fact]
        public void FormOpenedOnStartStopsAfterTheFirstWithoutTempSave()
        {
            // Without temp save only the first form is opened and nothing is stored.
            using (var program = new ConsentProgram(Call(null, "FORMCD", "F0002,F0003", "PRINT_YN", "N", "TEMP_SAVE", "N")))
            {
                Assert.Equal("F0002", Command(program).CurrentPreviewConsent.formCd);
                Assert.True(Viewer(program).Visible);
                Assert.Empty(Records(program));
            }
        }

        [Fact]
        public void PrintOnStartRecordsAndClosesTheWindow()
        {
            using (var program = new ConsentProgram(Call(null, "FORMCD", "F0002", "PRINT_YN", "Y", "PRINT_CNT", "2")))
            {
                // Gives the start-up print time to finish and close the window. PRINT_CNT 2 still
                // leaves the record's count at 1.
                ConsentProgram.Pump(1500);
                var record = Records(program).Single();
                Assert.Equal(new[] { "PAPER_OUT", "F0002", "1" }, new[] { record.State, record.FormCd, record.PrintCnt.ToString() });
                Assert.True(program.Form.IsDisposed);
            }
        }

        [Fact]
        public void AgentPrintListPrintsEachUnfinishedConsentAndCloses()
        {
            string today = System.DateTime.Today.ToString("yyyyMMdd");
            var list = new List<object>();
            foreach (var p in new[] { new[] { "00012345", "GS" }, new[] { "00012346", "IM" } })
                list.Add(new Dictionary<string, object> { { "START_FORM_CD", "F0002" }, { "PTNT_NO", p[0] }, { "VISIT_TYPE", "O" }, { "CLN_DATE", today }, { "CLN_DEPT", p[1] }, { "PRINT_CNT", "1" }, { "CRETNO", "1" } });
            var call = Call(null, "PTNT_ACT", "Y");
            ((Dictionary<string, object>)call["EXEC_OPT"])["PRINT_LIST"] = list;
            // The UNFINISHED records must be in the store before start, because the agent list
            // prints them on launch.
            System.Action<server::HospitalServer.Store> unfinished = store => {
                for (int i = 0; i < 2; i++)
                    store.Records[901 + i] = new server::HospitalServer.ConsentRecord { Rid = 901 + i, State = "UNFINISHED", Inst = "031", Pid = (string)((Dictionary<string, object>)list[i])["PTNT_NO"],
                        ClnDate = today, VisitType = "O", DeptCd = (string)((Dictionary<string, object>)list[i])["CLN_DEPT"], CretNo = 1, FormCd = "F0002", FormRid = 102, Created = System.DateTime.Now, CreateUserId = "D001" };
            };
            using (var program = new ConsentProgram(call, unfinished))
            {
                ConsentProgram.Pump(1500);
                // Each listed consent is printed once.
                Assert.Equal(new[] { 1, 1 }, Records(program).Select(r => r.PrintCnt));
                Assert.True(program.Form.IsDisposed);
            }
        }

        [Fact]
        public void MultiPageRunShowsEachPageInTurn()
        {
            var call = ConsentProgram.SampleCall();
            // Each page carries a full parameter set of its own.
            Dictionary<string, object> Page(string formCd) => new Dictionary<string, object> {
                { "PATIENT_INFO", call["PATIENT_INFO"] }, { "USER_INFO", call["USER_INFO"] }, { "PAM_INFO", new Dictionary<string, object>() },
                { "CONSENT_DATA", new Dictionary<string, object> { { "ocrTag", "" }, { "formCd", formCd }, { "tempsaveYn", "Y" } } } };
            var v2 = new Dictionary<string, object> { { "VERSION", "2.0" }, { "EXEC_OPT", new Dictionary<string, object> { { "PRINT_YN", "N" }, { "SYSINSTNM", "본원" } } },
                { "PARAMS", new List<object> { Page("F0002"), Page("F0003") } } };
            // The 2.0 call is passed under CALL_PARAMS and lists its pages in PARAMS.
            using (var program = new ConsentProgram(new Dictionary<string, object> { { "CALL_PARAMS", v2 } }))
            {
                Assert.Equal("F0002", Command(program).CurrentPreviewConsent.formCd);
                // Printing a page moves the run on to the next page in the list.
                Click(program, "toolStripButtonPrint");
                Assert.Equal("F0003", Command(program).CurrentPreviewConsent.formCd);
                Click(program, "toolStripButtonPrint");
                Assert.Equal(new[] { "F0002", "F0003" }, Records(program).Select(r => r.FormCd).OrderBy(f => f));
            }
        }
    }
}
