using System;
using Brimeto.Sdk.Cadastral.Interfaces;
using Brimeto.Vce.Geometry;

namespace Brimeto.Sdk.Cadastral.StationOffset
{
    /// <summary>
    /// Station offset transformation (trafo) class between station offset and world coordinates
    /// </summary>
    public class StationOffsetTrafo
    {
        /// <summary>
        /// Absolute tolerance for IsEqual, so it compares in the units of the inputs, not relative
        /// to their size. A world or station distance below 1e-8 counts as zero and leaves the
        /// trafo at its reset values.
        /// </summary>
        private const double Tolerance = 1e-8;

        #region Fields

        /// <summary>
        /// Error adjustment type (between angle scaling, distance scaling or AutoCAD's method)
        /// </summary>
        private StationOffsetErrorAdjustment _errorAdjustment;

        /// <summary>
        /// sinus part of transformation matrix
        /// </summary>
        private double _yAxisIntercept = 1;

        /// <summary>
        /// x trafo axis intercept
        /// </summary>
        private double _xAxisIntercept = 1;

        /// <summary>
        /// x intercept for angle based error adjustment
        /// </summary>
        private double _angleBasedXIntercept = 1;

        /// <summary>
        /// cosinus part of transformation matrix
        /// </summary>
        private double _m1 = 1;

        /// <summary>
        /// Scale factor used for angle based error adjustment
        /// </summary>
        private double _angleBasedScaleFactor = 1;
        #endregion

        #region Properties
        /// <summary>
        /// Scale factor used for distance based rror adjustment
        /// </summary>
        public double Scale => _angleBasedScaleFactor;
        #endregion

