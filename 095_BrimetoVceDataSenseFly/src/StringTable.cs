namespace Brimeto.Vce.Data.SenseFly
{
  using System.Globalization;
  using System.Resources;

  /// <summary>
  /// The strings of the exporter, looked up in its string table.
  /// </summary>
  internal static class StringTable
  {
    private static ResourceManager resourceManager;

    internal static ResourceManager ResourceManager =>
      resourceManager ?? (resourceManager = new ResourceManager("Brimeto.Vce.Data.SenseFly.StringTable", typeof(StringTable).Assembly));

    internal static CultureInfo Culture { get; set; }

    internal static string EmjsonExporter_Description => ResourceManager.GetString("EmjsonExporter_Description", Culture);
  }
}
