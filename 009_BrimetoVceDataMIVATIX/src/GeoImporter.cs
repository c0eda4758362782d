using System;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Data.Settings;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.UserInterfaces;
using System.IO;

namespace Brimeto.Vce.Data.MIVATIX
{
        /// <summary>
        /// MIVATIX Geo file importer
        /// </summary>
        [ImportAttribute]
        [System.Runtime.InteropServices.GuidAttribute("249E1895-D379-4095-B7BE-DB28C35F88AB")]
        public class GeoImporter : IImporter
        {
                public GeoImporter()
                {
                        Progress += StaticProgressHandler;
                }

                public bool CanImport(string FileName, IProject iProject)
                {
                        if (System.IO.Path.GetExtension(FileName).ToLower() == ".geo")
                        {
                                return true;
                        }
                        return false;
                }

                public string Description
                {
                        get { return StrongTypedStringTable.GeoFileDescription; }
                }

                /// <summary>
                /// Imports an MIVATIX Geo file.
                /// </summary>
                /// <param name="fileName">File name of MIVATIX point file that is to be imported</param>
                /// <param name="iProject"><see cref="IProject"/> COM interface of the project to which points are to be added.</param>
                /// <returns><see cref="IImportedFile"/> Interface</returns>
                public IImportedFile Import(string fileName, IProject iProject, IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
                {
                        RawDataBlock newRawDataBlock;
                        GeoReader byFile;
                        string[] newMessages;
                        int numMessages;

                        
                        OnProgress(0, fileName);

                        // -------  Create a RawDataBlock to hold points from the imported file.   ---------------
                        newRawDataBlock = (RawDataBlock)(RawDataContainer.ProvideRawDataContainer(iProject).Add(typeof(RawDataBlock)));
                        newRawDataBlock.FileProperties.FullName = fileName;
                        byFile = new GeoReader(fileName);
                        byFile.AddPointdata(iProject, newRawDataBlock, importInformation);
                        byFile.AddBreaklines(iProject, newRawDataBlock, importInformation);


                        OnProgress(70, fileName);
                        importInformation.AddFile(fileName);

                        // --- Add signal messages, infomational messages, warning messages first
                        newMessages = byFile.WarningMessages;      // Warning messages first
                        for (numMessages = 0; numMessages < newMessages.Length; numMessages++)
                        {
                                string message = newMessages[numMessages];
                                importInformation.AddMessage(LogReportMessageType.trmLRINFO, message, 0);
                        }
                        newMessages = byFile.ErrorMessages;
                        for (numMessages = 0; numMessages < newMessages.Length; numMessages++)
                        {
                                string message = newMessages[numMessages];
                                importInformation.AddMessage(LogReportMessageType.trmLRWARNLOW, message, 0);
                        }
                    needRecomputeProject = false;
                        OnProgress(100, fileName);
                        return newRawDataBlock;

                       
                }
                


                /// <summary>
                /// Description provided after the workspace has been examined by a call to
                /// <see cref="IImporter.CanImport"/> but before any data is actually imported. This
                /// description is intended to give the user information about what will get imported
                /// before they have to commit to a full import. An example might be the number of
                /// surfaces to import, or the number of wknchy files to import.
                /// </summary>
                public string ImportTypeDescriptionFoundDuringCanImport
                {
                        get { return Description; }
                }


        #region Progress event
                /// <summary>
                /// Fires as import progresses
                /// </summary>
                public event ProgressEventHandler Progress;

                static void StaticProgressHandler(object sender, ProgressEventArgs e) { }

                private ProgressEventArgs oProgressEventArgs = new ProgressEventArgs();

                private void OnProgress(int percentComplete, string description)
                {
                        oProgressEventArgs.ProgressPercentage = percentComplete;
                        oProgressEventArgs.ProgressDescription = description;

                        if (Progress != null)
                        {
                                Progress(this, oProgressEventArgs);
                        }
                }
        #endregion Progress event

                public uint Rank
                {
                        get { return 0; }
                }


                /// <summary>
                /// The description of the results of a successful import operation.
                /// </summary>
                public string ResultSummary
                {
                        get { return string.Empty; }
                }

                // An object provided by the caller via the Settings property to
                // store persistent values that may need to be displayed in the user interface.
                private object oImporterSettings;

                public object Settings
                {
                        get
                        {
                                return oImporterSettings;
                        }
                        set
                        {
                                oImporterSettings = value;
                        }
                }

        }

}
