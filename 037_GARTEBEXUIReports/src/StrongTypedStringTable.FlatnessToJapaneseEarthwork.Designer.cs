namespace GARTEBEX.UI.Reports {
    internal partial class StrongTypedStringTable {
        
        internal static string FlatnessInspectionReport_Item_EndStaiton {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61814);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Flatness {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 62800);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Note {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 62071);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_SheetNum {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59235);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_SqChangeValue {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63089);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_StartStaiton {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61931);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_StationCoordinate {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58180);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_StationDistance {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63541);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_StationNum {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63351);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Sum {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 60110);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_SurveyDate {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 57465);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Title {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59880);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_X {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59379);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Y {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 60436);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Item_Z {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 57533);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_MoreStaitonNeed {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63665);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Name {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 62824);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_NoElevationStationExist {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59531);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_NotCreatingFileDeleted {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61164);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_OpeningReport {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58288);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_DefaultStationPrefix {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 57875);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_MeasurementRange {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61126);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_MeasurementRangeDesc {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 57415);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_SeparateDataCount {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63140);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_SeparateDataCountDesc {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61848);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_SeparateSheet {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58960);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_SeparateSheetDesc {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58895);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_StationInterval {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61153);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_StationIntervalDesc {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 62722);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_StationPrefix {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59767);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string FlatnessInspectionReport_Prop_StationPrefixDesc {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63335);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_AverageDiff {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61129);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_Calculating {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63114);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_Column {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61514);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_ComputationMethod {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58952);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_ComputedVolume {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63132);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_Description {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58521);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_Difference {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 60658);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_East {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 63449);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_Elevation {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 62089);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_EvaluatedArea {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 62154);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_FinalSurface {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 60357);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_FinalSurfaceElev {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61501);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_FinSurfaceElevation {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59711);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_GridMapName {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 59462);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_GridSpacing {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 60570);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_IniSurfaceElevation {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 58297);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_InitialSurface {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 60362);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
        
        internal static string JapaneseEarthworkReport_InitialSurfaceElev {
            get {
                global::System.Globalization.CultureInfo resourceCulture = StrongTypedStringTable.resourceCulture;
                string temp = StringDecoder.Decode("", 61535);
                return ResourceManager.GetString(temp, resourceCulture);
            }
        }
    }
}
