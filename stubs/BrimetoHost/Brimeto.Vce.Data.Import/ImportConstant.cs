// Stand-in for Brimeto.Vce.Data.Import.ImportConstant of the host application's SDK: the record keys and separators of the text data exchange format.
namespace Brimeto.Vce.Data.Import
{
    public static class ImportConstant
    {
        /// <summary>Section names.</summary>
        public const string RecordGS = "GS";
        public const string RecordIN = "IN";
        public const string RecordGP = "GP";
        public const string RecordAZ = "AZ";

        /// <summary>Record keys that open a record line of a section.</summary>
        public const string RecordSelectIN = "IN:";
        public const string RecordSelectGP = "GP:";
        public const string RecordSelectAZ = "AZ:";

        public const string Separator = ",";
        public const string SeparatorGP = ",";
        public const string ValueSeparator = ",";

        /// <summary>Fields written with a fixed value.</summary>
        public const string GridLongitude = "0";
        public const string GridConstrainLongitude = "0";
        public const string Default = "?";
    }
}
