// Form engine stand-in: the engine's small helpers the viewer and the consent UI call
// (exceptions, message boxes, compression, HTTP POST, type parsing, image writing, export).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ZalraRia.Exceptions
{
    /// <summary>An error whose message is meant for the user.</summary>
    public class UserException : Exception
    {
        public UserException(string message) : base(message) { }

        public UserException(string message, Exception inner) : base(message, inner) { }
    }

    public static class ExceptionUtility
    {
        /// <summary>Shows the message; in debug mode the exception's details follow it.</summary>
        public static void ShowExceptionMessageBox(Exception ex, string message, bool isDebugMode)
        {
            string text = string.IsNullOrEmpty(message) ? ex.Message : message;
            if (isDebugMode)
                text += Environment.NewLine + Environment.NewLine + ex;
            ZalraRia.eForm.Base.Dialog.MessageBoxDlg.Show(true, text, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace ZalraRia.Common
{
    public class StringEventArgs : EventArgs
    {
        public StringEventArgs(string value) { StringValue = value; }

        public string StringValue { get; set; }
    }
}

namespace ZalraRia.Utility
{
    public static class FileEx
    {
        /// <summary>GZip of the UTF-8 text, as base64.</summary>
        public static string CompressString(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            using (MemoryStream ms = new MemoryStream())
            {
                using (GZipStream gz = new GZipStream(ms, CompressionMode.Compress))
                    gz.Write(bytes, 0, bytes.Length);
                return Convert.ToBase64String(ms.ToArray());
            }
        }

        public static string DecompressString(string compressed)
        {
            using (MemoryStream ms = new MemoryStream(Convert.FromBase64String(compressed)))
            using (GZipStream gz = new GZipStream(ms, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(gz, Encoding.UTF8))
                return reader.ReadToEnd();
        }
    }

    public static class WebUtility
    {
        /// <summary>POSTs the parameters form-encoded and returns the response text (empty on an HTTP error, with its status).</summary>
        public static string GetResponseByPostRequest(string uri, Dictionary<string, string> parameters, string requestEncode, string responseEncode,
            int timeoutSeconds, out HttpStatusCode statusCode, bool useCache)
        {
            Encoding requestEncoding = string.IsNullOrEmpty(requestEncode) ? Encoding.UTF8 : Encoding.GetEncoding(requestEncode);
            Encoding responseEncoding = string.IsNullOrEmpty(responseEncode) ? Encoding.UTF8 : Encoding.GetEncoding(responseEncode);
            StringBuilder body = new StringBuilder();
            if (parameters != null)
                foreach (KeyValuePair<string, string> kv in parameters)
                {
                    if (body.Length > 0) body.Append('&');
                    body.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value ?? ""));
                }
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = "POST";
            request.Timeout = timeoutSeconds * 1000;
            request.ContentType = "application/x-www-form-urlencoded";
            if (!useCache)
                request.CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore);
            byte[] data = requestEncoding.GetBytes(body.ToString());
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream())
                s.Write(data, 0, data.Length);
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), responseEncoding))
                {
                    statusCode = response.StatusCode;
                    return reader.ReadToEnd();
                }
            }
            catch (WebException ex)
            {
                HttpWebResponse response = ex.Response as HttpWebResponse;
                if (response == null)
                    throw;
                statusCode = response.StatusCode;
                return string.Empty;
            }
        }
    }
}

namespace ZalraRia.eForm.Base.Dialog
{
    public static class MessageBoxDlg
    {
        /// <summary>Owner of the boxes shown with useParent.</summary>
        public static Control MessageBoxParent { get; set; }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return owner == null ? MessageBox.Show(text, caption, buttons, icon) : MessageBox.Show(owner, text, caption, buttons, icon);
        }

        public static DialogResult Show(bool useParent, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(useParent && MessageBoxParent != null && !MessageBoxParent.IsDisposed ? MessageBoxParent : null, text, caption, buttons, icon);
        }
    }
}

namespace ZalraRia.eForm.Base.Controls.Dialog
{
    public class UserColorDialog : ColorDialog
    {
        public UserColorDialog() { FullOpen = true; }
    }
}

namespace ZalraRia.eForm.Base.MMF
{
    /// <summary>Holds image files in memory until a writer (run with the needed rights) puts them in a folder.</summary>
    public class MemoryMappedFileWrite
    {
        private static readonly Dictionary<string, byte[]> pending = new Dictionary<string, byte[]>();

        public void SaveToMemoryMappedFile(string fileName, byte[] bytes)
        {
            lock (pending)
                pending[fileName] = bytes;
        }

