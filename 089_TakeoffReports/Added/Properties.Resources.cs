// The part's resources class (Properties.Resources), which its files read: each entry is looked
// up by its name in the part's resources like the string table's (no text is written here).
namespace Takeoff.Reports.Properties {
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Takeoff.Reports.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        private static string Get(string name) {
            try {
                return ResourceManager.GetString(name, Culture);
            }
            catch (global::System.Resources.MissingManifestResourceException) {
                return null;
            }
        }

        internal static string CommaAndSpace {
            get {
                return Get("CommaAndSpace");
            }
        }

        internal static string DecimalFormatString {
            get {
                return Get("DecimalFormatString");
            }
        }

        internal static string LayerTitle {
            get {
                return Get("LayerTitle");
            }
        }

        internal static string LinearQuantitySortOrder {
            get {
                return Get("LinearQuantitySortOrder");
            }
        }

        internal static string PerLinearString {
            get {
                return Get("PerLinearString");
            }
        }

        internal static string QuantitySummaryKeyField {
            get {
                return Get("QuantitySummaryKeyField");
            }
        }

        internal static string SpaceString {
            get {
                return Get("SpaceString");
            }
        }

        internal static string UnitsUsed {
            get {
                return Get("UnitsUsed");
            }
        }

        internal static string ValueSeparatorRightParen {
            get {
                return Get("ValueSeparatorRightParen");
            }
        }
    }
}
