/*
 * Splits a circular arc whose station span is long relative to its radius into shorter parts by
 * computing intermediate points on the circle. A caller checks IsLongArc, calls SplitCurvePoints,
 * then reads SplitElementLengt for the length of each part.
 */
using System;
using System.Collections.Generic;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.Data.MIVATIX
{
    public class LongArcSplitter
    {
        private double stationStart;
        private double stationEnd;
        private Point3D startPoint;
        private Point3D endPoint;
        private double splitElementLengt = 0.0;
        private double radius = 0.0;

        public LongArcSplitter(double stationStart, double stationEnd, Point3D startPoint, Point3D endPoint, double radius)
        {
            this.stationStart = stationStart;
            this.stationEnd = stationEnd;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.Radius = radius;
        }

        /// <summary>
        /// Long means the station span exceeds four times |Radius|: stations 0 to 90 with radius 20
        /// give 90 &gt; 80.
        /// </summary>
        public bool IsLongArc => stationEnd - stationStart > 4.0 * Math.Abs(Radius);

        public double SplitElementLengt { get => splitElementLengt; private set => splitElementLengt = value; }
        public double Radius { get => radius; private set => radius = value; }

        /// <summary>
        /// The center comes from endPoint and startPoint. If the straight distance between them is
        /// under 16, points at 1/3 and 2/3 of the span are returned; otherwise one point at half
        /// the span is returned. Example: stations 0 to 90 give points at 30 and 60, or a single
        /// point at 45.
        /// </summary>
        internal Point3D[] SplitCurvePoints()
        {
            List<Point3D> points = new List<Point3D>();
            Point3D center = AlignmentCalculator.CalculateCircleCenter(endPoint, startPoint, Radius);
            SplitElementLengt = 0.0;
            if (Math.Sqrt(Math.Pow(startPoint.Y - endPoint.Y, 2.0) + Math.Pow(startPoint.X - endPoint.X, 2.0)) < 16.0)
            {
                SplitElementLengt = (stationEnd - stationStart) / 3.0;
                Point3D firstPoint = AlignmentCalculator.CalculateCurvePoint(startPoint, center, Radius, SplitElementLengt);
                points.Add(firstPoint);
                Point3D midPoint = AlignmentCalculator.CalculateCurvePoint(startPoint, center, Radius, 2.0 * SplitElementLengt);
                points.Add(midPoint);
                return points.ToArray();
            }
            SplitElementLengt = (stationEnd - stationStart) / 2.0;
            Point3D point = AlignmentCalculator.CalculateCurvePoint(startPoint, center, Radius, SplitElementLengt);
            points.Add(point);
            return points.ToArray();
        }
    }
}
