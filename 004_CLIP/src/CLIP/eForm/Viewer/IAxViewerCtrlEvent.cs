/*
 * The outgoing dispatch event interface: ids 1 and 2 match the shapes of ErrorEventHandler and
 * ProcessEventHandler.
 */
namespace CLIP.eForm.Viewer
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("AE199803-7FB8-445D-96DA-F97A7982452D")]
    public interface IAxViewerCtrlEvent
    {
        [DispId(1)] void OnError(string errorCode, string errorMessage);

        [DispId(2)] void OnProcess(string code, string value);
    }
}
