// Form engine stand-in: pages with their labelled fields, the page order and page templates.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using ZalraRia.eForm.Base.ValueTypes;

namespace ZalraRia.eForm.Base.Document
{
    /// <summary>A page: size in 0.1 mm, its fields and its pen strokes.</summary>
    public class Page : DocumentElementBase
    {
        private static int dynamicPageNumber;

        public string Id { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public string Tag { get; set; }
        public bool PageHidden { get; set; }
        public PageType PageType { get; set; }
        public bool IsDynamicAddPage { get; set; }
        public bool ExceptCurrentPageWhenPrinting { get; set; }
        public bool ExceptCurrentPageFromExportTarget { get; set; }
        public bool IsReadOnly { get; set; }
        public Size Size { get; set; }
        public List<ControlBase> Controls { get; private set; }
        public DrawingManager DrawingManager { get; private set; }
        public bool UseBackground { get; set; }
        public bool UseHeader { get; set; }
        public bool UseFooter { get; set; }
        public RenderingLayer RenderingBackground { get; private set; }
        public RenderingLayer RenderingHeader { get; private set; }
        public RenderingLayer RenderingFooter { get; private set; }
        public PageViewBase PageViewRef { get; private set; }

        public Page(DocumentElementBase parent)
        {
            ParentElement = parent;
            Id = "page_dyn_" + (++dynamicPageNumber);
            Name = Id;
            Tag = string.Empty;
            Size = new Size(2100, 2970);
            Controls = new List<ControlBase>();
            DrawingManager = new DrawingManager(this);
            RenderingBackground = new RenderingLayer(this);
            RenderingHeader = new RenderingLayer(this);
            RenderingFooter = new RenderingLayer(this);
        }

        public Page(DocumentElementBase parent, XmlElement e) : this(parent)
        {
            Id = Attr(e, "id", Id);
            Name = Attr(e, "name", Id);
            Tag = Attr(e, "tag");
            PageHidden = Attr(e, "hidden") == "true";
            PageType type;
            if (Enum.TryParse(Attr(e, "type"), true, out type))
                PageType = type;
            IsDynamicAddPage = Attr(e, "dynamic") == "true";
            ExceptCurrentPageWhenPrinting = Attr(e, "except-print") == "true";
            Size = new Size((int)AttrF(e, "width", 2100), (int)AttrF(e, "height", 2970));
            foreach (XmlElement f in e.SelectNodes("field"))
                Controls.Add(new ControlBase(this, f));
            foreach (XmlElement d in e.SelectNodes("drawing-info"))
                DrawingManager.ListDrawingInfo.Add(DrawingInfo.Parse(d));
        }

        public void SetPageViewRef(PageViewBase pageView) { PageViewRef = pageView; }

        /// <summary>Paints the white paper and its border.</summary>
        public void UpdatePaperView(MillimeterGraphics g)
        {
            g.Graphics.FillRectangle(Brushes.White, g.ToPixel(new RectangleF(0, 0, Size.Width, Size.Height)));
        }

        /// <summary>
        /// Paints the fields (label, input box and value); with drawValueOnly only the values. While
        /// the document excludes control drawing (page images) the input boxes are left out.
        /// </summary>
        public void UpdateView(MillimeterGraphics g, bool drawValueOnly)
        {
            FormDocument doc = GetFormDocument(this, true);
            bool skipBoxes = doc != null && doc.CaseOfExcludeControlValueDraw;
            foreach (ControlBase c in Controls)
                c.Draw(g, drawValueOnly, skipBoxes);
        }

        public XmlElement ToXmlElement(XmlDocument xml)
        {
            XmlElement e = xml.CreateElement("page");
            e.SetAttribute("id", Id);
            e.SetAttribute("name", Name);
            e.SetAttribute("type", PageType.ToString());
            e.SetAttribute("width", Size.Width.ToString());
            e.SetAttribute("height", Size.Height.ToString());
            if (IsDynamicAddPage) e.SetAttribute("dynamic", "true");
            if (PageHidden) e.SetAttribute("hidden", "true");
            foreach (ControlBase c in Controls)
                e.AppendChild(c.ToXmlElement(xml));
            return e;
        }
    }

    /// <summary>Background, header and footer layers; the plain form has nothing on them.</summary>
    public class RenderingLayer
    {
        private readonly Page page;

        public RenderingLayer(Page page) { this.page = page; }

        public void SetPageViewRef(PageViewBase pageView) { }

        public void UpdateView(MillimeterGraphics g, bool drawValueOnly) { }
    }

