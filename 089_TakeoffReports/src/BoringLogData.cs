namespace Takeoff.Reports
{
    using System;

    /// <summary>Represents an single boring log data element.</summary>
    public class BoringLogData : IComparable
    {
        /// <summary>Gets or sets the serial number of the boring log.</summary>
        public uint SerialNumber { get; set; }

        /// <summary>Gets or sets the name of the boring log, or a parseable secondary value if only one of the values is available in the file.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the northing value of the boring log.</summary>
        public double Northing { get; set; }

        /// <summary>Gets or sets the easting value of the boring log.</summary>
        public double Easting { get; set; }

        /// <summary>Gets or sets the surface elevation of the boring log.</summary>
        public double SurfaceElevation { get; set; }

        /// <summary>Performs a comparison between two Boring Logs</summary>
        /// <param name="data">The object to compare to this instance.</param>
        /// <returns>A value representing the result of the comparison.</returns>
        int IComparable.CompareTo(object data)
        {
            // A non-BoringLogData argument throws InvalidCastException, and null throws on the
            // Name access.
            BoringLogData compareTo = (BoringLogData)data;

            // A log without a name sorts before any log with a name. Two unnamed logs are ordered
            // by serial number.
            if (string.IsNullOrEmpty(this.Name))
            {
                if (string.IsNullOrEmpty(compareTo.Name))
                {
                    // Neither has a name, check serial numbers
                    if (this.SerialNumber > compareTo.SerialNumber)
                    {
                        return 1;
                    }
                    else if (this.SerialNumber < compareTo.SerialNumber)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }

                return -1;
            }
            else if (string.IsNullOrEmpty(compareTo.Name))
            {
                return 1;
            }

            // Both names have values
            var thisSplitList = Brimeto.Vce.Interfaces.Point.Helpers.SplitPointID(this.Name, false);
            var otherSplitList = Brimeto.Vce.Interfaces.Point.Helpers.SplitPointID(compareTo.Name, false);

            // When both names split into two parts with the same first part, the second parts are
            // compared as integers, so numeric suffixes sort by value instead of text. int.Parse
            // throws FormatException if a second part is not an integer.
            if (thisSplitList.Count == 2 &&
                thisSplitList.Count == otherSplitList.Count &&
                thisSplitList[0] == otherSplitList[0])
            {
                // Possible a String/int value combo.
                int thisVal = int.Parse(thisSplitList[1]);
                int otherVal = int.Parse(otherSplitList[1]);

                if (thisVal < otherVal)
                {
                    return -1;
                }
                else if (thisVal > otherVal)
                {
                    return 1;
                }
            }

            // string.Compare is culture-sensitive, so the order can depend on the current culture.
            int strcomp = string.Compare(Name, compareTo.Name);

            if (strcomp == 0)
            {
                // Identical names, check serial numbers
                if (this.SerialNumber > compareTo.SerialNumber)
                {
                    return 1;
                }
                else if (this.SerialNumber < compareTo.SerialNumber)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return strcomp;
            }
        }
    }
}
