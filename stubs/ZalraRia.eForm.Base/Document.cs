// Form engine stand-in: the document model read from a plain XML form
// (<document><global/><form><body><page><field type="text|check|signature" param="FOS parameter" .../></page></body></form></document>).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using ZalraRia.eForm.Base.ValueTypes;

namespace ZalraRia.eForm.Base.Document
{
    public abstract class DocumentElementBase
    {
        public DocumentElementBase ParentElement { get; set; }

        public static FormDocument GetFormDocument(DocumentElementBase element, bool searchParent)
        {
            DocumentElementBase e = element;
            while (e != null && !(e is FormDocument))
                e = searchParent ? e.ParentElement : null;
            return e as FormDocument;
        }

        internal static string Attr(XmlElement e, string name, string def = "")
        {
            return e.HasAttribute(name) ? e.GetAttribute(name) : def;
        }

        internal static float AttrF(XmlElement e, string name, float def)
        {
            float v;
            return float.TryParse(Attr(e, name), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : def;
        }
    }

    /// <summary>One form file: global fields and connections, and the form with its pages.</summary>
    public class FormDocument : DocumentElementBase
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public int Version { get; set; }
        public float DesignerVersion { get; set; }
        public string DesignerBuildVersion { get; set; }
        public string DesignerBuildLastVersion { get; set; }
        public Global Global { get; private set; }
        public Form Form { get; private set; }
        public string StaticImageBaseUrl { get; set; }
        public DocumentStateType DocumentState { get; set; }
        public bool RunAsRepositoryV2 { get; set; }
        public bool CaseOfExcludeBackgroundColor { get; set; }
        public bool CaseOfExcludeControlIcon { get; set; }
        public bool CaseOfExcludeControlValueDraw { get; set; }

        private XmlElement source;

        public FormDocument()
        {
            Global = new Global();
            Form = new Form(this);
            DesignerVersion = 2.5f;
            DesignerBuildVersion = "1";
            DesignerBuildLastVersion = "1";
        }

        /// <summary>
        /// Reads a form: &lt;document id name version&gt; with global/parameters/param,
        /// global/connection/connection-prop and form/body/page (fields); form/pagemanager/order
        /// gives the page order of a saved form.
        /// </summary>
        public static FormDocument Load(XmlDocument xml)
        {
            XmlElement root = xml.DocumentElement;
            if (root != null && root.Name != "document")
                root = root.SelectSingleNode("//document") as XmlElement;
            if (root == null || root.SelectSingleNode("form/body") == null)
                throw new ZalraRia.Exceptions.UserException("document/form/body not found");
            FormDocument doc = new FormDocument();
            doc.source = (XmlElement)root.CloneNode(true);
            doc.Id = Attr(root, "id");
            doc.Name = Attr(root, "name");
            int ver;
            int.TryParse(Attr(root, "version", "1"), out ver);
            doc.Version = ver;
            doc.DesignerVersion = AttrF(root, "designer-version", 2.5f);
            DocumentStateType state;
            if (Enum.TryParse(Attr(root, "document-state"), true, out state))
                doc.DocumentState = state;
            XmlElement formElement = (XmlElement)root.SelectSingleNode("form");
            if (Attr(formElement, "orientation") == "landscape")
                doc.Form.PageOrientation = PageOrientation.Landscape;
            if (Attr(formElement, "required-mode") != "none")
                doc.Form.RequiredMode = RequiredMode.SetRequiredMode;
            foreach (XmlElement conn in root.SelectNodes("global/connection/connection-prop"))
            {
                ConnectionProp prop = new ConnectionProp { PropType = Attr(conn, "prop-type"), Value = Attr(conn, "value") };
                foreach (XmlElement p in conn.SelectNodes("post-param"))
                    prop.PostParamList.Add(new PostParam { Key = Attr(p, "key"), Value = p.InnerText });
                doc.Global.Connection.Props.Add(prop);
            }
            FieldSet parameters = doc.Global.Fields.GetFieldSet("Parameter");
            foreach (XmlElement p in root.SelectNodes("global/parameters/param"))
                parameters.FieldList.Add(new ParameterField { Name = Attr(p, "key"), Value = p.InnerText });
            FieldSet data = doc.Global.Fields.GetFieldSet("data");
            foreach (XmlElement pageElement in formElement.SelectNodes("body/page"))
            {
                Page page = new Page(doc.Form.Body, pageElement);
                doc.Form.Body.PageList.Add(page);
                foreach (ControlBase c in page.Controls)
                    data.FieldList.Add(new XmlDataField { Name = c.Id, Description = c.Label, XPath = "//" + c.Id, ControlId = c.Id });
            }
            doc.Form.PageManager.InitializeObject();
            XmlNodeList order = formElement.SelectNodes("pagemanager/order/page");
            if (order.Count > 0)
            {
                List<OrderPage> ordered = new List<OrderPage>();
                foreach (XmlElement o in order)
                {
                    OrderPage orderPage = doc.Form.PageManager.Order.GetOrderPageList().Find(op => op.Id == o.GetAttribute("id"));
                    if (orderPage != null)
                        ordered.Add(orderPage);
                }
                doc.Form.PageManager.Order.GetOrderPageList().Clear();
                doc.Form.PageManager.Order.GetOrderPageList().AddRange(ordered);
            }
            return doc;
        }

        /// <summary>The pen-drawing element saved with the form, if any.</summary>
        public XmlElement SavedPenDrawing
        {
            get { return source == null ? null : source.SelectSingleNode("pen-drawing") as XmlElement; }
        }

