/*
 * Exports the alignment profile views in a selection to a ".sim" file through a FileWriter,
 * optionally adding ground profile and cross-section data taken from one chosen surface.
 * ValidateData checks a SimaExportInputData against the selection and the surface and reports
 * Success, Warning or HardError. Export passes each profile view's horizontal alignment, surface
 * profile and surface cross-section to the writer, then writes the file once at the end. Both
 * methods use the same lookup helpers, so validation finds data the same way export does. Writer
 * progress reaches Progress subscribers through SetProgress, and the Settings object supplies the
 * station and point-insertion options.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.LandXML;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Units;

namespace GARTEBEX.Data.Converter.Sima
{
    #region Required by Add-in Manager

    [Guid("DBC503CA-8B9C-453A-BDA1-8BBF93C9CA3E")]
    [ExportAtttribute]
    public class ExportCmd : IExporter, IExporterExtendedData
    {
        /// <summary>
        /// Holds the combined delegate of all Progress subscribers; SetProgress invokes it
        /// directly.
        /// </summary>
        private ProgressEventHandler _Progress;
        /// <summary>
        /// A single args instance is reused for every report, so each call to SetProgress
        /// overwrites ProgressPercentage before raising the event.
        /// </summary>
        private ProgressEventArgs _ProgressEventArgs = new ProgressEventArgs();

        public string DefaultFileExtension
        {
            get { return ".sim"; }
        }
      
        public event ProgressEventHandler Progress
        {
            add
            {
                // Equivalent of ProgressEventHandler _Progress += value
                ProgressEventHandler prevProgress, current = _Progress;
                // Lock-free update: a combined delegate is built from the value last read, and it
                // is swapped in only if the field still holds that value. If another thread
                // changed the field in between, CompareExchange returns the newer delegate and the
                // loop retries with it, so no subscription is lost.
                do
                {
                    prevProgress = current;
                    current = System.Threading.Interlocked.CompareExchange(ref _Progress, (ProgressEventHandler)Delegate.Combine(prevProgress, value), prevProgress);
                } while (current != prevProgress);
            }
            remove
            {
                // Equivalent of ProgressEventHandler _Progress -= value
                ProgressEventHandler prevProgress, current = _Progress;
                // Same retry loop as add, using Delegate.Remove; removing a handler that was never
                // added leaves the delegate unchanged and ends the loop on the first pass.
                do
                {
                    prevProgress = current;
                    current = System.Threading.Interlocked.CompareExchange(ref _Progress, (ProgressEventHandler)Delegate.Remove(prevProgress, value), prevProgress);
                } while (current != prevProgress);
            }
        }

        #endregion

        #region Exporter specific stuff

        #region Input Data Object defined here...
        /// <summary>
        /// Carries the user's export choices; everything except FileName and SkipValidation is
        /// fixed by the constructor.
        /// </summary>
        public class SimaExportInputData : IExportInputData
        {
            /// <summary>
            /// These keys index the errorList filled by ValidateData. The error keys go with
            /// HardError results, and the warning keys are looked up when the confirmation message
            /// is built.
            /// </summary>
            public const string SelectionErrorKey = "errorselection";
            public const string SelectionWarningKey = "warningselection";
            public const string SurfaceErrorKey = "errorsurface";
            public const string SurfaceWarningKey = "warningsurface";

            private ICollectionOfEntities m_selection;
            private bool m_exportGroundProfileView = false;
            private bool m_exportGroundCrossSections = false;
            private Model3D m_surface;
            private bool m_exportUserStations;
            /// <summary>
            /// Read by Export only when ExportUserStations is true, where the list is also stored
            /// on the profile view.
            /// </summary>
            private double[] m_userStations;
            private string m_fileName = string.Empty;
            /// <summary>
            /// When set, ValidateData returns Success before any check runs.
            /// </summary>
            private bool m_skipDataValidation = false;

            /// <summary>
            /// ctor
            /// </summary>
            /// <param name="entitiesToExport">The entities to be exporterd</param>
            /// <param name="exportProfile">The profile is exporterd if true</param>
            /// <param name="exportCrossSections">The cross-sections are exported if true</param>
            /// <param name="surface">The surface to be exported</param>
            /// <param name="exportUserStations">User stations to be exported if true</param>
            /// <param name="userStations">User stations to be exported</param>
            public SimaExportInputData(ICollectionOfEntities entitiesToExport, bool exportProfile, bool exportCrossSections, Model3D surface,
                bool exportUserStations, 
                double[] userStations )
            {
                m_selection = entitiesToExport;
                m_exportGroundProfileView = exportProfile;
                m_exportGroundCrossSections = exportCrossSections;
                m_surface = surface;
                m_exportUserStations = exportUserStations;
                m_userStations = userStations;
            }

            /// <summary>
            /// If true a profile view of the ground surface is exported.
            /// </summary>
            public bool ExportGroundProfileView
            {
                get 
                { 
                    return m_exportGroundProfileView; 
                }
            }

            /// <summary>
            /// If true cross-sections of the ground surface are exported.
            /// </summary>
            public bool ExportGroundCrossSections
            {
                get 
                { 
                    return m_exportGroundCrossSections; 
                }
            }

            /// <summary>
            /// Access the surface selected for export
            /// </summary>
            public Model3D GroundSurface
            {
                get { return m_surface; }
            }

            /// <summary>
            /// Access the flag set to fag that user stations should be exported.
            /// </summary>
            public bool ExportUserStations
            {
                get { return m_exportUserStations; }
            }

            public double[] UserStations
            {
                get { return m_userStations; }
            }

            public string FileName
            {
                get { return m_fileName; }
                set { m_fileName = value; }
            }

            #region IExportInputData Members

            public ICollectionOfEntities Selection
            {
                get
                {
                    return m_selection;
                }
            }

            public bool SkipValidation
            {
                get
                {
                    return m_skipDataValidation;
                }
                set
                {
                    m_skipDataValidation = value;
                }
            }

            #endregion
        }
        #endregion

        #region overridden methods
        /// <summary>
        /// Builds the whole file in memory through one FileWriter and calls Write only after every
        /// profile view has been processed, so a failure partway through writes nothing.
        /// </summary>
        public void Export(IProject project, IExportInputData inputData, string fileName)
        {
            try
            {
                // Any other IExportInputData implementation is rejected before a writer is
                // created.
                SimaExportInputData exportInput = inputData as SimaExportInputData;
                if (exportInput == null)
                    throw new ArgumentException(Messages.NotExportData);
                StationFormatProperties stationFormat = project.Units.Station.Properties as StationFormatProperties;
                SortedList<uint, Point> selectedPoints = new SortedList<uint,Point>();
                // The writer receives the whole selection, and CreatePointData runs once before
                // the per-view loop.
                FileWriter writer = new FileWriter(project as Project,fileName,exportInput.Selection);
                writer.CreatePointData();
                // Writer progress callbacks are routed to SetProgress, which raises this class's
                // Progress event.
                writer.Progress = new FileWriter.SetProgress(SetProgress);
                // Handle the case of multiple alignments by exporting the Vertical Curve Data and Ground Vertical Data
                // associated with each alignment.
                foreach (ISnapIn iSnapIn in exportInput.Selection)
                {
                    // Only profile views add alignment data; other selected items are skipped in
                    // this loop.
                    if (iSnapIn is ProfileView)
                    {
                        // Start and length stay 0.0 when the view has no horizontal alignment, and
                        // they are passed on with those values.
                        double StationLength = 0.0, StationStart = 0.0;
                        ProfileView pv = iSnapIn as ProfileView;
                        if (pv.HorizontalAlignment != null)
                        {
                            writer.setHorizontalAlignment(pv.HorizontalAlignment);
                            // The begin station and the length of the computed polyline give the
                            // station range used for cross-section sampling.
                            PolySeg hal = pv.HorizontalAlignment.ComputePolySeg();
                            StationLength = hal.Length();
                            StationStart = hal.BeginStation;
                        }
                        if (exportInput.ExportGroundProfileView)
                        {
                            SurfaceProfile profile = GetVerticalAcross(pv, exportInput.GroundSurface);
                            writer.setVerticalAcrossData(profile);
                        }
                        if (exportInput.ExportGroundCrossSections)
                        {
                            // The corridor is matched by the view's SerialNumber and may be null,
                            // in which case only the cross-section view is searched.
                            Brimeto.Vce.Corridor.Corridor c = GetCorridorForAlignmentSerialNo(project, pv.SerialNumber);
                            SurfaceCrossSection xs = GetHorizontalAcross(pv, c,
                                exportInput.GroundSurface);
                            // Cross-section data and user stations reach the writer only inside
                            // this branch, that is, when both ExportGroundCrossSections and
                            // ExportUserStations are true.
                            if (exportInput.ExportUserStations)
                            {
                                writer.setHorizontalAcrossData(xs, m_settings.HALStationInterval, m_settings.CLOffset,
                                    StationStart, StationLength, m_settings.ExportHALChangingPoint, m_settings.ExportVALChangingPoint,
                                    pv.FindVertical(),
                                    exportInput.ExportUserStations, exportInput.UserStations, m_settings.InsertMiddlePoints,
                                    m_settings.PointInsertionInterval);
                                // Storing the user stations changes the project, so it is wrapped
                                // in begin and end undo marks and a committed transaction. This
                                // needs the concrete Project type, which supplies
                                // TransactionCollector.
                                Project p = project as Project;
                                if (p != null)
                                {
                                    project.TransactionManager.AddBeginMark(CommandGranularity.AddinOrSystem,
                                        Messages.UserStationsUndo);
                                    using (TransactMethodCall call = new TransactMethodCall(p.TransactionCollector))
                                    {
                                        // Settings are first read from the view, then
                                        // AdditionalStations is replaced by a new list holding the
                                        // user stations, and Store writes them back to the view.
                                        JapaneseLandXMLSettingsHelper.AlignmentSettings settings =
                                            new JapaneseLandXMLSettingsHelper.AlignmentSettings(pv)
                                            {
                                                AdditionalStations = exportInput.UserStations.ToList()
                                            };
                                        settings.Store(pv);
                                        call.Commit();
                                    }
                                    project.TransactionManager.AddEndMark(CommandGranularity.AddinOrSystem);
                                }
                            }
                        }
                        // These three calls run for every profile view, after that view's set
                        // calls.
                        writer.CreateHorizontalData();
                        writer.CreateGroundVerticalData();
                        writer.CreateGroundCrossSectionData();
                    }
                }
                // for all alignments in selection
                writer.Write();
            }
            catch (UnauthorizedAccessException uae)
            {
                // Access, projection and coordinate-system failures are rethrown as
                // ExporterFailureException with the original as inner exception; all other
                // exceptions propagate unchanged.
                throw new ExporterFailureException(string.Format(CultureInfo.CurrentCulture, Messages.UnauthorizedAccess, fileName), uae);
            }
            catch (UnsupportedProjectionInSCException upe)
            {
                throw new ExporterFailureException(upe.Message, upe);
            }
            catch(InvalidCoordSystemException ce)
            {
                throw new ExporterFailureException(ce.Message, ce);
            }
        }

        /// <summary>
        /// Scans the world view container in order and returns the first corridor whose
        /// HorizontalAlignmentSerialNumber equals the given serial number, or null if none matches.
        /// Items that are not corridors are ignored.
        /// </summary>
        private static Brimeto.Vce.Corridor.Corridor GetCorridorForAlignmentSerialNo(IProject project, uint alignmentSerialNo)
        {
            var worldView = (WorldView)project.GetMemberContainer(MandatoryContainers.MandatoryContainersWorldview);
            // Equivalent of: foreach (Corridor corridor in worldView)
            IEnumerator enumerator = worldView.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    var corridor = enumerator.Current as Brimeto.Vce.Corridor.Corridor;
                    if (corridor != null && corridor.HorizontalAlignmentSerialNumber == alignmentSerialNo)
                    {
                        return corridor;
                    }
                }
            }
            finally
            {
                // Disposes the enumerator if it supports IDisposable, as foreach would, including
                // when the loop returns early with a match.
                var disposable = enumerator as IDisposable;
                if (disposable != null)
                    disposable.Dispose();
            }
            return null;
        }

        public ExporterGroup Group
        {
            // Places this exporter in the road exporter group.
            get { return ExporterGroup.Road; }
        }

        public FileType ExportType
        {
            // The file type is taken from the extension.
            get { return FileType.AllBasedOnExtension; }
        }

        #region Private Methods
        // private helper method that gets a surface profile.
        // Provides a single point to retrieve the SurfaceProfile in case the implementation has to be changed.
        private SurfaceProfile GetVerticalAcross(ProfileView pv, Model3D ground)
        {
            // A null result means the view has no profile for that surface; ValidateData reports
            // this as SurfaceNotFound.
            return pv.GetSurfaceProfile(ground);
        }
        // private helper method that gets a surface cross section.
        // Provides a single point to retrieve the SurfaceCrossSection in case the implementation has to be changed.
        private SurfaceCrossSection GetHorizontalAcross(ProfileView pv, Brimeto.Vce.Corridor.Corridor corridor, Model3D ground)
        {
            // Search order: first the cross-section view, matching by Surface().Equals(ground),
            // then the corridor, matching by serial number. The first match wins, and null is
            // returned when neither holds one or both are null.
            CrossSectionView xsv = pv.GetXS_View();

            // Note: SurfaceCrossSection can be in either the cross-section view or the corridor.
            // The easiest way to find a cross-section is first to look in the cross-section view and
            // then if nothing is found in CS view, look in the corridor.
            if (xsv != null)
            {
                foreach (object obj in xsv)
                {
                    SurfaceCrossSection xs = obj as SurfaceCrossSection;
                    if (xs != null)
                    {
                        if (xs.Surface().Equals(ground))
                        {
                            return xs;
                        }
                    }
                }
            }
            if (corridor != null)
            {
                // The corridor path compares SurfaceSerialNumber with ground.SerialNumber instead
                // of comparing objects, and FirstOrDefault yields null when nothing matches.
                return corridor.OfType<SurfaceCrossSection>().FirstOrDefault(e => e.SurfaceSerialNumber == ground.SerialNumber);
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order, and the first failure returns HardError with exactly one
        /// errorList entry, so later checks can rely on the earlier ones having passed.
        /// </summary>
        public ValidationResult ValidateData(IProject iProject, IExportInputData inputData, out IDictionary errorList, out string confirmMessage)
        {
            SimaExportInputData exportInput = inputData as SimaExportInputData;
            if (exportInput == null)
                throw new ArgumentException(Messages.NotExportData);

            bool checkAlignmentView = false;
            // errorList and confirmMessage are assigned before the SkipValidation return because
            // out parameters must be set on every path.
            errorList = new SortedList();
            List<ProfileView> ProfileViews = new List<ProfileView>();
            confirmMessage = string.Empty;

            // skip if requested
            if (exportInput.SkipValidation == true)
                return ValidationResult.Success;

            foreach (ISnapIn snapIn in inputData.Selection)
            {
                // Points need an alignment view. For example, a selection of two points and no
                // profile view yields HardError under SelectionErrorKey.
                if (snapIn is Point)
                {
                    checkAlignmentView = true;
                }

                if ((snapIn is ProfileView))
                    ProfileViews.Add((ProfileView)snapIn);
            }

            if ((checkAlignmentView) && (ProfileViews.Count == 0))
            {
                string Message = string.Format(CultureInfo.CurrentCulture, Messages.NoAlignmentViews);
                errorList.Add(SimaExportInputData.SelectionErrorKey, Message);
                return ValidationResult.HardError;
            }

            // validate that the task configuration has a surface selected if
            // exporting any surface data (profile or cross-sections)
            if (exportInput.ExportGroundProfileView || exportInput.ExportGroundCrossSections)
            {
                // This check must come before the lookups below, which read GroundSurface.Name
                // when building their messages.
                if (exportInput.GroundSurface == null)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, Messages.SurfaceMissing);
                    errorList.Add(SimaExportInputData.SurfaceErrorKey, message);
                    return ValidationResult.HardError;
                }
            }

            // skip profile/x-sec data validation if the selection does not include exactly one alignment view.
            if ((exportInput.ExportGroundProfileView || exportInput.ExportGroundCrossSections) && ProfileViews.Count != 1)
            {
                // For example, two profile views with cross-section export on fail here. Zero
                // views also fail, which keeps ProfileViews[0] below in range.
                string Message = string.Format(CultureInfo.CurrentCulture, Messages.ExportSingleAlignment);
                errorList.Add(SimaExportInputData.SelectionErrorKey, Message);

                // treat this as an error - user must make adjustments.
                return ValidationResult.HardError;
            }

            // validate that the exportInput.GroundSurface is represented in 
            // the cross-sectinos and alignment view(s)
            // This needs to be a propper error.
            if (exportInput.ExportGroundProfileView == true)
            {
                // Only the single selected view is checked, through the same helper Export uses.
                if (GetVerticalAcross(ProfileViews[0], exportInput.GroundSurface) == null)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, Messages.SurfaceNotFound, 
                        ProfileViews[0].Name, 
                        exportInput.GroundSurface.Name);
                    errorList.Add(SimaExportInputData.SurfaceErrorKey, message);

                    return ValidationResult.HardError;
                }
            }

            // validate that cross-sections (no need to check every one) are available in all cross-section views
            if (exportInput.ExportGroundCrossSections == true)
            {
                // Uses the same corridor and cross-section lookup as Export, so a Success here
                // means Export will find a section for this view.
                Brimeto.Vce.Corridor.Corridor c = GetCorridorForAlignmentSerialNo(iProject, ProfileViews[0].SerialNumber);
                if (GetHorizontalAcross(ProfileViews[0], c, exportInput.GroundSurface) == null)
                {
                    string message = string.Format(CultureInfo.CurrentCulture, Messages.SurfaceNotFoundInXS, ProfileViews[0].Name, exportInput.GroundSurface.Name);
                    errorList.Add(SimaExportInputData.SurfaceErrorKey, message);

                    return ValidationResult.HardError;
                }
            }

            // The confirmation text gathers the warning entries: the surface warning first, then
            // the selection warning. Each is preceded by two newlines and followed by
            // ConfirmationSuffix.
            string confirmMessageSurface = string.Empty;

            if (errorList.Contains(SimaExportInputData.SurfaceWarningKey) == true)
            {
                // add the line feed after the selection error message and then
                // add the warning message itself.
                confirmMessageSurface += Environment.NewLine + Environment.NewLine +
                    errorList[SimaExportInputData.SurfaceWarningKey] +
                    Messages.ConfirmationSuffix;
            }

            if (errorList.Contains(SimaExportInputData.SelectionWarningKey) == true)
            {
                confirmMessageSurface += Environment.NewLine + Environment.NewLine +
                    errorList[SimaExportInputData.SelectionWarningKey] +
                    Messages.ConfirmationSuffix;
            }
            
            // With no warnings the result is Success and the confirmation is empty. Otherwise the
            // gathered text is formatted into ConfirmationText and Warning is returned.
            if (string.IsNullOrEmpty(confirmMessageSurface))
            {
                confirmMessage = string.Empty;
                return ValidationResult.Success;
            }
            else
            {
                confirmMessage = Messages.ConfirmationText;
                confirmMessage = string.Format(CultureInfo.CurrentCulture, confirmMessage, confirmMessageSurface);
                return ValidationResult.Warning;
            } 
        }

        public string ProblemDescription
        {
            get { return null; }
        }

        #endregion

        #endregion

        #region IExporterExtendedData members

        public Guid CustomDataControl
        {
            // A new Guid is parsed from the same fixed string on each call, so every returned
            // value compares equal.
            get { return new Guid("AB4C7883-AC9E-4621-9BA2-B42EAE8B3C4A"); }
        }

        #endregion

        /// <summary>
        /// Default settings are used until the host assigns others through Settings; Export reads
        /// intervals, offsets and insertion options from here.
        /// </summary>
        private SimaExporterSettings m_settings = new SimaExporterSettings();

        public IExporterSettings Settings
        {
            get
            {
                return m_settings;
            }
            set
            {
                // The cast throws InvalidCastException if any other IExporterSettings
                // implementation is assigned.
                m_settings = (SimaExporterSettings)value;
            }
        }

        public string Description
        {
            // The text comes from the assembly's "Descr" resource string.
            get { return AssemblyContext.GetResourceString("Descr", true); }
        }

        /// <summary>
        /// Called by the writer with a percentage, which is stored in the shared args before the
        /// event is raised with this exporter as sender.
        /// </summary>
        private void SetProgress(int _progress)
        {
            _ProgressEventArgs.ProgressPercentage = _progress; 
            _Progress(this, _ProgressEventArgs);
        }
    }
}
