/*
 * Loads and saves one project file as a single sequential binary stream, moving each section into
 * or out of the inherited ProjectDataContainer. Each section is handled by a new helper object
 * that is handed the shared reader or writer, so the order of the calls is the file layout, and a
 * read must visit sections in the same order a write produced them. ReadAll first checks the
 * stored version number. Files that are too old, too new, or old without compatibility mode end
 * the read early with a status and an InvalidVersionEvent. Old files read in compatibility mode
 * are backed up first and then take a legacy path for layers, groups and styles. The symbol-only
 * read and write cover just the leading sections of the stream, up to the symbol list, and use the
 * Sdn variants of the projection property calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;
using Brimeto.Solvarix.IFolderProvider;
using Brimeto.Solvarix.Storage.Core.Base;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Block;
using Brimeto.Solvarix.Storage.Core.Model.Construction;
using Brimeto.Solvarix.Storage.Core.Model.Dimension;
using Brimeto.Solvarix.Storage.Core.Model.Graphic;
using Brimeto.Solvarix.Storage.Core.Model.Group;
using Brimeto.Solvarix.Storage.Core.Model.Layer;
using Brimeto.Solvarix.Storage.Core.Model.Node;
using Brimeto.Solvarix.Storage.Core.Model.Styles;
using Brimeto.Solvarix.Storage.Core.Model.Symbol;
using Brimeto.Solvarix.Storage.Core.Model.Verify;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.PdnWorker
{
    /// <summary>
    /// ProjectDataContainer and ReadWriteFileStatus are not declared here and come from
    /// ProjectDataWorkerBase. Each instance is bound to one file path. Reads append to the
    /// container's lists with AddRange rather than replacing them, so any items already in the
    /// container are kept alongside the newly read ones. ReadWriteFileStatus moves through Pending,
    /// Properties, Symbols and later stages as sections are processed.
    /// </summary>
    public class PdnFileWorker : ProjectDataWorkerBase
    {
        /// <summary>
        /// Passed as the tag on every diagnostics message from this class, so its log lines can be
        /// grouped.
        /// </summary>
        private const string DiagnosticsTag = "[PdnFileWorker]";
        /// <summary>
        /// Used for progress and timing messages; every section logs the stream position before and
        /// after it runs, so a misaligned section shows up as an unexpected position.
        /// </summary>
        private readonly IDiagnostics.IDiagnostics _diagnostics;
        /// <summary>
        /// Supplies the BackupOldFormat folder for BackupFile and is passed to the data-files
        /// helper for both reading and writing.
        /// </summary>
        private readonly IFolderProvider.IFolderProvider _folderProvider;

        /// <summary>
        /// Set only by the read methods. ReadAll converts the raw header number and falls back to
        /// PdnVersion.Unknown if that conversion throws. ReadAllSymbols copies the value the reader
        /// reports instead.
        /// </summary>
        public PdnVersion PdnVersion { get; private set; }

        /// <summary>
        /// Fixed at construction; the constructor guarantees it is neither null nor empty.
        /// </summary>
        public string PdnPath { get; } 

        /// <summary>
        /// Only the path is validated: a null or empty pdnPath throws ArgumentException. The
        /// diagnostics and folder provider are stored without checks, but every read and write
        /// method dereferences _diagnostics, so both are needed in practice.
        /// </summary>
        public PdnFileWorker(IDiagnostics.IDiagnostics diagnostics,IFolderProvider.IFolderProvider folderProvider,string pdnPath)
        {
            _diagnostics = diagnostics;
            _folderProvider = folderProvider;
            if (string.IsNullOrEmpty(pdnPath))
            {
                throw new ArgumentException("pdnPath needs to be set");
            }
            PdnPath = pdnPath;
        }

        #region Events

        /// <summary>
        /// Raised by ReadAll in three cases: version older than supported, old but supported
        /// without compatibility mode, and newer than supported. In each case ReadWriteFileStatus
        /// is already set before the event fires, and ReadAll returns right after it.
        /// </summary>
        public event EventHandler<InvalidVersionType> InvalidVersionEvent;

        /// <summary>
        /// The null-conditional invoke means that with no subscribers the rejection only shows
        /// through ReadWriteFileStatus.
        /// </summary>
        protected virtual void OnInvalidVersionEvent(InvalidVersionType invalidVersion)
        {
            InvalidVersionEvent?.Invoke(this, invalidVersion);
        }

        /// <summary>
        /// Raised only at the very end of a complete ReadAll. A version rejection or a cancellation
        /// returns before this point, and ReadAllSymbols and the write methods never raise it, so
        /// subscribers cannot treat a missing event as proof of an error.
        /// </summary>
        public event EventHandler ReadAllFinishedEvent;

        /// <summary>
        /// Sends a fresh EventArgs instance with no payload; the loaded data is read from
        /// ProjectDataContainer.
        /// </summary>
        protected virtual void OnReadAllFinishedEvent()
        {
            ReadAllFinishedEvent?.Invoke(this, new EventArgs());
        }

        #endregion Events

        #region Read/Write
        
        /// <summary>
        /// Reads only the leading part of the stream: version, projection property, survey
        /// statistics, observation extras and the symbol list. It performs no version check, raises
        /// no event and leaves the status at Symbols instead of Finished. Its projection and
        /// survey-statistics calls differ from ReadAll's (the Sdn projection reader, and a flag of
        /// true), so it matches the layout written by WriteAllSymbols rather than WriteAll.
        /// </summary>
        public void ReadAllSymbols()
        {
            // The using block disposes the reader when the method ends, including when a section
            // helper throws partway through.
            using (var readStream = new PdnBinaryReader(PdnPath))
            {
                // Rewinds to the start so the version header is the first thing consumed; each
                // section read after it depends on the position left by the one before.
                readStream.Position = 0;
                ReadWriteFileStatus = ReadWriteFileStatusType.Pending;

                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Reading SdnVersion start; Position: {readStream.Position}", DiagnosticsLevel.Informational);
                // The returned number is ignored here; the reader keeps the version itself, and
                // the next line copies it from readStream.PdnVersion.
                readStream.ReadPdnVersion();
                PdnVersion = readStream.PdnVersion;
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading SdnVersion finish, Version: {readStream.PdnVersion}", DiagnosticsLevel.Informational);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading projection properties; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Properties;
                var pdnFileWorkerProj = new PdnFileWorkerProjectionProperty();
                // Uses the Sdn reader, which pairs with WriteSdnProjectionProperty in
                // WriteAllSymbols; ReadAll uses ReadProjectionProperty instead.
                ProjectDataContainer.ProjectionProperty = pdnFileWorkerProj.ReadSdnProjectionProperty(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading projection properties; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading survey statistics; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerSurveyStatics = new PdnFileWorkerSurveyStatics(_diagnostics);
                // The true flag differs from the false passed in ReadAll, so this call must stay
                // paired with the symbol-only layout.
                ProjectDataContainer.SurveyStaticProperty = fileWorkerSurveyStatics.ReadSurveyStatics(readStream, true);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading survey statistics; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading observation extras; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                // The single observation-extra property comes before the list in the stream, so
                // this must run before the list read below.
                var fileWorkerObservationExtra = new PdnFileWorkerObservationExtra();
                ProjectDataContainer.ObservationExtraPropertyModel = fileWorkerObservationExtra.ReadObsExtraProperty(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading observation extras; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading observation extra list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                // A second helper instance reads the list; the list is appended to the container,
                // not assigned.
                var fileWorkerObservationExtraList = new PdnFileWorkerObservationExtra();
                ProjectDataContainer.ObservationExtraPropertyModelList.AddRange(fileWorkerObservationExtraList.ReadObservationExtraPropertyList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading observation extra list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);



                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading symbol model list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Symbols;
                var pdnFileWorkerSymbols = new PdnFileWorkerSymbols(_diagnostics);
                // The symbol list is the last section this method reads; anything after it in the
                // file is left unread.
                ProjectDataContainer.SymbolModelList.AddRange(pdnFileWorkerSymbols.ReadSymbolModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading symbol model list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
            }
        }


        /// <summary>
        /// Reads every section into ProjectDataContainer in file order. Cancellation is checked
        /// only at a few points between groups of sections, and only the data-files read receives
        /// the token itself. An early return for cancellation or version rejection leaves the
        /// sections read so far in the container and the status at the last stage reached. The
        /// method contains no await, so it runs to completion before returning its task.
        /// </summary>
        public override async Task ReadAll(bool compatibilityMode = false, CancellationToken token = new CancellationToken())
        {
            using (var readStream = new PdnBinaryReader(PdnPath))
            {
                readStream.Position = 0;
                ReadWriteFileStatus = ReadWriteFileStatusType.Pending;

                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Reading PdnVersion start", DiagnosticsLevel.Informational);
                // The raw integer is kept because the version checks below compare it as a number,
                // whatever enum member it does or does not match.
                var pdnVersionValue = readStream.ReadPdnVersion();

                try
                {
                    // This only sets the public PdnVersion property. The comparisons further down
                    // use pdnVersionValue and the reader's own PdnVersion, not this property.
                    PdnVersion = (PdnVersion)Enum.ToObject(typeof(PdnVersion), pdnVersionValue);
                }
                catch
                {
                    PdnVersion = PdnVersion.Unknown;
                }

                // Logs the version the reader holds, which can differ from the property above when
                // the conversion fell back to Unknown.
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading PdnVersion finish, Version: {readStream.PdnVersion}", DiagnosticsLevel.Informational);

                //Check if The file version is valid
                if (pdnVersionValue < (int)PdnVersion.V3034)
                {
                    // Any number below V3034's value cannot be read at all: the status becomes
                    // InvalidVersion, VersionOlderThanSupported is raised, and nothing after the
                    // header is read.
                    ReadWriteFileStatus = ReadWriteFileStatusType.InvalidVersion;
                    OnInvalidVersionEvent(InvalidVersionType.VersionOlderThanSupported);
                    return;
                }

                // Checked before a possible backup copy, so a cancelled load does not copy the
                // file.
                if (token.IsCancellationRequested)
                {
                    return;
                }

                // Versions from V3034 up to but not including V4002 are old but readable.
                if (readStream.PdnVersion < PdnVersion.V4002)
                {
                    // Without compatibility mode the caller must approve an upgrade first: the
                    // status becomes UpgradeRequired, VersionOldButSupported is raised, and the
                    // read stops. With compatibility mode the original file is copied to the
                    // backup folder before reading continues. A failed backup does not stop the
                    // read.
                    if (!compatibilityMode)
                    {
                        ReadWriteFileStatus = ReadWriteFileStatusType.UpgradeRequired;
                        OnInvalidVersionEvent(InvalidVersionType.VersionOldButSupported);
                        return;
                    }
                    //Backup the file
                    BackupFile(readStream);
                }

                // A second cancellation point after the potentially slow backup copy.
                if (token.IsCancellationRequested)
                {
                    return;
                }


                // Anything newer than V4002 is rejected after the old-version handling. Only
                // exactly V4002, or an older version in compatibility mode, reaches the section
                // reads. For example, a file at exactly V4002 passes both checks and reads the
                // V4002 layout with no backup.
                if (readStream.PdnVersion > PdnVersion.V4002)
                {
                    ReadWriteFileStatus = ReadWriteFileStatusType.InvalidVersion;
                    OnInvalidVersionEvent(InvalidVersionType.VersionNewerThanSupported);
                    return;
                }

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading projection properties; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Properties;
                var pdnFileWorkerProj = new PdnFileWorkerProjectionProperty();
                // Uses the non-Sdn reader, which pairs with WriteProjectionProperty in WriteAll.
                ProjectDataContainer.ProjectionProperty = pdnFileWorkerProj.ReadProjectionProperty(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading projection properties; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading survey statistics; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerSurveyStatics = new PdnFileWorkerSurveyStatics(_diagnostics);
                // The false flag distinguishes the full layout from the symbol-only one.
                ProjectDataContainer.SurveyStaticProperty = fileWorkerSurveyStatics.ReadSurveyStatics(readStream, false);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading survey statistics; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading observation extras; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                // The same order as in ReadAllSymbols: the single property first, then the list.
                var fileWorkerObservationExtra = new PdnFileWorkerObservationExtra();
                ProjectDataContainer.ObservationExtraPropertyModel = fileWorkerObservationExtra.ReadObsExtraProperty(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading observation extras; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading observation extra list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerObservationExtraList = new PdnFileWorkerObservationExtra();
                ProjectDataContainer.ObservationExtraPropertyModelList.AddRange(fileWorkerObservationExtraList.ReadObservationExtraPropertyList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading observation extra list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);



                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading symbol model list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Symbols;
                var pdnFileWorkerSymbols = new PdnFileWorkerSymbols(_diagnostics);
                // The symbol list ends the leading block shared with the symbol-only layout; the
                // sections after it exist only in the full layout.
                ProjectDataContainer.SymbolModelList.AddRange(pdnFileWorkerSymbols.ReadSymbolModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading symbol model list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);



                if (token.IsCancellationRequested)
                {
                    return;
                }

                // Set once for the whole block, whichever branch below runs.
                ReadWriteFileStatus = ReadWriteFileStatusType.LayerStylesGroups;
                // Newer versions were already rejected, so this branch runs for exactly V4002 and
                // reads groups, layers and styles from the stream in that order. The else branch
                // serves older files read in compatibility mode.
                if (readStream.PdnVersion >= PdnVersion.V4002)
                {
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading group list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                    var pdnFileWorkerGroups = new PdnFileWorkerGroup();
                    ProjectDataContainer.GroupModelList.AddRange(pdnFileWorkerGroups.ReadGroupList(readStream));
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading group list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading layer list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                    var pdnFileWorkerLayers = new PdnFileWorkerLayer();
                    ProjectDataContainer.LayerModelList.AddRange(pdnFileWorkerLayers.ReadLayerModelList(readStream));
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading layer list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading styles list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                    var pdnFileWorkerStyles = new PdnFileWorkerStyle(_diagnostics);
                    ProjectDataContainer.StyleModelList.AddRange(pdnFileWorkerStyles.ReadStyleModelList(readStream));
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading styles list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                }
                else
                {

                    #region Layers 1.0

                    // For older files only the 1.0 layer list is present in the stream. It is kept
                    // in LayerModel10List because the generated layers and styles below are built
                    // from it, so this read must come first.
                    var pdnFileWorkerLayers = new PdnFileWorkerLayer();
                    ProjectDataContainer.LayerModel10List.AddRange(pdnFileWorkerLayers.ReadLayerModel10List(readStream));

                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Generating group list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                    var pdnFileWorkerGroups = new PdnFileWorkerGroup();
                    // GenerateGroupModelList receives no stream, so it produces groups without
                    // reading anything, and the position logged before and after it should match.
                    ProjectDataContainer.GroupModelList.AddRange(pdnFileWorkerGroups.GenerateGroupModelList());
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished generating group list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Generating layer list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                    // Converts the 1.0 layers already read into the current layer model, using the
                    // same helper instance that read them.
                    ProjectDataContainer.LayerModelList.AddRange(pdnFileWorkerLayers.GenerateLayerModelList(ProjectDataContainer.LayerModel10List));
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished generating layer list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                    #endregion Layers 1.0

                    #region Styles 1.0

                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Generating styles list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                    var pdnFileWorkerStyles = new PdnFileWorkerStyle(_diagnostics);
                    // Styles are also derived from the 1.0 layer list, because older files store
                    // no separate style list here.
                    ProjectDataContainer.StyleModelList.AddRange(pdnFileWorkerStyles.GenerateStyleModelList(ProjectDataContainer.LayerModel10List));
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished generating styles list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                    #endregion Styles 1.0
                }


                // Both branches leave the stream at the node list, so cancellation is checked here
                // before the remaining sections.
                if (token.IsCancellationRequested)
                {
                    return;
                }

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading node list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Nodes;
                var pdnFileWorkerNodes = new PdnFileWorkerNodes(_diagnostics);
                // The status moves to Nodes; nodes and verify objects are read under this stage.
                ProjectDataContainer.NodeList.AddRange(pdnFileWorkerNodes.ReadNodeModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading node list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading verify object list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerVerifyObject = new PdnFileWorkerVerifyObject();
                // Verify objects follow the nodes directly in the stream.
                ProjectDataContainer.VerifyObjectList.AddRange(pdnFileWorkerVerifyObject.ReadVerifyObjectList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading verify object list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                // Another cancellation point before the graphics and the long run of sections
                // after them.
                if (token.IsCancellationRequested)
                {
                    return;
                }

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading graphics list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Graphics;
                var pdnFileWorkerGraphics = new PdnFileWorkerGraphics();
                // The status moves to Graphics, and it stays there for every remaining section
                // until Finished.
                ProjectDataContainer.GraphicModelList.AddRange(pdnFileWorkerGraphics.ReadGraphicModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading graphics list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading construction list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerConstructions = new PdnFileWorkerConstructions(_diagnostics);
                // Construction models are appended to BaseConstructionModelList.
                ProjectDataContainer.BaseConstructionModelList.AddRange(pdnFileWorkerConstructions.ReadConstructionsModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading construction list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading calibration list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerCalibration = new PdnFileWorkerCalibration();
                // The calibration section yields one model, which replaces the container's current
                // value rather than appending.
                ProjectDataContainer.GnssCalibrationModel = pdnFileWorkerCalibration.ReadGnssCalibrationModel(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading calibration list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading point data; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerPointData = new PdnFileWorkerPointData();
                // Point data is likewise a single assigned value.
                ProjectDataContainer.PointData = pdnFileWorkerPointData.ReadPointData(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading point data; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading globals list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerGlobal = new PdnFileWorkerGlobal();
                // Globals are appended to GlobalList.
                ProjectDataContainer.GlobalList.AddRange(pdnFileWorkerGlobal.ReadGlobalList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading globals list; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading files; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerDataFiles = new PdnFileWorkerDataFiles(_diagnostics,_folderProvider);
                // This is the only section helper that receives the cancellation token and the
                // folder provider. The check after it is the last cancellation point; every later
                // section is read without interruption.
                ProjectDataContainer.MediaFileList.AddRange(pdnFileWorkerDataFiles.ReadDataFiles(readStream, token));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading files; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                if (token.IsCancellationRequested)
                {
                    return;
                }

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading MapBackgroundDir; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerMapBackground = new PdnFileWorkerMapBackground();
                // Each of the following sections is either a single assigned value or a list
                // appended to the container, in a fixed order that WriteAll reproduces.
                ProjectDataContainer.MapBackground = pdnFileWorkerMapBackground.ReadMapBackground(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading MapBackgroundDir; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading Blocks; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerBlocks = new PdnFileWorkerBlock();
                // Blocks are appended to BlockModelList.
                ProjectDataContainer.BlockModelList.AddRange(pdnFileWorkerBlocks.ReadBlockModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading Blocks; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading Wms; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerWms = new PdnFileWorkerWms();
                // The Wms model is read here, well after the survey statistics. On the write side,
                // however, WriteSurveyStatics is also given the Wms model.
                ProjectDataContainer.Wms = pdnFileWorkerWms.ReadWmsModel(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading Wms; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading Rtx settings; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerRtxSettings = new PdnFileWorkerRtxSettings();
                // Assigns the container's RtxSettings from this section.
                ProjectDataContainer.RtxSettings = pdnFileWorkerRtxSettings.ReadRtxSettings(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading Rtx settings; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading survey identification; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerSurveyIdentification = new PdnFileWorkerSurveyIdentification();
                // Assigns the container's SurveyIdentification from this section.
                ProjectDataContainer.SurveyIdentification = pdnFileWorkerSurveyIdentification.ReadSurveyIdentification(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading survey identification; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading rtcm online transformation; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerRtcmOnlineTransformation = new PdnFileWorkerRtcmOnlineTransformation();
                // Assigns the container's RtcmOnlineTransformation from this section.
                ProjectDataContainer.RtcmOnlineTransformation = pdnFileWorkerRtcmOnlineTransformation.ReadRtcmOnlineTransformation(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading rtcm online transformation; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading hexml file name; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerHeXmlFileName = new PdnFileWorkerHeXmlFileName();
                // Assigns the container's HeXmlFileName from this section.
                ProjectDataContainer.HeXmlFileName = pdnFileWorkerHeXmlFileName.ReadHeXmlFileName(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading hexml file name; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading ResidualDistributionType; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerResidualDistributionType = new PdnFileWorkerResidualDistributionType();
                // Assigns the container's ResidualDistributionType from this section.
                ProjectDataContainer.ResidualDistributionType = pdnFileWorkerResidualDistributionType.ReadResidualDistributionType(readStream);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading ResidualDistributionType; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Reading dimensions; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerDimension = new PdnFileWorkerDimension();
                // Dimensions are the final section of the full layout.
                ProjectDataContainer.DimensionModelList.AddRange(pdnFileWorkerDimension.ReadDimensionModelList(readStream));
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished reading dimensions; Position: {readStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                // Finished is set only on this complete path, and the finished event follows it
                // directly, so subscribers see the final status.
                ReadWriteFileStatus = ReadWriteFileStatusType.Finished;
                OnReadAllFinishedEvent();
            }
        }


        /// <summary>
        /// Writes the same leading sections that ReadAllSymbols reads, using the Sdn projection
        /// writer, and stops after the symbol list. The status is left at Symbols, and no event is
        /// raised.
        /// </summary>
        public void WriteAllSymbols()
        {
            // The using block disposes the writer even if a section helper throws.
            using (var writeStream = new PdnBinaryWriter(PdnPath))
            {
                // Starts at the beginning so the version header is the first thing in the stream.
                writeStream.Position = 0;
                ReadWriteFileStatus = ReadWriteFileStatusType.Pending;

                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Writing SdnVersion start", DiagnosticsLevel.Informational);
                // No version is passed in; the writer decides which version it writes, and the log
                // reads it back from writeStream.PdnVersion.
                writeStream.WritePdnVersion();
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing SdnVersion finish, Version: {writeStream.PdnVersion}", DiagnosticsLevel.Informational);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Write projection properties; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Properties;
                var pdnFileWorkerProj = new PdnFileWorkerProjectionProperty();
                // Pairs with ReadSdnProjectionProperty; swapping it for the non-Sdn writer would
                // break ReadAllSymbols on the result.
                pdnFileWorkerProj.WriteSdnProjectionProperty(writeStream, ProjectDataContainer.ProjectionProperty);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing projection properties; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing survey statistics; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerSurveyStatics = new PdnFileWorkerSurveyStatics(_diagnostics);
                // The Wms model is passed along with the survey statistics, so the container's Wms
                // value at write time affects this section.
                pdnFileWorkerSurveyStatics.WriteSurveyStatics(writeStream, ProjectDataContainer.SurveyStaticProperty, ProjectDataContainer.Wms);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing survey statistics; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing observation extras; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerObservationExtra = new PdnFileWorkerObservationExtra();
                // The single observation-extra property is written before the list, matching the
                // read order.
                fileWorkerObservationExtra.WriteObsExtraProperty(writeStream, ProjectDataContainer.ObservationExtraPropertyModel);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing observation extras; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing observation extra list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerObservationExtraList = new PdnFileWorkerObservationExtra();
                fileWorkerObservationExtraList.WriteObservationExtraPropertyList(writeStream, ProjectDataContainer.ObservationExtraPropertyModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing observation extra list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);



                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing symbol model list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Symbols;
                var pdnFileWorkerSymbols = new PdnFileWorkerSymbols(_diagnostics);
                // The last section of the symbol-only layout.
                pdnFileWorkerSymbols.WriteSymbolModelList(writeStream, ProjectDataContainer.SymbolModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing symbol model list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
            }
        }

        /// <summary>
        /// Writes every section in the order ReadAll reads them. It always writes groups, layers
        /// and styles directly, as in ReadAll's branch for V4002. LayerModel10List is never
        /// written, so an older file loaded in compatibility mode is saved with the generated
        /// groups, layers and styles. It takes no cancellation token and raises no event.
        /// </summary>
        public void WriteAll()
        {
            using (var writeStream = new PdnBinaryWriter(PdnPath))
            {
                writeStream.Position = 0;
                ReadWriteFileStatus = ReadWriteFileStatusType.Pending;

                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Write PdnVersion start", DiagnosticsLevel.Informational);
                // The header version comes from the writer, not from the PdnVersion property that
                // the last read set.
                writeStream.WritePdnVersion();
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing PdnVersion finish, Version: {writeStream.PdnVersion}", DiagnosticsLevel.Informational);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing projection properties; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Properties;
                var pdnFileWorkerProj = new PdnFileWorkerProjectionProperty();
                // Uses the non-Sdn writer, which ReadAll's ReadProjectionProperty expects.
                pdnFileWorkerProj.WriteProjectionProperty(writeStream, ProjectDataContainer.ProjectionProperty);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing projection properties; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing survey statistics; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerSurveyStatics = new PdnFileWorkerSurveyStatics(_diagnostics);
                // Wms again travels with the survey statistics, as in the symbol-only write.
                pdnFileWorkerSurveyStatics.WriteSurveyStatics(writeStream, ProjectDataContainer.SurveyStaticProperty, ProjectDataContainer.Wms);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing survey statistics; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing observation extras; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerObservationExtra = new PdnFileWorkerObservationExtra();
                // The single property precedes the list, as ReadAll expects.
                fileWorkerObservationExtra.WriteObsExtraProperty(writeStream, ProjectDataContainer.ObservationExtraPropertyModel);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing observation extras; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing observation extra list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var fileWorkerObservationExtraList = new PdnFileWorkerObservationExtra();
                fileWorkerObservationExtraList.WriteObservationExtraPropertyList(writeStream, ProjectDataContainer.ObservationExtraPropertyModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing observation extra list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);



                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing symbol model list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Symbols;
                var pdnFileWorkerSymbols = new PdnFileWorkerSymbols(_diagnostics);
                // Everything up to this point matches the full layout's leading block; the
                // remaining sections exist only in this method.
                pdnFileWorkerSymbols.WriteSymbolModelList(writeStream, ProjectDataContainer.SymbolModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing symbol model list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                // No version branch exists on write; the status covers groups, layers and styles
                // together.
                ReadWriteFileStatus = ReadWriteFileStatusType.LayerStylesGroups;

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing group list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerGroups = new PdnFileWorkerGroup();
                // Groups first, then layers, then styles: the order ReadAll's V4002 branch reads
                // them.
                pdnFileWorkerGroups.WriteGroupList(writeStream, ProjectDataContainer.GroupModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing group list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing layer list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerLayers = new PdnFileWorkerLayer();
                pdnFileWorkerLayers.WriteLayerModelList(writeStream, ProjectDataContainer.LayerModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing layer list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing styles list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerStyles = new PdnFileWorkerStyle(_diagnostics);
                pdnFileWorkerStyles.WriteStyleModelList(writeStream, ProjectDataContainer.StyleModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing styles list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing node list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Nodes;
                var pdnFileWorkerNodes = new PdnFileWorkerNodes(_diagnostics);
                // The status moves to Nodes, and the verify objects follow.
                pdnFileWorkerNodes.WriteNodeModelList(writeStream, ProjectDataContainer.NodeList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing node list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing verify object list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerVerifyObject = new PdnFileWorkerVerifyObject();
                pdnFileWorkerVerifyObject.WriteVerifyObjectList(writeStream, ProjectDataContainer.VerifyObjectList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing verify object list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing graphics list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                ReadWriteFileStatus = ReadWriteFileStatusType.Graphics;
                var pdnFileWorkerGraphics = new PdnFileWorkerGraphics();
                // The status moves to Graphics and stays there until Finished.
                pdnFileWorkerGraphics.WriteGraphicModelList(writeStream, ProjectDataContainer.GraphicModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing graphics list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing construction list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerConstructions = new PdnFileWorkerConstructions(_diagnostics);
                // Constructions come after graphics, matching the read order.
                pdnFileWorkerConstructions.WriteConstructionModelList(writeStream, ProjectDataContainer.BaseConstructionModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing construction list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing calibration list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerCalibration = new PdnFileWorkerCalibration();
                // Writes the single calibration model held by the container.
                pdnFileWorkerCalibration.WriteGnssCalibrationModel(writeStream, ProjectDataContainer.GnssCalibrationModel);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing calibration list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing point data; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerPointData = new PdnFileWorkerPointData();
                // Writes the single point-data value.
                pdnFileWorkerPointData.WritePointData(writeStream, ProjectDataContainer.PointData);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing point data; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing globals list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerGlobal = new PdnFileWorkerGlobal();
                // Globals precede the data files, as in ReadAll.
                pdnFileWorkerGlobal.WriteGlobalList(writeStream, ProjectDataContainer.GlobalList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing globals list; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing files; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerDataFiles = new PdnFileWorkerDataFiles(_diagnostics,_folderProvider);
                // The data-files helper receives the folder provider here as well, but no
                // cancellation token.
                pdnFileWorkerDataFiles.WriteDataFiles(writeStream, ProjectDataContainer.MediaFileList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing files; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing MapBackgroundDir; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerMapBackground = new PdnFileWorkerMapBackground();
                // The sections from here to the end mirror ReadAll's final run one for one;
                // reordering any pair would misalign every later read.
                pdnFileWorkerMapBackground.WriteMapBackground(writeStream, ProjectDataContainer.MapBackground);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing MapBackgroundDir; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing Blocks; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerBlocks = new PdnFileWorkerBlock();
                // Blocks follow the map background, matching the read order.
                pdnFileWorkerBlocks.WriteBlockModelList(writeStream, ProjectDataContainer.BlockModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing Blocks; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing Wms; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerWms = new PdnFileWorkerWms();
                // Writes the Wms model in its own section here, in addition to passing it to the
                // survey statistics writer earlier.
                pdnFileWorkerWms.WriteWmsModel(writeStream, ProjectDataContainer.Wms);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing Wms; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing Rtx settings; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerRtxSettings = new PdnFileWorkerRtxSettings();
                // Writes the Rtx settings section.
                pdnFileWorkerRtxSettings.WriteRtxSettings(writeStream, ProjectDataContainer.RtxSettings);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing Rtx settings; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing survey identification; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerSurveyIdentification = new PdnFileWorkerSurveyIdentification();
                // Writes the survey identification section.
                pdnFileWorkerSurveyIdentification.WriteSurveyIdentification(writeStream, ProjectDataContainer.SurveyIdentification);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing survey identification; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing rtcm online transformation; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerRtcmOnlineTransformation = new PdnFileWorkerRtcmOnlineTransformation();
                // Writes the RTCM online transformation section.
                pdnFileWorkerRtcmOnlineTransformation.WriteRtcmOnlineTransformation(writeStream, ProjectDataContainer.RtcmOnlineTransformation);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing rtcm online transformation; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing hexml file name; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerHeXmlFileName = new PdnFileWorkerHeXmlFileName();
                // Writes the HeXml file name section.
                pdnFileWorkerHeXmlFileName.WriteHeXmlFileName(writeStream, ProjectDataContainer.HeXmlFileName);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing hexml file name; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);


                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing ResidualDistributionType; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerResidualDistributionType = new PdnFileWorkerResidualDistributionType();
                // Writes the residual distribution type section.
                pdnFileWorkerResidualDistributionType.WriteResidualDistributionType(writeStream, ProjectDataContainer.ResidualDistributionType);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing ResidualDistributionType; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Writing dimensions; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);
                var pdnFileWorkerDimension = new PdnFileWorkerDimension();
                // Dimensions close the file, as ReadAll expects.
                pdnFileWorkerDimension.WriteDimensionModelList(writeStream, ProjectDataContainer.DimensionModelList);
                _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Finished writing dimensions; Position: {writeStream.Position}", DiagnosticsLevel.PerformanceMeasurement);

                // Set only after every section has been written; if a helper throws, the status
                // stays at the stage it had reached.
                ReadWriteFileStatus = ReadWriteFileStatusType.Finished;
            }
        }
        #endregion
        #region Private Methods

        /// <summary>
        /// Copies the file being read into the folder provider's BackupOldFormat folder, adding the
        /// numeric version as an extra extension. For example, a file named survey.pdn with version
        /// number N is copied as survey.pdn.N. Any exception is caught and logged, so ReadAll
        /// continues loading even when no backup was made.
        /// </summary>
        private void BackupFile(PdnBinaryReader readStream)
        {
            try
            {
                // GetFileName yields an empty string when the path ends in a directory separator.
                // The throw that follows sends that case into the catch block, where it is logged
                // like any other backup failure.
                var shortFileName = Path.GetFileName(readStream.PdnPath);
                if (string.IsNullOrEmpty(shortFileName))
                {
                    throw new InvalidDataException();
                }
                // The suffix is the reader's version cast to its integer value, so backups of
                // different versions of the same file sit side by side.
                var backupFilePath = Path.Combine(
                    _folderProvider.BackupOldFormat,
                    $"{shortFileName}.{(int)readStream.PdnVersion}");
                // The overwrite flag replaces an existing backup with the same name and version,
                // so loading the same old file again refreshes its backup instead of failing.
                File.Copy(readStream.PdnPath, backupFilePath, true);
            }
            catch (Exception ex)
            {
                // Two entries are logged at Informational level: a tagged summary line, then the
                // exception itself with an empty message.
                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Backup failed",DiagnosticsLevel.Informational);
                _diagnostics.CommonDiagnostics(ex, "",DiagnosticsLevel.Informational);
            }
        }

        #endregion Private Methods

        
    }
}