        /// <summary>The form XML with the current field values, the page order and the document state.</summary>
        public XmlElement ToXmlElement(XmlDocument xml)
        {
            XmlElement e = source != null ? (XmlElement)xml.ImportNode(source, true) : xml.CreateElement("document");
            foreach (string drop in new[] { "form", "pen-drawing", "changed-form", "viewer-info" })
                foreach (XmlNode old in e.SelectNodes(drop))
                    e.RemoveChild(old);
            e.SetAttribute("id", Id ?? "");
            e.SetAttribute("name", Name ?? "");
            e.SetAttribute("version", Version.ToString());
            e.SetAttribute("document-state", DocumentState.ToString());
            XmlElement form = xml.CreateElement("form");
            if (Form.PageOrientation == PageOrientation.Landscape)
                form.SetAttribute("orientation", "landscape");
            if (Form.RequiredMode != RequiredMode.SetRequiredMode)
                form.SetAttribute("required-mode", "none");
            form.AppendChild(Form.PageManager.ToXmlElement(xml));
            XmlElement body = xml.CreateElement("body");
            foreach (Page page in Form.PageManager.GetAllPages())
                body.AppendChild(page.ToXmlElement(xml));
            form.AppendChild(body);
            e.AppendChild(form);
            return e;
        }

        public XmlElement ToExternalGroupXmlElement(XmlDocument xml)
        {
            return xml.CreateElement("external-group");
        }
    }

    public class Global
    {
        public Fields Fields { get; private set; }
        public Connection Connection { get; private set; }

        public Global()
        {
            Fields = new Fields();
            Connection = new Connection();
        }
    }

    public class Fields
    {
        private readonly Dictionary<string, FieldSet> sets = new Dictionary<string, FieldSet>(StringComparer.OrdinalIgnoreCase);

        public FieldSet GetFieldSet(string name)
        {
            FieldSet set;
            if (!sets.TryGetValue(name, out set))
                sets[name] = set = new FieldSet();
            return set;
        }
    }

    public class FieldSet
    {
        public List<FieldBase> FieldList { get; private set; }

        public FieldSet() { FieldList = new List<FieldBase>(); }
    }

    public class FieldBase
    {
        public string Name { get; set; }
        public string Value { get; set; }
        public string Description { get; set; }
    }

    public class ParameterField : FieldBase { }

    public class XmlDataField : FieldBase
    {
        public string XPath { get; set; }
        public string ControlId { get; set; }
        public bool IsFieldGroup { get; set; }
        public List<XmlDataField> FieldList { get; private set; }

        public XmlDataField() { FieldList = new List<XmlDataField>(); }
    }

    public class Connection
    {
        public List<ConnectionProp> Props { get; private set; }

        public Connection() { Props = new List<ConnectionProp>(); }

        public ConnectionProp GetConnectionProp(string propType)
        {
            return Props.Find(p => p.PropType == propType);
        }
    }

    public class ConnectionProp
    {
        public string PropType { get; set; }
        public string Value { get; set; }
        public List<PostParam> PostParamList { get; private set; }

        public ConnectionProp() { PostParamList = new List<PostParam>(); }
    }

    public class PostParam
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    /// <summary>The form part of a document: size in 0.1 mm, pages, page order and templates.</summary>
    public class Form : DocumentElementBase
    {
        public Body Body { get; private set; }
        public PageManager PageManager { get; private set; }
        public PageTemplateManager PageTemplateManager { get; private set; }
        public RequiredMode RequiredMode { get; set; }
        public Size Size { get; set; }
        public Margin Margin { get; set; }
        public PageOrientation PageOrientation { get; set; }
        public bool IsPrintTime { get; set; }
        public int CurrentPageIndex { get; set; }

        public Form(FormDocument doc)
        {
            ParentElement = doc;
            Body = new Body { ParentElement = this };
            PageManager = new PageManager(this);
            PageTemplateManager = new PageTemplateManager();
            Size = new Size(2100, 2970);
            Margin = new Margin();
        }

        public int GetTotalPrintingPageCount()
        {
            int count = 0;
            for (int i = 0; i < PageManager.GetOrderPageCount(false); i++)
                if (!PageManager.GetPage(i).ExceptCurrentPageWhenPrinting)
                    count++;
            return count;
        }

        /// <summary>Copies the control values of every page into the data fields bound to them.</summary>
        public void GetDataFiledValueFromControlValue(FieldSet fieldSet)
        {
            foreach (FieldBase f in fieldSet.FieldList)
            {
                XmlDataField field = f as XmlDataField;
                if (field == null || field.ControlId == null)
                    continue;
                ControlBase control = FindControl(field.ControlId);
                field.Value = control != null ? control.Value : null;
            }
        }

        public ControlBase FindControl(string id)
        {
            foreach (Page page in PageManager.GetAllPages())
                foreach (ControlBase c in page.Controls)
                    if (c.Id == id)
                        return c;
            return null;
        }
    }

    /// <summary>Page margins in 0.1 mm.</summary>
    public class Margin
    {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public enum PageOrientation { Portrait, Landscape }

    public class Body : DocumentElementBase
    {
        public List<Page> PageList { get; private set; }

        public Body() { PageList = new List<Page>(); }

        /// <summary>The body adds nothing over its pages.</summary>
        public void UpdateView(MillimeterGraphics g, bool drawValueOnly) { }
    }
}
