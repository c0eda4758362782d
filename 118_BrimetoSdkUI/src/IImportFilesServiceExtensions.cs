/*
 * Offers shorter ways to call an import-files service, either with plain file paths or with a
 * single import description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.Interfaces;

namespace Brimeto.Sdk.UI
{
    // ReSharper disable once InconsistentNaming
    public static class IImportFilesServiceExtensions
    {
        /// <summary>
        /// Only Path carries data; folder flag, timestamp and size are fixed defaults.
        /// </summary>
        private class ExtensionModel : IImportFilesServiceItem
        {
            public bool IsFolder { get; } = false;

            public string Path { get; set; }

            public DateTime DateTime { get; } = default(DateTime);

            public long Size { get; } = 0;
        }

        public static void ImportFiles(this IImportFilesService service, IEnumerable<String> filePaths)
        {
            // The array is built eagerly, so the paths are enumerated once, before the service is
            // called.
            service.ImportFiles(filePaths.Select(x =>
                new ExtensionModel()
                {
                    Path = x,
                }
            ).Cast<IImportFilesServiceItem>().ToArray());
        }

        public static Boolean ImportFile(this IImportFilesService service, IImportInfo importInfo)
        {
            // Wraps the single item in a one-element array and passes true for all three flags.
            return service.ImportFiles(new[] { importInfo }, true, true, true);
        }
    }
}
