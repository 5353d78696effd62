using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CLIP.eForm.DualViewer.VirtualKeyboard;
using Xunit;

namespace DualViewer.Tests
{
    // The keyboard form on screen, its keys tapped through the pen entry CallWinTabPoint.
    public class KeyboardTests
    {
        // Key order on the character board: row 0 holds 0-14, row 1 15-29, row 2 30-42, row 3 43-54, row 4 55-60.
        const int A = 31, Enter = 42, Shift = 43, HanYoung = 59;

        static void WithKeyboard(System.Action<VirtualKeyboardForm, List<string>> test)
        {
            using (var form = new VirtualKeyboardForm(IME.english, KeyboardType.CharKeyboard) { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(0, 0, 1100, 400) })
            {
                var seen = new List<string>();
                form.OnKeyPrecessEvent += (s, e) => seen.Add(e.KeyCode.ToString());
                form.Show();
                Application.DoEvents();
                test(form, seen);
            }
        }

        static VirtualKeyboard Keyboard(VirtualKeyboardForm form)
        {
            return form.Controls.OfType<VirtualKeyboard>().Single();
        }

        static void Tap(VirtualKeyboardForm form, int keyIndex)
        {
            var key = Keyboard(form).Controls.OfType<VirtualKey>().ElementAt(keyIndex).Bounds;
            var screen = new Point(form.Location.X + key.X + key.Width / 2,
                form.Location.Y + key.Y + key.Height / 2 + form.Bounds.Height - form.ClientRectangle.Height);
            form.CallWinTabPoint(screen, 1);
            form.CallWinTabPoint(screen, 0);
        }

        [Fact]
        public void ToolKeyRaisesItsKey()
        {
            WithKeyboard((form, seen) =>
            {
                Tap(form, Enter);
                Assert.Equal(new[] { "Enter" }, seen);
            });
        }

        [Fact]
        public void ShiftAndHanYoungChangeWhatALetterSends()
        {
            WithKeyboard((form, seen) =>
            {
                Keyboard(form).VirtualKeyDown += (key, locks, ime) => seen.Add(locks + " " + ime);
                Tap(form, Shift);
                Tap(form, A);
                Tap(form, Shift);
                Tap(form, HanYoung);
                Tap(form, A);
                Assert.Equal(new[] { "A", "ShiftKey english", "A", "0 korean" }, seen);
            });
        }
    }
}
