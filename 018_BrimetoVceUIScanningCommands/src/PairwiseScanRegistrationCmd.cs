/*
 * Drives a pairwise scan registration command, which aligns a moving group of point cloud stations
 * to a reference group and keeps three viewer windows in step with the current choice.
 * DefineListOfStationsToAnalyze groups the project's stations by registration set into
 * EntitySelection entries, and FillComboBoxes turns them into a reference list and a moving list,
 * picks default selections and hands them to the command UI. The UI reports its choices back
 * through UpdateViews, which stores the selected indices and refreshes the reference, moving and
 * combined windows. ApplyTransformation (picked point pairs) and Refine run the registration
 * inside a project transaction, then recentre the moving view. Validate links the two groups into
 * one registration set, Unlink splits stations off again, and both rebuild the lists afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Reporting.DataBuilder;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.RawData;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Core.Utils;
using Brimeto.Vce.Data.Features.AttributeSchemaVersionTwoElements;
using Brimeto.Vce.Data.Features.Results;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Commands;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.GraphicsEngine;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Scanning.CloudRegistration;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Core;
using Brimeto.Vce.UI.Core.Commands;
using Brimeto.Vce.UI.Controls.Reporting.WordOrPdf;
using Brimeto.Vce.UI.FeatureExtraction.Controls.ApplicationSettings;
using Brimeto.Vce.UI.Features.Commands;
using Brimeto.Vce.UI.Features.Controls;
using Brimeto.Vce.UI.Features.Symbology;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.PointCloud.Controls;
using Brimeto.Vce.UI.PointCloud.Controls.Viewer;
using Brimeto.Vce.UI.PointCloud.IntegrationWithVisualization;
using Brimeto.Vce.UI.PointCloud.VisualizationFramework;
using Brimeto.Vce.UI.PointCloud.VisualizationFramework.HiddenData.Controls.Import;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Versioning;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public class PairwiseScanRegistrationCmd
    {
        /// <summary>
        /// Created once in Execute and passed this object, so the UI can call back into the
        /// selection and registration methods; every view update checks it for null first.
        /// </summary>
        private PairwiseScanRegistrationCmdUI m_CommandUI;

        /// <summary>
        /// Frame of the first moving scan, captured just before a registration runs, so
        /// UpdateMovingViews can map the old view centre through the change the registration made.
        /// </summary>
        private Brimeto.Vce.Interfaces.PointCloudIntegration.IFrame m_IntegratorFrame = null;
        /// <summary>
        /// Every entry produced by DefineListOfStationsToAnalyze, including the merged group of
        /// stations that cannot be moved; rebuilt and sorted by FillComboBoxes.
        /// </summary>
        private List<EntitySelection> m_EntityReferenceSelectionList = new List<EntitySelection>();

        /// <summary>
        /// Only entries that can be registered, filled only when there is more than one entry in
        /// total, so the moving list can be empty while the reference list is not.
        /// </summary>
        private List<EntitySelection> m_EntityMovingSelectionList = new List<EntitySelection>();
        /// <summary>
        /// Both indices are -1 when nothing is selected; the selection properties below turn any
        /// out-of-range index into null instead of throwing.
        /// </summary>
        private int m_SelectedMovingIndex = -1;
        private int m_SelectedReferenceIndex = -1;

        public EntitySelection MovingEntitySelection { get { return (m_SelectedMovingIndex >= 0 && m_SelectedMovingIndex < m_EntityMovingSelectionList.Count) ? m_EntityMovingSelectionList[m_SelectedMovingIndex] : null; } }
        public EntitySelection ReferenceEntitySelection { get { return (m_SelectedReferenceIndex >= 0 && m_SelectedReferenceIndex < m_EntityReferenceSelectionList.Count) ? m_EntityReferenceSelectionList[m_SelectedReferenceIndex] : null; } }

        public List<EntitySelection> ReferenceEntities { get { return m_EntityReferenceSelectionList; } }
        public List<EntitySelection> MovingEntities { get { return m_EntityMovingSelectionList; } }

        public ContainerControl CommandUI { get { return m_CommandUI; } }
        public string Key { get { return "Pairwise Scan Registration"; } }

        /// <summary>
        /// The constructor runs the whole setup, so the UI and both lists exist as soon as the
        /// command is created.
        /// </summary>
        public PairwiseScanRegistrationCmd()
        {
            Execute();
        }

        /// <summary>
        /// Safe to call again: the UI is built only the first time, while the station lists are
        /// rebuilt on every call.
        /// </summary>
        public void Execute()
        {
            if (null == m_CommandUI)
                m_CommandUI = new PairwiseScanRegistrationCmdUI(this);

            DefineListOfStationsToAnalyze();
        }

        /// <summary>
        /// Returns the wrapper description of the station, falling back to the description of its
        /// first scan when that is empty; it returns the unknown-name string only when no wrapper
        /// can be made for the station itself, and may still return an empty name when the scan
        /// fallback yields nothing.
        /// </summary>
        public static string GetPointCloudStationName(IPointCloudStation pcs)
        {
            IUIEntityWrapper wrapper = null;
            IUIEntityWrapper stationWrapper = WrapperManager.CreateObject(pcs);
            if (stationWrapper != null)
            {
                string stationName = stationWrapper.Description;
                if (string.IsNullOrEmpty(stationName))
                {
                    if (pcs.Scans.Count() > 0)
                    {
                        wrapper = WrapperManager.CreateObject(pcs.Scans.ElementAt(0));
                        if (wrapper != null)
                        {
                            stationName = wrapper.Description;
                        }
                    }
                }
                return stationName;
            }
            else
            {
                return Brimeto.Vce.UI.ScanningCommands.StrongTypedStringTable.Station_Name_Unknown;
            }
        }

        /// <summary>
        /// Picks a reference index that does not point at the same entry as the chosen moving
        /// index. A negative reference index is raised to 0; example: lists reference [A, B],
        /// moving [A], with aReferenceIndex 0 and aMoveIndex 0, both point at A, so the loop stops
        /// at B and returns 1. If every reference entry equals the moving one, the clamped index is
        /// returned unchanged; an empty reference list gives -1.
        /// </summary>
        public int DetermineNewReference(int aReferenceIndex, int aMoveIndex)
        {
            if (m_EntityReferenceSelectionList.Count == 0)
                return -1;

            int newReferenceIndex = Math.Max(aReferenceIndex, 0);

            if (aMoveIndex >= 0 && m_EntityMovingSelectionList.Count > aMoveIndex)
            {
                if (m_EntityReferenceSelectionList.Count > aReferenceIndex && m_EntityReferenceSelectionList[newReferenceIndex] == m_EntityMovingSelectionList[aMoveIndex])
                {
                    for (int i = 0; i < m_EntityReferenceSelectionList.Count; i++)
                    {
                        if (m_EntityReferenceSelectionList[i] != m_EntityMovingSelectionList[aMoveIndex])
                        {
                            newReferenceIndex = i;
                            break;
                        }
                    }
                }
            }

            return newReferenceIndex;
        }

        /// <summary>
        /// Counterpart of DetermineNewReference that moves the moving index instead. A negative
        /// aMoveIndex is raised to 0; when that entry equals the selected reference entry the
        /// search restarts from -1 and takes the first different entry. Example: moving [A, B],
        /// reference index pointing at A, aMoveIndex -1 becomes 0 (A), which clashes, so 1 (B) is
        /// returned; with moving [A] alone the result is -1, meaning no moving selection.
        /// </summary>
        public int DetermineNewMove(int aReferenceIndex, int aMoveIndex)
        {
            if (m_EntityMovingSelectionList.Count == 0)
                return -1;

            int newMoveIndex = Math.Max(aMoveIndex, 0);

            if (newMoveIndex >= 0 && m_EntityMovingSelectionList.Count > newMoveIndex)
            {
                if (aReferenceIndex >= 0 && m_EntityReferenceSelectionList.Count > aReferenceIndex)
                {
                    if (m_EntityMovingSelectionList[newMoveIndex] == m_EntityReferenceSelectionList[aReferenceIndex])
                    {
                        newMoveIndex = -1;
                        for (int i = 0; i < m_EntityMovingSelectionList.Count; i++)
                        {
                            if (m_EntityMovingSelectionList[i] != m_EntityReferenceSelectionList[aReferenceIndex])
                            {
                                newMoveIndex = i;
                                break;
                            }
                        }
                    }
                }
            }

            return newMoveIndex;
        }

        /// <summary>
        /// Stores the indices chosen in the UI and refreshes only the side that changed. A side is
        /// also refreshed when its current selection is null, which is the state FillComboBoxes
        /// leaves behind, so the first call after a rebuild always redraws both sides. The moving
        /// side is additionally refreshed for an index of -1, which clears the moving windows.
        /// Returns true if either side was updated.
        /// </summary>
        public bool UpdateViews(int aSelectedReferenceIndex, int aSelectedMovingIndex)
        {
            bool updated = false;

            if ((aSelectedReferenceIndex >= 0 && m_EntityReferenceSelectionList.Count > aSelectedReferenceIndex && ReferenceEntitySelection != m_EntityReferenceSelectionList[aSelectedReferenceIndex]) || ReferenceEntitySelection == null)
            {
                m_SelectedReferenceIndex = aSelectedReferenceIndex;
                updated = true;

                UpdateReferenceViews(true);                
            }

            if ((aSelectedMovingIndex >= 0 && m_EntityMovingSelectionList.Count > aSelectedMovingIndex && MovingEntitySelection != m_EntityMovingSelectionList[aSelectedMovingIndex]) || MovingEntitySelection == null || aSelectedMovingIndex == -1)
            {
                m_SelectedMovingIndex = aSelectedMovingIndex;
                updated = true;

                UpdateMovingViews(true, null, null);
            }

            return updated;
        }

        /// <summary>
        /// Does nothing when scanning workflows are not enabled for the current project.
        /// </summary>
        public void UpdateRegistrationViews(bool zoomExtents)
        {
            if (!Brimeto.Vce.Data.Scanning.ScanningWorkflows.Enabled(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject))
                return;

            UpdateReferenceViews(zoomExtents);
            UpdateMovingViews(zoomExtents, null, null);
        }

        /// <summary>
        /// Fills the combined results window with the enabled stations of both selections,
        /// deduplicated by serial number. Reference stations are added first, so a station present
        /// in both sides keeps the reference colour; the colour list stays index-aligned with the
        /// station list.
        /// </summary>
        private void UpdateAllStationsViews(bool aZoomExtents)
        {
            List<uint> stationList = new List<uint>();
            List<Color> colorList = new List<Color>();

            if (ReferenceEntitySelection != null)
            {
                foreach (Brimeto.Vce.Data.Scanning.PointCloudStation pcs in ReferenceEntitySelection.EnabledPointCloudStations)
                {
                    if (!stationList.Contains(pcs.SerialNumber))
                    {
                        stationList.Add(pcs.SerialNumber);
                        colorList.Add(InputSettings.ReferenceScanColor);
                    }
                }
            }

            if (MovingEntitySelection != null)
            {
                foreach (Brimeto.Vce.Data.Scanning.PointCloudStation pcs in MovingEntitySelection.EnabledPointCloudStations)
                {
                    if (!stationList.Contains(pcs.SerialNumber))
                    {
                        stationList.Add(pcs.SerialNumber);
                        colorList.Add(InputSettings.MovingScanColor);
                    }
                }
            }

            if (null != m_CommandUI)
            {
                if (null != m_CommandUI.ResultsWindow)
                {
                    // Graphics are paused around SetStations so the window redraws once rather
                    // than during each change.
                    m_CommandUI.ResultsWindow.PauseGraphics(true);
                    m_CommandUI.ResultsWindow.SetStations(stationList.ToArray<uint>(), colorList.ToArray(), true, aZoomExtents);
                    m_CommandUI.ResultsWindow.PauseGraphics(false);

                    if( aZoomExtents || m_CommandUI.ZoomOnLoad )
                        m_CommandUI.ResultsWindow.ZoomExtents();
                }
            }
        }

        /// <summary>
        /// Shows the enabled moving stations in the moving window and then, unless zooming to
        /// extents, recentres it: on the last picked point when picked points are given, otherwise
        /// on the registered position of the current view centre when aIncrementalFrame is
        /// non-null. Only whether aIncrementalFrame is null is checked; its value is never read.
        /// The combined window is refreshed at the end in every case.
        /// </summary>
        private void UpdateMovingViews(bool zoomExtents, Brimeto.Vce.Interfaces.PointCloudIntegration.IFrame aIncrementalFrame, PickedPointList aPickedPoints)
        {
            List<uint> stationList = new List<uint>();
            List<Color> colorList = new List<Color>();

            if (MovingEntitySelection != null)
            {
                foreach (Brimeto.Vce.Data.Scanning.PointCloudStation pcs in MovingEntitySelection.EnabledPointCloudStations)
                {
                    if (!stationList.Contains(pcs.SerialNumber))
                    {
                        stationList.Add(pcs.SerialNumber);
                        colorList.Add(InputSettings.MovingScanColor);
                    }
                }
            }

            if (null != m_CommandUI)
            {
                if (null != m_CommandUI.MovingScansWindow)
                {
                    // The window's station set counts as changed when its size differs or any new
                    // serial is missing from it; this flag is the fourth SetStations argument
                    // below.
                    bool diffStations = false;
                    if (m_CommandUI.MovingScansWindow.StationList.Count == stationList.Count)
                    {
                        IList<uint> stationUIList = m_CommandUI.MovingScansWindow.StationList;

                        foreach (var station in stationList)
                        {
                            if (!stationUIList.Contains(station))
                            {
                                diffStations = true;
                            }
                        }
                    }
                    else
                    {
                        diffStations = true;
                    }

                    if (diffStations)
                    {
                        m_CommandUI.MovingScansWindow.PauseGraphics(true);
                        m_CommandUI.MovingScansWindow.SetStations(stationList.ToArray<uint>(), colorList.ToArray(), true, true);
                        m_CommandUI.MovingScansWindow.PauseGraphics(false);
                    }
                    else
                    {
                        m_CommandUI.MovingScansWindow.PauseGraphics(true);
                        m_CommandUI.MovingScansWindow.SetStations(stationList.ToArray<uint>(), colorList.ToArray(), true, false);
                        m_CommandUI.MovingScansWindow.PauseGraphics(false);
                    }

                    if (zoomExtents || m_CommandUI.ZoomOnLoad)
                        m_CommandUI.MovingScansWindow.ZoomExtents();
                    else
                    {
                        // The last coordinate in the list is the most recent pick, so the view
                        // centres on it.
                        if (aPickedPoints != null && aPickedPoints.CoordinateList.Count > 0)
                        {
                            Brimeto.Vce.Geometry.Point3D point = aPickedPoints.CoordinateList[aPickedPoints.CoordinateList.Count - 1];

                            double[] tmpCenter = m_CommandUI.MovingScansWindow.CenterView(point);

                            // CenterView returns a per-axis offset, or null when it did not
                            // recentre. An active limit box that uses a proxy has its origin
                            // shifted by subtracting that offset; limit box serials 0 and 1 are
                            // skipped, and a serial that does not resolve to a LimitBox is
                            // ignored.
                            if (tmpCenter != null)
                            {
                                if (m_CommandUI.MovingScansWindow.LimitBoxActive())
                                {
                                    if (m_CommandUI.MovingScansWindow.LimitBoxSerial != 0)
                                    {
                                        if (m_CommandUI.MovingScansWindow.LimitBoxSerial != 1)
                                        {
                                            Brimeto.Vce.Core.Components.LimitBox tmpLimitBox = Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(m_CommandUI.MovingScansWindow.LimitBoxSerial) as Brimeto.Vce.Core.Components.LimitBox;
                                            if (tmpLimitBox != null)
                                            {
                                                if (tmpLimitBox.UsingProxy)
                                                {
                                                    Brimeto.Vce.Geometry.Point3D tmpOrigin = tmpLimitBox.Origin;
                                                    tmpOrigin.X -= tmpCenter[0];
                                                    tmpOrigin.Y -= tmpCenter[1];
                                                    tmpOrigin.Z -= tmpCenter[2];
                                                    tmpLimitBox.Origin = tmpOrigin;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            m_CommandUI.MovingScansWindow.Refresh();
                        }
                        else if (aIncrementalFrame != null)
                        {
                            // The window's centre point is in view coordinates, so the view
                            // translation is added to get the position in the space the scan
                            // frames use; without a Hoops3dView no translation is applied.
                            Brimeto.Vce.Geometry.Point3D point = m_CommandUI.MovingScansWindow.CenterPoint();

                            if (!point.IsUndefined)
                            {
                                Hoops3dView tmpView = m_CommandUI.MovingScansWindow.View as Hoops3dView;
                                Brimeto.Vce.Geometry.Point3D tmpTranslate = tmpView != null ? tmpView.ViewCache.Transform.Translate : Brimeto.Vce.Geometry.Point3D.Zero;
                                point.X += tmpTranslate.X;
                                point.Y += tmpTranslate.Y;
                                point.Z += tmpTranslate.Z;

                                // Combines the inverse of the frame saved before registration with
                                // the first moving scan's current frame, then maps the centre
                                // through the result so the view follows where that point went.
                                // m_IntegratorFrame must have been set by ApplyTransformation or
                                // Refine before this branch runs.
                                Brimeto.Vce.Interfaces.PointCloudIntegration.IFrame tmpFrame = ((IPrimaryIntegratorHost<IPointCloudScanIntegration>)MovingEntitySelection.PointCloudStations[0].Scans.ElementAt(0)).Integration.Frame;
                                Brimeto.Vce.Interfaces.PointCloudIntegration.IFrame tmpMatrix = m_IntegratorFrame.Inverse;
                                tmpMatrix.TransformByFrame(tmpFrame);
                                Brimeto.Vce.Geometry.Point3D tmpPoint = tmpMatrix.PropagatePoint( point );

                                double[] tmpCenter = m_CommandUI.MovingScansWindow.CenterView(tmpPoint);

                                // Same limit box origin shift as in the picked point branch above.
                                if (tmpCenter != null)
                                {
                                    if (m_CommandUI.MovingScansWindow.LimitBoxActive())
                                    {
                                        if (m_CommandUI.MovingScansWindow.LimitBoxSerial != 0)
                                        {
                                            if (m_CommandUI.MovingScansWindow.LimitBoxSerial != 1)
                                            {
                                                Brimeto.Vce.Core.Components.LimitBox tmpLimitBox = Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(m_CommandUI.MovingScansWindow.LimitBoxSerial) as Brimeto.Vce.Core.Components.LimitBox;
                                                if (tmpLimitBox != null)
                                                {
                                                    if (tmpLimitBox.UsingProxy)
                                                    {
                                                        Brimeto.Vce.Geometry.Point3D tmpOrigin = tmpLimitBox.Origin;

                                                        tmpOrigin.X -= tmpCenter[0];
                                                        tmpOrigin.Y -= tmpCenter[1];
                                                        tmpOrigin.Z -= tmpCenter[2];
                                                        tmpLimitBox.Origin = tmpOrigin;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                m_CommandUI.MovingScansWindow.Refresh();
                            }
                        }
                    }
                }
            }

            UpdateAllStationsViews(zoomExtents);
        }

        /// <summary>
        /// Shows the enabled reference stations in the reference window, zooms if requested or if
        /// the UI asks to zoom on load, then refreshes the combined window.
        /// </summary>
        private void UpdateReferenceViews(bool zoomExtents)
        {
            List<uint> stationList = new List<uint>();
            List<Color> colorList = new List<Color>();

            if (ReferenceEntitySelection != null)
            {
                foreach (Brimeto.Vce.Data.Scanning.PointCloudStation pcs in ReferenceEntitySelection.EnabledPointCloudStations)
                {
                    if (!stationList.Contains(pcs.SerialNumber))
                    {
                        stationList.Add(pcs.SerialNumber);
                        colorList.Add(InputSettings.ReferenceScanColor);
                    }
                }
            }

            if (null != m_CommandUI)
            {
                if (null != m_CommandUI.ReferenceScansWindow)
                {
                    m_CommandUI.ReferenceScansWindow.PauseGraphics(true);
                    m_CommandUI.ReferenceScansWindow.SetStations(stationList.ToArray<uint>(), colorList.ToArray(), true, zoomExtents);
                    m_CommandUI.ReferenceScansWindow.PauseGraphics(false);

                    if (zoomExtents || m_CommandUI.ZoomOnLoad)
                        m_CommandUI.ReferenceScansWindow.ZoomExtents();
                }
            }

            UpdateAllStationsViews(zoomExtents);
        }

        /// <summary>
        /// Rebuilds the candidate selections from the project's point cloud database. Stations
        /// without scans are ignored, and the rest are grouped by registration set id; when the
        /// database is not available the grouping stays empty and both lists end up empty.
        /// </summary>
        public void DefineListOfStationsToAnalyze()
        {
            Dictionary<Guid, List<Brimeto.Vce.Interfaces.PointCloud.IPointCloudStation>> tmpStationList = new Dictionary<Guid, List<IPointCloudStation>>();
            IPointCloudDatabase tmpPCD = null;

            if (Brimeto.Vce.Data.Scanning.ScanningWorkflows.Try(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, out tmpPCD))
            {
                foreach (IPointCloudStation pcs in tmpPCD.Stations)
                {
                    if (pcs.Scans.Count() == 0)
                        continue;

                    if (!tmpStationList.ContainsKey(pcs.ScanRegistrationSet))
                        tmpStationList[pcs.ScanRegistrationSet] = new List<IPointCloudStation>();

                    tmpStationList[pcs.ScanRegistrationSet].Add(pcs);
                }
            }

            List<EntitySelection> validEntitySelectionList = new List<EntitySelection>();
            List<IPointCloudStation> notLinkablePointCloudList = new List<IPointCloudStation>();

            // Groups that can take a registration each become one entry, while the stations of
            // every group that cannot are pooled into a single entry keyed by Guid.Empty. Example:
            // sets X (movable), Y and Z (not movable) give two entries, X and one merged Y+Z.
            foreach (KeyValuePair<Guid, List<IPointCloudStation>> tmpPcsList in tmpStationList)
            {
                EntitySelection tmpEntitySelection = new EntitySelection(tmpPcsList.Value, tmpPcsList.Key, true);
                if (tmpEntitySelection.CanApplyRegistration)
                    validEntitySelectionList.Add(tmpEntitySelection);
                else
                    notLinkablePointCloudList.AddRange(tmpPcsList.Value);
            }

            if( notLinkablePointCloudList.Count > 0 )
                validEntitySelectionList.Add(new EntitySelection(notLinkablePointCloudList, Guid.Empty, true));

            // Walks the old reference and moving entries together; the reference list itself is
            // used to hold both, which is harmless here because FillComboBoxes clears it next.
            List<EntitySelection> tmpEntitySelectionList = m_EntityReferenceSelectionList;
            tmpEntitySelectionList.AddRange(m_EntityMovingSelectionList);

            // Any station disabled in the old entries is disabled again in every new entry, so
            // user choices made with UpdateMovingEntitySelection or UpdateReferenceEntitySelection
            // survive a rebuild.
            foreach (EntitySelection es in tmpEntitySelectionList)
            {
                foreach (IPointCloudStation pcs in es.PointCloudStations)
                {
                    if (es.EnabledPointCloudStations.Contains(pcs))
                        continue;

                    IPointCloudStation tmpPcs = pcs;

                    foreach (EntitySelection laes in validEntitySelectionList)
                        laes.Enable(ref tmpPcs, false);
                }
            }

            FillComboBoxes(ref validEntitySelectionList);
        }

        /// <summary>
        /// Replaces both lists with the new entries and chooses default selections, preferring the
        /// registration sets that were selected before the rebuild. When there was no previous
        /// selection a fresh Guid is used, which matches no set, so no previous choice is restored.
        /// </summary>
        private void FillComboBoxes(ref List<EntitySelection> aNewList)
        {
            Guid lLastReferenceSelectionGuid = ReferenceEntitySelection != null && ReferenceEntitySelection.PointCloudStations.Count > 0 ? ReferenceEntitySelection.RegistrationSet : Guid.NewGuid();
            Guid lLastMovingSelectionGuid = MovingEntitySelection != null && MovingEntitySelection.PointCloudStations.Count > 0 ? MovingEntitySelection.RegistrationSet : Guid.NewGuid();

            int oldMove = m_SelectedMovingIndex != -1 ? m_SelectedMovingIndex : -1;

            m_EntityReferenceSelectionList.Clear();
            m_EntityMovingSelectionList.Clear();

            foreach (EntitySelection es in aNewList)
            {
                m_EntityReferenceSelectionList.Add(es);
                // A single entry has nothing to register against, so the moving list stays empty
                // unless there are at least two entries.
                if (es.CanApplyRegistration && aNewList.Count > 1)
                {
                    m_EntityMovingSelectionList.Add(es);
                }
            }
				
				m_EntityReferenceSelectionList.Sort();
            // An entry with no stations always matches the predicate. When nothing matches,
            // SingleOrDefault gives null and IndexOf returns -1, which triggers the fallbacks
            // below.
            int newReference = m_EntityReferenceSelectionList.IndexOf(m_EntityReferenceSelectionList.SingleOrDefault(a => (a.PointCloudStations.Count > 0) ? lLastReferenceSelectionGuid == a.RegistrationSet : true));
            m_EntityMovingSelectionList.Sort();
            int newMove = m_EntityMovingSelectionList.IndexOf(m_EntityMovingSelectionList.SingleOrDefault(a => (a.PointCloudStations.Count > 0) ? lLastMovingSelectionGuid == a.RegistrationSet : true));
            // If the previous moving set is gone, the old index is kept as long as it is still
            // below the new count; an old value of -1 stays -1.
            if (newMove == -1 && oldMove < m_EntityMovingSelectionList.Count)
                newMove = oldMove;

            // Without the previous reference set, the entry that cannot be moved (the merged
            // Guid.Empty group) becomes the reference, and failing that the first entry.
            if (newReference == -1 && m_EntityReferenceSelectionList.Count > 0)
            {
                newReference = m_EntityReferenceSelectionList.IndexOf(m_EntityReferenceSelectionList.SingleOrDefault(a => (a.PointCloudStations.Count > 0) ? !a.CanApplyRegistration : true)); // use non movable
                if (newReference == -1)
                    newReference = 0;                       // use reference only
            }

            // Makes sure the moving default is not the same entry as the reference default.
            newMove = DetermineNewMove(newReference, newMove);
            // Both indices are reset so the selection properties return null; the next UpdateViews
            // call then treats both sides as changed and refreshes them.
            m_SelectedReferenceIndex = -1;
            m_SelectedMovingIndex = -1;

            if (m_CommandUI != null)
            {
                m_CommandUI.UpdateCombo(m_EntityReferenceSelectionList, newReference, m_EntityMovingSelectionList, newMove);

                // With an empty list the UI is asked directly to refresh its views.
                if (m_EntityReferenceSelectionList.Count == 0 || m_EntityMovingSelectionList.Count == 0)
                    m_CommandUI.ForceViewsUpdate();
            }
        }

        /// <summary>
        /// Computes a registration from matching picked points: aFromCoordinateList holds the picks
        /// on the reference side and aToCoordinateList those on the moving side, passed in that
        /// order to CoarseRegistration.Do. Returns null when either selection is missing, when the
        /// selections share a station, or when the registration fails; the last two cases show a
        /// warning.
        /// </summary>
        public Brimeto.Vce.Scanning.CloudRegistration.ScanRegistrationResult ApplyTransformation(PickedPointList aFromCoordinateList, PickedPointList aToCoordinateList)
        {
            Brimeto.Vce.Scanning.CloudRegistration.ScanRegistrationResult tmpResult = null;

            if (ReferenceEntitySelection == null || MovingEntitySelection == null)
                return null;

            // The two sides must be disjoint: any station serial number found in both selections
            // rejects the input before any work is done.
            bool isIncremental = false;
            foreach(Brimeto.Vce.Data.Scanning.PointCloudStation msp in MovingEntitySelection.PointCloudStations)
            {
                foreach (Brimeto.Vce.Data.Scanning.PointCloudStation rsp in ReferenceEntitySelection.PointCloudStations)
                {
                    if (msp.SerialNumber == rsp.SerialNumber)
                    {
                        isIncremental = true;
                        break;
                    }
                }

                if (isIncremental)
                    break;
            }

            if (isIncremental == true)
            {
                VceMessageBox.Show(StrongTypedStringTable.ScanRegistration_BadInputSelection, StrongTypedStringTable.ScanRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            Brimeto.Vce.Scanning.CloudRegistration.CoarseRegistration tmpCoarseRegistration = new CoarseRegistration(ReferenceEntitySelection.PointCloudStations, MovingEntitySelection.PointCloudStations);

            // Refinement after the coarse step follows the UI's cloud rectification option;
            // without a UI the registration's default is kept.
            if (this.CommandUI != null)
                tmpCoarseRegistration.DoRefine = ((PairwiseScanRegistrationCmdUI)this.CommandUI).IsCloudRectification();

            // Levelling is preserved only when the moving group is levelled.
            tmpCoarseRegistration.KeepLevelling = MovingEntitySelection.IsLeveled;

            tmpCoarseRegistration.ProgressMessage = StrongTypedStringTable.ScanRegistrationCmd_Progress;

            Brimeto.Vce.Core.Components.Project tmpProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            bool registerDone = false;
            using (PostWaitCursor postWaitCursor = new PostWaitCursor())
            {
                // Captured before Do changes the scans, so UpdateMovingViews can later relate the
                // old frame to the new one.
                m_IntegratorFrame = ((IPrimaryIntegratorHost<IPointCloudScanIntegration>)MovingEntitySelection.PointCloudStations[0].Scans.ElementAt(0)).Integration.Frame;

                if (null != this.CommandUI)
                {
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ReferenceScansWindow.PauseGraphics(true);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).MovingScansWindow.PauseGraphics(true);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ResultsWindow.PauseGraphics(true);
                }

                // The begin and end marks bracket the transacted call; the end mark is added
                // whether or not the registration succeeded, and Commit is called only on success.
                tmpProject.TransactionManager.AddBeginMark(CommandGranularity.Permanent, StrongTypedStringTable.ScanRegistration_Registration_Transformation);
                using (Brimeto.Vce.Core.TransactMethodCall transactedCall = new Brimeto.Vce.Core.TransactMethodCall(tmpProject.TransactionCollector))
                {
                    registerDone = tmpCoarseRegistration.Do(ReferenceEntitySelection.EnabledPointCloudStations, aFromCoordinateList.CoordinateList, MovingEntitySelection.EnabledPointCloudStations, aToCoordinateList.CoordinateList);

                    if (registerDone)
                    {
                        tmpResult = tmpCoarseRegistration.Results;
                        transactedCall.Commit();
                    }
                }
                tmpProject.TransactionManager.AddEndMark(CommandGranularity.Permanent);

                // The moving view is recentred on the last moving-side pick, passed through the
                // registration as the incremental frame case is not used when picked points are
                // given.
                if (registerDone)
                {
                    if (null != this.CommandUI)
                        ((PairwiseScanRegistrationCmdUI)this.CommandUI).UpdatePickedPointFeedback();

                    UpdateMovingViews(true, tmpCoarseRegistration.IncrementalFrame, aToCoordinateList);
                }

                // Graphics are resumed inside the wait cursor scope, on both success and failure,
                // before any failure message is shown.
                if (null != this.CommandUI)
                {
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ReferenceScansWindow.PauseGraphics(false);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).MovingScansWindow.PauseGraphics(false);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ResultsWindow.PauseGraphics(false);
                }
            }

            if (!registerDone)
            {
                VceMessageBox.Show(StrongTypedStringTable.ScanRegistration_Tranformation_Failed, StrongTypedStringTable.ScanRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return tmpResult;
        }

        /// <summary>
        /// Runs a refinement registration between the two selections without picked points, with
        /// the same disjointness check, frame capture, graphics pausing and transaction bracket as
        /// ApplyTransformation. Returns the refinement results only when Do reports success,
        /// otherwise null after a warning.
        /// </summary>
        public Brimeto.Vce.Scanning.CloudRegistration.ScanRegistrationResult Refine()
        {
            Brimeto.Vce.Scanning.CloudRegistration.ScanRegistrationResult tmpResult = null;

            if (ReferenceEntitySelection == null || MovingEntitySelection == null)
                return null;

            bool isIncremental = false;
            foreach (Brimeto.Vce.Data.Scanning.PointCloudStation msp in MovingEntitySelection.PointCloudStations)
            {
                foreach (Brimeto.Vce.Data.Scanning.PointCloudStation rsp in ReferenceEntitySelection.PointCloudStations)
                {
                    if (msp.SerialNumber == rsp.SerialNumber)
                    {
                        isIncremental = true;
                        break;
                    }
                }

                if (isIncremental)
                    break;
            }

            if (isIncremental == true)
            {
                VceMessageBox.Show(StrongTypedStringTable.ScanRegistration_BadInputSelection, StrongTypedStringTable.ScanRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return null;
            }

            Brimeto.Vce.Scanning.CloudRegistration.RefineRegistration tmpRefineRegistration = new RefineRegistration(ReferenceEntitySelection.PointCloudStations, MovingEntitySelection.PointCloudStations);

            tmpRefineRegistration.ProgressMessage = StringTable.OverallRefinementCmd_Progress;

            Brimeto.Vce.Core.Components.Project tmpProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            bool registerDone = false;
            using (PostWaitCursor postWaitCursor = new PostWaitCursor())
            {
                m_IntegratorFrame = ((IPrimaryIntegratorHost<IPointCloudScanIntegration>)MovingEntitySelection.PointCloudStations[0].Scans.ElementAt(0)).Integration.Frame;

                if (null != this.CommandUI)
                {
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ReferenceScansWindow.PauseGraphics(true);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).MovingScansWindow.PauseGraphics(true);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ResultsWindow.PauseGraphics(true);
                }

                tmpProject.TransactionManager.AddBeginMark(CommandGranularity.Permanent, StrongTypedStringTable.ScanRegistration_Registration_Refinement);
                using (Brimeto.Vce.Core.TransactMethodCall transactedCall = new Brimeto.Vce.Core.TransactMethodCall(tmpProject.TransactionCollector))
                {
                    registerDone = tmpRefineRegistration.Do(ReferenceEntitySelection.EnabledPointCloudStations, MovingEntitySelection.EnabledPointCloudStations);

                    transactedCall.Commit();
                }
                tmpProject.TransactionManager.AddEndMark(CommandGranularity.Permanent);

                if (registerDone)
                {
                    tmpResult = tmpRefineRegistration.Results;

                    if (null != this.CommandUI)
                        ((PairwiseScanRegistrationCmdUI)this.CommandUI).UpdatePickedPointFeedback();

                    // No picked points are passed, so UpdateMovingViews recentres through the
                    // frame branch instead of on a pick.
                    UpdateMovingViews(true, tmpRefineRegistration.IncrementalFrame, null);
                }

                if (null != this.CommandUI)
                {
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ReferenceScansWindow.PauseGraphics(false);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).MovingScansWindow.PauseGraphics(false);
                    ((PairwiseScanRegistrationCmdUI)this.CommandUI).ResultsWindow.PauseGraphics(false);
                }
            }

            if (!registerDone)
            {
                VceMessageBox.Show(StrongTypedStringTable.ScanRegistration_Refine_Failed, StrongTypedStringTable.ScanRegistration_Failed, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return tmpResult;
        }

        /// <summary>
        /// Joins the two selections into one registration set only when both exist and are
        /// different entries; otherwise nothing happens.
        /// </summary>
        public void Validate()
        {
            if (ReferenceEntitySelection != MovingEntitySelection)
                if (ReferenceEntitySelection != null && MovingEntitySelection != null)
                {
                    Brimeto.Vce.Core.Components.Project tmpProject = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                    tmpProject.TransactionManager.AddBeginMark(CommandGranularity.Permanent, StrongTypedStringTable.ScanRegistration_Registration_Set);
                    using (Brimeto.Vce.Core.TransactMethodCall transactedCall = new Brimeto.Vce.Core.TransactMethodCall(tmpProject.TransactionCollector))
                    {
                        List<IPointCloudStation> tmpListStations = new List<IPointCloudStation>();
                        tmpListStations.AddRange(ReferenceEntitySelection.PointCloudStations);
                        tmpListStations.AddRange(MovingEntitySelection.PointCloudStations);

                        LinkPointCloudStations tmpLinkStations = new LinkPointCloudStations(tmpListStations);

                        // All stations from both sides take the registration set of the first
                        // reference station, so the reference set absorbs the moving group.
                        tmpLinkStations.Do(ReferenceEntitySelection.PointCloudStations.ElementAt(0).ScanRegistrationSet);

                        transactedCall.Commit();
                    }
                    tmpProject.TransactionManager.AddEndMark(CommandGranularity.Permanent);

                    // The lists are rebuilt so the merged set appears as a single entry.
                    DefineListOfStationsToAnalyze();
                }
        }

        /// <summary>
        /// Splits the given stations, identified by serial number, out of their registration set.
        /// Stations that cannot take a registration are dropped, and if none remain nothing is
        /// changed; the caller's list is not modified despite being passed by ref.
        /// </summary>
        public void Unlink(ref List<uint> aStationToUnlink)
        {
            Brimeto.Vce.Core.Components.Project tmpProject;

            List<IPointCloudStation> tmpStationsList = new List<IPointCloudStation>();

            foreach (uint ms in aStationToUnlink)
            {
                // The cast assumes every serial resolves in the project concordance to an
                // IPointCloudStation.
                IPointCloudStation pcs = (IPointCloudStation)Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance[ms];

                if (pcs.CanApplyRegistration)
                    tmpStationsList.Add(pcs);
            }

            if( tmpStationsList.Count == 0 )
                return;

            UnlinkPointCloudStations tmpUnlink = new UnlinkPointCloudStations(tmpStationsList);

            tmpProject = Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

            tmpProject.TransactionManager.AddBeginMark(CommandGranularity.Permanent, StrongTypedStringTable.ScanRegistration_Registration_Unset);
            using (Brimeto.Vce.Core.TransactMethodCall transactedCall = new Brimeto.Vce.Core.TransactMethodCall(tmpProject.TransactionCollector))
            {
                tmpUnlink.Do();

                transactedCall.Commit();
            }
            tmpProject.TransactionManager.AddEndMark(CommandGranularity.Permanent);

            // Rebuilt after the transaction so the split-off stations show up in their own
            // entries.
            DefineListOfStationsToAnalyze();
        }

        /// <summary>
        /// Enables or disables one station within the current moving selection. Stations outside
        /// that selection are ignored, and the views are refreshed only when Enable reports that
        /// the state changed.
        /// </summary>
        public void UpdateMovingEntitySelection(uint aStationToUpdate, bool aEnable)
        {
            bool updated = false;
            IPointCloudStation aPcs = (IPointCloudStation)Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance[aStationToUpdate];

            if (MovingEntitySelection != null && MovingEntitySelection.PointCloudStations.Contains(aPcs))
                updated = MovingEntitySelection.Enable(ref aPcs, aEnable);

            if (updated)
                UpdateMovingViews(true, null, null);
        }

        /// <summary>
        /// Reference counterpart of UpdateMovingEntitySelection: only stations in the current
        /// reference selection are affected, and the reference and combined views refresh only on a
        /// change.
        /// </summary>
        public void UpdateReferenceEntitySelection(uint aStationToUpdate, bool aEnable)
        {
            bool updated = false;
            IPointCloudStation aPcs = (IPointCloudStation)Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance[aStationToUpdate];

            if (ReferenceEntitySelection != null && ReferenceEntitySelection.PointCloudStations.Contains(aPcs))
                updated = ReferenceEntitySelection.Enable(ref aPcs, aEnable);

            if (updated)
                UpdateReferenceViews(true);
        }

        /// <summary>
        /// Reports whether a station is enabled, checking the reference selection first and then
        /// the moving one. If the station is in neither selection, aEnable keeps the value the
        /// caller passed in.
        /// </summary>
        public void GetEntitySelectionState(uint aStation, ref bool aEnable)
        {
            Brimeto.Vce.Data.Scanning.PointCloudStation aPcs = (Brimeto.Vce.Data.Scanning.PointCloudStation)Vce.UI.UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance[aStation];

            if (ReferenceEntitySelection != null)
                if (ReferenceEntitySelection.PointCloudStations.Contains(aPcs))
                {
                    aEnable = ReferenceEntitySelection.EnabledPointCloudStations.Contains(aPcs);
                    return;
                }

            if (MovingEntitySelection != null)
                if (MovingEntitySelection.PointCloudStations.Contains(aPcs))
                {
                    aEnable = MovingEntitySelection.EnabledPointCloudStations.Contains(aPcs);
                    return;
                }
        }
    }
}
