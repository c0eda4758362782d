namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Interface that defines a command.
    /// </summary>
    public interface IBaseCommand
    {
        /// <summary>
        /// ID unique for this command.
        /// </summary>
        string Key { get; }
    }
}
