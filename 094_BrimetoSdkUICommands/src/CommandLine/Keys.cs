namespace Brimeto.Sdk.UI.Commands.CommandLine
{
    /// <summary>
    /// Keys, keyword descriptions and help topics of the command-line commands.
    /// </summary>
    internal static class Keys
    {
        public const string Mirror_CommandKey = "miro";
        public const string CommandMirrorObjects_Constant_DeleteSource = "Delete the source objects";
        public const string CommandMirrorObjects_Constant_RetainSource = "Keep the source objects";
        public const string CommandMirrorObjects_HelpTopic = "SDK_Gui_Command_Objects_Mirror";
    }
}
