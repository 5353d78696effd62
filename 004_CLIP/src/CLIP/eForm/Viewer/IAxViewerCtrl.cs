/*
 * The automation surface a COM host calls on the viewer control. It is exposed as a dispatch-only
 * interface, so scripting callers bind late by name and DispId. Its members cover opening forms,
 * data XML, saving, printing, page navigation and zoom, pen drawing, and the dual viewer and
 * popups. The Guid and every DispId form the contract with existing hosts: renumbering or reusing
 * an id sends calls to the wrong method.
 */
namespace CLIP.eForm.Viewer
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("7CDEF703-B274-415A-B818-D82E143DD752")]
    public interface IAxViewerCtrl
    {
        [DispId(1)] void SetRunOption(string optionCode, string optionValue);

        [DispId(2)] string GetViewerVersion();

        [DispId(3)] void OpenEpp(string epp, bool isPath);

        [DispId(4)] void OpenEpt(string epp, bool isPath);

        [DispId(5)] void OpenFos(string fos);

        [DispId(6)] bool CheckRequiredInput(bool isMoveRequiredMinPage);

        [DispId(7)] string GetDataXml();

        [DispId(8)] string GetDataFieldValue(string dataFieldName);

        /// <summary>
        /// dpi is a float and quality a 64-bit long, so a late-bound caller's numbers must convert
        /// to these types through dispatch.
        /// </summary>
        [DispId(9)] void SaveImageFile(string dataKey, string imageWritePath, float dpi, long quality, bool isConvertGrayscale);

        [DispId(10)] void Save();

        [DispId(11)] void ConfirmSave(bool complete, string message);

        [DispId(12)] string GetTempSaveForm();

        [DispId(13)] void TempSave();

        [DispId(14)] void Print();

        [DispId(15)] void PrintByPrinterName(string printerName);

        [DispId(16)] void ConfigDrawingPen();

        [DispId(17)] int GetTotalPageCount();

        [DispId(18)] int GetCurrentPageIndex();

        [DispId(19)] void MoveFirstPage();

        [DispId(20)] void MovePrevPage();

        [DispId(21)] void MoveNextPage();

        [DispId(22)] void MoveLastPage();

        [DispId(23)] void MoveToPageIndex(int pageIndex);

        /// <summary>
        /// The zoom rate arrives as a string, while ZoomIn10Percent and ZoomOut10Percent, at 65 and
        /// 66, take no argument.
        /// </summary>
        [DispId(24)] void SetZoomRate(string zoomRate);

        [DispId(25)] void RemoveAllDrawing();

        [DispId(26)] void UndoDrawing();

        [DispId(27)] void RedoDrawing();

        [DispId(28)] void OpenNextForm();

        [DispId(29)] void OpenPrevForm();

        [DispId(30)] void SetDataXml(string dataXml);

        [DispId(31)] void Open();

        [DispId(32)] bool CallInternalMethod(string certKey, string method, string param1, string param2);

        [DispId(33)] void SetFocusPageView();

        [DispId(34)] void OpenDualViewer();

        [DispId(35)] void CloseDualViewer();

        [DispId(36)] void SetSignatureImage(string controlid, string singdata, bool closepopup);

        [DispId(37)] void EnableDrawing(bool enable);

        [DispId(38)] bool IsDrawMode();

        [DispId(39)] void SetCryptoKey(string sKeyValue);

        [DispId(40)] void SetFingerPrintImage(string controlid, string fingerPrintData, bool closepopup);

        [DispId(41)] void PositioningDualviewControlEnabledToggle();

        /// <summary>
        /// Ids need not sit next to related members: TempSave2 and GetTempSave2Form are 42 and 43,
        /// while TempSave and GetTempSaveForm are 13 and 12.
        /// </summary>
        [DispId(42)] void TempSave2();

        [DispId(43)] string GetTempSave2Form();

        [DispId(44)] void CloseSignaturePopup(string controlId);

        [DispId(45)] void CloseFingerPrintPopup(string controlId);

        [DispId(46)] int GetOpenSequence();

        [DispId(47)] string GetFormName();

        [DispId(48)] void InsertAttach();

        [DispId(49)] void DeleteAttach();

        [DispId(50)] void ReInitializeViewer();

        [DispId(51)] void ShowInsertPageConfigDialog();

        [DispId(52)] int GetPageTemplateCount();

        /// <summary>
        /// Takes a template id, an int position and a page-move flag; GetPageTemplateCount at 52 is
        /// the count query declared beside it.
        /// </summary>
        [DispId(53)] void InsertPageTemplate(string pageTemplateId, int index, bool isPageMove);

        [DispId(54)] void SetDirectSignatureMode(bool isMode);

        [DispId(55)] void EnableDeleteSignatureMode(bool isMode);

        [DispId(56)] void DestroyControl();

        [DispId(57)] void SetPenDrawingDataXml(string drawingDataXml);

        [DispId(58)] void ReLoadPenDrawingData(bool isConfirm);

        [DispId(59)] void RemoveAllPageDrawing();

        [DispId(60)] void SavePenDrawingData();

        [DispId(61)] string GetPenDrawingDataXml();

        [DispId(62)] void SetPenEraserSize(int size);

        [DispId(63)] void EnablePenEraser(bool enable);

        [DispId(64)] bool IsPenEraserMode();

        [DispId(65)] void ZoomIn10Percent();

        [DispId(66)] void ZoomOut10Percent();

        [DispId(67)] int GetTotalForms();

        [DispId(68)] void RunControl(string id);

        [DispId(69)] bool IsContainControlById(string id);

        [DispId(70)] bool IsChangedControls();

        /// <summary>
        /// Ids run from 1 to 71 without gaps, so a member appended after this one takes DispId 72.
        /// </summary>
        [DispId(71)] void OpenRecordPlayer();
    }
}
