/*
 * Writes the fixed general header records of a project without reading any database row.
 * ProcessRecords sends a set sequence of short text records through the file reader, each tagged
 * with the general section name and the current raw data block. Only the FI record carries data,
 * the project name from that block. The rest are a two-letter code plus the colon separator, and
 * OP records also carry either 1 or the missing-value mark.
 */
using Brimeto.Vce.Data.TDE;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.TGO.ProjectDataAccess;
using Brimeto.Vce.Data.DC;

namespace Brimeto.Vce.Data.TGO.RecordSections
{
	// This part of the class handle the file General data
	internal class General : RecordSectionBase
	{
        internal const string MISSINGVALUE = "?";
        internal const string SEPARATOR = ":";

		public General(FileReader writer, RawDataBlock clock)
            : base(writer, clock)
        {
        }
        
        protected override string SectionName
        {
            get { return Import.ImportConstant.RecordGS; }
        }

        /// <summary>
        /// The order is JN, FI, VE, MD, UI, OP:1, ST, OP:, OP:?. Three OP records are sent, so
        /// reordering these calls changes the output stream.
        /// </summary>
        internal override void ProcessRecords()
        {
            TDEFFileReader.Read(RecordJNText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read(RecordFIText(CurrentRawDataClock.ProjectName), CurrentRawDataClock, SectionName); // generate FI record;
            TDEFFileReader.Read(RecordVEText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read(RecordMDText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read(RecordUIText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read(RecordAdjustmentText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read(RecordSTText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read(RecordOPText(), CurrentRawDataClock, SectionName);
            TDEFFileReader.Read("OP" + SEPARATOR + MISSINGVALUE, CurrentRawDataClock, SectionName);
        }

        private static string RecordJNText()
        {
            return "JN" + SEPARATOR;
        }

        private static string RecordFIText(string projName)
        {
            // For project name Site this gives FI:Site; a null name gives FI:, since string
            // concatenation treats null as empty.
            return "FI" + SEPARATOR + projName;
        }

        private static string RecordVEText()
        {
            return "VE" + SEPARATOR;
        }

        private static string RecordMDText()
        {
            return "MD" + SEPARATOR;
        }

        private static string RecordSTText()
        {
            return "ST" + SEPARATOR;
        }

        private static string RecordOPText()
        {
            return "OP" + SEPARATOR;
        }

        private static string RecordUIText()
        {
            return "UI" + SEPARATOR;
        }

        private static string RecordAdjustmentText()
        {
            return "OP" + SEPARATOR + "1";
        }
    }
}
