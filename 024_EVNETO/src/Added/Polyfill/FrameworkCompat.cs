using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;

namespace EVNETO.Polyfill
{
    /// <summary>
    /// Calls of newer frameworks that .NET Framework 4.8 does not hold, done with what it has.
    /// </summary>
    internal static class FrameworkCompat
    {
        private static readonly Dictionary<string, Type> _factories = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Registers an ADO.NET provider factory type under its invariant name. As with the newer
        /// framework, the type must expose a public static Instance field.
        /// </summary>
        public static void RegisterFactory(string providerInvariantName, Type providerFactoryClass)
        {
            if (string.IsNullOrEmpty(providerInvariantName)) throw new ArgumentException(nameof(providerInvariantName));
            if (providerFactoryClass?.GetField("Instance", BindingFlags.Public | BindingFlags.Static) == null)
            {
                throw new ArgumentException("The provider factory type has no public static Instance field.", nameof(providerFactoryClass));
            }
            _factories[providerInvariantName] = providerFactoryClass;
        }

        /// <summary>Extracts every entry of the archive below the directory; overwrite replaces files that exist.</summary>
        public static void ExtractToDirectory(string sourceArchiveFileName, string destinationDirectoryName, bool overwriteFiles)
        {
            var root = Path.GetFullPath(destinationDirectoryName);
            using (var archive = ZipFile.OpenRead(sourceArchiveFileName))
            {
                foreach (var entry in archive.Entries)
                {
                    var target = Path.GetFullPath(Path.Combine(root, entry.FullName));
                    if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, overwriteFiles);
                }
            }
        }
    }
}
