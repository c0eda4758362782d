/*
 * Places a region-of-interest point on a trajectory path and keeps it in step with the form. The
 * point is stored as a station in xi. Two distance fields, xa measured from the start and xb from
 * the end, are turned into a station and then into a 3D point written to CoordinateLocation. A
 * picked point can also be snapped to the current or nearest visible trajectory, and Ctrl key
 * steps move the station. Handlers rely on the shared fields xi, currentTrajectoryVersion,
 * regionLocation and isUpdating. ComputeFrame reads regionLocation, so a pick must set it first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;
using Point3D = global::Brimeto.Vce.Geometry.Point3D;
using Vector3D = global::Brimeto.Vce.Geometry.Vector3D;
using Segment = global::Brimeto.Vce.Geometry.PolySeg.Segment.Segment;
using PolySeg = global::Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.BaseCommands;
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class RegionOfInterestCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
    {
        /// <summary>
        /// Turns the start distance in xa into a station on the current path, checks it against the
        /// path end, then moves the point there. Errors are set on xa, and both fields are cleared
        /// on success.
        /// </summary>
        private void StationsChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // isUpdating is raised by UpdateUI while it writes both fields, so this guard keeps those
            // programmatic writes from re-entering here.
            if (isUpdating || currentTrajectoryVersion == null)
            {
                return;
            }
            // SetCoordinateValues below reads the X, Y and Z types of this coordinate system, so
            // nothing can be written without one.
            if (CoordinateLocation.ResultCoordinateSystem == null)
            {
                StatusProviderParameters.SetError(CoordinateLocation, CoordinateLocation.StatusMessage);
                return;
            }
            PolySeg polySeg = currentTrajectoryVersion.ComputePolySeg();
            double currTotalStation = xa.Value;
            // The parsed number is unused. The TryParse only rejects text that is not a number,
            // while the station itself comes from xa.Value.
            if (!double.TryParse(xa.Text, out double startGridPos) ||
                currTotalStation < 0)
            {
                StatusProviderParameters.SetError(xa, StrongTable.RegionOfInterest_IncorrectFormatNumber);
                return;
            }

            // xa is relative to the path start. With BeginStation 10 and xa 5, the station is 15.
            currTotalStation += polySeg.BeginStation;

            double currStationPolySeg = polySeg.Length();
            double currStationlDiff = currTotalStation - currStationPolySeg;
            Point3D pointAtStation;

            // An overshoot past the end of the path larger than the tolerance is rejected. A
            // smaller overshoot is clamped to the end further down.
            if (currStationlDiff > 0 &&
                    Math.Abs(currStationlDiff) > tolerance)
            {
                StatusProviderParameters.SetError(xa, StrongTable.RegionOfInterest_IncompatibleDistance);
                return;
            }
            if (currStationlDiff > 0 &&
                    Math.Abs(currStationlDiff) <=
                     tolerance)
            {
                currTotalStation = currStationPolySeg;
            }
            // An unchanged station only clears the errors, so the coordinate write is skipped.
            if (xi == currTotalStation)
            {
                StatusProviderParameters.SetError(xa, "");
                StatusProviderParameters.SetError(xb, "");

                return;
            }

            // If no point is found at the station, xi and the coordinates keep their old values,
            // yet the errors are still cleared.
            if (polySeg.FindPointFromStation(currTotalStation, out pointAtStation))
            {
                xi = currTotalStation;
                CoordinateLocation.SetCoordinateValues(new double[]
                    {pointAtStation.X, pointAtStation.Y , pointAtStation.Z},
                    new CoordinateType[] {CoordinateLocation.ResultCoordinateSystem.X,
                    CoordinateLocation.ResultCoordinateSystem.Y, CoordinateLocation.ResultCoordinateSystem.Z} );
            }
            StatusProviderParameters.SetError(xa, "");
            StatusProviderParameters.SetError(xb, "");

        }

        /// <summary>
        /// Enter commits the end distance. SecondStationChanged never reads its arguments, so
        /// passing nulls is fine.
        /// </summary>
        private void OnPressHandler(object sender, KeyEventArgs e)       
        {
            if (e.KeyData == Keys.Enter)
            {
                SecondStationChanged(null, null);
            }
        }

        /// <summary>
        /// Mirrors StationsChanged for xb, which counts back from Length(). The station is checked
        /// against the path start instead of the end.
        /// </summary>
        private void SecondStationChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            if (isUpdating || currentTrajectoryVersion == null)
            {
                return;
            }
            if (CoordinateLocation.ResultCoordinateSystem == null)
            {
                StatusProviderParameters.SetError(CoordinateLocation, CoordinateLocation.StatusMessage);
                return;
            }
            PolySeg polySeg = currentTrajectoryVersion.ComputePolySeg();
            double currTotalStation = xb.Value;

            if (!double.TryParse(xb.Text, out double endGridPos) ||
                currTotalStation < 0)
            {
                StatusProviderParameters.SetError(xb, StrongTable.RegionOfInterest_IncorrectFormatNumber);
                return;
            }

            // With Length() 100 and xb 30, the station is 70.
            currTotalStation = polySeg.Length() - currTotalStation ;
     
            Point3D pointAtStation;

            // A station below the begin station means the entry is longer than the path. Within
            // the tolerance it is clamped to the begin station, otherwise it is rejected.
            if (currTotalStation < polySeg.BeginStation &&
                    Math.Abs(currTotalStation - polySeg.BeginStation) > tolerance)
            {
                StatusProviderParameters.SetError(xb, StrongTable.RegionOfInterest_IncompatibleDistance);
                return;
            }
            if (currTotalStation < polySeg.BeginStation &&
                    Math.Abs(currTotalStation - polySeg.BeginStation) <=
                     tolerance)
            {
                currTotalStation = polySeg.BeginStation;
            }
            if (xi == currTotalStation)
            {
                StatusProviderParameters.SetError(xa, "");
                StatusProviderParameters.SetError(xb, "");

                return;
            }

            if (polySeg.FindPointFromStation(currTotalStation, out pointAtStation))
            {
                xi = currTotalStation;
                CoordinateLocation.SetCoordinateValues(new double[]
                    {pointAtStation.X, pointAtStation.Y , pointAtStation.Z},
                    new CoordinateType[] {CoordinateLocation.ResultCoordinateSystem.X,
                    CoordinateLocation.ResultCoordinateSystem.Y, CoordinateLocation.ResultCoordinateSystem.Z} );
            }
            StatusProviderParameters.SetError(xb, "");
            StatusProviderParameters.SetError(xa, "");
        }

        /// <summary>
        /// Finds a station for a picked point and returns whether one was found. It tries the
        /// current trajectory first, then a visible trajectory that contains the point in 2D, then
        /// the nearest visible trajectory. On success it sets xi and may switch
        /// currentTrajectoryVersion and currentMission.
        /// </summary>
        private bool GetSegmentFromPoint(Point3D point)
        {
            if (currentTrajectoryVersion != null)
            {
                PolySeg polySeg = currentTrajectoryVersion.ComputePolySeg();
                // A point inside the current path only updates xi, and regionLocation is left as
                // it was.
                if (polySeg.PointInPolyseg(point) == PolySeg.PolySegLocation.InSideThePolyseg)
                {
                    polySeg.FindPointFromPoint(point, polySeg.FirstNode,
                                polySeg.LastNode, out _, out _, out _,
                        out xi, out _);
                    return true;
                }
                else
                if (polySeg.FindPointFromPoint(point, polySeg.FirstNode,
                       polySeg.LastNode, out Point3D closestPoint,
                       out _, out _, out var station, out var dist))
                {
                    // Outside the path, the point is accepted only if its offset from the path is
                    // under 0.1. It then snaps to the closest point on the path.
                    if (Math.Abs(dist) < 0.1)
                    {
                        regionLocation = closestPoint;
                        xi = station;
                        return true;
                    }
                }
            }
            IEnumerable<MobileMappingMission> missions =
                MobileMappingHelper.GetMobileMappingMissions(
                    this.m_project);
            // In 2D, the first visible trajectory whose path contains the point wins, and its
            // mission becomes current. regionLocation is not set on this route.
            if (Is2D)
            {
                foreach (MobileMappingMission mobileMapping in missions)
                {
                    IEnumerable<TrajectoryVersion> trajectories = mobileMapping.OfType<TrajectoryVersion>()
                        .Where(t => t.Visible && t.ComputePolySeg().PointInPolyseg(point) == PolySeg.PolySegLocation.InSideThePolyseg);
                    if (trajectories.Any())
                    {
                        currentTrajectoryVersion = trajectories.FirstOrDefault();
                        currentMission = currentTrajectoryVersion.ContainingMission;
                        PolySeg trajPolySeg = currentTrajectoryVersion.ComputePolySeg();
                        trajPolySeg.FindPointFromPoint(point, trajPolySeg.FirstNode,
                            trajPolySeg.LastNode, out _, out _, out _,
                            out xi, out _);
                        return true;
                    }
                }
            }

            Point3D closestPointOnPath = Point3D.Undefined;
            TrajectoryVersion closestTrajectory = null;
            // Starting at 1 means only trajectories with an absolute perpendicular offset below 1
            // qualify. Each closer hit replaces the last one, and a zero offset ends both loops at
            // once.
            double minimumDistance = 1;

            foreach (MobileMappingMission item in missions)
            {
                foreach (var visibleTrajectories in item.OfType<TrajectoryVersion>().Where(t => t.Visible))
                {
                    PolySeg trajPolySeg = visibleTrajectories.ComputePolySeg();
                    if (trajPolySeg.FindPointFromPoint(point,
                            trajPolySeg.FirstNode, trajPolySeg.LastNode, out Point3D minDistPoint,
                            out _, out var hOff, out var station, out var perpOff) &&
                        minimumDistance > Math.Abs(perpOff))
                    {
                        minimumDistance = Math.Abs(perpOff);
                        closestPointOnPath = minDistPoint;
                        closestTrajectory = visibleTrajectories;
                        xi = station;
                        if (perpOff == 0) break;
                    }
                }
                if (minimumDistance == 0) break;
            }

            // No visible trajectory came within the limit, so the current trajectory, mission and
            // regionLocation stay unchanged.
            if (closestTrajectory == null)
            {
                return false;
            }
            regionLocation = closestPointOnPath;
            currentTrajectoryVersion = closestTrajectory;
            currentMission = currentTrajectoryVersion.ContainingMission;
            return true;
        }

        /// <summary>
        /// Writes both distance fields from xi, with isUpdating set so that the change handlers ignore
        /// these writes.
        /// </summary>
        private void UpdateUI()
        {
            PolySeg polySeg = currentTrajectoryVersion.ComputePolySeg();
            isUpdating = true;
            NameValue.Text = currentTrajectoryVersion.FullName;
            // With xi 40, BeginStation 10 and Length() 100, xa shows 30 and xb shows 60.
            xa.Value = xi - polySeg.BeginStation;
            xb.Value = polySeg.Length() - xi;
            isUpdating = false;
            StatusProviderParameters.SetError(xa, "");
            StatusProviderParameters.SetError(xb, "");
        }

        /// <summary>
        /// Returns true when the key was handled. Only the Ctrl+S, Ctrl+Left, Ctrl+D and Ctrl+Right
        /// combinations are handled, and only while xk is set and the step distance is usable.
        /// </summary>
        private bool SdMovement(Keys keyData)
        {
            if (xk)
            {
                if (AnyActiveStatus())
                {
                    switch (keyData)
                    {
                        // Keys flags combine with bitwise OR, so each case matches the letter or
                        // arrow with Control held and no other modifier.
                        case Keys.S | Keys.Control:
                        case Keys.Left | Keys.Control:
                            MovePointUsingKeyboard(true);
                            return true;
                        case Keys.D | Keys.Control:
                        case Keys.Right | Keys.Control:
                            MovePointUsingKeyboard(false);
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Moves the station by one wm.Distance step. isLeft raises the station and the other
        /// direction lowers it, and the result is clamped to the path.
        /// </summary>
        private void MovePointUsingKeyboard(bool isLeft)
        {
            PolySeg polySeg = currentTrajectoryVersion.ComputePolySeg();
            // Returns early when already at the limit in the direction of travel, which avoids a
            // needless coordinate write.
            if ((xi == polySeg.BeginStation && !isLeft) ||
                (xi == polySeg.Length() && isLeft))
            {
                return;
            }
            double decrementDistance = wm.Distance;
            // With xi 98, a step of 5, Length() 100 and isLeft, newL is 103, which the upper clamp
            // brings down to 100.
            double newL = isLeft ? xi + decrementDistance
                                        : xi - decrementDistance;

            // A result below the begin station is clamped to the begin station.
            if (newL < polySeg.BeginStation)
            {
                newL = polySeg.BeginStation;
            }
            else if (newL > polySeg.Length())
            {
                newL = polySeg.Length();
            }

            if (polySeg.FindPointFromStation(newL, out Point3D newPoint))
            {
                xi = newL;
                CoordinateLocation.SetCoordinateValues(new double[]
                {newPoint.X, newPoint.Y , newPoint.Z},
                new CoordinateType[] {CoordinateLocation.ResultCoordinateSystem.X,
                CoordinateLocation.ResultCoordinateSystem.Y, CoordinateLocation.ResultCoordinateSystem.Z} );
            }
        }

        /// <summary>
        /// Derives the viewing angles from the path direction at regionLocation. It samples two stations a
        /// twelfth of wo.Distance on either side of regionLocation. For example, with wo.Distance 24 and
        /// station 100, the samples fall at 102 and 98.
        /// </summary>
        private bool ComputeFrame()
        {
            PolySeg polySeg = currentTrajectoryVersion.ComputePolySeg();
            // Stationing is computed before projecting regionLocation so that the station returned
            // by FindPointFromPoint is up to date.
            polySeg.ComputeStationing();

            if (!polySeg.FindPointFromPoint(regionLocation, polySeg.FirstNode, polySeg.LastNode, out Point3D minDistPoint,
               out Segment segment, out double hOffSet, out double station, out double minDist))
            {
                return false;
            }

            double dist = wo.Distance / 12;
            double point1Station = station + dist;
            double point2Station = station - dist;
            // Near the end, the sample window shifts back so it keeps its full width. With
            // Length() 100, station 99 and dist 2, the samples become 100 and 98.
            if (point1Station > polySeg.Length())
            {
                point1Station = polySeg.Length();
                point2Station = polySeg.Length() - dist;
            }

            // Near the start, the window starts at the station itself. With station 1 and dist 2,
            // the samples become 3 and 1.
            if (point2Station < 0)
            {
                point2Station = station;
                point1Station = station + dist;
            }
            if (!polySeg.FindPointFromStation(point1Station, out Point3D point1) ||
                !polySeg.FindPointFromStation(point2Station, out Point3D point2))
            {
                return false;
            }
            if (Is2D)
            {
                // In 2D only the horizontal direction counts. Its negated orthogonal gives the
                // heading xg.
                Vector3D yAxis = point1 - point2;

                yAxis.Z = 0;
                yAxis.Normalize();

                var xAxis = yAxis.GetOrthogonalVector();
                xAxis.Negate();
                xAxis.Normalize();

                xg = Math.Atan2(xAxis.Y, xAxis.X);
            }
            else
            {
                Vector3D yAxis = point1 - point2;
                yAxis.Normalize();

                var xAxis = yAxis.GetOrthogonalVector();
                xAxis.Negate();
                xAxis.Normalize();

                // A side axis with zero X or Y is replaced by yAxis turned in the horizontal
                // plane. For example, yAxis (1,0,0) gives (0,-1,0).
                if ((Math.Abs(xAxis.Y) == 0 || Math.Abs(xAxis.X) == 0) &&
                    Math.Abs(xAxis.Z) - 2 < 13)
                {
                    xAxis.X = yAxis.Y;
                    xAxis.Y = -yAxis.X;
                    xAxis.Z = 0;
                    xAxis.Normalize();
                }

                // The cross product of the side and forward axes gives the third axis. xd is the
                // angle between that axis and vertical, xe is fixed at 0, and xf is the heading of
                // the side axis.
                var zAxis = Vector3D.CrossProduct(ref xAxis, ref yAxis);
                zAxis.Normalize();

                xd = Math.Atan2(zAxis.Length2D, zAxis.Z);
                xe = 0;
                xf = Math.Atan2(xAxis.Y, xAxis.X);
            }
            return true;
        }

        private bool LimitBoxActive()
        {
            // Without a view there is no limit box, so the result is false.
            return hoopsView != null ? hoopsView.LimitBoxActive() : false;
        }

        /// <summary>
        /// True only for a positive, non-NaN step distance. For example, 0 gives false.
        /// </summary>
        private bool AnyActiveStatus()
        {
            var dist = wm.Distance;
            if (dist > 0 && !double.IsNaN(dist))
            {
                return true;
            }
            return false;
        }

        private void SetButtonStatus()
        {
            // The stop text shows only while navigation is on and a step distance is set. The text
            // is written only when it differs from what is shown.
            string text = xk && AnyActiveStatus() ? StrongTable.RegionOfInterest_StopNavigation_Text :
                StrongTable.RegionOfInterest_StartNavigation_Text;
            if (wj.Text != text)
            {
                wj.Text = text;
            }
        }

        private void RefreshUI()
        {
            // The button is enabled only when a limit box is active and the step distance is
            // usable. The else branch covers every other case.
            if (LimitBoxActive() &&
                AnyActiveStatus())
            {
                wj.Enabled = true;
            }
            else if (!LimitBoxActive() || !AnyActiveStatus())
            {
                wj.Enabled = false;
            }
        }
    }
}
