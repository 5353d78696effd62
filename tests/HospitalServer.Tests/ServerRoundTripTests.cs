using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using Xunit;
using CLIP.eForm.Consent.UI.ConsentSvcRef;
using CLIP.eForm.Consent.UI.HospitalSvcRef;

namespace HospitalServer.Tests
{
    /// <summary>The 002 service clients against the stand-in server started in-process on 127.0.0.1.</summary>
    public class ServerRoundTripTests : IDisposable
    {
        readonly Server server;
        readonly ConsentSvcSoapClient consent;
        readonly HospitalSvcSoapClient hospital;
        readonly string today = DateTime.Today.ToString("yyyyMMdd");
        readonly string imageDir;

        public ServerRoundTripTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            imageDir = Path.Combine(Path.GetTempPath(), "hs-test-" + port);
            server = new Server(Path.Combine(dir, "HospitalServer.seed.xml"), port, imageDir);
            server.Start();
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue };
            consent = new ConsentSvcSoapClient(binding, new EndpointAddress(server.BaseUrl + "ConsentSvc.asmx"));
            hospital = new HospitalSvcSoapClient(binding, new EndpointAddress(server.BaseUrl + "HospitalSvc.asmx"));
        }

        public void Dispose()
        {
            server.Dispose();
            if (Directory.Exists(imageDir)) Directory.Delete(imageDir, true);
        }

        CLIP.eForm.Consent.UI.ConsentSvcRef.SingleReturnData TempSave(int rid)
        {
            return consent.SaveTempData("D001", "00012345", "GS", 101, "F0001", rid, 0, "<form name=\"수술 동의서\"/>", "<form-data/>", "WIN", "pc",
                "O", "031", today, "", "", 0, "급성 충수염", "K35.8", "03126121300001", 1, "김외과", "김외과", "D001", "GS", "2", "T", "P", "", "");
        }

        [Fact]
        public void TempSaveShowsInConsentListAndStateCheck()
        {
            int rid = int.Parse(TempSave(-1).responseData);
            CLIP.eForm.Consent.UI.ConsentSvcRef.ConsentFormListVO vo = consent.GetConsentList("00012345", today, today, "'TEMP', 'UNFINISHED', 'ELECTR_CMP'", "031", "").Single(v => v.consentMstRid == rid);
            Assert.Equal("TEMP", vo.consentStateEng);
            Assert.Equal("홍길동", vo.patientName);
            Assert.Equal(rid.ToString(), TempSave(rid).responseData);
            Assert.Equal("0", consent.CheckConsentState(rid, "TEMP").responseData);
            Assert.Equal("1", consent.CheckConsentState(rid, "CERTIFY_CMP").responseData);
        }

        [Fact]
        public void PrintOutIsRecordedAndOcrTagAdvances()
        {
            string ocr = hospital.GetOcrTag("031").responseData;
            Assert.NotEqual(ocr, hospital.GetOcrTag("031").responseData);
            int rid = consent.SavePrintOut("D001", "00012345", "GS", 102, "F0002", -1, 0, null, null, "PRT", "pc", "O", "031", today, "", "", 0,
                "", "", ocr, 1, "김외과", "김외과", "D001", "GS", "1", "T", "P", "");
            Assert.Equal(1, hospital.checkOcrDup("031", ocr));
            Assert.Contains(consent.GetConsentList("00012345", today, today, "'PAPER_OUT'", "031", ""), v => v.consentMstRid == rid);
            consent.updatePrintHistory("00012345", ocr, "031");
            Assert.Equal(0, hospital.checkOcrDup("031", ocr));
        }

        [Fact]
        public void DeleteTakesConsentOffTheList()
        {
            int rid = int.Parse(TempSave(-1).responseData);
            Assert.Equal("1", consent.SaveDelete("D001", rid, "00012345", "GS", "F0001", "O", "031", today, "작성 오류", "", 1, "GS", "2", "CP", "PC").responseData);
            Assert.DoesNotContain(consent.GetConsentList("00012345", today, today, "ALL", "031", ""), v => v.consentMstRid == rid);
            Assert.Equal("0", consent.SaveDelete("D001", rid, "00012345", "GS", "F0001", "O", "031", today, "작성 오류", "", 1, "GS", "2", "CP", "PC").responseData);
        }

        [Fact]
        public void CompletedPagesUploadAndDownload()
        {
            string local = Path.GetTempFileName();
            File.WriteAllBytes(local, new byte[] { 1, 2, 3, 4 });
            using (var web = new WebClient())
            {
                web.QueryString.Add("up_path", "202612/13/K_0.jpg");
                web.UploadFile(server.BaseUrl + "upload/", "POST", local);
            }
            int rid = int.Parse(consent.SaveCompleteAll("D001", "00012345", "GS", 101, "F0001", -1, 0, "<form/>", "<form-data/>", "WIN", "pc", "O", "031",
                today, "", "", 0, "", "", "03126121300009", 1, "김외과", "김외과", "{ \"imageFile0\" : \"202612/13/K_0.jpg\" }", "", "", "",
                "ELECTR_CMP", "D001", "GS", "1", "T", "P", "", "1").responseData);
            ConsentImageVO image = consent.GetConsentImage(rid.ToString()).Single();
            Assert.Equal("K_0.jpg", image.ImageFilename);
            using (var web = new WebClient())
                Assert.Equal(new byte[] { 1, 2, 3, 4 }, web.DownloadData(server.BaseUrl + "DataTempImage/" + image.ImageFilename));
        }

        [Fact]
        public void FormServerAnswersCatalogueFormAndSavedForm()
        {
            string guid = consent.GetConsentByFormcd("F0002", "031").formGuid;
            int rid = int.Parse(TempSave(-1).responseData);
            using (var web = new WebClient { Encoding = Encoding.UTF8 })
            {
                string form = web.UploadString(server.BaseUrl + "form/", "OP=VIEWER_FORM&PD=" + Uri.EscapeDataString(
                    "<data><action>GET</action><params><param name='type'>guid</param><param name='guid'>" + guid + "</param></params></data>"));
                Assert.StartsWith("<document id=\"F0002\" name=\"수혈 동의서\"", form);
                string saved = web.UploadString(server.BaseUrl + "form/", "OP=VIEWER_DATA&PD=" + Uri.EscapeDataString(
                    "<data><action>GET_DATA</action><params><param name='rid'>" + rid + "</param></params></data>"));
                Assert.Equal("<form name=\"수술 동의서\"/>", saved);
            }
        }

        [Fact]
        public void PatientListsFilterByTab()
        {
            PatListVO[] outpatients = hospital.GetPatientList(today, "GS", "", "", "A", "031", "", "D001", "", "", "", "O", "N");
            Assert.Equal(new[] { "00012345" }, outpatients.Select(p => p.pid));
            PatListVO[] surgery = hospital.GetPatientList(today, "", "", "", "A", "031", "", "D001", "", "", "", "OP", "N");
            Assert.Equal("OP0001", surgery.Single().oprsRvNo);
            Assert.Equal("00012347", hospital.GetErPatList(today, "", "", "", "-", "031").Single().pid);
        }
    }
}
