namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Help topics of the command-line commands.
    /// </summary>
    internal static class Contextids
    {
        public const string Geomatics_Edit_Delete = "Geomatics_Edit_Delete";
    }
}
