/*
 * Reads keyed-in coordinate rows one at a time and writes each as a geographic keyed-in record. It
 * uses the same loop and section name as the grid layout, but a different field set and
 * ImportConstant.Separator. Each record takes ids, latitude, longitude, height and one constraint
 * from the row. Two slots are filled from fixed ImportConstant values rather than from data.
 */
using System;
using System.Text;
using System.Data.OleDb;

using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Import;
using System.Globalization;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    // This part of the class handle the file Keyin Coordinate data
    internal class KeyedInCoordinatesLazy : KeyedInCoordinatesBase
    {
        public KeyedInCoordinatesLazy(FileReader writer, OleDbDataReader dbReader, RawDataBlock clock)
            : base(writer, dbReader, clock)
        {
        }

        /// <summary>
        /// Returns without output when the reader or writer is missing. Otherwise, every row read
        /// produces exactly one record, except from a zero-column result.
        /// </summary>
        internal override void ProcessRecords()
        {
            if (DBReader == null || TDEFFileReader == null)
            {
                return;
            }

            object[] fields = new object[DBReader.FieldCount];

            while (DBReader.Read())
            {
                DBReader.GetValues(fields);

                if (fields.Length > 0)
                {
                    TDEFFileReader.Read(Formate(fields), CurrentRawDataClock, SectionName);
                }
            }
        }

        /// <summary>
        /// Columns 1, 4, 7, 5, 8, 10 and 12 are written, so the row needs at least 13 entries.
        /// Columns 9 and 11, which the grid layout reads, are not used here.
        /// </summary>
        protected override string Formate(object[] fields)
        {
            CheckMissingValue(ref fields);

            StringBuilder sBuilder = new StringBuilder();
            sBuilder.Append(ImportConstant.RecordSelectIN);
            sBuilder.Append(Convert.ToString(fields[1], CultureInfo.InvariantCulture));// Start Id
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[4], CultureInfo.InvariantCulture));//Forward Id
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[7], CultureInfo.InvariantCulture));//Latitude
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[5], CultureInfo.InvariantCulture));//Longitude
            sBuilder.Append(ImportConstant.Separator);
            // This is a fixed constant, the same for every row, placed between the longitude and
            // the height.
            sBuilder.Append(ImportConstant.GridLongitude); // Grid Longitude
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[8], CultureInfo.InvariantCulture));//Height
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[10], CultureInfo.InvariantCulture));// Constrain longitude
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(ImportConstant.GridConstrainLongitude);
            sBuilder.Append(ImportConstant.Separator);
            sBuilder.Append(Convert.ToString(fields[12], CultureInfo.InvariantCulture));//End Id;
            return sBuilder.ToString();
        }
    }

}
