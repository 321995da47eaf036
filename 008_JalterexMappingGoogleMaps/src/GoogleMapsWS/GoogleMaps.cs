using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Jalterex.Mapping.GoogleMaps.Properties;

namespace Jalterex.Mapping.GoogleMaps.GoogleMapsWS
{
    /// <summary>
    /// Client of the server's GoogleMaps.asmx service, which tells where the Google Maps page for
    /// this build and group is.
    /// </summary>
    [WebServiceBinding(Name = "GoogleMapsSoap", Namespace = ServiceNamespace)]
    public class GoogleMaps : SoapHttpClientProtocol
    {
        private const string ServiceNamespace = "http://localhost/webservices/map2";

        public GoogleMaps()
        {
            Url = Settings.Default.Jalterex_Mapping_GoogleMaps_Chrome_GoogleMapsWS_GoogleMaps;
        }

        [SoapDocumentMethod(ServiceNamespace + "/GetGoogleMapsUrl", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetGoogleMapsUrl(string version, string group)
        {
            return (string)Invoke("GetGoogleMapsUrl", new object[] { version, group })[0];
        }
    }
}
