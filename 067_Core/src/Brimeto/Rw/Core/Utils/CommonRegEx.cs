namespace Brimeto.Rw.Core.Utils
{
  /// <summary>
  /// A collection of common regular expression expression strings
  /// for identifier(s) used in the application.
  /// </summary>
  /// <subsystems>
  ///   <subsystem name="IdentifierValidation" version="1"/>    
  /// </subsystems>
  public static class CommonRegEx
  {
    /// <summary>
    /// Project name validation string.
    /// </summary>
    public const string ProjectName = @"[A-Za-z0-9_\.\+\- ]";
    /// <summary>
    /// Shots / Job name validation string.
    /// </summary>
    public const string JobName = @"[A-Za-z0-9_\.\+\- ]";
    /// <summary>
    /// Point name validation string.
    /// </summary>
    public const string PointName = @"[A-Za-z0-9_\.\+\- ]";
    /// <summary>
    /// Regular expression for rw version
    /// </summary>
    public const string VersionRegex = @"\d{1,5}\.\d{1,5}(?:\.\d{1,5})?(?:\.\d{1,5})?";
  }
}
