/*
 * Finds one feature point across a cross-section by looking for a step in luminance. Points are
 * collected through AddCrossSectionPoint. Analyse then sorts them by transformed X, thins them,
 * scores each by the difference between the mean luminance on its two sides, and keeps local
 * maxima. GetResult picks one of these candidates: the one nearest the origin, or, when the first
 * extractor in the passed array already has a result, the one whose side luminances best match
 * that result. Analyse must run before GetResult, because GetResult reads the survivors,
 * total_deviation and total_width that Analyse leaves in the fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;

namespace GARTEBEX.UI.Commands.FeaturePointExtraction
{
    class LuminaceExtractor : FeatureExtractor
    {
        /// <summary>
        /// Holds every added point until Analyse replaces it with the surviving step candidates.
        /// </summary>
        List<TransformPoint> _points = new List<TransformPoint>();
        /// <summary>
        /// Point chosen by the last GetResult call; another extractor reads it through arr[0] as
        /// its neighbour.
        /// </summary>
        TransformPoint _result = null;
        /// <summary>
        /// Largest LuminanceDiff among the survivors, set by Analyse and scaled into GetResult's
        /// threshold.
        /// </summary>
        double total_deviation = 0.0;
        /// <summary>
        /// X span of the thinned points; stays NaN until Analyse gets past its nine-point check.
        /// </summary>
        double total_width = Double.NaN;
        /// <summary>
        /// Adds to the base point its own luminance and the mean luminances on either side of it.
        /// </summary>
        class TransformPoint : Commands.FeaturePointExtraction.TransformPoint
        {
            //--------------------------------------------PRIVATE FIELDS---------------------------------------------
            private double _luminance;
            /// <summary>
            /// NaN means no side mean has been set yet, which makes LuminanceDiff report 0.
            /// </summary>
            private double _rightLuminance = Double.NaN;
            private double _leftLuminance = Double.NaN;
            public TransformPoint(PointInfo p, Brimeto.Vce.Geometry.Point3D tPoint):base(p, tPoint)
            {
                Luminance = p.Luminance;
            }

            public double Luminance { get => _luminance; private set => _luminance = value; }
            public double RightLuminance { get => _rightLuminance; set => _rightLuminance = value; }
            public double LeftLuminance { get => _leftLuminance; set => _leftLuminance = value; }
            //------------------------------------------PUBLIC PROPERTIES-------------------------------------------
            public double LuminanceDiff
            {
                get
                {
                    if ((Double.IsNaN(RightLuminance) || Double.IsNaN(LeftLuminance)))
                        return 0.0;
                    else return Math.Abs((double)(RightLuminance - LeftLuminance));
                }
            }
        }

        //================================================PUBLIC METHODS-======================================================
        public override void AddCrossSectionPoint(PointInfo pinfo, Brimeto.Vce.Geometry.Point3D tPoint)
        {
            _points.Add(new TransformPoint(pinfo, tPoint));
        }

        public override FeatureExtractor[] CreateArray(int size)
        {
            // The array is typed as the base class but created as LuminaceExtractor[], so storing
            // any other FeatureExtractor subtype in it throws ArrayTypeMismatchException.
            FeatureExtractor[] result = new LuminaceExtractor[size];
            return result;
        }

        public override FeatureExtractor CreateNew()
        {
            return new LuminaceExtractor();
        }

        public override void Analyse()
        {
            // With fewer than nine points the fields stay untouched, so total_width stays NaN and
            // GetResult also returns null.
            if (_points.Count < 9)
            {
                return;
            }
            var lPoints = _points.OrderBy(x => x.TPoint.X).ToList();
            List<TransformPoint> leftOrderedPoints = new List<TransformPoint>();
            double leftX = lPoints.First().TPoint.X;
            leftOrderedPoints.Add(lPoints.First());
            // Keeps a point only if it lies at least 0.1 past the last kept one. The loop stops
            // before the last point, which is appended anyway, so both ends always survive. For X
            // values 0, 0.05, 0.12, 0.15 and 0.3, the points kept are 0, 0.12 and 0.3.
            for (int i = 1; i < lPoints.Count - 1; i++)
            {
                var p = lPoints[i];
                if ((p.TPoint.X - leftX >= 0.1))
                {
                    leftX = p.TPoint.X;
                    leftOrderedPoints.Add(p);
                }
            }
            leftOrderedPoints.Add(lPoints.Last());

            total_width = leftOrderedPoints.Last().TPoint.X - leftOrderedPoints.First().TPoint.X;
            lPoints = leftOrderedPoints;
            double total = lPoints.Sum(x => x.Luminance);

            int amount = lPoints.Count();
            double temp = lPoints[0].Luminance;
            // LeftLuminance becomes the mean of all points before i, and RightLuminance the mean
            // of point i and all points after it. Point 0 keeps NaN and so scores 0. For
            // luminances 10, 10, 30, 30 the diffs at i = 1, 2, 3 are 13.3, 20 and 13.3, peaking at
            // the step.
            for (int i = 1; i < amount; i++)
            {
                var point = lPoints[i];
                point.RightLuminance = (total - temp) / (amount - i);
                point.LeftLuminance = temp / i;
                temp += point.Luminance;
            }
            var points_limited = new List<TransformPoint>();
            double x_pos = lPoints[0].TPoint.X;
            // Skips amount/50 points at each end (at least one), which also keeps i - 1 and i + 1
            // in range.
            int lim = amount / 50;
            if (lim == 0) lim = 1;
            for (int i = lim; i < amount - lim; i++)
            {
                // A candidate must lie at least 0.5 from the previously accepted one, or from the
                // leftmost point for the first. It must also be a local maximum of LuminanceDiff,
                // where a tie is allowed only against the left neighbour.
                if (lPoints[i].TPoint.X - x_pos < 0.5) continue;
                var dev = lPoints[i].LuminanceDiff;
                if (!(dev >= lPoints[i - 1].LuminanceDiff && dev > lPoints[i + 1].LuminanceDiff)) continue;
                x_pos = lPoints[i].TPoint.X;
                points_limited.Add(lPoints[i]);
            }
            // Replaces RightLuminance with the mean luminance of points lying up to 0.3 to the
            // left of the candidate. The inner loop stops at the first point at or past the
            // candidate, which always exists because the candidate is itself in lPoints. If there
            // are no such neighbours, the candidate is dropped and i steps back so the shifted
            // element is not skipped.
            for (int i = 0; i < points_limited.Count; i++)
            {
                double right_lum = 0.0;
                int count = 0;
                for (int j = 0; j < lPoints.Count; j++)
                {
                    var dist = points_limited[i].TPoint.X - lPoints[j].TPoint.X;
                    if ((dist > 0.0) && (dist <= 0.3))
                    {
                        count++;
                        right_lum += lPoints[j].Luminance;
                        continue;
                    }
                    if (dist <= 0.0)
                    {
                        if (count > 0) points_limited[i].RightLuminance = right_lum / count;
                        else
                        {
                            points_limited.RemoveAt(i);
                            i--;
                        }
                        break;
                    }
                }
            }
            // Likewise replaces LeftLuminance with the mean of points up to 0.3 to the right,
            // scanning from the right end. Going backwards lets RemoveAt work without adjusting i.
            for (int i = points_limited.Count - 1; i >= 0; i--)
            {
                double left_lum = 0.0;
                int count = 0;
                for (int j = lPoints.Count - 1; j >= 0; j--)
                {
                    var dist = points_limited[i].TPoint.X - lPoints[j].TPoint.X;
                    if ((dist >= -0.3) && (dist < 0.0))
                    {
                        left_lum += lPoints[j].Luminance;
                        count++;
                        continue;
                    }
                    if (dist >= 0.0)
                    {
                        if (count > 0)
                        {
                            points_limited[i].LeftLuminance = left_lum / count;
                            break;
                        }
                        else
                        {
                            points_limited.RemoveAt(i);
                            break;
                        }
                    }
                }
            }



            //get total deviation
            if (points_limited.Any())
                total_deviation = points_limited.Max(x => x.LuminanceDiff);
            else total_deviation = 0.0;

            // From here on, _points holds only candidates, so GetResult's nine-point check counts
            // survivors rather than raw points.
            _points = points_limited;
        }

        public override Commands.FeaturePointExtraction.TransformPoint GetResult(int width, FeatureExtractor[] arr, out Brimeto.Vce.Geometry.Point3D[] whole_line)
        {
            // The first array element is treated as the neighbouring extractor whose earlier
            // result guides the choice.
            var An = arr[0];
            if (_points.Count < 9)
            {
                _result = null;
                whole_line = null;
                return null;
            }
            whole_line = null;
            if (width < 0)
            {
                width = 34;
            }
            // Only candidates scoring at least width × 0.2 of the best score pass; for example,
            // width 3 and total_deviation 20 give a threshold of 12.
            double deviation = total_deviation * width * 0.2;
            List<TransformPoint> limited_points;
            {
                limited_points = new List<TransformPoint>();
                for (int i = 0; i < _points.Count; i++)
                {
                    if (_points[i].LuminanceDiff >= deviation)
                        limited_points.Add(_points[i]);
                }
            }
            if (limited_points.Count == 0) return null;

            // Acceptance limit for both branches: distance from the origin in the no-neighbour
            // branch, luminance distance in the neighbour branch.
            double min = 5.0;
            int nearObjectNeighbourIndex = (An as LuminaceExtractor)?._result == null ? 0 : 1;

            //no neighbour
            if (nearObjectNeighbourIndex == 0)
            {
                foreach (var p in limited_points)
                {
                    // Tests the point's distance from the origin in the X-Z plane against min, but
                    // then stores only |X| as the new min, so later points compete against that X
                    // value.
                    if (Math.Sqrt(p.TPoint.X * p.TPoint.X + p.TPoint.Z * p.TPoint.Z) < min)
                    {
                        min = Math.Abs(p.TPoint.X);
                        _result = p;
                    }
                }

                if (_result != null)
                {
                    // Rejects a choice lying more than 30% of total_width from X = 0.
                    if (Math.Abs(_result.TPoint.X) > total_width*0.3)
                    {
                        return null;
                    }
                }
            }
            else
            {
                //get the closest point from neighbour
                var neighbour = ((LuminaceExtractor)An)._result;
                foreach (var p in limited_points)
                {
                    var value = closenessFunction(neighbour, p);
                    if (value < min)
                    {
                        min = value;
                        _result = p;
                    }
                }
                if (_result != null)
                {
                    // Rejects a match whose X lies more than total_width/22 from the neighbour's
                    // X; for example, a width of 11 allows 0.5.
                    if (Math.Abs(_result.TPoint.X - neighbour.TPoint.X) > total_width / 22)
                    {
                        return null;
                    }
                }
            }



            if (_result == null) return null;

            return (Commands.FeaturePointExtraction.TransformPoint)_result;
        }

        /// <summary>
        /// Euclidean distance between the two points in (LeftLuminance, RightLuminance) space;
        /// position plays no part.
        /// </summary>
        private double closenessFunction(TransformPoint neighbour, TransformPoint point)
        {
            var leftDist = neighbour.LeftLuminance - point.LeftLuminance;
            var rightDist = neighbour.RightLuminance - point.RightLuminance;

            return Math.Sqrt(leftDist * leftDist + rightDist * rightDist);
        }
    }
}
