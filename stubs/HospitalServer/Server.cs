// Stand-in for the hospital's servers on 127.0.0.1: HospitalSvc and ConsentSvc (ServiceHost, SOAP 1.1), the form file
// server that the viewer posts OP/PD to, the image upload (posted file + up_path) and the image download (/DataTempImage/).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Xml;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.HospitalSvcRef;

namespace HospitalServer
{
    public class Server : IDisposable
    {
        public readonly Store Store;
        public readonly string BaseUrl;
        readonly string imageDir;
        readonly Dictionary<string, string> images = new Dictionary<string, string>();
        readonly List<ServiceHost> hosts = new List<ServiceHost>();
        HttpListener files;

        public Server(string seedFile, int port, string imageDir)
        {
            Store = new Store(seedFile);
            BaseUrl = "http://127.0.0.1:" + port + "/";
            this.imageDir = imageDir;
        }

        public void Start()
        {
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue, HostNameComparisonMode = HostNameComparisonMode.Exact };
            binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
            var hospital = new ServiceHost(new HospitalService(Store), new Uri(BaseUrl + "HospitalSvc.asmx"));
            hospital.AddServiceEndpoint(typeof(HospitalSvcSoap), binding, "");
            var consent = new ServiceHost(new ConsentService(Store), new Uri(BaseUrl + "ConsentSvc.asmx"));
            consent.AddServiceEndpoint(typeof(ConsentSvcSoap), binding, "");
            hosts.Add(hospital);
            hosts.Add(consent);
            files = new HttpListener();
            foreach (string path in new[] { "form/", "upload/", "DataTempImage/" }) files.Prefixes.Add(BaseUrl + path);
            files.Start();
            new Thread(() =>
            {
                while (files.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = files.GetContext(); } catch (Exception) { return; }
                    try { Handle(ctx); }
                    catch (Exception ex) { Console.Error.WriteLine(ex); ctx.Response.StatusCode = 500; ctx.Response.Close(); }
                }
            }) { IsBackground = true }.Start();
            hosts.ForEach(h => h.Open());

        }

        void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            byte[] reply = null;
            if (path.StartsWith("/form/"))
            {
                // The viewer posts the FOS post-params (OP, PD) as form fields.
                string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                // Parsed without System.Web: mono's HttpUtility switches the process to the web configuration,
                // which drops the appSettings of a program run in the same process (the tests).
                var fields = new System.Collections.Specialized.NameValueCollection();
                foreach (string pair in body.Split('&').Where(p => p.Contains("=")))
                    fields.Add(WebUtility.UrlDecode(pair.Substring(0, pair.IndexOf('='))), WebUtility.UrlDecode(pair.Substring(pair.IndexOf('=') + 1)));
                fields.Add(ctx.Request.QueryString);
                var pd = new XmlDocument();
                pd.LoadXml(string.IsNullOrEmpty(fields["PD"]) ? "<data/>" : fields["PD"]);
                Func<string, string> param = n => { XmlNode x = pd.SelectSingleNode("/data/params/param[@name='" + n + "']"); return x == null ? null : x.InnerText; };
                string xml;
                if (fields["OP"] == "PAGE_TEMPLATE")
                    xml = "<result><message><code>0</code><description></description></message><data><pagetemplates /></data></result>";
                else
                    xml = Store.FormXml(param("guid"), fields["OP"] == "VIEWER_DATA" ? param("rid") : null);
                if (xml != null) reply = Encoding.UTF8.GetBytes(xml);
                ctx.Response.ContentType = "text/xml; charset=utf-8";
            }
            else if (path.StartsWith("/upload/") && ctx.Request.HttpMethod == "POST")
            {
                string upPath = ctx.Request.QueryString["up_path"] ?? "";
                byte[] file = MultipartFile(ctx.Request);
                if (file != null && upPath != "" && !upPath.Contains(".."))
                {
                    string target = Path.Combine(imageDir, upPath.Replace('/', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.WriteAllBytes(target, file);
                    lock (images) images[Path.GetFileName(target)] = target;
                    reply = Encoding.UTF8.GetBytes(upPath);
                }
            }
            else if (path.StartsWith("/DataTempImage/"))
            {
                string target;
                lock (images) images.TryGetValue(Path.GetFileName(Uri.UnescapeDataString(path)), out target);
                if (target != null) reply = File.ReadAllBytes(target);
                ctx.Response.ContentType = "image/jpeg";
            }
            ctx.Response.StatusCode = reply == null ? 404 : 200;
            if (reply != null)
            {
                ctx.Response.ContentLength64 = reply.Length;
                ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            }
            ctx.Response.Close();
        }

        /// <summary>The content of the first file part of a multipart/form-data body (WebClient.UploadFile).</summary>
        static byte[] MultipartFile(HttpListenerRequest req)
        {
            string ct = req.ContentType ?? "";
            int bi = ct.IndexOf("boundary=", StringComparison.Ordinal);
            if (bi < 0) return null;
            byte[] body;
            using (var ms = new MemoryStream()) { req.InputStream.CopyTo(ms); body = ms.ToArray(); }
            byte[] boundary = Encoding.ASCII.GetBytes("\r\n--" + ct.Substring(bi + 9).Trim('"'));
            int start = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), 0);
            if (start < 0) return null;
            start += 4;
            int end = IndexOf(body, boundary, start);
            return end < 0 ? null : body.Skip(start).Take(end - start).ToArray();
        }

        static int IndexOf(byte[] data, byte[] what, int from)
        {
            for (int i = from; i <= data.Length - what.Length; i++)
            {
                int j = 0;
                while (j < what.Length && data[i + j] == what[j]) j++;
                if (j == what.Length) return i;
            }
            return -1;
        }

        public void Dispose()
        {
            if (files != null) files.Close();
            foreach (ServiceHost h in hosts) h.Close();
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            int port = args.Length > 1 && args[0] == "--port" ? int.Parse(args[1]) : int.Parse(ConfigurationManager.AppSettings["port"]);
            var server = new Server(Path.Combine(dir, ConfigurationManager.AppSettings["seedFile"]), port, Path.Combine(dir, "DataTempImage"));
            server.Start();
            Console.WriteLine("Hospital stand-in server: {0}HospitalSvc.asmx, {0}ConsentSvc.asmx, {0}form/, {0}upload/, {0}DataTempImage/", server.BaseUrl);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
