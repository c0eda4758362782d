// The view model's string table: these are the strings the view model reads.
namespace GARTEBEX.ViewModel {
    using System.Globalization;
    using System.Resources;

    internal class StrongTypedStringTable {

        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new ResourceManager("GARTEBEX.ViewModel.StrongTypedStringTable", typeof(StrongTypedStringTable).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static string ButtonOK {
            get {
                return ResourceManager.GetString("ButtonOK", Culture);
            }
        }

        internal static string ButtonCancel {
            get {
                return ResourceManager.GetString("ButtonCancel", Culture);
            }
        }

        internal static string CreateReportFailed {
            get {
                return ResourceManager.GetString("CreateReportFailed", Culture);
            }
        }

        internal static string CreateReport_Error_CannotWriteToSaveFile {
            get {
                return ResourceManager.GetString("CreateReport_Error_CannotWriteToSaveFile", Culture);
            }
        }

        internal static string CreateReport_ExcelFilter {
            get {
                return ResourceManager.GetString("CreateReport_ExcelFilter", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_NoConstructionDateIsSelected {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_NoConstructionDateIsSelected", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_NoDesignSurfaceIsSelected {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_NoDesignSurfaceIsSelected", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_NoEarthworkTypeIsSelected {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_NoEarthworkTypeIsSelected", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_NoTargetPointIsSelected {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_NoTargetPointIsSelected", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_NoTargetPointsIsAdded {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_NoTargetPointsIsAdded", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_NoToleranceSettingIsSelected {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_NoToleranceSettingIsSelected", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_PointsWereIgnoredFormat {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_PointsWereIgnoredFormat", Culture);
            }
        }

        internal static string DailyAsBuiltReportViewModel_ThereAreDatesWithFewPoints {
            get {
                return ResourceManager.GetString("DailyAsBuiltReportViewModel_ThereAreDatesWithFewPoints", Culture);
            }
        }

    }
}
