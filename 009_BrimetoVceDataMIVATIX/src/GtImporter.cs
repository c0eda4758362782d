/*
 * Imports .gt and .vgp files into a project's raw data container. CanImport decides by file
 * extension alone and remembers a matching description. Import creates a RawDataBlock and hands it
 * to GtReader or VgpReader. It then copies their warnings and errors into importInformation and
 * raises Progress at 0 and 100 percent. The constructor subscribes a no-op handler, and DoProgress
 * reuses one shared ProgressEventArgs instance.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.Data.MIVATIX
{

    [ImportAttribute, Guid("CC77A00C-BDA1-47CC-BCCC-1749D62E906E")]
    public class GtImporter : IImporter
    {
        #region ProgressShift
        /// <summary>
        /// Does nothing; it is subscribed in the constructor so that Progress has a handler from
        /// the moment the object exists.
        /// </summary>
        static void ProgressShift(object sender, ProgressEventArgs e)
        {
        }
        #endregion
        #region IImporter Members

        public GtImporter()
        {
            Progress += new ProgressEventHandler(ProgressShift);
        }

        /// <summary>
        /// Only the extension is compared, lowercased, so "DATA.GT" matches; the file content is
        /// never read. On a match the description is set as a side effect; on false the previous
        /// description is kept.
        /// </summary>
        public bool CanImport(string FileName, IProject iProject)
        {
            if (Path.GetExtension(FileName).ToLower() == ".gt")
            {
                _sDescription = StrongTypedStringTable.GtFileDescription;
                return true;
            }
            else if (Path.GetExtension(FileName).ToLower() == ".vgp")
            {
                _sDescription = StrongTypedStringTable.VgpFileDescription;
                return true;
            }

            return false;
        }

        public string Description
        {
            get { return _sDescription; }
        }

        public IImportedFile Import(String fileName, IProject iProject,
            IImportInformation importInformation,
            Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs,
            out bool needRecomputeProject)
        {
            DoProgress(0, fileName);

            RawDataBlock rawdataBlock = null;
            string sExtension = "";
            var fileInfo = new FileInfo(fileName);
            // Extension includes the leading dot, for example "survey.vgp" gives ".vgp". Any other
            // extension still gets an empty block registered below, with no data and no messages.
            sExtension = fileInfo.Extension;

            // The block is added to the project's container before any reading, so it is returned
            // even if the reader adds nothing to it.
            rawdataBlock = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
            importInformation.AddFile(fileName);
            rawdataBlock.FileProperties.FullName = fileName;

            if (Progress != null)
            {
                // This raises the event with fresh arguments left at their defaults, unlike the
                // shared instance that DoProgress fills.
                Progress(this, new ProgressEventArgs());
            }

            string[] sWarnings = new string[0], sErrors = new string[0];
            int nWarningIndex = 0;
            if (sExtension.ToLower() == ".gt")
            {
                var gtreader = new GtReader(fileName);
                // Warnings are fetched right after construction, before any data is added, while
                // errors are fetched only after the Add calls.
                sWarnings = gtreader.WarningMessages;
                nWarningIndex = 0;

                gtreader.AddPointdata(iProject, rawdataBlock, importInformation);
                gtreader.AddBreaklines(iProject, rawdataBlock, importInformation);
                sErrors = gtreader.ErrorMessages;
            }
            else if (sExtension.ToLower() == ".vgp")
            {
                var vgpreader = new VgpReader(fileName);
                sWarnings = vgpreader.WarningMessages;
                nWarningIndex = 0;

                vgpreader.ImportData(iProject, rawdataBlock, this, importInformation);
                sErrors = vgpreader.ErrorMessages;
            }

            // nWarningIndex is 0 in every branch, so all collected warnings are logged, each with
            // 0u as its last argument.
            for (; nWarningIndex < sWarnings.Length; nWarningIndex++)
            {
                string sWarning = sWarnings[nWarningIndex];
                importInformation.AddMessage(LogReportMessageType.Warning, sWarning, 0u);
            }

            // Errors
            var nErrorIndex = 0;

            for (; nErrorIndex < sErrors.Length; nErrorIndex++)
            {
                string sError = sErrors[nErrorIndex];
                importInformation.AddMessage(LogReportMessageType.Error, sError, 0u);
            }

            // Every import reports that no project recompute is needed.
            needRecomputeProject = false;
            DoProgress(100, fileName);

            return rawdataBlock;
        }

        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return Description; }
        }

        public event ProgressEventHandler Progress;

        public uint Rank
        {
            get { return 0; }
        }

        /// <summary>
        /// The same _sprogressEvent object is overwritten on each call, so a handler that keeps a
        /// reference sees later values.
        /// </summary>
        void DoProgress(int progressPercentage, string description)
        {
            _sprogressEvent.ProgressPercentage = progressPercentage;
            _sprogressEvent.ProgressDescription = description;

            if (Progress != null)
            {
                Progress(this, _sprogressEvent);
            }
        }

        public string ResultSummary
        {
            get { return string.Empty; }
        }
        #endregion

        #region private members

        object _objSettings;

        string _sDescription = "";

        ProgressEventArgs _sprogressEvent = new ProgressEventArgs();
        #endregion

        #region IImporter Members


        /// <summary>
        /// The value is only stored and returned; nothing in Import reads it.
        /// </summary>
        public object Settings
        {
            get
            {
                return _objSettings;
            }
            set
            {
                _objSettings = value;
            }
        }
        #endregion
    }
}
