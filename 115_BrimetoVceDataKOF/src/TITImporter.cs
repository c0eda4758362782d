/*
 * Imports road alignment data from .gdd files and the matching .nyf files, either as a pair or as
 * a lone .nyf. CanImport records the file type by extension, and Rank then reports it. The
 * multi-file Import calls AnalyzeVerticalMatch to choose one .gdd file (horizontal) and one .nyf
 * file (vertical). It creates a profile view and fills it through TitReader and then NylReader.
 * The chosen .nyf is flagged SkipImport so it is not imported again on its own, and reader
 * messages and progress are passed on to the host.
 */
using System;
using System.Collections.Generic;

using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Sdk.UserInterfaces;


using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using System.Runtime.InteropServices;
using Brimeto.Sdk.Alignment;
using System.IO;

using Brimeto.Vce.Interfaces.Manager;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;

using Brimeto.Vce.Data.RawData;
namespace Brimeto.Vce.Data.KOF
{
    /// <summary>
    /// Importer registered through the attribute and GUID; only the multi-file Import path does
    /// work, while the single-file Import and ResultSummary throw NotSupportedException.
    /// </summary>
    [ImportAttribute]
    [Guid("4CB52BB2-A686-4384-BC99-9F29960D8F7D")]
    public class TITImporter : IImporter, IImporterMultiFiles
    {

        /// <summary>
        /// Set by each CanImport call and read by Rank, so Rank reflects the most recently checked
        /// file and is Unknown after a rejected one.
        /// </summary>
        private TITFileType filetype;
        /// <summary>
        /// One shared args object is reused for every report, so handlers see the same instance
        /// with its fields overwritten between calls.
        /// </summary>
        private ProgressEventArgs m_progressargs = new ProgressEventArgs();
        /// <summary>
        /// Fixed by the first Import call on this instance and never reset, so later calls with
        /// fewer files keep the original batch size.
        /// </summary>
        private int totalNumberOfFiles = 0;

        public TITImporter() : base()
        {
            // Subscribing the empty handler means Progress always has at least one subscriber for
            // the lifetime of the instance.
            this.Progress += new Brimeto.Vce.Data.Interfaces.ProgressEventHandler(OnProgress);
        }


        #region Delegates and events

        private static void OnProgress(Object sender, Brimeto.Vce.Data.Interfaces.ProgressEventArgs e)
        {
        }

        #endregion


        #region IImporter Members

        public UInt32 Rank
        {
            // Casts the enum value straight to the rank, so the rank follows the type found by the
            // preceding CanImport.
            get { return ((UInt32)(this.filetype)); }
        }

        public bool CanImport(string FileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            // Reset first so a rejected file leaves Rank at Unknown rather than the previous
            // file's type.
            this.filetype = TITFileType.Unknown;
            // Lower-casing the extension makes ".GDD" match too; a name with no extension gives an
            // empty extension and is rejected.
            if (Path.GetExtension(FileName).ToLower() == (".gdd"))
            {
                this.filetype = TITFileType.TIT;
                return true;
            }
            else if (Path.GetExtension(FileName).ToLower() == (".nyf"))
            {
                this.filetype = TITFileType.NYL;
                return true;
            }
            else
            {
                return false;
            }
        }


        public string Description
        {
            get { return (StringTable.TitFileDescription); }
        }


        #region  Progress

        public event Brimeto.Vce.Data.Interfaces.ProgressEventHandler Progress;

        void OnProgressCallBackHandler(int ProgressPercentage, string message)
        {
            // Fills the shared args and raises Progress only when a handler is attached.
            this.m_progressargs.ProgressPercentage = ProgressPercentage;
            this.m_progressargs.ProgressDescription = message;
            if (Progress != null)
            {
                Progress(this, m_progressargs);
            }
        }
        #endregion  Progress


