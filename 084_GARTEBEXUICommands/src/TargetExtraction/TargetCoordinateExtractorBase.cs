using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using ScanPointInfo = Brimeto.Vce.Interfaces.PointCloudIntegration.PointInfo;

namespace GARTEBEX.UI.Commands.TargetExtraction
{
    /// <summary>
    /// Auto-extraction interface
    /// When use this, you can add auto-extract target point(in selected scan)
    /// </summary>
    public abstract class TargetCoordinateExtractorBase
    {
        /// <summary>
        /// This class is point position and its gray level in 3D model
        /// </summary>
        public class PointInfo
        {
            /// <summary>
            /// This property is point position in 3D model
            /// </summary>
            public Point3D Coordinate { get; set; }

            /// <summary>
            /// This property is gray level of point
            /// </summary>
            public double Luminance { get; set; }

            /// <summary>
            /// This is class constructor
            /// </summary>
            /// <param name="coordinate">point position in 3D model</param>
            /// <param name="luminance">gray level of point</param>
            public PointInfo(ref Point3D coordinate, double luminance)
            {
                // Point3D is a struct, so the coordinate passed by ref is copied in and later
                // changes to the caller's variable do not affect it.
                Coordinate = coordinate;
                Luminance = luminance;
            }
        }

        /// <summary>
        /// The fields are protected so that subclasses can read and set them directly, including
        /// defaults changed in their constructors.
        /// </summary>
        protected Project m_Project;                    // project value for extracting coordinate
        /// <summary>
        /// Points are only ever appended, so a second AppendSelectedScanPoints call adds the same
        /// points again rather than replacing them.
        /// </summary>
        protected LinkedList<PointInfo> m_Points;       // the set of points in point-cloud region

        protected bool m_ExtractPointsByLuminance;      // if use point luminance as extraction condition
        protected bool m_UseCheckeredPattern;           // if use checkered pattern for target

        protected PresumedAccuracyInfo m_AccuracyInfo;	// Presumed informations
        protected Point3D m_ExpectingCoordinate;        // Expecting coordinate
        /// <summary>
        /// NaN turns off the filter around the expected coordinate in
        /// SphereTargetCoordinateExtractor.
        /// </summary>
        protected double m_DistanceToExtractPointCloseToExpectingCoordinate;  // Distance of extracted point from expected position

        public const int ToleranceOfTargetPoint = 5000; // original point Tolerance

        public abstract bool ExtractCoordinate(out Point3D extractedPoint);   // from point cloud, extract target point

        /// <summary>
        /// This property is (enable to) use point luminance as extraction condition
        /// </summary>
        public bool ExtractPointsByLuminance
        {
            get => m_ExtractPointsByLuminance;
            set => m_ExtractPointsByLuminance = value;
        }

        /// <summary>
        /// This property is (enable to) use checkered pattern for target
        /// </summary>
        public bool UseCheckeredPattern
        {
            get => m_UseCheckeredPattern;
            set => m_UseCheckeredPattern = value;
        }

        /// <summary>
        /// This property is all points for extracting target point from
        /// </summary>
        public LinkedList<PointInfo> Points
        {
            get => m_Points;
            set => m_Points = value;
        }

        /// <summary>
        /// This object is accuracy info of extracted coordinate
        /// </summary>
        public PresumedAccuracyInfo AccuracyInfo
        {
            get => m_AccuracyInfo;
            set => m_AccuracyInfo = value;
        }

        /// <summary>
        /// This coordinate is expecting target point
        /// </summary>
        public Point3D ExpectingCoordinate
        {
            get => m_ExpectingCoordinate;
            set => m_ExpectingCoordinate = value;
        }

        /// <summary>
        /// If there is more than one target point in the point cloud, this value is basis for extracting real target point,
        /// One of target points will be extracted which forms the group of points which are the closest to this coordinate in 2D
        /// Unit is meter
        /// </summary>
        public double DistanceToExtractPointCloseToExpectingCoordinate
        {
            get => m_DistanceToExtractPointCloseToExpectingCoordinate;
            set => m_DistanceToExtractPointCloseToExpectingCoordinate = value;
        }

