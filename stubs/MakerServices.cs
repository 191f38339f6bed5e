// Stand-ins for the maker's SOAP web services (System.Web.Services proxies generated from the maker's
// WSDL, not shipped with the source): AutoDialer.LorriNor.Services.Application (launch permission) and
// AutoDialer.LogService.ProductsLog (error and feedback reports). The maker's servers cannot be reached
// from here, so each call fails the way a proxy fails when its server is unreachable.
using System;
using System.Net;

namespace AutoDialer.LorriNor.Services
{
    public class Application
    {
        public string Url { get; set; }

        public bool AllowLaunch(string machineId)
        {
            throw MakerServer.Unreachable(Url);
        }
    }

    internal static class MakerServer
    {
        public static WebException Unreachable(string url)
        {
            return new WebException("Unable to connect to the remote server: " + url, WebExceptionStatus.ConnectFailure);
        }
    }
}

namespace AutoDialer.LogService
{
    public class ProductsLog : IDisposable
    {
        public string Url { get; set; }

        public void AddRecord(string productId, string subject, string text)
        {
            throw global::AutoDialer.LorriNor.Services.MakerServer.Unreachable(Url);
        }

        public void Dispose()
        {
        }
    }
}
