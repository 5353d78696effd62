/*
 * Holds the post URL, encodings and compression flag for page templates, plus a dictionary of
 * PageTemplate entries keyed by template id as a string. Entries are registered from DTOs or from
 * XML nodes, and each gets a name, description, id and version. Template content is then stored
 * per id through SetPageTemplate and read back through GetPageTemplate.
 */
using CLIP.eForm.NetUtility.Dto;
using System.Collections.Generic;
using System.Xml;
using ZalraRia.eForm.Base.Document;

namespace CLIP.eForm.Viewer
{
    public class PageTemplateInfo
    {
        #region 멤버변수

        private string _postUrl = string.Empty;
        private string _requestEncode = string.Empty;
        private string _responseEncode = string.Empty;
        private bool _isPageTemplateCompression = false;

        /// <summary>
        /// Each key maps to the latest entry registered for that id.
        /// </summary>
        Dictionary<string, PageTemplate> _pageTemplateList = new Dictionary<string,PageTemplate>();
        #endregion

        #region 속성

        #region public

        public string PostUrl
        {
            get { return _postUrl; }
            set { _postUrl = value; }
        }

        public string RequestEncode
        {
            get { return _requestEncode; }
            set { _requestEncode = value; }
        }

        public string ResponseEncode
        {
            get { return _responseEncode; }
            set { _responseEncode = value; }
        }

        public bool IsPageTemplateCompression
        {
            get { return _isPageTemplateCompression; }
            set { _isPageTemplateCompression = value; }
        }

        #endregion

        #endregion

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made by the caller alter this
        /// object's state.
        /// </summary>
        public Dictionary<string, PageTemplate> GetPageTemplateList()
        {
            return _pageTemplateList;
        }

        #region 함수

        #region public

        public bool SetPageTemplateList(List<PageTemplateDto> list)
        {
            foreach (PageTemplateDto dto in list)
            {
                string sName = dto.FormName;
                // The id's string form becomes the key, the same form used for ids read from XML
                // in SetPageTemplateNodeList.
                string sGuid = dto.FormId.ToString();
                string sVersion = dto.FormVersion.ToString();
                string sDescription = dto.CommitComment;

                PageTemplate pageTemplate = new PageTemplate();
                pageTemplate.Name = sName;
                pageTemplate.Description = sDescription;
                pageTemplate.Id = sGuid;
                pageTemplate.Version = sVersion;

                // A repeated id is replaced with a fresh object, so content stored earlier through
                // SetPageTemplate is no longer reachable here. The method returns true for any
                // list, including an empty one.
                if (_pageTemplateList.ContainsKey(sGuid))
                {
                    _pageTemplateList[sGuid] = pageTemplate;
                }
                else
                {
                    _pageTemplateList.Add(sGuid, pageTemplate);
                }
            }
            return true;

        }
        
        public bool SetPageTemplateNodeList(XmlNodeList pageTemplateNodes)
        {
            foreach (XmlNode pageTemplateNode in pageTemplateNodes)
            {
                // Each node must carry name, id, version and description attributes. If one is
                // missing, the indexer returns null and the Value access throws.
                string sName = pageTemplateNode.Attributes["name"].Value;
                string sGuid = pageTemplateNode.Attributes["id"].Value;
                string sVersion = pageTemplateNode.Attributes["version"].Value;
                string sDescription = pageTemplateNode.Attributes["description"].Value;

                PageTemplate pageTemplate = new PageTemplate();
                pageTemplate.Name = sName;
                pageTemplate.Description = sDescription;
                pageTemplate.Id = sGuid;
                pageTemplate.Version = sVersion;

                if (_pageTemplateList.ContainsKey(sGuid))
                {
                    _pageTemplateList[sGuid] = pageTemplate;
                }
                else
                {
                    _pageTemplateList.Add(sGuid, pageTemplate);
                }
            }
            return true;

        }

        
        public string GetPageTemplate(string sGuid)
        {
            // An unknown id yields an empty string rather than null.
            if (_pageTemplateList.ContainsKey(sGuid))
            {
                return _pageTemplateList[sGuid].OriginalPageTemplate;
            }
            return string.Empty;
        }



        public void SetPageTemplate(string sGuid, string sPageTemplate)
        {
            // Content for an unregistered id is dropped, so a loader has to run first. The null
            // check covers entries placed through the dictionary returned by GetPageTemplateList.
            if (_pageTemplateList.ContainsKey(sGuid) && _pageTemplateList[sGuid] != null)
            {
               
                _pageTemplateList[sGuid].OriginalPageTemplate = sPageTemplate;
            }
        }
        #endregion

        #endregion
    }

}
