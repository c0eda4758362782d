/*
 * Contract for importing files: it lists importers, matches them to file or folder items, runs
 * imports, and publishes the imported-file list.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Data.Interfaces;

namespace Brimeto.Sdk.UI
{
    public interface IImportFilesService
	{
		IEnumerable<IImporter> GetImporters();

        (IImporter[] fullExtensionMatch, IImporter[] weakerMatching) GetPotentialImporters(IImportFilesServiceItem item);

        void ImportFiles((IImportFilesServiceItem file, IImporter importer)[] filesAndImporters);

        /// <summary>
        /// Only this overload reports success as a bool. Its three flags default to true, so a bare
        /// call uses command markers, shows a report and zooms to extents.
        /// </summary>
        bool ImportFiles(IImportInfo[] importInfo, bool useCmdMarkers = true, bool showReportAfterwards = true, bool zoomExtentsAfterwards = true);

        IObservable<IImportedFile[]> ImportedFilesChangedObservable { get; }

        IImportedFile[] ImportedFiles { get; }

        void ImportFile(string filePath);

        IImportFilesServiceItem[] ItemsInPath(string path);

        void ImportFiles(IImportFilesServiceItem[] files);

    }

    public interface IImportFilesServiceItem
    {
        bool IsFolder { get; }

        string Path { get; }

        DateTime DateTime { get; }
        long Size { get; }
    }
}
