/*
 * Turns one azimuth database row into one text record. The row first goes through the base
 * missing-value check. Selected columns are then written in a fixed order after
 * ImportConstant.RecordSelectAZ, as culture-invariant text joined by ImportConstant.Separator.
 * SectionName tags what is produced as the RecordAZ section.
 */
using System;
using System.Text;
using System.Data.OleDb;

using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Import;
using System.Globalization;
using Brimeto.Vce.Data.TGO.ProjectDataAccess;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    // This part of the class handle the file specific data
    internal class Azimuths : RecordSectionBase
    {
        public Azimuths(FileReader writer, OleDbDataReader dbReader, RawDataBlock clock)
            : base(writer, dbReader, clock)
        {
        }

        protected override string SectionName
        {
            get { return ImportConstant.RecordAZ; }
        }

        /// <summary>
        /// Row order differs from output order: columns 1, 4, 7, 8, 5 and 9 come first, then two
        /// default placeholders, then column 10. After the check, the row therefore needs at least
        /// 11 entries.
        /// </summary>
        protected override string Formate(object[] fields)
        {
            CheckMissingValue(ref fields);

            StringBuilder sBuilder = new StringBuilder();
            sBuilder.Append(ImportConstant.RecordSelectAZ);
            // Invariant culture keeps the decimal mark a point on any machine, so 12.5 stays 12.5
            // rather than 12,5, and a null value becomes an empty string.
            sBuilder.Append(Convert.ToString(fields[1], CultureInfo.InvariantCulture));// Start Id
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[4], CultureInfo.InvariantCulture)); // Forward Id
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[7], CultureInfo.InvariantCulture));// direction
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[8], CultureInfo.InvariantCulture)); // Vertical Angle
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[5], CultureInfo.InvariantCulture)); // Standard Error
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[9], CultureInfo.InvariantCulture));// Distance
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(ImportConstant.Default); //FC
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(ImportConstant.Default); // FC Name
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[10], CultureInfo.InvariantCulture));// Backward Id
            return sBuilder.ToString();
        }
    }
}
