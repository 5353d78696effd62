/*
 * The contract between the main viewer and a second, dual viewer. Opening it against an
 * AxViewerCtrl returns the PageView it displays. The other members toggle pen and eraser modes,
 * refresh views, and set toolbar and button options. Mode changes come back through the EventBool
 * events, and opening and closing through the EventHandler events.
 */
namespace CLIP.eForm.Viewer
{
    using System;
    using System.Drawing;
    using ZalraRia.eForm.Base;
    using ZalraRia.eForm.Base.Document;

    /// <summary>
    /// Carries one on/off state for the pen and eraser mode events.
    /// </summary>
    public delegate void EventBool(bool isCheck);

    public interface IDualViewerController
    {
        PageView OpenDualViewer(AxViewerCtrl axViewer);

        /// <summary>
        /// The default false is compiled into each call site, so changing it affects only callers
        /// rebuilt afterwards.
        /// </summary>
        void CloseDualViewer(bool isDispose = false);

        void PenDrawingMode(bool penDrawingMode);

        void PenEraserMode(bool penEraserMode);

        void PenDrawingModeEnable(bool penDrawingModeEnable);

        void PenEraserModeEnable(bool penEraserModeEnable);

        void UIUpdateEnableOperating(bool enable);

        void UpdateViewer();

        void UpdatePageView();

        void UpdateConfigDrawingPen();

        bool IsMirrorViewMode();

        void SetDualViewerToActivateControls(bool dualViewerToActivateControls);

        void SetVisibleDualViewerToolstrip(bool visibleDualViewerToolstrip);

        void SetDualviewerToolBarSize(string toolBarSize);

        void SetUseDualviewerToolBarTop(bool useDualviewerToolBarTop);

        void VisibleInsertPage(bool visible);

        void SetDualviewerToolBarEnable(bool dualviewerToolBarEnable);

        void SetDualviewerVisibleButtons(string dualviewerVisibleButtons);

        void SetUseDualViewerAcu(bool useDualviewerAcu);

        void SetVisibleRecord(bool visibleRecord);

        event EventBool OnPenDrawingMode;

        event EventBool OnPenEraserMode;

        event EventHandler OnCloseDualViewer;

        event EventHandler OnOpenDualViewer;

        void ShowVirtualKeyboard(bool numberOnly, Rectangle targetRect, bool useMoveButton, ControlBase targetControl);

        void HideVirtualKeyboard();
    }
}
