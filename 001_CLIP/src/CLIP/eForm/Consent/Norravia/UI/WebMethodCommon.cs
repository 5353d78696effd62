/*
 * Builds SOAP clients for two web services at a URL the caller supplies, with binding settings
 * made in code rather than read from configuration. Each factory method sets the same large
 * message, buffer and pool limits, creates the client and then passes its endpoint to
 * ConfigureClientEndPoint. That method raises the serializer's object-graph limit on every
 * contract operation. Because this happens before the client is returned, the limit is in place
 * before the first call opens the channel.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

using System.ServiceModel.Channels;
using CLIP.eForm.Consent.Norravia.UI.ConsentSvcRef;
using CLIP.eForm.Consent.Norravia.UI.HospitalSvcRef;

namespace CLIP.eForm.Consent.Norravia.UI
{
    class WebMethodCommon
    {
        public static ConsentSvcSoapClient GetConsentWebService(string serverUrl)
        {
            ConsentSvcSoapClient vClient = null;

            BasicHttpBinding aBasicHttpBinding = new BasicHttpBinding();
            aBasicHttpBinding.Name = "ConsentSvcSoap";
            aBasicHttpBinding.MaxReceivedMessageSize = 2147483647;
            // In buffered transfer mode, the default here, WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, so both are Int32.MaxValue.
            aBasicHttpBinding.MaxBufferSize = Int32.MaxValue;
            aBasicHttpBinding.MaxBufferPoolSize = 2147483647;
            aBasicHttpBinding.BypassProxyOnLocal = false;
            aBasicHttpBinding.AllowCookies = false;

            // serverUrl must be an absolute URI, because EndpointAddress throws on null or on a
            // string it cannot parse.
            EndpointAddress aEndpointAddress = new EndpointAddress(serverUrl);
            vClient = new ConsentSvcSoapClient(aBasicHttpBinding, aEndpointAddress);
            
            ConfigureClientEndPoint(vClient.Endpoint);

            return vClient;
        }

        public static HospitalSvcSoapClient GetHospitalWebService(string serverUrl)
        {
            HospitalSvcSoapClient vClient = null;

            BasicHttpBinding aBasicHttpBinding = new BasicHttpBinding();
            aBasicHttpBinding.Name = "HospitalSvcSoap";
            aBasicHttpBinding.MaxReceivedMessageSize = 2147483647;
            aBasicHttpBinding.MaxBufferSize = Int32.MaxValue;
            aBasicHttpBinding.MaxBufferPoolSize = 2147483647;
            aBasicHttpBinding.BypassProxyOnLocal = false;
            aBasicHttpBinding.AllowCookies = false;
            
            EndpointAddress aEndpointAddress = new EndpointAddress(serverUrl);
            vClient = new HospitalSvcSoapClient(aBasicHttpBinding, aEndpointAddress);
            
            ConfigureClientEndPoint(vClient.Endpoint);

            return vClient;
        }

        private static void ConfigureClientEndPoint(ServiceEndpoint endPoint)
        {
            // 클라이언트 인스턴스의 서비스로 보낸 Response가 메세지 세트의 메세지 수나 Response HTML 데이터에 의해 DataContractObjectGraphQuota값을 초과할 경우 System.Net.WebException이 발생한다.
            foreach (OperationDescription op in endPoint.Contract.Operations)
            {
                // Find returns null when an operation has no DataContractSerializer behavior, such
                // as one that uses XmlSerializer, and that operation is then left unchanged.
                DataContractSerializerOperationBehavior ctSrlzr = op.Behaviors.Find<DataContractSerializerOperationBehavior>()
                    as DataContractSerializerOperationBehavior;
                if (ctSrlzr != null)
                {
                    ctSrlzr.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }
    }
}
