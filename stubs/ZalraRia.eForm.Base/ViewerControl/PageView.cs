// Form engine stand-in: the page view as the viewer part uses it (the engine's PageViewBase plus the
// style options the run options set, the accessibility object of this part and the virtual keyboard
// shown while a text field is edited).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;

namespace CLIP.eForm.Viewer
{
    public class PageView : PageViewBase
    {
        public PageView()
        {
            AccessibleControlsInPage = new List<Control>();
            AccessibilitySelectionControlIndex = -1;
        }

        /// <summary>The view this one mirrors, or this view.</summary>
        public PageView GetOriginalPageView()
        {
            return (OriginalView as PageView) ?? this;
        }

        public List<Control> AccessibleControlsInPage { get; private set; }
        public int AccessibilitySelectionControlIndex { get; set; }

        // Style options of input controls the plain form does not draw; kept as set.
        public string UseTextInputControlAsDefaultLanguage { get; set; }
        public bool SetUseInputControlOrderInFirstActivationRepeatSection { get; set; }
        public string SetCheckBoxIconStyleJson { get; set; }
        public string SetRadioButtonIconStyleJson { get; set; }
        public string SetSignaturePanelStyleJson { get; set; }
        public string SetPreventPenDrawingOnSectionJson { get; set; }
        public string InputOrderExpandStyleJson { get; set; }
        public bool SetInputOrderExpandMenuVisible { get; set; }
        public Color RequiredErrorBoderColor { get; set; }
        public Color RequiredErrorFillColor { get; set; }
        public string HideAllControlOnPrintOrSaveImage { get; set; }

        /// <summary>The renderer's part in the viewer's virtual keyboard: shown under the edited text field, hidden when the edit ends.</summary>
        protected override void OnBeginEdit(ControlBase control, TextBox editor)
        {
            AxViewerCtrl viewerCtrl = GetViewerCtrl();
            if (viewerCtrl != null)
                viewerCtrl.ShowVirtualKeyboard(false, RectangleToScreen(editor.Bounds), false, control);
        }

        protected override void OnEndEdit()
        {
            AxViewerCtrl viewerCtrl = GetViewerCtrl();
            if (viewerCtrl != null)
                viewerCtrl.HideVirtualKeyboard();
        }

        /// <summary>The viewer control that holds this view, or the view this one mirrors.</summary>
        private AxViewerCtrl GetViewerCtrl()
        {
            Control control = GetOriginalPageView();
            while (control != null && !(control is AxViewerCtrl))
                control = control.Parent;
            return (AxViewerCtrl)control;
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return EnableAccessibility ? new PageViewAccessibleObject(this) : base.CreateAccessibilityInstance();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            AccessibleControlsInPage.Add(e.Control);
            AccessibilitySelectionControlIndex = AccessibleControlsInPage.Count - 1;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            AccessibleControlsInPage.Remove(e.Control);
            AccessibilitySelectionControlIndex = AccessibleControlsInPage.Count - 1;
        }
    }
}
