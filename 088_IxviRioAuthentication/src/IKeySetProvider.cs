using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace IxviRio.Authentication
{
    /// <summary>
    /// Supplies the signing keys, by key id.
    /// </summary>
    public interface IKeySetProvider
    {
        Task<Dictionary<string, RSACryptoServiceProvider>> RetrieveKeySet();
    }
}
