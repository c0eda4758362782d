namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Type of drawing object
    /// </summary>
    public enum StyleType
    {
        /// <summary>
        /// None is 0, so default style matches no drawing object.
        /// </summary>
        None = 0,

        Point = 1,

        Text = 2,

        PolyLine = 3,

        Area = 4
    }
}
