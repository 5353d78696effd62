// Form engine stand-in: the viewer control that hosts the engine's page view. It raises this part's
// delegates (EnableHandler, UIUpdateOnDrawingHandler) and keeps its undo/redo steps as the part's
// IDrawingCommand objects, so it is built into CLIP.eForm.Viewer.dll (it is linked from 004_CLIP/CLIP.eForm.Viewer.csproj).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using CLIP.eForm.Viewer.Drawing;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.ValueTypes;

namespace CLIP.eForm.Viewer
{
    public class Viewer : UserControl
    {
        public enum AttachPagePoint { NONE, Next, Previous, NoBackgroundNext, NoBackgroundPrevious, LastPage }

        private FormDocument formDocument;
        private readonly PageView pageView;
        private readonly Stack<IDrawingCommand> undoStack = new Stack<IDrawingCommand>();
        private readonly Stack<IDrawingCommand> redoStack = new Stack<IDrawingCommand>();
        private string zoomRate = "100";

        public event ProcessEventHandler OnProcess;
        public event ErrorEventHandler OnError;
        public event EventHandler UIUpdateOnPaging;
        public event EnableHandler UIUpdateEnableOperating;
        public event UIUpdateOnDrawingHandler UIUpdateOnDrawing;
        public event EventHandler OnToggleDebugView;

        public Viewer()
        {
            pageView = new PageView();
            pageView.StrokeChanged += PageView_StrokeChanged;
            Controls.Add(pageView);
            PreventSaveAtInitializationError = new List<string>();
            CurrentRequiredPageIndex = -1;
            PageHorizontalAlign = HorizontalAlignment.Center;
            attachPagePoint = AttachPagePoint.NONE;
        }

        public PageView PageView { get { return pageView; } }

        public FormDocument FormDocument
        {
            get { return formDocument; }
            set
            {
                formDocument = value;
                pageView.FormDocument = value;
                PluginService.FormDocument = value;
            }
        }

        public bool IsViewInitialized { get; set; }
        public bool IsDrawMode { get { return pageView.IsDrawMode; } }
        public int CurrentRequiredPageIndex { get; set; }
        public bool FormCompression { get; set; }
        public bool RestorePenDrawing { get; set; }
        public bool DefaultValueClear { get; set; }
        public string ExternalControlDefinedPath { get; set; }
        public HorizontalAlignment PageHorizontalAlign { get; set; }
        public bool PopupSignImageToDesignSize { get; set; }
        public bool RunAsConsole { get; set; }
        public bool RunAsRepositoryV2 { get; set; }
        public string sCryptoKey { get; set; }
        public bool InitializePageScroll { get; set; }
        public List<string> PreventSaveAtInitializationError { get; set; }
        public CheckSaveProcessType SameCheckAsSaveWhenTempSave { get; set; }
        public CheckSaveProcessType SameCheckAsSaveWhenTempSave2 { get; set; }
        public AttachPagePoint attachPagePoint { get; set; }

        // Options handed to popups and input controls the plain form does not have; kept as set.
        public bool PopupOutsideClose { get; private set; }
        public string TextInputAreaLimit { get; private set; }
        public string SignatureMissingMsg { get; private set; }
        public string DropDownListStyle { get; private set; }
        public bool UseGestureInput { get; private set; }
        public bool DualViewerToActivateControls { get; private set; }

        private void FireProcess(string code, string value)
        {
            if (OnProcess != null)
                OnProcess(code, value);
        }

        #region open

        public bool OpenEpp(string epp, bool isPath, bool useParamDlg, bool genBaseImage)
        {
            return Open(epp, isPath);
        }

        public bool OpenEpt(string ept, bool isPath, bool useParamDlg, bool genBaseImage)
        {
            return Open(ept, isPath);
        }

        public void OpenFos(XmlDocument form, Dictionary<string, string> globalParams, Dictionary<string, string> formParams, bool genBaseImage)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>(globalParams ?? new Dictionary<string, string>());
            if (formParams != null)
                foreach (KeyValuePair<string, string> kv in formParams)
                    parameters[kv.Key] = kv.Value;
            Show(FormDocument.Load(form), parameters);
        }

