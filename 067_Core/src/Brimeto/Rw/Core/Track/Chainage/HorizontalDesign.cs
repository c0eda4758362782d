using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Interpolation.Parametric;
using Brimeto.Rw.Core.Projections;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using Brimeto.Rw.Core.VectorMath;

namespace Brimeto.Rw.Core.Track.Chainage
{
    /// <summary>
    /// The horizontal design elements (lines, arcs, transitions) laid over a chainage line, by
    /// internal station. Inside an element, the course of the line follows the element: its heading
    /// starts with the spline's heading at the element start and turns by the integral of the
    /// element's curvature (1 / radius), in the sense the spline turns over the element.
    /// </summary>
    internal sealed class HorizontalDesign : IEquatable<HorizontalDesign>
    {
        private const int IntegrationSteps = 16;

        private readonly BSpline spline;
        private readonly Func<double, double> internalToParametric;
        private readonly HorizontalTrackElement[] elements;

        public HorizontalDesign(BSpline spline, Func<double, double> internalToParametric, IEnumerable<HorizontalTrackElement> elements)
        {
            this.spline = spline;
            this.internalToParametric = internalToParametric;
            this.elements = (elements ?? Enumerable.Empty<HorizontalTrackElement>())
                .Where(e => e.Type != HorizontalTrackElementType.End && e.Type != HorizontalTrackElementType.None && e.Length > 0)
                .OrderBy(e => e.LocalStartChainage)
                .ToArray();
        }

        public IEnumerable<HorizontalTrackElement> HorizontalElements => this.elements;

        /// <summary>
        /// The course of the design element at the internal station, where one covers it.
        /// </summary>
        public bool TryGetTrackDirection(Point3D point, double internalStation, out Vector3D direction)
        {
            HorizontalTrackElement element = this.FindElement(internalStation);
            if (element == null)
            {
                direction = Vector3D.Undefined;
                return false;
            }

            double heading = this.GetHeading(element, internalStation);
            direction = new Vector3D(Math.Cos(heading), Math.Sin(heading), 0.0);
            return true;
        }

        /// <summary>
        /// The foot of the point on the chainage line taken perpendicular to the design course
        /// instead of the spline tangent, where a design element covers the station.
        /// </summary>
        public bool TryGetTrackCoursePoint(BSplineProjection projection, BSplineProjectionResult projectionResult, double internalStation, out BSplineProjectionResult result)
        {
            result = null;
            if (!this.TryGetTrackDirection(projectionResult.PointOnSpline, internalStation, out Vector3D course))
            {
                return false;
            }

            // Newton steps on the parameter until the connection to the point is perpendicular to
            // the course.
            Point3D point = projectionResult.OriginalPoint;
            double t = projectionResult.ParametricSplineLocation;
            for (int i = 0; i < 20; i++)
            {
                Vector3D derivative = this.spline.Derivative(t);
                double speed = (derivative.X * course.X) + (derivative.Y * course.Y);
                if (Math.Abs(speed) < 1e-12)
                {
                    break;
                }

                Point3D foot = this.spline.EvaluateAtParametric(t);
                double along = ((point.X - foot.X) * course.X) + ((point.Y - foot.Y) * course.Y);
                double step = along / speed;
                t = Math.Min(Math.Max(t + step, 0.0), 1.0);
                if (Math.Abs(step) < 1e-14)
                {
                    break;
                }
            }

            Point3D pointOnSpline = this.spline.EvaluateAtParametric(t);
            Vector3D offset = new Vector3D(pointOnSpline, point);
            offset = new Vector3D(offset.X, offset.Y, 0.0);
            result = new BSplineProjectionResult(point, pointOnSpline, t, course, offset);
            return true;
        }

        public bool Equals(HorizontalDesign other)
        {
            return other != null && this.elements.SequenceEqual(other.elements);
        }

        public override bool Equals(object obj) => this.Equals(obj as HorizontalDesign);

        public override int GetHashCode() => this.elements.Length;

        /// <summary>
        /// The element count followed by each element as the metadata serializer writes it.
        /// </summary>
        public static byte[] ConvertToHorizontalTrackElementsBytes(HorizontalDesign design)
        {
            byte[][] items = design.elements.Select(TrackMetadataSerializer.SerializeHorizontalTrackElement).ToArray();
            byte[] buffer = new byte[4 + items.Sum(x => x.Length)];
            int offset = ByteConverter.Write(buffer, 0, items.Length);
            foreach (byte[] item in items)
            {
                offset = ByteConverter.Write(buffer, offset, item);
            }

            return buffer;
        }

        public static int ConvertFromHorizontalTrackElementsBytes(byte[] buffer, int offset, out HorizontalTrackElement[] elements)
        {
            offset = ByteConverter.Read(buffer, offset, out int count);
            elements = new HorizontalTrackElement[count];
            for (int i = 0; i < count; i++)
            {
                offset = TrackMetadataSerializer.ReadIntervalItem(buffer, offset, out IntervalMetadataItemBase item);
                elements[i] = (HorizontalTrackElement)item;
            }

            return offset;
        }

        private HorizontalTrackElement FindElement(double internalStation)
        {
            return this.elements.FirstOrDefault(e => e.Contains(internalStation));
        }

        private double GetHeading(HorizontalTrackElement element, double internalStation)
        {
            double startParameter = this.internalToParametric(element.LocalStartChainage);
            double endParameter = this.internalToParametric(element.LocalEndChainage);
            this.spline.EvaluateAtParametric(startParameter, out Vector3D startTangent);
            this.spline.EvaluateAtParametric(endParameter, out Vector3D endTangent);
            double startHeading = Math.Atan2(startTangent.Y, startTangent.X);
            double turn = Math.Atan2((startTangent.X * endTangent.Y) - (startTangent.Y * endTangent.X), (startTangent.X * endTangent.X) + (startTangent.Y * endTangent.Y));
            double sense = turn < 0 ? -1.0 : 1.0;

            // Simpson's rule over the curvature from the element start to the station.
            double a = element.LocalStartChainage;
            double b = Math.Min(Math.Max(internalStation, a), element.LocalEndChainage);
            double h = (b - a) / IntegrationSteps;
            double sum = 0.0;
            for (int i = 0; i <= IntegrationSteps; i++)
            {
                double weight = i == 0 || i == IntegrationSteps ? 1.0 : (i % 2 == 1 ? 4.0 : 2.0);
                sum += weight * Curvature(element, a + (i * h));
            }

            return startHeading + (sense * sum * h / 3.0);
        }

        private static double Curvature(HorizontalTrackElement element, double station)
        {
            if (element.Type == HorizontalTrackElementType.StraightLine)
            {
                return 0.0;
            }

            double radius = element.InterpolateHorizontalRadius(station);
            return radius.Equals(0.0) || double.IsInfinity(radius) || double.IsNaN(radius) ? 0.0 : Math.Abs(1.0 / radius);
        }
    }
}