        public IImportedFile Import(IImportFileInfo[] files, IProject iProject,
            IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            // With three files on the first call, the total stays 3, so a later call with two
            // files will not take the two-file shortcut in AnalyzeVerticalMatch.
            if (this.totalNumberOfFiles == 0)
                this.totalNumberOfFiles = files.Length;

            List<string> paths = new List<string>();
            List<bool> skips = new List<bool>();
            foreach (IImportFileInfo f in files)
            {
                // Paths are lower-cased, so fileToRead, fileToSkip and every name derived from
                // them are lower case, and base-name matching is case-insensitive.
                paths.Add(f.Path.ToLower());
                skips.Add(f.SkipImport);
            }

            string fileToRead = "";
            string fileToSkip = "";
            //This will compare the fileName Paths against the filenameSkips
            int index;
            // Yields the .gdd path (or empty), the .nyf path (or empty) and the position of that
            // .nyf in files, which matches because paths were added in the same order.
            TITImporter.AnalyzeVerticalMatch(paths.ToArray(), skips, totalNumberOfFiles, out fileToRead, out fileToSkip, out index);


            // This raw data block is the return value in every branch and is named after the first
            // file, with its original casing.
            RawDataBlock rdb = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
            rdb.FileProperties.FullName = files[0].Path;


            // A chosen .gdd takes priority. A .nyf without a .gdd is handled by the next branch,
            // and if neither is found the empty block is returned.
            if (Path.GetExtension(fileToRead).ToLower() == (".gdd")) // TIT Reader
            {
                OnProgressCallBackHandler(0, fileToRead);
                // The profile view is created first so TitReader can fill it and its serial number
                // can be linked to the raw data block.
                ProfileView profileView = (ProfileView)iProject.GetMemberContainer(MandatoryContainers.ProfileViews).Add(typeof(ProfileView).GUID);
                rdb.RelatedObjects.Add(profileView.SerialNumber);

                importInformation.AddFile(fileToRead);
                TitReader titReader = new TitReader(fileToRead, profileView);
                // Reader messages are logged with serial 0, so they are not tied to the new
                // profile view.
                foreach (string mess in titReader.WarningMessages)
                {
                    importInformation.AddMessage(
                        LogReportMessageType.Warning,
                        mess, 0);
                }
                foreach (string mess in titReader.ErrorMessages)
                {
                    importInformation.AddMessage(
                        LogReportMessageType.Error,
                        mess, 0);
                }

                string message = "";
                if (Path.GetExtension(fileToRead).ToLower() == (".gdd"))
                {
                    // Builds the tail of the summary line, naming both files when a vertical .nyf
                    // was paired and noting its absence otherwise.
                    if (Path.GetExtension(fileToSkip).ToLower() == ".nyf")
                    {
                        FileInfo info = new FileInfo(fileToRead);
                        FileInfo infoSkip = new FileInfo(fileToSkip);
                        message = " using " + info.Name.ToUpper() + " and " + infoSkip.Name.ToUpper();
                    }
                    else
                    {
                        FileInfo info = new FileInfo(fileToRead);
                        message = " without vertical alignment " + info.Name.ToUpper() + "";
                    }
                }
                importInformation.AddMessage(LogReportMessageType.Info,
                    StringTable.TitImporterMsg5 + profileView.HorizontalAlignment.Name + message,
                    profileView.SerialNumber);
                if (Path.GetExtension(fileToSkip).ToLower() == ".nyf")
                {

                    // NylReader adds vertical data to the profile view TitReader just filled, so
                    // the pair ends up in one alignment.
                    NylReader nylReader = new NylReader(fileToSkip, profileView, rdb);
                    foreach (string mess in nylReader.WarningMessages)
                    {
                        importInformation.AddMessage(
                            LogReportMessageType.Warning,
                            mess, 0);
                    }
                    foreach (string mess in nylReader.ErrorMessages)
                    {
                        importInformation.AddMessage(
                            LogReportMessageType.Error,
                            mess, 0);
                    }
                    files[index].SkipImport = true; // Will not import this file into the project

                    // A second raw data block records the .nyf source and is linked to the serial
                    // number NylReader reports, not to the profile view.
                    RawDataBlock nylRawDataBlock = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
                    nylRawDataBlock.FileProperties.FullName = fileToSkip;
                    uint nylDataSerialNumber = nylReader.SerialNumber;
                    nylRawDataBlock.RelatedObjects.Add(nylDataSerialNumber);
                    importInformation.AddFile(fileToSkip.ToUpper());
                }
                OnProgressCallBackHandler(100, fileToRead); // 100% done
            }
            else if (Path.GetExtension(fileToSkip).ToLower() == (".nyf"))
            {
                // NYL files that represent horz alignments
                OnProgressCallBackHandler(0, fileToSkip);

                // This branch is reached only when files[0] is a .nyf, because a .nyf found later
                // is kept only when a .gdd is first; so index here is 0.
                ProfileView profileView;
                FileInfo info;
                {
                    // Create a new alignment
                    profileView = (ProfileView)iProject.GetMemberContainer(MandatoryContainers.ProfileViews).Add(typeof(ProfileView).GUID);
                    info = new FileInfo(fileToSkip);
                    // Removes the extension text from the file name, e.g. "c:\data\road7.nyf"
                    // gives the alignment name "road7".
                    string newName = info.Name.Replace(info.Extension, "");
                    profileView.HorizontalAlignment.Name = newName;
                    rdb.RelatedObjects.Add(profileView.SerialNumber);
                    importInformation.AddFile(fileToSkip);
                }

                // Create the Vertical data
                NylReader nylReader = new NylReader(fileToSkip, profileView, rdb);
                foreach (string mess in nylReader.WarningMessages)
                {
                    importInformation.AddMessage(
                        LogReportMessageType.Warning,
                        mess, 0);
                }
                foreach (string mess in nylReader.ErrorMessages)
                {
                    importInformation.AddMessage(
                        LogReportMessageType.Error,
                        mess, 0);
                }
                // Index 0 here, so the leading .nyf is flagged and the host will not import it
                // again.
                files[index].SkipImport = true; // Will not import this file into the project


                string message = "";
                if (Path.GetExtension(fileToSkip).ToLower() == (".nyf"))
                {
                    message = " using " +  info.Name.ToUpper() + "";
                }
                importInformation.AddMessage(LogReportMessageType.Info,
                    StringTable.TitImporterMsg5 + profileView.HorizontalAlignment.Name + message,
                    profileView.SerialNumber);
                OnProgressCallBackHandler(100, fileToSkip); // 100% done

            }

            // Always false, so the host is never asked to recompute the project after this import.
            needRecomputeProject = false;
            return (rdb);
        }

        
 
