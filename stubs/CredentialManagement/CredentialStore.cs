// Stands in for the Windows credential store behind the CredentialManagement library: entries kept per target,
// session entries in memory, the others in a file in the user's local application data, passwords protected for the current user.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace CredentialManagement
{
    internal static class CredentialStore
    {
        private static readonly object Sync = new object();
        private static readonly Dictionary<string, string[]> SessionEntries = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        internal static string FolderPath { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CredentialManagement");

        private static string FilePath(string target)
        {
            var name = Convert.ToBase64String(Encoding.UTF8.GetBytes(target.ToLowerInvariant())).Replace('/', '_');
            return Path.Combine(FolderPath, name + ".cred");
        }

        internal static void Write(string target, PersistanceType persistance, string username, string password)
        {
            lock (Sync)
            {
                // Session entries live only in this process's memory and vanish when it exits,
                // whereas Windows keeps them for the whole logon session, visible to other
                // processes.
                if (persistance == PersistanceType.Session)
                {
                    SessionEntries[target] = new[] { username ?? string.Empty, password ?? string.Empty };
                    return;
                }
                Directory.CreateDirectory(FolderPath);
                var secret = ProtectedData.Protect(Encoding.UTF8.GetBytes(password ?? string.Empty), null, DataProtectionScope.CurrentUser);
                File.WriteAllLines(FilePath(target), new[] { username ?? string.Empty, Convert.ToBase64String(secret) });
            }
        }

        internal static bool TryRead(string target, out string username, out string password)
        {
            lock (Sync)
            {
                if (SessionEntries.TryGetValue(target, out var entry))
                {
                    username = entry[0];
                    password = entry[1];
                    return true;
                }
                var path = FilePath(target);
                if (File.Exists(path))
                {
                    var lines = File.ReadAllLines(path);
                    username = lines[0];
                    var secret = ProtectedData.Unprotect(Convert.FromBase64String(lines[1]), null, DataProtectionScope.CurrentUser);
                    password = Encoding.UTF8.GetString(secret);
                    return true;
                }
                username = null;
                password = null;
                return false;
            }
        }

        internal static bool Remove(string target)
        {
            lock (Sync)
            {
                var removed = SessionEntries.Remove(target);
                var path = FilePath(target);
                if (File.Exists(path))
                {
                    File.Delete(path);
                    removed = true;
                }
                return removed;
            }
        }
    }
}
