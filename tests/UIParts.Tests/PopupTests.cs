/*
 * Runs the calendar and dropdown popups as real modal dialogs. Each test builds a popup and gives
 * ShowAndDo an action that reaches private members by reflection. It then checks the DialogResult
 * and the popup's value after ShowDialog returns. A result of Abort means the guard timer fired
 * because the action did not close the popup.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CLIP.eForm.UI.Parts.Calendar;
using CLIP.eForm.UI.Parts.DropDown;
using CLIP.eForm.UI.Parts.Models;
using Xunit;

namespace UIParts.Tests
{
    // The date picker and the dropdown, shown modally under Xvfb and worked as a user would.
    public class PopupTests
    {
        // Shows the form modally, does the action once it is on screen; a timer aborts it if the action does not close it.
        static DialogResult ShowAndDo(Form form, Action action)
        {
            // BeginInvoke queues the action to run after Shown returns, so the modal message loop
            // is already running when the action closes the form.
            form.Shown += (s, e) => form.BeginInvoke(action);
            var guard = new Timer { Interval = 5000 };
            // Setting DialogResult on a modal form closes it, so a stuck test ends with Abort
            // instead of hanging.
            guard.Tick += (s, e) => { guard.Stop(); form.DialogResult = DialogResult.Abort; };
            guard.Start();
            try { return form.ShowDialog(); } finally { guard.Dispose(); }
        }

        /// <summary>
        /// Walks the tree depth-first, yielding each control before its descendants.
        /// </summary>
        static IEnumerable<Control> All(Control root)
        {
            foreach (Control c in root.Controls)
            {
                yield return c;
                foreach (var d in All(c)) yield return d;
            }
        }

        static void Invoke(object target, string method, object arg)
        {
            // If no method matches the name and argument type, GetMethod returns null and the
            // Invoke call throws, so the test fails loudly.
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { arg.GetType() }, null)
                .Invoke(target, new[] { arg });
        }

        static T Field<T>(object target, string name)
        {
            // A missing field likewise gives a null FieldInfo and an exception, not a default
            // value.
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        static CustomCalendarPopup Calendar()
        {
            // The fixed starting date, 10 March 2026, lets the tests compare the value before and
            // after an action.
            return new CustomCalendarPopup(Rectangle.Empty) { Bounds = new Rectangle(50, 50, 420, 420), Value = new DateTime(2026, 3, 10) };
        }

        [Fact]
        public void PickingADayClosesWithOkAndThatDate()
        {
            using (var popup = Calendar())
            {
                var result = ShowAndDo(popup, () =>
                {
                    // More than one label can read "17", so the filter keeps only the one whose
                    // Tag is a positive int and whose parent is visible and lies horizontally
                    // inside its container.
                    var day = All(popup).OfType<Label>().First(l => l.Text == "17" && l.Tag is int && (int)l.Tag > 0
                        && l.Parent.Visible && l.Parent.Left >= 0 && l.Parent.Left < l.Parent.Parent.Width);
                    Invoke(day, "OnClick", EventArgs.Empty);
                });
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new DateTime(2026, 3, 17), popup.Value);
            }
        }

        [Fact]
        public void DeleteButtonGivesOkWithFirstOfJanuaryYearOne()
        {
            using (var popup = Calendar())
            {
                var result = ShowAndDo(popup, () => Invoke(Field<Label>(popup, "_deleteLabel"), "OnClick", EventArgs.Empty));
                Assert.Equal(DialogResult.OK, result);
                Assert.Equal(new DateTime(1, 1, 1), popup.Value);
            }
        }

        [Fact]
        public void EscapeCancels()
        {
            using (var popup = Calendar())
            {
                var result = ShowAndDo(popup, () => Invoke(popup, "OnKeyDown", new KeyEventArgs(Keys.Escape)));
                Assert.Equal(DialogResult.Cancel, result);
                // Escape must leave the original date untouched.
                Assert.Equal(new DateTime(2026, 3, 10), popup.Value);
            }
        }

        [Fact]
        public void PickingAnItemClosesWithOkAndThatItem()
        {
            var items = new List<Item> { new Item { ItemText = "Internal medicine" }, new Item { ItemText = "Surgery" }, new Item { ItemText = "Paediatrics" } };
            using (var popup = new DropDownPopup(Rectangle.Empty))
            {
                popup.SetItem(items);
                popup.SelectedItem = items[2];
                popup.SetStyle("{\"scroll-button-height\": 40}");
                // The list box starts on items[2], so the assert on items[1] proves the change of
                // selection is what closed the popup.
                var result = ShowAndDo(popup, () => Field<ListBox>(popup, "_listBox").SelectedIndex = 1);
                Assert.Equal(DialogResult.OK, result);
                Assert.Same(items[1], popup.SelectedItem);
            }
        }
    }
}
