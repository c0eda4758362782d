// Stand-in for the Office add-in runtime's AddInSecurityEntry: a manifest location and the public key that signs it.
using System;

namespace Microsoft.VisualStudio.Tools.Office.Runtime.Security
{
    public class AddInSecurityEntry
    {
        public AddInSecurityEntry(Uri url, string publicKey)
        {
            if (url == null)
                throw new ArgumentNullException(nameof(url));
            if (publicKey == null)
                throw new ArgumentNullException(nameof(publicKey));
            Url = url;
            PublicKey = publicKey;
        }

        public Uri Url { get; }

        public string PublicKey { get; }

        public override bool Equals(object obj)
        {
            AddInSecurityEntry other = obj as AddInSecurityEntry;
            return other != null && Url.Equals(other.Url) && PublicKey == other.PublicKey;
        }

        public override int GetHashCode()
        {
            return Url.GetHashCode() ^ PublicKey.GetHashCode();
        }
    }
}
