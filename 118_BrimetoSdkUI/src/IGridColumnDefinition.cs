namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Definintion for a Grid Column.
    /// </summary>
    public interface IGridColumnDefinition
    {
        /// <summary>
        /// Gets the Column Width.
        /// </summary>
        int Width { get; }
    }
}
