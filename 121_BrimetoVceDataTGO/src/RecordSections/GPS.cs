/*
 * Builds one GPS text record from a database row. After the base missing-value check, row columns
 * are appended as invariant-culture text after ImportConstant.RecordSelectGP, each followed by
 * ImportConstant.SeparatorGP except the last. The record carries start and end ids and three delta
 * values. It also carries six covariance terms, a centre position with its sigmas, quality figures
 * and ambiguity and solution details. All are copied from the row with no arithmetic; only two
 * slots are fixed values.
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
    internal class GPS : RecordSectionBase
    {
        public GPS(FileReader writer, OleDbDataReader dbReader, RawDataBlock clock)
            : base(writer, dbReader, clock)
        {
        }

        protected override string SectionName
        {
            get { return ImportConstant.RecordGP; }
        }

        /// <summary>
        /// Reads columns 1, 4, 5 and 7 through 27, so after the check the row must hold at least 28
        /// entries or indexing throws. Output order is not column order: column 7 is written before
        /// column 5.
        /// </summary>
        protected override string Formate(object[] fields)
        {
            // fields is passed by ref, so if the check replaces the array, the formatting below
            // reads the replacement; the caller's own array variable is not reassigned by this.
            CheckMissingValue(ref fields);

            StringBuilder sBuilder = new StringBuilder();
            sBuilder.Append(ImportConstant.RecordSelectGP);
            sBuilder.Append(Convert.ToString(fields[1], CultureInfo.InvariantCulture));// Start Id
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[4], CultureInfo.InvariantCulture)); // Forward Id
            sBuilder.Append(ImportConstant.SeparatorGP);
            // The deltas come from columns 7, 5 and 9 and the first covariance term from column 8,
            // so the columns interleave. Keep these indexes together when the row layout changes.
            sBuilder.Append(Convert.ToString(fields[7], CultureInfo.InvariantCulture));// DL_EAST
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[5], CultureInfo.InvariantCulture));// DL_NORTH
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[9], CultureInfo.InvariantCulture));// DL_UP
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[8], CultureInfo.InvariantCulture));// SEV_EE
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[10], CultureInfo.InvariantCulture));//SEV_NN
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[11], CultureInfo.InvariantCulture));//SEV_UU
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[12], CultureInfo.InvariantCulture));//SEV_NE
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[13], CultureInfo.InvariantCulture));// SEV_EU
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[14], CultureInfo.InvariantCulture));// SEV_NU
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[15], CultureInfo.InvariantCulture));//Centre_East
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[16], CultureInfo.InvariantCulture));//Centre_North
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[17], CultureInfo.InvariantCulture));//Centre_Up
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[18], CultureInfo.InvariantCulture));//Centre_Sigma_East
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[19], CultureInfo.InvariantCulture));//Centre_Sigma_North
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[20], CultureInfo.InvariantCulture));//Centre_Sigma_Up
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[21], CultureInfo.InvariantCulture));//PDOP
            sBuilder.Append(ImportConstant.SeparatorGP);
            // HDOP is not read from the row; the literal 0 is written every time, which keeps the
            // field count of the record fixed.
            sBuilder.Append("0"); //HDOP
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[22], CultureInfo.InvariantCulture));// Horizontal Ratio
            sBuilder.Append(ImportConstant.SeparatorGP);
            // Vertical ratio is likewise a fixed 0, so the horizontal ratio from column 22 is the
            // only ratio taken from the data.
            sBuilder.Append("0"); //Vertical Ratio
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[23], CultureInfo.InvariantCulture));// fix ambiguities Method
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[24], CultureInfo.InvariantCulture));// fix ambiguities header
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[25], CultureInfo.InvariantCulture));// fix ambiguities footer
            sBuilder.Append(ImportConstant.SeparatorGP);
            sBuilder.Append(Convert.ToString(fields[26], CultureInfo.InvariantCulture));// Solution Method
            sBuilder.Append(ImportConstant.SeparatorGP);
            // The end id closes the record with no trailing separator.
            sBuilder.Append(Convert.ToString(fields[27], CultureInfo.InvariantCulture));//End Id;
            return sBuilder.ToString();
        }
    }
}
