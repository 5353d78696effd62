using System;
using System.Collections.Generic;
using CLIP.eForm.Consent.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ConsentUI.Tests
{
    public class ConsentUITests
    {
        [Fact]
        public void ConsentMainControlTakesCallParamsAndSiteSettings()
        {
            Assert.False(string.IsNullOrEmpty(Environment.GetEnvironmentVariable("DISPLAY")), "DISPLAY must be set (run under Xvfb)");
            var callParam = new Dictionary<string, object>
            {
                { "USER_INFO", new Dictionary<string, object> { { "USER_ID", "U001" }, { "DUTINSTCD", "031" } } },
                { "PATIENT_INFO", new Dictionary<string, object> { { "PTNT_NO", "P0001" }, { "VISIT_TYPE", "O" } } },
                { "EXEC_OPT", new Dictionary<string, object> { { "SYSINSTNM", "본원" }, { "PRINT_CNT", "2" } } },
            };
            using (var main = new ConsentMainControl(callParam))
            {
                Assert.Equal("031", main.ConsentExecuteInfo["sysInstNm"]);
                Assert.Equal("U001", main.ConsentExecuteInfo["loginUserNo"]);
                Assert.Equal("P0001", main.ConsentExecuteInfo["patientNo"]);
                Assert.StartsWith("http://127.0.0.1", main.PluginExecuteInfo["consentSvcUrl"]);
                Assert.StartsWith("http://127.0.0.1", main.PluginExecuteInfo["hospitalSvcUrl"]);
                Assert.NotNull(main.getHospitalWebService());
            }
        }

        [Fact]
        public void FosCarriesPatientDataUnderTheSiteFieldNames()
        {
            var globals = Common.CreateGlobalParamsDictionary("031");
            globals[FOSParameter.PatientCode] = "P0001";
            globals[FOSParameter.OCRCode] = "OCR-9";
            globals[FOSParameter.emrinfo] = "EMR";

            string fos = Common.GetFosString(new List<string> { "guid-1" }, "http://127.0.0.1/form", globals, null, "031");

            Assert.Contains("<param key=\"parCMDCHD_1PatientNo\"><![CDATA[P0001]]></param>", fos);
            Assert.Contains("<param key=\"parCMSGBD_ocr_cd\"><![CDATA[OCR-9]]></param>", fos);
            Assert.Contains("<param key=\"parEMRINFO_A01\"><![CDATA[EMR]]></param>", fos);
            Assert.Contains("<param key=\"parDEFAULT_DUTINSTCD\"><![CDATA[031]]></param>", fos);
        }
    }
}
