/*
 * Turns an array of field values into one space-delimited text line for a record section, writing
 * northing and easting as unsigned numbers with a direction suffix. The constructor forwards its
 * arguments to RecordSectionBase, and SectionName returns a keyword from the Strings resources.
 * Formate starts with a resource prefix and the From value, then adds northing and easting through
 * the same three-way choice. It then appends eight more values and ends with the To value.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Globalization;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.ComputationEngine;
using Brimeto.Vce.MathFoundation;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    internal class Stations : RecordSectionBase
    {
        public Stations(FileReader fileReader, OleDbDataReader recordSet, RawData.RawDataBlock rawDataBlock)
            : base(fileReader, recordSet, rawDataBlock)
        {
        }

        protected override string SectionName
        {
            get
            {
                return g.Project.VCE.Resources.Strings.StKeywordStations;
            }
        }

        /// <summary>
        /// Field order is fixed by the Append sequence: From, northing, easting, horizontal angle
        /// error estimate, horizontal distance, vertical distance, measured horizontal angle,
        /// latitude, ellipsoid height, elevation, slope distance and To, with the space delimiter
        /// string between each.
        /// </summary>
        protected override string Formate(object[] results)
        {
            // Because results is passed by ref, the call may replace the array, and every read
            // below uses the array it leaves.
            RecordSectionBase.CheckMissingValue(ref results);

            StringBuilder text = new StringBuilder();
            text.Append(g.Project.VCE.Resources.Strings.StSpaceOpenningBracket);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexFrom],
                CultureInfo.InvariantCulture));

            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            // Northing is first checked as text. ToString is called on the element directly, so it
            // must not be null here. A value equal to StUnknownCoordinate, ignoring case, is
            // copied through unchanged with no suffix. Only after that check is the element
            // unboxed as double, so any other value must be a boxed double or the cast throws
            // InvalidCastException.
            if (string.Compare(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing].ToString(),
                g.Project.VCE.Resources.Strings.StUnknownCoordinate, StringComparison.OrdinalIgnoreCase) == 0)
            {
                text.Append(Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing],
                    CultureInfo.InvariantCulture));
            }
            else if ((double)results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing] < Constants.DoubleZero)
            {
                text.Append(Math.Abs((double)results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing]).ToString(CultureInfo.InvariantCulture));
                text.Append(g.Project.VCE.Resources.Strings.StSouth);
            }
            else
            {
                // Values not below Constants.DoubleZero, including the boundary value itself, are
                // written as they are and take the StNorth suffix.
                text.Append(Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing],
                    CultureInfo.InvariantCulture));
                text.Append(g.Project.VCE.Resources.Strings.StNorth);
            }

            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            // Easting follows the same rules as northing. The unknown marker passes through
            // unchanged, and a value below Constants.DoubleZero is written as its absolute value
            // with StWest, so -88.5 becomes 88.5 and then StWest. Any other value gets StEast.
            if (string.Compare(results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting].ToString(),
                g.Project.VCE.Resources.Strings.StUnknownCoordinate, StringComparison.OrdinalIgnoreCase) == 0)
            {
                text.Append(Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting],
                    CultureInfo.InvariantCulture));
            }
            else if ((double)results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting] < Constants.DoubleZero)
            {
                text.Append(Math.Abs((double)results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting]).ToString(CultureInfo.InvariantCulture));
                text.Append(g.Project.VCE.Resources.Strings.StWest);
            }
            else
            {
                text.Append(Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting],
                    CultureInfo.InvariantCulture));
                text.Append(g.Project.VCE.Resources.Strings.StEast);
            }

            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            // From here on each value is written as it is through Convert.ToString with the
            // invariant culture. A negative angle or distance keeps its minus sign, and a null
            // element becomes an empty field between two delimiters.
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexHorizontalAngleErrorEstimate],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexHorizontalDistance],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexVerticalDistance],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexMeasuredHorizontalAngle],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexLatitude],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEllipsoidHeight],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexElevation],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexSlopeDistance],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StSpaceDelimiter);
            // To closes the line as its twelfth field, eleven fields after From.
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexTo],
                CultureInfo.InvariantCulture));

            return text.ToString();
        }
    }
}
