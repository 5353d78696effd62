/*
 * Drives the consent-list screens end to end: searching for a form, opening it, saving it in
 * temporary, complete and certified modes, deleting it, and filtering the list tabs. Every test
 * but the last builds its own ConsentProgram inside a using block. Most then open a form by
 * keyword, fill it, press a command button, and check both the record in program.Server.Store and
 * the rows the tabs show. The helpers call private handlers and read private fields through
 * reflection, and find the first control of a given type in the control tree. The server alias
 * gives the inpatient test access to the HospitalServer record types so it can seed the store
 * before the program starts.
 */
extern alias server;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI;
using CLIP.eForm.Consent.UI.ConsentListTabElements;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.ImageView;
using Xunit;

namespace ConsentUI.Tests
{
    /// <summary>The consent-list jobs from the program's start: list tabs, open, temp/complete/certified save, delete.</summary>
    public class ConsentListJobTests
    {
        /// <summary>
        /// Looks up the method by name on the runtime type, whether it is public or not, and
        /// invokes it. Any exception the method throws reaches the caller wrapped in
        /// TargetInvocationException, which the hash test depends on. An unknown name makes
        /// GetMethod return null, so the invoke fails with NullReferenceException; an overloaded
        /// name makes GetMethod throw an ambiguity error.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>
        /// Reads only non-public instance fields that can be found on the runtime type. The value
        /// is cast to T, so asking for the wrong type throws InvalidCastException.
        /// </summary>
        static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        /// <summary>
        /// Depth-first search in Controls order: each child is tested before its own children, so
        /// the first match found wins. Returns null when no control of type T exists below parent.
        /// </summary>
        static T Descendant<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Descendant<T>(c);
                if (found != null) return found;
            }
            return null;
        }

        static ConsentCommandCtrl Command(ConsentProgram program)
        {
            // Goes through the IConsentMain interface and casts its command control to the
            // concrete ConsentCommandCtrl. Press needs that concrete type so Field can read the
            // private toolbar buttons.
            return (ConsentCommandCtrl)((IConsentMain)program.Main).ConsentCommandCtrl;
        }

        /// <summary>Shows the consent-list tab of the index and returns its content.</summary>
        static T Tab<T>(ConsentProgram program, int index) where T : Control
        {
            // Changing SelectedIndex switches tabs just as a click would. The result is then
            // searched across all of program.Main rather than only inside the chosen page, so it
            // relies on T being the first control of that type in tree order.
            ConsentProgram.Find<TabControl>(program.Main, "tabControlConsentSelect").SelectedIndex = index;
            ConsentProgram.Pump(300);
            return Descendant<T>(program.Main);
        }

        static DataGridView Grid(Control tab, string name = "dataGridViewConsentSelectResult")
        {
            return ConsentProgram.Find<DataGridView>(tab, name);
        }

        static void DoubleClick(Control tab, string handler, int row)
        {
            // Column 1 and the given row are passed as if that cell had been double-clicked. Pump
            // then runs before the caller makes its checks.
            Call(tab, handler, Grid(tab), new DataGridViewCellEventArgs(1, row));
            ConsentProgram.Pump(500);
        }

        static void ContextMenu(Control tab, int row, string item)
        {
            // Only the target row is left selected before the handler runs.
            // DeleteTakesTheChosenRowNotTheOpenConsent depends on this: the delete must act on
            // this row, not on the consent that is open.
            Grid(tab).ClearSelection();
            Grid(tab).Rows[row].Selected = true;
            var e = new DataGridViewCellContextMenuStripNeededEventArgs(1, row);
            Call(tab, "dataGridViewConsentSelectResult_CellContextMenuStripNeeded", Grid(tab), e);
            // The handler is expected to set e.ContextMenuStrip. The item is matched by its exact
            // text, and First throws when no item has that text, which fails the test.
            e.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            ConsentProgram.Pump(500);
        }

        /// <summary>Opens the form found by the keyword in the form-search tab, as a double-click on its row does.</summary>
        static CLIP.eForm.Viewer.Viewer OpenNew(ConsentProgram program, string keyword)
        {
            // Index 3 is the form-search tab. The form is opened by double-clicking row 0 of the
            // result list, so the keyword has to put the wanted form first.
            var search = Tab<ConsentSelectTabConsentSearch>(program, 3);
            ConsentProgram.Find<TextBox>(search, "textBoxConsentSearchKeyWord").Text = keyword;
            ConsentProgram.Find<Button>(search, "buttonConsentSelect").PerformClick();
            DoubleClick(search, "dataGridViewConsentSelectResult_CellDoubleClick", 0);
            return Descendant<CLIP.eForm.Viewer.Viewer>(program.Main);
        }

        /// <summary>
        /// With required false, only patientName is set, which is enough for a temporary save but
        /// leads to a refused complete save. With required true, the agreement box and the
        /// signature stroke are also set, so complete and certified saves can go ahead.
        /// </summary>
        static void Fill(CLIP.eForm.Viewer.Viewer viewer, bool required)
        {
            viewer.SetControlValueById("patientName", "보호자 김철수");
            if (required)
            {
                viewer.SetControlValueById("agreeTransfusion", "true");
                viewer.SetControlValueById("patientSign", "0.1,0.5,0.5,0.2,0.9,0.6");
            }
        }

        static void Press(ConsentProgram program, string button)
        {
            // The button is read from a private field of the command control and clicked. The 1500
            // pump is longer than the others, since saving covers the server calls that the tests
            // check afterwards.
            Field<ToolStripButton>(Command(program), button).PerformClick();
            ConsentProgram.Pump(1500);
        }

        static void EnterPassword(ConsentProgram program, string password)
        {
            // Replaces any earlier Answer callback, so a later call takes over from an earlier
            // one. The same callback is given every dialog; only a SignaturePasswordForm gets its
            // password box filled, and the callback returns false for all of them.
            program.Answer = dialog =>
            {
                if (dialog is SignaturePasswordForm) ConsentProgram.Find<TextBox>(dialog, "textBoxPassword").Text = password;
                return false;
            };
        }

        /// <summary>The sample call made by the nurse N001 for the patient's outpatient visit of the department.</summary>
        static Dictionary<string, object> NurseCall(string patient, string dept)
        {
            // SampleCall is built fresh for each call here. Its nested USER_INFO and PATIENT_INFO
            // dictionaries are changed in place, which swaps in user N001 and the given patient
            // number and department.
            var call = ConsentProgram.SampleCall();
            var user = (Dictionary<string, object>)call["USER_INFO"];
            user["USER_ID"] = "N001";
            user["USER_NAME"] = "오간호";
            var info = (Dictionary<string, object>)call["PATIENT_INFO"];
            info["PTNT_NO"] = patient;
            info["CLN_DEPT"] = dept;
            return call;
        }

        static ConsentFormListVO Row(DataGridView grid, int index)
        {
            // Works only while the grid is bound to ConsentFormListVO items; grids bound to other
            // row types need their own cast, as the daily-search tests do with ConsentVO.
            return (ConsentFormListVO)grid.Rows[index].DataBoundItem;
        }

        [Fact]
        public void SearchedFormOpensNewAndItsTempSaveIsListedAndReopensWithValues()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var viewer = OpenNew(program, "수혈");
                Assert.Equal("F0002", Command(program).CurrentPreviewConsent.formCd);
                Fill(viewer, false);

                Press(program, "toolStripButtonTempSaveToServer");

                var record = program.Server.Store.Records.Values.Single();
                Assert.Equal("TEMP", record.State);
                Assert.Contains("보호자 김철수", record.DataXml);
                var all = Tab<ConsentSelectTabPageAll>(program, 0);
                Assert.Equal("임시", Row(Grid(all), 0).consentState);

                // The name is cleared in the viewer before reopening. The value asserted
                // afterwards must therefore come from the reopened record and cannot be left over
                // in the control.
                viewer.SetControlValueById("patientName", "");
                DoubleClick(all, "dataGridViewConsentSelectResult_CellMouseDoubleClick", 0);
                // The reopened preview carries the stored record's Rid as its consentMstRid, which
                // shows that row 0 was opened from the server record and not from a new form.
                Assert.Equal(record.Rid.ToString(), Command(program).CurrentPreviewConsent.consentMstRid);
                Assert.Equal("보호자 김철수", viewer.FormDocument.Form.FindControl("patientName").Value);
            }
        }

        [Fact]
        public void CompleteSaveUploadsThePagesCompletesTheRecordAndUpdatesTheList()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Fill(OpenNew(program, "수혈"), true);

                Press(program, "toolStripButtonCompleteSaveToServer");

                var record = program.Server.Store.Records.Values.Single();
                Assert.Equal("ELECTR_CMP", record.State);
                // A complete save is expected to store exactly one uploaded page image for this
                // one-page form.
                Assert.Single(record.Images);
                Assert.Equal("확인", Row(Grid(Tab<ConsentSelectTabPageAll>(program, 0)), 0).consentState);
            }
        }

        [Fact]
        public void CompleteSaveWhoseUploadIsRejectedStoresNothing()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // Points the image upload at a different path on the test server before opening
                // the form. The test then expects that the complete save stores no record at all.
                program.Main.PluginExecuteInfo["imageUploadServerUrl"] = program.Server.BaseUrl + "DataTempImage/";
                Fill(OpenNew(program, "수혈"), true);

                Press(program, "toolStripButtonCompleteSaveToServer");

                Assert.Empty(program.Server.Store.Records);
            }
        }

        [Fact]
        public void SaveWithARequiredFieldEmptyIsRefusedWithTheMessage()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Fill(OpenNew(program, "수혈"), false);
                // Messages left over from opening the form are cleared, so the Contains check
                // below can only match a message raised by the save.
                program.Messages.Clear();

                Press(program, "toolStripButtonCompleteSaveToServer");

                Assert.Empty(program.Server.Store.Records);
                // The expected text is part of the required agreement item's label, which
                // Fill(false) leaves unset.
                Assert.Contains(program.Messages, m => m.Contains("수혈의 필요성"));
            }
        }

        [Fact]
        public void CertifiedSaveSignsThePagesAndTheCompletedConsentShowsAsPageImages()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // The password is set before the save, since the certified save asks for it
                // through SignaturePasswordForm.
                EnterPassword(program, "D001");
                Fill(OpenNew(program, "수혈"), true);

                Press(program, "toolStripButtonSaveToServer");

                var record = program.Server.Store.Records.Values.Single();
                Assert.Equal("CERTIFY_CMP", record.State);
                // 64 characters is the length of a SHA-256 digest written as two lowercase hex
                // digits per byte, the format the last test checks for getSHA256ImageHash.
                Assert.Equal(64, record.CertTarget.Length);
                Assert.False(string.IsNullOrEmpty(record.CertResult));
                var all = Tab<ConsentSelectTabPageAll>(program, 0);
                // Reopening a certified record is expected to show the visible ImageViewCtrl, with
                // one child in its FlowLayoutPanel for the one saved page.
                DoubleClick(all, "dataGridViewConsentSelectResult_CellMouseDoubleClick", 0);
                var images = Descendant<ImageViewCtrl>(program.Main);
                Assert.True(images.Visible);
                Assert.Single(Descendant<FlowLayoutPanel>(images).Controls);
            }
        }

        [Fact]
        public void NurseOpensAFormOfTheVisitsDoctorUnderTheDoctor()
        {
            // The call comes from nurse N001 for patient 00012346 in department IM.
            using (var program = new ConsentProgram(NurseCall("00012346", "IM")))
            {
                var viewer = OpenNew(program, "마취");

                Assert.Equal("F0004", Command(program).CurrentPreviewConsent.formCd);
                Assert.NotNull(viewer.FormDocument.Form.FindControl("anesthesiaType"));
                // The current end user after opening is D002, not the nurse who made the call. The
                // label checked next is expected to show that user's name.
                Assert.Equal("D002", Command(program).CurrentEndUser.UserNo);
                Assert.Equal("이내과", ConsentProgram.Find<Label>(program.Main, "labelUserNm").Text);
            }
        }

        [Fact]
        public void NurseCertifiesADraftReopenedFromTheUnfinishedTab()
        {
            using (var program = new ConsentProgram(NurseCall("00012345", "GS")))
            {
                // The password given is the nurse's own ID, N001, so the certified save is done
                // under the nurse's details.
                EnterPassword(program, "N001");
                Fill(OpenNew(program, "수혈"), true);
                Press(program, "toolStripButtonTempSaveToServer");
                // Index 1 is the unfinished tab. Its row 0 is the draft just saved temporarily,
                // and that draft is reopened before certifying.
                DoubleClick(Tab<ConsentSelectTabPageUnfinished>(program, 1), "dataGridViewConsentSelectResult_CellDoubleClick", 0);

                Press(program, "toolStripButtonSaveToServer");

                Assert.Equal("CERTIFY_CMP", program.Server.Store.Records.Values.Single().State);
            }
        }

        [Fact]
        public void CertifiedSaveWithAWrongPasswordStoresNothing()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // A password that does not match makes the certified save store nothing, not even
                // a temporary record.
                EnterPassword(program, "wrong");
                Fill(OpenNew(program, "수혈"), true);

                Press(program, "toolStripButtonSaveToServer");

                Assert.Empty(program.Server.Store.Records);
            }
        }

        [Fact]
        public void UnfinishedTabListsTheTempSavedWhenFirstShownAndDeletesItWithAReason()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Fill(OpenNew(program, "수혈"), false);
                Press(program, "toolStripButtonTempSaveToServer");
                var unfinished = Tab<ConsentSelectTabPageUnfinished>(program, 1);
                // Checks the header text and the first row's formName cell, which shows that the
                // unfinished tab has filled its grid on the first visit after the temporary save.
                Assert.Equal("동의서명", Grid(unfinished).Columns["formName"].HeaderText);
                Assert.Equal("수혈 동의서", Grid(unfinished).Rows[0].Cells["formName"].Value);

                // The draft is opened first, so the delete runs while it is also the open consent.
                DoubleClick(unfinished, "dataGridViewConsentSelectResult_CellDoubleClick", 0);
                ContextMenu(unfinished, 0, "삭제");

                var record = program.Server.Store.Records.Values.Single();
                Assert.Equal("DELETE", record.State);
                // The reason is expected to be stored on the record. The record itself stays in
                // the store with state DELETE, and only the grid row goes away.
                Assert.Equal("처방 변경으로 인한 삭제", record.DeleteReason);
                Assert.Equal(0, Grid(unfinished).Rows.Count);
            }
        }

        [Fact]
        public void AllTabDeletesAConfirmedConsentWithAReason()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Fill(OpenNew(program, "수혈"), true);
                Press(program, "toolStripButtonCompleteSaveToServer");
                var all = Tab<ConsentSelectTabPageAll>(program, 0);

                ContextMenu(all, 0, "삭제");

                Assert.Equal("DELETE", program.Server.Store.Records.Values.Single().State);
                Assert.Equal(0, Grid(all).Rows.Count);
            }
        }

        [Fact]
        public void DeleteTakesTheChosenRowNotTheOpenConsent()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // Two separate temporary saves create two records. Row 1 is then opened, and row 0
                // is deleted through the context menu.
                Fill(OpenNew(program, "수혈"), false);
                Press(program, "toolStripButtonTempSaveToServer");
                Fill(OpenNew(program, "수혈"), false);
                Press(program, "toolStripButtonTempSaveToServer");
                var all = Tab<ConsentSelectTabPageAll>(program, 0);
                DoubleClick(all, "dataGridViewConsentSelectResult_CellMouseDoubleClick", 1);

                ContextMenu(all, 0, "삭제");

                // Sorted by Rid, the first-saved record stays TEMP and the second becomes DELETE.
                // So row 0 of the All tab held the later record, and the delete acted on it rather
                // than on the opened row 1.
                Assert.Equal(new[] { "TEMP", "DELETE" }, program.Server.Store.Records.Values.OrderBy(r => r.Rid).Select(r => r.State));
            }
        }

        [Fact]
        public void AllTabFiltersByStateAndByUser()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Fill(OpenNew(program, "수혈"), true);
                Press(program, "toolStripButtonCompleteSaveToServer");
                Fill(OpenNew(program, "수혈"), false);
                Press(program, "toolStripButtonTempSaveToServer");
                var all = Tab<ConsentSelectTabPageAll>(program, 0);
                // One complete save and one temporary save give two rows before any filter.
                Assert.Equal(2, Grid(all).Rows.Count);

                // With checkBoxElectronicCmp checked, only the ELECTR_CMP record from the complete
                // save is left.
                ConsentProgram.Find<CheckBox>(all, "checkBoxElectronicCmp").Checked = true;
                ConsentProgram.Find<Button>(all, "buttonConsentSelect").PerformClick();
                Assert.Equal("ELECTR_CMP", Row(Grid(all), 0).consentStateEng);
                Assert.Equal(1, Grid(all).Rows.Count);

                // Switching to the user filter and giving a name other than the saving user's
                // leaves no rows.
                ConsentProgram.Find<RadioButton>(all, "rdoUser").Checked = true;
                ConsentProgram.Find<TextBox>(all, "searchName").Text = "이내과";
                ConsentProgram.Find<Button>(all, "buttonConsentSelect").PerformClick();
                Assert.Equal(0, Grid(all).Rows.Count);
            }
        }

        [Fact]
        public void PersonalSetShowsAFavouriteAddedInTheSearchOpensItAndDeletesIt()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // Shows the set tab once before the search, so the favourite is added while that
                // tab already exists.
                Tab<ConsentSelectTabPageConsentSet>(program, 2);
                var search = Tab<ConsentSelectTabConsentSearch>(program, 3);
                ConsentProgram.Find<TextBox>(search, "textBoxConsentSearchKeyWord").Text = "진정";
                ConsentProgram.Find<Button>(search, "buttonConsentSelect").PerformClick();
                ContextMenu(search, 0, "즐겨찾기 추가");

                var set = Tab<ConsentSelectTabPageConsentSet>(program, 2);
                var tree = ConsentProgram.Find<TreeView>(set, "treeViewConsentSet");
                var nodes = tree.Nodes["PERS"].Nodes.Cast<TreeNode>().ToList();
                // The personal node is looked up by the key PERS. Both sides are sorted, so the
                // check does not depend on the order the tree adds nodes; the two entries besides
                // the new favourite come with the sample data.
                Assert.Equal(new[] { "수술 동의서", "수혈 동의서", "진정 치료 동의서" }, nodes.Select(n => n.Text).OrderBy(t => t));

                tree.SelectedNode = nodes.First(n => n.Text == "수혈 동의서");
                // Simulates a left double-click (click count 2) on the selected node. The form it
                // opens must be F0002, the same code the transfusion keyword opens.
                Call(set, "treeViewConsentSet_NodeMouseDoubleClick", tree, new TreeNodeMouseClickEventArgs(tree.SelectedNode, MouseButtons.Left, 2, 0, 0));
                ConsentProgram.Pump(500);
                Assert.Equal("F0002", Command(program).CurrentPreviewConsent.formCd);

                // The first item in the node's own context menu is clicked; it is expected to
                // remove the favourite just added.
                tree.Nodes["PERS"].Nodes.Cast<TreeNode>().First(n => n.Text == "진정 치료 동의서").ContextMenuStrip.Items[0].PerformClick();
                ConsentProgram.Pump(300);
                Assert.Equal(new[] { "수술 동의서", "수혈 동의서" }, tree.Nodes["PERS"].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
            }
        }

        [Fact]
        public void FormSearchNarrowsByCategory()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var search = Tab<ConsentSelectTabConsentSearch>(program, 3);
                // Narrowing by the C_OP category alone, with no keyword, is expected to return
                // exactly forms F0001 and F0004, sorted before comparing.
                ConsentProgram.Find<ComboBox>(search, "comboBoxConsentSubType").SelectedValue = "C_OP";
                ConsentProgram.Find<Button>(search, "buttonConsentSelect").PerformClick();

                Assert.Equal(new[] { "F0001", "F0004" }, Grid(search).Rows.Cast<DataGridViewRow>().Select(r => ((ConsentFormListVO)r.DataBoundItem).formCd).OrderBy(c => c));
            }
        }

        [Fact]
        public void DailySearchListsTheConfirmedAndBatchCertifiesTheChecked()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // The password is set now but only used by the batch certify, whose dialog answers
                // it.
                EnterPassword(program, "D001");
                Fill(OpenNew(program, "수혈"), true);
                Press(program, "toolStripButtonCompleteSaveToServer");
                var daily = Tab<ConsentSelectTabDailySearch>(program, 4);
                ConsentProgram.Find<Button>(daily, "btnSearch").PerformClick();
                var grid = Grid(daily, "gridConsentList");
                Assert.Equal("확인", ((ConsentVO)grid.Rows[0].DataBoundItem).consentState);

                // Only rows with colCheck set are certified. After a successful batch the grid is
                // expected to be empty, since the row is no longer in the confirmed state.
                grid.Rows[0].Cells["colCheck"].Value = true;
                ConsentProgram.Find<Button>(daily, "btnAllCertfy").PerformClick();
                ConsentProgram.Pump(500);

                Assert.Equal("CERTIFY_CMP", program.Server.Store.Records.Values.Single().State);
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void DailyBatchCertifyWithAWrongPasswordCertifiesNothing()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                EnterPassword(program, "D001");
                Fill(OpenNew(program, "수혈"), true);
                Press(program, "toolStripButtonCompleteSaveToServer");
                var daily = Tab<ConsentSelectTabDailySearch>(program, 4);
                ConsentProgram.Find<Button>(daily, "btnSearch").PerformClick();
                // The callback is replaced after the search, so the batch certify is answered with
                // a password that does not match, and the record has to stay ELECTR_CMP.
                EnterPassword(program, "wrong");

                Grid(daily, "gridConsentList").Rows[0].Cells["colCheck"].Value = true;
                ConsentProgram.Find<Button>(daily, "btnAllCertfy").PerformClick();
                ConsentProgram.Pump(500);

                Assert.Equal("ELECTR_CMP", program.Server.Store.Records.Values.Single().State);
            }
        }

        [Fact]
        public void DailySearchFromTheInpatientTabListsTheChosenWard()
        {
            // Seeds two inpatient records before the program starts, keyed and numbered 1 and 2.
            // Record 1 is patient 00012345 in ward 71, and record 2 is patient 00012347 in ward
            // 72; both are confirmed F0001 forms.
            System.Action<server::HospitalServer.Store> wards = store => {
                foreach (var w in new[] { new[] { "1", "00012345", "71" }, new[] { "2", "00012347", "72" } })
                    store.Records[int.Parse(w[0])] = new server::HospitalServer.ConsentRecord { Rid = int.Parse(w[0]), State = "ELECTR_CMP", Inst = "031", Pid = w[1],
                        Ward = w[2], VisitType = "I", FormCd = "F0001", FormRid = 101, Created = DateTime.Now, Modified = DateTime.Now };
            };
            using (var program = new ConsentProgram(ConsentProgram.SampleCall(), wards))
            {
                var tabs = ConsentProgram.Find<TabControl>(program.Main, "tabControlPatientSelect");
                // The inpatient page is chosen by its key in the patient-selection tabs, so its
                // comboWard is the one the daily search reads.
                tabs.SelectedTab = tabs.TabPages["tabPageInPatient"];
                ConsentProgram.Pump(300);
                ConsentProgram.Find<ComboBox>(tabs.SelectedTab, "comboWard").SelectedValue = "72";
                var daily = Tab<ConsentSelectTabDailySearch>(program, 4);
                ConsentProgram.Find<Button>(daily, "btnSearch").PerformClick();

                // With ward 72 chosen, only the patient seeded in that ward may be listed.
                Assert.Equal(new[] { "00012347" }, Grid(daily, "gridConsentList").Rows.Cast<DataGridViewRow>().Select(r => ((ConsentVO)r.DataBoundItem).pid));
            }
        }

        [Fact]
        public void AllTabHeaderCheckMarksEveryRow()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                Fill(OpenNew(program, "수혈"), false);
                Press(program, "toolStripButtonTempSaveToServer");
                var all = Tab<ConsentSelectTabPageAll>(program, 0);

                // Row index -1 with column 0 stands for a click on column 0's header cell. The
                // handler is expected to set colCheck on every row, and row 0 here is the only
                // one.
                Call(all, "dataGridViewConsentSelectResult_ColumnHeaderMouseClick", Grid(all), new DataGridViewCellMouseEventArgs(0, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));

                Assert.Equal(true, Grid(all).Rows[0].Cells["colCheck"].Value);
            }
        }

        [Fact]
        public void PageImageHashIsTwoHexDigitsPerByteAndNoneWhenAPageCannotBeRead()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "page 1");
            // Passing true lets Activator use a non-public parameterless constructor. The type is
            // found by its full name in the UI assembly.
            var config = Activator.CreateInstance(typeof(ConsentMainControl).Assembly.GetType("CLIP.eForm.Consent.UI.SignatureConfig"), true);
            string expected;
            using (var sha = SHA256.Create())
                expected = string.Concat(sha.ComputeHash(File.ReadAllBytes(file)).Select(b => b.ToString("x2")));

            // With an empty separator the whole string is treated as one path, so the result is
            // the single file's hash.
            Assert.Equal(expected, Call(config, "getSHA256ImageHash", file, ""));
            // With "^" as separator, the second path names a file that does not exist. Reading it
            // throws FileNotFoundException, which reaches the test wrapped by reflection's Invoke.
            var unreadable = Assert.Throws<TargetInvocationException>(() => Call(config, "getSHA256ImageHash", file + "^" + file + ".gone", "^"));
            Assert.IsType<FileNotFoundException>(unreadable.InnerException);
        }
    }
}
