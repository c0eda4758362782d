/*
 * Returns the dictionary passed to the constructor, the same instance on every call, so later
 * changes the caller makes to it show in later results.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Threading.Tasks;
using IxviRio.Common;
using IxviRio.Common.Core;

namespace IxviRio.Authentication
{
    public class FixedKeySetProvider:IKeySetProvider
    {
        private readonly Dictionary<string, RSACryptoServiceProvider> _keyset;

        public FixedKeySetProvider(Dictionary<string, RSACryptoServiceProvider> keyset)
        {
            _keyset = keyset;
        }
        
        public async Task<Dictionary<string, RSACryptoServiceProvider>> RetrieveKeySet()
        {
            await new SynchronizationContextRemover();
            
            return await Task.FromResult(_keyset);
        }
    }
}
