// Stand-in for Brimeto.Vce.Scanning.VolumeComputation of the host application's scanning engine: the volume between the points
// of the selected clouds, points and lines and a level plane, cell by cell on a grid (members the parts call).
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sde;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Scanning
{
    public class VolumeComputation
    {
        private readonly ISegmentationManager segmentationManager;

        public VolumeComputation(ISegmentationManager segmentationManager)
        {
            this.segmentationManager = segmentationManager;
        }

        /// <summary>
        /// The clouds of the selected regions, and the X, Y, Z of the selected points and line vertices (three numbers each)
        /// the computation takes with them. Members of other kinds add nothing.
        /// </summary>
        public static void RetrieveAlgoInputs(ISnapIn[] items, ref Cloud[] clouds, ref double[] algoInputs, double cellSize, Project project)
        {
            var cloudList = new List<Cloud>();
            var inputs = new List<double>();
            foreach (var item in items ?? new ISnapIn[0])
            {
                if (item is PointCloudRegion region)
                {
                    var id = region.Integration.Provide<CloudId>();
                    if (id != null) cloudList.Add(new Cloud(id));
                }
                else if (item is Brimeto.Vce.Coordinates.Point point)
                {
                    if (!double.IsNaN(point.Position.Z)) inputs.AddRange(new[] { point.Position.X, point.Position.Y, point.Position.Z });
                }
                else if (item is IPolyseg line)
                {
                    foreach (var p in line.ComputePolySeg().Points.Where(p => !double.IsNaN(p.Z)))
                        inputs.AddRange(new[] { p.X, p.Y, p.Z });
                }
            }
            clouds = cloudList.ToArray();
            algoInputs = inputs.ToArray();
        }

        /// <summary>
        /// Lays a grid of square cells (cellSize wide) over the plan extent of the points, takes each cell's mean height and
        /// sums the height above (and below) the level plane at planePoint[2] times the cell area. At most maxPoints cloud
        /// points are taken (evenly spread over the clouds' points). Null where no point is given.
        /// </summary>
        public GridVolumeResults ComputeVolumeAlgo(Cloud[] clouds, double[] algoInputs, double[] planePoint, double cellSize, string name, Project project, int maxPoints)
        {
            if (!(cellSize > 0)) throw new ArgumentOutOfRangeException(nameof(cellSize));
            var points = new List<Point3D>();
            var cloudPoints = (clouds ?? new Cloud[0]).SelectMany(c => c.Points).ToList();
            int stride = maxPoints > 0 && cloudPoints.Count > maxPoints ? (int)Math.Ceiling(cloudPoints.Count / (double)maxPoints) : 1;
            for (int i = 0; i < cloudPoints.Count; i += stride)
                points.Add(new Point3D(cloudPoints[i].X, cloudPoints[i].Y, cloudPoints[i].Z));
            for (int i = 0; algoInputs != null && i + 2 < algoInputs.Length; i += 3)
                points.Add(new Point3D(algoInputs[i], algoInputs[i + 1], algoInputs[i + 2]));
            if (points.Count == 0) return null;

            double plane = planePoint[2];
            double minX = points.Min(p => p.X), minY = points.Min(p => p.Y);
            int width = (int)Math.Floor((points.Max(p => p.X) - minX) / cellSize) + 1;
            int height = (int)Math.Floor((points.Max(p => p.Y) - minY) / cellSize) + 1;
            var sums = new double[width * height];
            var counts = new int[width * height];
            foreach (var p in points)
            {
                int cell = (int)Math.Floor((p.Y - minY) / cellSize) * width + (int)Math.Floor((p.X - minX) / cellSize);
                sums[cell] += p.Z;
                counts[cell]++;
            }

            var results = new GridVolumeResults
            {
                Origin = new Point3D(minX, minY, plane),
                xAxis = Vector3D.XAxis,
                yAxis = new Vector3D(0, 1, 0),
                zAxis = Vector3D.ZAxis,
                GridSize = cellSize,
                GridValues = new GridValueTable(width, height)
            };
            double area = cellSize * cellSize;
            for (int cell = 0; cell < sums.Length; cell++)
            {
                if (counts[cell] == 0)
                {
                    results.GridValues.Values.Add(double.NaN);
                    continue;
                }
                double dz = sums[cell] / counts[cell] - plane;
                results.GridValues.Values.Add(dz);
                if (dz > 0) results.VolumeAbove += dz * area;
                else results.VolumeBelow -= dz * area;
            }
            results.Volume = results.VolumeAbove - results.VolumeBelow;
            return results;
        }

        /// <summary>The grid and volumes of one computation (heights over the plane, row by row from the origin).</summary>
        public class GridVolumeResults
        {
            public Point3D Origin { get; set; }
            public Vector3D xAxis { get; set; }
            public Vector3D yAxis { get; set; }
            public Vector3D zAxis { get; set; }
            public double GridSize { get; set; }
            public GridValueTable GridValues { get; set; }
            public double Volume { get; set; }
            public double VolumeAbove { get; set; }
            public double VolumeBelow { get; set; }
        }

        /// <summary>Cell values of a grid, row by row.</summary>
        public class GridValueTable
        {
            public GridValueTable(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; }
            public int Height { get; }
            public List<double> Values { get; } = new List<double>();
        }
    }
}
