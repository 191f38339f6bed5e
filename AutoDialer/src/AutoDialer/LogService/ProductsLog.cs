using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace AutoDialer.LogService
{
    // Client proxy of the maker's products log web service (productslog.asmx): error and feedback reports.
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "ProductsLogSoap", Namespace = "http://tempuri.org/")]
    public class ProductsLog : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/AddRecord")]
        public void AddRecord(string productId, string subject, string text)
        {
            Invoke("AddRecord", new object[] { productId, subject, text });
        }
    }
}
