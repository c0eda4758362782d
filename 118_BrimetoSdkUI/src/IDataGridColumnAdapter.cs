namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Data grid column abstraction.
    /// </summary>
    public interface IDataGridColumnAdapter
    {
        /// <summary>
        /// Gets the header.
        /// </summary>
        IUIElementAdapter Header { get; }
    }
} 
