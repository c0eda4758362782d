namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This command tool is composed of the common command tool properties (title, tooltip, etc), the command key, and the platform control (button, spinner, etc.).
    /// </summary>
    public interface ICommandTool
    {
        /// <summary>
        /// Gets the unique key associated with this command tool.
        /// </summary>
        string Key { get; }
        /// <summary>
        /// Gets a value indicating whether the tool is active and enabled.
        /// </summary>
        bool EnabledResolved { get; }
        /// <summary>
        /// Gets the command tool properties.
        /// </summary>
        ICommandToolProperties SharedProps { get; }
    }
} 
