/*
 * Builds a lookup table from a track's internal station to the cumulative length along the left
 * and right rail heads, and uses it to turn a start chainage plus an odometer distance measured on
 * one rail into a resulting chainage. The constructor loads the table from a binary cache file if
 * one exists. If there is none, or reading fails, it computes the table from the B-spline track
 * and writes it back. It then builds three linear interpolations over the same rows: station to
 * both rail distances, and each rail distance back to station. GetChainage picks a side; the side
 * methods convert the start chainage to a rail distance, add the offset and map the sum back to a
 * station.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Rw.Core.Beacons;
using Brimeto.Rw.Core.Interpolation.Functions;
using Brimeto.Rw.Core.Track;
using Brimeto.Rw.Core.Track.Geometry;

namespace Brimeto.Rw.Core.Track.Chainage
{
    /// <summary>
    /// All state is set in the constructor and the fields are readonly, so the table cannot change
    /// after construction.
    /// </summary>
    public class ChainageCorrection
    {
        private readonly BSplineTrack _Track;
        private readonly string _CacheFile;
        /// <summary>
        /// Each row holds three values: internal station, cumulative left rail distance and
        /// cumulative right rail distance, in the order produced by CreateDistanceArray or read
        /// from the cache.
        /// </summary>
        private readonly double[][] _DistanceArray;
        /// <summary>
        /// Maps station to a two-element result: index 0 is left rail distance, index 1 is right
        /// rail distance.
        /// </summary>
        private readonly LinearInterpolation _Chainage;
        /// <summary>
        /// Maps cumulative right rail distance back to internal station.
        /// </summary>
        private readonly LinearInterpolation _RightChainage;
        /// <summary>
        /// Maps cumulative left rail distance back to internal station.
        /// </summary>
        private readonly LinearInterpolation _LeftChainage;

        /// <summary>
        /// File.Exists returns false for an empty path and WriteCache returns early, so this
        /// overload always computes the table and never touches a file.
        /// </summary>
        public ChainageCorrection(BSplineTrack Track)
            : this(Track, String.Empty)
        {
        }

        public ChainageCorrection(BSplineTrack Track, string CacheFile)
        {
            if (Track == null)
            {                
                throw new ArgumentNullException("Track", "Track is null");
            }

            _Track = Track;

            _CacheFile = CacheFile;
            // A failure while reading the cache, such as a short file or the trailing-bytes check
            // in ReadCache, falls back to rebuilding. A failure in the first CreateDistanceArray
            // or WriteCache also lands in the catch, which retries once with no handler, so a
            // second failure reaches the caller.
            try
            {
                if (ExistsCache())
                {
                    _DistanceArray = ReadCache();
                }
                else
                {
                    var array = CreateDistanceArray();
                    WriteCache(array);
                    _DistanceArray = array;
                }
            }
            catch
            {
                var array = CreateDistanceArray();
                WriteCache(array);
                _DistanceArray = array;
            }

            var interpolationX = _DistanceArray.Select(pd => pd[0]).ToArray();
            var interpolationY = _DistanceArray.Select(pd => new[] { pd[1], pd[2] }).ToArray();

            _Chainage = new LinearInterpolation(interpolationX, interpolationY);

            // The inverse maps use the distance columns as x values. Rows after the first are
            // added only when the left, right and station steps are all nonzero.
            var interpolationLeftX = _DistanceArray.Select(pd => pd[1]).ToArray();
            var interpolationLeftY = _DistanceArray.Select(pd => pd[0]).ToArray();

            _LeftChainage = new LinearInterpolation(interpolationLeftX, interpolationLeftY);

            var interpolationRightX = _DistanceArray.Select(pd => pd[2]).ToArray();
            var interpolationRightY = _DistanceArray.Select(pd => pd[0]).ToArray();

            _RightChainage = new LinearInterpolation(interpolationRightX, interpolationRightY);
        }


        #region Public functions.

        /// <summary>
        /// Return the chainage based on an odometer for the specified starting chainage and offset.
        /// </summary>
        public double GetChainage(double StartChainage, double Offset, Side OdometerSideChainage, bool Extrapolate)
        {
            // Any Side value other than Left or Right falls through to the exception.
            switch (OdometerSideChainage)
            {
                case Side.Left:
                    {
                        return (GetLeftChainage(StartChainage, Offset, Extrapolate));
                    }

                case Side.Right:
                    {
                        return (GetRightChainage(StartChainage, Offset, Extrapolate));
                    }
            }
            throw new ArgumentException("Odometer can only be set to the left or the right.");
        }

        /// <summary>
        /// Return the left side chainage for the specified starting chainage and offset.
        /// </summary>
        public double GetLeftChainage(double StartChainage, double Offset, bool Extrapolate)
        {
            // A start chainage outside the table's station range gives NaN whatever Extrapolate
            // says; only the result side can be extrapolated.
            if (!WithinUpperChunkDomain(StartChainage))
                return double.NaN;
            
            // Example: if station 100 maps to left distance 50 and Offset is 10, the estimate is
            // 60 along the left rail, which is then mapped back to a station.
            var estimateC = _Chainage.Evaluate(StartChainage)[0] + Offset;

            // Every path through the loop body returns on the first pass.
            while (true)
            {
                if (WithinDomain(estimateC, Side.Left) == false)
                { 
                    if(Extrapolate==false)
                    {
                        return double.NaN;
                    }
                    // Below the table the result continues at slope one from the first station.
                    // With a left MinX of 0, a chainage MinX of 1000 and an estimate of -5, the
                    // result is 995.
                    if (estimateC < _LeftChainage.MinX)
                    {
                        return
                            estimateC -
                            _LeftChainage.MinX +
                            _Chainage.MinX;
                    }
                    // With a left MaxX of 2000, a chainage MaxX of 3050 and an estimate of 2010,
                    // the result is 3060.
                    if (_LeftChainage.MaxX < estimateC)
                    {
                        return
                            estimateC
                            - _LeftChainage.MaxX
                            + _Chainage.MaxX;
                    }
                    // Reached when the estimate is NaN, because both comparisons above are false
                    // for NaN.
                    return double.NaN;
                }
                return _LeftChainage.Evaluate(estimateC)[0];
            }
        }

        /// <summary>
        /// Return the right side chainage for the specified starting chainage and offset.
        /// </summary>
        public double GetRightChainage(double StartChainage, double Offset, bool Extrapolate)
        {
            if (!WithinUpperChunkDomain(StartChainage))
                return double.NaN;

            // Index 1 is the right rail distance; the steps below mirror GetLeftChainage using the
            // right-rail table.
            var estimateC = _Chainage.Evaluate(StartChainage)[1] + Offset;
            while (true)
            {
                if (WithinDomain(estimateC, Side.Right) == false)
                {
                    if (Extrapolate == false)
                    {
                        return double.NaN;
                    }
                    if (estimateC < _RightChainage.MinX)
                    {
                        return
                            estimateC -
                            _RightChainage.MinX +
                            _Chainage.MinX;
                    }
                    if (_RightChainage.MaxX < estimateC)
                    {
                        return
                            estimateC
                            - _RightChainage.MaxX
                            + _Chainage.MaxX;
                    }
                    return double.NaN;
                }
                return _RightChainage.Evaluate(estimateC)[0];
            }
        }

        #endregion Public functions.

        #region Private functions.

        #region Distance lookup table.

        #region Distance array creation.
        /// <summary>
        /// Create distance array.
        /// </summary>
        private Double[][] CreateDistanceArray()
        {
            // The track's begin and end stations, as parametric spline locations, used to clip the
            // knot values.
            var StartChainage = _Track.EvaluateAtLocalStation(_Track.LocalBeginStation).ParametricSplineLocation;
            var EndChainage = _Track.EvaluateAtLocalStation(_Track.LocalEndStation).ParametricSplineLocation;
            Boolean WithinRange(Double Value)
            {
                return StartChainage <= Value &&
                       Value <= EndChainage;
            }

            var distances = new List<Double[]>();
            // Knots from high-precision linearization are clipped to the range, then both ends are
            // forced in, duplicates removed and the values sorted, so the table spans the whole
            // track.
            var ChainageValues = _Track.LocalTrack.ComputeLinearizedKnotValues(LinearizationMode.HighPrecision)
                .Where(WithinRange)
                .Concat(new[] { StartChainage, EndChainage }).Distinct().OrderBy(Value => Value);
            Double DistanceToLeft = 0,
                   DistanceToRight = 0;
            ITrackInfo PreviousPoint = null;
            // Rail lengths are summed as straight chords between consecutive mid-rail-head points,
            // so accuracy follows the knot density.
            foreach (var ChainageValue in ChainageValues)
            {
                try
                {
                    // A point that fails to evaluate is skipped by the empty catch. PreviousPoint
                    // is unchanged, so the next good point measures from the last good one.
                    var CurrentPoint = _Track.EvaluateAtParametric(ChainageValue);
                    double leftDistance = 0;
                    double rightDistance = 0;
                    double chainageDiff = 0;
                    if (PreviousPoint != null)
                    {
                        leftDistance = PreviousPoint.LeftRailAtMidOfRailHead.Distance(
                            CurrentPoint.LeftRailAtMidOfRailHead);
                        rightDistance = PreviousPoint.RightRailAtMidOfRailHead.Distance(
                            CurrentPoint.RightRailAtMidOfRailHead);
                        chainageDiff = CurrentPoint.InternalStation - PreviousPoint.InternalStation;

                        DistanceToLeft += leftDistance;
                        DistanceToRight += rightDistance;
                    }

                    // These are exact comparisons with zero. When any step is zero, no row is
                    // added, but the distances still accumulate and PreviousPoint advances, so the
                    // next row includes that step.
                    bool nonZeroDistance = !leftDistance.Equals(0) && !rightDistance.Equals(0) && !chainageDiff.Equals(0);
                    //Only add the point if this is the first evaluated point or a new value
                    if (PreviousPoint == null || nonZeroDistance)
                    {
                        distances.Add(new[] { CurrentPoint.InternalStation, DistanceToLeft, DistanceToRight });
                    }
                    PreviousPoint = CurrentPoint;
                }
                catch { }
            }
            // Fewer than two rows cannot form an interpolation. This exception is caught by the
            // constructor the first time and escapes on the retry.
            if (distances.Count < 2)
            {
                throw new FormatException();
            }

            return distances.ToArray();
        }

        #endregion Distance array creation.

        #region Distance array cache stream.

        /// <summary>
        /// Check if cache file exists.
        /// </summary>
        private Boolean ExistsCache()
        {
            return File.Exists(_CacheFile);
        }

        /// <summary>
        /// Write the distance lookup table to file.
        /// </summary>
        private void WriteCache(Double[][] DistanceArray)
        {
            if (String.IsNullOrEmpty(_CacheFile))
            {
                return;
            }
            // FileMode.Create overwrites any existing cache file.
            using (var FileStream = new FileStream(_CacheFile, FileMode.Create, FileAccess.Write))
            {
                using (var BinaryWriter = new BinaryWriter(FileStream))
                {
                    // The layout is an Int32 row count, then for each row an Int32 length followed
                    // by that many doubles. ReadCache expects exactly this layout.
                    BinaryWriter.Write(DistanceArray.Length);
                    foreach (var PointArray in DistanceArray)
                    {

                        BinaryWriter.Write(PointArray.Length);
                        foreach (var PointValue in PointArray)
                        {
                            BinaryWriter.Write(PointValue);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Access the cache file containing the lookup distance table.
        /// </summary>
        private Double[][] ReadCache()
        {
            using (var FileStream = new FileStream(_CacheFile, FileMode.Open, FileAccess.Read))
            {
                using (var binaryReader = new BinaryReader(FileStream))
                {
                    Int32 DistanceArrayLength = binaryReader.ReadInt32();
                    var DistanceArray = new Double[DistanceArrayLength][];
                    for (Int32 i = 0; i < DistanceArrayLength; i++)
                    {
                        var PointArrayLength = binaryReader.ReadInt32();
                        DistanceArray[i] = new Double[PointArrayLength];
                        for (Int32 j = 0; j < PointArrayLength; j++)
                        {
                            DistanceArray[i][j] = binaryReader.ReadDouble();
                        }
                    }
                    // Trailing bytes mean the file does not match the layout; the IOException
                    // makes the constructor rebuild the table. A file that is too short throws
                    // from the reader instead.
                    if (FileStream.Position != FileStream.Length)
                    {
                        throw new IOException(@"Invalid cache distance file format.");
                    }
                    return DistanceArray;
                }
            }
        }

        #endregion Distance array cache stream.

        #endregion Distance lookup table.

        #region Domain checking.

        /// <summary>
        /// Check if the start chainage is within the lookup table.
        /// </summary>
        private Boolean WithinUpperChunkDomain(Double Chainage)
        {
            if (Chainage < _Chainage.MinX)
            {
                return false;
            }
            if (Chainage > _Chainage.MaxX)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Check if the resulting chainage is within the lookup table.
        /// </summary>
        private Boolean WithinDomain(Double Chainage, Side OdometerSide)
        {
            // Any side other than Left is checked against the right-rail table.
            switch (OdometerSide)
            {
                case Side.Left:

                    {
                        if (Chainage < _LeftChainage.MinX)
                        {
                            return false;
                        }
                        if (Chainage > _LeftChainage.MaxX)
                        {
                            return false;
                        }
                        return true;
                    }
                default:
                    {
                        if (Chainage < _RightChainage.MinX)
                        {
                            return false;
                        }
                        if (Chainage > _RightChainage.MaxX)
                        {
                            return false;
                        }
                        return true;
                    }
            }
        }

        /// <summary>
        /// Min chainage.
        /// </summary>
        public double MinChainage
        {
            // This is the first station in the table; GetLeftChainage and GetRightChainage accept
            // start chainages only from here to MaxChainage.
            get { return _Chainage.MinX; }
        }


        /// <summary>
        /// Max chainage.
        /// </summary>
        public double MaxChainage
        {
            get { return _Chainage.MaxX; }
        }
        #endregion Domain checking.

        #endregion Private functions.
    }
}
