namespace Brimeto.Sdk.Serialization
{
    /// <summary>
    /// The messages of the project readers and writers (the same texts the untokenized reader and writer write out).
    /// </summary>
    internal static class Messages
    {
        internal static string A => "Project";

        internal static string B => "Project";

        internal static string C => "Workspace";

        internal static string D => "Project";

        internal static string W => "Project";

        internal static string Message06 => "Failed to open the project file. The SnapIn '{0}' is invalid.";

        internal static string Message07 => "The project file appears to be corrupt. The SnapIn '{0}' is invalid.";
    }
}
