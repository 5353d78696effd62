/*
 * Chooses whether errors are shown and logged, or only logged.
 */
namespace CLIP.eForm.Viewer
{
    internal enum ErrorHandlingMethods
    {
        ShowAndFileLogging,
        FileLoggingOnly
    }
}
