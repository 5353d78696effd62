using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[assembly: InternalsVisibleTo("ConsentUI.Tests")]

namespace CLIP.eForm.Consent.Norravia.UI
{
    static class Program
    {
        /// <summary>
        /// Starts the consent program: CLIP.eForm.Consent.Norravia.UI.exe &lt;call parameter JSON file&gt;
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Under mono a service call made on the UI thread can wait forever on the WinForms synchronization context.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
