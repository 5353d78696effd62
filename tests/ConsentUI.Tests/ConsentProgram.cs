extern alias server;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CLIP.eForm.Consent.Norravia.UI;
using CLIP.eForm.Consent.UI;

namespace ConsentUI.Tests
{
    /// <summary>
    /// The program as its start joins it: the stand-in server on the port of the shipped settings (CLIP.Consent-031.xml),
    /// and MainForm hosting the plug-in created with a parameter set. Message boxes are answered with their first button
    /// and their texts kept in Messages.
    /// </summary>
    internal sealed class ConsentProgram : IDisposable
    {
        public readonly server::HospitalServer.Server Server;
        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>Answers a dialog itself when it returns true; the others get their first button.</summary>
        public Func<Form, bool> Answer;
        private readonly string imageDir = Path.Combine(Path.GetTempPath(), "consent-test-images");
        private readonly Timer dialogCloser = new Timer { Interval = 100 };

        /// <param name="prepare">Fills the server's store before the program starts.</param>
        /// <param name="show">Shows the window; otherwise RunToEnd runs it.</param>
        public ConsentProgram(Dictionary<string, object> callParam, Action<server::HospitalServer.Store> prepare = null, bool show = true)
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Server = new server::HospitalServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HospitalServer.seed.xml"), 18480, imageDir);
            Server.Start();
            if (prepare != null) prepare(Server.Store);
            dialogCloser.Tick += (s, e) => AnswerDialogs();
            dialogCloser.Start();
            Form = new MainForm { CallParam = callParam };
            if (!show) return;
            Form.Show();
            Pump(500);
        }

        /// <summary>Runs the window as the start does (Application.Run); tells whether the run ended within the time.</summary>
        public bool RunToEnd(int milliseconds)
        {
            bool ended = true;
            var context = new ApplicationContext(Form);
            using (var watchdog = new Timer { Interval = milliseconds })
            {
                // Mono posts the quit to the main window, gone here: without one it goes to the thread.
                watchdog.Tick += (s, e) => { ended = false; watchdog.Stop(); context.MainForm = null; Application.ExitThread(); };
                watchdog.Start();
                Application.Run(context);
            }
            return ended;
        }

        public ConsentMainControl Main { get { return (ConsentMainControl)Form.ConsentMainCtrl; } }

        /// <summary>The sample call of 001_CLIP/sample-call.json: user D001, patient 00012345 (outpatient GS).</summary>
        public static Dictionary<string, object> SampleCall()
        {
            return (Dictionary<string, object>)fastJSON.JSON.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample-call.json")));
        }

        public static void Pump(int milliseconds = 200)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
                Application.DoEvents();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        private void AnswerDialogs()
        {
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // mono's MessageBox draws its text itself and keeps it in msgbox_text.
                var drawn = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                Messages.Add(string.Join(" ", dialog.Controls.Cast<Control>().Select(c => c.Text)) + (drawn == null ? "" : " " + drawn.GetValue(dialog)));
                if (Answer != null && Answer(dialog)) continue;
                var button = dialog.AcceptButton as IButtonControl ?? dialog.Controls.OfType<Button>().FirstOrDefault();
                if (button != null) button.PerformClick(); else dialog.Close();
            }
        }

        public void Dispose()
        {
            dialogCloser.Dispose();
            Form.Dispose();
            Server.Dispose();
        }
    }
}
