/*
 * Reads a .sos file into the project as a new raw data block, adding its points first and then its
 * breaklines through SosReader. The reader's warnings and errors are copied into the import log.
 * CanImport has to run before Description is read, because that is the only place the description
 * gets set. Progress is reported at 0% and 100% through one reused event-args object.
 */
using System;
using System.IO;
using Brimeto.GIS.Exchange3;
using Brimeto.GIS.Exchange3.Exception;
using Brimeto.SDK.Core.UnitSystem;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Data;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Surface.Constraints;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction;
using Brimeto.Vce.Data.ForeignCad.Label;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.KOF;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Surface;
using System.Runtime.InteropServices;
using Brimeto.Vce.Interfaces.Client;
using Breakline = Brimeto.Vce.Data.Construction.Breakline;
using BreaklinePoint = Brimeto.Sdk.RawData.BreaklinePoint;
using RawDataContainer = Brimeto.Vce.Data.RawData.RawDataContainer;

namespace Brimeto.Vce.Data.MIVATIX


{
    [Brimeto.Vce.Data.Interfaces.Import]
    [Guid("A1151E82-009C-40B8-BE12-C3BF4DAEE4EA")]
    public class SosImporter : IImporter
    {
        private object _settings;
        string _importDescriptionFoundInCanImport = "";
        /// <summary>
        /// One instance is shared by every progress report, so a handler that keeps it will see its
        /// values change on the next report.
        /// </summary>
        ProgressEventArgs _evtArgs = new Brimeto.Vce.Data.Interfaces.ProgressEventArgs();
        
        /// <summary>
        /// Subscribing an empty handler keeps Progress from being null, which matters because
        /// Import raises it directly without a null check.
        /// </summary>
        public SosImporter ()
        {
            // Need to be able to connect to a Progres event even in MIVATIX
            Progress += NoAction;
        }

        private static void NoAction(object sender, ProgressEventArgs e)
        {
        }
        
        /// <summary>
        /// The comparison ignores case, so "DATA.SOS" is accepted as well; a path with no extension
        /// gives an empty string and returns false.
        /// </summary>
        public bool CanImport(string FileName, Brimeto.Vce.Interfaces.Client.IProject iProject)
        {
            if (Path.GetExtension(FileName).ToLower() == ".sos")
            {
                // This is a side effect: the description stays empty until a call here returns
                // true, and it is not cleared when a later call returns false.
                _importDescriptionFoundInCanImport = Brimeto.Vce.Data.MIVATIX.StrongTypedStringTable.SosFileDescription;
                return true ;
            }
            
            return false ;
        }
        
        public string Description
        {
            get { return _importDescriptionFoundInCanImport; }
        }


        public Brimeto.Vce.Data.Interfaces.IImportedFile Import(string fileName, Brimeto.Vce.Interfaces.Client.IProject iProject, IImportInformation importInformation, Brimeto.Vce.Coordinates.CoordinateSystemDefinition.ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            InvokeProgessEvent(0, fileName);

            // The block is added to the project before the extension is checked, so a non-.sos
            // name still leaves an empty block in the project, which is also returned.
            var csvFile = (RawDataBlock)RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock));
            Progress(this, new ProgressEventArgs());
            csvFile.FileProperties.FullName = fileName;
            FileInfo f = new FileInfo(fileName);
            
            if (f.Extension.ToLower() == ".sos")
            {
                importInformation.AddFile(fileName);

                // Points are added before breaklines, and both calls share the same project, block
                // and import log.
                SosReader csvParser = new SosReader(fileName);
                
                csvParser.AddPointdata(iProject, csvFile, importInformation);
                csvParser.AddBreaklines(iProject, csvFile, importInformation);
                var warningArray = csvParser.WarningMessages;
                for (int i = 0; i < warningArray.Length; i++)
                {
                    string warnMsg = warningArray[i];
                    // Every message is logged with 0 as its last argument; errors follow in a
                    // second loop once all warnings are in.
                    importInformation.AddMessage(LogReportMessageType.Warning, warnMsg, 0);
                }
                warningArray = csvParser.ErrorMessages;
                for (int i = 0; i < warningArray.Length; i++)
                {
                    string warnMsg = warningArray[i];
                    importInformation.AddMessage(LogReportMessageType.Error, warnMsg, 0);
                }
            }
            
            // Always false, so the host is never asked to recompute the project after this import.
            needRecomputeProject = false;

            InvokeProgessEvent(100, fileName);

            return csvFile;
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
        /// Writes the new percentage and description into the shared args before raising the event;
        /// the null check guards the case where every handler has been removed.
        /// </summary>
        void InvokeProgessEvent(int percent, string description)
        {
            _evtArgs.ProgressPercentage = percent;
            _evtArgs.ProgressDescription = description;
            if (Progress != null)
                Progress(this, _evtArgs);
        }

        public string ResultSummary
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Stores whatever object it is given, with no type check.
        /// </summary>
        public object Settings
        {
            get
            {
                return _settings;
            }
            set
            {
                _settings = value;
            }
        }
    }
}
