/*
 * Checks that the FOS string built for site 031 carries the global patient, OCR and EMR values
 * under the site's keys, each as a CDATA param, along with the site code itself. The assembly
 * attribute runs the test classes one at a time, which every ConsentProgram needs because each
 * binds the same server port, 18480.
 */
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
        public void FosCarriesPatientDataUnderTheSiteFieldNames()
        {
            var globals = Common.CreateGlobalParamsDictionary("031");
            globals[FOSParameter.PatientCode] = "P0001";
            globals[FOSParameter.OCRCode] = "OCR-9";
            globals[FOSParameter.emrinfo] = "EMR";

            // The asserts look only for each param text somewhere in the string, not for its
            // position or order.
            string fos = Common.GetFosString(new List<string> { "guid-1" }, "http://127.0.0.1/form", globals, null, "031");

            Assert.Contains("<param key=\"parCMDCHD_1PatientNo\"><![CDATA[P0001]]></param>", fos);
            Assert.Contains("<param key=\"parCMSGBD_ocr_cd\"><![CDATA[OCR-9]]></param>", fos);
            Assert.Contains("<param key=\"parEMRINFO_A01\"><![CDATA[EMR]]></param>", fos);
            Assert.Contains("<param key=\"parDEFAULT_DUTINSTCD\"><![CDATA[031]]></param>", fos);
        }
    }
}
