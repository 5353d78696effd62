/*
 * Builds WCF SOAP clients for the consent and hospital services from a server URL alone, without
 * relying on config file endpoints. Both factory methods read the scheme from the text before the
 * first colon. They pick transport security for https and plain HTTP otherwise, and raise every
 * message and reader quota to Int32.MaxValue. Each one then passes the new client's endpoint to
 * ConfigureClientEndPoint to lift the serializer object-graph limit. Every call returns a new
 * client that is not yet opened.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace CLIP.eForm.Consent.UI
{
    class WebMethodCommon
    {
        /// <summary>
        /// 루트 page 에서 url을 받아와서 webservice 바인딩을 리턴한다
        /// </summary>
        /// <param name="serverUrl">루트 page 의 url</param>
        /// <returns>webservice 바인딩</returns>
        public static ConsentSvcRef.ConsentSvcSoapClient GetConsentWebService(string serverUrl)
        {
            // For a URL beginning "https:", the prefix is "https". A URL with no colon makes
            // IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
            ConsentSvcRef.ConsentSvcSoapClient consentWebService = null;

            //http or https
            string httpString = serverUrl.Substring(0, serverUrl.IndexOf(":"));
            System.ServiceModel.BasicHttpBinding httpBinding = null;
            // ToUpper makes the scheme check case-insensitive, and any scheme other than https
            // uses an unsecured binding.
            if (httpString.ToUpper() == "HTTPS")
            {
                httpBinding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
            }
            else
            {
                httpBinding = new System.ServiceModel.BasicHttpBinding();
            }
            httpBinding.Name = "ConsentSvcSoap";
            httpBinding.MaxReceivedMessageSize = 2147483647;
            // In the default buffered transfer mode, WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, and both are 2147483647 here.
            httpBinding.MaxBufferSize = Int32.MaxValue;
            httpBinding.MaxBufferPoolSize = 2147483647;
            // The reader quotas bound XML parsing of replies separately from the message size, so
            // they are raised as well.
            httpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            httpBinding.BypassProxyOnLocal = false;
            httpBinding.AllowCookies = false;
            System.ServiceModel.EndpointAddress endPointAdress = new System.ServiceModel.EndpointAddress(serverUrl);

            consentWebService = new ConsentSvcRef.ConsentSvcSoapClient(httpBinding, endPointAdress);

            // The serializer limit must be set before the first call opens the channel, because
            // operation behaviors are applied at that point.
            ConfigureClientEndPoint(consentWebService.Endpoint);

            return consentWebService;

        }

        /// <summary>
        /// 루트 page 에서 url을 받아와서 webservice 바인딩을 리턴한다
        /// </summary>
        /// <param name="serverUrl">루트 page 의 url</param>
        /// <returns>webservice 바인딩</returns>
        public static HospitalSvcRef.HospitalSvcSoapClient GetHospitalWebService(string serverUrl)
        {
            // Mirrors GetConsentWebService but builds the hospital client with the HospitalSvcSoap
            // binding name. The same colon rule applies to serverUrl.
            HospitalSvcRef.HospitalSvcSoapClient hospitalWebService = null;

            //http or https
            string httpString = serverUrl.Substring(0, serverUrl.IndexOf(":"));
            System.ServiceModel.BasicHttpBinding httpBinding = null;
            if (httpString.ToUpper() == "HTTPS")
            {
                httpBinding = new System.ServiceModel.BasicHttpBinding(System.ServiceModel.BasicHttpSecurityMode.Transport);
            }
            else
            {
                httpBinding = new System.ServiceModel.BasicHttpBinding();
            }
            httpBinding.Name = "HospitalSvcSoap";
            httpBinding.MaxReceivedMessageSize = 2147483647;
            httpBinding.MaxBufferSize = Int32.MaxValue;
            httpBinding.MaxBufferPoolSize = 2147483647;
            httpBinding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            httpBinding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            httpBinding.BypassProxyOnLocal = false;
            httpBinding.AllowCookies = false;
            System.ServiceModel.EndpointAddress endPointAdress = new System.ServiceModel.EndpointAddress(serverUrl);

            hospitalWebService = new HospitalSvcRef.HospitalSvcSoapClient(httpBinding, endPointAdress);
            // Both clients share this behavior setup, so their object-graph limits match.
            ConfigureClientEndPoint(hospitalWebService.Endpoint);

            return hospitalWebService;

        }

        /// <summary>
        /// Each operation's DataContractSerializer behavior gets MaxItemsInObjectGraph set to
        /// Int32.MaxValue so large replies can deserialize.
        /// </summary>
        private static void ConfigureClientEndPoint(System.ServiceModel.Description.ServiceEndpoint endPoint)
        {
            foreach (System.ServiceModel.Description.OperationDescription op in endPoint.Contract.Operations)
            {
                System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                    op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>()
                    as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                // Operations that have no DataContractSerializer behavior are left unchanged.
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = Int32.MaxValue;
                }
            }
        }

    }
}
