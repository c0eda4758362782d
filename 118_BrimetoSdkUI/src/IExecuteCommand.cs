namespace Brimeto.Sdk.UI
{
    /// <summary>A command run with the parameters it is given.</summary>
    public interface IExecuteCommand : IBaseCommand
    {
        void Execute(object parameter);
    }
}
