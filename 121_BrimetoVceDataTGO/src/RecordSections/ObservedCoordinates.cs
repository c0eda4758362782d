/*
 * Converts each database row of observed coordinates into one comma-separated record for the
 * "ObservedCoordinates" section. It relies on the inherited ProcessRecords to read rows, call
 * Formate, and finalize the section when at least one record was written. Formate prefixes "OBS"
 * to the point column and writes latitude and longitude without a sign but with a hemisphere
 * letter. It then copies the remaining columns by fixed index and leaves two fields empty.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Data.OleDb;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.TGO;
using Brimeto.Vce.Data.TGO.RecordSections;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    /// <summary>
    /// ObservedCoordinates for the reading the Database records and convert them in to
    /// TDEF file format.
    /// </summary>
    class ObservedCoordinates : RecordSectionBase
    {
        #region public_functions

        /// <summary>
        ///  Instance initializing constructor 
        /// </summary>
        /// <param name="reader">Database Reader Instance</param>
        /// <param name="fileReader">TDEF file reader instance</param>
        /// <param name="rdblock">current raw block</param>
        public ObservedCoordinates(FileReader fileReader, OleDbDataReader reader, RawDataBlock rdblock)
            : base(fileReader, reader, rdblock)
        {
        }

        #endregion public_functions

        #region override_functions

        /// <summary>
        /// Term Block Section Name  for observed coordinates
        /// </summary>
        protected override string SectionName
        {
            get
            {
                // Must match the "ObservedCoordinates" case in RecordSectionBase.CreateObject; it
                // is passed to the file reader with every record.
                return "ObservedCoordinates";
            }
        }

        /// <summary>
        /// Formatter for observed coordinated for csv formatting
        /// </summary>
        /// <param name="items">Record items</param>
        /// <returns>Formatted observed coordinates</returns>
        protected override string Formate(object[] items)
        {
            // DBNull or empty columns become "NUL"; indexes up to 14 are read, so the row needs at
            // least 15 columns.
            RecordSectionBase.CheckMissingValue(ref items);
            StringBuilder objStrnbld = new StringBuilder();
            objStrnbld.Append("OBS");
            objStrnbld.Append(Convert.ToString(items[1], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");

            if (string.Compare(items[4].ToString(), "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                objStrnbld.Append(Convert.ToString(items[4], CultureInfo.InvariantCulture));
            }
            else if ((Double)items[4] < 0)
            {
                // Column 4 is unboxed as Double; a negative value is written without its sign plus
                // "S", so -33.8 gives "33.8S", and otherwise "N" is appended.
                objStrnbld.Append(Math.Abs((Double)items[4]).ToString(CultureInfo.InvariantCulture));
                objStrnbld.Append("S");
            }
            else
            {
                objStrnbld.Append(Convert.ToString(items[4], CultureInfo.InvariantCulture));
                objStrnbld.Append("N");
            }
            objStrnbld.Append(",");

            if (string.Compare(items[7].ToString(), "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                objStrnbld.Append(Convert.ToString(items[7], CultureInfo.InvariantCulture));
            }
            else if ((Double)items[7] < 0)
            {
                // Column 7 uses W for negative and E otherwise, so 151.2 gives "151.2E" and the
                // record starts, for example, "OBSP1,33.8S,151.2E,".
                objStrnbld.Append(Math.Abs((Double)items[7]).ToString(CultureInfo.InvariantCulture));
                objStrnbld.Append("W");
            }
            else
            {
                objStrnbld.Append(Convert.ToString(items[7], CultureInfo.InvariantCulture));
                objStrnbld.Append("E");
            }
            objStrnbld.Append(",");

            objStrnbld.Append(Convert.ToString(items[5], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[9], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            // Column 11 comes before column 8 here, not in index order as in the keyed-in LL
            // record.
            objStrnbld.Append(Convert.ToString(items[11], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[8], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            // Appending an empty string leaves a blank field, so this field and the one after
            // column 10 each appear as two adjacent commas.
            objStrnbld.Append("");
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[10], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append("");
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[12], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[13], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            // The last field has no trailing comma.
            objStrnbld.Append(Convert.ToString(items[14], CultureInfo.InvariantCulture));
            return objStrnbld.ToString();
        }

        #endregion override_functions
    }
}
