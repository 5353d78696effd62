/*
 * Reads a monitor number from the NORRAVIA section of config.ini into a 1–256 spin box when the
 * dialog loads, and writes the chosen value back to the same file when OK is clicked. The file
 * sits in the parent folder of the startup folder.
 */
using System.Windows.Forms;
using System.IO;
using System;

namespace CLIP.eForm.Consent.UI
{
    public partial class ConfigForm : Form
    {
        public ConfigForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // This FileInfo is never read; the path actually used is built on the next lines.
            FileInfo pInfo = new FileInfo(
       System.IO.Path.GetDirectoryName(Application.StartupPath));

            // GetDirectoryName of the startup path gives its parent folder, so a startup path of
            // C:\App\bin makes the file C:\App\config.ini.
            string _spath = System.IO.Path.GetDirectoryName(Application.StartupPath);
            string _filename = @"\config.ini";
            // Plain concatenation works because GetDirectoryName returns the folder without a
            // trailing separator and _filename starts with one.
            string _filepath = _spath + _filename;

            iniUtil _iniUtil = new iniUtil(_filepath);
            string _MONITER_NUMBER = _iniUtil.GetIniValue("NORRAVIA", "MONITER_NUMBER");

            decimal outValue = 1;
            // If the key is missing or not a number, the parse fails and the designer default of 1
            // stays. A parsed value outside the control's 1–256 range makes NumericUpDown throw
            // ArgumentOutOfRangeException.
            if (decimal.TryParse(_MONITER_NUMBER, out outValue))
            {
                numericUpDownMoniterNumberNumber.Value = outValue;
            }

            base.OnLoad(e);
        }
        // 확인 버튼 
        private void btnOK_Click(object sender, EventArgs e)
        {

            FileInfo pInfo = new FileInfo(
       System.IO.Path.GetDirectoryName(Application.StartupPath));

            string _spath = System.IO.Path.GetDirectoryName(Application.StartupPath);
            string _filename = @"\config.ini";
            string _filepath = _spath + _filename;

            iniUtil _iniUtil = new iniUtil(_filepath);
            // The value is written as decimal text, for example "3", which is the form OnLoad
            // parses back.
            _iniUtil.SetIniValue("NORRAVIA", "MONITER_NUMBER", numericUpDownMoniterNumberNumber.Value.ToString());

            this.Close();
              
        }

    }
}
