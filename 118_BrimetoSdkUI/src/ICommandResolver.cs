namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command resolution service module.
    /// </summary>
    public interface ICommandResolver
    {
        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <typeparam name="TCommand">The type of the command.</typeparam>
        /// <param name="key">The key.</param>
        TCommand GetCommand<TCommand>(string key) where TCommand : IBaseCommand;
        /// <summary>
        /// Gets the command.
        /// </summary>
        /// <param name="key">The key.</param>
        IBaseCommand GetCommand(string key);
    }
}
