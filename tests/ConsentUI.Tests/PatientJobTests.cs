/*
 * Drives patient selection on the consent screen, starting each test from the sample call. A test
 * switches a page of tabControlPatientSelect, sets its filters, clicks its search button and reads
 * the bound grid rows back. It then checks what choosing a row leaves in the command control's
 * target patient, the header labels and the execute info. Each UI step is followed by Pump so that
 * the events it queued run before the next step reads anything. Dialogs are met through
 * program.Answer, which runs from the timer that otherwise presses a modal's first button.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CLIP.eForm.Consent.UI;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using Xunit;

namespace ConsentUI.Tests
{
    /// <summary>The patient jobs: the header with its period and visit, the patient tabs, the search popup.</summary>
    public class PatientJobTests
    {
        /// <summary>
        /// The command control is reached through the main control's IConsentMain interface; tests
        /// read CurrentTargetPatient and CurrentEndUser from it.
        /// </summary>
        static ConsentCommandCtrl Command(ConsentProgram program)
        {
            return (ConsentCommandCtrl)((IConsentMain)program.Main).ConsentCommandCtrl;
        }

        /// <summary>Shows the patient tab and returns its list control.</summary>
        static T Tab<T>(ConsentProgram program, string page) where T : Control
        {
            var tabs = ConsentProgram.Find<TabControl>(program.Main, "tabControlPatientSelect");
            // Selecting the page by name raises the tab change, and the pump lets the page load
            // before its list control is taken.
            tabs.SelectedTab = tabs.TabPages[page];
            ConsentProgram.Pump(300);
            // The page's first child is taken as its list control; the cast throws if another
            // control comes first.
            return (T)tabs.TabPages[page].Controls[0];
        }

        static List<PatListVO> Search(Control tab)
        {
            // PerformClick runs the click handler in line; the pump lets anything it posted finish
            // before the grid is read.
            ConsentProgram.Find<Button>(tab, "buttonPatientSelect").PerformClick();
            ConsentProgram.Pump(300);
            return Rows<PatListVO>(ConsentProgram.Find<DataGridView>(tab, "dataGridViewPatientSelectResult"));
        }

        static List<T> Rows<T>(DataGridView grid)
        {
            // DataBoundItem is the object a row is bound to, so this only reads grids bound to T
            // items; a row without one gives null.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => (T)r.DataBoundItem).ToList();
        }

        /// <summary>A double-click (or click) on a data cell of the grid, as the user makes it.</summary>
        static void ClickRow(DataGridView grid, string eventMethod, int row)
        {
            // The cell events are raised by protected On methods, so reflection calls them the way
            // a user's click reaches the handlers. Column 1 picks a data cell, and the row index
            // is passed as given, even -1.
            typeof(DataGridView).GetMethod(eventMethod, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
            ConsentProgram.Pump(500);
        }

        static void Choose(Control tab, int row)
        {
            // A double-click on a result row is what picks the patient on these tabs.
            ClickRow(ConsentProgram.Find<DataGridView>(tab, "dataGridViewPatientSelectResult"), "OnCellDoubleClick", row);
        }

        [Fact]
        public void ChoosingAnotherVisitReloadsThePatient()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                // The sample call starts on an outpatient visit.
                Assert.Equal("O", Command(program).CurrentTargetPatient.VisitType);
                ConsentProgram.Find<ComboBox>(program.Main, "comboTrmtPrd").SelectedIndex = 1;   // 1개월
                var visits = ConsentProgram.Find<ComboBox>(program.Main, "comboTrmtDate");
                // Widening the period refills the visit combo. FindIndex looks for the entry whose
                // key starts with 입원 and gives -1 if none matched.
                int inpatient = visits.Items.Cast<KeyValuePair<string, string>>().ToList().FindIndex(v => v.Key.StartsWith("입원"));

                // Setting SelectedIndex raises the change that reloads the patient for that visit.
                visits.SelectedIndex = inpatient;
                ConsentProgram.Pump();

                // Over one month the visit combo holds exactly two entries. After the reload the
                // same patient is an inpatient in ward 71.
                Assert.Equal(2, visits.Items.Count);
                Assert.Equal("I", Command(program).CurrentTargetPatient.VisitType);
                Assert.Equal("71", Command(program).CurrentTargetPatient.Ward);
                Assert.Equal("홍길동", ConsentProgram.Find<Label>(program.Main, "labelPtntNm").Text);
            }
        }

        [Fact]
        public void InpatientWardSearchAndChoiceShowSafetyMessageAndNewPatient()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabInPatient>(program, "tabPageInPatient");
                // The ward is set by value, so the combo must be bound with ward codes as its
                // values.
                ConsentProgram.Find<ComboBox>(tab, "comboWard").SelectedValue = "72";

                var rows = Search(tab);
                // The pid is looked up among the rows because their order is not fixed, which is
                // also why the asserts sort the pids.
                Choose(tab, rows.FindIndex(p => p.pid == "00012348"));

                Assert.Equal(new[] { "00012347", "00012348" }, rows.Select(p => p.pid).OrderBy(p => p));
                // Choosing this patient raises a safety message, which the dialog timer recorded
                // and closed with its first button.
                Assert.Contains(program.Messages, m => m.Contains("낙상 고위험 환자입니다."));
                Assert.Equal("박민수", ConsentProgram.Find<Label>(program.Main, "labelPtntNm").Text);
                // The chosen patient's number ends up in the main control's execute info under
                // patientNo, not only in the labels.
                Assert.Equal("00012348", ((IConsentMain)program.Main).ConsentExecuteInfo["patientNo"]);
                Assert.Equal("72", Command(program).CurrentTargetPatient.Ward);
            }
        }

        [Fact]
        public void InpatientSearchWithNothingChosenIsRefused()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabInPatient>(program, "tabPageInPatient");

                // With no ward, department or number set, the search is refused with a message and
                // the grid stays empty.
                Assert.Empty(Search(tab));
                Assert.Contains(program.Messages, m => m.Contains("병동, 진료과, 등록번호 중 1가지 이상 입력해주세요"));
            }
        }

        [Fact]
        public void SearchTabFindsPatientByNumberAndChecksAllFromTheHeader()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabSearchPatient>(program, "tabPageSearchPatient");
                ConsentProgram.Find<RadioButton>(tab, "radioGubunIn").Checked = true;
                ConsentProgram.Find<TextBox>(tab, "textBoxSearchText").Text = "00012347";

                var rows = Search(tab);
                // Row -1 of column 0 is that column's header. A left click there checks every row,
                // and the patient list control then returns the checked rows as its selection.
                typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)   // □: check all
                    .Invoke(ConsentProgram.Find<DataGridView>(tab, "dataGridViewPatientSelectResult"),
                        new object[] { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });

                Assert.Equal("00012347", rows.Single().pid);
                Assert.Equal("I", rows.Single().ordType);
                Assert.Equal("00012347", ((IConsentMain)program.Main).PatientListCtrl.GetSelectedPatientList().Single().pid);
            }
        }

        [Fact]
        public void SearchPopupFindsByNameAndTheTabSearchesTheChosenNumber()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabSearchPatient>(program, "tabPageSearchPatient");
                ConsentProgram.Find<TextBox>(tab, "textBoxSearchText").Text = "김영희";
                // Answer runs on the dialog timer while the popup is modal. Returning true after
                // clicking the first row leaves closing to the popup, which fills the tab's text
                // box with the chosen number and searches it.
                program.Answer = dialog =>
                {
                    if (!(dialog is PatientSearchPopup)) return false;
                    ClickRow(ConsentProgram.Find<DataGridView>(dialog, "dataGridViewPatientSelectResult"), "OnCellClick", 0);
                    return true;
                };

                // The popup is modal, so PerformClick returns only once the popup has closed.
                ConsentProgram.Find<Button>(tab, "buttonSearchPop").PerformClick();
                ConsentProgram.Pump(300);

                // A search by name in the popup becomes a search by the chosen patient's number in
                // the tab.
                Assert.Equal("00012346", ConsentProgram.Find<TextBox>(tab, "textBoxSearchText").Text);
                Assert.Equal("00012346", Rows<PatListVO>(ConsentProgram.Find<DataGridView>(tab, "dataGridViewPatientSelectResult")).Single().pid);
            }
        }

        [Fact]
        public void SearchPopupFindsByNumberForTheInpatientTab()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabInPatient>(program, "tabPageInPatient");
                // The popup's rows are copied out inside Answer, since the dialog is gone by the
                // time the asserts run.
                var found = new List<PatInfoListVO>();
                program.Answer = dialog =>
                {
                    if (!(dialog is PatientSearchPopup)) return false;
                    ConsentProgram.Find<ComboBox>(dialog, "comboSearchType").SelectedIndex = 0;   // 등록번호
                    ConsentProgram.Find<TextBox>(dialog, "textboxSearchText").Text = "00012347";
                    // The popup's own search runs in line from PerformClick, so its grid is
                    // already filled when read.
                    ConsentProgram.Find<Button>(dialog, "buttonPatientSelect").PerformClick();
                    var grid = ConsentProgram.Find<DataGridView>(dialog, "dataGridViewPatientSelectResult");
                    found.AddRange(Rows<PatInfoListVO>(grid));
                    ClickRow(grid, "OnCellClick", 0);
                    return true;
                };

                ConsentProgram.Find<Button>(tab, "buttonSearchPop").PerformClick();
                ConsentProgram.Pump(300);

                Assert.Equal("이철수", found.Single().hngnm);
                Assert.Equal("00012347", Rows<PatListVO>(ConsentProgram.Find<DataGridView>(tab, "dataGridViewPatientSelectResult")).Single().pid);
            }
        }

        [Fact]
        public void SurgeryTabListsTodaysOperationsAndMarksTheChoice()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabOperatePatient>(program, "tabPageOperatePatient");

                // The surgery tab searches without filters, and its one row is then chosen.
                var rows = Search(tab);
                Choose(tab, 0);

                Assert.Equal("OP0001", rows.Single().oprsRvNo);
                // Choosing an operation puts its reservation number into the execute info as
                // opRsrvNo and makes the target an inpatient visit.
                Assert.Equal("OP0001", ((IConsentMain)program.Main).ConsentExecuteInfo["opRsrvNo"]);
                Assert.Equal("I", Command(program).CurrentTargetPatient.VisitType);
            }
        }

        [Fact]
        public void OutpatientTabListsTheUsersDepartment()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabOutPatient>(program, "tabPageOutPatient");

                // Among outpatients of the user's department only the sample call's own patient is
                // listed.
                Assert.Equal(new[] { "00012345" }, Search(tab).Select(p => p.pid));
            }
        }

        [Fact]
        public void EmergencyTabListsEmergencyPatients()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabEmergencyPatient>(program, "tabPageEmergencyPatient");

                var rows = Search(tab);
                Choose(tab, 0);

                Assert.Equal("00012347", rows.Single().pid);
                // Choosing from the emergency tab sets the visit type to E.
                Assert.Equal("E", Command(program).CurrentTargetPatient.VisitType);
            }
        }

        [Fact]
        public void ExamTabListsTheRoomsSetInTheSupportDialog()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                var tab = Tab<PatientSelectTabExam>(program, "tabPageExam");
                bool answered = false;
                program.Answer = dialog =>
                {
                    // The support dialog is taken once; on later ticks Answer returns true without
                    // acting, so the timer neither presses nor closes it while the posted steps
                    // run. Any other dialog, such as the save message, returns false and gets its
                    // first button.
                    if (!(dialog is SetSupportDeptsForm) || answered) return answered && dialog is SetSupportDeptsForm;
                    answered = true;
                    dialog.BeginInvoke((System.Action)(() =>   // out of the timer's tick, so the save message gets answered
                    {
                        ConsentProgram.Find<ComboBox>(dialog, "comboUserDept").SelectedValue = "RD";
                        ConsentProgram.Find<CheckedListBox>(dialog, "cbListSupportBaseCd").SetItemChecked(0, true);   // CT실
                        // Save opens a modal message whose own loop lets the timer press its
                        // button before Close runs.
                        ConsentProgram.Find<Button>(dialog, "btnSave").PerformClick();
                        ConsentProgram.Find<Button>(dialog, "btnClose").PerformClick();
                    }));
                    return true;
                };
                // PerformClick returns only after the support dialog's modal loop ends.
                ConsentProgram.Find<Button>(tab, "setSupportDepts").PerformClick();
                ConsentProgram.Pump(300);

                ConsentProgram.Find<Button>(tab, "buttonPatientSelect").PerformClick();
                var grid = ConsentProgram.Find<DataGridView>(tab, "gridPatientList");
                // This tab chooses its patient on a content click of the first row, where the
                // other tabs use a double-click.
                ClickRow(grid, "OnCellContentClick", 0);

                Assert.Contains(program.Messages, m => m.Contains("지원부서 설정이 저장되었습니다."));
                // The saved room is kept on the current end user as its code in single quotes.
                Assert.Equal("'R01'", Command(program).CurrentEndUser.supportBaseCd);
                Assert.Equal("00012346", Rows<PatListVO>(grid).Single().pid);
                Assert.Equal("김영희", ConsentProgram.Find<Label>(program.Main, "labelPtntNm").Text);
            }
        }

        [Fact]
        public void BasicPatientInfoReloadsTheChosenVisit()
        {
            using (var program = new ConsentProgram(ConsentProgram.SampleCall()))
            {
                TargetPatient before = Command(program).CurrentTargetPatient;

                ((IConsentMain)program.Main).PatientInfoCtrl.SetBasicPatientInfo();

                // SetBasicPatientInfo replaces the target patient object, so identity must change
                // while the patient code stays the call's.
                Assert.NotSame(before, Command(program).CurrentTargetPatient);
                Assert.Equal("00012345", Command(program).CurrentTargetPatient.PatientCode);
            }
        }
    }
}
