// Form engine stand-in: the value types and enums the viewer passes to the engine.
namespace ZalraRia.eForm.Base.ValueTypes
{
    public enum DocumentStateType { None, TempSave, TEMP_DATA, TEMP_DATA2, Completed }

    public enum CheckSaveProcessType { NO_CHECK, CHECK, CHECK_LAST_PAGE }

    public enum PageType { IMAGE, PageTemplate, DescriptionPage }

    public enum RequiredMode { None, SetRequiredMode }

    /// <summary>
    /// Image codecs in the order of the file extensions bmp, jpg, gif, tif. The names give the MIME
    /// subtype ("image/" + name); jpg and jpeg are one value, which Mono names "jpeg".
    /// </summary>
    public enum CodecMimeType { bmp = 0, jpg = 1, gif = 2, tiff = 3, jpeg = jpg }

    public enum ExportType { NONE, PDF, IMAGE }
}
