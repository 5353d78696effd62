/*
 * Outcome of opening a form: success, or the stage that failed.
 */
namespace CLIP.eForm.Viewer
{
    public enum OpenFormResult
    {
        Succeed,
        FosIsInvalidXml,
        FosParsingFail,
        FormRequestFail,
        FormLoadFail,
        FormInitializeFail
    }
}