    /// <summary>A labelled field: text, check or signature; values are strings ("true"/"false" for checks, stroke data for signatures).</summary>
    public class ControlBase : DocumentElementBase
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public string Type { get; set; }
        public RectangleF Bounds { get; set; }
        public bool Required { get; set; }
        public bool IsReadOnly { get; set; }
        public string Value { get; set; }
        public string DefaultValue { get; set; }
        public string Validation { get; set; }
        /// <summary>The FOS parameter whose value the field takes when the form opens.</summary>
        public string Param { get; set; }

        public ControlBase(Page page, XmlElement e)
        {
            ParentElement = page;
            Id = Attr(e, "id");
            Label = Attr(e, "label");
            Type = Attr(e, "type", "text");
            Bounds = new RectangleF(AttrF(e, "x", 100), AttrF(e, "y", 100), AttrF(e, "width", 800), AttrF(e, "height", 80));
            Required = Attr(e, "required") == "true";
            IsReadOnly = Attr(e, "readonly") == "true";
            Validation = Attr(e, "validation");
            Param = Attr(e, "param");
            DefaultValue = e.HasAttribute("value") ? e.GetAttribute("value") : (Type == "check" ? "false" : "");
            Value = DefaultValue;
        }

        public Page Page { get { return (Page)ParentElement; } }

        public bool IsEmpty
        {
            get { return string.IsNullOrEmpty(Value) || (Type == "check" && Value != "true"); }
        }

        /// <summary>A value that does not match the field's validation pattern.</summary>
        public bool IsValidationViolation
        {
            get { return !string.IsNullOrEmpty(Validation) && !string.IsNullOrEmpty(Value) && !System.Text.RegularExpressions.Regex.IsMatch(Value, Validation); }
        }

        public void Draw(MillimeterGraphics g, bool drawValueOnly, bool skipBox)
        {
            Graphics gr = g.Graphics;
            RectangleF r = g.ToPixel(Bounds);
            float fontSize = Math.Max(8f, Math.Min(r.Height * 0.55f, 40f * g.Scale));
            if (!drawValueOnly)
            {
                if (Type == "check")
                {
                    gr.DrawRectangle(Pens.Black, r.X, r.Y, r.Height, r.Height);
                    DrawText(gr, Label, fontSize, Brushes.Black, r.X + r.Height * 1.3f, r.Y);
                }
                else
                {
                    DrawText(gr, Label + (Required ? " *" : ""), fontSize, Brushes.Black, r.X, r.Y - fontSize * 1.2f - 2);
                    if (!skipBox)
                        gr.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
                }
            }
            if (string.IsNullOrEmpty(Value))
                return;
            if (Type == "check")
            {
                if (Value == "true")
                    DrawText(gr, "V", fontSize, Brushes.Blue, r.X + 1, r.Y);
            }
            else if (Type == "signature")
            {
                using (Pen pen = new Pen(Color.Black, 2))
                    foreach (PointF[] stroke in DrawingInfo.ParseStrokes(Value))
                        if (stroke.Length > 1)
                        {
                            PointF[] pts = Array.ConvertAll(stroke, p => new PointF(r.X + p.X * r.Width, r.Y + p.Y * r.Height));
                            gr.DrawLines(pen, pts);
                        }
            }
            else
                DrawText(gr, Value, fontSize, Brushes.Blue, r.X + 2, r.Y + 2);
        }

        /// <summary>Text as a filled path, so printer graphics place it by the same transform as the boxes.</summary>
        private static void DrawText(Graphics gr, string text, float size, Brush brush, float x, float y)
        {
            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
            {
                path.AddString(text, FontFamily.GenericSansSerif, (int)FontStyle.Regular, size, new PointF(x, y), StringFormat.GenericDefault);
                gr.FillPath(brush, path);
            }
        }

