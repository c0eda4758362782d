namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Definition for a GridLayout Row.
    /// </summary>
    public interface IGridRowDefinition
    {
        /// <summary>
        /// Gets the Height.
        /// </summary>
        int Height { get; }
    }
}
