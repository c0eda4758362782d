/*
 * Turns an array of field values into one comma-delimited text line for a record section. The
 * constructor forwards the file reader, OleDb record set and raw-data block to RecordSectionBase,
 * and SectionName returns a section keyword from the Strings resources. Formate writes a resource
 * prefix and then sixteen fields in a fixed order. These start with the To value and continue
 * through observed and scaled distances, coordinates, angles and error estimates and two constant
 * zero strings, then the From value and a rotated grid easting.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Globalization;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.ComputationEngine;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    internal class Terrestrial : RecordSectionBase
    {
        public Terrestrial(FileReader fileReader, OleDbDataReader recordSet, RawData.RawDataBlock rawDataBlock)
            : base(fileReader, recordSet, rawDataBlock)
        {
        }

        protected override string SectionName
        {
            get
            {
                return g.Project.VCE.Resources.Strings.StTerrestrialObservationSection;
            }
        }

        /// <summary>
        /// Each Append call fixes one output position, so field n of the line is the n-th value
        /// appended below. To is written first and From fifteenth, the reverse of
        /// ReducedObservations, which writes From before To.
        /// </summary>
        protected override string Formate(object[] results)
        {
            // Because results is passed by ref, the call may replace the array, and the reads
            // below use the array it leaves.
            RecordSectionBase.CheckMissingValue(ref results);

            StringBuilder text = new StringBuilder();
            text.Append(g.Project.VCE.Resources.Strings.StInstrumentSetup);
            // Every value goes through Convert.ToString with the invariant culture, so a double
            // such as 0.0045 prints with a period separator under any machine locale. A null
            // element prints as an empty field between two delimiters.
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexTo], CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(results[ProcessingConstants.KMtrPackedPointDataAdapterIndexSlopeDistance],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexHorizontalDistance],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(results[ProcessingConstants.KMtrPackedPointDataAdapterIndexVerticalDistance],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexMeasuredHorizontalAngle],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexHorizontalAngleErrorEstimate],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexVerticalAngleErrorEstimate],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            // The three scaled values (slope, horizontal and vertical) follow the two angle error
            // estimates and fill positions ten to twelve of the line.
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexScaledISlopeDistance],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexScaledHorDistance],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexScaledVertDistance],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            // Positions thirteen and fourteen are the constant StZeroValue string, not read from
            // results, so they stay the same whatever the array holds. ReducedObservations uses
            // StZero instead.
            text.Append(g.Project.VCE.Resources.Strings.StZeroValue);
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            text.Append(g.Project.VCE.Resources.Strings.StZeroValue);
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            // From sits at position fifteen, after the two constant fields.
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexFrom],
                    CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StCommaWhiteSpaceDelimiter);
            // The line ends with the value at
            // KMtrPackedPointDataAdapterIndexRotatedFeetUSRectangularGridEast as field sixteen,
            // with no trailing delimiter.
            text.Append(
                Convert.ToString(
                    results[ProcessingConstants.KMtrPackedPointDataAdapterIndexRotatedFeetUSRectangularGridEast],
                    CultureInfo.InvariantCulture));

            return text.ToString();
        }
    }
}