        public void RunFileWriterAsAdmin(string folder)
        {
            lock (pending)
            {
                Directory.CreateDirectory(folder);
                foreach (KeyValuePair<string, byte[]> kv in pending)
                    File.WriteAllBytes(Path.Combine(folder, kv.Key), kv.Value);
                pending.Clear();
            }
        }
    }
}

namespace ZalraRia.eForm.Base
{
    public class TabPointMessageBox
    {
        private readonly string caption, text;
        private readonly MessageBoxIcon icon;
        private readonly MessageBoxButtons buttons;

        public TabPointMessageBox(string caption, string text, MessageBoxIcon icon) : this(caption, text, icon, MessageBoxButtons.OK) { }

        public TabPointMessageBox(string caption, string text, MessageBoxIcon icon, MessageBoxButtons buttons)
        {
            this.caption = caption;
            this.text = text;
            this.icon = icon;
            this.buttons = buttons;
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return ZalraRia.eForm.Base.Dialog.MessageBoxDlg.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>The document most recently opened by a viewer (shared with plug-ins).</summary>
    public static class PluginService
    {
        public static ZalraRia.eForm.Base.Document.FormDocument FormDocument { get; set; }
    }

    /// <summary>Styles of the signature input popups, shared by every viewer.</summary>
    public static class SignatureInputSingletonManager
    {
        public static Color ActiveControlColor { get; set; }
        public static string DualviewerMenuIconHide { get; set; }
        public static int MenuFontSIze { get; set; }
        public static string MenuTextImageRelation { get; set; }
        public static int MissingTitleFontSize { get; set; }
        public static bool SetStyleDualviewerOnly { get; set; }
        public static int TitleFontSize { get; set; }
        public static bool UseCreditcardSignpad { get; set; }
        public static int UseSignatureDefaultMenuSize { get; set; }
    }
}

namespace ZalraRia.eForm.Base.Utility
{
    public static class TypeParseUtility
    {
        /// <summary>Parses a string into the type through its TypeConverter (names or "r,g,b" for colours, names for enums).</summary>
        public static object DynamicParse(Type type, string value)
        {
            if (value == null)
                return null;
            return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
        }
    }
}

namespace ZalraRia.eForm.Export
{
    /// <summary>Writes a form to a file by extension: .pdf or an image (.png, .jpg, .bmp, .gif, .tif).</summary>
    public class FormExport
    {
        public ZalraRia.eForm.Base.ValueTypes.ExportType GetFileType(string path)
        {
            switch ((Path.GetExtension(path) ?? "").ToLowerInvariant())
            {
                case ".pdf": return ZalraRia.eForm.Base.ValueTypes.ExportType.PDF;
                case ".png": case ".jpg": case ".jpeg": case ".bmp": case ".gif": case ".tif": case ".tiff":
                    return ZalraRia.eForm.Base.ValueTypes.ExportType.IMAGE;
                default: return ZalraRia.eForm.Base.ValueTypes.ExportType.NONE;
            }
        }

        /// <summary>Images get one file per page (name_1.ext …); PDF is not rendered by the stand-in and fails.</summary>
        public void Export(ZalraRia.eForm.Base.ValueTypes.ExportType type, string path, ZalraRia.eForm.Base.Document.FormDocument document, object option)
        {
            if (type != ZalraRia.eForm.Base.ValueTypes.ExportType.IMAGE)
                throw new NotSupportedException("PDF export is not available");
            ZalraRia.eForm.Base.Document.PageManager pm = document.Form.PageManager;
            for (int i = 0; i < pm.GetOrderPageCount(false); i++)
                using (Bitmap bmp = PageRenderer.Render(pm.GetPage(i), 96f))
                    bmp.Save(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(path)), Path.GetFileNameWithoutExtension(path) + "_" + (i + 1) + Path.GetExtension(path)));
        }
    }

    internal static class PageRenderer
    {
        public static Bitmap Render(ZalraRia.eForm.Base.Document.Page page, float dpi)
        {
            Size size = ZalraRia.eForm.Base.Unit.Decimillimeter2PixelDpi(page.Size, 1d, dpi);
            Bitmap bmp = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                ZalraRia.eForm.Base.MillimeterGraphics mg = new ZalraRia.eForm.Base.MillimeterGraphics(g, 0.1f * dpi / 96f, 1);
                page.UpdatePaperView(mg);
                page.UpdateView(mg, false);
                foreach (ZalraRia.eForm.Base.Document.DrawingInfo info in page.DrawingManager.ListDrawingInfo)
                    using (Pen pen = new Pen(info.DrawingTools.PenColor, ZalraRia.eForm.Base.Unit.Pt2Pixel(info.DrawingTools.PenWidth) * dpi / 96f))
                        mg.DrawPath(pen, info.DrawingGraphicsPath);
            }
            return bmp;
        }
    }
}