        public XmlElement ToXmlElement(XmlDocument xml)
        {
            XmlElement e = xml.CreateElement("field");
            e.SetAttribute("id", Id);
            e.SetAttribute("type", Type);
            e.SetAttribute("label", Label);
            e.SetAttribute("x", Bounds.X.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("y", Bounds.Y.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("width", Bounds.Width.ToString(CultureInfo.InvariantCulture));
            e.SetAttribute("height", Bounds.Height.ToString(CultureInfo.InvariantCulture));
            if (Required) e.SetAttribute("required", "true");
            if (!string.IsNullOrEmpty(Validation)) e.SetAttribute("validation", Validation);
            if (!string.IsNullOrEmpty(Param)) e.SetAttribute("param", Param);
            e.SetAttribute("value", Value ?? "");
            return e;
        }
    }

    public class OrderPage
    {
        public OrderPage(Page page) { Page = page; }

        public Page Page { get; private set; }
        public string Id { get { return Page.Id; } }
        public PageType PageType { get { return Page.PageType; } }
    }

    /// <summary>An ordered list of pages; real page numbers are 1-based.</summary>
    public class Order
    {
        private readonly List<OrderPage> pages = new List<OrderPage>();

        public List<OrderPage> GetOrderPageList() { return pages; }

        public int GetPageCount() { return pages.Count; }

        public OrderPage GetRealPage(int realPageNumber)
        {
            return realPageNumber >= 1 && realPageNumber <= pages.Count ? pages[realPageNumber - 1] : null;
        }

        public void Append(OrderPage page) { pages.Add(page); }
    }

    /// <summary>
    /// The page order of a form. Every page (also hidden ones) is in the order; "order pages" are
    /// the shown ones. Indexes are 0-based unless a name says otherwise.
    /// </summary>
    public class PageManager
    {
        private readonly Form form;
        private readonly List<string> pageIds = new List<string>();

        public PageManager(Form form)
        {
            this.form = form;
            Order = new Order();
        }

        /// <summary>A page manager that only keeps page ids (a backup of another one's order).</summary>
        public PageManager() : this(null) { }

        /// <summary>Keeps the page ids of a pagemanager element written by ToXmlElement.</summary>
        public void InitializeObject(XmlElement pageManagerElement)
        {
            pageIds.Clear();
            foreach (XmlElement p in pageManagerElement.SelectNodes("order/page"))
                pageIds.Add(p.GetAttribute("id"));
        }

        private bool ContainsPageId(string id)
        {
            return form == null ? pageIds.Contains(id) : GetPage(id) != null;
        }

        public Order Order { get; private set; }

        public PageManager CompletedPageManager { get; set; }

        public void InitializeObject()
        {
            Order.GetOrderPageList().Clear();
            foreach (Page page in form.Body.PageList)
                Order.Append(new OrderPage(page));
            RenumberOrderPage();
        }

        public List<Page> GetAllPagesForViewer() { return GetAllPages(); }

        internal List<Page> GetAllPages()
        {
            return Order.GetOrderPageList().ConvertAll(o => o.Page);
        }

        private List<Page> Shown()
        {
            return GetAllPages().FindAll(p => !p.PageHidden);
        }

        public int GetOrderPageCount(bool includeDescriptionPage) { return Shown().Count; }

        public int GetPageCount(bool includeDescriptionPage) { return Order.GetPageCount(); }

        public int GetAllPageTypePageCount() { return Shown().Count; }

        /// <summary>The shown page with the given 1-based number.</summary>
        public Page GetAllPageTypePageIndex(int pageNumber) { return GetPage(pageNumber - 1); }

        public Page GetAllDocumentPage(int index)
        {
            List<Page> all = GetAllPages();
            return index >= 0 && index < all.Count ? all[index] : null;
        }

        public Page GetPage(int index)
        {
            List<Page> shown = Shown();
            return index >= 0 && index < shown.Count ? shown[index] : null;
        }

        public Page GetPage(string id)
        {
            return GetAllPages().Find(p => p.Id == id);
        }

        public OrderPage GetOrderPage(int index)
        {
            Page page = GetPage(index);
            return page == null ? null : Order.GetOrderPageList().Find(o => o.Page == page);
        }

        public string GetPageId(int index)
        {
            Page page = GetPage(index);
            return page == null ? null : page.Id;
        }

        public int GetOrderPageIndex(string id)
        {
            return Shown().FindIndex(p => p.Id == id);
        }

        /// <summary>Position in the whole order of the shown page at the given 0-based index; past the end gives the order's count.</summary>
        public int GetOrderAllPageIndex(int index)
        {
            Page page = GetPage(index);
            return page == null ? Order.GetPageCount() : Order.GetOrderPageList().FindIndex(o => o.Page == page);
        }

        /// <summary>Position in the whole order of the page with the id, -1 if there is none.</summary>
        public int GetOrderAllPageIndex(string pageId)
        {
            return Order.GetOrderPageList().FindIndex(o => o.Id == pageId);
        }

        public int GetOrderExceptCurrentPageWhenPrintingByRealPageIndex(int realPageIndex)
        {
            int printIndex = 0;
            List<Page> shown = Shown();
            for (int i = 0; i < shown.Count && i < realPageIndex; i++)
                if (!shown[i].ExceptCurrentPageWhenPrinting)
                    printIndex++;
            return printIndex;
        }

        /// <summary>Inserts a blank page after the shown page at the given 0-based index.</summary>
        public Page InsertNewPage(int index, PageType pageType, bool useBackground, object pageInfo)
        {
            Page page = new Page(form.Body) { PageType = pageType, IsDynamicAddPage = true, UseBackground = useBackground, Size = form.Size };
            form.Body.PageList.Add(page);
            int at = index <= 0 ? 0 : GetOrderAllPageIndex(index - 1) + 1;
            Order.GetOrderPageList().Insert(Math.Min(at, Order.GetPageCount()), new OrderPage(page));
            return page;
        }

        /// <summary>Inserts pages after the shown page at the given 1-based number.</summary>
        public void NextInsertOrderRange(int pageNumber, List<OrderPage> pages)
        {
            Insert(pageNumber <= 0 ? 0 : GetOrderAllPageIndex(pageNumber - 1) + 1, pages);
        }

        /// <summary>Inserts pages before the shown page at the given 1-based number.</summary>
        public void PrevInsertOrderRange(int pageNumber, List<OrderPage> pages)
        {
            Insert(pageNumber <= 1 ? 0 : GetOrderAllPageIndex(pageNumber - 1), pages);
        }

        public void NextInsertAllOrderRange(int allPageNumber, List<OrderPage> pages) { Insert(allPageNumber, pages); }

        public void PrevInsertAllOrderRange(int allPageNumber, List<OrderPage> pages) { Insert(Math.Max(0, allPageNumber - 1), pages); }

        private void Insert(int at, List<OrderPage> pages)
        {
            at = Math.Max(0, Math.Min(at, Order.GetPageCount()));
            foreach (OrderPage o in pages)
            {
                o.Page.ParentElement = form.Body;
                o.Page.IsDynamicAddPage = true;
                if (!form.Body.PageList.Contains(o.Page))
                    form.Body.PageList.Add(o.Page);
            }
            Order.GetOrderPageList().InsertRange(at, pages);
        }

        /// <summary>Deletes the shown page at the 0-based index if it was added at run time.</summary>
        public bool DeleteDynamicPage(int index)
        {
            Page page = GetPage(index);
            if (page == null || !page.IsDynamicAddPage)
                return false;
            Remove(page);
            return true;
        }

        /// <summary>Deletes the run-time pages made from the page template with the given id.</summary>
        public bool DeleteDynamicPage(string pageTemplateId, out int removedCount)
        {
            removedCount = 0;
            foreach (Page page in GetAllPages())
                if (page.IsDynamicAddPage && (page.Id == pageTemplateId || form.PageTemplateManager.GetPageTemplateIdByPageID(page.Id) == pageTemplateId))
                {
                    Remove(page);
                    removedCount++;
                }
            return removedCount > 0;
        }

        private void Remove(Page page)
        {
            Order.GetOrderPageList().RemoveAll(o => o.Page == page);
            form.Body.PageList.Remove(page);
        }

        public void RenumberOrderPage()
        {
            List<Page> all = GetAllPages();
            for (int i = 0; i < all.Count; i++)
                all[i].Index = i;
        }

        /// <summary>Whether the shown page at the 1-based number belonged to the completed document.</summary>
        public bool IsCheckCompletedPage(int pageNumber)
        {
            Page page = GetPage(pageNumber - 1);
            return CompletedPageManager != null && page != null && CompletedPageManager.ContainsPageId(page.Id);
        }

        public XmlElement ToXmlElement(XmlDocument xml)
        {
            XmlElement e = xml.CreateElement("pagemanager");
            XmlElement order = xml.CreateElement("order");
            e.AppendChild(order);
            foreach (OrderPage o in Order.GetOrderPageList())
            {
                XmlElement p = xml.CreateElement("page");
                p.SetAttribute("id", o.Id);
                order.AppendChild(p);
            }
            return e;
        }
    }

    public class PageTemplate
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string OriginalPageTemplate { get; set; }
    }

