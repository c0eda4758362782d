namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Command toolbar configuration properties.
    /// </summary>
    public interface ICommandToolbarSupport
    {
        /// <summary>
        /// Gets the default command toolbar tab key.
        /// </summary>
        string DefaultTabKey { get; }
        /// <summary>
        /// Gets the default tab group key.
        /// </summary>
        string DefaultTabGroupKey { get; }
        /// <summary>
        /// Gets the menu key to be inserted after.
        /// </summary>
        string InsertAfterMenuToolKey { get; }
        /// <summary>
        /// Gets the quick access menu location.
        /// </summary>
        string QuickAccessMenuLocation { get; }
        /// <summary>
        /// Gets the default size of the ribbon tool.
        /// </summary>
        CommandToolSize DefaultRibbonToolSize { get; }
        /// <summary>
        /// Gets the command shortcut character.
        /// </summary>
        int CommandShortcutCharacter { get; }
    }
} 
