namespace Brimeto.Sdk.UI
{
    // The command line string the window's prompts read and no StringTable file holds.
    internal partial class StringTable
    {
        // The text a prompt shows in its box when the user has given up a parameter ({0}: the parameter's text).
        internal static string UI_CommandLine_AbandonedParameterAction {
            get {
                return ResourceManager.GetString("UI_CommandLine_AbandonedParameterAction", resourceCulture);
            }
        }
    }
}
