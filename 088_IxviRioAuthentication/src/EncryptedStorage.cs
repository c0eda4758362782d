/*
 * Wraps another IPersistantStorage and keeps each value DPAPI-protected for the current Windows
 * user, stored as base64 text. Writes use the supplied secret as entropy. Reads try that secret
 * first and then fall back to the fixed entropy. Keys are passed to the inner storage unchanged.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace IxviRio.Authentication
{
    public class EncryptedStorage:IPersistantStorage
    {
        /// <summary>
        /// Fixed entropy bytes used to read values stored without the supplied secret; changing them
        /// makes those values unreadable.
        /// </summary>
        private static byte[] _additionalEntropy = Encoding.UTF8.GetBytes("ADDITIONAL_ENTROPY_PLACEHOLDER");
        
        private readonly IPersistantStorage _storage;
        private readonly byte[] _secret;

        public EncryptedStorage(IPersistantStorage storage, byte[] secret)
        {
            _storage = storage;
            _secret = secret;
        }

        public void SetItem(string key, string value)
        {
            _storage.SetItem(key, Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), _secret, DataProtectionScope.CurrentUser)));
        }

        public string GetItem(string key)
        {
            // If the inner storage returns null, Convert.FromBase64String throws before decryption
            // is attempted.
            var data = Convert.FromBase64String(_storage.GetItem(key));
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, _secret, DataProtectionScope.CurrentUser));
            }
            catch (CryptographicException)
            {
                // If this second attempt also fails, its CryptographicException reaches the
                // caller.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(data, _additionalEntropy, DataProtectionScope.CurrentUser));
            }
        }

        public void RemoveItem(string key)
        {
            _storage.RemoveItem(key);
        }
    }
}
