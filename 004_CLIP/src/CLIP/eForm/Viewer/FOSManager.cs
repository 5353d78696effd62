/*
 * Parses a FOS XML bundle that holds several electronic forms and opens them in the Viewer one at
 * a time. OpenFos records the bundle's global parameters and global page-template list, then
 * orders the form elements by their numeric open-sequence and opens the first one. The first visit
 * to an index does the full work and stores the result in structuredForms under that index; later
 * visits reuse the stored document. Doing the full work means fetching the form XML, decrypting
 * and decompressing it when marked, loading it into the viewer and applying any form data. Form
 * XML comes from a local file, from an outer control through an event, or from an HTTP post or
 * repository call; page templates use the same kinds of sources and are stored per template id in
 * PageTemplateInfo. For the event sources, the handler must call SetEppText, SetPageTemplateList
 * or SetPageTemplate before the event returns, because the matching field is read right after the
 * raise.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Net;

using ZalraRia.eForm.Base.Document;
using ZalraRia.Utility;
using ZalraRia.Exceptions;
using ZalraRia.Common;

using CLIP.eForm.NetUtility.Dto;
using CLIP.eForm.NetUtility.Controller;

namespace CLIP.eForm.Viewer
{
    /// <summary>
    /// FOS(전자문서 뭉치 파일)를 처리하는 class
    /// </summary>
    internal class FosManager
    {
        /// <summary>
        /// 현재 열린 form의 index
        /// </summary>
        public int currentOpenFormIndex = 0;

        /// <summary>
        /// Viewer
        /// </summary>
        private Viewer viewer;

        /// <summary>
        /// _isStorageSave is reset to false at the start of every OpenFormToSequential call and
        /// becomes true only when the opened form has a non-empty data-service URL.
        /// _isFormCompression is copied from a stored entry and passed on to
        /// viewer.FormCompression.
        /// </summary>
        private bool _isStorageSave = false;
        private bool _isFormCompression = false;

        /// <summary>
        ///  EEPLAYER global page template information
        /// </summary>
        private PageTemplateInfo _globalPageTemplateInfo;

        #region Custom Event
        /// <summary>
        /// 툴바 버튼상태 변경 이벤트
        /// </summary>
        public event EventHandler OnToolStripRecordFileReload;
        /// <summary>
        /// ToolStripPageTemplate 리스트 갱신
        /// </summary>
        public event EventHandler OnToolStripPageTemplateReload;
        /// <summary>
        /// These three events carry a StringEventArgs with request XML for an outer control. The
        /// handler answers by calling SetEppText, SetPageTemplateList or SetPageTemplate on this
        /// manager while the event is still running.
        /// </summary>
        public event EventHandler OnSetEppText;
        public event EventHandler OnSetPageTemplateList;
        public event EventHandler OnSetPageTemplate;
        #endregion

        /// <summary>
        /// fos global parameters
        /// </summary>
        private Dictionary<string, string> globalParameters = new Dictionary<string, string>();
        /// <summary>
        /// get Only
        /// </summary>
        public Dictionary<string, string> GlobalParameters { get { return globalParameters; } }
        /// <summary>
        /// inner list of sorted forms
        /// </summary>
        private List<XmlElement> sortedForms = new List<XmlElement>();
        /// <summary>
        /// 데이터 저장 서비스 url
        /// </summary>
        private string _storageServiceUrl = string.Empty;
        /// <summary>
        /// This property and the two encode properties below describe the data-service settings of
        /// the form that is open now. OpenFormToSequential rewrites them on every open, either from
        /// the stored entry or from the form's connection element.
        /// </summary>
        public string StorageServiceUrl { get { return _storageServiceUrl; } }
        /// <summary>
        /// data save service request_encode
        /// </summary>
        private string _storageServiceRequestEncode = string.Empty;
        public string StorageServiceRequestEncode { get { return _storageServiceRequestEncode; } }
        /// <summary>
        /// data save service response_encode
        /// </summary>
        private string _storageServiceResponseEncode = string.Empty;
        public string StorageServiceResponseEncode { get { return _storageServiceResponseEncode; } }

        /// <summary>
        /// True when the open form has a data-service URL. It stays false when the form content
        /// came back empty and the open was abandoned.
        /// </summary>
        public bool IsStorageSave { get { return _isStorageSave; } }

        /// <summary>
        /// 상세 보기 데이터 관련 정보
        /// </summary>
        private Dictionary<string, string> documentDescField = new Dictionary<string, string>();

        /// <summary>
        /// Holds the document_desc_field key/value pairs of the open form. Each open replaces it
        /// with that form's dictionary; it is not merged.
        /// </summary>
        private Dictionary<string, string> _documentDescKey = new Dictionary<string, string>();
        public Dictionary<string, string> DocumentDescKey { get { return _documentDescKey; } }

        /// <summary>
        /// forms of fos inside
        /// key : open_sequence
        /// value : form_document
        /// </summary>
        public Dictionary<int, FosDocumentInfo> structuredForms = new Dictionary<int, FosDocumentInfo>();
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="viewer"></param>
        public FosManager(Viewer viewer)
        {
            // The viewer is dereferenced by nearly every open and page-template method, so the
            // manager needs a live Viewer from construction on.
            this.viewer = viewer;
        }
        /// <summary>
        /// 현재 열린 form의 index
        /// </summary>
        public int OpenedFormIndex { get { return currentOpenFormIndex; } }
        /// <summary>
        /// 현재 열린 폼의 open sequence 
        /// </summary>
        private string _openSequence = string.Empty;
        /// <summary>
        /// OpenSequence, FormName and DocumentState hold the attribute text of the open form. A
        /// stored entry restores them when the same index is opened again.
        /// </summary>
        public string OpenSequence { get { return _openSequence; } }
        /// <summary>
        /// 현재 열린 폼의 이름
        /// </summary>
        private string _formName = string.Empty;
        public string FormName { get { return _formName; } }
        /// <summary>
        /// 폼의 상태
        /// </summary>
        private string _documentState = "";
        public string DocumentState { get { return _documentState; } }
        /// <summary>
        /// 총 포함되어 있는 form 숫자
        /// </summary>
        public int TotalForms { get { return sortedForms.Count; } }

        #region fos를 open하는 부분
        /// <summary>
        /// fos 문자열을 읽어 global parameters를 초기화하고 첫 전자문서를 엶
        /// </summary>
        /// <param name="fos">fos xml string</param>
        /// <param name="isGenBaseImage">base image 생성 여부</param>
        internal void OpenFos(string fos, bool isGenBaseImage)
        {
            // Clears the viewer's document and points the index back at the first form before
            // parsing. structuredForms is left as it is here; ClearFosManager is the method that
            // empties the per-index store.
            viewer.FormDocument = null;
            currentOpenFormIndex = 0;

            XmlDocument fosXmlDocument = new XmlDocument();
            // Any parse failure of the bundle text surfaces as a UserException with
            // msg_err_viewer_20.
            LoadFosXml(fos, fosXmlDocument);
            // global parameters
            XmlNodeList globalParamsXmlNodes = SelectNodesGlobalParams(fosXmlDocument);
            // Emptied even when the new bundle has no global params, so no keys from an earlier
            // bundle remain.
            globalParameters.Clear();
            if (globalParamsXmlNodes.Count > 0)
            {
                InitializeGlobalParameters(globalParamsXmlNodes);
            }

            // 전역 페이지 템플릿을 읽기
            XmlNode pageTemplateListNode = SelectNodesGlobalPageTemplate(fosXmlDocument);
            // _globalPageTemplateInfo is replaced only when fos/global/page-template exists.
            // Without that node, the value from an earlier bundle stays.
            if (pageTemplateListNode != null)
            {
                _globalPageTemplateInfo = InitializePageTemplate(pageTemplateListNode);
            }

            // forms
            XmlNodeList formList = SelectNodesForms(fosXmlDocument);
            // A bundle without any fos/form-list/form element throws msg_err_viewer_04, and no
            // form is opened.
            if (formList.Count > 0)
            {
                InitializeSortedFormList(formList);
            }
            else
            {
                throw new UserException(Resource.msg_err_viewer_04);
            }
            //전자문서 하나를 오픈
            OpenFormToSequential(isGenBaseImage);

        }
        /// <summary>
        /// Fos 데이터를 클리어함.
        /// </summary>
        internal void ClearFosManager()
        {
            // Empties the per-index store, the sorted form list and the three outer-control reply
            // buffers. globalParameters, _globalPageTemplateInfo and the open-form fields such as
            // OpenSequence are left untouched.
            structuredForms.Clear();
            sortedForms.Clear();
            currentOpenFormIndex = 0;
            _eppTextFromOuterControl = string.Empty;
            _pageTemplateListTextFromOuterControl = string.Empty;
            _pageTemplateOuterContents = string.Empty;
        }

        /// <summary>
        /// Reopens index 0 only when another form is open. At index 0 nothing is reloaded.
        /// </summary>
        internal void OpenFirstForm(bool isGenBaseImage = false)
        {
            if (TotalForms > 0 && this.OpenedFormIndex > 0)
            {
                this.currentOpenFormIndex = 0;
                this.OpenFormToSequential(isGenBaseImage);
            }
        }
        /// <summary>
        /// Moves back only when the index is above 0. For example, with 3 forms at index 0 the call
        /// does nothing; at index 2 it opens index 1.
        /// </summary>
        internal void OpenPrevForm(bool isGenBaseImage = false)
        {

            if (TotalForms > 0 && this.OpenedFormIndex > 0)
            {
                this.currentOpenFormIndex--;
                this.OpenFormToSequential(isGenBaseImage);
            }
        }
        /// <summary>
        /// Moves forward only while index + 1 &lt; TotalForms. For example, with 3 forms at index
        /// 2, 3 &lt; 3 is false and the index stays at 2.
        /// </summary>
        internal void OpenNextForm(bool isGenBaseImage = false)
        {
            if (TotalForms > 0 && this.OpenedFormIndex + 1 < TotalForms)
            {
                this.currentOpenFormIndex++;
                this.OpenFormToSequential(isGenBaseImage);
            }
        }
        /// <summary>
        /// SortedDictionary에 open sequence 순서대로 정렬함
        /// </summary>
        /// <param name="forms"></param>
        private void InitializeSortedFormList(XmlNodeList forms)
        {
            // The SortedDictionary orders forms by the integer value of open-sequence after
            // trimming. For example, " 10", "2" and "9" give the order 2, 9, 10, not a text order.
            // A missing attribute throws NullReferenceException, non-numeric text throws
            // FormatException, and two forms with the same number make Add throw
            // ArgumentException. A form's position in the result is its index, not its
            // open-sequence number: sequences 5 and 10 become indexes 0 and 1.
            SortedDictionary<int, XmlElement> formList = new SortedDictionary<int, XmlElement>();
            foreach (XmlElement element in forms)
            {
                if (element != null)
                {
                    string open_sequence = element.Attributes["open-sequence"].Value;
                    formList.Add(Convert.ToInt32(open_sequence.Trim()), element);
                }
            }

            // Cleared before refilling so that TotalForms counts only the new bundle.
            sortedForms.Clear();

            foreach (XmlElement element in formList.Values)
            {
                sortedForms.Add(element);
            }
        }
        /// <summary>
        /// selecting form-list xml node
        /// </summary>
        /// <param name="fosXmlDocument">fos xml document</param>
        /// <returns>xml node</returns>
        private XmlNodeList SelectNodesForms(XmlDocument fosXmlDocument)
        {
            // The XPath is relative to the document node, so the root element must be named fos.
            // When nothing matches, the list is empty, and OpenFos then throws msg_err_viewer_04.
            XmlNodeList resultNodes = null;
            try
            {
                resultNodes = fosXmlDocument.SelectNodes("fos/form-list/form");
            }
            catch (System.Xml.XPath.XPathException xpe)
            {
                throw new UserException(Resource.msg_err_viewer_21, xpe);
            }
            catch (Exception ex)
            {
                throw new UserException(Resource.msg_err_viewer_21, ex);
            }
            return resultNodes;
        }
        private void SelectConnectionInfo(XmlDocument fosXmlDocument)
        {
            try
            {
                // The selected nodes are not kept. XPath failures are still rethrown as
                // msg_err_viewer_21 like the other selectors.
                fosXmlDocument.SelectNodes("fos/form-list/form/connection");
            }
            catch (System.Xml.XPath.XPathException xpe)
            {
                throw new UserException(Resource.msg_err_viewer_21, xpe);
            }
            catch (Exception ex)
            {
                throw new UserException(Resource.msg_err_viewer_21, ex);
            }
        }
        /// <summary>
        ///  fos xml string을 xml document에 load
        /// </summary>
        /// <param name="fos">fos string</param>
        /// <param name="fosXmlDocument">fos xml document</param>
        private void LoadFosXml(string fos, XmlDocument fosXmlDocument)
        {
            if (fosXmlDocument == null)
            {
                fosXmlDocument = new XmlDocument();
            }

            try
            {
                // LoadXml replaces whatever the document held. Any failure, a null string
                // included, is rethrown as UserException msg_err_viewer_20 with the original
                // exception as the inner exception.
                fosXmlDocument.LoadXml(fos);
            }
            catch (XmlException xe)
            {
                throw new UserException(Resource.msg_err_viewer_20, xe);
            }
            catch (Exception ex)
            {
                throw new UserException(Resource.msg_err_viewer_20, ex);
            }
        }
        /// <summary>
        /// selecting global param xml node
        /// </summary>
        /// <param name="fosXmlDocument">fos xml document</param>
        /// <returns>xml node</returns>
        private XmlNodeList SelectNodesGlobalParams(XmlDocument fosXmlDocument)
        {
            XmlNodeList resultNodes = null;
            try
            {
                // Selects each param under fos/global/parameters. The key attribute names the
                // parameter and the inner text is its value.
                resultNodes = fosXmlDocument.SelectNodes("fos/global/parameters/param");
            }
            catch (System.Xml.XPath.XPathException xpe)
            {
                throw new UserException(Resource.msg_err_viewer_21, xpe);
            }
            catch (Exception ex)
            {
                throw new UserException(Resource.msg_err_viewer_21, ex);
            }
            return resultNodes;
        }
        /// <summary>
        /// global parameters를 초기화함
        /// </summary>
        /// <param name="globalParamsXmlNodes">global params xml nodes</param>
        private void InitializeGlobalParameters(XmlNodeList globalParamsXmlNodes)
        {
            // When the same key appears twice, the later param wins. For example, key a with
            // values 1 and then 2 ends as a=2. A param without a key attribute throws
            // NullReferenceException.
            globalParameters.Clear();
            foreach (XmlElement element in globalParamsXmlNodes)
            {
                if (element != null)
                {
                    string key = element.Attributes["key"].Value;
                    string value = element.InnerText;
                    if (globalParameters.ContainsKey(key))
                    {
                        globalParameters[key] = value;
                    }
                    else
                    {
                        globalParameters.Add(key, value);
                    }
                }
            }
        }
        /// <summary>
        /// index 위치의 form name을 반환함
        /// </summary>
        /// <param name="index"></param>
        /// <returns>name of form</returns>
        public string GetIndexFormName(int index)
        {
            // Names follow the sorted open-sequence order. An index outside 0..TotalForms-1 yields
            // an empty string instead of throwing.
            string formName = string.Empty;
            if (index >= 0 && index < TotalForms)
            {
                formName = sortedForms[index].Attributes["name"].Value;
            }

            return formName;
        }
        /// <summary>
        /// 전자문서 하나를 엽니다.
        /// </summary>
        /// <param name="isGenBaseImage">base image 생성 여부</param>
        private void OpenFormToSequential(bool isGenBaseImage = false)
        {
            // The storage settings are reset before either path runs. If the form content turns
            // out empty, _isStorageSave stays false even though the URL and encodes were already
            // read from the form element.
            _storageServiceRequestEncode = string.Empty;
            _storageServiceResponseEncode = string.Empty;
            _isStorageSave = false;

            // 저장 시 originalPageView 레퍼지토리를 사용하기 위한 수정
            if (viewer != null)
            {
                // The repeat-section setting is read only when the viewer is hosted in
                // AxViewerCtrl. It is written to the original page view only when it is true, so a
                // false setting leaves the page view's value as it was.
                bool useInputControlsInRepeatSection = false;
                if (viewer.Parent is AxViewerCtrl)
                    useInputControlsInRepeatSection = (viewer.Parent as AxViewerCtrl).GetUseInputControlsInRepeatSection();

                if (viewer.PageView != null && useInputControlsInRepeatSection)
                    viewer.PageView.GetOriginalPageView().SetUseInputControlsInRepeatSection = useInputControlsInRepeatSection;
            }

            // A stored index reuses the earlier FormDocument and settings and only re-initializes
            // the view. Form data, page-template lists and the toolbar events are not processed
            // again on this path.
            if (structuredForms.ContainsKey(currentOpenFormIndex))
            {
                viewer.FormDocument = structuredForms[currentOpenFormIndex].FormDocumnet;
                viewer.ReInitializeFormView(false);
                _documentDescKey = structuredForms[currentOpenFormIndex].DocumentDescField;
                _storageServiceUrl = structuredForms[currentOpenFormIndex].StorageServiceUrl;
                // Storage save is on exactly when the stored data-service URL is non-empty.
                _isStorageSave = string.IsNullOrEmpty(_storageServiceUrl) ? false : true;
                _storageServiceRequestEncode = structuredForms[currentOpenFormIndex].RequestEncode;
                _storageServiceResponseEncode = structuredForms[currentOpenFormIndex].ResponseEncode;
                _isFormCompression = structuredForms[currentOpenFormIndex].Compression;
                _openSequence = structuredForms[currentOpenFormIndex].OpenSequence;
                _formName = structuredForms[currentOpenFormIndex].FormName;
                _documentState = structuredForms[currentOpenFormIndex].DocumentState;
                // The viewer's compression flag is updated on both the stored path and the
                // first-open path.
                viewer.FormCompression = _isFormCompression;
            }
            else
            {
                // First visit to this index. path, open-sequence and name must be present or a
                // NullReferenceException follows. GetAttribute returns an empty string when
                // document-state is absent.
                XmlElement currentForm = sortedForms[currentOpenFormIndex];
                string path = currentForm.Attributes["path"].Value;
                _openSequence = currentForm.Attributes["open-sequence"].Value;
                _formName = currentForm.Attributes["name"].Value;
                _documentState = currentForm.GetAttribute("document-state");

                // Form-level params are later passed to the viewer and kept in the stored entry
                // next to the global params.
                Dictionary<string, string> paramGetForm = FosManager.GetFormParams(currentForm);
                _documentDescKey = GetDocumentDescKey(currentForm);
                // Fills the storage URL and both encodes from the form's connection element. They
                // default to empty and utf-8 when the element or an attribute is missing.
                GetDataServiceInfo(currentForm, out _storageServiceUrl, out _storageServiceRequestEncode, out _storageServiceResponseEncode);

                // Uri needs an absolute URI, so a relative path throws UriFormatException before
                // any source is chosen.
                Uri u = new Uri(path);
                bool compression = false;
                // A missing compression attribute or one TryParse cannot read leaves compression
                // false. bool.TryParse ignores case, so "True" and "true" both turn it on.
                if (currentForm.Attributes["compression"] == null)
                {
                    compression = false;
                }
                else
                {
                    bool.TryParse(currentForm.Attributes["compression"].Value, out compression);
                }

                XmlDocument formXmlDocument = new XmlDocument();
                string xmlString = string.Empty;
                // A file URI is read directly from disk with the default encoding of
                // File.ReadAllText.
                if (u.IsFile)
                {
                    xmlString = File.ReadAllText(u.LocalPath);
                }
                else if (path.ToLower().Contains("http://clip-eform-fire-event"))
                {
                    // CLIP-EForm External Program Protocal
                    if (OnSetEppText != null)
                    {
                        // A path that contains the fire-event marker, compared in lower case,
                        // sends the outer XML of the first form-get-parameters descendant to the
                        // handler, or an empty string when there is none.
                        XmlNodeList Childs = currentForm.GetElementsByTagName("form-get-parameters");
                        string contents = string.Empty;
                        if (Childs.Count > 0)
                        {
                            XmlElement node = Childs[0] as XmlElement;
                            if (node != null)
                            {
                                contents = node.OuterXml;
                            }
                        }

                        if (OnSetEppText != null)
                        {
                            OnSetEppText(this, new StringEventArgs(contents));
                        }
                    }

                    // The form text is whatever SetEppText stored. This buffer is not cleared
                    // before the event, so a handler that does not call SetEppText leaves the
                    // value from the previous call or from ClearFosManager.
                    xmlString = _eppTextFromOuterControl;
                }
                else
                {
                    // These encodes come from the form element itself and default to utf-8. They
                    // are separate from the data-service encodes read by GetDataServiceInfo.
                    string requestEncode = string.Empty;
                    if (currentForm.Attributes["request-encode"] == null)
                        requestEncode = "utf-8";
                    else
                        requestEncode = currentForm.Attributes["request-encode"].Value;

                    string responseEncode = string.Empty;
                    if (currentForm.Attributes["response-encode"] == null)
                        responseEncode = "utf-8";
                    else
                        responseEncode = currentForm.Attributes["response-encode"].Value;


                    string strErrorMessage = string.Empty;
                    // A non-empty error text from the fetch is turned into a UserException, which
                    // stops the open before anything is stored.
                    xmlString = GetFormXmlStringFromUri(currentForm, path, requestEncode, responseEncode, out strErrorMessage);
                    if (!string.IsNullOrEmpty(strErrorMessage))
                    {
                        throw new UserException(strErrorMessage);
                    }

                }

                // Empty content shows a warning and returns without storing anything, so the next
                // visit to this index tries the fetch again.
                if (string.IsNullOrEmpty(xmlString))
                {
                    MessageBox.Show(Resource.msg_err_viewer_16, Resource.msg_caption_warn, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 서식데이터 암호화 처리 부분 복호화
                if (xmlString.StartsWith("CPPUBLIC_", StringComparison.Ordinal) || xmlString.StartsWith("CPPRIVATE_", StringComparison.Ordinal))
                {
                    if (string.IsNullOrEmpty(viewer.sCryptoKey))
                    {
                        throw new Exception(Resource.msg_err_viewer_37);
                    }
                    else
                    {
                        xmlString = CLIPCrypto.ClipDecrypt(xmlString, viewer.sCryptoKey);
                    }
                }

                // Decompression works on the decrypted text and must produce XML text for LoadXml.
                if (compression)
                {
                    xmlString = FileEx.DecompressString(xmlString);
                }

                // XML errors in the form content are not wrapped here; they reach the caller as
                // XmlException.
                formXmlDocument.LoadXml(xmlString);

                // 양식의 페이지 템플릿 리스트
                XmlNode formPageTemplateList = this.SelectNodesFormPageTemplate(currentForm);
                // A page-template element on the form overrides the global list for this form.
                // Building it can send network requests or raise OnSetPageTemplateList.
                PageTemplateInfo pageTemplateInfo = null;
                if (formPageTemplateList != null)
                {
                    pageTemplateInfo = InitializePageTemplate(formPageTemplateList);
                }

                // The viewer builds FormDocument from the form XML and both parameter sets. Form
                // data is applied only after this call, because SetDataXml needs the loaded
                // document.
                viewer.OpenFos(formXmlDocument, globalParameters, paramGetForm, isGenBaseImage);

                viewer.FormCompression = compression;
                // Form data is optional. It is applied only when non-empty and when the viewer
                // actually produced a document.
                string formData = GetFormData();
                if (!string.IsNullOrEmpty(formData) && viewer.FormDocument != null)
                {
                    viewer.SetDataXml(formData);
                }

                // The stored entry records everything the stored path in this method reads back.
                // Its page template falls back to the global list when the form has none.
                FosDocumentInfo item = new FosDocumentInfo();
                item.FormDocumnet = viewer.FormDocument;
                item.DocumentDescField = _documentDescKey;
                item.StorageServiceUrl = _storageServiceUrl;
                item.RequestEncode = _storageServiceRequestEncode;
                item.ResponseEncode = _storageServiceResponseEncode;
                item.Compression = compression;
                item.FormParams = paramGetForm;
                item.OpenSequence = this.OpenSequence;
                item.FormName = this.FormName;
                item.PageTemplateInfo = pageTemplateInfo == null ? _globalPageTemplateInfo : pageTemplateInfo;

                item.DocumentState = this.DocumentState;
                // The comparison with "completed" is case-sensitive. A completed document gets a
                // second PageManager, rebuilt from the live one serialized into a separate
                // XmlDocument, and attached as CompletedPageManager.
                if (!string.IsNullOrEmpty(this.DocumentState) && this.DocumentState.Equals("completed"))
                {
                    //pagemanager 및 inputcontrols backup 처리
                    XmlDocument backupDocemnt = new XmlDocument();

                    PageManager backupPM = new PageManager();
                    backupPM.InitializeObject(viewer.FormDocument.Form.PageManager.ToXmlElement(backupDocemnt));

                    viewer.FormDocument.Form.PageManager.CompletedPageManager = backupPM;

                    //completed 상태는 original 화면을 표시해야 한다.
                    if (viewer.PageView != null && viewer.PageView.GetOriginalPageView().SetUseInputControlsInRepeatSection)
                    {
                        // A completed document turns repeat-section input controls off on the
                        // original page view, undoing the setting made at the start of this
                        // method.
                        viewer.PageView.GetOriginalPageView().SetUseInputControlsInRepeatSection = false;
                    }
                }

                // 전자문서 저장 서비스 연동 여부 체크
                _isStorageSave = string.IsNullOrEmpty(_storageServiceUrl) ? false : true;

                // 전자문서 캐시
                structuredForms.Add(currentOpenFormIndex, item);

                //page template 리스트 초기화
                viewer.LoadPageTemplateListData(globalParameters, paramGetForm);

                // The page-template list is loaded and both toolbar events are raised only on a
                // first visit to an index. The stored path raises neither event.
                if (OnToolStripPageTemplateReload != null)
                {
                    // 툴바와 연결된 전역 변수 갱신
                    OnToolStripPageTemplateReload(this, new EventArgs());
                }

                if (OnToolStripRecordFileReload != null)
                {
                    this.OnToolStripRecordFileReload(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 전자문서 xml form node에서 parameters key value를 가져옵니다.
        /// </summary>
        /// <param name="formXmlElement">form xml node</param>
        /// <returns>form parameters</returns>
        private static Dictionary<string, string> GetFormParams(XmlElement formXmlElement)
        {
            // Reads parameters/param children of the form element itself. A repeated key takes the
            // last value, and a param without a key attribute throws NullReferenceException.
            Dictionary<string, string> formParams = new Dictionary<string, string>();
            XmlNodeList xmlNodeList = formXmlElement.SelectNodes("parameters/param");
            foreach (XmlElement genericXmlElement in xmlNodeList)
            {
                if (genericXmlElement != null)
                {
                    if (formParams.ContainsKey(genericXmlElement.Attributes["key"].Value))
                    {
                        formParams[genericXmlElement.Attributes["key"].Value] = genericXmlElement.InnerText;
                    }
                    else
                    {
                        formParams.Add(genericXmlElement.Attributes["key"].Value, genericXmlElement.InnerText);
                    }
                }
            }
            return formParams;
        }

        /// <summary>
        /// 전자문서 xml form node에서 상세보기 값을 가져옵니다..
        /// </summary>
        /// <param name="formXmlElement">form xml node</param>
        /// <returns>상세보기 xml element</returns>
        private static Dictionary<string, string> GetDocumentDescKey(XmlElement formXmlElement)
        {
            // Collects document_desc_field entries under
            // connection/connection-pop/document_desc_fields. As with the params, a later
            // duplicate key replaces the earlier value.
            Dictionary<string, string> detailViewParams = new Dictionary<string, string>();
            XmlNodeList xmlNodeList = formXmlElement.SelectNodes("connection/connection-pop/document_desc_fields/document_desc_field");
            foreach (XmlElement genericXmlElement in xmlNodeList)
            {
                if (genericXmlElement != null)
                {
                    if (detailViewParams.ContainsKey(genericXmlElement.Attributes["key"].Value))
                    {
                        detailViewParams[genericXmlElement.Attributes["key"].Value] = genericXmlElement.InnerText;
                    }
                    else
                    {
                        detailViewParams.Add(genericXmlElement.Attributes["key"].Value, genericXmlElement.InnerText);
                    }
                }
            }
            return detailViewParams;
        }

        /// <summary>
        /// Only the first connection-pop whose prop-type is data-service-url is read. For example,
        /// an element that has a value attribute but no encode attributes gives that URL with utf-8
        /// for both directions. No such element gives an empty URL, which turns storage save off.
        /// </summary>
        private static void GetDataServiceInfo(XmlElement formXmlElement, out string serviceUrl, out string serviceRequestEncode, out string serviceResponseEncode)
        {
            serviceUrl = string.Empty;
            serviceRequestEncode = "utf-8";
            serviceResponseEncode = "utf-8";

            string query = "connection/connection-pop[@prop-type=\"data-service-url\"]";
            XmlElement serviceInfoCollection = formXmlElement.SelectSingleNode(query) as XmlElement;

            if (serviceInfoCollection != null)
            {
                XmlAttribute valueAttr = serviceInfoCollection.Attributes["value"];
                if (valueAttr != null)
                {
                    serviceUrl = valueAttr.Value;
                }

                XmlAttribute requestAttr = serviceInfoCollection.Attributes["request-encode"];
                if (requestAttr != null)
                {
                    serviceRequestEncode = requestAttr.Value;
                }

                XmlAttribute responseAttr = serviceInfoCollection.Attributes["response-encode"];
                if (responseAttr != null)
                {
                    serviceResponseEncode = responseAttr.Value;
                }
            }
        }

        /// <summary>
        /// 현재 열린 form의 form-data를 read함
        /// </summary>
        /// <returns>form-data xml string</returns>
        private string GetFormData()
        {
            // Reads data for the form at the current index. A form-data element without a type
            // attribute is ignored and yields an empty string; the type value itself is not
            // examined. The inner text is the source URI, and encodes come from the form element,
            // not from form-data. Decryption comes before decompression, and the compression flag
            // is read from the form-data element.
            string formData = string.Empty;

            //#1 current form 에 form-data 엘리멘트 유무 체크 
            XmlElement currentFormXmlElement = sortedForms[currentOpenFormIndex];
            XmlElement formDataElement = (currentFormXmlElement.SelectSingleNode("form-data") as XmlElement);
            if (formDataElement != null && formDataElement.Attributes["type"] != null)
            {
                string path = formDataElement.InnerText;
                Uri u = new Uri(path);
                if (u.IsFile)
                {
                    formData = File.ReadAllText(u.LocalPath);
                }
                else
                {
                    string requestEncode = string.Empty;
                    if (currentFormXmlElement.Attributes["request-encode"] == null)
                        requestEncode = "utf-8";
                    else
                        requestEncode = currentFormXmlElement.Attributes["request-encode"].Value;

                    string responseEncode = string.Empty;
                    if (currentFormXmlElement.Attributes["response-encode"] == null)
                        responseEncode = "utf-8";
                    else
                        responseEncode = currentFormXmlElement.Attributes["response-encode"].Value;


                    string strErrorMessage = string.Empty;
                    formData = GetFormDataXmlStringFromUri(currentFormXmlElement, path, requestEncode, responseEncode, out strErrorMessage);
                    if (!string.IsNullOrEmpty(strErrorMessage))
                    {
                        throw new UserException(strErrorMessage);
                    }

                }


                // 서식데이터 암호화 처리 부분 복호화
                if (formData.StartsWith("CPPUBLIC_", StringComparison.Ordinal) || formData.StartsWith("CPPRIVATE_", StringComparison.Ordinal))
                {
                    if (string.IsNullOrEmpty(viewer.sCryptoKey))
                    {
                        throw new Exception(Resource.msg_err_viewer_37);
                    }
                    else
                    {
                        formData = CLIPCrypto.ClipDecrypt(formData, viewer.sCryptoKey);
                    }
                }

                XmlAttribute compressionAttribute = formDataElement.Attributes["compression"];
                bool compression = false;
                if (compressionAttribute != null)
                {
                    bool.TryParse(compressionAttribute.Value, out compression);
                }

                if (compression)
                {
                    formData = FileEx.DecompressString(formData);
                }
            }
            return formData;
        }
        #endregion

        #region 양식 에드온 버튼 기능

        /// <summary>
        /// 현재 open된 양식의 page template 리스트 정보를 반환함.
        /// </summary>
        /// <returns>page template 리스트</returns>
        public XmlElement GetPageTemplateListData()
        {
            // Returns the raw attachments/page-template-list element of the open form, or null.
            // The count check keeps an empty bundle from indexing past the list.
            if (sortedForms.Count > currentOpenFormIndex)
            {
                XmlElement current = (sortedForms[currentOpenFormIndex].SelectSingleNode("attachments/page-template-list") as XmlElement);
                if (current != null)
                {
                    return current;
                }
            }
            return null;
        }

        public XmlElement GetPenDrawing()
        {
            if (sortedForms.Count > currentOpenFormIndex)
            {
                // Pen drawing data is an attachments/pen-drawing element under the open form. The
                // method returns null when the element is absent.
                XmlElement current = (sortedForms[currentOpenFormIndex].SelectSingleNode("attachments/pen-drawing") as XmlElement);
                if (current != null)
                {
                    return current;
                }
            }
            return null;
        }

        public bool IsPenDrawing()
        {
            // Uses the same lookup as GetPenDrawing but only reports whether an element was found.
            if (sortedForms.Count > currentOpenFormIndex && sortedForms[currentOpenFormIndex].SelectSingleNode("attachments/pen-drawing") is XmlElement)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 녹취 파일에 대한 반환
        /// </summary>
        /// <returns>녹취 파일 리스트</returns>
        public List<RecordFileInfo> GetRecordFileList()
        {
            // Each child node of attachments/record-files becomes one RecordFileInfo. A missing
            // name or path attribute leaves that property unset. The list is empty when there is
            // no open form or no record-files element.
            List<RecordFileInfo> recordFileList = new List<RecordFileInfo>();

            if (sortedForms.Count > currentOpenFormIndex)
            {
                XmlElement current = (sortedForms[currentOpenFormIndex].SelectSingleNode("attachments/record-files") as XmlElement);
                if (current != null)
                {
                    foreach (XmlNode node in current.ChildNodes)
                    {
                        RecordFileInfo recordFileInfo = new RecordFileInfo();
                        XmlAttribute recordNameAttribute = node.Attributes["name"];
                        if (recordNameAttribute != null)
                            recordFileInfo.Name = recordNameAttribute.Value;
                        XmlAttribute recordPathAttribute = node.Attributes["path"];
                        if (recordPathAttribute != null)
                            recordFileInfo.Path = recordPathAttribute.Value;
                        recordFileList.Add(recordFileInfo);
                    }
                }
            }

            return recordFileList;
        }

        public string GetRecordElementString()
        {
            if (sortedForms.Count > currentOpenFormIndex)
            {
                XmlElement current = (sortedForms[currentOpenFormIndex].SelectSingleNode("attachments/record-files") as XmlElement);
                if (current != null)
                {
                    // Every double quote in the serialized element is replaced by a single quote.
                    // For example, <r name="a"/> becomes <r name='a'/>.
                    return current.OuterXml.Replace('\"', '\'');
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 현재 open된 양식의 전체 page template team 정보를 반환함.
        /// </summary>
        /// <returns>page template 리스트</returns>
        public PageTemplateInfo GetPageTemplateList()
        {
            // Returns the open form's own template info when that index is stored and has one.
            // Before the first visit finishes, or when the stored info is null, it returns the
            // global info, which can also be null.
            if (structuredForms.ContainsKey(currentOpenFormIndex))
                if (structuredForms[currentOpenFormIndex].PageTemplateInfo != null)
                {
                    return structuredForms[currentOpenFormIndex].PageTemplateInfo;
                }

            return _globalPageTemplateInfo;
        }

        /// <summary>
        /// form parameter를 호출하여 page template 리스트를 xml element로 반환함.
        /// </summary>
        /// <param name="templateInfo"></param>
        /// <param name="paramGetForm"></param>
        public string GetPageTemplateToXmlElement(PageTemplateInfo templateInfo, Dictionary<string, string> paramGetForm)
        {
            XmlDocument xmlListData = new XmlDocument();
            string xmlString = string.Empty;
            // In repository v2 mode the form params go to a PageTemplateDto remote call, and its
            // FormData is the result.
            if (viewer.RunAsRepositoryV2)
            {
                string contentsResult = string.Empty;

                CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerUrl(
                    templateInfo.PostUrl,
                    templateInfo.RequestEncode,
                    templateInfo.ResponseEncode);

                object resultObj = CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.CallRemoteMethod<CLIP.eForm.NetUtility.Dto.PageTemplateDto>(paramGetForm);
                PageTemplateDto result = resultObj as PageTemplateDto;

                xmlString = result.FormData;
            }
            else
            {
                string strErrorMessage = string.Empty;
                System.Net.HttpStatusCode httpStatusCode = RequestXmlString(templateInfo.PostUrl, paramGetForm, templateInfo.RequestEncode, templateInfo.ResponseEncode, out strErrorMessage);
                // strErrorMessage receives the response body from RequestXmlString. The body is
                // returned only for HTTP 200 with non-empty content; every other outcome returns
                // an empty string.
                if (httpStatusCode == System.Net.HttpStatusCode.OK && !string.IsNullOrEmpty(strErrorMessage))
                {
                    return strErrorMessage;
                }
            }

            return xmlString;
        }

        public string GetPageTemplateToXmlElement(PageTemplateInfo templateInfo, PageTemplate pageTemplate)
        {
            // Always fetches instead of checking the per-id store first. Both fetch helpers store
            // what they get in templateInfo under the template id.
            XmlDocument xmlListData = new XmlDocument();
            string xmlString = string.Empty;
            if (viewer.RunAsRepositoryV2)
            {
                xmlString = GetWebRequestPageTemplateV2(templateInfo, pageTemplate);
            }
            else
            {
                xmlString = GetWebRequestPageTemplate(templateInfo, pageTemplate);
            }

            return xmlString;
        }

        /// <summary>
        /// 전체 page template 정보를 반환함.
        /// </summary>
        public string GetPageTemplateToXmlElement(PageTemplate pageTemplate)
        {
            XmlDocument xmlListData = new XmlDocument();

            // Uses the stored form's template info when this index is stored and the info is set;
            // when the index is not stored, it uses the global info.
            PageTemplateInfo currnetPageTemplateInfo = null;
            if (structuredForms.ContainsKey(currentOpenFormIndex))
            {
                if (structuredForms[currentOpenFormIndex].PageTemplateInfo != null)
                {
                    currnetPageTemplateInfo = structuredForms[currentOpenFormIndex].PageTemplateInfo;
                }
            }
            else
            {
                currnetPageTemplateInfo = _globalPageTemplateInfo;
            }

            // Looks up the per-id store first. Only an empty result triggers a fetch, which then
            // fills the store.
            string xmlString = currnetPageTemplateInfo.GetPageTemplate(pageTemplate.Id);
            if (string.IsNullOrEmpty(xmlString))
            {
                if (viewer.RunAsRepositoryV2)
                {
                    xmlString = GetWebRequestPageTemplateV2(currnetPageTemplateInfo, pageTemplate);
                }
                else
                {
                    xmlString = GetWebRequestPageTemplate(currnetPageTemplateInfo, pageTemplate);
                }
            }

            return xmlString;
        }

        private string GetWebRequestPageTemplateV2(PageTemplateInfo pageTemplateInfo, PageTemplate pageTemplate)
        {
            string pageTemplateContents = string.Empty;
            StringBuilder requestMessage = new StringBuilder(300);
            string contentsResult = string.Empty;

            // message packet
            requestMessage.Append("<data>");
            requestMessage.Append("\t<action>GET</action>");
            requestMessage.Append("\t<params>");
            requestMessage.Append("\t\t<param name=\"adaptername\">defaultadapter</param>");
            requestMessage.AppendFormat("\t\t<param name=\"id\">{0}</param>", pageTemplate.Id);
            requestMessage.AppendFormat("\t\t<param name=\"version\">{0}</param>", pageTemplate.Version);
            requestMessage.Append("\t</params>");
            requestMessage.Append("</data>");

            if (pageTemplateInfo.PostUrl.Equals("http://clip-eform-fire-event"))
            {
                if (OnSetPageTemplate != null)
                {
                    // The reply buffer is emptied before raising the event, so a handler that sets
                    // nothing yields an empty template instead of an earlier one.
                    _pageTemplateOuterContents = string.Empty;
                    OnSetPageTemplate(this, new StringEventArgs(requestMessage.ToString()));
                    contentsResult = _pageTemplateOuterContents;
                    pageTemplateContents = contentsResult;
                }
            }
            else
            {
                CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerApplicationUrl(
                        pageTemplateInfo.PostUrl,
                        pageTemplateInfo.RequestEncode,
                        pageTemplateInfo.ResponseEncode);

                PageTemplateDto argument = new PageTemplateDto();
                // int.Parse throws FormatException when the template id is not numeric.
                argument.FormId = int.Parse(pageTemplate.Id);

                PageTemplateController dtController = new PageTemplateController();
                string errorMessage;
                // A version of -1 or 0 asks the controller for the latest version. Any other
                // number is used as is; for example, "3" fetches version 3.
                if (int.Parse(pageTemplate.Version) == -1 || int.Parse(pageTemplate.Version) == 0)
                {
                    argument.FormVersion = dtController.GetRecentVersion(argument, out errorMessage);
                }
                else
                {
                    argument.FormVersion = int.Parse(pageTemplate.Version);
                }

                // The controller's error text is not checked. A null DTO leaves the contents
                // empty.
                argument = dtController.Get(argument, out errorMessage);

                if (argument != null)
                {
                    pageTemplateContents = argument.FormData;
                }

            }

            // When compression is on, only the inner XML of data/pagetemplate/pages is
            // decompressed and written back, and the whole document is serialized again. Empty
            // contents make LoadXml throw in this step.
            if (pageTemplateInfo.IsPageTemplateCompression)
            {
                XmlDocument xmlResultData = new XmlDocument();
                xmlResultData.LoadXml(pageTemplateContents);
                // 압축풀기
                XmlNode templatePageNode = xmlResultData.SelectSingleNode("data/pagetemplate/pages");
                if (templatePageNode != null)
                {
                    string templatePageConetents = templatePageNode.InnerXml;
                    templatePageConetents = FileEx.DecompressString(templatePageConetents);
                    templatePageNode.InnerXml = templatePageConetents;
                    pageTemplateContents = xmlResultData.OuterXml;
                }
            }

            // Stores the final text under the template id so that the single-argument overload can
            // find it without another request.
            pageTemplateInfo.SetPageTemplate(pageTemplate.Id, pageTemplateContents);

            return pageTemplateContents;
        }

        private string GetWebRequestPageTemplate(PageTemplateInfo pageTemplateInfo, PageTemplate pageTemplate)
        {
            string pageTemplateContents = string.Empty;
            string resultXmlString = string.Empty;
            StringBuilder requestMessage = new StringBuilder(300);

            // message packet
            requestMessage.Append("<data>");
            requestMessage.Append("\t<action>GET</action>");
            requestMessage.Append("\t<params>");
            requestMessage.Append("\t\t<param name=\"adaptername\">defaultadapter</param>");
            requestMessage.AppendFormat("\t\t<param name=\"id\">{0}</param>", pageTemplate.Id);
            requestMessage.AppendFormat("\t\t<param name=\"version\">{0}</param>", pageTemplate.Version);
            requestMessage.Append("\t</params>");
            requestMessage.Append("</data>");

            // The outer-control path matches GetWebRequestPageTemplateV2, including clearing the
            // reply buffer before raising the event.
            if (pageTemplateInfo.PostUrl.Equals("http://clip-eform-fire-event"))
            {
                if (OnSetPageTemplate != null)
                {
                    _pageTemplateOuterContents = string.Empty;
                    OnSetPageTemplate(this, new StringEventArgs(requestMessage.ToString()));
                    resultXmlString = _pageTemplateOuterContents;
                }
            }
            else
            {
                // The legacy server receives two form fields: OP set to PAGE_TEMPLATE and PD set
                // to the request XML. The HTTP status is not checked; a failed request surfaces as
                // an unreadable result below.
                Dictionary<string, string> requestParameters = new Dictionary<string, string>();

                requestParameters.Add(@"OP", "PAGE_TEMPLATE");
                requestParameters.Add(@"PD", requestMessage.ToString());

                RequestXmlString(pageTemplateInfo.PostUrl, requestParameters, pageTemplateInfo.RequestEncode, pageTemplateInfo.ResponseEncode, out resultXmlString);
            }

            string strErrorMessage = string.Empty;

            XmlNode dataNode = null;
            // A successful reply must have result/message/code equal to 0. The contents become the
            // outer XML of result/data, so the decompression path data/pagetemplate/pages below
            // starts at that data root.
            if (this.GetPageTemplateResult(resultXmlString, out dataNode, out strErrorMessage))
            {
                pageTemplateContents = dataNode.OuterXml;

                if (pageTemplateInfo.IsPageTemplateCompression)
                {
                    XmlDocument xmlResultData = new XmlDocument();
                    xmlResultData.LoadXml(pageTemplateContents);
                    // 압축풀기
                    XmlNode templatePageNode = xmlResultData.SelectSingleNode("data/pagetemplate/pages");
                    if (templatePageNode != null)
                    {
                        string templatePageConetents = templatePageNode.InnerXml;
                        templatePageConetents = FileEx.DecompressString(templatePageConetents);
                        templatePageNode.InnerXml = templatePageConetents;
                        pageTemplateContents = xmlResultData.OuterXml;
                    }
                }
            }

            // Stored by id even when the reply failed, in which case the stored text is empty.
            pageTemplateInfo.SetPageTemplate(pageTemplate.Id, pageTemplateContents);

            return pageTemplateContents;
        }
        #endregion

        #region Repository II Request process private method
        /// <summary>
        /// 문서의 폼데이터 Uri path로 부터 문자열을 반환합니다.
        /// </summary>
        /// <param name="formXmlElement"></param>
        /// <param name="formFileUri"></param>
        /// <param name="requestEncode"></param>
        /// <param name="resposeEncode"></param>
        /// <param name="errorMessage"></param>
        private string GetFormDataXmlStringFromUri(XmlElement formXmlElement, string formFileUri, string requestEncode, string resposeEncode, out string errorMessage)
        {
            // Sends each form-get-parameters/post-param as a form field. A repeated key makes
            // Dictionary.Add throw ArgumentException. On any status other than OK, the error text
            // is msg_err_viewer_23 formatted with the URI and the status, and the content is
            // cleared.
            string xmlString = string.Empty;
            errorMessage = string.Empty;
            HttpStatusCode httpStatusCode = HttpStatusCode.OK;

            // get post parameters
            XmlNodeList postParamNodes = formXmlElement.SelectNodes("form-get-parameters/post-param");
            Dictionary<string, string> paramGetForm = new Dictionary<string, string>();
            foreach (XmlElement postParamNode in postParamNodes)
            {
                if (postParamNode != null)
                {
                    paramGetForm.Add(postParamNode.Attributes["key"].Value, postParamNode.InnerText);
                }
            }

            httpStatusCode = RequestXmlString(formFileUri, paramGetForm, requestEncode, resposeEncode, out xmlString);
            if (httpStatusCode != HttpStatusCode.OK)
            {
                errorMessage = string.Format(Resource.msg_err_viewer_23, formFileUri, httpStatusCode);
                xmlString = string.Empty;
            }

            return xmlString;
        }

        /// <summary>
        /// 서식의 Uri path로 부터 서식 문자열을 반환합니다.
        /// </summary>
        /// <param name="formXmlElement"></param>
        /// <param name="formFileUri"></param>
        /// <param name="requestEncode"></param>
        /// <param name="resposeEncode"></param>
        /// <param name="errorMessage"></param>
        private string GetFormXmlStringFromUri(XmlElement formXmlElement, string formFileUri, string requestEncode, string resposeEncode, out string errorMessage)
        {
            // Fetches form XML from a remote URI. Outside v2 mode it posts every post-param, like
            // GetFormDataXmlStringFromUri. In v2 mode the params are sorted first: key "parameter"
            // holds a form id and version, key "use-repository" switches between repository and
            // plain remote calls, and every other key is sent as is.
            string xmlString = string.Empty;
            errorMessage = string.Empty;
            HttpStatusCode httpStatusCode = HttpStatusCode.OK;

            // get post parameters
            XmlNodeList postParamNodes = formXmlElement.SelectNodes("form-get-parameters/post-param");
            if (viewer.RunAsRepositoryV2)
            {
                bool useRepository = true;
                bool lockForm = false;
                string lockFormId = string.Empty;
                string lockFormVersion = string.Empty;

                Dictionary<string, string> paramGetForm = new Dictionary<string, string>();
                #region Form Parameters
                foreach (XmlElement postParamNode in postParamNodes)
                {
                    if (postParamNode != null)
                    {
                        string key = postParamNode.Attributes["key"].Value;

                        if (key == "parameter")
                        {
                            lockForm = true;

                            //formId & Form version
                            object obj = null;
                            try
                            {
                                // The parameter text is turned into JSON by replacing single
                                // quotes with double quotes. For example,
                                // {'formId':12,'formVersion':-1} gives formId "12" and formVersion
                                // "-1". If parsing fails, the method returns an empty string with
                                // no error text, so the caller shows the empty-content warning.
                                obj = fastJSON.JSON.Parse(postParamNode.InnerText.Replace("'", "\""));
                            }
                            catch (Exception)
                            {
                                return string.Empty;
                            }

                            string formId = string.Empty;
                            string formVersion = string.Empty;

                            Dictionary<string, object> eppParam = obj as Dictionary<string, object>;
                            if (eppParam.ContainsKey("formId"))
                            {
                                formId = eppParam["formId"].ToString();
                            }
                            if (eppParam.ContainsKey("formVersion"))
                            {
                                formVersion = eppParam["formVersion"].ToString();
                            }

                            // The id and version are also added to the plain parameter set as a
                            // key/value pair. A repeated key there makes Add throw.
                            paramGetForm.Add(formId, formVersion);
                            lockFormId = formId;
                            lockFormVersion = formVersion;
                        }
                        else if (key == "use-repository")
                        {
                            // "true" in any letter case turns the repository on; any other text
                            // turns it off. The flag starts as true when the key is absent.
                            if (postParamNode.InnerText.ToLower() == "true")
                            {
                                useRepository = true;
                            }
                            else
                            {
                                useRepository = false;
                            }
                        }
                        else
                        {
                            paramGetForm.Add(key, postParamNode.InnerText);
                        }
                    }
                }

                #endregion

                // With the repository off, the collected params go to a plain remote call. With it
                // on, the form is fetched by id, but only when a "parameter" entry was seen.
                // Repository on without that entry returns an empty string with no error text.
                if (!useRepository)
                {
                    xmlString = RequestXmlStringV2(formFileUri, paramGetForm, requestEncode, resposeEncode, out errorMessage);
                }
                else if (useRepository && lockForm)
                {
                    xmlString = RequestXmlStringV2(formFileUri, lockFormId, lockFormVersion, requestEncode, resposeEncode, out errorMessage);
                }
            }
            else
            {
                Dictionary<string, string> paramGetForm = new Dictionary<string, string>();

                foreach (XmlElement postParamNode in postParamNodes)
                {
                    if (postParamNode != null)
                    {
                        paramGetForm.Add(postParamNode.Attributes["key"].Value, postParamNode.InnerText);
                    }
                }

                // Outside v2 mode a non-OK status becomes msg_err_viewer_23 with the URI and
                // status, and the content is cleared.
                httpStatusCode = RequestXmlString(formFileUri, paramGetForm, requestEncode, resposeEncode, out xmlString);
                if (httpStatusCode != HttpStatusCode.OK)
                {
                    errorMessage = string.Format(Resource.msg_err_viewer_23, formFileUri, httpStatusCode);
                    xmlString = string.Empty;
                }
            }
            return xmlString;
        }

        /// <summary>
        /// Posts OP=SERVER_INFO with a GET request XML that names only the adapter. It returns the
        /// response body, or an empty string plus msg_err_viewer_23 on a non-OK status.
        /// </summary>
        private string GetRepositoryServerInfo(string formFileUri, string requestEncode, string resposeEncode, out string errorMessage)
        {
            string xmlString = string.Empty;
            errorMessage = string.Empty;
            HttpStatusCode httpStatusCode = HttpStatusCode.OK;

            Dictionary<string, string> paramGetForm = new Dictionary<string, string>();
            StringBuilder requestMessage = new StringBuilder(300);

            // message packet
            requestMessage.Append("<data>");
            requestMessage.Append("\t<action>GET</action>");
            requestMessage.Append("\t<params>");
            requestMessage.Append("\t\t<param name=\"adaptername\">defaultadapter</param>");
            requestMessage.Append("\t</params>");
            requestMessage.Append("</data>");

            paramGetForm.Add("OP", "SERVER_INFO");
            paramGetForm.Add("PD", requestMessage.ToString());

            httpStatusCode = RequestXmlString(formFileUri, paramGetForm, requestEncode, resposeEncode, out xmlString);
            if (httpStatusCode != HttpStatusCode.OK)
            {
                errorMessage = string.Format(Resource.msg_err_viewer_23, formFileUri, httpStatusCode);
                xmlString = string.Empty;
            }

            return xmlString;
        }

        /// <summary>
        /// Points the remote layer at the application URL and loads the form DTO by numeric id.
        /// Non-numeric id or version text throws FormatException from int.Parse.
        /// </summary>
        private string RequestXmlStringV2(string uri, string id, string version, string requestEncode, string responseEncode, out string error)
        {
            error = string.Empty;

            CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerApplicationUrl(
                uri,
                requestEncode,
                responseEncode);

            FormDto argument = new FormDto();
            argument.FormId = int.Parse(id);
            FormController dtController = new FormController();
            int buildNumber = -1;
            // Only -1 asks for the latest build here; 0 is passed through as version 0, whereas
            // the page-template fetch also treats 0 as latest. The controller's error text is
            // returned through the error parameter.
            if (int.Parse(version) == -1)
            {
                buildNumber = dtController.GetRecent(argument, out error);
                argument.FormVersion = buildNumber;
            }
            else
            {
                buildNumber = int.Parse(version);
                argument.FormVersion = buildNumber;
            }

            argument = dtController.Get(argument, out error);
            if (argument != null)
            {
                return argument.FormData;
            }

            return string.Empty;
        }

        /// <summary>
        /// Uses SetServerUrl rather than SetServerApplicationUrl and passes the params straight to
        /// a generic remote call. The result is converted with ToString, and the error text is
        /// always empty.
        /// </summary>
        private string RequestXmlStringV2(string uri, Dictionary<string, string> postParams, string requestEncode, string responseEncode, out string error)
        {
            error = string.Empty;

            CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerUrl(
                uri,
                requestEncode,
                responseEncode);

            object resultObj = CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.CallRemoteMethod(postParams);
            string xmlString = resultObj.ToString();

            return xmlString;
        }
        #endregion

        /// <summary>
        /// Uri에서 응답 문자열을 얻는 method
        /// </summary>
        /// <param name="uri"></param>
        /// <param name="postParams"></param>
        /// <param name="postEncode"></param>
        /// <param name="responseEncode"></param>
        /// <param name="result"></param>
        private HttpStatusCode RequestXmlString(string uri, Dictionary<string, string> postParams, string postEncode, string responseEncode, out string result)
        {
            // The EppRequestUseCache app setting turns the post request's cache flag on. A
            // missing, empty or unreadable value, such as "yes", counts as false.
            bool UseCache = false;
            string tempUseCache = System.Configuration.ConfigurationManager.AppSettings["EppRequestUseCache"];
            if (string.IsNullOrEmpty(tempUseCache))
            {
                UseCache = false;
            }
            else
            {
                if (!bool.TryParse(tempUseCache, out UseCache))
                {
                    UseCache = false;
                }
            }

            HttpStatusCode httpStatusCode = HttpStatusCode.OK;
            // Posts the params with the given encodes and returns the body through result. The
            // HTTP status is the method's return value, and callers decide which statuses count as
            // failure.
            result = ZalraRia.Utility.WebUtility.GetResponseByPostRequest(uri, postParams, postEncode, responseEncode, 30, out httpStatusCode, UseCache);
            return httpStatusCode;
        }

        /// <summary>
        /// PageTemplate의 정보를 반환합니다.
        /// </summary>
        /// <param name="pageTemplateNode"></param>
        /// <returns>PageTemplateInfo</returns>
        private PageTemplateInfo InitializePageTemplate(XmlNode pageTemplateNode)
        {
            // Builds a PageTemplateInfo from a page-template element. The path, encode and
            // compression attributes are optional and default to empty and false. With
            // template-get-parameters/post-param children, the list is fetched through the outer
            // control, the v2 repository or a legacy post. Without them, only v2 mode fetches
            // anything, and legacy mode returns null. Any failed fetch also returns null.
            string pageTemplateListPath = string.Empty;
            string pageTemplateListRequestEncode = string.Empty;
            string pageTemplateListResponseEncode = string.Empty;
            string pageTemplateListContents = string.Empty;
            bool pageTemplateListCompression = false;
            PageTemplateInfo result = null;

            // The use-repository flag defaults to true. Every other post-param becomes a request
            // parameter, and a repeated key there makes Add throw.
            XmlNodeList postParamNodes = pageTemplateNode.SelectNodes("template-get-parameters/post-param");
            if (postParamNodes != null && postParamNodes.Count > 0)
            {
                bool useRepository = true;

                #region page template list request url, encoding information
                XmlAttribute pathAttribute = pageTemplateNode.Attributes["path"];
                if (pathAttribute != null)
                {
                    pageTemplateListPath = pathAttribute.Value;
                }
                XmlAttribute requestEncodeAttribute = pageTemplateNode.Attributes["request-encode"];
                if (requestEncodeAttribute != null)
                {
                    pageTemplateListRequestEncode = requestEncodeAttribute.Value;
                }
                XmlAttribute responseEncodeAttribute = pageTemplateNode.Attributes["response-encode"];
                if (responseEncodeAttribute != null)
                {
                    pageTemplateListResponseEncode = responseEncodeAttribute.Value;
                }
                XmlAttribute compression = pageTemplateNode.Attributes["compression"];
                if (compression != null)
                {
                    bool.TryParse(compression.Value, out pageTemplateListCompression);
                }

                Dictionary<string, string> paramGetTemplate = new Dictionary<string, string>();
                string key;
                foreach (XmlElement postParamNode in postParamNodes)
                {
                    if (postParamNode != null)
                    {
                        key = postParamNode.Attributes["key"].Value;
                        if (key == "use-repository")
                        {
                            if (postParamNode.InnerText.ToLower() == "true")
                            {
                                useRepository = true;
                            }
                            else
                            {
                                useRepository = false;
                            }
                        }
                        else
                        {
                            paramGetTemplate.Add(postParamNode.Attributes["key"].Value, postParamNode.InnerText);
                        }
                    }
                }
                #endregion
                #region Repository v2
                // The exact fire-event URL sends the outer XML of template-get-parameters to the
                // OnSetPageTemplateList handler. The buffer is cleared first, and the handler's
                // reply is then parsed like a legacy server response.
                if (pageTemplateListPath.Equals("http://clip-eform-fire-event"))
                {
                    if (OnSetPageTemplateList != null)
                    {
                        XmlElement contentsList = pageTemplateNode.SelectSingleNode("template-get-parameters") as XmlElement;
                        if (contentsList != null)
                        {
                            _pageTemplateListTextFromOuterControl = string.Empty;
                            OnSetPageTemplateList(this, new StringEventArgs(contentsList.OuterXml));
                            pageTemplateListContents = _pageTemplateListTextFromOuterControl;

                            // Assign page template list
                            result = GetPageTempateInfo(
                                        pageTemplateListPath,
                                        pageTemplateListRequestEncode,
                                        pageTemplateListResponseEncode,
                                        pageTemplateListContents,
                                        pageTemplateListCompression);
                        }

                    }
                }
                else if (viewer.RunAsRepositoryV2)
                {
                    PageTemplateDto argument = new PageTemplateDto();

                    PageTemplateController dtController = new PageTemplateController();
                    string errorMessage;
                    List<PageTemplateDto> tempResult = new List<PageTemplateDto>();
                    // With the repository off, the list request goes to the plain server URL with
                    // the collected params. With it on, the application URL is used with an empty
                    // DTO, and the collected params are not sent.
                    if (!useRepository)
                    {
                        CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerUrl(
                            pageTemplateListPath,
                            pageTemplateListRequestEncode,
                            pageTemplateListResponseEncode);

                        tempResult = dtController.GetListAll(paramGetTemplate, out errorMessage);
                    }
                    else
                    {
                        CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerApplicationUrl(
                            pageTemplateListPath,
                            pageTemplateListRequestEncode,
                            pageTemplateListResponseEncode);

                        tempResult = dtController.GetListAll(argument, out errorMessage);
                    }

                    if (tempResult != null)
                    {
                        result = GetPageTempateInfoV2(
                                    pageTemplateListPath,
                                    pageTemplateListRequestEncode,
                                    pageTemplateListResponseEncode,
                                    tempResult,
                                    pageTemplateListCompression);
                    }

                }
                else
                {
                    HttpStatusCode httpStatusCode = RequestXmlString(
                                pageTemplateListPath,
                                paramGetTemplate,
                                pageTemplateListRequestEncode,
                                pageTemplateListResponseEncode,
                                out pageTemplateListContents);
                    // The legacy list is parsed only on HTTP 200. Parsing can still yield null
                    // when the response code is not 0.
                    if (httpStatusCode == HttpStatusCode.OK)
                    {
                        result = GetPageTempateInfo(
                                    pageTemplateListPath,
                                    pageTemplateListRequestEncode,
                                    pageTemplateListResponseEncode,
                                    pageTemplateListContents,
                                    pageTemplateListCompression);
                    }
                }
                #endregion
            }
            else
            {
                XmlAttribute pathAttribute = pageTemplateNode.Attributes["path"];
                if (pathAttribute != null)
                {
                    pageTemplateListPath = pathAttribute.Value;
                }
                XmlAttribute requestEncodeAttribute = pageTemplateNode.Attributes["request-encode"];
                if (requestEncodeAttribute != null)
                {
                    pageTemplateListRequestEncode = requestEncodeAttribute.Value;
                }
                XmlAttribute responseEncodeAttribute = pageTemplateNode.Attributes["response-encode"];
                if (responseEncodeAttribute != null)
                {
                    pageTemplateListResponseEncode = responseEncodeAttribute.Value;
                }
                XmlAttribute compression = pageTemplateNode.Attributes["compression"];
                if (compression != null)
                {
                    bool.TryParse(compression.Value, out pageTemplateListCompression);
                }

                // Without post-params, only v2 mode requests a list from the application URL at
                // path.
                if (viewer.RunAsRepositoryV2)
                {
                    //Repository v2 서버 정보가 해당 문서에 지정된 경우
                    CLIP.eForm.NetUtility.RemoteAccess.RemoteMethodUtility.SetServerApplicationUrl(
                        pageTemplateListPath,
                        pageTemplateListRequestEncode,
                        pageTemplateListResponseEncode);

                    PageTemplateDto argument = new PageTemplateDto();

                    PageTemplateController dtController = new PageTemplateController();
                    string errorMessage;
                    List<PageTemplateDto> tempResult = new List<PageTemplateDto>();
                    tempResult = dtController.GetListAll(argument, out errorMessage);
                    if (tempResult != null)
                    {
                        result = GetPageTempateInfoV2(
                                    pageTemplateListPath,
                                    pageTemplateListRequestEncode,
                                    pageTemplateListResponseEncode,
                                    tempResult,
                                    pageTemplateListCompression);
                    }
                }
            }

            return result;
        }

        private PageTemplateInfo GetPageTempateInfoV2(string sPostUrl, string sRequestEncoding, string sResponseEncoding, List<PageTemplateDto> pageTemplateList, bool isPageTemplateCompression)
        {
            string result = string.Empty;

            // Keeps the URL, encodes and compression flag so that later single-template fetches
            // can reach the same server, then registers the DTO list.
            PageTemplateInfo pageTemplateInfo = new PageTemplateInfo()
            {
                PostUrl = sPostUrl,
                RequestEncode = sRequestEncoding,
                ResponseEncode = sResponseEncoding,
                IsPageTemplateCompression = isPageTemplateCompression
            };

            pageTemplateInfo.SetPageTemplateList(pageTemplateList);

            return pageTemplateInfo;
        }

        private PageTemplateInfo GetPageTempateInfo(string sPostUrl, string sRequestEncoding, string sResponseEncoding, string pageTemplateListXmlString, bool isPageTemplateCompression)
        {
            PageTemplateInfo result = null;
            string strErrorMessage = string.Empty;
            XmlNode dataNode = null;
            // Registers each pagetemplates/pagetemplate node under result/data. A reply that is
            // not a success gives null, so the form falls back to the global template info.
            if (GetPageTemplateResult(pageTemplateListXmlString, out dataNode, out strErrorMessage))
            {
                result = new PageTemplateInfo();
                result.PostUrl = sPostUrl;
                result.RequestEncode = sRequestEncoding;
                result.ResponseEncode = sResponseEncoding;
                result.IsPageTemplateCompression = isPageTemplateCompression;
                XmlNodeList pageTemplates = dataNode.SelectNodes("pagetemplates/pagetemplate");
                result.SetPageTemplateNodeList(pageTemplates);
            }
            return result;
        }

        private bool GetPageTemplateResult(string sResponseXml, out XmlNode dataNode, out string sErrorMessage)
        {
            bool isSuccess = true;
            dataNode = null;
            sErrorMessage = string.Empty;
            try
            {
                XmlDocument xmlResData = new XmlDocument();
                xmlResData.LoadXml(sResponseXml);
                // Expects the /result/message/code shape. Code 0 returns result/data; any other
                // code returns the description. For example, code 1 with description x gives false
                // and "x". Bad XML or a missing node is caught and reported through the exception
                // message with false.
                XmlElement resultCodeNode = xmlResData.SelectSingleNode("/result/message/code") as XmlElement;

                if (resultCodeNode.InnerText == "0")
                {
                    dataNode = xmlResData.SelectSingleNode("/result/data");
                }
                else
                {
                    XmlElement descriptionNode = xmlResData.SelectSingleNode("/result/message/description") as XmlElement;
                    sErrorMessage = descriptionNode.InnerText;
                    isSuccess = false;
                }
            }
            catch (Exception e)
            {
                sErrorMessage = e.Message;
                isSuccess = false;
            }

            return isSuccess;
        }

        /// <summary>
        /// selecting page-template xml node
        /// </summary>
        /// <param name="fosXmlDocument">fos xml document</param>
        /// <returns>xml node</returns>
        private XmlNode SelectNodesGlobalPageTemplate(XmlDocument fosXmlDocument)
        {
            XmlNode resultNode = null;
            try
            {
                // At most one global page-template element is read, the first match of
                // fos/global/page-template.
                resultNode = fosXmlDocument.SelectSingleNode("fos/global/page-template");
            }
            catch (System.Xml.XPath.XPathException xpe)
            {
                throw new UserException(Resource.msg_err_viewer_21, xpe);
            }
            catch (Exception ex)
            {
                throw new UserException(Resource.msg_err_viewer_21, ex);
            }
            return resultNode;
        }

        /// <summary>
        /// 전자문서 하나에 적용될 페이지 템플릿 리스트 정보를 파싱
        /// </summary>
        /// <param name="formXmlElement"></param>
        private XmlNode SelectNodesFormPageTemplate(XmlElement formXmlElement)
        {
            XmlNode resultNode = null;
            try
            {
                // The path is relative to the form element, so only a direct page-template child
                // counts.
                resultNode = formXmlElement.SelectSingleNode("page-template");
            }
            catch (System.Xml.XPath.XPathException xpe)
            {
                throw new UserException(Resource.msg_err_viewer_21, xpe);
            }
            catch (Exception ex)
            {
                throw new UserException(Resource.msg_err_viewer_21, ex);
            }
            return resultNode;
        }

        private string _eppTextFromOuterControl = string.Empty;
        /// <summary>
        /// Called by the OnSetEppText handler while the event runs. OpenFormToSequential reads the
        /// stored text as the form XML right after raising the event.
        /// </summary>
        internal void SetEppText(string eppText)
        {
            _eppTextFromOuterControl = eppText;
        }

        private string _pageTemplateListTextFromOuterControl = string.Empty;
        /// <summary>
        /// Called by the OnSetPageTemplateList handler during the event. InitializePageTemplate
        /// clears this buffer before raising and parses it afterwards.
        /// </summary>
        internal void SetPageTemplateList(string pageTemplateListContents)
        {
            _pageTemplateListTextFromOuterControl = pageTemplateListContents;
        }

        private string _pageTemplateOuterContents = string.Empty;
        /// <summary>
        /// Called by the OnSetPageTemplate handler during the event. Both single-template fetch
        /// methods clear this buffer before raising and read it afterwards.
        /// </summary>
        internal void SetPageTemplate(string templateContents)
        {
            _pageTemplateOuterContents = templateContents;
        }
    }
}
