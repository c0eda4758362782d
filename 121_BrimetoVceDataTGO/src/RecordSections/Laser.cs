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
    /// Class for the reading the Laser data base records and converts the
    /// data in to TDEF format
    /// </summary>
    class Laser : RecordSectionBase
    {
        #region public_functions

        /// <summary>
        /// Initializing constructor 
        /// </summary>
        /// <param name="reader">Database reader instance</param>
        /// <param name="rdblock">current Raw data clock</param>
        /// <param name="fileReader">TDEF file reader instance</param>
        public Laser(FileReader fileReader, OleDbDataReader reader, RawDataBlock rdblock)
            : base(fileReader, reader, rdblock)
        {
        }

        #endregion public_functions

        #region override_functions

        /// <summary>
        /// Gets Section Name for the Laser section
        /// </summary>
        protected override string SectionName
        {
            get
            {
                return "Laser";
            }
        }

        /// <summary>
        /// Gets Formatter method for the Laser section
        /// </summary>
        /// <param name="items">Record</param>
        /// <returns>Formatted record</returns>
        protected override string Formate(object[] items)
        {
            RecordSectionBase.CheckMissingValue(ref items);
            StringBuilder objStrnbld = new StringBuilder();
            objStrnbld.Append("<Id>");
            objStrnbld.Append(Convert.ToString(items[1], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[4], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[7], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[11], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[5], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[9], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[8], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[10], CultureInfo.InvariantCulture));
            objStrnbld.Append(",");
            objStrnbld.Append("NO");
            objStrnbld.Append(",");
            objStrnbld.Append("NO");
            objStrnbld.Append(",");
            objStrnbld.Append(Convert.ToString(items[12], CultureInfo.InvariantCulture));
            return objStrnbld.ToString();
        }

        #endregion override_functions
    }
}
