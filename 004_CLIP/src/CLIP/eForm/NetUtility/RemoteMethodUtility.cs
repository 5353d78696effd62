/*
 * Sends form-repository requests as URL-encoded POST bodies and turns the text answers into
 * objects with XmlSerializer. Static fields hold a single target URL and the two text encodings,
 * so a setter must run before any call, and every caller shares whatever was set last. Controllers
 * build parameters from a DTO, and Invoke adds the method name and turns every failure into an
 * error message plus a default result. The public CallRemoteMethod overloads let exceptions
 * through instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using CLIP.eForm.NetUtility.Dto;

namespace CLIP.eForm.NetUtility.RemoteAccess
{
    /// <summary>
    /// Calls the form repository (version 2). SetServerUrl names a URL that answers plain POST
    /// parameters; SetServerApplicationUrl names the repository application, whose methods are
    /// called by name ("method" parameter). Answers that are objects come as XML of the DTO.
    /// </summary>
    public static class RemoteMethodUtility
    {
        /// <summary>
        /// Null until a setter runs; shared by every caller in the process.
        /// </summary>
        private static string serverUrl;
        private static Encoding requestEncoding = Encoding.UTF8;
        private static Encoding responseEncoding = Encoding.UTF8;

        /// <summary>When set, the repository also serves versions that are not published.</summary>
        public static bool IsSetPublicationYN { get; set; }

        public static void SetServerUrl(string url, string requestEncode, string responseEncode)
        {
            // Both setters store exactly the same three values, so whichever was called last
            // decides where Post sends.
            Set(url, requestEncode, responseEncode);
        }

        public static void SetServerApplicationUrl(string url, string requestEncode, string responseEncode)
        {
            Set(url, requestEncode, responseEncode);
        }

        private static void Set(string url, string requestEncode, string responseEncode)
        {
            serverUrl = url;
            // A null or empty name means UTF-8; an unknown name makes Encoding.GetEncoding throw
            // after the URL has already been replaced.
            requestEncoding = string.IsNullOrEmpty(requestEncode) ? Encoding.UTF8 : Encoding.GetEncoding(requestEncode);
            responseEncoding = string.IsNullOrEmpty(responseEncode) ? Encoding.UTF8 : Encoding.GetEncoding(responseEncode);
        }

        /// <summary>POSTs the parameters and returns the answer text.</summary>
        public static object CallRemoteMethod(Dictionary<string, string> parameters)
        {
            // Returns the raw answer string; network and HTTP errors from Post propagate to the
            // caller.
            return Post(parameters);
        }

        /// <summary>POSTs the parameters and reads the answer as the XML of T.</summary>
        public static object CallRemoteMethod<T>(Dictionary<string, string> parameters)
        {
            return Deserialize<T>(Post(parameters));
        }

        /// <summary>Calls a repository method with the DTO's fields as parameters.</summary>
        internal static T Invoke<T>(string method, Dictionary<string, string> parameters, out string errorMessage)
        {
            errorMessage = string.Empty;
            // Copies the caller's dictionary so that adding "method" leaves it untouched; null
            // parameters become an empty set.
            Dictionary<string, string> all = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>());
            // Overwrites any "method" key the caller supplied.
            all["method"] = method;
            try
            {
                return Deserialize<T>(Post(all));
            }
            catch (Exception ex)
            {
                // Catches every failure, whether in sending, an HTTP error status or XML that does
                // not fit T. The caller sees only the message and default(T), which is null for
                // the DTO and list types used here.
                errorMessage = ex.Message;
                return default(T);
            }
        }

        private static T Deserialize<T>(string xml)
        {
            // A new XmlSerializer is built per call; without root attributes the XML root must be
            // named after T, for example FormDto, PageTemplateDto or ArrayOfPageTemplateDto.
            using (StringReader reader = new StringReader(xml))
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }

        private static string Post(Dictionary<string, string> parameters)
        {
            StringBuilder body = new StringBuilder();
            Dictionary<string, string> all = new Dictionary<string, string>(parameters ?? new Dictionary<string, string>());
            // With the flag set, every request, CallRemoteMethod included, carries publicationYN=N
            // and replaces any value the caller gave for that key.
            if (IsSetPublicationYN)
                all["publicationYN"] = "N";
            foreach (KeyValuePair<string, string> kv in all)
            {
                if (body.Length > 0) body.Append('&');
                // Joins name=value pairs with '&', escaping both sides, and sends a null value as
                // an empty value; for instance FormId 7 and method Form.Get give
                // FormId=7&method=Form.Get.
                body.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? ""));
            }
            using (WebClient client = new WebClient())
            {
                client.Encoding = responseEncoding;
                client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // The body is encoded with the request encoding, and the answer bytes are decoded
                // on the next line with the response encoding.
                byte[] answer = client.UploadData(serverUrl, "POST", requestEncoding.GetBytes(body.ToString()));
                return responseEncoding.GetString(answer);
            }
        }
    }
}

namespace CLIP.eForm.NetUtility.Dto
{
    /// <summary>
    /// XmlSerializer fills these public settable properties from the answer; the same type also
    /// supplies request parameters.
    /// </summary>
    public class FormDto
    {
        public int FormId { get; set; }
        public int FormVersion { get; set; }
        public string FormName { get; set; }
        public string FormData { get; set; }

        internal Dictionary<string, string> ToParameters()
        {
            // Only the id and the version are sent; the name and the data stay local.
            return new Dictionary<string, string> { { "FormId", FormId.ToString() }, { "FormVersion", FormVersion.ToString() } };
        }
    }

    public class PageTemplateDto
    {
        public int FormId { get; set; }
        public int FormVersion { get; set; }
        public string FormName { get; set; }
        public string CommitComment { get; set; }
        public string FormData { get; set; }

        internal Dictionary<string, string> ToParameters()
        {
            // Only the id and the version are sent; the comment, the name and the data stay local.
            return new Dictionary<string, string> { { "FormId", FormId.ToString() }, { "FormVersion", FormVersion.ToString() } };
        }
    }
}

namespace CLIP.eForm.NetUtility.Controller
{
    using CLIP.eForm.NetUtility.RemoteAccess;

    /// <summary>Form repository calls for forms.</summary>
    public class FormController
    {
        /// <summary>The latest version number of the form, -1 when unknown.</summary>
        public int GetRecent(FormDto argument, out string errorMessage)
        {
            FormDto result = RemoteMethodUtility.Invoke<FormDto>("Form.GetRecent", argument.ToParameters(), out errorMessage);
            // -1 covers both a failed call, which also sets errorMessage, and an answer that
            // deserialized to null.
            return result == null ? -1 : result.FormVersion;
        }

        public FormDto Get(FormDto argument, out string errorMessage)
        {
            return RemoteMethodUtility.Invoke<FormDto>("Form.Get", argument.ToParameters(), out errorMessage);
        }
    }

    /// <summary>Form repository calls for page templates.</summary>
    public class PageTemplateController
    {
        public int GetRecentVersion(PageTemplateDto argument, out string errorMessage)
        {
            PageTemplateDto result = RemoteMethodUtility.Invoke<PageTemplateDto>("PageTemplate.GetRecentVersion", argument.ToParameters(), out errorMessage);
            // Same -1 convention as FormController.GetRecent.
            return result == null ? -1 : result.FormVersion;
        }

        public PageTemplateDto Get(PageTemplateDto argument, out string errorMessage)
        {
            return RemoteMethodUtility.Invoke<PageTemplateDto>("PageTemplate.Get", argument.ToParameters(), out errorMessage);
        }

        /// <summary>Every page template, asked with the given parameters.</summary>
        public List<PageTemplateDto> GetListAll(Dictionary<string, string> parameters, out string errorMessage)
        {
            // Null parameters are allowed, because Invoke treats them as an empty set.
            return RemoteMethodUtility.Invoke<List<PageTemplateDto>>("PageTemplate.GetListAll", parameters, out errorMessage);
        }

        public List<PageTemplateDto> GetListAll(PageTemplateDto argument, out string errorMessage)
        {
            return GetListAll(argument.ToParameters(), out errorMessage);
        }
    }
}
