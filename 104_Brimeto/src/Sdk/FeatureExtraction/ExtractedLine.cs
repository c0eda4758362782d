using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Snapin;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Forms;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.Extensions;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Sdk.FeatureExtraction
{
    public class ExtractedLine : IPolyseg, IHorizontalPolyseg, IVerticalPolyseg
    {
        private Point3D[] _smoothCurve;
        private Point3D[] _bestFitCurve;
        private double _maximumSegmentLength;
        private PolySeg _polyseg;
        private bool _finished = false;

        public List<Point3D> ExtractedPoints = new List<Point3D>();

        public List<Point3D> PointsToDraw
        {
            get
            {
                return (SmoothLineOption == SmoothLine.Original) switch
                {
                    true => ExtractedPoints,
                    false when SmoothLineOption == SmoothLine.BestFitLine => (_bestFitCurve ??= ComputeBestFitLine()).ToList(),
                    false when SmoothLineOption == SmoothLine.SmoothCurve => (_smoothCurve ??= ComputeSmoothCurve(_maximumSegmentLength)).ToList(),
                    false => ExtractedPoints,
                };
            }
        }

        public bool IsFinished
        {
            get { return _finished; }
            set { _finished = value; }
        }

        private Status _status = Status.Normal;

        public Status Status
        {
            get { return _status; }
            set { _status = value; }
        }

        private SmoothLine _smoothOption;

        /// <summary>
        /// Get the option to apply on the current point
        /// </summary>
        public SmoothLine SmoothLineOption
        {
            get => _smoothOption;
            private set => _smoothOption = value;
        }

        /// <summary>
        /// Set the smooth line option and keep the maximum segment length
        /// </summary>
        /// <param name="option">The option to apply on the given points</param>
        /// <param name="project">The project, to get the maximum segment length for the fit line</param>
        public void SetSmoothLineOption(SmoothLine option, IProject project)
        {
            SmoothLineOption = option;
            _maximumSegmentLength = Model3DCompSettings.ProvideSettingsObject(project).MaximumSegmentLength;
        }

        private LineStringSettings _lineStringSettings;

        public LineStringSettings LineStringSettings
        {
            get => _lineStringSettings;
            set => _lineStringSettings = value;
        }

        /// <summary>
        /// Compute the polyseg of the Extracted line
        /// </summary>
        /// <returns></returns>
        public PolySeg ComputePolySeg()
        {
            if (_polyseg == null)
            {
                _polyseg = new PolySeg();
                _polyseg.Add(ExtractedPoints);
            }

            return _polyseg;
        }

        /// <summary>
        /// Compute the polyseg with the given coordinate system definition
        /// </summary>
        /// <param name="csd">The given coordinate system definition</param>
        /// <returns></returns>
        public PolySeg ComputePolySeg(ICoordinateSystemDefinition csd)
        {
            // The points are local so we don't need to rotate it to get a COGO like line (in grid)
            return ComputePolySeg();
        }

        /// <summary>
        /// Compute the vertical view of the polyseg
        /// </summary>
        /// <returns></returns>
        public PolySeg ComputeVerticalPolySeg()
        {
            PolySeg polyseg = ComputePolySeg();
            polyseg.ComputeStationing();

            PolySeg verticalPolySeg = new PolySeg();

            foreach (Point3D point in ExtractedPoints)
            {
                polyseg.FindPointFromPoint(point, out Point3D verticalPoint, out double stationing);
                verticalPolySeg.Add(new Point3D(stationing, point.Z));
            }

            return verticalPolySeg;
        }

        /// <summary>
        /// Compute the arc polyline of the polyseg with a maximum segment length
        /// </summary>
        /// <param name="maximumSegmentLength"></param>
        /// <returns></returns>
        public Point3D[] ComputeSmoothCurve(double maximumSegmentLength)
        {
            PolySeg polyseg = ComputePolySeg();

            Point3D firstArcPoint = default;
            Point3D lastArcPoint = default;
            Linestring.FitSmoothCurve(polyseg, polyseg.FirstNode, polyseg.ToPoint3DArray(), ref firstArcPoint, ref lastArcPoint, 3);

            lastArcPoint = Point3D.Undefined;

            firstArcPoint = Point3D.Undefined;
            double maximumOffset = 0.1;

            PolySeg smoothPolySeg = polyseg.Linearize(maximumOffset, maximumOffset, maximumSegmentLength, ComputeVerticalPolySeg());

            _polyseg = new PolySeg();
            _polyseg.Add(ExtractedPoints);

            return smoothPolySeg.ToPoint3DArray();
        }

        /// <summary>
        /// Create a best fit line in 3D from the list of points
        /// </summary>
        /// <returns>The best fit curve as a Point3D array</returns>
        public Point3D[] ComputeBestFitLine()
        {
            var bestfit = new CreateBestFitLine();
            return bestfit.CalculatePolynomialCurve3D(ExtractedPoints, 2, addLine: (u, v) => { }).ToArray();
        }
    }
}
