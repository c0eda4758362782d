using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Constants;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.ScanningCommands;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
    {
    public partial class GeoReferencedControlPoints : UserControl
        {
        /// <summary>
        /// populate the control with the control points
        /// </summary>
        /// <param name="controlPointPairs"></param>
        /// <param name="registrationResult"></param>
        public void Populate(IEnumerable<RegistrationPointPair> controlPointPairs, Data.MobileMapping.Registration.IContainAdjustedTargets registrationResult = null)
        {
            // The flow layout is kept through Cleanup and then emptied and the pair mapping reset,
            // so rows from an earlier call are not mixed with the new ones.
            Cleanup(keepGeoreferencingPointPairFlowLayout: true);

            georeferencingPointPairFlowLayout.Controls.Clear();
            ResetPointPairMapping();

            // Full layout stays off while rows are added and is turned back on at the end; an
            // exception in between leaves it off.
            m_performFullFlowLayout = false;

            // if there is no RegistrationResult just use the Target from controlPoint. This is especially true for when not adjusted at all.
            m_referenceUsedForCalculatingFineScanPositioning = registrationResult == null
                    ? controlPointPairs.Where(cp => cp.Target != null).Select(cp => (IAdjustedTarget)new AdjustedRegistrationTarget(cp, cp.Target)).ToList()
                    : registrationResult.AdjustedTargets.ToList();

            if (!EnableMultipleTargetPicking)
                {
                // Only one control point pair per target is shown
                _controlPoints = controlPointPairs.DistinctBy(i => i.ControlPoint).ToListCast<RegistrationControlPoint>();

                AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                foreach (RegistrationPointPair pointPair in controlPointPairs.Where(j => !string.IsNullOrWhiteSpace(j.TargetName)))
                {
                    // SetFromEntity makes sure that the SetCoordinate-Event is not raised.
                    m_unknownPointLeftClicked = null;
                    m_unknownPointRightClicked = null;
                    var geoRefPointPair = CreateGeoreferencingPointPair(allwaysLeft: true, rightClickCoordinateComeFromWindowHandle: pointPair);
                    geoRefPointPair.SetFromEntity(pointPair.ControlPoint);

                    // A pair with a 3D TargetCoordinate keeps its row point and only gets the
                    // position; otherwise the row points to the adjusted target when active, or to
                    // the picked target.
                    if (pointPair.TargetCoordinate == null || !pointPair.TargetCoordinate.Is3D)
                    // If we don't have 3D coordinates we use the existing point (target) object
                        {
                        // First throws when no adjusted target has this Target; the list is never
                        // null here, so the null check does not guard that case.
                        geoRefPointPair.SetToEntity(pointPair.IsTargetActive && m_referenceUsedForCalculatingFineScanPositioning != null
                            ? m_referenceUsedForCalculatingFineScanPositioning.First(q => q.Target == pointPair.Target).AdjustedTarget
                            : pointPair.Target);
                        }
                    else
                    // We just update the coordinates of the current point (target) object
                        {
                        // The input method is set to unknown because the position comes from a
                        // stored result, not from a user pick.
                        geoRefPointPair.ToPoint.SetCoordinate(pointPair.TargetCoordinate.Position, m_project, (InputMethod)meInputMethod.meInputUnknown, geoRefPointPair.ResultCoordinateSystem);
                        }
                    // Enabled state and scan selection are set after the entities so the row
                    // reflects the stored pair.
                    geoRefPointPair.EnableBoxChecked = pointPair.IsTargetActive;
                    geoRefPointPair.SelectedSdeScanGuid = pointPair.SelectedScanGuid;

                    // Call FlowLayoutPanel.Controls.Add, not GeoreferencedControlPoints.Controls.Add !!!!!
                    georeferencingPointPairFlowLayout.Controls.Add(geoRefPointPair);
                    }
                }
            else
                {
                _controlPoints = controlPointPairs.ToListCast<RegistrationControlPoint>();

                AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);

                // This branch adds only pairs whose TargetName is empty or whitespace, the reverse
                // of the filter in the single-picking branch, so named pairs get no row in the
                // flow layout here.
                foreach (RegistrationPointPair registrationData in controlPointPairs.Where(cp => string. IsNullOrWhiteSpace(cp.TargetName))) // In registration hardware points have no target name
                    {
                    // SetFromEntity makes sure that the SetCoordinate-Event is not raised.
                    m_unknownPointLeftClicked = null;
                    m_unknownPointRightClicked = null;
                    var pair = CreateGeoreferencingPointPair(allwaysLeft: true, rightClickCoordinateComeFromWindowHandle: registrationData);
                    pair.SetFromEntity(registrationData.ControlPoint);

                    if (registrationData.TargetCoordinate == null || !registrationData.TargetCoordinate.Is3D) 
                        {
                        // First throws if no adjusted target refers to this Target, so an active
                        // pair with a 2D or missing coordinate must have a matching entry in the
                        // adjusted-target list.
                        pair.SetToEntity(registrationData.IsTargetActive && m_referenceUsedForCalculatingFineScanPositioning != null
                            ? m_referenceUsedForCalculatingFineScanPositioning.First(x => x.Target == registrationData.Target).AdjustedTarget
                            : registrationData.Target);
                        }
                    else
                        {
                        pair.ToPoint.SetCoordinate(registrationData.TargetCoordinate.Position, m_project, (InputMethod)meInputMethod.meInputUnknown, pair.ResultCoordinateSystem);
                        }
                    pair.EnableBoxChecked = registrationData.IsTargetActive;
                    pair.SelectedSdeScanGuid = registrationData.SelectedScanGuid;

                    georeferencingPointPairFlowLayout.Controls.Add(pair);
                    }
                }

            m_performFullFlowLayout = true;
            }

        /// <summary>
        /// generates registration control point list
        /// </summary>
        /// <param name="targetNamePrefix"></param>
        /// <returns></returns>
        public List<RegistrationPointPair> GenerateControlPointList(string targetNamePrefix)
            {
            var pairs = new List<RegistrationPointPair>();
            var pointManager = RawDataContainer.ProvideRawDataContainer(m_project).PointManager;

            var georefPointPairControls = georeferencingPointPairFlowLayout.Controls.OfType<GeoreferencingPointPair>().ToList();
            if (!EnableMultipleTargetPicking)
                {
                // We need to generate target names for all control points and we need to
                // do this once to ensure that no duplicate target names are generated.
                var mappedTargetNames = RegistrationPointNameHelper.GenerateUniqueTargetNames(_controlPoints.Select(p => p.ControlPoint), pointManager, targetNamePrefix);

                foreach (var controlPoint in _controlPoints.ToArray()) //To avoid changes in collection during iteration.
                    {
                    // There might be more than one point in the flow layout panel per control point:
                    foreach (GeoreferencingPointPair pair in georefPointPairControls.Where(i => ReferenceEquals(controlPoint.ControlPoint, i.Entity)))
                        {
                        if (pair.HasAllData)
                            {
                            // Entity and NewEntity get netted to target name
                            pairs.Add(CreateRegistrationPointPair(pair, controlPoint, mappedTargetNames[controlPoint.ControlPoint]));
                            }
                        else
                            {
                            // A control point with an unfinished row still yields a pair with no
                            // target, so it stays in the saved list.
                            pairs.Add(new RegistrationPointPair(controlPoint, null));
                            }
                        }
                    }
                }
            else
                {
                // Names are keyed by the RegistrationControlPoint itself, not its ControlPoint,
                // because with multiple picking one control point can appear in several pairs.
                var targetNames = MissionRegistrationHelper.GenerateUniqueTargetNames(_controlPoints, pointManager, targetNamePrefix);
                foreach (var pointPair in m_pointPairMapping)
                    {
                    var spatialPoint = pointPair.Key;
                    var controlPoint = pointPair.Value;

                    // Mapping entries can outlive their row or their control point, so both must
                    // still be present before a pair is emitted.
                    if (!georefPointPairControls.Contains(spatialPoint)
                        || !_controlPoints.Contains(controlPoint))
                        {
                        // Skip control points which are no longer present in the flow layout panel and skip points that have had their control point handle deleted.
                        continue;
                        }

                    if (spatialPoint.HasAllData)
                        {
                        // Target name gets picked up from targetNames
                        var newPointPair = CreateRegistrationPointPair(spatialPoint, controlPoint, targetNames[controlPoint]);
                        // SPR25291: Keep the link to the scan section after saving, and prevent the target name from changing on subsequent saves.
                        newPointPair.AssociatedScanSection = controlPoint.AssociatedScanSection;
                        newPointPair.RunName = controlPoint.RunName;
                        pairs.Add(newPointPair);
                        }
                    else
                        {
                        // Just picked, but not yet finished -> Collection gets touched due to inserted line for name, description, position
                        pairs.Add(new RegistrationPointPair(controlPoint, null) { RunName = controlPoint.RunName, AssociatedScanSection = controlPoint.AssociatedScanSection });
                        }
                    }
                }

            // Sorting uses the RegistrationPointPair comparison, so output order does not follow
            // the row order in the panel.
            pairs.Sort();
            return pairs;
            }

        /// <summary>
        /// generates temporary list for registration process
        /// </summary>
        /// <returns></returns>
        public List<RegistrationPointPair> GenerateTemporaryPointList()
            {
            // Null means Populate has not run yet, which callers must tell apart from an empty
            // list.
            if (_controlPoints == null)
                {
                return null;
                }

            var georefPointPairControls = georeferencingPointPairFlowLayout.Controls.OfType<GeoreferencingPointPair>().ToList();
            List<RegistrationPointPair> pairs = new List<RegistrationPointPair>();

            if (!EnableMultipleTargetPicking)
                {
                foreach (RegistrationControlPoint controlPoint in _controlPoints)
                    {
                    // Only the first row for a control point is used, although
                    // GenerateControlPointList may emit several pairs for it; the list is fetched
                    // again instead of using georefPointPairControls.
                    GeoreferencingPointPair geoRefLeftToUse = georeferencingPointPairFlowLayout.Controls.OfType<GeoreferencingPointPair>().FirstOrDefault(i => ReferenceEquals(controlPoint.ControlPoint, i.Entity));
                    // Control points without a complete row are left out, unlike in
                    // GenerateControlPointList, so the temporary list may be shorter than
                    // _controlPoints.
                    if (geoRefLeftToUse != null && geoRefLeftToUse.HasAllData)
                        {
                        // The coordinate is copied into a new NEECoordinate so the pair does not
                        // hold the row's point object.
                        var target = new NEECoordinate(geoRefLeftToUse.ToPoint.Coordinate);
                        pairs.Add(new RegistrationPointPair(controlPoint, target));
                        }
                    }
                }
            else
                {
                foreach (var pointPair in m_pointPairMapping)
                    {
                    var spatialPoint = pointPair.Key;
                    var controlPoint = pointPair.Value;

                    if (!georefPointPairControls.Contains(spatialPoint)
                        || !_controlPoints.Contains(controlPoint))
                        {
                        // Skip control points which are no longer present in the flow layout panel.
                        continue;
                        }

                    if (spatialPoint != null
                        && spatialPoint.HasAllData)
                        {
                        var target = new NEECoordinate(spatialPoint.ToPoint.Coordinate);
                        pairs.Add(new RegistrationPointPair(controlPoint, target));
                        }
                    }
                }

            return pairs;
            }
        }
    }
