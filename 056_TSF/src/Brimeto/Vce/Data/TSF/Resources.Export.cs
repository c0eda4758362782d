namespace Brimeto.Vce.Data.TSF
{
    /// <summary>
    /// The exporters' strings, looked up in the same table by their own names.
    /// </summary>
    internal partial class Resources
    {
        internal static string E57DefaultFileExtension
        {
            get { return ResourceManager.GetString("E57DefaultFileExtension", resourceCulture); }
        }

        internal static string ExportPointOrPointCloudTitle
        {
            get { return ResourceManager.GetString("ExportPointOrPointCloudTitle", resourceCulture); }
        }
    }
}
