namespace CLIP.eForm.Viewer
{
    /// <summary>Option values and error codes the viewer reports.</summary>
    internal static class ViewerConstValue
    {
        /// <summary>ERROR_HANDLING_METHOD option: in the order of ErrorHandlingMethods.</summary>
        internal enum ERROR_HANDLING_METHOD
        {
            DIALOG_MSGBOX,
            FILE_LOGGING
        }

        internal static class ERROR_CODE
        {
            internal const string DETECTED_UNHANDLED_EXCEPTION = "DETECTED_UNHANDLED_EXCEPTION";
        }
    }

    internal static class NativeMethods
    {
        internal const int S_OK = 0;
    }

    public class RecordFileInfo
    {
        public string Name { get; set; }

        public string Path { get; set; }
    }
}

namespace CLIP.eForm.Debug
{
    /// <summary>
    /// Public key of the product's debug-view key file. The product's own key is not in the
    /// sources, so no key file matches it and every one goes through PublicKeyCheckDlg.
    /// </summary>
    internal static class PublicKey
    {
        internal static readonly string DefaultPublicKey = string.Empty;
    }
}
