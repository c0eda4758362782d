/*
 * Reads keyed-in coordinate rows from the database one at a time and sends each one, formatted as
 * a grid record, to the file reader under the keyed-in section name. ProcessRecords owns the loop
 * over the reader. Formate turns each row into text after the base missing-value check. It writes
 * ids, east, north and up values and their constraints, joined by ImportConstant.ValueSeparator.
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
    // This part of the class handle the file Keyin Coordinate data
    internal class KeyedInCoordinatesGrid : KeyedInCoordinatesBase
    {
        public KeyedInCoordinatesGrid(FileReader writer, OleDbDataReader dbReader, RawDataBlock clock)
            : base(writer, dbReader, clock)
        {
        }

        internal override void ProcessRecords()
        {
            // With no reader or writer, the method returns quietly and writes nothing.
            if (DBReader == null || TDEFFileReader == null)
            {
                return;
            }

            // One buffer sized to the column count is reused for every row; GetValues refills
            // every slot on each pass, so nothing carries over between rows.
            object[] fields = new object[DBReader.FieldCount];

            int index = 0;

            while (DBReader.Read())
            {
                DBReader.GetValues(fields);
                ++index;

                // A zero-column result set gives an empty buffer, which is skipped rather than
                // formatted.
                if (fields.Length > 0)
                {
                    TDEFFileReader.Read(Formate(fields), CurrentRawDataClock, SectionName);
                }


            }

        }

        /// <summary>
        /// Output order is columns 1, 4, 7, 5, 9, 8, 10, 11, 12, so after the check the row needs
        /// at least 13 entries or indexing throws.
        /// </summary>
        protected override string Formate(object[] fields)
        {
            CheckMissingValue(ref fields);

            StringBuilder sBuilder = new StringBuilder();
            sBuilder.Append(ImportConstant.RecordSelectIN);
            sBuilder.Append(Convert.ToString(fields[1], CultureInfo.InvariantCulture));// Start Id
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[4], CultureInfo.InvariantCulture));//Forward Id
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[7], CultureInfo.InvariantCulture));//East
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[5], CultureInfo.InvariantCulture));//North
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[9], CultureInfo.InvariantCulture));//Up
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[8], CultureInfo.InvariantCulture));//Constrain East
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[10], CultureInfo.InvariantCulture));// Constrain North
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[11], CultureInfo.InvariantCulture));// Constrain Up
            sBuilder.Append(ImportConstant.ValueSeparator);
            sBuilder.Append(Convert.ToString(fields[12], CultureInfo.InvariantCulture));//End Id
            return sBuilder.ToString();
        }
    }

}
