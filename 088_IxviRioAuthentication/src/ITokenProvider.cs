using System.Threading.Tasks;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Supplies an access token for outgoing requests.
    /// </summary>
    public interface ITokenProvider
    {
        Task<string> RetrieveToken();
    }
}
