/*
 * Tracks a wire being extracted between two poles as an extracted line whose point list grows at
 * either end. Each pole carries a flag saying whether the wire has reached it, and
 * ExtractionDirection names the end still being extended: Pole1 works on the start of the list,
 * Pole2 on its end. Points are added through UpdateCurrentPole, which prepends or appends them
 * and, on success, calls SwitchDirection to move to the other open end, or to None once both poles
 * are reached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.FeatureExtraction
{
    public class Wire : ExtractedLine
    {
#pragma warning disable CS0649
        /// <summary>
        /// The poles are mutable tuple fields so their OnPole flags can be set in place; a pole
        /// left at its default value is what InProgress looks for.
        /// </summary>
        public (Point3D Pole, bool OnPole) m_Pole1;
        public (Point3D Pole, bool OnPole) m_Pole2;
#pragma warning restore CS0649

        public bool Success()
        {
            if (m_Pole1.OnPole && m_Pole2.OnPole)
                return true;
            return false;
        }

        /// <summary>
        /// True only when both pole tuples equal their default, as after the list-only constructor;
        /// any set point or flag makes it false.
        /// </summary>
        public bool InProgress()
        {
            if (m_Pole1.Equals(default) && m_Pole2.Equals(default))
                return true;

            return false;
        }

        public enum ExtractTo
        {
            Pole1,
            Pole2,
            None
        }

        private ExtractTo _otherPoleHaveBeenSet;
        public ExtractTo ExtractionDirection
        {
            get => _otherPoleHaveBeenSet;
            private set => _otherPoleHaveBeenSet = value;
        }

        /// <summary>
        /// The direction starts at the first pole not yet reached, Pole1 before Pole2, and is None
        /// when both are reached. The given list is kept by reference, while the settings are
        /// copied.
        /// </summary>
        public Wire((Point3D, bool) pole1, (Point3D, bool) pole2, List<Point3D> wirePoints, LineStringSettings lsSettings = null)
        {
            m_Pole1 = pole1;
            m_Pole2 = pole2;

            if (!m_Pole1.OnPole)
            {
                ExtractionDirection = ExtractTo.Pole1;
            }
            else if (!m_Pole2.OnPole)
            {
                ExtractionDirection = ExtractTo.Pole2;
            }
            else
            {
                ExtractionDirection = ExtractTo.None;
            }

            ExtractedPoints = wirePoints;
            LineStringSettings = Sdk.FeatureExtraction.LineStringSettings.Copy(lsSettings);

        }

        public Wire Copy()
        {
            // The point list and settings are copied; the constructor derives the direction from
            // the flags alone, so the current direction is restored explicitly afterwards.
            return new Wire(m_Pole1, m_Pole2, new List<Point3D>(ExtractedPoints), this.LineStringSettings)
            {
                ExtractionDirection = ExtractionDirection
            };
        }
        /// <summary>
        /// Both poles stay at default, and ExtractionDirection keeps its default value, Pole1.
        /// </summary>
        public Wire(List<Point3D> wirePoints, LineStringSettings lsSettings = null)
        {
            ExtractedPoints = wirePoints;
            m_Pole1 = default;
            m_Pole2 = default;
            LineStringSettings = Sdk.FeatureExtraction.LineStringSettings.Copy(lsSettings);
        }

        /// <summary>
        /// Return the last, nearest and opposite point of the opposite direction
        /// </summary>
        /// <returns></returns>
        public (Point3D pole1, Point3D first, Point3D second) GetCurrentPoleWithNearestPoints()
        {
            if (ExtractedPoints.Count == 0)
                return default;

            // For Pole1 the nearest points are the first two in the list, for Pole2 the last two;
            // with a single point the second is default, and direction None returns default.
            switch (ExtractionDirection)
            {
                case ExtractTo.Pole1:
                    return (m_Pole1.Pole, ExtractedPoints[0], ExtractedPoints.Count > 1 ? ExtractedPoints[1] : default(Point3D));

                case ExtractTo.Pole2:
                    int lastIndex = ExtractedPoints.Count;
                    return (m_Pole2.Pole, ExtractedPoints[lastIndex - 1], ExtractedPoints.Count > 1 ? ExtractedPoints[lastIndex - 2] : default(Point3D));

                default:
                    break;
            }

            return default;
        }

        /// <summary>
        /// Gives a step that continues straight on from the end being extended, away from its
        /// neighbour; e.g. first (10,0,0), second (9,0,0) and length 2 give (10,0,0) to (12,0,0).
        /// Returns default with fewer than two points or when the two coincide.
        /// </summary>
        public (Point3D, Point3D) GetCurrentStepStraight(double length)
        {
            if (ExtractedPoints.Count < 2)
                return default;

            var (pole, first, second) = GetCurrentPoleWithNearestPoints();
            if (second.Equals(first))
                return default;

            return (first, first + ((first - second).Direction * length));
        }

        /// <summary>
        /// Know if the current pole is null or not.
        /// If the user doesn't give directly the pole, its ok now, and the user will keep the last pole
        /// </summary>
        /// <param name="success">if the current pole was selected according to the current tool (must be false it the point is null or the pole was not selected with the tool)</param>
        public void UpdateCurrentPole(bool success, List<Point3D> points)
        {


            // For Pole1 the caller's list is reversed in place, the existing points are appended
            // to it and it becomes ExtractedPoints, so the last given point ends up first; for
            // Pole2 the points are appended in order; with None nothing is added.
            switch (ExtractionDirection)
            {
                case ExtractTo.Pole1:
                    {
                        m_Pole1.OnPole = success;

                        points.Reverse();
                        points.AddRange(ExtractedPoints);

                        ExtractedPoints = points;
                    }
                    break;

                case ExtractTo.Pole2:
                    {
                        m_Pole2.OnPole = success;
                        ExtractedPoints.AddRange(points);

                    }
                    break;
            }

            // Only a reached pole moves extraction to the other end.
            if (success)
                SwitchDirection();

        }

        /// <summary>
        /// Builds a plane through the pole's X and Y at the end point's height, normal to the end's
        /// direction, and intersects it with the line from the end point to the given point; a hit
        /// replaces the point with the intersection and counts as success.
        /// </summary>
        public bool UpdateCurrentPole(bool success, Point3D point)
        {
            var (pole, first, second) = GetCurrentPoleWithNearestPoints();

            var p0 = new Point3D(pole.X, pole.Y, first.Z);
            Vector3D v = ((first - second).Direction);

            var plane = new Plane3D(ref v, ref p0);

            if (plane.IntersectLine(ref first, ref point, out _, out _, out var primitiveLocation))
            {
                point = primitiveLocation.point;
                success = true;
            }


            UpdateCurrentPole(success, new List<Point3D> { point });
            return success;
        }

        /// <summary>
        /// Removes the point at the end being extended; with None nothing is removed, and an empty
        /// list throws.
        /// </summary>
        public void DeleteLastPoint()
        {
            switch (ExtractionDirection)
            {
                case ExtractTo.Pole1:
                    ExtractedPoints.RemoveAt(0);
                    break;

                case ExtractTo.Pole2:
                    ExtractedPoints.RemoveAt(ExtractedPoints.Count - 1);
                    break;
            }
        }
        /// <summary>
        /// Marking both poles reached makes SwitchDirection set the direction to None.
        /// </summary>
        public void FinishExtraction()
        {
            m_Pole1.OnPole = true;
            m_Pole2.OnPole = true;

            SwitchDirection();
        }

        /// <summary>
        /// Switches to the other end only while that pole is still open; otherwise the direction
        /// stays as it is, and None stays None.
        /// </summary>
        public void SwitchDirection()
        {
            if (Success())
                ExtractionDirection = ExtractTo.None;
            else
            {
                if (ExtractionDirection == ExtractTo.Pole1)
                {
                    if (!m_Pole2.OnPole)
                    {
                        ExtractionDirection = ExtractTo.Pole2;
                        return;
                    }
                }

                if (ExtractionDirection == ExtractTo.Pole2)
                {
                    if (!m_Pole1.OnPole)
                        ExtractionDirection = ExtractTo.Pole1;
                }
            }
        }
    }
}