        #region PrivateMethods
        /// <summary>
        /// Check if double values a and b are the same
        /// </summary>
        /// <param name="a">First value</param>
        /// <param name="b">Second value</param>
        /// <returns>True if double values are the same (within tolerance)</returns>
        private bool IsEqual(double a, double b)
        {
            // Strict less-than, so a difference of exactly the tolerance is not equal. NaN inputs
            // always compare unequal.
            return Math.Abs(a - b) < Tolerance;
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default ctor
        /// </summary>
        public StationOffsetTrafo()
        {
        }

        /// <summary>
        /// Ctor with IStationOffsetFactory
        /// </summary>
        /// <param name="cof">IStationOffsetFactory cof</param>
        public StationOffsetTrafo(IStationOffsetFactory cof)
            : this(cof.PosStart.Position, cof.StationStart, cof.OffsetStart, cof.PosEnd.Position, cof.StationEnd, cof.OffsetEnd, cof.ErrorAdjustment)
        {
        }

        /// <summary>
        /// Ctor with Parameters:
        /// </summary>
        /// <param name="posStart">3D position of the beginning station</param>
        /// <param name="stationStart">Beginning station value</param>
        /// <param name="offsetStart">Beginning offset value</param>
        /// <param name="posEnd">3D position of the end station</param>
        /// <param name="stationEnd">Ending station value</param>
        /// <param name="offsetEnd">Ending offset value</param>
        /// <param name="errorAdjustment">Chosen error adjustment</param>
        public StationOffsetTrafo(Point3D posStart, double stationStart, double offsetStart, Point3D posEnd, double stationEnd, double offsetEnd,
            StationOffsetErrorAdjustment errorAdjustment)
        {
            // All work happens in InitTrafo, so a trafo built from degenerate input still exists
            // and keeps its reset values.
            InitTrafo(posStart, stationStart, offsetStart, posEnd, stationEnd, offsetEnd, errorAdjustment);
        }
        #endregion

        #region Public Functions

        /// <summary>
        /// Reset Trafo
        /// </summary>
        public void ResetTrafo()
        {
            // Reset values give an identity-like matrix with intercepts of 1, not 0. When
            // InitTrafo returns early, IsValid is still true and Trafo maps with these values,
            // e.g. (station 10, offset 2) -> (13, 9).
            _angleBasedScaleFactor = 1;
            _m1 = 1;
            _angleBasedXIntercept = 1;
            _yAxisIntercept = 1;
            _xAxisIntercept = 1;
            _errorAdjustment = StationOffsetErrorAdjustment.NO_ADJUSTEMENTS;
        }

        /// <summary>
        /// Initialization of Trafo
        /// </summary>
        /// <param name="posStart">3D position of the beginning station</param>
        /// <param name="stationStart">Beginning station value</param>
        /// <param name="offsetStart">Beginning offset value</param>
        /// <param name="posEnd">3D position of the end station</param>
        /// <param name="stationEnd">Ending station value</param>
        /// <param name="offsetEnd">Ending offset value</param>
        /// <param name="errorAdjustment">Error adjustment</param>
        public void InitTrafo(Point3D posStart, double stationStart, double offsetStart, Point3D posEnd, double stationEnd, double offsetEnd,
            StationOffsetErrorAdjustment errorAdjustment)
        {
            // Reset comes first so that an early return in CalculateTrafoParameter does not keep
            // parameters from an earlier call.
            ResetTrafo();

            Point3D stationOffsetStart = new Point3D(stationStart, offsetStart);
            Point3D stationOffsetEnd = new Point3D(stationEnd, offsetEnd);

            // Must be set before CalculateTrafoParameter, which branches on the adjustment type.
            _errorAdjustment = errorAdjustment;

            // First swapping the values for calculation to its inverse coordinates
            Point3D worldCoordinateBeg = new Point3D(posStart.Y, posStart.X);
            // X and Y are swapped, so the matrix is solved with world Y against station and world
            // X against offset. Trafo returns its pair in the order it declares, and the names
            // there should not be taken at face value.
            Point3D worldCoordinateEnd = new Point3D(posEnd.Y, posEnd.X);
            CalculateTrafoParameter(worldCoordinateBeg, stationOffsetStart, worldCoordinateEnd, stationOffsetEnd);
        }

        /// <summary>
        /// Calculate trafo parameters
        /// </summary>
        /// <param name="world2da">2D position of the beginning station</param>
        /// <param name="station2da">Beginning station value as ST offset point</param>
        /// <param name="world2db">2D position of the end station</param>
        /// <param name="station2db">Ending station value as ST offset point</param>
        private void CalculateTrafoParameter(Point3D world2da, Point3D station2da, Point3D world2db, Point3D station2db)
        {
            // calculate absolute distance between start and end world coorindates
            double worldDist = world2da.Distance2D(world2db);

            // calculate absolute distance between start and end station/offset values
            double stationOffsetDist = station2da.Distance2D(station2db);

            // std. is to check if stat and and are the same, because alligment is useless then
            if (IsEqual(worldDist, 0))
            {
                // we are done here, exit
                return;
            }

            // std. is to check if stat and and are the same, because offset is useless then
            if (IsEqual(stationOffsetDist, 0))
            {
                // we are done here, exit
                return;
            }

            // Start-to-end deltas. They are used only after both distances have been found
            // nonzero.
            double dy = world2db.Y - world2da.Y;
            double dx = world2db.X - world2da.X;

            // On the swapped points, X holds the station and Y holds the offset. So dStationX is
            // the change in station and dStationY is the change in offset.
            double dStationY = station2db.Y - station2da.Y;
            double dStationX = station2db.X - station2da.X;

            // without a change of station the trafo is useless
            if (IsEqual(dStationX, 0))
            {
                // we are done here, exit
                return;
            }

            // calculate best trafo settings
            if (!CheckIfAdjustmentPossible(worldDist, stationOffsetDist, dStationX, dStationY))
            {
                // we are done here, exit
                return;
            }

            // Reached only when both distances and the station change are nonzero and the scale
            // factor is not NaN.
            CalculateTrafoMatrix(world2da, station2da, worldDist, stationOffsetDist, dx, dy, dStationX, dStationY);
        }

        /// <summary>
        /// Check if error adjustment is possible
        /// </summary>
        /// <param name="worldDist">World distance between start and end point</param>
        /// <param name="stationOffsetDist">Station/Offset distance between start and end point</param>
        /// <param name="dStationX">Change of station value</param>
        /// <param name="dStationY">Change of offset value</param>
        /// <returns>True if error adjustment is possible, else false.</returns>
        private bool CheckIfAdjustmentPossible(double worldDist, double stationOffsetDist, double dStationX, double dStationY)
        {
            // An adjustment value not listed here leaves the scale factor at 1.
            // CalculateTrafoMatrix then solves it like AjustmentByDistance.
            switch (_errorAdjustment)
            {
                // nothing to do here
                case StationOffsetErrorAdjustment.NO_ADJUSTEMENTS:
                    _angleBasedScaleFactor = 1.0;
                    break;
                case StationOffsetErrorAdjustment.ALONG_THE_LINE_AND_OFFSET:
                    // Scales station/offset length to world length, e.g. world 100 and
                    // station/offset 98 give about 1.0204. The factor is exposed through Scale,
                    // but CalculateTrafoMatrix and Trafo use it only for AjustmentByAngle.
                    _angleBasedScaleFactor = worldDist / stationOffsetDist;
                    break;
                case StationOffsetErrorAdjustment.ALONG_THE_LINE:
                    // check if r2 values are valid
                    if (Math.Abs(dStationX) > worldDist)
                    {
                        // A station change longer than the world distance would put a negative
                        // value under the root in the next line, so the adjustment is refused.
                        return false;
                    }
                    // Keeps the station change fixed and takes the remaining world length for the
                    // other leg. For example, world 5 and station change 3 give 4, and with a
                    // station/offset distance of 4 the factor is 1.
                    double makeTrafo = Math.Sqrt(Math.Pow(worldDist, 2) - Math.Pow(dStationX, 2));
                    double stationOffsetDistAbs = Math.Abs(stationOffsetDist);

                    _angleBasedScaleFactor = makeTrafo / stationOffsetDistAbs;
                    break;
            }

            // Only NaN is rejected here. An infinite or zero factor passes this check.
            return !double.IsNaN(_angleBasedScaleFactor);
        }

        /// <summary>
        /// Calculate trafo matrix with all necessary rotation and translation parameter
        /// </summary>
        /// <param name="posStart">Good known world point</param>
        /// <param name="stationStart">Point of second station / offset point</param>
        /// <param name="worldDist">World distance between start and end point</param>
        /// <param name="stationOffsetDist">Station/Offset value distance between start and end point</param>
        /// <param name="dx">Change of x World coordinate</param>
        /// <param name="dy">Change of y World coordinate</param>
        /// <param name="dStationX">Change of station value</param>
        /// <param name="dStationOffsetY">Change of offset value</param>
        private void CalculateTrafoMatrix(Point3D posStart, Point3D stationStart, double worldDist, double stationOffsetDist, double dx, double dy, double dStationX, double dStationOffsetY)
        {
            // Calculate trafo parameters
            if (_errorAdjustment == StationOffsetErrorAdjustment.ALONG_THE_LINE)
            {
                // Least-squares style rotation and scale from one point pair, with the station
                // delta stretched by the angle factor. The denominator is the squared length of
                // the scaled station/offset delta.
                _m1 = (dx * dStationX * _angleBasedScaleFactor + dy * dStationOffsetY) / (Math.Pow(dStationOffsetY, 2) + Math.Pow(dStationX * _angleBasedScaleFactor, 2));

                _yAxisIntercept = (dy * dStationX * _angleBasedScaleFactor - dx * dStationOffsetY) /
                                (Math.Pow(dStationOffsetY, 2) + Math.Pow(dStationX * _angleBasedScaleFactor, 2));


                // Intercepts are chosen so that the start point maps exactly onto its world
                // position.
                _xAxisIntercept = posStart.X - _m1 * stationStart.X * _angleBasedScaleFactor + _yAxisIntercept * stationStart.Y;

                _angleBasedXIntercept = posStart.Y - _yAxisIntercept * stationStart.X * _angleBasedScaleFactor - _m1 * stationStart.Y;

                return;
            }

            // Without adjustment, the matrix is divided by the world length squared, so the
            // station/offset length is ignored and the mapping keeps scale 1. With distance
            // adjustment it is divided by the station/offset length squared, so the scale is
            // absorbed into _m1 and _yAxisIntercept.
            double distanceStationOffset = (_errorAdjustment == StationOffsetErrorAdjustment.NO_ADJUSTEMENTS) ? worldDist : stationOffsetDist;

            // For example, start (0,0), end world delta (0,10), station delta 10, offset delta 0
            // give _m1 = 0 and _yAxisIntercept = 1.
            _m1 = (dx * dStationX + dy * dStationOffsetY) / Math.Pow(distanceStationOffset, 2);

            _yAxisIntercept = (dy * dStationX - dx * dStationOffsetY) / Math.Pow(distanceStationOffset, 2);

            _angleBasedXIntercept = posStart.Y - (_yAxisIntercept * stationStart.X + _m1 * stationStart.Y);

            _xAxisIntercept = posStart.X - (_m1 * stationStart.X - _yAxisIntercept * stationStart.Y);
        }

        /// <summary>
        /// Trafo from station/offset to world coordinates
        /// </summary>
        /// <param name="station"></param>
        /// <param name="offset"></param>
        /// <returns>X and Y World coordinates</returns>
        public (double X, double Y) Trafo(double station, double offset)
        {
            // Defaults apply if the trafo is invalid. They already swap the values, giving
            // (offset, station).
            double worldc_Xout = offset;
            double worldc_Yout = station;

            // IsValid only detects NaN parameters. It does not detect the reset state left by a
            // degenerate InitTrafo.
            if (IsValid())
            {
                // use the scale factor for angle based error adjustment, else no scaling.
                double scaleFactor = _errorAdjustment != StationOffsetErrorAdjustment.ALONG_THE_LINE ?
                    1 : _angleBasedScaleFactor;

                worldc_Xout = _angleBasedXIntercept + _yAxisIntercept * station * scaleFactor + _m1 * offset;
                worldc_Yout = _xAxisIntercept + _m1 * station * scaleFactor - _yAxisIntercept * offset;
            }

            return (worldc_Xout, worldc_Yout);
        }

        /// <summary>
        /// Trafo array of IStationOffsetWorldPoints from station/offset to world coordinates
        /// </summary>
        /// <param name="points">Array of IStationOffsetWorldPoint</param>
        /// <returns>If trafo is valid</returns>
        public bool Trafo(IStationOffsetWorldPoint[] points)
        {
            // Checked once for the whole batch. If it is false, no point is touched, so earlier
            // WorldCoordinate values stay as they were.
            var isValid = IsValid();
            if (isValid)
            {
                // A null array or a null element throws.
                foreach (var stationOffsetWorldPoint in points)
                {
                    var (worldCoordinateX, worldCoordinateY) = Trafo(stationOffsetWorldPoint.Station, stationOffsetWorldPoint.Offset);
                    // The Z value is not set here. Whatever Point3D gives for a two-argument
                    // construction is used.
                    stationOffsetWorldPoint.WorldCoordinate = new Point3D(worldCoordinateX, worldCoordinateY);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Check if trafo is valid
        /// </summary>
        /// <returns>True if trafo is valid, else false</returns>
        public bool IsValid()
        {
            // _angleBasedScaleFactor is not checked. Infinite values pass.
            return !(double.IsNaN(_m1) || double.IsNaN(_xAxisIntercept) || double.IsNaN(_yAxisIntercept) || double.IsNaN(_angleBasedXIntercept));
        }

        #endregion
    }
}
