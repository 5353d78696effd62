/*
 * Holds the settings for one form document as mutable state. It carries the FormDocument, form
 * parameters and description fields as string maps, a storage service URL, request and response
 * encodings, a compression flag, the PageTemplateInfo, and strings for open sequence, form name
 * and state. It has no logic of its own, so the code that fills and reads it decides what the
 * values mean.
 */
using ZalraRia.eForm.Base.Document;
using CLIP.eForm.NetUtility.Dto;
using System.Collections.Generic;

namespace CLIP.eForm.Viewer
{
    internal class FosDocumentInfo
    {
        #region 멤버변수
        private FormDocument _formDocument;
        /// <summary>
        /// Both maps start empty rather than null, so readers can enumerate them before anything is
        /// assigned, but the setters accept any replacement, including null.
        /// </summary>
        private Dictionary<string, string> _formParams = new Dictionary<string, string>();
        private Dictionary<string, string> _documentDescField = new Dictionary<string, string>();
        private string _storageServiceUrl = string.Empty;
        /// <summary>
        /// Both encodings default to "UTF-8" until a caller overrides them.
        /// </summary>
        private string _requestEncode = "UTF-8";
        private string _responseEncode = "UTF-8";
        private bool _compression;
        /// <summary>
        /// Stays null until assigned, so code reading PageTemplateInfo has to handle a missing
        /// value.
        /// </summary>
        private PageTemplateInfo _pageTemplateInfo = null;
        private string _openSequence = string.Empty;
        private string _formName = string.Empty;
        private string _documentState = string.Empty;

        #endregion
        #region 속성

        #region public

        public FormDocument FormDocumnet
        {
            get { return _formDocument; }
            set { _formDocument = value; }
        }

        public Dictionary<string, string> FormParams
        {
            get { return _formParams; }
            set { _formParams = value; }
        }

        public Dictionary<string, string> DocumentDescField
        {
            get { return _documentDescField; }
            set { _documentDescField = value; }
        }

        public string StorageServiceUrl
        {
            get { return _storageServiceUrl; }
            set { _storageServiceUrl = value; }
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

        public bool Compression
        {
            get { return _compression; }
            set { _compression = value; }
        }

        /// <summary>
        /// Internal, unlike the other properties, so only code in this assembly can read or replace
        /// the page template settings.
        /// </summary>
        internal PageTemplateInfo PageTemplateInfo
        {
            get { return _pageTemplateInfo; }
            set { _pageTemplateInfo = value; }
        }

        public string OpenSequence
        {
            get { return _openSequence; }
            set { _openSequence = value; }
        }
        public string FormName
        {
            get { return _formName; }
            set { _formName = value; }
        }
        public string DocumentState
        {
            get { return _documentState; }
            set { _documentState = value; }
        }

        #endregion
        #endregion
    }
}
