/*
 * Handlers must assign eppContents before returning, because it is an out parameter.
 */
namespace CLIP.eForm.Viewer
{
    public delegate void RequestOuterContentsEventHandler(string paramInfo, out string eppContents);
}
