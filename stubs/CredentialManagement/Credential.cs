// Stands in for the CredentialManagement library (a wrapper of the Windows credential store): one credential, saved and loaded by target.
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace CredentialManagement
{
    public class Credential : IDisposable
    {
        public string Target { get; set; }

        public CredentialType Type { get; set; } = CredentialType.Generic;

        public PersistanceType PersistanceType { get; set; } = PersistanceType.Session;

        public string Username { get; set; }

        public string Password { get; set; }

        public SecureString SecurePassword
        {
            get
            {
                var secure = new SecureString();
                foreach (var c in Password ?? string.Empty)
                {
                    secure.AppendChar(c);
                }
                secure.MakeReadOnly();
                return secure;
            }
            set { Password = ToPlain(value); }
        }

        public bool Save()
        {
            if (string.IsNullOrEmpty(Target))
            {
                throw new InvalidOperationException("Target must be set to save a credential.");
            }
            CredentialStore.Write(Target, PersistanceType, Username, Password);
            return true;
        }

        public bool Load()
        {
            if (string.IsNullOrEmpty(Target) || !CredentialStore.TryRead(Target, out var username, out var password))
            {
                return false;
            }
            Username = username;
            Password = password;
            return true;
        }

        public bool Delete()
        {
            return !string.IsNullOrEmpty(Target) && CredentialStore.Remove(Target);
        }

        /// <summary>
        /// Empty here, so the object stays usable after disposal; in the CredentialManagement
        /// library, Dispose marks the credential disposed and later calls throw
        /// ObjectDisposedException.
        /// </summary>
        public void Dispose()
        {
        }

        internal static string ToPlain(SecureString secure)
        {
            if (secure == null)
            {
                return null;
            }
            var ptr = Marshal.SecureStringToGlobalAllocUnicode(secure);
            try
            {
                return Marshal.PtrToStringUni(ptr);
            }
            finally
            {
                Marshal.ZeroFreeGlobalAllocUnicode(ptr);
            }
        }
    }
}
