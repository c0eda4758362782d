/*
 * A command that runs with a variable list of untyped arguments.
 */
namespace Brimeto.Sdk.UI
{
    public interface ILegacyExecuteCommand : IBaseCommand
    {
        void Execute(params object[] @params);
    }
}
