/*
 * Turns an array of field values into one delimited text line for a record section. The
 * constructor only forwards the file reader, OleDb record set and raw-data block to
 * RecordSectionBase, and SectionName supplies a keyword from the Strings resources. Formate writes
 * a leading resource string, then the From, To, slope distance, northing, easting and horizontal
 * distance values, two fixed zero strings and the vertical distance, with the same delimiter
 * string between each.
 */
using System;
using System.Text;
using System.Data.OleDb;
using System.Globalization;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.ComputationEngine;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    internal class ReducedObservations : RecordSectionBase
    {
        public ReducedObservations(FileReader fileReader, OleDbDataReader recordSet, RawData.RawDataBlock rawDataBlock)
            : base(fileReader, recordSet, rawDataBlock)
        {
        }

        protected override string SectionName
        {
            get
            {
                return g.Project.VCE.Resources.Strings.StKeywordReducedObservations;
            }
        }

        /// <summary>
        /// The output format is set by the order of the Append calls below, not by the index
        /// constants, so reordering them changes each field's position. Nine values are written
        /// after the prefix, separated by eight delimiters.
        /// </summary>
        protected override string Formate(object[] results)
        {
            // Because results is passed by ref, the call may replace the array, and every read
            // below uses whatever array it leaves.
            RecordSectionBase.CheckMissingValue(ref results);

            StringBuilder text = new StringBuilder();
            text.Append(g.Project.VCE.Resources.Strings.StInstrumentSetupAsUS);
            // Convert.ToString with the invariant culture writes a double such as 1234.5 as 1234.5
            // on every machine, never as 1234,5 under a comma-decimal locale. A null element
            // becomes an empty string rather than throwing.
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexFrom],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexTo],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexSlopeDistance],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexNorthing],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexEasting],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexHorizontalDistance],
                CultureInfo.InvariantCulture));
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            // Fields seven and eight are the constant StZero string, not values read from results.
            text.Append(g.Project.VCE.Resources.Strings.StZero);
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(g.Project.VCE.Resources.Strings.StZero);
            text.Append(g.Project.VCE.Resources.Strings.StColonSpaceDelimiter);
            text.Append(Convert.ToString(
                results[ProcessingConstants.KMtrPackedPointDataAdapterIndexVerticalDistance],
                CultureInfo.InvariantCulture));

            return text.ToString();
        }
    }
}
