/*
 * Runs a named command, passing any extra arguments through a params array.
 */
namespace Brimeto.Sdk.UI
{
    public interface IExecuteCommandProcessor
    {
        void ExecuteCommand(string command,
            params object[] @params);
    }
}
