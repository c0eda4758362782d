namespace GARTEBEX.UI.Reports
{
  /// <summary>
  /// Common report string resources
  /// </summary>
  public class CommonReportResources
  {
    #region Content Style
    /// <summary>
    /// Name for property. Refer to <see cref="ReportContentStyles"/>
    /// </summary>
    public string ContentStyleName
    {
      get
      {
        return StrongTypedStringTable.Report_ContentStyle_Name;
      }
    }
    /// <summary>
    /// Description for property. Refer to <see cref="ReportContentStyles"/>
    /// </summary>
    public string ContentStyleDescription
    {
      get
      {
        return StrongTypedStringTable.Report_ContentStyle_Description;
      }
    }
    #endregion Content Style
  }
}
