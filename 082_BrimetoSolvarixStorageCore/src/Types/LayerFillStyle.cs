namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Fill style used in layer style
    /// </summary>
    public enum LayerFillStyle
    {
        /// <summary>
        /// none is 0, so a default fill style draws no fill.
        /// </summary>
        none = 0,
        solid = 1,
        bitmap = 2,
        hatch = 3,
    }
}
