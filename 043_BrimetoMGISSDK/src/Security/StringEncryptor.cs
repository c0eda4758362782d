using System;
using System.Security.Cryptography;
using System.Text;

namespace Brimeto.MGISSDK.Security
{
    /// <summary>
    /// Encrypts setting values for the current user; the text is stored as Base64.
    /// </summary>
    public static class StringEncryptor
    {
        public static string EncryptString(string value)
        {
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(value), null, DataProtectionScope.CurrentUser));
        }

        public static string DecryptString(string value)
        {
            return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(value), null, DataProtectionScope.CurrentUser));
        }
    }
}
