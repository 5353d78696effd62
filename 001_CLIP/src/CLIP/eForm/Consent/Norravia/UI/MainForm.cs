/*
 * Declares this part of the main form, which derives from the shared consent main form base, and
 * holds the click handler for a test button.
 */
using System;
using System.Windows.Forms;
using CLIP.eForm.UI.Parts.Models;
using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;

using System.ServiceModel;
using System.ServiceModel.Channels;

using System.Windows.Forms;
using ZalraRia.eForm.Base;

using System;
using System.ServiceModel.Description;
using System.ServiceModel.MsmqIntegration;

namespace CLIP.eForm.Consent.Norravia.UI
{
    partial class MainForm : eForm.Consent.Common.MainFormBase
    {
        private void buttonTest_Click(object sender, EventArgs e)
        {
        }
    }
}
