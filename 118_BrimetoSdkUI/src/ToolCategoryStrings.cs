/*
 * Exposes tool category labels as static string properties. Three prefixes are decoded once
 * through StringResolver.DecodeString when the type is initialised and kept in readonly fields.
 * Every other property forwards to a StringTable property on each read, so those labels are looked
 * up again every time rather than cached.
 */
namespace Brimeto.Sdk.UI
{
  public static class ToolCategoryStrings
  {
    private static readonly string customToolPrefix;
    private static readonly string duplicateCmdPrefix;
    private static readonly string userToolPrefix;

    /// <summary>
    /// Runs once, before first use of any member. The low four bits of each key pick the table
    /// byte: 58236 &amp; 15 = 12 and 58226 &amp; 15 = 2.
    /// </summary>
    static ToolCategoryStrings()
    {
      customToolPrefix = StringResolver.DecodeString("", 58236);
      duplicateCmdPrefix = StringResolver.DecodeString("", 58226);
      userToolPrefix = StringResolver.DecodeString("", 57518);
    }

    /// <summary>
    /// Returns the value stored at type initialisation, so repeated reads do not decode again.
    /// </summary>
    public static string CustomToolPrefix => customToolPrefix;

    public static string DuplicateCmdPrefix => duplicateCmdPrefix;

    /// <summary>
    /// Its key 57518 gives 57518 &amp; 15 = 14, so this prefix is decoded with table byte 14.
    /// </summary>
    public static string UserToolPrefix => userToolPrefix;

    /// <summary>
    /// Unlike the three prefixes, this and the following properties keep no copy: each read calls
    /// the matching StringTable property.
    /// </summary>
    public static string Piling => StringTable.Tool_Category_Piling;

    public static string Corridor => StringTable.Tool_Category_Corridor;

    public static string Drafting => StringTable.Tool_Category_Drafting;

    public static string DrillPlan => StringTable.Tool_Category_DrillPlan;

    public static string DynamicCompaction => StringTable.Tool_Category_DynamicCompaction;

    public static string Edit => StringTable.Tool_Category_Edit;

    public static string FeatureCoding => StringTable.Tool_Category_FeatureCoding;

    public static string FieldData => StringTable.Tool_Category_FieldData;

    public static string File => StringTable.Tool_Category_File;

    public static string Help => StringTable.Tool_Category_Help;

    public static string Hidden => StringTable.Tool_Category_Hidden;

    public static string Line => StringTable.Tool_Category_Line;

    public static string Plotting => StringTable.Tool_Category_Plotting;

    public static string Point => StringTable.Tool_Category_Point;

    public static string Project => StringTable.Tool_Category_Project;

    public static string Reports => StringTable.Tool_Category_Reports;

    public static string Select => StringTable.Tool_Category_Select;

    public static string SiteCalibration => StringTable.Tool_Category_SiteCalibration;

    public static string Surface => StringTable.Tool_Category_Surface;

    public static string Survey => StringTable.Tool_Category_Survey;

    public static string Takeoff => StringTable.Tool_Category_Takeoff;

    public static string MassHaul => StringTable.Tool_Category_MassHaul;

    public static string RoughnessIndex => StringTable.Tool_Category_RoughnessIndex;

    public static string DataPrep => StringTable.Tool_Category_DataPrep;

    public static string Tools => StringTable.Tool_Category_Tools;

    public static string Tunnel => StringTable.Tool_Category_Tunnel;

    public static string View => StringTable.Tool_Category_View;

    public static string Window => StringTable.Tool_Category_Window;

    public static string CloudComputing => StringTable.Tool_Category_CloudComputing;

    public static string MacroLanguage => StringTable.Tool_Category_MacroLanguage;

    public static string Monitoring => StringTable.Tool_Category_Monitoring;

    public static string Gis => StringTable.Tool_Category_Gis;
  }
}