    public class PageTemplateManagerInfo
    {
        public string Id { get; set; }
        public string Version { get; set; }
        /// <summary>Counts the inserts of the same template id, from 0.</summary>
        public int DuplicateIndex { get; set; }
        public PageTemplateDocument PageTemplateDocument { get; set; }
        public string OriginalPageTemplate { get; set; }
    }

    /// <summary>A page template read for inserting; its pages are the ones put into the form.</summary>
    public class PageTemplateDocument
    {
        public PageTemplateDocument(FormDocument formDocument) { FormDocument = formDocument; }

        public FormDocument FormDocument { get; private set; }

        /// <summary>Writes one element per field of the template's pages (CDATA value, optional description).</summary>
        public void DataFieldValuesToDataXmlElements(XmlDocument xml, Dictionary<string, string> values, XmlElement parent, bool useDescription)
        {
            foreach (Page page in FormDocument.Form.Body.PageList)
                foreach (ControlBase c in page.Controls)
                {
                    if (c.Value == null)
                        continue;
                    XmlElement e = xml.CreateElement(c.Id);
                    if (useDescription)
                        e.SetAttribute("description", c.Label);
                    e.AppendChild(xml.CreateCDataSection(c.Value));
                    parent.AppendChild(e);
                    values[parent.Name + "/" + c.Id] = c.Value;
                }
        }
    }

