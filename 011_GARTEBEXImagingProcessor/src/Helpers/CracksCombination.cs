using GARTEBEX.Imaging.Model;
using GARTEBEX.Imaging.Model.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GARTEBEX.Imaging.Processor.Helpers
{
    /// <summary>
    /// A class to combine two cracks
    /// </summary>
    public class CracksCombination
    {
        private Double _threshold;

        #region "Properties"

        /// <summary>
        /// The base crack which will have crack points added to it
        /// </summary>
        public Crack2DToMerge BaseCrack { get; set; }

        /// <summary>
        /// Crack which should be merged to base crack
        /// </summary>
        public Crack2DToMerge MergedCrack { get; set; }

        /// <summary>
        /// Define if two cracks should be combined
        /// </summary>
        public bool ShouldMerge { get; private set; }

        /// <summary>
        /// Base crack start or end point which should be connected
        /// </summary>
        public Helpers.Connection CrackPointToConnect { get; private set; }

        /// <summary>
        /// The square length of the connection
        /// </summary>
        public Double Distance2 { get; private set; }

        #endregion "Properties"

        #region "Constructor"

        /// <summary>
        /// Set the base crack and crack which should be merged
        /// </summary>
        /// <param name="baseCrack">The crack to be merged into</param>
        /// <param name="mergedCrack">The new crack that will be merged</param>
        /// <param name="threshold">The threshold</param>
        /// <param name="useSmartMerge">Use the smart merge</param>
        public CracksCombination(Crack2DToMerge baseCrack, Crack2DToMerge mergedCrack, Double threshold, Boolean useSmartMerge)
        {
            // The calculation runs once here, so changing BaseCrack or MergedCrack afterwards
            // leaves ShouldMerge and CrackPointToConnect as they were.
            this.BaseCrack = baseCrack;
            this.MergedCrack = mergedCrack;
            this._threshold = threshold;
            this.Calculate(useSmartMerge);
        }

        #endregion "Constructor"

        #region "Methods"

        /// <summary>
        /// If cracks should be merged start merge process
        /// </summary>
        public Crack2DToMerge Merge()
        {
            // Without a qualifying pair of ends, nothing is inverted or appended and the caller
            // gets null.
            if (!this.ShouldMerge)
            {
                return null;
            }

            // Each branch orients both cracks so that the base end meets the merged start. For
            // example, StartToEnd reverses both, turning the base start into its end and the
            // merged end into its start.
            if (this.CrackPointToConnect == Connection.StartToStart)
            {
                this.BaseCrack.Invert();
            }
            else if (this.CrackPointToConnect == Connection.StartToEnd)
            {
                this.BaseCrack.Invert();
                this.MergedCrack.Invert();
            }
            else if (this.CrackPointToConnect == Connection.EndToEnd)
            {
                this.MergedCrack.Invert();
            }

            // Below 1e-8 squared, the two joined points are treated as the same point, so the base
            // keeps only one copy of it.
            if (this.Distance2 < 0.00000001)
            {
                // Basic End Point already exists, so we revert our previous addition
                this.BaseCrack.CrackPoints.RemoveAt(this.BaseCrack.CrackPoints.Count - 1);
            }
            else
            {
                // Otherwise the base's last point starts the bridging segment, so it takes the
                // width of the merged crack's first point. After an Invert that width would
                // otherwise be NaN.
                this.BaseCrack.CrackPoints[this.BaseCrack.CrackPoints.Count - 1].Width = this.MergedCrack.CrackPoints[0].Width;
                this.BaseCrack.CrackPoints[this.BaseCrack.CrackPoints.Count - 1].InputWidth = this.MergedCrack.CrackPoints[0].InputWidth;
            }

            this.BaseCrack.CrackPoints.AddRange(this.MergedCrack.CrackPoints);
            this.BaseCrack.MergedSerialNumber.AddRange(this.MergedCrack.MergedSerialNumber);

            //Update the start/end point again.
            this.BaseCrack.Start_Grid_X = (Int64)Math.Floor((Decimal)(((this.BaseCrack.GetStartPoint().Point.X) / _threshold)));
            this.BaseCrack.Start_Grid_Y = (Int64)Math.Floor((Decimal)(((this.BaseCrack.GetStartPoint().Point.Y) / _threshold)));
            this.BaseCrack.End_Grid_X = (Int64)Math.Floor((Decimal)(((this.BaseCrack.GetEndPoint().Point.X) / _threshold)));
            this.BaseCrack.End_Grid_Y = (Int64)Math.Floor((Decimal)(((this.BaseCrack.GetEndPoint().Point.Y) / _threshold)));

            return this.BaseCrack;
        }

        /// <summary>
        /// Identify if two cracks can be merged and what crack 
        /// points (start or end) should be merged
        /// </summary>
        /// <param name="useSmartMerge">Use the smart merge</param>
        private void Calculate(Boolean useSmartMerge)
        {
            this.ShouldMerge = false;

            //If we already merged this crack then do not try again
            foreach (UInt32 number in this.BaseCrack.MergedSerialNumber)
            {
                // Sharing any serial number means the two cracks already hold a common source
                // crack, so they are never joined twice.
                if (this.MergedCrack.MergedSerialNumber.Contains(number))
                {
                    return;
                }
            }

            //Define the expected distance if cracks should be merged as the square of threshold 
            Double expectedDistance = _threshold * _threshold;

            //Use square of length to better compare with the squared distance above
            this.Distance2 = expectedDistance;

            //If its the same crack then skip
            if (this.BaseCrack.SerialNumber == this.MergedCrack.SerialNumber)
            {
                return;
            }

            // Convert our points into a grid reference to avoid performing any unecessary distance calculations
            Int64 gridDiffX = 0;
            Int64 gridDiffY = 0;

            // Start - Start
            gridDiffX = this.BaseCrack.Start_Grid_X - this.MergedCrack.Start_Grid_X;
            gridDiffY = this.BaseCrack.Start_Grid_Y - this.MergedCrack.Start_Grid_Y;

            // Two points closer than the threshold lie in the same or a neighbouring cell, so a
            // difference outside -1..1 can skip the distance calculation. For example, with
            // threshold 5, X = 9.9 and X = 10.1 fall in cells 1 and 2.
            if ((-2 < gridDiffX) && (gridDiffX < 2) && (-2 < gridDiffY) && (gridDiffY < 2))
            {
                //Calculate distance between start point to be merged and start of the crack should be merged
                Double distanceStartToStart = Pointf.Length2(this.BaseCrack.GetStartPoint().Point, this.MergedCrack.GetStartPoint().Point);

                if (distanceStartToStart < this.Distance2)
                {
                    // Both vectors point along the path that would cross the joint: away from the
                    // base at its start, then into the merged crack. Smart merge needs each crack
                    // to have at least two points.
                    if (!useSmartMerge
                        || this.ValidateAngle(this.BaseCrack.CrackPoints[0].Point - this.BaseCrack.CrackPoints[1].Point,
                                 this.MergedCrack.CrackPoints[1].Point - this.MergedCrack.CrackPoints[0].Point))
                    {
                        //Update the shortest distance and coordinates
                        this.Distance2 = distanceStartToStart;

                        //Update Connection
                        this.CrackPointToConnect = Connection.StartToStart;
                    }
                }
            }

            // Start - End
            gridDiffX = this.BaseCrack.Start_Grid_X - this.MergedCrack.End_Grid_X;
            gridDiffY = this.BaseCrack.Start_Grid_Y - this.MergedCrack.End_Grid_Y;

            if ((-2 < gridDiffX) && (gridDiffX < 2) && (-2 < gridDiffY) && (gridDiffY < 2))
            {
                //Calculate distance between start point to be merged and end of the crack should be merged
                Double distanceStartToEnd = Pointf.Length2(this.BaseCrack.GetStartPoint().Point, this.MergedCrack.GetEndPoint().Point);

                if (distanceStartToEnd < this.Distance2)
                {
                    // The merged crack is entered from its end here, so its vector runs from the
                    // last point back towards the second-to-last.
                    if (!useSmartMerge
                        || this.ValidateAngle(this.BaseCrack.CrackPoints[0].Point - this.BaseCrack.CrackPoints[1].Point,
                                 this.MergedCrack.CrackPoints[this.MergedCrack.CrackPoints.Count - 2].Point -
                                 this.MergedCrack.CrackPoints[this.MergedCrack.CrackPoints.Count - 1].Point))
                    {
                        //Update the shortest distance and coordinates
                        this.Distance2 = distanceStartToEnd;

                        //Update Connection
                        this.CrackPointToConnect = Connection.StartToEnd;
                    }
                }
            }

            // End - Start
            gridDiffX = this.BaseCrack.End_Grid_X - this.MergedCrack.Start_Grid_X;
            gridDiffY = this.BaseCrack.End_Grid_Y - this.MergedCrack.Start_Grid_Y;

            if ((-2 < gridDiffX) && (gridDiffX < 2) && (-2 < gridDiffY) && (gridDiffY < 2))
            {
                //Calculate distance between end point to be merged and start of the crack should be merged
                Double distanceEndToStart = Pointf.Length2(this.BaseCrack.GetEndPoint().Point, this.MergedCrack.GetStartPoint().Point);

                if (distanceEndToStart < this.Distance2)
                {
                    // The base is left through its end, so its vector runs from the second-to-last
                    // point to the last.
                    if (!useSmartMerge
                        || this.ValidateAngle(this.BaseCrack.CrackPoints[this.BaseCrack.CrackPoints.Count - 1].Point -
                                 this.BaseCrack.CrackPoints[this.BaseCrack.CrackPoints.Count - 2].Point,
                                 this.MergedCrack.CrackPoints[1].Point - this.MergedCrack.CrackPoints[0].Point)
                        )
                    {
                        //Update the shortest distance and coordinates
                        this.Distance2 = distanceEndToStart;

                        //Update Connection
                        this.CrackPointToConnect = Connection.EndToStart;
                    }
                }
            }

            // End - End
            gridDiffX = this.BaseCrack.End_Grid_X - this.MergedCrack.End_Grid_X;
            gridDiffY = this.BaseCrack.End_Grid_Y - this.MergedCrack.End_Grid_Y;

            if ((-2 < gridDiffX) && (gridDiffX < 2) && (-2 < gridDiffY) && (gridDiffY < 2))
            {
                //Calculate distance between end point to be merged and end of the crack should be merged
                Double distanceEndToEnd = Pointf.Length2(this.BaseCrack.GetEndPoint().Point, this.MergedCrack.GetEndPoint().Point);

                if (distanceEndToEnd < this.Distance2)
                {
                    if (!useSmartMerge
                        || this.ValidateAngle(this.BaseCrack.CrackPoints[this.BaseCrack.CrackPoints.Count - 1].Point -
                                 this.BaseCrack.CrackPoints[this.BaseCrack.CrackPoints.Count - 2].Point,
                                 this.MergedCrack.CrackPoints[this.MergedCrack.CrackPoints.Count - 2].Point -
                                 this.MergedCrack.CrackPoints[this.MergedCrack.CrackPoints.Count - 1].Point)
                        )
                    {
                        //Update the shortest distance and coordinates
                        this.Distance2 = distanceEndToEnd;

                        //Update Connection
                        this.CrackPointToConnect = Connection.EndToEnd;
                    }
                }
            }

            // This stays false when no end pair came strictly under threshold squared, even if
            // CrackPointToConnect was never set.
            this.ShouldMerge = this.Distance2 < expectedDistance;
        }

        /// <summary>
        /// Validate if angle between segments is allowed to merge
        /// </summary>
        /// <param name="vec1">First vector</param>
        /// <param name="vec2">Second vector</param>
        /// <returns>True if angle is acute</returns>
        private Boolean ValidateAngle(Pointf vec1, Pointf vec2)
        {
            // This is the dot product. It is positive only when the directions differ by less than
            // 90 degrees, so perpendicular or opposing directions block the merge.
            var result = vec1.X * vec2.X + vec1.Y * vec2.Y;

            return result > _angleThreshold;
        }

        #endregion "Methods"
        private static readonly Double _angleThreshold = 0.0;
        private static readonly Double _angleZero = 1 * 1;

    }
}
