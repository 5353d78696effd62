// Stand-in for the media player ActiveX control (AxWMPLib.AxWindowsMediaPlayer): a plain control with the members the viewer sets.
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }

        public bool stretchToFit { get; set; }

        public string URL { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
