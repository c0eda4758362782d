// Stand-in for the Office add-in runtime's UserInclusionList: the current user's list of trusted add-in manifests, kept for the process.
using System.Collections.Generic;

namespace Microsoft.VisualStudio.Tools.Office.Runtime.Security
{
    public static class UserInclusionList
    {
        private static readonly List<AddInSecurityEntry> s_Entries = new List<AddInSecurityEntry>();

        public static bool Contains(AddInSecurityEntry entry)
        {
            lock (s_Entries)
                return s_Entries.Contains(entry);
        }

        public static void Add(AddInSecurityEntry entry)
        {
            lock (s_Entries)
            {
                // One entry per manifest: a new key replaces the old one.
                s_Entries.RemoveAll(e => e.Url.Equals(entry.Url));
                s_Entries.Add(entry);
            }
        }
    }
}
