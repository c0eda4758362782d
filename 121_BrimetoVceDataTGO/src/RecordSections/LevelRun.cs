/*
 * Formats each database row of a level run into one comma-separated record for the "Level_Run"
 * section. The inherited ProcessRecords reads the rows, passes each to Formate, and finalizes the
 * section only if at least one record was written.
 */
using System;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Data.OleDb;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.TGO;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    /// <summary>
    /// class of Level run record section
    /// </summary>
    class LevelRun : RecordSectionBase
    {
        #region public_functions
        /// <summary>
        /// Instance initializing constructor 
        /// </summary>
        /// <param name="reader">database reader instance</param>
        /// <param name="rdblock">Raw data clock</param>
        /// <param name="fileReader">TDEF file reader instance</param>
        public LevelRun(FileReader fileReader, OleDbDataReader reader, RawDataBlock rdblock)
            : base(fileReader, reader, rdblock)
        {
        }
        #endregion public_functions
        #region override_functions
        /// <summary>
        /// Section Name for level Run section
        /// </summary>
        protected override string SectionName
        {
            get
            {
                // This text is both the factory key in RecordSectionBase.CreateObject and the
                // section name given to the file reader for every record and for finalizing.
                return "Level_Run";
            }
        }

        /// <summary>
        /// formatter for LevelRun section
        /// </summary>
        /// <param name="items">record</param>
        /// <returns>formatted record</returns>
        protected override string Formate(object[] items)
        {
            // DBNull or empty columns become "NUL"; column 10 is the highest index read, so the
            // row needs at least 11 columns.
            RecordSectionBase.CheckMissingValue(ref items);

            StringBuilder objStrnbld = new StringBuilder();

            // The prefix and column 1 are joined without a comma, so an identifier "7" gives
            // "<Id>LevelRun7".
            objStrnbld.Append("<Id>LevelRun");

            objStrnbld.Append(Convert.ToString(items[1], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[4], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[7], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[5], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[9], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[8], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            // The two fields after column 8 are always the literal "YES", where the Laser section
            // writes "NO" twice.
            objStrnbld.Append("YES");
            objStrnbld.Append(",");
            objStrnbld.Append("YES");
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[10], CultureInfo.InvariantCulture));
            return objStrnbld.ToString();
        }

        #endregion override_functions
    }
}
