/*
 * Imports a file whose extension is .pxv by adding a new raw data block to the project's raw data
 * container and letting a PxyReader fill it. The reader adds breaklines first, then point data,
 * into that one block. After both reads, the reader's warning messages and then its error messages
 * are copied into the import information log. Progress is reported at 0 and 100 percent through a
 * single reused args object.
 */
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MIVATIX
{
    [Import]
    [Guid("5355A101-C457-4CBC-AECD-39DB784B6158")]
    public class PXYImporter : IImporter
    {
        private ProgressEventHandler ProgressEvent;

        private readonly ProgressEventArgs CurrentEvent = new ProgressEventArgs();

        public PXYImporter()
        {
            // Subscribing an anonymous empty handler keeps ProgressEvent non-null, so Import can
            // invoke it directly without a null check.
            Progress += delegate { };
        }

        public bool CanImport(string FileName, IProject iProject)
        {
            // Lowercasing makes the match case-insensitive, so "A.PXV" is accepted; a name without
            // an extension yields an empty string and returns false.
            return Path.GetExtension(FileName).ToLower() == ".pxv";
        }

        public string Description => StrongTypedStringTable.PxyFileDescription;

        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation,
            ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            RaiseProgress(0, fileName);
            ProgressEvent(this, new ProgressEventArgs());
            importInformation.AddFile(fileName);

            // Get RawdataBlock from provider
            var rawDataBlock =
                (RawDataBlock) RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));

            rawDataBlock.FileProperties.FullName = fileName;

            // The reader is constructed from the file name alone, and both Add calls below write
            // into the same rawDataBlock.
            var pxp = new PxyReader(fileName);

            // import
            pxp.AddBreaklines(iProject, rawDataBlock, importInformation);
            pxp.AddPointdata(iProject, rawDataBlock, importInformation);

            // The messages are logged only after both reads have finished, so log entries do not
            // interleave with the import steps.
            var messages = pxp.WarningMessages;
            for (var i = 0; i < messages.Length; i++)
            {
                var message = messages[i];
                importInformation.AddMessage(LogReportMessageType.logWarning, message, 0);
            }

            messages = pxp.ErrorMessages;
            for (var i = 0; i < messages.Length; i++)
            {
                var message = messages[i];
                importInformation.AddMessage(LogReportMessageType.logError, message, 0);
            }

            // This importer never asks the caller to recompute the project.
            needRecomputeProject = false;
            RaiseProgress(100, fileName);
            return rawDataBlock;
        }

        public string ImportTypeDescriptionFoundDuringCanImport => Description;

        public event ProgressEventHandler Progress
        {
            add { ProgressEvent += value; }
            remove { ProgressEvent -= value; }
        }

        public uint Rank => 0;

        public string ResultSummary => string.Empty;

        private void RaiseProgress(int progress, string description)
        {
            // CurrentEvent is mutated on every call, so a handler that keeps the args object will
            // later see the newer values.
            CurrentEvent.ProgressPercentage = progress;
            CurrentEvent.ProgressDescription = description;
            ProgressEvent?.Invoke(this, CurrentEvent);
        }

        public object Settings { get; set; }
    }
}
