/*
 * Serializes an open form document for saving, and renders its pages as images. It builds several
 * XML outputs: the data XML (field values, optional pen strokes, changed-form sections, viewer and
 * form info), a pen-drawing-only XML and a temp-save XML holding the whole document. It writes
 * pages as separate image files, one multi-frame TIFF, memory-mapped buffers or Base64 strings,
 * and posts form and data XML to a storage endpoint. Most paths read the FormDocument given to the
 * constructor and branch on its DesignerVersion: PageManager supplies the pages at 2.5 and
 * Body.PageList otherwise. A root element must exist before the Append and Include helpers run,
 * because each of them appends under DocumentElement.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using ZalraRia.eForm.Base;
using ZalraRia.eForm.Base.Document;
using ZalraRia.eForm.Base.MMF;
using ZalraRia.eForm.Base.ValueTypes;
using ZalraRia.Exceptions;
using ZalraRia.Utility;
using System.Text.RegularExpressions;
using Encoder = System.Drawing.Imaging.Encoder;

namespace CLIP.eForm.Viewer
{
    /// <summary>
    /// Holds a single FormDocument for its whole lifetime; the methods below only read it, except
    /// where they set its DocumentState or its drawing-exclusion flags.
    /// </summary>
    class SaveUtility
    {
        private FormDocument formDocument;
        /// <summary>
        /// Encoding names passed as the post and response encodings when a remote data schema is
        /// fetched; StorageInTheDatabase takes its encodings as arguments instead of using these.
        /// </summary>
        private string postEncoding = "utf-8";
        private string reponseEncoding = "utf-8";

        public SaveUtility(FormDocument formDocument)
        {
            // GetTempSaveFormXml tests this reference for null and returns a marker string in that
            // case.
            this.formDocument = formDocument;
        }



        #region Pen Drawing save
        /// <summary>
        /// 현재 편집된 펜 필기 상태를 DrawingXmlString 반환한다.
        /// </summary>
        /// <returns></returns>
        internal string GetDrawingDataXmlString()
        {
            // The root of this document is the pen-drawing element added by
            // AppendDrawingXmlElementByPenDrawingSave, not form-data or a schema root, so no field
            // values, changed-form or info elements are included.
            XmlDocument dataXmlDocument = new XmlDocument();
            XmlDeclaration xmlDeclaration = dataXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            dataXmlDocument.AppendChild(xmlDeclaration);

            AppendDrawingXmlElementByPenDrawingSave(dataXmlDocument);

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter))
                {
                    dataXmlDocument.WriteTo(xmlWriter);
                    // Flush pushes any output the XmlWriter still holds into the StringWriter;
                    // reading the builder before it could return truncated XML.
                    xmlWriter.Flush();
                    return textWriter.GetStringBuilder().ToString();
                }
            }
        }
        #endregion

        #region data.xml save

        /// <summary>
        /// 데이터 xml을 반환한다.
        /// </summary>
        /// <param name="isAppendDrawingInfo">필기정보 출력여부 (true: 필기정보 출력, false: 미출력)</param>
        /// <param name="includesChangedFormOnDataXml">변경된 양식정보xml을 데이터xml에 포함할 것인가</param>
        /// <returns></returns>
        internal string GetDataXmlString(bool isAppendDrawingInfo = false, bool includesChangedFormOnDataXml = true)
        {
            // Order matters: GetDataFieldValues creates the root element (form-data, or the root
            // of a user schema), and every later step appends under DocumentElement, which would
            // still be null if they ran first.
            XmlDocument dataXmlDocument = new XmlDocument();
            XmlDeclaration xmlDeclaration = dataXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            dataXmlDocument.AppendChild(xmlDeclaration);

            // Only the XML side effect is wanted here; the returned name-to-value dictionary is
            // dropped.
            GetDataFieldValues(dataXmlDocument);

            if (isAppendDrawingInfo)
                AppendDrawingXmlElement(dataXmlDocument);

            // Defaults to true, so callers get the changed-form section unless they opt out;
            // viewer info and then form info are always appended last, in that order.
            if (includesChangedFormOnDataXml)
                IncludeChangedFormXmlElement(dataXmlDocument);

            AppendViewerInfo(dataXmlDocument);
            AppendFormInfo(dataXmlDocument);

            using (StringWriter textWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(textWriter))
                {
                    dataXmlDocument.WriteTo(xmlWriter);
                    xmlWriter.Flush();
                    return textWriter.GetStringBuilder().ToString();
                }
            }
        }

        /// <summary>
        /// XmlElement내 tagName입력하면 tagName의 아이템이 동일하다면 그 XmlElement를 반환하는 함수
        /// </summary>
        /// <param name="xmlElement"></param>
        /// <param name="tagName"></param>
        /// <param name="attributeName">id attribute</param>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool ContainsAttribute(XmlElement xmlElement, string tagName, string attributeName, string item, ref XmlElement containsItem)
        {
            // GetElementsByTagName searches every descendant, not only direct children, so a
            // matching element nested at any depth counts. The first match in document order wins,
            // and containsItem is left as passed in when there is no match.
            XmlNodeList list = xmlElement.GetElementsByTagName(tagName);
            foreach (XmlElement element in list)
            {
                string value = element.GetAttribute(attributeName);
                if (value.Equals(item))
                {
                    containsItem = element;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Builds a changed-form element from the ChangedControls registries and appends it to the
        /// root. At DesignerVersion 2.5, controls are grouped under page or repeatsection elements
        /// inside changed, and page attributes and external-group entries are merged into those
        /// groups. At 2.0, controls sit flat under changed. At any other version they go straight
        /// under changed-form, and changed itself is never attached.
        /// </summary>
        internal void IncludeChangedFormXmlElement(XmlDocument dataXmlDocument)
        {
            XmlElement changedFormXmlElement = dataXmlDocument.CreateElement("changed-form");
            XmlElement changedXmlElement = dataXmlDocument.CreateElement("changed");

            // Keys are page ids, except the literal key "changed-form changed repeat", which
            // collects the repeat-section controls and becomes a repeatsection element without an
            // id.
            Dictionary<string, Dictionary<string, object>> changedFormDict = ChangedControls.GetChangedFormList();
            foreach (KeyValuePair<string, Dictionary<string, object>> ChangedForm in changedFormDict)
            {
                string pageID = ChangedForm.Key;
                XmlElement pageXmlElement = null;
                if (pageID.Equals("changed-form changed repeat") == true)
                    pageXmlElement = dataXmlDocument.CreateElement("repeatsection");
                else
                {
                    pageXmlElement = dataXmlDocument.CreateElement("page");
                    pageXmlElement.SetAttribute("id", pageID);
                }
                // Each value is either a nested dictionary (inner control id to attribute map) or
                // a flat attribute map for this control alone; the type test below picks the
                // branch.
                foreach (KeyValuePair<string, object> control in ChangedForm.Value)
                {
                    XmlElement controlXmlElement = dataXmlDocument.CreateElement("control");
                    XmlAttribute idAttribute = dataXmlDocument.CreateAttribute("id");
                    idAttribute.Value = control.Key;
                    controlXmlElement.Attributes.Append(idAttribute);

                    #region used dynamic guide attr!

                    // At 2.5, each inner id becomes a child control element with its own
                    // attributes. At 2.0, all inner attributes are folded onto the outer control,
                    // and Attributes.Append replaces an attribute of the same name, so a later
                    // inner entry overwrites an earlier one. At other versions, inner entries add
                    // nothing, leaving only the id.
                    if (control.Value is Dictionary<string, Dictionary<string, string>>)
                    {
                        foreach (KeyValuePair<string, Dictionary<string, string>> dynamicControl in control.Value as Dictionary<string, Dictionary<string, string>>)
                        {
                            XmlElement dynamicXmlElement = dataXmlDocument.CreateElement("control");
                            XmlAttribute dynamicIdAttribute = dataXmlDocument.CreateAttribute("id");
                            dynamicIdAttribute.Value = dynamicControl.Key;
                            dynamicXmlElement.Attributes.Append(dynamicIdAttribute);
                            foreach (KeyValuePair<string, string> attribute in dynamicControl.Value)
                            {
                                var newAttribute = dataXmlDocument.CreateAttribute(attribute.Key);
                                newAttribute.Value = attribute.Value;
                                if (this.formDocument.DesignerVersion == 2.5f)
                                    dynamicXmlElement.Attributes.Append(newAttribute.Clone() as XmlAttribute);
                                else if (this.formDocument.DesignerVersion == 2.0f)
                                    controlXmlElement.Attributes.Append(newAttribute.Clone() as XmlAttribute);
                            }

                            if (this.formDocument.DesignerVersion == 2.5f)
                                controlXmlElement.AppendChild(dynamicXmlElement);
                        }
                    }
                    #endregion
                    else
                    {
                        // On this branch the value must be a flat Dictionary<string, string>; each
                        // pair becomes an attribute, and a repeated name replaces the earlier one.
                        foreach (KeyValuePair<string, string> attribute in control.Value as Dictionary<string, string>)
                        {
                            XmlAttribute attributeItem = dataXmlDocument.CreateAttribute(attribute.Key);
                            attributeItem.Value = attribute.Value;
                            controlXmlElement.Attributes.Append(attributeItem.Clone() as XmlAttribute);
                        }
                    }
                    // Placement depends on the version: into the page or repeatsection element at
                    // 2.5, flat under changed at 2.0, and directly under changed-form otherwise.
                    if (this.formDocument.DesignerVersion == 2.5f)
                        pageXmlElement.AppendChild(controlXmlElement);
                    else if (this.formDocument.DesignerVersion == 2.0f)
                        changedXmlElement.AppendChild(controlXmlElement);
                    else
                        changedFormXmlElement.AppendChild(controlXmlElement);
                }

                if (this.formDocument.DesignerVersion == 2.5f)
                    changedXmlElement.AppendChild(pageXmlElement);
            }
            #region page별 pageXmlElement 설정
            // Page-level attributes are merged into the page elements built above. A page already
            // present gets the attributes added in place, and an unseen page id gets a new page
            // element, so a page named by both registries still appears once under changed.
            if (this.formDocument.DesignerVersion == 2.5f)
            {
                Dictionary<string, Dictionary<string, string>> changedPageDict = ChangedControls.GetChangedPageList();
                foreach (KeyValuePair<string, Dictionary<string, string>> ChangedPage in changedPageDict)
                {
                    string pageID = ChangedPage.Key;
                    XmlElement pageXmlElement = null;
                    // The search runs over changed only, and by tag name page, so a repeatsection
                    // element is never matched here.
                    bool isContainPageXmlElement = ContainsAttribute(changedXmlElement, "page", "id", pageID, ref pageXmlElement);
                    if (isContainPageXmlElement == true)
                    {
                        foreach (KeyValuePair<string, string> attribute in changedPageDict[pageID])
                        {
                            XmlAttribute attributeItem = dataXmlDocument.CreateAttribute(attribute.Key);
                            attributeItem.Value = attribute.Value;
                            pageXmlElement.Attributes.Append(attributeItem.Clone() as XmlAttribute);
                        }
                        continue;
                    }
                    else
                    {
                        pageXmlElement = dataXmlDocument.CreateElement("page");
                        pageXmlElement.SetAttribute("id", pageID);
                        foreach (KeyValuePair<string, string> attribute in changedPageDict[pageID])
                        {
                            XmlAttribute attributeItem = dataXmlDocument.CreateAttribute(attribute.Key);
                            attributeItem.Value = attribute.Value;
                            pageXmlElement.Attributes.Append(attributeItem.Clone() as XmlAttribute);
                        }
                        changedXmlElement.AppendChild(pageXmlElement);
                    }
                }
            }
            #endregion

            #region ExternalGroup XmlData part added!
            // External-group changes are merged into the same tree. The repeat key reuses the
            // first repeatsection found (or creates one), and other keys reuse the page with that
            // id (or create one). Inside that section, a control with the same id gets its
            // attributes updated; otherwise a new control element is appended.
            if (this.formDocument.DesignerVersion == 2.5f)
            {
                Dictionary<string, Dictionary<string, object>> changedExterGroupDict = ChangedControls.GetChangedExterGroupList();
                foreach (KeyValuePair<string, Dictionary<string, object>> changedExterGroup in changedExterGroupDict)
                {
                    string sectionId = changedExterGroup.Key;
                    XmlElement sectionXmlElement = null;
                    bool bIsAdded = false;
                    if (sectionId.Equals("changed-form changed repeat") == true)
                    {
                        XmlNodeList list = changedXmlElement.GetElementsByTagName("repeatsection");
                        if (list.Count > 0)
                            sectionXmlElement = list[0] as XmlElement;
                        else
                        {
                            sectionXmlElement = dataXmlDocument.CreateElement("repeatsection"); //<repeatsection>
                            // New section elements are attached only after their controls are
                            // filled in; reused ones are already part of changed and must not be
                            // appended a second time.
                            bIsAdded = true;
                        }
                    }
                    else
                    {
                        bool isContainSectionXmlElement = ContainsAttribute(changedXmlElement, "page", "id", sectionId, ref sectionXmlElement);
                        if (isContainSectionXmlElement == false)
                        {
                            sectionXmlElement = dataXmlDocument.CreateElement("page"); //<page id="">
                            sectionXmlElement.SetAttribute("id", sectionId);
                            bIsAdded = true;
                        }
                    }
                    foreach (KeyValuePair<string, object> control in changedExterGroup.Value)
                    {
                        string controlId = control.Key;
                        XmlElement controlXmlElement = null;
                        // The lookup is limited to this section, so the same control id under a
                        // different page gets its own control element; a newly created section has
                        // no children and never matches.
                        bool isContainsControlXmlElem = ContainsAttribute(sectionXmlElement, "control", "id", controlId, ref controlXmlElement);
                        if (isContainsControlXmlElem == true) //이미 존재하고 있는 경우라면 속성만 Update
                        {
                            // External-group values must be flat attribute dictionaries; nested
                            // per-control dictionaries are handled only on the changed-control
                            // path above.
                            foreach (KeyValuePair<string, string> attribute in control.Value as Dictionary<string, string>)
                            {
                                XmlAttribute attributeItem = dataXmlDocument.CreateAttribute(attribute.Key);
                                attributeItem.Value = attribute.Value;
                                controlXmlElement.Attributes.Append(attributeItem.Clone() as XmlAttribute);
                            }
                            continue;
                        }
                        else    //없었다면 ..
                        {
                            controlXmlElement = dataXmlDocument.CreateElement("control"); //<control id="">
                            controlXmlElement.SetAttribute("id", controlId);
                            foreach (KeyValuePair<string, string> attribute in control.Value as Dictionary<string, string>)
                            {
                                XmlAttribute attributeItem = dataXmlDocument.CreateAttribute(attribute.Key);
                                attributeItem.Value = attribute.Value;
                                controlXmlElement.Attributes.Append(attributeItem.Clone() as XmlAttribute);
                            }
                            sectionXmlElement.AppendChild(controlXmlElement);
                        }
                    }

                    if (bIsAdded == true)
                        changedXmlElement.AppendChild(sectionXmlElement);
                }
            }
            #endregion
            // Final child order inside changed-form: attach-page then changed at 2.0; attach-page,
            // pagetemplates, the external-group element and then changed at 2.5. Other versions
            // keep only the loose control elements added earlier.
            if (this.formDocument.DesignerVersion == 2.0f)
            {
                changedFormXmlElement.AppendChild(IncludeChangedPage20XmlElement(dataXmlDocument));
                changedFormXmlElement.AppendChild(changedXmlElement);
            }
            else if (this.formDocument.DesignerVersion == 2.5f)
            {
                changedFormXmlElement.AppendChild(IncludeChangedPage25XmlElement(dataXmlDocument));
                changedFormXmlElement.AppendChild(IncludeChangedPageTemplateXmlElement(dataXmlDocument));
                changedFormXmlElement.AppendChild(IncludeChangedExternalGroupsXmlElement(dataXmlDocument));
                changedFormXmlElement.AppendChild(changedXmlElement);
            }

            // Requires the root to exist already; GetDataXmlString and GetTempSaveFormXml both add
            // one before calling this.
            dataXmlDocument.DocumentElement.AppendChild(changedFormXmlElement);
        }

        internal XmlElement IncludeChangedPage20XmlElement(XmlDocument dataXmlDocument)
        {
            // attach-page holds the PageManager's own XML followed by a pages element. Only pages
            // flagged IsDynamicAddPage are serialized in full there, so pages from the original
            // design are not repeated.
            XmlElement attachPagesXmlElement = dataXmlDocument.CreateElement("attach-page");
            attachPagesXmlElement.AppendChild(this.formDocument.Form.PageManager.ToXmlElement(dataXmlDocument));

            XmlElement pagesXmlElement = dataXmlDocument.CreateElement("pages");
            foreach (Page page in this.formDocument.Form.Body.PageList)
            {
                if (page.IsDynamicAddPage)
                    pagesXmlElement.AppendChild(page.ToXmlElement(dataXmlDocument));
            }
            attachPagesXmlElement.AppendChild(pagesXmlElement);

            return attachPagesXmlElement;
        }

        internal XmlElement IncludeChangedPage25XmlElement(XmlDocument dataXmlDocument)
        {
            // Same layout as the 2.0 variant, plus the PageTemplateManager XML after the
            // PageManager XML. Only dynamically added pages of PageType.PageTemplate are written
            // into pages.
            XmlElement attachPagesXmlElement = dataXmlDocument.CreateElement("attach-page");
            attachPagesXmlElement.AppendChild(this.formDocument.Form.PageManager.ToXmlElement(dataXmlDocument));
            attachPagesXmlElement.AppendChild(this.formDocument.Form.PageTemplateManager.ToXmlElement(dataXmlDocument));
            XmlElement pagesXmlElement = dataXmlDocument.CreateElement("pages");
            foreach (Page page in this.formDocument.Form.Body.PageList)
            {
                if (page.IsDynamicAddPage && page.PageType == PageType.PageTemplate)
                    pagesXmlElement.AppendChild(page.ToXmlElement(dataXmlDocument));
            }
            attachPagesXmlElement.AppendChild(pagesXmlElement);

            return attachPagesXmlElement;
        }

        internal XmlElement IncludeChangedPageTemplateXmlElement(XmlDocument dataXmlDocument)
        {
            XmlElement pageTemplatesXmlElement = dataXmlDocument.CreateElement("pagetemplates");

            // 수정: 페이지템플릿의 변경을 위해 ../xmlFormDocument/page-template이 FormDocument의 PageTemplates로 갱신, 저장되며
            // 따라서 GetOrignalPageTemplateToAllString으로 data.xml에 담는 정보를 변경
            string xmlString = PageTemplateManager.GetOriginalPageTemplateToAllString();
            // Assigning InnerXml parses the string as an XML fragment, which can hold several
            // sibling elements; text that is not well-formed makes the assignment throw
            // XmlException.
            pageTemplatesXmlElement.InnerXml = xmlString;

            return pageTemplatesXmlElement;
        }

        internal XmlElement IncludeChangedExternalGroupsXmlElement(XmlDocument dataXmlDocument)
        {
            // Builds the element from the external-group data held by the form document itself, so
            // it is created in this document and can be appended without importing.
            return this.formDocument.ToExternalGroupXmlElement(dataXmlDocument);
        }

        internal Dictionary<string, string> GetDataFieldDictionary()
        {
            // Builds a throwaway document only to run field extraction and returns the
            // name-to-value map. On the default-schema path, group children appear under keys such
            // as group/child.
            XmlDocument dataXmlDocument = new XmlDocument();
            XmlDeclaration xmlDeclaration = dataXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            dataXmlDocument.AppendChild(xmlDeclaration);

            return GetDataFieldValues(dataXmlDocument);
        }

        /// <summary>
        /// Renders each exportable page with the single-DPI MakeBitmapOfPage and returns how many
        /// were written. Each page goes either to a file dataKey_N.ext under imageWritePath or,
        /// when isAdminPrivilegesSaveExecute is set, to a memory-mapped file with the same name. N
        /// starts at startIndex and grows by one per written page, so pages excluded from export
        /// leave no gaps in the numbering.
        /// </summary>
        internal int SaveImageFile(string dataKey, string imageWritePath, float dpi, long quality, bool isAdminPrivilegesSaveExecute, bool isConvertGrayscale = false, CodecMimeType codecMimeType = CodecMimeType.jpg, int startIndex = 0)
        {
            // The extension is picked by casting codecMimeType to an int index into this array, so
            // the enum's numeric values must line up with these four entries.
            string[] imageFileExNames = new string[] { "bmp", "jpg", "gif", "tif" };
            if (!System.IO.Directory.Exists(imageWritePath))
                System.IO.Directory.CreateDirectory(imageWritePath);
            // The {0} placeholder survives Combine and is filled per page later; for example,
            // dataKey A, jpg and startIndex 3 gives A_3.jpg in that folder.
            imageWritePath = System.IO.Path.Combine(imageWritePath, dataKey + "_{0}." + imageFileExNames[(int)codecMimeType]);

            int nPages = 0;

            if (this.formDocument.DesignerVersion == 2.5f)
            {
                // At 2.5 the loop walks the PageManager's ordered pages, using
                // GetOrderPageCount(false) as the bound and GetPage(i) for each index.
                for (int i = 0; i < this.formDocument.Form.PageManager.GetOrderPageCount(false); i++)
                {
                    Page page = this.formDocument.Form.PageManager.GetPage(i);
                    if (page.ExceptCurrentPageFromExportTarget == true) continue;

                    Bitmap bmp = MakeBitmapOfPage(dpi, isConvertGrayscale, page);

                    // Color depth 24 and the caller's quality apply only to the file path; the
                    // memory-mapped branch gets its bytes from ImageConverter, so codecMimeType
                    // and quality do not shape those bytes.
                    EncoderParameters encoderParameters = new EncoderParameters(2);
                    encoderParameters.Param[0] = new EncoderParameter(Encoder.ColorDepth, 24L);
                    encoderParameters.Param[1] = new EncoderParameter(Encoder.Quality, quality);


                    if (isAdminPrivilegesSaveExecute)
                    {
                        ImageConverter converter = new ImageConverter();
                        byte[] bytes = (byte[])converter.ConvertTo(bmp, typeof(byte[]));

                        MemoryMappedFileWrite mmfw = new MemoryMappedFileWrite();
                        mmfw.SaveToMemoryMappedFile(dataKey + "_" + (startIndex) + "." + imageFileExNames[(int)codecMimeType], bytes);
                    }
                    else
                    {
                        // The encoder is looked up by "image/" plus the enum name; the jpg name
                        // is mapped to the jpeg subtype GDI+ reports.
                        bmp.Save(string.Format(imageWritePath, startIndex), GetImageEncoderInfo(string.Format("image/{0}", codecMimeType.ToString())), encoderParameters);
                    }


                    // Each page bitmap is disposed right after writing so only one full-page
                    // bitmap is held at a time.
                    bmp.Dispose();

                    startIndex++;
                    nPages++;
                }
            }
            else
            {
                // For other designer versions, Body.PageList is walked directly in list order,
                // with the same skip, encode and numbering steps as above.
                foreach (Page page in this.formDocument.Form.Body.PageList)
                {
                    if (page.ExceptCurrentPageFromExportTarget == true) continue;

                    Bitmap bmp = MakeBitmapOfPage(dpi, isConvertGrayscale, page);

                    EncoderParameters encoderParameters = new EncoderParameters(2);
                    encoderParameters.Param[0] = new EncoderParameter(Encoder.ColorDepth, 24L);
                    encoderParameters.Param[1] = new EncoderParameter(Encoder.Quality, quality);

                    if (isAdminPrivilegesSaveExecute)
                    {
                        ImageConverter converter = new ImageConverter();
                        byte[] bytes = (byte[])converter.ConvertTo(bmp, typeof(byte[]));

                        MemoryMappedFileWrite mmfw = new MemoryMappedFileWrite();
                        mmfw.SaveToMemoryMappedFile(dataKey + "_" + (startIndex) + "." + imageFileExNames[(int)codecMimeType], bytes);
                    }
                    else
                    {
                        bmp.Save(string.Format(imageWritePath, startIndex), GetImageEncoderInfo(string.Format("image/{0}", codecMimeType.ToString())), encoderParameters);
                    }

                    bmp.Dispose();

                    startIndex++;
                    nPages++;
                }
            }

            return nPages;
        }

        /// <summary>
        /// Renders pages with the two-DPI MakeBitmapOfPage and returns the names used for the
        /// files, in write order. genBaseImage names files after the page, the same pattern
        /// MakeBitmapOfPage looks up under baseImageDir. A dataKey of %bypagename% (any case) also
        /// names by page; otherwise names are dataKey plus a counter. Only isOneFileTiff with tiff
        /// and no genBaseImage makes one multi-frame file; everything else writes one file per
        /// page.
        /// </summary>
        internal List<string> SaveImageFileForServer(string dataKey, string imageWritePath, float dpiX, float dpiY, long quality
            , bool isConvertGrayscale = false, bool indexIsZoroBase = true, bool genBaseImage = false, string baseImageDir = "", CodecMimeType codecMimeType = CodecMimeType.jpg
            , bool isOneFileTiff = false, EncoderValue compressValue = EncoderValue.CompressionLZW, int imageWidth = 0, int imageHeight = 0, bool descriptionPageSkip = false
            , bool autoSpecialCharacter = false)
        {
            List<string> resultPages = new List<string>();

            string[] imageFileExNames = new string[] { "bmp", "jpg", "gif", "tif" };
            if (!System.IO.Directory.Exists(imageWritePath))
                System.IO.Directory.CreateDirectory(imageWritePath);

            // The first counter for per-page names is 0, or 1 when indexIsZoroBase is false; the
            // one-file TIFF path does not use it.
            int nIdx = 0;
            if (!indexIsZoroBase)
                nIdx = 1;

            if (!System.IO.Directory.Exists(imageWritePath))
                System.IO.Directory.CreateDirectory(imageWritePath);

            bool isFileNameByPageName = false;

            if (genBaseImage)
            {
                imageWritePath = imageWritePath + @"\{0}." + imageFileExNames[(int)codecMimeType];
            }
            else
            {
                // Patterns joined with a backslash: for example, folder C:\out, dataKey D and jpg
                // give C:\out\D{0}.jpg, so counter 1 yields D1.jpg; the page-name form gives
                // C:\out\{0}.jpg.
                if (dataKey.ToLower().Equals("%bypagename%"))
                {
                    isFileNameByPageName = true;
                    imageWritePath = imageWritePath + @"\{0}." + imageFileExNames[(int)codecMimeType];
                }
                else
                    imageWritePath = imageWritePath + @"\" + dataKey + "{0}." + imageFileExNames[(int)codecMimeType];
            }

            // All three conditions must hold for the single multi-frame TIFF; for example, asking
            // for one file with jpg still produces one jpg per page.
            if (isOneFileTiff == true && genBaseImage == false && codecMimeType == CodecMimeType.tiff)
            {
                this.SaveImageFileWholePages(imageWritePath, dpiX, dpiY, quality, isConvertGrayscale, baseImageDir
                , codecMimeType, resultPages, imageFileExNames, compressValue, new Size(imageWidth, imageHeight), descriptionPageSkip, isFileNameByPageName
                , autoSpecialCharacter);
            }
            else
            {
                this.SaveImageFileEachPages(imageWritePath, dpiX, dpiY, quality, isConvertGrayscale, genBaseImage, baseImageDir
                    , codecMimeType, resultPages, imageFileExNames, nIdx, new Size(imageWidth, imageHeight), descriptionPageSkip, isFileNameByPageName
                    , autoSpecialCharacter);
            }


            return resultPages;
        }

        /// <summary>
        /// Writes every page as a frame of one TIFF. The first rendered page is saved with
        /// MultiFrame, or with compression alone when the document has one page. Later pages are
        /// added with SaveAdd and FrameDimensionPage, and a final Flush closes the file. The file
        /// name is worked out for each page but used only at the first Save, so with page-name
        /// naming the whole file is named after the first page written.
        /// </summary>
        private void SaveImageFileWholePages(string imageWritePath, float dpiX, float dpiY, long quality
            , bool isConvertGrayscale, string baseImageDir, CodecMimeType codecMimeType, List<string> resultPages, string[] imageFileExNames
            , EncoderValue compressValue, Size forceSize, bool descriptionPageSkip, bool isFileNameByPageName = false
            , bool autoSpecialCharacter = false)
        {
            // CCITT3 and CCITT4 compress bilevel images only, so either value switches to 1-bit
            // output, which leaves out the 24-bit color depth and quality parameters.
            bool tiff1Bit = false;
            if (compressValue == EncoderValue.CompressionCCITT3 || compressValue == EncoderValue.CompressionCCITT4)
                tiff1Bit = true;

            int pageCount = this.formDocument.Form.Body.PageList.Count;
      if (this.formDocument.DesignerVersion == 2.5f)
        pageCount = this.formDocument.Form.PageManager.GetOrderPageCount(false);

            Bitmap bitmap = null;
            EncoderParameters encoderParameters = null;
            // The slot count must equal the number of parameters filled below: one page uses
            // Compression (plus ColorDepth and Quality unless 1-bit), and several pages add
            // SaveFlag in slot 0. For example, three pages with LZW need four slots, and three
            // CCITT4 pages need two.
            if (pageCount == 1)
            {
                if (tiff1Bit)
                {
                    encoderParameters = new EncoderParameters(1);
                }
                else
                {
                    encoderParameters = new EncoderParameters(3);
                }
            }
            else if (pageCount > 1)
            {
                if (tiff1Bit)
                {
                    encoderParameters = new EncoderParameters(2);
                }
                else
                {
                    encoderParameters = new EncoderParameters(4);
                }
            }
            else
            {
                // With no pages, nothing is written and resultPages stays empty.
                return;
            }

            EncoderValue compressionEncoder = compressValue;
            string fileName = string.Empty;
            int nPages = 0;

            // Checked below: on an OS whose parsed version is under 6.0, CCITT pages go through
            // BitmapTo1Bpp first; from 6.0 up, the rendered bitmap goes to the encoder
            // unconverted.
            double osVersion = this.GetOSMajorVersion();

            //점검1 - 특수 문자가 포함되어있는지 검사
            for (int i = 0; i < pageCount; i++)
            {
                Page page = null;
                if (this.formDocument.DesignerVersion == 2.5f)
                    page = this.formDocument.Form.PageManager.GetPage(i);
                else
                    page = this.formDocument.Form.Body.PageList[i];

                // Allowed characters are ASCII letters and digits, precomposed Hangul syllables
                // and underscore. Any other character, such as a space or hyphen, stops the whole
                // export before anything is rendered, unless autoSpecialCharacter is set. The
                // check also covers pages that descriptionPageSkip would later leave out.
                string regularExpression = @"[^0-9a-zA-Z가-힣_]";

                if (Regex.IsMatch(page.Name, regularExpression) && !autoSpecialCharacter)
                    throw new UserException("특수 문자를 파일이름으로 사용할 수 없습니다.");
            }
            //점검2 - Page의 설정상 자동변경 체크
            for (int i = 0; i < pageCount; i++)
            {
                Page page = null;
                if (this.formDocument.DesignerVersion == 2.5f)
                    page = this.formDocument.Form.PageManager.GetPage(i);
                else
                    page = this.formDocument.Form.Body.PageList[i];

                // ToUpper makes the tag test case-insensitive; a skipped page adds no frame and no
                // resultPages entry.
                if (descriptionPageSkip == true && page != null && page.Tag.ToUpper().Contains("DESC_PAGE_SKIP=TRUE"))
                    continue;

                Bitmap currentBitmap = this.MakeBitmapOfPage(dpiX, dpiY, isConvertGrayscale, baseImageDir, codecMimeType, imageFileExNames, page, forceSize);
                if (tiff1Bit == true && osVersion < 6.0)
                    currentBitmap = BitmapTo1Bpp(currentBitmap, dpiX, dpiY);
                if (pageCount == 1)
                {
                    encoderParameters.Param[0] = new EncoderParameter(Encoder.Compression, (long)compressionEncoder);
                    if (tiff1Bit == false)
                    {
                        encoderParameters.Param[1] = new EncoderParameter(Encoder.ColorDepth, 24L);
                        encoderParameters.Param[2] = new EncoderParameter(Encoder.Quality, quality);
                    }
                }
                else if (pageCount > 1)
                {
                    // The first frame (bitmap still null) carries MultiFrame and every later frame
                    // FrameDimensionPage, the pairing GDI+ needs to build a multi-page TIFF across
                    // Save and SaveAdd calls.
                    encoderParameters.Param[0] = new EncoderParameter(Encoder.SaveFlag, bitmap == null ? (long)EncoderValue.MultiFrame : (long)EncoderValue.FrameDimensionPage);
                    encoderParameters.Param[1] = new EncoderParameter(Encoder.Compression, (long)compressionEncoder);
                    if (tiff1Bit == false)
                    {
                        encoderParameters.Param[2] = new EncoderParameter(Encoder.ColorDepth, 24L);
                        encoderParameters.Param[3] = new EncoderParameter(Encoder.Quality, quality);
                    }
                }

                string pageName = page.Name;
                string regularExpression = @"[^0-9a-zA-Z가-힣_]";
                // With autoSpecialCharacter set, each disallowed character becomes an underscore;
                // for example, Page 1-A becomes Page_1_A. Without it, the earlier check has
                // already thrown for such names.
                if (Regex.IsMatch(pageName, regularExpression))
                {
                    if (autoSpecialCharacter)
                        pageName = Regex.Replace(pageName, regularExpression, "_");
                }
                // An empty page name becomes noname only when files are named by page; otherwise
                // {0} is filled with an empty string, giving for example D.tif for dataKey D.
                if (isFileNameByPageName)
                {
                    if (string.IsNullOrEmpty(page.Name))
                    {
                        pageName = "noname";
                        fileName = string.Format(imageWritePath, pageName);
                    }
                    else
                        fileName = string.Format(imageWritePath, pageName);
                }
                else
                    fileName = string.Format(imageWritePath, string.Empty);

                // The first frame's bitmap becomes the container that later frames are added to,
                // so it stays alive until the final flush, while each added page bitmap is
                // disposed at once.
                if (bitmap == null)
                {
                    bitmap = currentBitmap;
                    bitmap.Save(fileName, this.GetImageEncoderInfo(string.Format("image/{0}", codecMimeType.ToString())), encoderParameters);
                }
                else
                {
                    bitmap.SaveAdd(currentBitmap, encoderParameters);
                    currentBitmap.Dispose();
                }
                nPages++;
                // resultPages records the sanitized or substituted name, one entry per frame
                // written.
                resultPages.Add(pageName);
            }
            // Flush is needed only after SaveAdd calls have been made; with a single written
            // frame, Save has already finished the file.
            if (nPages > 1)
            {
                encoderParameters.Param[0] = new EncoderParameter(Encoder.SaveFlag, (long)EncoderValue.Flush);
                bitmap.SaveAdd(encoderParameters);
            }
            bitmap.Dispose();
        }

        /// <summary>
        /// Writes one file per page in page order, each with 24-bit color depth and the given
        /// quality, adding each page's name entry to resultPages just before its file is saved.
        /// </summary>
        private void SaveImageFileEachPages(string imageWritePath, float dpiX, float dpiY, long quality
            , bool isConvertGrayscale, bool genBaseImage, string baseImageDir, CodecMimeType codecMimeType, List<string> resultPages, string[] imageFileExNames
            , int nIdx, Size forceSize, bool descriptionPageSkip, bool isFileNameByPageName, bool autoSpecialCharacter)
        {
            int pageCount = this.formDocument.Form.Body.PageList.Count;
            // The bound comes from GetOrderPageCount at 2.5 and from Body.PageList otherwise,
            // matching the source that GetPage or the list index reads below.
            if (this.formDocument.DesignerVersion == 2.5f)
                pageCount = this.formDocument.Form.PageManager.GetOrderPageCount(false);

            //점검1 - 특수 문자가 포함되어있는지 검사
            for (int i = 0; i < pageCount; i++)
            {
                Page page = null;
                if (this.formDocument.DesignerVersion == 2.5f)
                    page = this.formDocument.Form.PageManager.GetPage(i);
                else
                    page = this.formDocument.Form.Body.PageList[i];

                string regularExpression = @"[^0-9a-zA-Z가-힣_]";

                // The same name rule as in the one-file TIFF path: any page name with a disallowed
                // character aborts the export unless autoSpecialCharacter is set, including pages
                // that will be skipped.
                if (Regex.IsMatch(page.Name, regularExpression) && !autoSpecialCharacter)
                    throw new UserException("특수 문자를 파일이름으로 사용할 수 없습니다.");
            }

            //점검2 - Page의 설정상 자동변경 체크
            for (int i = 0; i < pageCount; i++)
            {
                Page page = null;
                if (this.formDocument.DesignerVersion == 2.5f)
                    page = this.formDocument.Form.PageManager.GetPage(i);
                else
                    page = this.formDocument.Form.Body.PageList[i];

                // A skipped page does not advance nIdx, so counter-named files stay consecutive;
                // for example, skipping the second of three pages from 0 gives D0 and D1.
                if (descriptionPageSkip == true && page != null && page.Tag.ToUpper().Contains("DESC_PAGE_SKIP=TRUE"))
                    continue;

                Bitmap bmp = this.MakeBitmapOfPage(dpiX, dpiY, isConvertGrayscale, baseImageDir, codecMimeType, imageFileExNames, page, forceSize);

                EncoderParameters encoderParameters = new EncoderParameters(2);
                encoderParameters.Param[0] = new EncoderParameter(Encoder.ColorDepth, 24L);
                encoderParameters.Param[1] = new EncoderParameter(Encoder.Quality, quality);

                string pageName = page.Name;
                string regularExpression = @"[^0-9a-zA-Z가-힣_]";
                if (Regex.IsMatch(pageName, regularExpression))
                {
                    if (autoSpecialCharacter)
                        pageName = Regex.Replace(pageName, regularExpression, "_");
                }
                string fileName = string.Empty;
                // Name precedence is genBaseImage first, then naming by page, then the counter.
                // Unnamed pages become noname plus the current counter, for example noname2, so
                // several unnamed pages do not collide.
                if (genBaseImage)
                {
                    if (string.IsNullOrEmpty(page.Name))
                    {
                        pageName = "noname" + nIdx;
                        fileName = string.Format(imageWritePath, pageName);
                    }
                    else
                        fileName = string.Format(imageWritePath, pageName);
                }
                else if (isFileNameByPageName)
                {
                    if (string.IsNullOrEmpty(page.Name))
                    {
                        pageName = "noname" + nIdx;
                        fileName = string.Format(imageWritePath, pageName);
                    }
                    else
                        fileName = string.Format(imageWritePath, pageName);
                }
                else
                    fileName = string.Format(imageWritePath, nIdx);
                // For counter-named files, resultPages gets the page name, not the number used in
                // the file name.
                resultPages.Add(pageName);
                bmp.Save(fileName, this.GetImageEncoderInfo(string.Format("image/{0}", codecMimeType.ToString())), encoderParameters);
                bmp.Dispose();
                // The counter advances after every written page, whichever naming branch was
                // taken, so numbering and noname suffixes follow write order.
                nIdx++;
            }
        }

        /// <summary>
        /// 화질 개선을 위한 Bitmap 변환 Method입니다.
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static Bitmap BitmapTo1Bpp(Bitmap img, Single dpiX, Single dpiY)
        {
            // Thresholds each pixel at brightness 0.5: brighter pixels set their bit (palette
            // index 1, white in the default 1bpp palette) and darker ones stay 0. Pixels are
            // packed eight per byte with the leftmost in the high bit. The input bitmap is
            // disposed, so callers must keep only the returned one.
            int w = img.Width;
            int h = img.Height;
            var bmp = new Bitmap(w, h, PixelFormat.Format1bppIndexed);
            bmp.SetResolution(dpiX, dpiY);
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadWrite, PixelFormat.Format1bppIndexed);
            // (w + 7) / 8 rounds up to whole bytes; for example, a width of 10 needs 2 bytes, with
            // the low six bits of the second byte unused.
            byte[] scan = new byte[(w + 7) / 8];

            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    // Each byte is cleared when its first pixel is reached, so bits from the
                    // previous row do not carry over into this row.
                    if (x % 8 == 0) scan[x / 8] = 0;
                    // For example, x = 10 selects byte 1 and mask 0x80 >> 2 = 0x20.
                    if (img.GetPixel(x, y).GetBrightness() >= 0.5) scan[x / 8] |= (byte)(0x80 >> (x % 8));
                }
                // Rows are copied at Stride offsets because GDI+ pads each row to a multiple of
                // four bytes; only the scan.Length meaningful bytes are written per row.
                System.Runtime.InteropServices.Marshal.Copy(scan, 0, data.Scan0 + (data.Stride * y), scan.Length);
            }

            bmp.UnlockBits(data);
            img.Dispose();

            return bmp;
        }

        private double GetOSMajorVersion()
        {
            string version = Environment.OSVersion.Version.ToString();
            if (!string.IsNullOrEmpty(version) && version.Length > 3)
            {
                string result = version.Substring(0, 3);
                double ver = 0;
                if (double.TryParse(result, out ver))
                    return ver;
            }
            return 0.0;
        }

        #region Base64 String Image Converter
        /// <summary>
        /// Walks Body.PageList whatever the DesignerVersion, skips pages excluded from export, and
        /// returns one Base64 string per rendered page, in list order.
        /// </summary>
        internal List<string> GetBase64StringImageList(string dataKey, float dpi, bool isConvertGrayscale = false, CodecMimeType codecMimeType = CodecMimeType.jpg)
        {
            List<string> base64StringImageList = new List<string>();

            foreach (Page page in this.formDocument.Form.Body.PageList)
            {
                if (page.ExceptCurrentPageFromExportTarget == true) continue;

                Bitmap bmp = this.MakeBitmapOfPage(dpi, isConvertGrayscale, page);

                using (MemoryStream ms = new MemoryStream())
                {
                    EncoderParameters encoderParameters = new EncoderParameters(1);
                    encoderParameters.Param[0] = new EncoderParameter(Encoder.ColorDepth, (byte)1);
                    bmp.Save(ms, this.GetImageEncoderInfo(string.Format("image/{0}", codecMimeType.ToString())), encoderParameters);
                    // ToArray copies only the bytes written to the stream, so each string holds
                    // exactly one encoded image.
                    base64StringImageList.Add(Convert.ToBase64String(ms.ToArray()));
                }
                bmp.Dispose();
            }

            return base64StringImageList;
        }
        #endregion
        #endregion

        #region GetTempSaveFormXml
        /// <summary>
        /// Serializes the whole form document as the root, then appends pen drawing, changed-form
        /// and viewer info; no form-info element is added here. InnerXml includes the declaration
        /// node, since it is the document's first child.
        /// </summary>
        internal string GetTempSaveFormXml(bool appendDrawing = true, DocumentStateType docStateType = DocumentStateType.TempSave)
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlDeclaration xmlDeclaration = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
            xmlDocument.AppendChild(xmlDeclaration);

            // The marker string is returned in place of XML, so callers must check for it before
            // parsing.
            if (this.formDocument == null)
                return "FORM_DOC_IS_NULL";

            // DocumentState is set on the shared document before serializing, so the new state
            // appears in the output and also stays on the document afterwards.
            this.formDocument.DocumentState = docStateType;
            XmlElement xmlElementFormDocument = this.formDocument.ToXmlElement(xmlDocument);
            xmlDocument.AppendChild(xmlElementFormDocument);

            if (appendDrawing) AppendDrawingXmlElement(xmlDocument);
            IncludeChangedFormXmlElement(xmlDocument);
            AppendViewerInfo(xmlDocument);

            return xmlDocument.InnerXml;
        }
        #endregion

        #region GetDataFieldValues
        /// <summary>
        /// 옵션에 셋팅된 스키마 설정에 따라 양식데이터 입력항목 값 목록을 가져와 facx 스키마에 데이터를 입력 후, dataXmlDocument에 set하고 반환한다.
        /// </summary>
        /// <param name="dataXmlDocument">필드 값을 넣어줄 xml</param>
        /// <returns>필드이름, 입력값을 담고 있는 dictionary</returns>
        private Dictionary<string, string> GetDataFieldValues(XmlDocument dataXmlDocument)
        {
            // A data-schema-url connection with a non-empty value selects the user schema; a
            // missing connection or empty value falls back to the built-in form-data layout.
            ConnectionProp dataSchemaConnectionProp = this.formDocument.Global.Connection.GetConnectionProp("data-schema-url");

            Dictionary<string, string> dataFieldValues;
            if (dataSchemaConnectionProp == null || string.IsNullOrEmpty(dataSchemaConnectionProp.Value))
                dataFieldValues = GetDataFieldValuesByDefaultSchema(dataXmlDocument);
            else
                dataFieldValues = GetDataFieldValuesByUserSchema(dataSchemaConnectionProp, dataXmlDocument);

            return dataFieldValues;
        }

        /// <summary>
        /// default 스키마일 때 실행하는 함수로 기본스키마에 따라 dataXmlDocument에 set하고 데이타 필드의 값을 dictionary kay, iven object로 반환한다.
        /// </summary>
        /// <param name="dataXmlDocument">필드 값을 넣어줄 xml</param>
        /// <returns>필드이름, 입력값을 담고 있는 dictionary</returns>
        private Dictionary<string, string> GetDataFieldValuesByDefaultSchema(XmlDocument dataXmlDocument)
        {
            // The default layout is a form-data root holding the data fields first and then a
            // page-template-data element.
            Dictionary<string, string> dataFieldValues = new Dictionary<string, string>();

            XmlElement xmlElementFormData = dataXmlDocument.CreateElement("form-data");
            // Appended directly to the document, right after the declaration, so it becomes
            // DocumentElement for the steps the caller runs later.
            dataXmlDocument.AppendChild(xmlElementFormData);
            DataFieldValuesToDataXmlElements(dataXmlDocument, dataFieldValues, xmlElementFormData);
            PageTamplateDataFieldValuesToDataXmlElements(dataXmlDocument, dataFieldValues, xmlElementFormData);

            return dataFieldValues;
        }

        /// <summary>
        /// page-template 데이터 값을 data.xml의 xmlElementPageTemplateData 구조에 맞게 DataFieldValues를 전환하여 반환
        /// </summary>
        private void PageTamplateDataFieldValuesToDataXmlElements(XmlDocument dataXmlDocument, Dictionary<string, string> dataFieldValues, XmlElement formDataXmlElement, bool useDescription = true)
        {
            // With RunAsRepositoryV2, template elements get the page-template_ prefix and the
            // wrapper records it; for example, template id T1 becomes page-template_T1. Otherwise
            // the bare id is the element name.
            XmlElement xmlElementPageTemplateData = dataXmlDocument.CreateElement("page-template-data");
            if (this.formDocument.RunAsRepositoryV2)
            {
                xmlElementPageTemplateData.SetAttribute("use-prefix", "true");
                xmlElementPageTemplateData.SetAttribute("prefix", "page-template_");
            }
            List<PageTemplateManagerInfo> listPageTemplateDocument = PageTemplateManager.GetPageTemplateFormDocument();
            foreach (PageTemplateManagerInfo pageTemplateInfo in listPageTemplateDocument)
            {
                XmlElement xmlElementPageTemplate = null;
                if (this.formDocument.RunAsRepositoryV2)
                {
                    xmlElementPageTemplate = dataXmlDocument.CreateElement("page-template_" + pageTemplateInfo.Id);
                }
                else
                {
                    xmlElementPageTemplate = dataXmlDocument.CreateElement(pageTemplateInfo.Id);
                }
                // duplicate-index tells apart several instances of the same template, since they
                // share one element name.
                xmlElementPageTemplate.SetAttribute("duplicate-index", pageTemplateInfo.DuplicateIndex.ToString());

                // Each template's own document fills its element; the shared dataFieldValues
                // dictionary is passed on, so template fields land in the same map as the main
                // form's fields.
                pageTemplateInfo.PageTemplateDocument.DataFieldValuesToDataXmlElements(dataXmlDocument, dataFieldValues, xmlElementPageTemplate, true);
                xmlElementPageTemplateData.AppendChild(xmlElementPageTemplate);
            }
            formDataXmlElement.AppendChild(xmlElementPageTemplateData);
        }

        /// <summary>
        /// <formData> 앨리먼트에 필드들 생성
        /// </summary>
        /// <returns></returns>
        private void DataFieldValuesToDataXmlElements(XmlDocument dataXmlDocument, Dictionary<string, string> dataFieldValues, XmlElement formDataXmlElement, bool useDescription = true)
        {
            // The data field set is refreshed from the form's controls before FieldList is read,
            // so the output holds the values at save time.
            FieldSet dataFieldSet = this.formDocument.Global.Fields.GetFieldSet("data");
            this.formDocument.Form.GetDataFiledValueFromControlValue(dataFieldSet);

            foreach (XmlDataField xmlDataField in dataFieldSet.FieldList)
            {
                // A field whose Value is null gets no element and no dictionary entry, and its
                // children are not visited either.
                if (xmlDataField == null || xmlDataField.Value == null)
                    continue;
                XmlElement fieldXmlElement = dataXmlDocument.CreateElement(xmlDataField.Name);
                if (useDescription == true)
                {
                    // Group fields get no description on their own element; their children carry
                    // the group's description instead.
                    if (xmlDataField.IsFieldGroup == false)
                    {
                        XmlAttribute descriptionAttribute = dataXmlDocument.CreateAttribute("description");
                        descriptionAttribute.Value = xmlDataField.Description;
                        fieldXmlElement.Attributes.Append(descriptionAttribute);
                    }
                }
                // A repeated field name replaces the earlier dictionary value, but both elements
                // are still emitted into the XML.
                if (!dataFieldValues.ContainsKey(xmlDataField.Name))
                    dataFieldValues.Add(xmlDataField.Name, xmlDataField.Value);
                else
                    dataFieldValues[xmlDataField.Name] = xmlDataField.Value;

                // A field with children, or one marked as a group, gets child elements instead of
                // CDATA text; its own Value is still recorded in the dictionary.
                if (xmlDataField.FieldList.Count > 0 || xmlDataField.IsFieldGroup == true)
                    XmlDataFieldToDataXmlElements(dataXmlDocument, dataFieldValues, fieldXmlElement, xmlDataField, useDescription);
                else
                    fieldXmlElement.AppendChild(dataXmlDocument.CreateCDataSection(xmlDataField.Value));

                formDataXmlElement.AppendChild(fieldXmlElement);
            }
        }

        /// <summary>
        /// Walks one level of children: each becomes a CDATA element under the group element,
        /// carrying the parent's description rather than its own. Each is recorded under a
        /// parent/child key; for example, group addr with child zip gives addr/zip. Deeper nesting
        /// is not walked here.
        /// </summary>
        private void XmlDataFieldToDataXmlElements(XmlDocument dataXmlDocument, Dictionary<string, string> dataFieldValues, XmlElement formDataXmlElement, XmlDataField field, bool useDescription)
        {
            foreach (XmlDataField xmlDataField in field.FieldList)
            {

                if (xmlDataField == null || xmlDataField.Value == null)
                    continue;

                XmlElement fieldXmlElement = dataXmlDocument.CreateElement(xmlDataField.Name);
                fieldXmlElement.AppendChild(dataXmlDocument.CreateCDataSection(xmlDataField.Value));
                if (useDescription == true)
                {
                    XmlAttribute descriptionAttribute = dataXmlDocument.CreateAttribute("description");
                    descriptionAttribute.Value = field.Description;
                    fieldXmlElement.Attributes.Append(descriptionAttribute);
                }

                string xPathDataName = field.Name + "/" + xmlDataField.Name;
                if (!dataFieldValues.ContainsKey(xPathDataName))
                    dataFieldValues.Add(xPathDataName, xmlDataField.Value);
                else
                    dataFieldValues[xPathDataName] = xmlDataField.Value;

                formDataXmlElement.AppendChild(fieldXmlElement);
            }
        }

        /// <summary>
        /// 사용자 스키마일 경우 SOAP으로 schema 요청 후, dataXmlDocument에 set하고 데이타 필드의 값을 dictionary kay, iven object로 반환한다.
        /// </summary>
        /// <param name="dataSchemaConnectionProp">스키마 경로(파일 또는 URL)와 요청 파라미터 정보</param>
        /// <param name="dataXmlDocument">필드 값을 넣어줄 xml</param>
        /// <returns>필드이름, 입력값을 담고 있는 dictionary</returns>
        private Dictionary<string, string> GetDataFieldValuesByUserSchema(ConnectionProp dataSchemaConnectionProp, XmlDocument dataXmlDocument)
        {
            // Load and LoadXml clear the document first, so the declaration the caller added is
            // dropped; it is re-added below only when the loaded text has none.
            Dictionary<string, string> dataFieldValues = new Dictionary<string, string>();

            // The Uri constructor needs an absolute value; IsFile is true for file: URIs and for
            // absolute local paths such as C:\schema.xml.
            Uri dataSchemaUri = new Uri(dataSchemaConnectionProp.Value);
            if (dataSchemaUri.IsFile)
            {
                // File existence is tested with the raw configured value, which must therefore
                // also be a usable file path.
                if (System.IO.File.Exists(dataSchemaConnectionProp.Value))
                    dataXmlDocument.Load(dataSchemaConnectionProp.Value);
                else
                    throw new UserException(Resource.msg_err_viewer_17);
            }
            else
            {
                string response = GetRemoteDataXmlSchema(dataSchemaConnectionProp);
                dataXmlDocument.LoadXml(response);
            }

            XmlElement dataXmlDocumentElement = dataXmlDocument.DocumentElement;

            // If the first node is not a declaration (for example, a leading comment), one is
            // inserted directly before the root element.
            if (!(dataXmlDocument.ChildNodes[0] is XmlDeclaration))
            {
                XmlDeclaration xmlDeclaration = dataXmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
                dataXmlDocument.InsertBefore(xmlDeclaration, dataXmlDocumentElement);
            }

            DataFieldValuesToDataXmlElementsByUserSchema(dataXmlDocument, dataFieldValues);

            return dataFieldValues;
        }

        private string GetRemoteDataXmlSchema(ConnectionProp dataSchemaConnectionProp)
        {
            // PostParam keys must be unique; Dictionary.Add throws ArgumentException on a repeated
            // key.
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            foreach (PostParam postParam in dataSchemaConnectionProp.PostParamList)
                parameters.Add(postParam.Key, postParam.Value);

            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.OK;
            string response = WebUtility.GetResponseByPostRequest(dataSchemaConnectionProp.Value, parameters
                , postEncoding, reponseEncoding, 30, out statusCode, false);
            // Any status other than OK raises a UserException whose message is the resource text,
            // a newline and the response body when there is one.
            if (statusCode != System.Net.HttpStatusCode.OK)
            {
                string errMessage = string.Empty;
                if (!string.IsNullOrEmpty(response))
                    errMessage = response;
                throw new UserException(string.Format("{0}{1}{2}", Resource.msg_err_viewer_11, System.Environment.NewLine, errMessage));
            }

            return response;
        }

        private void DataFieldValuesToDataXmlElementsByUserSchema(XmlDocument dataXmlDocument, Dictionary<string, string> dataFieldValues)
        {
            // Each top-level field is placed at its XPath inside the loaded schema. Fields whose
            // XPath matches nothing are skipped and left out of the dictionary, and no description
            // attributes or child fields are written on this path.
            FieldSet dataFieldSet = this.formDocument.Global.Fields.GetFieldSet("data");
            this.formDocument.Form.GetDataFiledValueFromControlValue(dataFieldSet);

            foreach (XmlDataField xmlDataField in dataFieldSet.FieldList)
            {
                XmlNode xmlNode = dataXmlDocument.SelectSingleNode(xmlDataField.XPath);
                if (xmlNode == null || xmlDataField == null || xmlDataField.Value == null)
                    continue;

                // 현재 데이터에 CDATA가 없을경우 추가해줌. Default text in the schema node is
                // replaced by the value, not kept after it.
                if (xmlNode.FirstChild is XmlText)
                    xmlNode.RemoveChild(xmlNode.FirstChild);
                // After a leading text node is removed, an existing leading CDATA section is
                // reused, or an empty one is prepended, so the value ends up as the node's first
                // child. For example, <name>old</name> becomes <name><![CDATA[new]]></name>.
                if (xmlNode.FirstChild == null || !(xmlNode.FirstChild is XmlCDataSection))
                {
                    XmlCDataSection newNode = dataXmlDocument.CreateCDataSection("");
                    xmlNode.PrependChild(newNode);
                }
                (xmlNode.FirstChild as XmlCDataSection).Data = xmlDataField.Value;

                if (!dataFieldValues.ContainsKey(xmlDataField.Name))
                    dataFieldValues.Add(xmlDataField.Name, xmlDataField.Value);
                else
                    dataFieldValues[xmlDataField.Name] = xmlDataField.Value;
            }
        }

        /// <summary>
        /// Returns the first pagetemplate element at any depth whose id attribute is non-empty and
        /// equals pageTemplateID, or null if there is none.
        /// </summary>
        private XmlElement GetPageTemplateXmlElementByPageTemplateID(XmlElement xmlElementPageTemplates, string pageTemplateID)
        {
            XmlNodeList xmlNodeList = xmlElementPageTemplates.GetElementsByTagName("pagetemplate");
            foreach (XmlElement xmlElementPageTemplate in xmlNodeList)
            {
                string id = xmlElementPageTemplate.GetAttribute("id");
                if (!string.IsNullOrEmpty(id) && id.Equals(pageTemplateID))
                {
                    return xmlElementPageTemplate;
                }
            }
            return null;
        }
        #endregion

        #region Pen Drawing Xml Methods
        /// <summary>
        /// Adds a pen-drawing element under the root with one page element per visible page. At
        /// 2.5, pages come from PageManager.GetAllDocumentPage and are keyed by id. Otherwise they
        /// come from Body.PageList, keyed by id at 2.0 and by the numeric page-index attribute at
        /// other versions.
        /// </summary>
        private void AppendDrawingXmlElement(XmlDocument dataXmlDocument)
        {
            XmlElement drawingsXmlElement = dataXmlDocument.CreateElement("pen-drawing");
            dataXmlDocument.DocumentElement.AppendChild(drawingsXmlElement);

            if (this.formDocument.DesignerVersion == 2.5f)
            {
                // Uses the all-document page count, not the order count used for image export, so
                // pen strokes cover every page the PageManager holds.
                for (int i = 0; i < this.formDocument.Form.PageManager.GetPageCount(false); i++)
                {
                    Page page = this.formDocument.Form.PageManager.GetAllDocumentPage(i);
                    // Hidden pages get no element at all, so their strokes are not saved.
                    if (page.PageHidden == false)
                    {
                        XmlElement pageXmlElement = dataXmlDocument.CreateElement("page");
                        drawingsXmlElement.AppendChild(pageXmlElement);

                        XmlAttribute pageIdAttribute = dataXmlDocument.CreateAttribute("id");
                        pageXmlElement.Attributes.Append(pageIdAttribute);
                        pageIdAttribute.Value = page.Id;

                        SetSerializedDrawingInfoPerPage(dataXmlDocument, page, pageXmlElement);
                    }
                }
            }
            else
            {
                foreach (Page page in this.formDocument.Form.Body.PageList)
                {
                    if (page.PageHidden == false)
                    {
                        XmlElement pageXmlElement = dataXmlDocument.CreateElement("page");
                        drawingsXmlElement.AppendChild(pageXmlElement);

                        if (this.formDocument.DesignerVersion == 2.0f)
                        {
                            XmlAttribute pageIdAttribute = dataXmlDocument.CreateAttribute("id");
                            pageXmlElement.Attributes.Append(pageIdAttribute);
                            pageIdAttribute.Value = page.Id;
                        }
                        else
                        {
                            XmlAttribute pageIndexIdAttribute = dataXmlDocument.CreateAttribute("page-index");
                            pageXmlElement.Attributes.Append(pageIndexIdAttribute);
                            pageIndexIdAttribute.Value = Convert.ToString(page.Index);
                        }

                        SetSerializedDrawingInfoPerPage(dataXmlDocument, page, pageXmlElement);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a standalone document with pen-drawing as the root and one document element
        /// carrying the form id and version. A page element is written only for a visible page that
        /// is neither of type PageTemplate nor holds a page template.
        /// </summary>
        private void AppendDrawingXmlElementByPenDrawingSave(XmlDocument dataXmlDocument)
        {
            XmlElement drawingsXmlElement = dataXmlDocument.CreateElement("pen-drawing");
            // Appending to the document itself makes this the root; an XmlDocument accepts only
            // one element child, so the passed document must not already have a root.
            dataXmlDocument.AppendChild(drawingsXmlElement);


            XmlElement docXmlElement = dataXmlDocument.CreateElement("document");
            drawingsXmlElement.AppendChild(docXmlElement);

            //문서 정보를 추가
            docXmlElement.SetAttribute("id", this.formDocument.Id);
            docXmlElement.SetAttribute("version", this.formDocument.Version.ToString());

            for (int i = 0; i < this.formDocument.Form.PageManager.GetPageCount(false); i++)
            {
                Page page = this.formDocument.Form.PageManager.GetAllDocumentPage(i);
                if (page.PageHidden == false)
                {
                    // Drawing 저장시 PageTemplate을 포함하는 Page는 Drawing을 무시한다
                    string pageTemplatID = string.Empty;
                    // Template pages and pages that contain a template both get no page element,
                    // so neither kind of page has its strokes saved here.
                    if (page.PageType != PageType.PageTemplate)
                    {
                        if (this.formDocument.Form.PageTemplateManager.IsContainPageTemplateInPage(page.Id, ref pageTemplatID) == false)
                        {
                            XmlElement pageXmlElement = dataXmlDocument.CreateElement("page");
                            docXmlElement.AppendChild(pageXmlElement);

                            XmlAttribute pageIdAttribute = dataXmlDocument.CreateAttribute("id");
                            pageXmlElement.Attributes.Append(pageIdAttribute);
                            pageIdAttribute.Value = page.Id;

                            SetSerializedDrawingInfoPerPage(dataXmlDocument, page, pageXmlElement);
                        }
                    }
                }
            }
        }

        private static void SetSerializedDrawingInfoPerPage(XmlDocument dataXmlDocument, Page page, XmlElement pageXmlElement)
        {
            // A page without a DrawingManager keeps an empty page element.
            if (page.DrawingManager == null)
                return;
            // Each stroke becomes a drawing-info element holding pen-color, pen-width and the
            // point text from GetFormatedGraphicPath, in the list's order.
            foreach (DrawingInfo drawingInfo in page.DrawingManager.ListDrawingInfo)
            {
                XmlElement drawinginfoXmlElement = dataXmlDocument.CreateElement("drawing-info");
                pageXmlElement.AppendChild(drawinginfoXmlElement);

                XmlAttribute penColorAttribute = dataXmlDocument.CreateAttribute("pen-color");
                drawinginfoXmlElement.Attributes.Append(penColorAttribute);

                XmlAttribute penWidthAttribute = dataXmlDocument.CreateAttribute("pen-width");
                drawinginfoXmlElement.Attributes.Append(penWidthAttribute);

                penColorAttribute.Value = GetFormatedColor(drawingInfo.DrawingTools.PenColor);
                penWidthAttribute.Value = Convert.ToString(drawingInfo.DrawingTools.PenWidth);

                string drawinginfoGraphicPath = GetFormatedGraphicPath(drawingInfo);
                drawinginfoXmlElement.InnerText = drawinginfoGraphicPath;
            }
        }

        /// <summary>
        /// 폼드로잉 값의 Display 형태를 a=,r=,g=,b= 형식으로 출력하여준다.
        /// </summary>
        /// <param name="color">폼드로잉 타입의 펜 색상</param>
        /// <returns></returns>
        private static String GetFormatedColor(Color color)
        {
            // Doubled braces emit literal braces; for example, opaque red gives
            // {a=255,r=255,g=0,b=0}.
            return String.Format("{{a={0},r={1},g={2},b={3}}}", color.A, color.R, color.G, color.B);
        }

        /// <summary>
        /// 폼드로잉 타입의 GraphicsPathPoints 값을 문자열로 전환하여준다.
        /// </summary>
        /// <param name="drawingInfo"></param>
        /// <returns></returns>
        private static String GetFormatedGraphicPath(DrawingInfo drawingInfo)
        {
            // Points are written two at a time as x1,y1,x2,y2 followed by ?, with the final ?
            // trimmed. For example, (1,2),(3,4),(5,6) gives 1,2,3,4?5,6 and (1,2),(3,4) gives
            // 1,2,3,4. A path with no points gives an empty string.
            String wayPointPath = "";

            // The counter toggles between 1 and 2: state 1 starts a pair, and state 2 completes it
            // and resets.
            int i = 1;
            foreach (PointF pt in drawingInfo.DrawingGraphicsPath.PathPoints)
            {
                if (i == 1)
                {
                    wayPointPath += String.Format("{0},{1}", pt.X, pt.Y);
                    i++;
                }
                else if (i == 2)
                {
                    wayPointPath += String.Format(",{0},{1}", pt.X, pt.Y) + @"?";
                    i = 1;
                }
            }

            // Removes the separator left by a complete final pair, so no ? follows the last
            // coordinate.
            if (wayPointPath.Length > 0 && wayPointPath.LastIndexOf("?") == wayPointPath.Length - 1)
                wayPointPath = wayPointPath.Substring(0, wayPointPath.Length - 1);

            return wayPointPath;
        }
        #endregion

        private void AppendFormInfo(XmlDocument xmlDoc)
        {
            // Carries the form id and version. The designer-version and build attributes are added
            // only at DesignerVersion 2.5.
            XmlElement formInfoXmlElement = xmlDoc.CreateElement("form-info");
            //SET VER 
            XmlAttribute idAttribute = xmlDoc.CreateAttribute("id");
            idAttribute.Value = this.formDocument.Id;
            formInfoXmlElement.Attributes.Append(idAttribute);

            XmlAttribute verAttribute = xmlDoc.CreateAttribute("version");
            verAttribute.Value = this.formDocument.Version.ToString();
            formInfoXmlElement.Attributes.Append(verAttribute);

            if (this.formDocument.DesignerVersion == 2.5f)
            {
                XmlAttribute designerVerAttribute = xmlDoc.CreateAttribute("designer-version");
                designerVerAttribute.Value = this.formDocument.DesignerVersion.ToString();
                formInfoXmlElement.Attributes.Append(designerVerAttribute);

                XmlAttribute designerBuildVerAttribute = xmlDoc.CreateAttribute("designer-build-version");
                designerBuildVerAttribute.Value = this.formDocument.DesignerBuildVersion.ToString();
                formInfoXmlElement.Attributes.Append(designerBuildVerAttribute);

                XmlAttribute designerBldLastVerAttribute = xmlDoc.CreateAttribute("designer-build-last-version");
                designerBldLastVerAttribute.Value = this.formDocument.DesignerBuildLastVersion.ToString();
                formInfoXmlElement.Attributes.Append(designerBldLastVerAttribute);

            }
            xmlDoc.DocumentElement.AppendChild(formInfoXmlElement);
        }

        private void AppendViewerInfo(XmlDocument xmlDoc)
        {
            // Records the fixed platform text and the version of the assembly containing this
            // code, written as Major.Minor.Build.Revision.
            XmlElement viewerInfoXmlElement = xmlDoc.CreateElement("viewer-info");
            XmlAttribute platformAttribute = xmlDoc.CreateAttribute("platform");
            platformAttribute.Value = "windows .net";
            viewerInfoXmlElement.Attributes.Append(platformAttribute);

            XmlAttribute versionAttribute = xmlDoc.CreateAttribute("version");
            AssemblyName assemblyName = Assembly.GetExecutingAssembly().GetName();
            string version = string.Format("{0}.{1}.{2}.{3}", assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Build, assemblyName.Version.Revision);
            versionAttribute.Value = version;
            viewerInfoXmlElement.Attributes.Append(versionAttribute);

            xmlDoc.DocumentElement.AppendChild(viewerInfoXmlElement);
        }

        /// <summary>
        /// bitmap으로 page를 그림.
        /// bDrawValueOnly=이용 시 지정한 page만 그릴 수 있어, ExpandFooter 등이 지원 안 되는 문제가 존재함.
        /// </summary>
        private Bitmap MakeBitmapOfPage(float dpi, bool isConvertGrayscale, Page page)
        {
            // Paper pixels at 96 DPI are scaled by dpi/96; for example, 794×1123 at dpi 200 gives
            // round(1654.17) = 1654 by round(2339.58) = 2340.
            Size paperSize = Unit.Decimillimeter2PixelDpi(this.formDocument.Form.Size, 1d, 96f);

            // The exclusion flags are set on the page's owning document around the draw call and
            // cleared after it; a page with no owning document is drawn without changing them.
            FormDocument tmpFormDocument = DocumentElementBase.GetFormDocument(page, true);
            if (tmpFormDocument != null)
            {
                tmpFormDocument.CaseOfExcludeBackgroundColor = true;
                tmpFormDocument.CaseOfExcludeControlIcon = true;
                tmpFormDocument.CaseOfExcludeControlValueDraw = true;
            }

            Size targetBitmapSize = new Size((int)Math.Round(paperSize.Width * (dpi / 96f))
                , (int)Math.Round(paperSize.Height * (dpi / 96f)));
            // Always false in this overload, so the whole page is drawn on a white fill.
            Boolean bDrawValueOnly = false;

            Bitmap bmp = new Bitmap(targetBitmapSize.Width, targetBitmapSize.Height);
            // SetResolution only records the DPI in the image; the drawing scale comes from the
            // factor DrawToBitmap gives MillimeterGraphics.
            bmp.SetResolution(dpi, dpi);

            DrawToBitmap(page, bmp, dpi, bDrawValueOnly);

            if (tmpFormDocument != null)
            {
                tmpFormDocument.CaseOfExcludeBackgroundColor = false;
                tmpFormDocument.CaseOfExcludeControlIcon = false;
                tmpFormDocument.CaseOfExcludeControlValueDraw = false;
            }

            // MakeGrayscale disposes its input, so the reference must be replaced by the returned
            // bitmap, as done here.
            if (isConvertGrayscale)
                bmp = MakeGrayscale(bmp);

            return bmp;
        }


        /// <summary>
        /// bitmap으로 page를 그림.
        /// bDrawValueOnly=이용 시 지정한 page만 그릴 수 있어, ExpandFooter 등이 지원 안 되는 문제가 존재함.
        /// 복제본일 경우에도 BackgroundImage를 그려주도록 개선 (baseImageDir 로 Indexing)
        /// </summary>
        private Bitmap MakeBitmapOfPage(float dpiX, float dpiY, bool isConvertGrayscale, string baseImageDir, CodecMimeType codecMimeType, string[] imageFileExNames, Page page, Size forceSize)
        {
            // Draws at the average of the two DPIs, then resamples to the exact target when they
            // differ or a forced size is given. For example, dpiX 200 and dpiY 100 draw at 150,
            // then scale the width by 200/96 and the height by 100/96.
            float dpi = (dpiX + dpiY) / 2;
          
            Size paperSize = Unit.Decimillimeter2PixelDpi(this.formDocument.Form.Size, 1d, 96f);

            // Unlike the single-DPI overload, the flags are set on the viewer's own document
            // rather than on the page's owning document.
            if (this.formDocument != null)
            {
                this.formDocument.CaseOfExcludeBackgroundColor = true;
                this.formDocument.CaseOfExcludeControlIcon = true;
                this.formDocument.CaseOfExcludeControlValueDraw = true;
            }

            Size targetBitmapSize = new Size((int)Math.Round(paperSize.Width * (dpi / 96))
                , (int)Math.Round(paperSize.Height * (dpi / 96)));
            Bitmap bmp = null;
            Boolean bDrawValueOnly = false;

            // When baseImageDir holds a file named after the page with the codec's extension, for
            // example dir\P1.jpg, it becomes the canvas. Only values are drawn over it, with no
            // white fill, and its pixel size comes from the file rather than from
            // targetBitmapSize.
            if (string.IsNullOrEmpty(baseImageDir))
            {
                bmp = new Bitmap(targetBitmapSize.Width, targetBitmapSize.Height);
            }
            else
            {
                string path = string.Format(@"{0}\{1}.{2}", baseImageDir, page.Name, imageFileExNames[(int)codecMimeType]);

                if (System.IO.File.Exists(path))
                {
                    // Image.FromFile keeps the file locked until the bitmap is disposed, which
                    // happens after saving or after resampling below.
                    bmp = (Bitmap)Image.FromFile(path);
                    bDrawValueOnly = true;
                }
                else
                {
                    bmp = new Bitmap(targetBitmapSize.Width, targetBitmapSize.Height);
                }
            }

            bmp.SetResolution(dpi, dpi);

            this.DrawToBitmapCustom(page, bmp, dpi, bDrawValueOnly);

            if (this.formDocument != null)
            {
                this.formDocument.CaseOfExcludeBackgroundColor = false;
                this.formDocument.CaseOfExcludeControlIcon = false;
                this.formDocument.CaseOfExcludeControlValueDraw = false;
            }

            if (isConvertGrayscale)
                bmp = MakeGrayscale(bmp);

            // Equal DPIs with no forced size return the drawn bitmap as is.
            if (dpiX == dpiY && forceSize.Width == 0 && forceSize.Height == 0)
                return bmp;

            Size targetSize = Size.Empty;
            // A forceSize of 0×0 means none; any other size is used exactly, ignoring paper
            // proportions.
            if (forceSize.Width == 0 && forceSize.Height == 0)
                targetSize = new Size((int)Math.Round(paperSize.Width * (dpiX / 96)), (int)Math.Round(paperSize.Height * (dpiY / 96)));
            else
                targetSize = forceSize;

            // The result is resampled with bicubic interpolation into a new bitmap, and the
            // intermediate bitmap and its Graphics are then disposed.
            Bitmap judgedResultBitmap = new Bitmap(targetSize.Width, targetSize.Height);
            judgedResultBitmap.SetResolution(dpiX, dpiY);
            Graphics judgedResultBitmapGraphics = Graphics.FromImage(judgedResultBitmap);
            judgedResultBitmapGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            judgedResultBitmapGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            judgedResultBitmapGraphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            judgedResultBitmapGraphics.DrawImage(bmp, new Rectangle(0, 0, targetSize.Width, targetSize.Height));

            bmp.Dispose();
            judgedResultBitmapGraphics.Dispose();

            return judgedResultBitmap;
        }


        /// <summary>
        /// Draws in layers, each painting over the earlier ones: a white fill (unless values only),
        /// the paper via UpdatePaperView, then background, header, page, footer and the parent
        /// Body. Pen strokes go last, on top of everything.
        /// </summary>
        private void DrawToBitmap(Page page, Bitmap bmp, float dpi, Boolean bDrawValueOnly)
        {
            Form form = this.formDocument.Form;

            // 백그라운드와 헤더를 모두 올리기에는 속도문제가 발생하여 요렇게 밖에 안되네...
            using (Graphics bmpGraphics = Graphics.FromImage(bmp))
            {
                if (bDrawValueOnly == false)
                    bmpGraphics.FillRectangle(Brushes.White, new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height));

                bmpGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // The scale factor is 0.1 × dpi / 96; for example, 0.25 at dpi 240.
                MillimeterGraphics mmPaperFormGraphics = new MillimeterGraphics(bmpGraphics, 0.1f * dpi / 96f, 1);

                page.UpdatePaperView(mmPaperFormGraphics);

                // 배경
                if (page.UseBackground)
                    page.RenderingBackground.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Header
                if (page.UseHeader)
                    page.RenderingHeader.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Page
                page.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Footer
                if (page.UseFooter)
                    page.RenderingFooter.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Body
                ((Body)page.ParentElement).UpdateView(mmPaperFormGraphics, bDrawValueOnly);

                // Returning here skips the stroke layer; the using block still disposes the
                // Graphics.
                if (page.DrawingManager == null)
                    return;
                // Anti-aliasing is switched on only for strokes and the previous mode restored
                // afterwards, leaving the Graphics as the layers set it.
                SmoothingMode nowSmoothingMode = bmpGraphics.SmoothingMode;
                bmpGraphics.SmoothingMode = SmoothingMode.AntiAlias;
                foreach (DrawingInfo item in page.DrawingManager.ListDrawingInfo)
                {
                    // Pen width in points is converted to pixels, then scaled by dpi/96, so
                    // strokes keep the same thickness relative to the page at any DPI.
                    using (Pen pen2 = new Pen(item.DrawingTools.PenColor, Unit.Pt2Pixel(item.DrawingTools.PenWidth) * dpi / 96f ))
                    {
                        pen2.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);     // draw line smooth.
                        if (item != null)
                            mmPaperFormGraphics.DrawPath(pen2, item.DrawingGraphicsPath);
                    }
                }

                bmpGraphics.SmoothingMode = nowSmoothingMode;
            }
        }

        /// <summary>
        /// bitmap으로 page를 그림.
        /// bDrawValueOnly=이용 시 지정한 page만 그릴 수 있어, ExpandFooter 등이 지원 안 되는 문제가 존재함.
        /// </summary>
        public void DrawToBitmapCustom(Page page, Bitmap bmp, float dpi, Boolean bDrawValueOnly = false)
        {
            // Same layers as DrawToBitmap except that UpdatePaperView is not called. Strokes are
            // skipped, rather than ending the method early, when the page has no DrawingManager.
            Form form = this.formDocument.Form;

            // 백그라운드와 헤더를 모두 올리기에는 속도문제가 발생하여 요렇게 밖에 안되네...
            using (Graphics bmpGraphics = Graphics.FromImage(bmp))
            {
                if (bDrawValueOnly == false)
                {
                    Rectangle rec = new Rectangle(0, 0, bmp.Size.Width, bmp.Size.Height);
                    bmpGraphics.FillRectangle(Brushes.White, rec);
                }

                bmpGraphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                MillimeterGraphics mmPaperFormGraphics = new MillimeterGraphics(bmpGraphics, 0.1f * dpi / 96f, 1);

                // 배경
                if (page.UseBackground)
                    page.RenderingBackground.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Header
                if (page.UseHeader)
                    page.RenderingHeader.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Page
                page.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Footer
                if (page.UseFooter)
                    page.RenderingFooter.UpdateView(mmPaperFormGraphics, bDrawValueOnly);
                // Body
                ((Body)page.ParentElement).UpdateView(mmPaperFormGraphics, bDrawValueOnly);


                SmoothingMode nowSmoothingMode = bmpGraphics.SmoothingMode;
                bmpGraphics.SmoothingMode = SmoothingMode.AntiAlias;

                if (page.DrawingManager != null)
                {
                    foreach (DrawingInfo item in page.DrawingManager.ListDrawingInfo)
                    {
                        using (Pen pen2 = new Pen(item.DrawingTools.PenColor, Unit.Pt2Pixel(item.DrawingTools.PenWidth) * dpi / 96f))
                        {
                            pen2.SetLineCap(LineCap.Round, LineCap.Round, DashCap.Round);     // draw line smooth.
                            if (item != null)
                                mmPaperFormGraphics.DrawPath(pen2, item.DrawingGraphicsPath);
                        }
                    }
                }

                bmpGraphics.SmoothingMode = nowSmoothingMode;
            }
        }

        /// <summary>
        /// Each output channel becomes 0.3R + 0.59G + 0.11B and alpha passes through unchanged; for
        /// example, pure red (255,0,0) gives about 76.5 on all three channels before rounding. The
        /// input bitmap is disposed, so callers must use the returned one.
        /// </summary>
        private Bitmap MakeGrayscale(Bitmap original)
        {
            //create a blank bitmap the same size as original
            Bitmap newBitmap = new Bitmap(original.Width, original.Height);

            //get a graphics object from the new image
            using (Graphics g = Graphics.FromImage(newBitmap))
            {
                //create the grayscale ColorMatrix
                ColorMatrix colorMatrix = new ColorMatrix(
                   new float[][] 
             {
                new float[] {.3f, .3f, .3f, 0, 0},
                new float[] {.59f, .59f, .59f, 0, 0},
                new float[] {.11f, .11f, .11f, 0, 0},
                new float[] {0, 0, 0, 1, 0},
                new float[] {0, 0, 0, 0, 1}
             });

                //create some image attributes
                ImageAttributes attributes = new ImageAttributes();

                //set the color matrix attribute
                attributes.SetColorMatrix(colorMatrix);

                //draw the original image on the new image
                //using the grayscale color matrix
                g.DrawImage(original, new Rectangle(0, 0, original.Width, original.Height),
                   0, 0, original.Width, original.Height, GraphicsUnit.Pixel, attributes);

                // The original is disposed only after DrawImage has read it, still inside the
                // using block.
                original.Dispose();
            }

            return newBitmap;
        }

        /// <summary>
        /// Matches the installed GDI+ encoders by exact MIME string, so image/bmp, image/gif and
        /// image/tiff match directly. Returns null when nothing matches.
        /// </summary>
        private ImageCodecInfo GetImageEncoderInfo(string mimeType)
        {
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            if (mimeType == "image/jpg")
                mimeType = "image/jpeg";
            for (int j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        #region Storage In The Database

        /// <summary>
        /// Posts the form XML, a newly built data XML and the completion flag inside a SET request
        /// envelope, sent as form fields OP = VIEWER_DATA and PD = envelope. Returns the datarid
        /// text when the result code is 0. On a non-zero code or a non-OK status, it empties the
        /// return value and sets errorMessage.
        /// </summary>
        public string StorageInTheDatabase(string eptXml, string connectionUrl, string requestEncode, string resposeEncode, string sCompletYN, bool includesDrawingOnDataXml, Dictionary<string, string> documentDescFiels, out string errorMessage)
        {
            errorMessage = string.Empty;
            string dataRid = string.Empty;
            string action = "VIEWER_DATA";

            // Envelope layout: a data element holding an action element and a params element, in
            // which each param carries a name, a fixed or custom paramtype and a CDATA value.
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("<data>");
            sb.AppendLine("  <action>SET</action>");
            sb.AppendLine("  <params>");
            sb.AppendFormat("<param name='adaptername' paramtype='fixed'><![CDATA[{0}]]></param>", "defaultadapter");
            sb.AppendFormat("<param name='type' paramtype='fixed'><![CDATA[{0}]]></param>", "guid");
            sb.AppendFormat("<param name='guid' paramtype='fixed'><![CDATA[{0}]]></param>", formDocument.Id);
            sb.AppendFormat("<param name='formcode' paramtype='fixed'><![CDATA[{0}]]></param>", string.Empty);
            sb.AppendFormat("<param name='version' paramtype='fixed'><![CDATA[{0}]]></param>", formDocument.Version);
            // A ]]> inside the payload is split across two CDATA sections so the embedded XML
            // cannot end the wrapper early. For example, a]]>b becomes
            // <![CDATA[a]]]]><![CDATA[>b]]>, which parses back to a]]>b.
            sb.AppendFormat("<param name='formxml' paramtype='fixed'><![CDATA[{0}]]></param>", eptXml.Replace("]]>", "]]]]><![CDATA[>"));
            // The data XML is built here with the changed-form section included and pen drawing
            // only if includesDrawingOnDataXml is set.
            sb.AppendFormat("<param name='dataxml' paramtype='fixed'><![CDATA[{0}]]></param>", this.GetDataXmlString(includesDrawingOnDataXml).Replace("]]>", "]]]]><![CDATA[>"));
            sb.AppendFormat("<param name='completeyn' paramtype='fixed'><![CDATA[{0}]]></param>", sCompletYN);

            // Each entry becomes a custom param named by its key, placed after the fixed params.
            foreach (KeyValuePair<string, string> item in documentDescFiels)
            {
                sb.AppendFormat("<param name='{0}' paramtype='custom'><![CDATA[{1}]]></param>", item.Key, item.Value);
            }
            sb.AppendLine("  </params>");
            sb.AppendLine("</data>");

            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.OK;
            
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add("OP", action);
            parameters.Add("PD", sb.ToString());

            // dataRid holds the raw response body here; it is replaced below by the parsed datarid
            // or emptied on error.
            statusCode = SetStorageInTheDataBase(connectionUrl, parameters, requestEncode, resposeEncode, out dataRid);

            if (statusCode == System.Net.HttpStatusCode.OK)
            {
                // result : <result><message><code>0</code><description>성공</description></message><data><datarid>...</datarid></data></result>
                XmlDocument xmlDocument = new XmlDocument();
                // The body must be XML; LoadXml throws XmlException otherwise.
                xmlDocument.LoadXml(dataRid);
                XmlElement resultXmlElement = xmlDocument.SelectSingleNode("result/message/code") as XmlElement;
                if (resultXmlElement != null)
                {
                    // Code 0 means success; any other code builds errorMessage from the URL and
                    // the description element's text.
                    if (resultXmlElement.InnerText.Equals("0"))
                    {
                        XmlElement datariXmlElement = xmlDocument.SelectSingleNode("result/data/datarid") as XmlElement;
                        if (datariXmlElement != null)
                        {
                            dataRid = datariXmlElement.InnerText;
                        }
                    }
                    else
                    {
                        string description = string.Empty;
                        XmlElement descXmlElement = xmlDocument.SelectSingleNode("result/message/description") as XmlElement;
                        if (descXmlElement != null)
                        {
                            description = descXmlElement.InnerText;
                        }
                        errorMessage = string.Format(Resource.msg_err_viewer_38, connectionUrl, description);
                        dataRid = string.Empty;
                    }
                }
            }
            else
            {
                // A non-OK HTTP status skips parsing; the message is formatted with the URL and
                // the status code.
                errorMessage = string.Format(Resource.msg_err_viewer_23, connectionUrl, statusCode);
                dataRid = string.Empty;
            }

            return dataRid;
        }

        private System.Net.HttpStatusCode SetStorageInTheDataBase(string uri, Dictionary<string, string> postParams
          , string postEncode, string responseEncode, out string result)
        {
            // The EppRequestUseCache app setting turns caching on; a missing, empty or non-boolean
            // value means false, and Boolean.TryParse accepts true in any letter case.
            bool isCacheUse = false;

            string isCached = System.Configuration.ConfigurationManager.AppSettings["EppRequestUseCache"];

            if (string.IsNullOrEmpty(isCached))
            {
                isCacheUse = false;
            }
            else
            {
                if (!Boolean.TryParse(isCached, out isCacheUse))
                    isCacheUse = false;
            }

            System.Net.HttpStatusCode statusCode = System.Net.HttpStatusCode.OK;
            // The same post helper as the schema request, with a 30 argument, except that the last
            // argument here is the configured cache flag.
            result = WebUtility.GetResponseByPostRequest(uri, postParams, postEncode
                , responseEncode, 30, out statusCode, isCacheUse);

            return statusCode;
        }
        #endregion
    }
}
