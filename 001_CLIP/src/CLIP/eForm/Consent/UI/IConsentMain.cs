/*
 * Defines the contract for a consent main screen that other parts of the program use without
 * depending on its concrete class. It exposes the screen's command, consent list, patient info and
 * patient list controls, and it covers document preview, printing, saving, page navigation, zoom,
 * drawing, signature and finger-scan images, and run options. It also hands out the consent and
 * hospital web service clients and raises four events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CLIP.eForm.Consent.Common;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.HospitalSvcRef;
using CLIP.eForm.ImageView;
using CLIP.eForm.Viewer;

namespace CLIP.eForm.Consent.UI
{
    public interface IConsentMain
    {
        /// <summary>
        /// These four members are read-only, so callers can use the part controls but cannot
        /// replace them through this interface.
        /// </summary>
        ConsentCommandCtrlBase ConsentCommandCtrl { get; }
        ConsentListCtrlBase    ConsentListCtrl    { get; }
        PatientInfoCtrlBase    PatientInfoCtrl    { get; }
        PatientListCtrlBase    PatientListCtrl    { get; }

        /// <summary>
        /// Both maps have setters, so a caller can swap in a whole new dictionary rather than only
        /// edit its entries.
        /// </summary>
        Dictionary<string, string> ConsentExecuteInfo { get; set; }
        Dictionary<string, string> PluginExecuteInfo  { get; set; }
        bool UseFingerScan { get; set; }
        /// <summary>
        /// Unlike UseFingerScan, viewStatus has no setter, so consumers can only read it.
        /// </summary>
        bool viewStatus    { get; }


        /// <summary>
        /// The preview method and both print methods take the same string parameter, fos.
        /// </summary>
        void PreviewConsent(string fos);
        void ClearConsent();
        void RunConsentDualView();
        void PrintConsentDocument(string fos);
        void PrintDirect(string fos);
        void MoveFirstPage();
        void MovePrevPage();
        void MoveNextPage();
        void MoveLastPage();
        void DeleteAttach();
        void InsertAttach();
        void Save();
        void TempSave();

        int  GetCurrentPageIndex();
        int  GetTotalPageCount();
        void MoveToPageIndex(int pageIndex);

        void SetZoomRate(string zoomRate);
        void EnableDrawing(bool enable);
        bool IsDrawMode();

        void RemoveAllDrawing();

        void UndoDrawing();
        void RedoDrawing();
        void ConfigDrawingPen();
        /// <summary>
        /// Both image setters take a control id plus a Base64 string, the standard text encoding of
        /// binary image bytes.
        /// </summary>
        void SetFingerScanValue(string controlId, string base64Image);
        void SetSignatureImage(string controlId, string base64Image);
        void SetConsentListSplitPanelVisibility(bool visibility);
        void SetPatientListSplitPanelVisibility(bool visibility);
        void CloseSignaturePopup(string controlId);
        void SetRunOption(string optionKey, string optionValue);

        void TerminateConsentMain();

        void ReviewConsent();

        void CloseDualViewer();

        ImageViewCtrl GetImageViewerCtrl();
        void UIControlsRefeash(string visitType);
        /// <summary>
        /// The return types come from the ConsentSvcRef and HospitalSvcRef service reference
        /// namespaces.
        /// </summary>
        ConsentSvcSoapClient getConsentWebService();
        HospitalSvcSoapClient getHospitalWebService();

        /// <summary>
        /// All four events use plain EventHandler, so subscribers receive only the sender and
        /// EventArgs.
        /// </summary>
        event EventHandler OnLoadPartControls;
        event EventHandler OnResizeReviewConsent;
        event EventHandler OnVisibleEFormControl;
        event EventHandler OnInvisibleEFormControl;

        void preParamClean();
        void ReInitializeViewer();
        bool printSaveStatus { get; set; }
        /// <summary>
        /// These print counters all have setters, so any holder of the interface can change them.
        /// </summary>
        int multiPrintPlanCnt { get; set; }
        int multiPrintExecCnt { get; set; }
        int agentCallPrintCnt { get; set; }
        void Parent_Disposed();
        bool saveClickPoint { get; set; }
        bool checkAutoPrint { get; set; }

        void ClearPreviewConsent(bool pDoInit);
        void SetPatientInfo();
        void changeInDd(string inDd);
        void SetConsentUserInfo(string pInstCd, string pUserId, string DutPlceCd);
        /// <summary>
        /// This overload adds a fourth string, temp, to the three-argument version.
        /// </summary>
        void SetConsentUserInfo(string pInstCd, string pUserId, string DutPlceCd, string temp);
        void setPageCnt(int pageCnt);
        int getPageCnt();
        void setPrintButton(bool flag);
        bool getPrintButton();
        bool checkOperationDocument(string formCd);
        void setOpPatientSelected(bool value);
        /// <summary>
        /// Multi-page run (VERSION 2.0): one parameter set per page, null otherwise.
        /// </summary>
        List<Dictionary<string, object>> multiParams { get; }
        /// <summary>
        /// It takes no arguments, so the implementer must track which preview comes next.
        /// </summary>
        void showNextPreview();
        /// <summary>
        /// Shows or hides dual viewer buttons by tag: "FILE_SAVE=true;FILE_TEMP_SAVE=false".
        /// </summary>
        void setDualViewerButtonOtps(string buttonOptions);
    }
}
