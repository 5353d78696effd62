/*
 * Holds the run options as plain properties. Their Category attributes group them in a
 * PropertyGrid under the headings Viewer, Save, Toolbar, Signature and Dual viewer. Nothing sets
 * defaults, so a new instance starts with false, 0 and null.
 */
using System.ComponentModel;

namespace CLIP.eForm.Viewer.Dialog
{
    /// <summary>The run options that RunOptionSettingDlg shows in its property grid.</summary>
    public class RunOptionProperties
    {
        [Category("Viewer")] public bool EnableAccessibility { get; set; }
        [Category("Viewer")] public bool EnableDebugView { get; set; }
        [Category("Save")] public bool TempSaveAsFile { get; set; }
        [Category("Save")] public bool SecureTempSave { get; set; }
        /// <summary>
        /// Null until assigned.
        /// </summary>
        [Category("Save")] public string CryptoKey { get; set; }
        [Category("Save")] public bool UseIncludeChangedFormOnDataXml { get; set; }
        [Category("Toolbar")] public bool UseAttachPageButton { get; set; }
        [Category("Toolbar")] public bool UseEitherSideMoveButton { get; set; }
        [Category("Signature")] public bool UseCreditcardSignpad { get; set; }
        [Category("Signature")] public bool DirectSignatureMode { get; set; }
        [Category("Signature")] public bool MainViewerDeleteSignatureMode { get; set; }
        [Category("Dual viewer")] public bool DualviewerVirtualKeyboardVisible { get; set; }
        /// <summary>
        /// Starts at 0 unless set.
        /// </summary>
        [Category("Dual viewer")] public int DualviewerDisplayIndex { get; set; }
    }
}
