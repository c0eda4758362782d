using System.Net.Http;
using System.Threading.Tasks;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Supplies an HttpClient ready to call a service.
    /// </summary>
    public interface IHttpClientProvider
    {
        Task<HttpClient> RetrieveClient();
    }
}
