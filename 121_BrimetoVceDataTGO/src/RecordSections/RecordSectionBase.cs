using System;
using System.Linq;
using System.Data.OleDb;
using Brimeto.Vce.Data.TGO.RecordSections;
using Brimeto.Sdk.Geodetic;
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.TDE.Sections;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.DC;
using Brimeto.Vce.Data.TGO;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Results;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.GNSSData;
using Brimeto.Sdk.Data;
using Brimeto.Vce.Data.ComputationEngine2;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
    /// <summary>
    /// Base Class for RecordSectoions.
    /// This class reads and transfers the data obtained from database
    /// in to the TDEF file reader. 
    /// </summary>
    class RecordSectionBase
    {
        #region private
        /// <summary>
        /// Database record reader
        /// </summary>
        private OleDbDataReader m_Reader;
        /// <summary>
        /// instance of TDEF file reader class.
        /// </summary>
        private FileReader m_fileReader;
        /// <summary>
        /// Instance of Raw data clock
        /// </summary>
        private RawDataBlock m_rdb;
        #endregion private

        #region protected
        /// <summary>
        /// Section Name
        /// </summary>
        protected virtual String SectionName
        {
            get { return string.Empty; }
        }
        #endregion protected

        #region public
        /// <summary>
        /// Intializing constructor
        /// </summary>
        /// <param name="fileReader">TDEF File reader</param>
        /// <param name="rdb">Raw Data clock</param>
        public RecordSectionBase(FileReader fileReader, RawDataBlock rdb)
        {
            this.m_fileReader = fileReader;
            this.m_rdb = rdb;
        }

        public RecordSectionBase(FileReader fileReader,
            OleDbDataReader reader,
            Brimeto.Vce.Data.RawData.RawDataBlock rdb)
        {
            this.m_Reader = reader;
            this.m_fileReader = fileReader;
            this.m_rdb = rdb;
        }

        #endregion public
        #region protected_properties

        /// <summary>
        /// Readers Handler
        /// </summary>
        public OleDbDataReader DBReader
        {
            get { return m_Reader; }
        }

        /// <summary>
        /// TDEF File writer handler
        /// </summary>
        public FileReader TDEFFileReader
        {
            get
            {
                return m_fileReader;
            }
        }

        /// <summary>
        /// RawDataClock for which the records are generated
        /// </summary>
        public Brimeto.Vce.Data.RawData.RawDataBlock CurrentRawDataClock
        {
            get
            {
                return m_rdb;
            }
        }

        #endregion protected_properties

        #region factory

        /// <summary>
        /// Object Factory for different sections
        /// It creates each section specific instance and process the Database records
        /// </summary>
        /// <param name="section_name">Section Name</param>
        /// <param name="fileReader">TDEF file reader</param>
        /// <param name="reader">Database reader instance</param>
        /// <param name="rdb">Raw Data Clock</param>
        /// <returns>section specifier class instance</returns>
        public static RecordSectionBase CreateObject(String section_name,
            FileReader fileReader, OleDbDataReader reader,
            Brimeto.Vce.Data.RawData.RawDataBlock rdb)
        {
            if (section_name != null)
            {
                switch (section_name)
                {
                    case "General":
                        return new General(fileReader, rdb);
                    case RecordSectionNames.General_Units:
                        return new Units(fileReader, reader, rdb);
                    #region keyedin-coord_sections
                    case RecordSectionNames.KeyedInCoordinates_GridCoordGrid:
                        return new KeyedInCoordinatesGrid(fileReader, reader, rdb);
                    case RecordSectionNames.KeyedInCoordinates_GridCoordLazy:
                        return new KeyedInCoordinatesLazy(fileReader, reader, rdb);
                    case RecordSectionNames.KeyedInCoordinates_GridCoordLL:
                        return new KeyedInCoordinatesLL(fileReader, reader, rdb);
                    #endregion
                    case "ObservedCoordinates":
                        return new ObservedCoordinates(fileReader, reader, rdb);
                    case "GPS":
                        return new GPS(fileReader, reader, rdb);
                    case "Stations":
                        return new Stations(fileReader, reader, rdb);
                    case "Terrestrial":
                        return new Terrestrial(fileReader, reader, rdb);
                    case "Laser":
                        return new Laser(fileReader, reader, rdb);
                    case "ReducedObservations":
                        return new ReducedObservations(fileReader, reader, rdb);
                    case "Level_Run":
                        return new LevelRun(fileReader, reader, rdb);
                    case "Azimuths":
                        return new Azimuths(fileReader, reader, rdb);
                }
            }
            return null;

        }
        #endregion factory

        #region functions

        /// <summary>
        /// Cross-functional section deciding API for the processing records
        /// The descriped method will process the records and formats this records with each
        /// sections accordingly.
        /// This method REQUIRED to overriding the records
        /// </summary>
        internal virtual void ProcessRecords()
        {
            if (DBReader == null || TDEFFileReader == null)
                return;

            object[] items = new object[DBReader.FieldCount];
            int count = 0;
            while (DBReader.Read())
            {
                DBReader.GetValues(items);
                if (items.Length != 0)
                {
                    TDEFFileReader.Read(Formate(items),
                        this.CurrentRawDataClock, this.SectionName);
                    count = count + 1;
                }
            }
            if (count > 0)
            {
                TDEFFileReader.FinalizeSection(this.SectionName,
                       this.CurrentRawDataClock);
            }
        }

        /// <summary>
        /// Foramtter returns ready to write the records
        /// </summary>
        /// <param name="items">record to be formatted</param>
        /// <returns>formatted record</returns>
        protected virtual String Formate(object[] items)
        {
            return String.Empty;
        }

        /// <summary>
        /// To handle missing Values if returns DBNull value
        /// Means if database value is null, then we replace that with 
        /// "NULL String"
        /// </summary>
        /// <param name="items">record in database format</param>
        protected static void CheckMissingValue(ref object[] items)
        {
            if (items == null)
                return;

            for (int count = 0; count < items.Length ; count=count+1)
            {
                if (items[count] == DBNull.Value
                    || string.IsNullOrEmpty(items[count].ToString()))
                {

                    items[count] = "NUL";
                }
            }
        }
        #endregion functions
    }
}