        /// <summary>
        /// Method that does some file analying of the existing paths and the the files that should be skipped
        /// </summary>
        public static void AnalyzeVerticalMatch(
            string[] files, List<bool> skip,int totalNumberOfFiles, 
            out string fileHorz, out string fileVert,out int index)
        {

            // Fills a missing skip list with false so skip[count] below can be indexed for every
            // file.
            if (skip.Count == 0)
            {
                foreach (string file in files)
                {
                    skip.Add(false);
                }
            }
            string FileNameWithoutExtension = "";
            fileHorz = "";
            fileVert = "";
            // Stays -1 when no .nyf is chosen, so callers must check fileVert before using index.
            index = -1;

            // Shortcut for a batch of exactly two files, .gdd first and .nyf second, paired
            // without comparing base names.
            if (files.Length == 2 && totalNumberOfFiles == 2)
            {
                if (Path.GetExtension(files[0]).ToLower() == (".gdd"))
                {
                    // look for the vert in the other file
                    if (Path.GetExtension(files[1]).ToLower() == (".nyf"))
                    {
                        fileHorz = files[0];
                        fileVert = files[1];
                        index = 1;
                        return;
                    }
                }
            }

            // Find nyfs that represent the horizontal
            if (Path.GetExtension(files[0]).ToLower() == (".nyf"))
            {
                // A leading .nyf is returned as a vertical with no horizontal file; a files array
                // with no entries would throw an IndexOutOfRangeException at this point.
                fileVert = files[0];
                index = 0;
                return;
            }

            // Starts at -1 so the first increment gives 0, letting count index both files and skip
            // in step.
            int count = -1;
            foreach (string file in files)
            {
                count++;
                if (count == 0)
                {
                    // Only a leading .gdd supplies the base name, so if the first file is anything
                    // else no .nyf can be matched and both outputs stay empty apart from index -1.
                    if (Path.GetExtension(files[0]).ToLower() == ".gdd")
                    {
                        FileInfo horzInfo = new FileInfo(file);
                        FileNameWithoutExtension = horzInfo.Name.Replace(horzInfo.Extension, "");
                        fileHorz = files[0];
                    }
                    continue;
                }

                FileInfo fileInfo = new FileInfo(file);
                if (fileInfo.Extension.ToLower() == ".nyf")
                {
                    // Skipped .nyf files are passed over, so one that an earlier call already
                    // flagged cannot be paired again.
                    if (FileNameWithoutExtension != "" && !skip[count])
                    {
                        string fileNameWithoutExtension = fileInfo.Name.Replace(fileInfo.Extension, "");
                        // Example: ["road1.gdd", "road2.gdd", "road1.nyf"] gives base "road1";
                        // road2.gdd is ignored and road1.nyf matches at count 2, so index is 2.
                        if (FileNameWithoutExtension == fileNameWithoutExtension)
                        {
                            fileVert = files[count];
                            index = count;
                            return;
                        }
                    }
                }
            }

        }




        public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            // Only the multi-file Import overload is supported.
            throw new NotSupportedException();
        }



        public string ImportTypeDescriptionFoundDuringCanImport
        {
            // Returns the same text as Description whichever file type CanImport detected.
            get { return (this.Description); }
        }

        public string ResultSummary
        {
            get { throw new NotSupportedException(); }
        }

        public object Settings
        {
            // The importer exposes no settings, and values assigned are discarded.
            get { return null; }
            set { }
        }

        #endregion

    }
}