        /// <summary>
        /// If there is more than one target point in the point cloud, this function can extract real target points,
        /// One of target points will be extracted which forms the group of points which are the closest to coordinate in 2D
        /// </summary>
        /// <param name="points">all points in point-cloud region(original point cloud)</param>
        /// <param name="checkPoint">coordinate for checking</param>
        /// <param name="distance">distance for calculating</param>
        /// <returns>points within the distance from the coordinate for checking</returns>
        protected static IEnumerable<Point3D> ExtractPointsCloseToPoint(IEnumerable<Point3D> points, Point3D checkPoint, double distance)
        {
            // The points are yielded lazily, so callers take a snapshot with ToArray before they
            // replace the source set.
            foreach (var p in points)
            {
                var point = p;
                // This compares the full 3D Point3D.Distance, not a 2D distance.
                if (Point3D.Distance(ref checkPoint, ref point) <= distance)
                {
                    yield return p;
                }
            }
        }

        /// <summary>
        /// This function gets all points in the point clouds of the selected regions
        /// </summary>
        /// <returns>points, empty if the scanning service is not available</returns>
        protected IEnumerable<ScanPointInfo> GetScanPoints()
        {
            var targetPoints = new List<ScanPointInfo>();

            // scanning workflows adapter
            IScanningWorkflowsAdapter scanning;
            // When the scanning workflows adapter cannot be resolved, the result is an empty list
            // rather than an exception.
            if (((IManageLifetimeScope)Server.TheServer).TryResolveService(out scanning) == false)
            {
                return targetPoints;
            }

            // Gets Pointcloud id
            var pointCloudDatabase = scanning.Provide((IProject)m_Project);
            List<System.Guid> pointCloudUuids = new List<System.Guid>();
            foreach (var region in ((System.Collections.IEnumerable)GlobalSelection.SelectedMembers((IProject)m_Project)).OfType<IPointCloudRegion>())
            {
                var id = ((IPrimaryIntegratorHost<IPointCloudRegionIntegration>)region).Integration.GetSelectedCloudId();
                // Regions with no selected cloud, or whose cloud has no points, are skipped so
                // they are never queried.
                if (id != System.Guid.Empty && ((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration.GetPointCount(id) > 0)
                {
                    pointCloudUuids.Add(id);
                }
            }

            // Appends points
            System.Action<ScanPointInfo> f = a => targetPoints.Add(a);
            // Points from every selected cloud are added to one list, so overlapping clouds can
            // give duplicate points.
            foreach (System.Guid uuid in pointCloudUuids)
            {
                ((IPrimaryIntegratorHost<IPointCloudDatabaseIntegration>)pointCloudDatabase).Integration.GetPointInfos(uuid, f);
            }

            return targetPoints;
        }

        /// <summary>
        /// This is class constructor
        /// </summary>
        public TargetCoordinateExtractorBase(Project project)
        {
            // Defaults are set here; subclasses change them after this runs, for example the
            // sphere extractor sets the distance to 15.0.
            m_UseCheckeredPattern = true;
            m_ExpectingCoordinate = Point3D.Undefined;
            // 8.0 metres is the default radius around the expected coordinate.
            m_DistanceToExtractPointCloseToExpectingCoordinate = 8.0;
            m_Project = project;
            m_Points = new LinkedList<PointInfo>();
        }

        /// <summary>
        /// This function appends one point
        /// </summary>
        /// <param name="coordinate">coordinate of point</param>
        /// <param name="luminance">luminance of point</param>
        public void AppendPoint(ref Point3D coordinate, double luminance)
        {
            // Points that are not 3D are silently dropped, so Points can end up with fewer points
            // than were appended.
            if (coordinate.Is3D)
            {
                m_Points.AddLast(new PointInfo(ref coordinate, luminance));
            }
        }

        /// <summary>
        /// This function appends all scanning points in selected region
        /// </summary>
        public void AppendSelectedScanPoints()
        {
            foreach (var p in GetScanPoints())
            {
                // The coordinates are copied into a local variable because AppendPoint takes its
                // argument by ref.
                var pos = new Point3D(p.Coordinates.X, p.Coordinates.Y, p.Coordinates.Z);
                AppendPoint(ref pos, p.Luminance);
            }
        }
    }
}