    /// <summary>Page templates: forms whose pages are inserted into the open form.</summary>
    public class PageTemplateManager
    {
        private static readonly List<PageTemplateManagerInfo> templates = new List<PageTemplateManagerInfo>();
        private readonly Dictionary<string, string> pageToTemplate = new Dictionary<string, string>();

        public static string CurrentInitializePageTemplateID { get; set; }
        public static string CurrentInitializePageTemplateVersion { get; set; }

        /// <summary>Reads a template form and returns its pages as an order to insert; the pages are tagged with the template id.</summary>
        public static Order InitializePageTemplateFormDocument(string templateXml, FormDocument target, object g, object f, object a, object b, bool isPageTemplate)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(templateXml);
            FormDocument template = FormDocument.Load(xml);
            string templateId = CurrentInitializePageTemplateID ?? template.Id;
            templates.Add(new PageTemplateManagerInfo { Id = templateId, Version = CurrentInitializePageTemplateVersion, PageTemplateDocument = new PageTemplateDocument(template),
                OriginalPageTemplate = templateXml, DuplicateIndex = templates.FindAll(t => t.Id == templateId).Count });
            Order order = new Order();
            foreach (Page page in template.Form.Body.PageList)
            {
                page.PageType = PageType.PageTemplate;
                page.Id = templateId + "_" + page.Id + "_" + Guid.NewGuid().ToString("N").Substring(0, 6);
                target.Form.PageTemplateManager.pageToTemplate[page.Id] = templateId;
                order.Append(new OrderPage(page));
            }
            return order;
        }

        public static List<PageTemplateManagerInfo> GetPageTemplateFormDocument() { return templates; }

        public static string GetOriginalPageTemplateToAllString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<page-templates>");
            foreach (PageTemplateManagerInfo t in templates)
                sb.AppendFormat("<pagetemplate id=\"{0}\" version=\"{1}\"><![CDATA[{2}]]></pagetemplate>", t.Id, t.Version, t.OriginalPageTemplate);
            return sb.Append("</page-templates>").ToString();
        }

        public string GetPageTemplateIdByPageID(string pageId)
        {
            string id;
            return pageToTemplate.TryGetValue(pageId, out id) ? id : null;
        }

        public bool IsContainPageTemplateInPage(string pageId, ref string pageTemplateId)
        {
            string id;
            if (!pageToTemplate.TryGetValue(pageId, out id))
                return false;
            pageTemplateId = id;
            return true;
        }

        public XmlElement ToXmlElement(XmlDocument xml)
        {
            XmlElement e = xml.CreateElement("page-template-manager");
            foreach (KeyValuePair<string, string> kv in pageToTemplate)
            {
                XmlElement p = xml.CreateElement("page");
                p.SetAttribute("id", kv.Key);
                p.SetAttribute("page-template-id", kv.Value ?? "");
                e.AppendChild(p);
            }
            return e;
        }
    }

    /// <summary>Records which controls changed since the form was opened: per page id, each control's changed attributes.</summary>
    public static class ChangedControls
    {
        private static readonly Dictionary<string, Dictionary<string, object>> forms = new Dictionary<string, Dictionary<string, object>>();
        private static readonly Dictionary<string, Dictionary<string, string>> pages = new Dictionary<string, Dictionary<string, string>>();

        public static void SetChanged(ControlBase control)
        {
            string pageId = control.Page.Id;
            if (!forms.ContainsKey(pageId)) forms[pageId] = new Dictionary<string, object>();
            forms[pageId][control.Id] = new Dictionary<string, string> { { "value", control.Value ?? "" } };
        }

        public static bool IsChangedControls { get { return forms.Count > 0; } }

        public static void Clear() { forms.Clear(); pages.Clear(); }

        public static Dictionary<string, Dictionary<string, object>> GetChangedFormList() { return forms; }

        public static Dictionary<string, Dictionary<string, string>> GetChangedPageList() { return pages; }

        public static Dictionary<string, Dictionary<string, object>> GetChangedExterGroupList() { return new Dictionary<string, Dictionary<string, object>>(); }
    }
}
