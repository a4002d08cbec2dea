using CommTool.MyService;

namespace CommTool.WebService
{
    /// <summary>
    /// Makes the proxy of the platform's web service.
    /// </summary>
    public class WebServiceHelper
    {
        public static Service CreateMyService(string url)
        {
            Service service = new Service();
            service.Url = url;
            return service;
        }
    }
}
