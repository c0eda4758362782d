// Stand-in for g.Project.VCE.Resources.Strings of the host application: the keywords, units and delimiters of its text data records.
namespace g.Project.VCE.Resources
{
    public static class Strings
    {
        public const string StKeywordUnits = "Units";
        public const string StKeywordStations = "Stations";
        public const string StKeywordReducedObservations = "ReducedObservations";
        public const string StTerrestrialObservationSection = "Terrestrial";

        public const string StDbEmptyUnits = "The database holds no units";
        public const string StDbEmptyDistanceUnits = "The database holds no distance units";
        public const string StDbEmptyUSFootDistanceUnits = "The database holds no US foot distance units";

        public const string StOnlyDistanceMetersString = "METERS";
        public const string StOnlyDistanceFeet = "FEET";
        public const string StOnlyDistanceInternationalFoot = "INTERNATIONAL FOOT";
        public const string StOnlyDistanceUSFoot = "US FOOT";
        public const string StOnlyMeterString = "Meter";
        public const string StOnlyFeetString = "Feet";
        public const string StOnlyInternationalFootString = "International Foot";
        public const string StOnlyUSSurveyFootString = "US Survey Foot";
        public const string StOnlyChainString = "Chain";
        public const string StOnlyUSFootString = "US Foot";

        public const string StKeywordDistanceUnits = "DU:";
        public const string StKeywordFeetDistanceUnits = "DU:FT,";
        public const string StKeywordInternationalFootDistanceUnits = "DU:IFT,";
        public const string StKeywordUSFootDistanceUnits = "DU:USFT,";
        public const string StKeywordDistanceUnitsMeter = "M";
        public const string StKeywordUnitsFeet = "FT";
        public const string StKeywordUnitsIntlFoot = "IFT";
        public const string StKeywordUnitsUsSurveyFoot = "USFT";
        public const string StKeywordUnitsMilesAndFeetUSVersion = "MIFT";
        public const string StKeywordUnitsChainsAndLinksUS = "CHLK";
        public const string StKeywordUnitsUSFoot = "USFT";

        public const string StSpaceOpenningBracket = " (";
        public const string StSpaceDelimiter = " ";
        public const string StCommaWhiteSpaceDelimiter = ", ";
        public const string StColonSpaceDelimiter = ": ";
        public const string StUnknownCoordinate = "NUL";
        public const string StNorth = "N";
        public const string StSouth = "S";
        public const string StEast = "E";
        public const string StWest = "W";
        public const string StInstrumentSetup = "IS:";
        public const string StInstrumentSetupAsUS = "IS:US,";
        public const string StZeroValue = "0";
        public const string StZero = "0";
    }
}
