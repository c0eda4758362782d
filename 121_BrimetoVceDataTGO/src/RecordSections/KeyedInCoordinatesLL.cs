/*
 * Turns each database row of latitude/longitude keyed-in coordinates into one comma-separated
 * record and hands it to the TDEF file reader, along with the section name and the current raw
 * data block. ProcessRecords pulls rows from the database reader and formats each one with
 * Formate. It passes each result to TDEFFileReader.Read and then finalizes the section. Formate
 * writes latitude and longitude without a sign but with a hemisphere letter, and copies the other
 * columns by fixed index.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Globalization;
using Brimeto.Vce.Data.TDE;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.GNSSData;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    /// <summary>
    /// LL type KeyedInCoordinates reding from database and write into TDEF file.
    /// </summary>
    class KeyedInCoordinatesLL : KeyedInCoordinatesBase
    {   
        /// <summary>
        /// Instance initializing constructor
        /// </summary>
        /// <param name="fileReader">TDEF file reader instance</param>
        /// <param name="reader">Database reader instance</param>
        /// <param name="rdb">current raw data clock</param>
        public KeyedInCoordinatesLL(FileReader fileReader, OleDbDataReader reader, Brimeto.Vce.Data.RawData.RawDataBlock rdb)
            : base(fileReader, reader, rdb)
        { }

        /// <summary>
        /// Processes the Database reader content and writes in to TDEF file
        /// </summary>
        internal override void ProcessRecords()
        {
            // Without both readers, nothing is read, written or finalized.
            if (DBReader == null || TDEFFileReader == null)
                return;

            // One buffer sized to the column count is reused for every row; each GetValues call
            // overwrites it, including any "NUL" values Formate put there.
            object[] items = new object[DBReader.FieldCount];
            int count = 0;
            while (DBReader.Read())
            {
                DBReader.GetValues(items);
                count = count + 1;
                if (items.Length != 0)
                {
                    TDEFFileReader.Read(Formate(items),
                        this.CurrentRawDataClock, this.SectionName);
                }
            }
            if (count >= 0)
            {
                TDEFFileReader.FinalizeSection(this.SectionName,
                       this.CurrentRawDataClock);
            }
        }

        /// <summary>
        /// Formatter for LL type of keyed in coordinates records
        /// </summary>
        /// <param name="items">record to be formatted</param>
        /// <returns>Formatted Record</returns>
        protected override string Formate(object[] items)
        {
            // DBNull or empty columns become "NUL"; indexes up to 13 are read, so the row needs at
            // least 14 columns.
            RecordSectionBase.CheckMissingValue(ref items);
            StringBuilder str = new StringBuilder();
            str.Append("LL");
            // No comma follows the "LL" prefix, so an identifier "P1" gives "LLP1".
            str.Append(Convert.ToString(items[1], CultureInfo.InvariantCulture));
            str.Append(",");

            if (string.Compare(items[4].ToString(), "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                str.Append(Convert.ToString(items[4], CultureInfo.InvariantCulture));
            }
            else if ((Double)items[4] < 0)
            {
                // Column 4 is unboxed as Double; a negative latitude is written without its sign
                // plus "S", so -27.5 gives "27.5S", and otherwise "N" is appended.
                str.Append(Math.Abs((Double)items[4]).ToString(CultureInfo.InvariantCulture));
                str.Append("S");
            }
            else
            {
                str.Append(Convert.ToString(items[4], CultureInfo.InvariantCulture));
                str.Append("N");
            }
            str.Append(",");

            if (string.Compare(items[7].ToString(), "", StringComparison.OrdinalIgnoreCase) == 0)
            {
                str.Append(Convert.ToString(items[7], CultureInfo.InvariantCulture));
            }
            else if ((Double)items[7] < 0)
            {
                // Longitude uses W for negative and E otherwise, so 153.0 gives "153E" and the
                // record starts "LLP1,27.5S,153E,".
                str.Append(Math.Abs((Double)items[7]).ToString(CultureInfo.InvariantCulture));
                str.Append("W");
            }
            else
            {
                str.Append(Convert.ToString(items[7], CultureInfo.InvariantCulture));
                str.Append("E");
            }
            str.Append(",");

            // The remaining columns follow in the order 5, 9, 8, 10, 11, 12, 13, with no trailing
            // comma.
            str.Append(Convert.ToString(items[5], CultureInfo.InvariantCulture));
            str.Append(",");
            str.Append(Convert.ToString(items[9], CultureInfo.InvariantCulture));
            str.Append(",");
            str.Append(Convert.ToString(items[8], CultureInfo.InvariantCulture));
            str.Append(",");
            str.Append(Convert.ToString(items[10], CultureInfo.InvariantCulture));
            str.Append(",");
            str.Append(Convert.ToString(items[11], CultureInfo.InvariantCulture));
            str.Append(",");
            str.Append(Convert.ToString(items[12], CultureInfo.InvariantCulture));
            str.Append(",");
            str.Append(Convert.ToString(items[13], CultureInfo.InvariantCulture));
            return str.ToString();
        }
    }
}
