// Form engine stand-in: the page view control. Shows the current page of a form, edits its fields
// (text box, check toggle, signature strokes) and takes pen strokes in drawing mode.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ZalraRia.eForm.Base.Document;

namespace ZalraRia.eForm.Base
{
    public delegate void StrokeChangedHandler(Page page, List<DrawingInfo> before, List<DrawingInfo> after);

    public class PageViewBase : UserControl
    {
        private FormDocument document;
        private int pageIndex;
        private float zoom = 1f;
        private TextBox editor;
        private ControlBase editingControl;
        private List<PointF> currentStroke;
        private ControlBase signingControl;

        public PageViewBase()
        {
            DoubleBuffered = true;
            BackColor = Color.White;
            PenColor = Color.Black;
            PenWidth = 2f;
            PenEraserSize = 30;
        }

        public event EventHandler OnRequireSetFocusToolBar;
        public event EventHandler OnRequireSetFocusOuterObject;
        /// <summary>A field value changed (the field is the sender).</summary>
        public event EventHandler ControlValueChanged;
        /// <summary>Pen strokes of a page were added or erased.</summary>
        public event StrokeChangedHandler StrokeChanged;

        public PageViewBase MirrorPageView { get; set; }
        public PageViewBase OriginalView { get; set; }
        public bool IsMouseLock { get; set; }
        public bool IsCompletedReadOnly { get; set; }
        public bool IsDirectSignatureMode { get; set; }
        public bool IsDirectSignDeleteMode { get; private set; }
        public bool SkipControlFireUIUpdateEnableOperating { get; set; }
        public int PenEraserSize { get; set; }
        public bool EnableAccessibility { get; set; }
        public bool IsDrawMode { get; set; }
        public bool IsPenEraserMode { get; set; }
        public Color PenColor { get; set; }
        public float PenWidth { get; set; }
        public ControlBase _inputSeqFocusedControl;
        public int _inputSeqFocusedControlIndex;
        public List<ControlBase> CurrentInputSeqFocusedControlsInThis { get; set; }
        public int SetBarcodeCorrectionX { get; set; }
        public int SetBarcodeCorrectionY { get; set; }
        public string SetAttachPageLimits { get; set; }
        public string SetInsertPageConfigDialogJson { get; set; }
        public bool SetUseInputControlsInRepeatSection { get; set; }


        public FormDocument FormDocument
        {
            get { return document; }
            set { document = value; pageIndex = 0; UpdateSize(); Invalidate(); }
        }

        /// <summary>The shown page, 0-based.</summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { ReleaseActivatedEditingControl(); pageIndex = value; UpdateSize(); Invalidate(); }
        }

        public Page CurrentPage
        {
            get { return document == null ? null : document.Form.PageManager.GetPage(pageIndex); }
        }

        public float Zoom
        {
            get { return zoom; }
            set { ReleaseActivatedEditingControl(); zoom = Math.Max(0.1f, value); UpdateSize(); Invalidate(); }
        }

        /// <summary>Pixels per 0.1 mm on screen.</summary>
        private float Scale01 { get { return 0.1f * zoom * 96f / 25.4f; } }

        public Size PageSizeAtZoom(float z)
        {
            Page page = CurrentPage;
            Size s = page != null ? page.Size : new Size(2100, 2970);
            return Unit.Decimillimeter2PixelDpi(s, z, 96f);
        }

        private void UpdateSize()
        {
            Size = PageSizeAtZoom(zoom);
        }

        public void SetDirectSignDeleteMode(bool enable, bool mainViewerDeleteMode)
        {
            IsDirectSignDeleteMode = enable;
        }

        /// <summary>Ends the text editing of a field and keeps the typed value.</summary>
        public void ReleaseActivatedEditingControl()
        {
            if (editor == null)
                return;
            ControlBase control = editingControl;
            string text = editor.Text;
            editingControl = null;
            Controls.Remove(editor);
            editor.Dispose();
            editor = null;
            OnEndEdit();
            if (control != null && control.Value != text)
            {
                control.Value = text;
                RaiseValueChanged(control);
            }
            Invalidate();
        }

        private void RaiseValueChanged(ControlBase control)
        {
            ChangedControls.SetChanged(control);
            if (ControlValueChanged != null)
                ControlValueChanged(control, EventArgs.Empty);
            if (MirrorPageView != null)
                MirrorPageView.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Page page = CurrentPage;
            if (page == null)
                return;
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            int dpi = Unit.CurrentDpi;
            Unit.CurrentDpi = 96;
            MillimeterGraphics mg = new MillimeterGraphics(e.Graphics, 0.1f, zoom);
            page.UpdatePaperView(mg);
            page.UpdateView(mg, false);
            foreach (DrawingInfo info in page.DrawingManager.ListDrawingInfo)
                using (Pen pen = new Pen(info.DrawingTools.PenColor, Unit.Pt2Pixel(info.DrawingTools.PenWidth) * zoom))
                    mg.DrawPath(pen, info.DrawingGraphicsPath);
            if (currentStroke != null && currentStroke.Count > 1 && signingControl == null)
                using (Pen pen = new Pen(PenColor, Unit.Pt2Pixel(PenWidth) * zoom))
                using (GraphicsPath path = new GraphicsPath())
                {
                    path.AddLines(currentStroke.ToArray());
                    mg.DrawPath(pen, path);
                }
            Unit.CurrentDpi = dpi;
        }

