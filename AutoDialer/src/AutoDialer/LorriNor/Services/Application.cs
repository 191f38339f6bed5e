using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace AutoDialer.LorriNor.Services
{
    // Client proxy of the maker's launch-permission web service (application.asmx).
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ApplicationSoap", Namespace = "http://tempuri.org/")]
    public class Application : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/AllowLaunch")]
        public bool AllowLaunch(string machineId)
        {
            return (bool)Invoke("AllowLaunch", new object[] { machineId })[0];
        }
    }
}
