using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace CLIP.eForm.Consent.Common
{
    /// <summary>
    /// The program's window: reads the call parameters (USER_INFO, PATIENT_INFO, EXEC_OPT, PAM_INFO) from the JSON file
    /// named on the command line, creates the IConsentMainCtrl control of the plug-in assembly named by UIPluginAssembly
    /// with them and docks it. Each ProcessResult of the plug-in is written to the standard output with the
    /// ProcessResultValues and becomes the run's exit code.
    /// </summary>
    public class MainFormBase : Form
    {
        /// <summary>The call parameters; read from the command line's JSON file when not set before the window loads.</summary>
        public object CallParam { get; set; }

        public Control ConsentMainCtrl { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            // The plug-in looks for its host window under this name.
            this.Name = "ConsentAgentForm";
            if (this.CallParam == null)
                this.CallParam = fastJSON.JSON.Parse(File.ReadAllText(Environment.GetCommandLineArgs()[1]));
            object callParam = this.CallParam;

            Assembly plugin = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["UIPluginAssembly"]));
            Type ctrlType = plugin.GetTypes().First(t => typeof(IConsentMainCtrl).IsAssignableFrom(t) && typeof(Control).IsAssignableFrom(t));
            this.ConsentMainCtrl = (Control)Activator.CreateInstance(ctrlType, callParam);
            ((IConsentMainCtrl)this.ConsentMainCtrl).CallParam = callParam;

            EventInfo processResult = ctrlType.GetEvent("ProcessResult");
            MethodInfo handler = typeof(MainFormBase).GetMethod("OnProcessResult", BindingFlags.Instance | BindingFlags.NonPublic);
            processResult.AddEventHandler(this.ConsentMainCtrl, Delegate.CreateDelegate(processResult.EventHandlerType, this, handler));

            this.ConsentMainCtrl.Dock = DockStyle.Fill;
            this.Controls.Add(this.ConsentMainCtrl);
            this.ConsentMainCtrl.BringToFront();
            base.OnLoad(e);
        }

        /// <summary>A plug-in that closes the window with DialogResult Cancel (a failed load, a termination) ends the run with a failure.</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (this.DialogResult == DialogResult.Cancel)
                Environment.ExitCode = 1;
            base.OnFormClosed(e);
        }

        private void OnProcessResult(string result)
        {
            Environment.ExitCode = result == "SUCCESS" ? 0 : 1;
            Console.WriteLine("RESULT " + result);
            var values = this.ConsentMainCtrl.GetType().GetProperty("ProcessResultValues").GetValue(this.ConsentMainCtrl) as Dictionary<string, object>;
            foreach (KeyValuePair<string, object> value in values)
            {
                var fields = value.Value as Dictionary<string, string>;
                Console.WriteLine(value.Key + " " + (fields == null ? Convert.ToString(value.Value) : string.Join(", ", fields.Select(f => f.Key + "=" + f.Value))));
            }
        }
    }
}