        private PointF ToPage(Point p)
        {
            return new PointF(p.X / Scale01, p.Y / Scale01);
        }

        private ControlBase HitTest(PointF pt)
        {
            Page page = CurrentPage;
            if (page == null)
                return null;
            foreach (ControlBase c in page.Controls)
                if (c.Bounds.Contains(pt))
                    return c;
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (IsMouseLock || CurrentPage == null || e.Button != MouseButtons.Left)
                return;
            ReleaseActivatedEditingControl();
            PointF pt = ToPage(e.Location);
            if (IsPenEraserMode)
            {
                Erase(pt);
                return;
            }
            if (IsDrawMode)
            {
                currentStroke = new List<PointF> { pt };
                return;
            }
            ControlBase control = HitTest(pt);
            if (control == null || control.IsReadOnly || IsCompletedReadOnly)
                return;
            if (control.Type == "check")
            {
                control.Value = control.Value == "true" ? "false" : "true";
                RaiseValueChanged(control);
                Invalidate();
            }
            else if (control.Type == "signature")
            {
                if (IsDirectSignDeleteMode)
                {
                    control.Value = string.Empty;
                    RaiseValueChanged(control);
                    Invalidate();
                    return;
                }
                signingControl = control;
                currentStroke = new List<PointF> { pt };
            }
            else
                BeginEdit(control);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (currentStroke == null)
                return;
            currentStroke.Add(ToPage(e.Location));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (currentStroke == null)
                return;
            List<PointF> stroke = currentStroke;
            currentStroke = null;
            if (signingControl != null)
            {
                ControlBase control = signingControl;
                signingControl = null;
                RectangleF r = control.Bounds;
                List<string> pts = new List<string>();
                foreach (PointF p in stroke)
                    pts.Add(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0.###},{1:0.###}",
                        Math.Max(0, Math.Min(1, (p.X - r.X) / r.Width)), Math.Max(0, Math.Min(1, (p.Y - r.Y) / r.Height))));
                control.Value = (string.IsNullOrEmpty(control.Value) ? "" : control.Value + "|") + string.Join(",", pts.ToArray());
                RaiseValueChanged(control);
            }
            else
            {
                Page page = CurrentPage;
                List<DrawingInfo> before = new List<DrawingInfo>(page.DrawingManager.ListDrawingInfo);
                List<DrawingInfo> after = new List<DrawingInfo>(before);
                after.Add(new DrawingInfo(PenColor, PenWidth, stroke.ToArray()));
                page.DrawingManager.ChangeDrawingInfo(new List<DrawingInfo>(after));
                RaiseStrokeChanged(page, before, after);
            }
            Invalidate();
        }

        private void Erase(PointF pt)
        {
            Page page = CurrentPage;
            float radius = PenEraserSize / Scale01 / 2f;
            List<DrawingInfo> before = new List<DrawingInfo>(page.DrawingManager.ListDrawingInfo);
            List<DrawingInfo> after = before.FindAll(info =>
            {
                foreach (PointF p in info.DrawingGraphicsPath.PathPoints)
                    if (Math.Abs(p.X - pt.X) <= radius && Math.Abs(p.Y - pt.Y) <= radius)
                        return false;
                return true;
            });
            if (after.Count == before.Count)
                return;
            page.DrawingManager.ChangeDrawingInfo(new List<DrawingInfo>(after));
            RaiseStrokeChanged(page, before, after);
            Invalidate();
        }

        /// <summary>A mirror's strokes are reported by the view it mirrors, whose viewer keeps their undo steps.</summary>
        private void RaiseStrokeChanged(Page page, List<DrawingInfo> before, List<DrawingInfo> after)
        {
            PageViewBase view = OriginalView ?? this;
            if (view.StrokeChanged != null)
                view.StrokeChanged(page, before, after);
        }

        private void BeginEdit(ControlBase control)
        {
            RectangleF r = new RectangleF(control.Bounds.X * Scale01, control.Bounds.Y * Scale01, control.Bounds.Width * Scale01, control.Bounds.Height * Scale01);
            editingControl = control;
            editor = new TextBox { Text = control.Value ?? "", Bounds = Rectangle.Round(r), BorderStyle = BorderStyle.FixedSingle };
            editor.Leave += (s, a) => ReleaseActivatedEditingControl();
            editor.KeyDown += (s, a) => { if (a.KeyCode == Keys.Enter) ReleaseActivatedEditingControl(); };
            Controls.Add(editor);
            editor.Focus();
            OnBeginEdit(control, editor);
        }

        /// <summary>A text field's edit began in the editor box.</summary>
        protected virtual void OnBeginEdit(ControlBase control, TextBox editor)
        {
        }

        /// <summary>The text field's edit ended.</summary>
        protected virtual void OnEndEdit()
        {
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Tab) && OnRequireSetFocusToolBar != null)
            {
                OnRequireSetFocusToolBar(this, EventArgs.Empty);
                return true;
            }
            if (keyData == (Keys.Shift | Keys.Control | Keys.Tab) && OnRequireSetFocusOuterObject != null)
            {
                OnRequireSetFocusOuterObject(this, EventArgs.Empty);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
