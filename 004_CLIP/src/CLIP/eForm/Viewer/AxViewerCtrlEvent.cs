/*
 * Declares two delegate types, hidden from COM, that carry a code plus a string for process and
 * error notifications.
 */
namespace CLIP.eForm.Viewer
{
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    [ComVisible(false)]
    public delegate void ProcessEventHandler(string eventCode, string value);

    [ComVisible(false)]
    public delegate void ErrorEventHandler(string errorCode, string errorMessage);
}
