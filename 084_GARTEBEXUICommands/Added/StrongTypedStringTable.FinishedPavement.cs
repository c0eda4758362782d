// The string table's entries the finished-pavement panel reads and no Designer file declares: looked up in the table like the others.
namespace GARTEBEX.UI.Commands
{
    public partial class StrongTypedStringTable
    {
        /// <summary>
        /// Each read looks the entry up in the resource table again. resourceCulture picks the
        /// language, and ResourceManager returns null for an entry the table does not hold.
        /// </summary>
        public static string FinishedPavementReport_NameRegex => ResourceManager.GetString("FinishedPavementReport_NameRegex", resourceCulture);
        public static string FinishedPavementReport_PropertyClassificationName => ResourceManager.GetString("FinishedPavementReport_PropertyClassificationName", resourceCulture);
        public static string FinishedPavementReport_PropertyConstructionName => ResourceManager.GetString("FinishedPavementReport_PropertyConstructionName", resourceCulture);
        public static string FinishedPavementReport_PropertyDefine_DuplicateName => ResourceManager.GetString("FinishedPavementReport_PropertyDefine_DuplicateName", resourceCulture);
        public static string FinishedPavementReport_PropertyDefine_UseCustomSettings => ResourceManager.GetString("FinishedPavementReport_PropertyDefine_UseCustomSettings", resourceCulture);
        public static string FinishedPavementReport_PropertyMaxAverageTolerance => ResourceManager.GetString("FinishedPavementReport_PropertyMaxAverageTolerance", resourceCulture);
        public static string FinishedPavementReport_PropertyMaxRejectableDataRatio => ResourceManager.GetString("FinishedPavementReport_PropertyMaxRejectableDataRatio", resourceCulture);
        public static string FinishedPavementReport_PropertyMaximumTolerance => ResourceManager.GetString("FinishedPavementReport_PropertyMaximumTolerance", resourceCulture);
        public static string FinishedPavementReport_PropertyMinAverageTolerance => ResourceManager.GetString("FinishedPavementReport_PropertyMinAverageTolerance", resourceCulture);
        public static string FinishedPavementReport_PropertyMinRequiredDataCount => ResourceManager.GetString("FinishedPavementReport_PropertyMinRequiredDataCount", resourceCulture);
        public static string FinishedPavementReport_PropertyMinimumTolerance => ResourceManager.GetString("FinishedPavementReport_PropertyMinimumTolerance", resourceCulture);
        public static string FinishedPavementReport_PropertyName => ResourceManager.GetString("FinishedPavementReport_PropertyName", resourceCulture);
        /// <summary>
        /// This entry is read through this table like the others, although its key lacks the
        /// FinishedPavementReport prefix.
        /// </summary>
        public static string StandardSettings_PropertyRemaining => ResourceManager.GetString("StandardSettings_PropertyRemaining", resourceCulture);
    }
}
