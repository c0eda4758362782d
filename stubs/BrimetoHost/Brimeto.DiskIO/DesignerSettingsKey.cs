// Stand-in for Brimeto.DiskIO.DesignerSettingsKey of the host application's SDK: the names the designer's settings are kept under in the options.
namespace Brimeto.DiskIO
{
    public static class DesignerSettingsKey
    {
        /// <summary>The cursor's size setting.</summary>
        public const string CursorType = "CursorType";
    }
}
