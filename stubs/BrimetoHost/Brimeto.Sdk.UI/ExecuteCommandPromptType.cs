// Stand-in for Brimeto.Sdk.UI.ExecuteCommandPromptType of the host application's SDK: what the command prompt is told to do
// with the running command.
namespace Brimeto.Sdk.UI
{
    public enum ExecuteCommandPromptType
    {
        /// <summary>Cancels the running command.</summary>
        CancelCommand
    }
}