        private bool Open(string text, bool isPath)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                if (isPath)
                    xml.Load(text);
                else
                    xml.LoadXml(text);
                Show(FormDocument.Load(xml), null);
                return true;
            }
            catch (Exception ex)
            {
                if (OnError != null)
                    OnError("OPEN_FAIL", ex.Message);
                return false;
            }
        }

        private void Show(FormDocument doc, Dictionary<string, string> formParams)
        {
            if (DefaultValueClear)
                foreach (Page page in doc.Form.Body.PageList)
                    foreach (ControlBase c in page.Controls)
                        c.Value = c.Type == "check" ? "false" : "";
            if (formParams != null)
            {
                foreach (FieldBase f in doc.Global.Fields.GetFieldSet("Parameter").FieldList)
                    if (formParams.ContainsKey(f.Name))
                        f.Value = formParams[f.Name];
                foreach (Page page in doc.Form.Body.PageList)
                    foreach (ControlBase c in page.Controls)
                        if (!string.IsNullOrEmpty(c.Param) && formParams.ContainsKey(c.Param))
                            c.Value = formParams[c.Param];
            }
            doc.RunAsRepositoryV2 = RunAsRepositoryV2;
            undoStack.Clear();
            redoStack.Clear();
            ChangedControls.Clear();
            FormDocument = doc;
            if (RestorePenDrawing && doc.SavedPenDrawing != null)
                LoadPenDrawing(doc.SavedPenDrawing);
            IsViewInitialized = true;
            SetZoomRate(zoomRate, false, false);
            LayoutPage();
            FireProcess("INITIALIZE_STATE", "FormViewInitialized");
            RaisePaging();
            RaiseDrawing();
        }

        public void ReInitializeFormView(bool keepValues)
        {
            pageView.PageIndex = 0;
            RaisePaging();
        }

        /// <summary>Closes the form.</summary>
        public void InitializeViewer()
        {
            FormDocument = null;
            IsViewInitialized = false;
            undoStack.Clear();
            redoStack.Clear();
            pageView.Invalidate();
        }

        /// <summary>Shows the open form again from its first page.</summary>
        public void ReOpenInitializeViewer()
        {
            if (formDocument == null)
                return;
            pageView.FormDocument = formDocument;
            RaisePaging();
        }

        /// <summary>The page-template list is loaded by the AxViewerCtrl that holds this viewer.</summary>
        public void LoadPageTemplateListData(Dictionary<string, string> globalParams, Dictionary<string, string> formParams)
        {
            AxViewerCtrl host = Host;
            if (host != null)
                host.LoadPageTemplateListData(globalParams, formParams);
        }

        public void WriteLogOfMethodCall(string methodName, System.Reflection.ParameterInfo[] paramInfos, object[] paramValues)
        {
            AxViewerCtrl host = Host;
            if (host != null)
                host.WriteLogOfMethodCall(methodName, paramInfos, paramValues);
        }

        private AxViewerCtrl Host
        {
            get
            {
                Control c = Parent;
                while (c != null && !(c is AxViewerCtrl))
                    c = c.Parent;
                return c as AxViewerCtrl;
            }
        }

        #endregion

        #region data

        /// <summary>Sets field values from a data XML (elements named by field id, as GetDataXml writes them).</summary>
        public bool SetDataXml(string dataXml)
        {
            if (formDocument == null)
                return false;
            XmlDocument xml = new XmlDocument();
            try { xml.LoadXml(dataXml); }
            catch (XmlException) { return false; }
            foreach (Page page in formDocument.Form.PageManager.GetAllPagesForViewer())
                foreach (ControlBase c in page.Controls)
                {
                    XmlNode node = xml.DocumentElement.SelectSingleNode(c.Id);
                    if (node != null)
                        c.Value = node.InnerText;
                }
            pageView.Invalidate();
            return true;
        }

        /// <summary>Sets pen strokes from a pen-drawing XML (pages by id or page-index).</summary>
        public bool SetDrawingDataXml(string drawingDataXml)
        {
            if (formDocument == null)
                return false;
            XmlDocument xml = new XmlDocument();
            try { xml.LoadXml(drawingDataXml); }
            catch (XmlException) { return false; }
            XmlElement root = xml.DocumentElement.Name == "pen-drawing" ? xml.DocumentElement : xml.DocumentElement.SelectSingleNode("//pen-drawing") as XmlElement;
            if (root == null)
                return false;
            LoadPenDrawing(root);
            return true;
        }

        public void LoadPenDrawing(XmlElement penDrawing)
        {
            if (formDocument == null || penDrawing == null)
                return;
            foreach (XmlElement pageElement in penDrawing.SelectNodes(".//page"))
            {
                Page page = null;
                if (pageElement.HasAttribute("id"))
                    page = formDocument.Form.PageManager.GetPage(pageElement.GetAttribute("id"));
                else
                {
                    int index;
                    if (int.TryParse(pageElement.GetAttribute("page-index"), out index))
                        page = formDocument.Form.PageManager.GetAllDocumentPage(index);
                }
                if (page == null)
                    continue;
                List<DrawingInfo> list = new List<DrawingInfo>();
                foreach (XmlElement d in pageElement.SelectNodes("drawing-info"))
                    list.Add(DrawingInfo.Parse(d));
                page.DrawingManager.ChangeDrawingInfo(list);
            }
            pageView.Invalidate();
            RaiseDrawing();
        }

        public string SetControlValueById(string id, string value)
        {
            ControlBase c = formDocument == null ? null : formDocument.Form.FindControl(id);
            if (c == null)
                return "NOT_FOUND";
            c.Value = value;
            ChangedControls.SetChanged(c);
            pageView.Invalidate();
            return "OK";
        }

        public bool IsContainControlById(string id)
        {
            return formDocument != null && formDocument.Form.FindControl(id) != null;
        }

        /// <summary>Moves to the page of the field and starts its input.</summary>
        public void RunControl(string id)
        {
            ControlBase c = formDocument == null ? null : formDocument.Form.FindControl(id);
            if (c == null)
                return;
            int index = formDocument.Form.PageManager.GetOrderPageIndex(c.Page.Id);
            if (index >= 0)
                MoveToPageIndex(index + 1);
        }

        #endregion

        #region navigation (page numbers are 1-based)

        public int GetCurrentPageIndex() { return formDocument == null ? 0 : pageView.PageIndex + 1; }

        public int GetDisplayPageIndex() { return GetCurrentPageIndex(); }

        public string GetDisplayPageType() { return GetDisplayPageIndex().ToString(); }

        public int GetDisplayPrintIndex()
        {
            return formDocument == null ? 0 : formDocument.Form.PageManager.GetOrderExceptCurrentPageWhenPrintingByRealPageIndex(GetDisplayPageIndex());
        }

        public int GetTotalPageCount(bool includeDescriptionPage)
        {
            return formDocument == null ? 0 : formDocument.Form.PageManager.GetOrderPageCount(includeDescriptionPage);
        }

        public void MoveFirst() { MoveToPageIndex(1); }

        public void MoveLast() { MoveToPageIndex(GetTotalPageCount(false)); }

        public void MovePrev()
        {
            if (GetCurrentPageIndex() <= 1)
                FireProcess("PAGING", "FIRST");
            else
                MoveToPageIndex(GetCurrentPageIndex() - 1);
        }

        public void MoveNext()
        {
            if (GetCurrentPageIndex() >= GetTotalPageCount(false))
                FireProcess("PAGING", "LAST");
            else
                MoveToPageIndex(GetCurrentPageIndex() + 1);
        }

        public void MoveToPageIndex(int pageNumber)
        {
            if (formDocument == null || pageNumber < 1 || pageNumber > GetTotalPageCount(false))
                return;
            pageView.PageIndex = pageNumber - 1;
            formDocument.Form.CurrentPageIndex = pageNumber - 1;
            LayoutPage();
            RaisePaging();
            FireProcess("PAGING", pageNumber.ToString());
        }

        public void SetCurrentNextPageIndex() { MoveNext(); }

        public void SetCurrentPrevPageIndex() { MovePrev(); }

        private void RaisePaging()
        {
            if (UIUpdateOnPaging != null)
                UIUpdateOnPaging(this, EventArgs.Empty);
            RaiseDrawing();
        }

        #endregion

        #region zoom

        /// <summary>"50".."500" (percent), "wholepage" or "pagewidth".</summary>
        public void SetZoomRate(string rate, bool fireEvent, bool refresh)
        {
            float zoom;
            Size client = ClientSize;
            Size page = pageView.PageSizeAtZoom(1f);
            if (string.Equals(rate, "wholepage", StringComparison.OrdinalIgnoreCase))
                zoom = Math.Min((client.Width - 20f) / page.Width, (client.Height - 20f) / page.Height);
            else if (string.Equals(rate, "pagewidth", StringComparison.OrdinalIgnoreCase))
                zoom = (client.Width - 40f) / page.Width;
            else
            {
                float percent;
                if (!float.TryParse(rate, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out percent) || percent <= 0)
                    return;
                zoom = percent / 100f;
            }
            zoomRate = rate;
            pageView.Zoom = Math.Max(0.1f, zoom);
            LayoutPage();
            if (fireEvent)
                FireProcess("CHANGED_ZOOM_RATE", rate);
        }

        public float GetZoomRate() { return pageView.Zoom; }

        public void ZoomIn10Percent() { SetZoomRate(((int)Math.Round(pageView.Zoom * 100) + 10).ToString(), true, true); }

        public void ZoomOut10Percent() { SetZoomRate(Math.Max(10, (int)Math.Round(pageView.Zoom * 100) - 10).ToString(), true, true); }

        private void LayoutPage()
        {
            int x = PageHorizontalAlign == HorizontalAlignment.Center ? Math.Max(5, (ClientSize.Width - pageView.Width) / 2)
                : PageHorizontalAlign == HorizontalAlignment.Right ? Math.Max(5, ClientSize.Width - pageView.Width - 5) : 5;
            pageView.Location = new Point(x + AutoScrollPosition.X, 5 + AutoScrollPosition.Y);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (pageView != null)
                LayoutPage();
        }

        #endregion

        #region drawing

        public void EnableDrawing(bool enable)
        {
            pageView.IsDrawMode = enable;
            if (enable)
                pageView.IsPenEraserMode = false;
        }

        public void EnablePenEraserMode(bool enable)
        {
            pageView.IsPenEraserMode = enable;
            if (enable)
                pageView.IsDrawMode = false;
        }

        public bool IsPenEraserMode() { return pageView.IsPenEraserMode; }

        public void SetDrawingPen(int penWidth, int a, int r, int g, int b)
        {
            pageView.PenWidth = penWidth;
            pageView.PenColor = Color.FromArgb(a, r, g, b);
        }

        private void PageView_StrokeChanged(Page page, List<DrawingInfo> before, List<DrawingInfo> after)
        {
            undoStack.Push(new DrawingCommand(page.DrawingManager, before, after));
            redoStack.Clear();
            RaiseDrawing();
        }

        public void UndoDrawing()
        {
            if (undoStack.Count == 0)
                return;
            IDrawingCommand command = undoStack.Pop();
            command.Undo();
            redoStack.Push(command);
            ShowCommandPage(command);
        }

        public void RedoDrawing()
        {
            if (redoStack.Count == 0)
                return;
            IDrawingCommand command = redoStack.Pop();
            command.Do();
            undoStack.Push(command);
            ShowCommandPage(command);
        }

        private void ShowCommandPage(IDrawingCommand command)
        {
            Page page = command.GetCommandTargetPage();
            if (page != null && formDocument != null && page != pageView.CurrentPage)
            {
                int index = formDocument.Form.PageManager.GetOrderPageIndex(page.Id);
                if (index >= 0)
                    MoveToPageIndex(index + 1);
            }
            pageView.Invalidate();
            RaiseDrawing();
        }

        /// <summary>Removes the strokes of the shown page (undoable).</summary>
        public void RemoveAllDrawing()
        {
            Page page = pageView.CurrentPage;
            if (page == null || page.DrawingManager.ListDrawingInfo.Count == 0)
                return;
            List<DrawingInfo> before = new List<DrawingInfo>(page.DrawingManager.ListDrawingInfo);
            IDrawingCommand command = new DrawingCommand(page.DrawingManager, before, new List<DrawingInfo>());
            command.Do();
            undoStack.Push(command);
            redoStack.Clear();
            pageView.Invalidate();
            RaiseDrawing();
        }

        /// <summary>Removes the strokes of every page; with keepUndo the removal can be undone.</summary>
        public void RemoveAllPageDrawing(bool keepUndo)
        {
            if (formDocument == null)
                return;
            List<DrawingInfoPerPage> pages = new List<DrawingInfoPerPage>();
            foreach (Page page in formDocument.Form.PageManager.GetAllPagesForViewer())
                pages.Add(new DrawingInfoPerPage(page));
            IDrawingCommand command = new DrawingRemoveAllCommand(pages);
            command.Do();
            if (keepUndo)
                undoStack.Push(command);
            else
                undoStack.Clear();
            redoStack.Clear();
            pageView.Invalidate();
            RaiseDrawing();
        }

        private void RaiseDrawing()
        {
            if (UIUpdateOnDrawing == null)
                return;
            Page current = pageView.CurrentPage;
            int total = 0;
            if (formDocument != null)
                foreach (Page page in formDocument.Form.PageManager.GetAllPagesForViewer())
                    total += page.DrawingManager.ListDrawingInfo.Count;
            UIUpdateOnDrawing(this, undoStack.Count, redoStack.Count, current == null ? 0 : current.DrawingManager.ListDrawingInfo.Count, total);
        }

        #endregion

        #region checks

        /// <summary>Required fields left empty on the shown page (or on all pages); moveMin moves to the first such page.</summary>
        public bool IsRequiredInputViolation(out string message, bool allPages, bool moveMin = false)
        {
            message = string.Empty;
            if (formDocument == null)
                return false;
            List<string> labels = new List<string>();
            int firstPage = -1;
            PageManager pm = formDocument.Form.PageManager;
            for (int i = 0; i < pm.GetOrderPageCount(false); i++)
            {
                if (!allPages && i != pageView.PageIndex)
                    continue;
                foreach (ControlBase c in pm.GetPage(i).Controls)
                    if (c.Required && c.IsEmpty)
                    {
                        labels.Add(string.IsNullOrEmpty(c.Label) ? c.Id : c.Label);
                        if (firstPage < 0)
                            firstPage = i;
                    }
            }
            if (labels.Count == 0)
                return false;
            message = string.Join(", ", labels.ToArray());
            if (moveMin && firstPage >= 0)
                MoveToPageIndex(firstPage + 1);
            return true;
        }

        public bool IsValidationCheckViolation(out string message)
        {
            message = string.Empty;
            if (formDocument == null)
                return false;
            List<string> labels = new List<string>();
            foreach (Page page in formDocument.Form.PageManager.GetAllPagesForViewer())
                foreach (ControlBase c in page.Controls)
                    if (c.IsValidationViolation)
                        labels.Add(string.IsNullOrEmpty(c.Label) ? c.Id : c.Label);
            message = string.Join(", ", labels.ToArray());
            return labels.Count > 0;
        }

        public void MoveToPageIndexAtNearInputViolationPage()
        {
            string message;
            IsRequiredInputViolation(out message, true, true);
        }

        public void MoveToPageIndexAtNearValidationChcekViolationPage()
        {
            if (formDocument == null)
                return;
            PageManager pm = formDocument.Form.PageManager;
            for (int i = 0; i < pm.GetOrderPageCount(false); i++)
                foreach (ControlBase c in pm.GetPage(i).Controls)
                    if (c.IsValidationViolation)
                    {
                        MoveToPageIndex(i + 1);
                        return;
                    }
        }

        /// <summary>No form open is an error condition for saving.</summary>
        public bool IsSaveErrorCondition() { return formDocument == null; }

        /// <summary>Whether an input popup is open (saving waits for it); the plain form has none.</summary>
        public bool IsPopupOk() { return false; }

        /// <summary>Whether the save kind ("Save", "TempSave", "TempSave2") is refused while the form failed to initialise.</summary>
        public bool IsPreventSaveAtInitializationError(string saveKind)
        {
            return !IsViewInitialized && PreventSaveAtInitializationError.Contains(saveKind);
        }

        #endregion

        #region popups and options

        /// <summary>Puts signature data (stroke text as the signature field keeps it) into the field.</summary>
        public void SetSignatureImage(string controlId, string data, bool closePopup)
        {
            SetControlValueById(controlId, data);
        }

        public void SetFingerPrintImage(string controlId, string data, bool closePopup)
        {
            SetControlValueById(controlId, data);
        }

        public void CloseSignatureInputPopup(string controlId) { }

        public void CloseFingerPrintScanerPopup(string controlId) { }

        public void SetPopupOutsideClose(bool value) { PopupOutsideClose = value; }

        public void SetTextInputAreaLimit(string value) { TextInputAreaLimit = value; }

        public void SetSignatureMissingMsg(string value) { SignatureMissingMsg = value; }

        public void SetDropDownListStyle(string value) { DropDownListStyle = value; }

        public void SetRunOptionPopupSignImageToDesignSize(bool value) { PopupSignImageToDesignSize = value; }

        public void SetUseGestureInput(bool value) { UseGestureInput = value; }

        public void SetDualViewerToActivateControls(bool value) { DualViewerToActivateControls = value; }

        #endregion
    }
}
